/*
 * Builds the property-dialog fields for crane representation, wall elementation, the breakdown
 * list, elementation rules, element plan representation and labels, label views and output format,
 * and supplies the option lists that list fields choose from. Each Init method takes a
 * StrakonPropertiesModelBuilder, opens a category, then creates fields one after another and hands
 * each back through an out parameter into a member of a settings group such as CraneRepresentation
 * or ElementationRules. The order of the builder calls sets the order and nesting of rows in the
 * dialog. Several Init methods read the shared _mode field, so which fields they assign depends on
 * the mode. Lengths are stored in centimeters and displayed in millimeters or in a unit the caller
 * chooses.
 */
using System.Collections.Generic;
using System.Drawing;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        #region Helper functions
        /// <summary>
        /// Returns two fixed options: Length_Width stored as 0 and Width_Length stored as 1. Each
        /// value is an explicit literal rather than the entry's position, so reordering the entries
        /// does not change what a stored 0 or 1 means. The middle argument is null for both
        /// entries, as in every other option list here.
        /// </summary>
        public static ListFieldOptions<int> GetTextSizes()
        {
            return new ListFieldOptions<int>
                       {
                           { PrefabSettingsStrings.Length_Width, null, 0 },
                           { PrefabSettingsStrings.Width_Length, null, 1 }
                       };
        }

        /// <summary>
        /// Maps the comma label to 0 and the dot label to 1. A setting that holds 1 therefore shows
        /// the dot entry as selected.
        /// </summary>
        public static ListFieldOptions<int> GetDecimalSeparators()
        {
            return new ListFieldOptions<int>
                       {
                           {PrefabSettingsStrings.Comma, null, 0},
                           {PrefabSettingsStrings.Dot, null, 1}
                       };
        }

        /// <summary>
        /// Builds the prestressing options from two parallel arrays that Strakon fills through out
        /// parameters. Entry i pairs preStressNames[i] with preStressValues[i]. The loop runs over
        /// the names array, so it relies on the values array having at least as many entries; a
        /// shorter values array raises IndexOutOfRangeException. Example: names {"A","B"} and
        /// values {3,7} give the options A→3 and B→7. Unlike the neighbouring helpers this one is
        /// an instance method.
        /// </summary>
        private ListFieldOptions<int> GetTypeOfPreStressings()
        {
            string[] preStressNames;
            int[] preStressValues;
            Strakon.GetPreStressList(out preStressNames, out preStressValues);
            ListFieldOptions<int> result = new ListFieldOptions<int>();
            // With no names reported, one placeholder entry with an empty label and value 0 is
            // added instead, so the list field never gets an empty option list.
            if (preStressNames.Length > 0)
            {
                for (int i = 0; i < preStressNames.Length; i++)
                {
                    result.Add(preStressNames[i], null, preStressValues[i]);
                }
            }
            else
                result.Add(string.Empty, null, 0);
            return result;
        }

        /// <summary>
        /// Each stored value is the numeric value of a BendingShape member. The saved integers
        /// therefore follow the enum definition, not the order of these five entries.
        /// </summary>
        public static ListFieldOptions<int> GetBendingShapes()
        {
            return new ListFieldOptions<int>
                       {
                           { PrefabSettingsStrings.Straight, null, (int) BendingShape.bsStraight },
                           { PrefabSettingsStrings.Stirrup, null, (int) BendingShape.bsStirrup },
                           { PrefabSettingsStrings.BentOpen, null, (int) BendingShape.bsBentOpen },
                           { PrefabSettingsStrings.Oblique, null, (int) BendingShape.bsOblique },
                           { PrefabSettingsStrings.EndHook, null, (int) BendingShape.bsEndHook }
                       };
        }

        /// <summary>
        /// Like the bending shapes, the four entries store the numeric values of
        /// SegmentConflictResolvement members. The Request entry comes first, ahead of the three
        /// Save variants.
        /// </summary>
        public static ListFieldOptions<int> GetSegmentConflict()
        {
            return new ListFieldOptions<int>
                       {
                           { PrefabSettingsStrings.SegmentConflictRequest, null, (int)SegmentConflictResolvement.scRequest },
                           { PrefabSettingsStrings.SegmentConflictSaveScaleAndDim, null, (int) SegmentConflictResolvement.scSaveScaleAndDim },
                           { PrefabSettingsStrings.SegmentConflictSaveScale, null, (int) SegmentConflictResolvement.scSaveScale },
                           { PrefabSettingsStrings.SegmentConflictSaveDim, null, (int) SegmentConflictResolvement.scSaveDim }
                       };
        }
        #endregion

        /// <summary>
        /// Creates the crane root category and its Cross and Text subcategories. The admin field is
        /// placed first, directly under the root, and the cross drawing settings and text settings
        /// follow.
        /// </summary>
        private void InitCraneSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory root;
            // The root category is returned through out because the admin field on the next line
            // needs it as its parent. The other builder calls in this method name no category.
            builder.RootCategory(out root, PrefabSettingsStrings.CraneSettings, PrefabSettingsStrings.CraneSettingsHelp);
            // The admin field is built with its constructor and attached to root explicitly, not
            // through the builder. It is stored in CraneRepresentation.CraneAdmin like any other
            // field of the group.
            CraneRepresentation.CraneAdmin = new CraneAdminField(root, PrefabSettingsStrings.Crane, PrefabSettingsStrings.CraneHelp);

            PropertiesCategory cross;
            builder.SubCategory(out cross, PrefabSettingsStrings.Cross, null);
            builder.StrakonPenField(out CraneRepresentation.Pen, PrefabSettingsStrings.Pen, PrefabSettingsStrings.CraneRepresentationPenHelp);
            builder.StrakonLineTypeField(out CraneRepresentation.LineType, PrefabSettingsStrings.LineType, PrefabSettingsStrings.CraneRepresentationLineTypeHelp);
            // The length is stored in centimeters and shown in millimeters with no decimals, so a
            // stored 2.5 appears as 25. The range is limited to 0 to 99.99.
            builder.NumberField(out CraneRepresentation.Length, PrefabSettingsStrings.Length, PrefabSettingsStrings.CraneRepresentationLengthHelp).WithUnit(Fensarex.Util.Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithRange(0.0,99.99).WithDecimalPlaces(0);
            // The angle is limited to 0 to 90 degrees and shown with one decimal place.
            builder.NumberField(out CraneRepresentation.Angle, PrefabSettingsStrings.Angle, PrefabSettingsStrings.CraneRepresentationAngleHelp).WithUnit(Unit.Degree).WithRange(0.0, 90.0).WithDecimalPlaces(1);

            PropertiesCategory text;
            builder.SubCategory(out text, PrefabSettingsStrings.Text, PrefabSettingsStrings.CraneCategoryTextHelp);
            // One call creates three related fields at once: font, pen and text height, each with
            // its own label and help text. The height is in centimeters. The whole set is returned
            // through CraneRepresentation.TextPenSet.
            builder.StrakonTextPenSet(out  CraneRepresentation.TextPenSet, PrefabSettingsStrings.Font, PrefabSettingsStrings.CraneRepresentationTextFontHelp,
                                                                   PrefabSettingsStrings.Pen, PrefabSettingsStrings.CraneRepresentationTextPenHelp, 
                                                                   PrefabSettingsStrings.Height, PrefabSettingsStrings.CraneRepresentationTextHeightHelp, Unit.Centimeter);
        }

        /// <summary>
        /// Builds the wall elementation page. It has three general switches, then an item-symbol
        /// group. In that group each optional symbol part is a checkbox followed by its own pen and
        /// height fields.
        /// </summary>
        private void InitWallElementationSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabSettingsStrings.GeneralSettings, null);
            builder.BoolField(out WallElementationSettings.SolidWallViewFromInnerSide, PrefabSettingsStrings.SolidWallViewFromInnerSide, PrefabSettingsStrings.SolidWallViewFromInnerSideHelp);
            builder.BoolField(out WallElementationSettings.ElementationErrorProtocoll, PrefabSettingsStrings.ElementationErrorProtocoll, PrefabSettingsStrings.ElementationErrorProtocollHelp);
            builder.BoolField(out WallElementationSettings.TextAtItemSymbol, PrefabSettingsStrings.TextAtItemSymbol, PrefabSettingsStrings.TextAtItemSymbolHelp);
            // ItemSymbol is opened as a sub-subcategory, so the text pen set and the two symbol
            // toggles after it are nested below the general settings.
            builder.SubSubCategory(PrefabSettingsStrings.ItemSymbol, null);
            builder.StrakonTextPenSet(out  WallElementationSettings.TextPenSet, PrefabSettingsStrings.Font, PrefabSettingsStrings.WallElementationSettingsTextFontHelp, PrefabSettingsStrings.Pen, 
                                                                                      PrefabSettingsStrings.WallElementationSettingsTextPenHelp, PrefabSettingsStrings.Height, PrefabSettingsStrings.WallElementationSettingsTextHeightHelp, Fensarex.Util.Unit.Centimeter);
            // Overwrites the pen of the freshly built text pen set with 1. This must come after
            // the StrakonTextPenSet call, because that call is what assigns
            // WallElementationSettings.TextPenSet.
            WallElementationSettings.TextPenSet.Pen.Value = 1;
            builder.BoolField(out WallElementationSettings.ItemSymbolHasLength, PrefabSettingsStrings.ItemSymbolHasLength, PrefabSettingsStrings.ItemSymbolHasLengthHelp);
            // Uses a pen set without a font, only pen and height. Both members are indented
            // afterwards, so they appear under the ItemSymbolHasLength checkbox.
            builder.StrakonPenSet(out  WallElementationSettings.LenghtPenSet, PrefabSettingsStrings.Pen, PrefabSettingsStrings.LenghtPenHelp,
                                                                                      PrefabSettingsStrings.Height, PrefabSettingsStrings.LengthTextHeightHelp, Unit.Centimeter);
            WallElementationSettings.LenghtPenSet.Pen.WithIndentation();
            WallElementationSettings.LenghtPenSet.Height.WithIndentation();

            // Follows the same pattern as the length block: a checkbox, then a pen-and-height set
            // whose two fields are indented beneath it.
            builder.BoolField(out WallElementationSettings.ItemSymbolHasReinforcementDegree, PrefabSettingsStrings.ItemSymbolHasReinforcementDegree, PrefabSettingsStrings.ItemSymbolHasReinforcementDegreeHelp);
            builder.StrakonPenSet(out WallElementationSettings.ReinforcementDegreePenSet, PrefabSettingsStrings.Pen, PrefabSettingsStrings.ReinforcementDegreePenHelp,
                                                                                      PrefabSettingsStrings.Height, PrefabSettingsStrings.ReinforcementDegreeTextHeightHelp, Unit.Centimeter);
            WallElementationSettings.ReinforcementDegreePenSet.Pen.WithIndentation();
            WallElementationSettings.ReinforcementDegreePenSet.Height.WithIndentation();
        }

        /// <summary>
        /// Builds the breakdown list settings: width, text pen and height, border and separator
        /// pens, a legend switch and a placement choice.
        /// </summary>
        private void InitBreakDownListFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabSettingsStrings.List, null);
            // The width is stored in centimeters and shown in whole millimeters. Unlike the crane
            // length it has no range limit.
            builder.NumberField(out BreakDownList.ListWidth, PrefabSettingsStrings.ListWidth, PrefabSettingsStrings.ListWidthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(0);
            builder.StrakonPenSet(out BreakDownList.PenSet, PrefabSettingsStrings.TextsPen, PrefabSettingsStrings.BreakDownListTextPenHelp,
                                                            PrefabSettingsStrings.TextHeight, PrefabSettingsStrings.BreakDownListTextHeightHelp, Unit.Centimeter);
            builder.StrakonPenField(out BreakDownList.BorderPen, PrefabSettingsStrings.BorderPen, PrefabSettingsStrings.BreakDownListBorderPenHelp);
            builder.StrakonPenField(out BreakDownList.SeparatorsPen, PrefabSettingsStrings.SeparatorsPen, PrefabSettingsStrings.BreakDownListSeparatorsPenHelp);
            builder.BoolField(out BreakDownList.DrawLegend, PrefabSettingsStrings.DrawLegend, PrefabSettingsStrings.DrawLegendHelp);
            // The placement options come from GetListPlacement. The selected option's integer
            // value is stored in BreakDownList.ListPlacement.
            builder.ListField(out BreakDownList.ListPlacement, PrefabSettingsStrings.ListPlacement, PrefabSettingsStrings.ListPlacementHelp, GetListPlacement());
        }

        /// <summary>
        /// lengthUnit and decimalPlaces let the caller choose how every length on this page is
        /// displayed, while storage stays in centimeters. For example, with meters and 2 places a
        /// stored 250 is shown as 2.50. Most rules are a checkbox followed by an indented value
        /// field that belongs to it.
        /// </summary>
        private void InitElementationRulesFields(StrakonPropertiesModelBuilder builder, Fensarex.Util.Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(PrefabSettingsStrings.ElementationRules, null);
            builder.BoolField(out ElementationRules.NearlyEqualElementLengths, PrefabSettingsStrings.NearlyEqualElementLengths, PrefabSettingsStrings.NearlyEqualElementLengthsHelp);
            builder.BoolField(out ElementationRules.ConsiderPreferedLength, PrefabSettingsStrings.ConsiderPreferedLength, PrefabSettingsStrings.ConsiderPreferedLengthHelp);
            builder.NumberField(out ElementationRules.PreferedLength, PrefabSettingsStrings.PreferedLength, PrefabSettingsStrings.PreferedLengthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation();
            builder.BoolField(out ElementationRules.ConsiderMaxCraneLoads, PrefabSettingsStrings.ConsiderMaxCraneLoads, PrefabSettingsStrings.ConsiderMaxCraneLoadsHelp);
            // The tolerance has no unit and shows three decimal places. It is indented under
            // ConsiderMaxCraneLoads.
            builder.NumberField(out ElementationRules.CraneLoadTolerance, PrefabSettingsStrings.CraneLoadTolerance, PrefabSettingsStrings.CraneLoadToleranceHelp).WithIndentation().WithDecimalPlaces(3);
            builder.BoolField(out ElementationRules.ConsiderMaxElementHeight, PrefabSettingsStrings.ConsiderMaxElementHeight, PrefabSettingsStrings.ConsiderMaxElementHeightHelp);
            builder.NumberField(out ElementationRules.MaxElementHeight, PrefabSettingsStrings.MaxElementHeight, PrefabSettingsStrings.MaxElementHeightHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation();
            // This checkbox is indented, so it belongs visually to the max-height rule above it
            // and not to the length rule that follows.
            builder.BoolField(out ElementationRules.ElementTurnPermitted, PrefabSettingsStrings.ElementTurnPermitted, PrefabSettingsStrings.ElementTurnPermittedHelp).WithIndentation();
            builder.BoolField(out ElementationRules.ConsiderMaxElementLength, PrefabSettingsStrings.ConsiderMaxElementLength, PrefabSettingsStrings.ConsiderMaxElementLengthHelp);
            builder.NumberField(out ElementationRules.MaxElementLength, PrefabSettingsStrings.MaxElementLength, PrefabSettingsStrings.MaxElementLengthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithIndentation();
            // The minimum length is not indented and has no switch of its own, so it is shown
            // regardless of ConsiderMaxElementLength.
            builder.NumberField(out ElementationRules.MinElementLength, PrefabSettingsStrings.MinElementLength, PrefabSettingsStrings.MinElementLengthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            builder.BoolField(out ElementationRules.ElementEdgesAtHeightChanges, PrefabSettingsStrings.ElementEdgesAtHeightChanges, PrefabSettingsStrings.ElementEdgesAtHeightChangesHelp); 
            builder.NumberField(out ElementationRules.MinSpacingOfJointsFromWallOpenings, PrefabSettingsStrings.MinSpacingOfJointsFromWallOpenings, PrefabSettingsStrings.MinSpacingOfJointsFromWallOpeningsHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            // Attaches a help image to this checkbox. It is the only field on the page that has
            // one.
            builder.BoolField(out ElementationRules.InnerCornerThermoWallTypB, PrefabSettingsStrings.InnerCornerThermoWallTypB, PrefabSettingsStrings.InnerCornerThermoWallTypBHelp).WithHelpImage(Fensarex.Imagery.HelpImageId.HelpImage_0938);
        }

        /// <summary>
        /// Builds the element plan representation page. Fields are included or left out by _mode.
        /// GeneralLaying gets only the line pens and line types. PreFabSlab gets everything except
        /// those. SolidSlab and HollowCoreSlab also get the poured-joint pen. WallElement
        /// additionally gets datum levels, separate views and the bottom-edge symbols.
        /// </summary>
        private void InitElementplanRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory reparation;
            // The category is kept in a variable because the two symbol fields created near the
            // end are constructed with it as their parent.
            builder.SubCategory(out reparation, PrefabSettingsStrings.Representation, null);
            if (_mode != Mode.GeneralLaying)
            {
                // The chamfer choice comes first, and the three pens after it are indented under
                // it.
                builder.ListField(out ElementplanRepresentation.Chamfer, PrefabSettingsStrings.Chamfer, PrefabSettingsStrings.ChamferHelp, GetChamfers());
                builder.StrakonPenField(out ElementplanRepresentation.NoChamferPen, PrefabSettingsStrings.NoChamferPen, PrefabSettingsStrings.NoChamferPenHelp).WithIndentation();
                builder.StrakonPenField(out ElementplanRepresentation.ChamferPen, PrefabSettingsStrings.ChamferPen, PrefabSettingsStrings.ChamferPenHelp).WithIndentation();
                builder.StrakonPenField(out ElementplanRepresentation.SpecialMouldPen, PrefabSettingsStrings.SpecialMouldPen, PrefabSettingsStrings.SpecialMouldPenHelp).WithIndentation();
            }
            if (_mode != Mode.PreFabSlab)
            {
                // The poured-joint pen exists only for the two slab modes. Even there it is
                // indented, so it sits under the chamfer pens when those are present.
                if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
                    builder.StrakonPenField(out ElementplanRepresentation.PouredJointPen, PrefabSettingsStrings.PouredJointPen, PrefabSettingsStrings.PouredJointPenHelp).WithIndentation();
                builder.StrakonPenField(out ElementplanRepresentation.LinesPen, PrefabSettingsStrings.LinesPen, PrefabSettingsStrings.LinesPenHelp);
                builder.StrakonLineTypeField(out ElementplanRepresentation.LinesLineType, PrefabSettingsStrings.LinesLineType, PrefabSettingsStrings.LinesLineTypeHelp);
                builder.StrakonPenField(out ElementplanRepresentation.HiddenLinesPen, PrefabSettingsStrings.HiddenLinesPen, PrefabSettingsStrings.HiddenLinesPenHelp);
                builder.StrakonLineTypeField(out ElementplanRepresentation.HiddenLinesLineType, PrefabSettingsStrings.HiddenLinesLineType, PrefabSettingsStrings.HiddenLinesLineTypeHelp);
            }
            if (_mode != Mode.GeneralLaying)
            {
                builder.BoolField(out ElementplanRepresentation.AutomaticDimensioning, PrefabSettingsStrings.AutomaticDimensioning, PrefabSettingsStrings.AutomaticDimensioningHelp);
                builder.BoolField(out ElementplanRepresentation.DrawCenterOfGravity, PrefabSettingsStrings.DrawCenterOfGravity, PrefabSettingsStrings.DrawCenterOfGravityHelp); 
                // The pen, line type, length, angle and text settings that follow are all indented
                // under the center-of-gravity checkbox. The length and angle use the same units
                // and limits as the crane cross.
                builder.StrakonPenField(out ElementplanRepresentation.DrawCenterOfGravityPen, PrefabSettingsStrings.Pen, PrefabSettingsStrings.DrawCenterOfGravityPenHelp).WithIndentation();
                builder.StrakonLineTypeField(out ElementplanRepresentation.DrawCenterOfGravityLineType, PrefabSettingsStrings.LineType, PrefabSettingsStrings.DrawCenterOfGravityLineTypeHelp).WithIndentation();
                builder.NumberField(out ElementplanRepresentation.DrawCenterOfGravityLength, PrefabSettingsStrings.Length, PrefabSettingsStrings.DrawCenterOfGravityLengthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithRange(0.0, 99.99).WithDecimalPlaces(0).WithIndentation();
                builder.NumberField(out ElementplanRepresentation.DrawCenterOfGravityAngle, PrefabSettingsStrings.Angle, PrefabSettingsStrings.AngleHelp).WithUnit(Unit.Degree).WithRange(0.0, 90.0).WithDecimalPlaces(1).WithIndentation();
                builder.StrakonTextPenSet(out ElementplanRepresentation.DrawCenterOfGravityTextPenSet, PrefabSettingsStrings.GravityFont, PrefabSettingsStrings.GravityFontHelp,
                                                                   PrefabSettingsStrings.GravityPen, PrefabSettingsStrings.GravityPenHelp,
                                                                   PrefabSettingsStrings.GravityHeight, PrefabSettingsStrings.GravityHeightHelp, Fensarex.Util.Unit.Centimeter);
                // StrakonTextPenSet returns the set as a whole, so each of its three members has
                // to be indented separately after it is created.
                ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Font.WithIndentation();
                ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Pen.WithIndentation();
                ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Height.WithIndentation();
                // Datum-level settings appear only for wall elements. The absolute-numbers option
                // is indented under the DrawDatumLevels checkbox.
                if (_mode == Mode.WallElement)
                {
                    builder.BoolField(out ElementplanRepresentation.DrawDatumLevels, PrefabSettingsStrings.DrawDatumLevels, PrefabSettingsStrings.DrawDatumLevelsHelp);
                    builder.BoolField(out ElementplanRepresentation.DatumLevelsAsAbsoluteNumbers, PrefabSettingsStrings.DatumLevelsAsAbsoluteNumbers, PrefabSettingsStrings.DatumLevelsAsAbsoluteNumbersHelp).WithIndentation();
                }
                builder.BoolField(out ElementplanRepresentation.RecognizeBuiltInParts, PrefabSettingsStrings.RecognizeBuiltInParts, PrefabSettingsStrings.RecognizeBuiltInPartsHelp);
                // The item-number and cross options, and the cross pen and line type, are indented
                // under RecognizeBuiltInParts.
                builder.BoolField(out ElementplanRepresentation.PlaceBuiltInPartItemNumber, PrefabSettingsStrings.PlaceBuiltInPartItemNumber, PrefabSettingsStrings.PlaceBuiltInPartItemNumberHelp).WithIndentation();
                builder.BoolField(out ElementplanRepresentation.DrawBuiltInPartCross, PrefabSettingsStrings.DrawBuiltInPartCross, PrefabSettingsStrings.DrawBuiltInPartCrossHelp).WithIndentation();
                builder.StrakonPenField(out ElementplanRepresentation.BuiltInPartCrossPen, PrefabSettingsStrings.Pen, PrefabSettingsStrings.BuiltInPartCrossPenHelp).WithIndentation();
                builder.StrakonLineTypeField(out ElementplanRepresentation.BuiltInPartCrossLineType, PrefabSettingsStrings.LineType, PrefabSettingsStrings.BuiltInPartCrossLineTypeHelp).WithIndentation();
                if (_mode == Mode.WallElement)
                {
                    builder.BoolField(out ElementplanRepresentation.BuiltInPartsAndReinforcementInSeparatedViews, PrefabSettingsStrings.BuiltInPartsAndReinforcementInSeparatedViews, PrefabSettingsStrings.BuiltInPartsAndReinforcementInSeparatedViewsHelp);
                    builder.BoolField(out ElementplanRepresentation.PlaceSymbolBottomEdge, PrefabSettingsStrings.PlaceSymbolBottomEdge, PrefabSettingsStrings.PlaceSymbolBottomEdgeHelp);
                    // SymbolAdministrationField is built with its constructor and parented to the
                    // stored category, and its indentation is set in a separate call. The outside
                    // symbol below repeats the same two steps.
                    ElementplanRepresentation.SymbolBottomEdgeInside = new SymbolAdministrationField(reparation, PrefabSettingsStrings.SymbolBottomEdgeInside, PrefabSettingsStrings.SymbolBottomEdgeInsideHelp);
                    ElementplanRepresentation.SymbolBottomEdgeInside.WithIndentation();
                    ElementplanRepresentation.SymbolBottomEdgeOutside = new SymbolAdministrationField(reparation, PrefabSettingsStrings.SymbolBottomEdgeOutside, PrefabSettingsStrings.SymbolBottomEdgeOutsideHelp);
                    ElementplanRepresentation.SymbolBottomEdgeOutside.WithIndentation();
                } 
            }
        }

        /// <summary>
        /// Adds the element plan label fields: a font, pen and height set, a text placement choice
        /// taken from GetTextPlacement, and an additional element text field. None of them depend
        /// on _mode.
        /// </summary>
        private void InitElementplanLabelFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabSettingsStrings.ElementplanLabel, null);
            builder.StrakonTextPenSet(out ElementplanLabel.TextPenSet, PrefabSettingsStrings.Font, PrefabSettingsStrings.ElementplanFontHelp,
                                                                   PrefabSettingsStrings.Pen, PrefabSettingsStrings.ElementplanPenHelp, 
                                                                   PrefabSettingsStrings.Height, PrefabSettingsStrings.ElementplanHeightHelp, Fensarex.Util.Unit.Centimeter);
            builder.ListField(out ElementplanLabel.TextPlacement, PrefabSettingsStrings.TextPlacement, PrefabSettingsStrings.TextPlacementHelp, GetTextPlacement());
            builder.StrakonAdditionalElementTextField(out ElementplanLabel.Text, PrefabSettingsStrings.AdditionalElementText, PrefabSettingsStrings.AdditionalElementTextHelp);
        }

        /// <summary>
        /// Builds the label view texts that belong to the current mode.
        /// </summary>
        private void InitLabelViewsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabSettingsStrings.LabelViews, null);
            builder.StrakonTextPenSet(out LabelViews.TextPenSet, PrefabSettingsStrings.Font, PrefabSettingsStrings.LabelViewsFontHelp,
                                                                   PrefabSettingsStrings.Pen, PrefabSettingsStrings.LabelViewsPenHelp, 
                                                                   PrefabSettingsStrings.Height, PrefabSettingsStrings.LabelViewsHeightHelp, Fensarex.Util.Unit.Centimeter);
            // Wall elements get three groups. Double walls have five views and thermo walls have
            // five, each in its own fields. Solid walls have four views, and these are stored in
            // the plain TextView1 to TextView4 fields that the other modes also use.
            if (_mode == Mode.WallElement)
            {
                builder.SubSubCategory(PrefabSettingsStrings.DoubleWalls, null);
                builder.TextField(out LabelViews.DoubleWallsTextView1,PrefabSettingsStrings.TextView1, PrefabSettingsStrings.TextView1Help);
                builder.TextField(out LabelViews.DoubleWallsTextView2, PrefabSettingsStrings.TextView2, PrefabSettingsStrings.TextView2Help);
                builder.TextField(out LabelViews.DoubleWallsTextView3, PrefabSettingsStrings.TextView3, PrefabSettingsStrings.TextView3Help);
                builder.TextField(out LabelViews.DoubleWallsTextView4, PrefabSettingsStrings.TextView4, PrefabSettingsStrings.TextView4Help);
                builder.TextField(out LabelViews.DoubleWallsTextView5, PrefabSettingsStrings.TextView5, PrefabSettingsStrings.TextView5Help);
                builder.SubSubCategory(PrefabSettingsStrings.ThermoWalls, null);
                builder.TextField(out LabelViews.ThermoWallsTextView1, PrefabSettingsStrings.TextView1, PrefabSettingsStrings.TextView1Help);
                builder.TextField(out LabelViews.ThermoWallsTextView2, PrefabSettingsStrings.TextView2, PrefabSettingsStrings.TextView2Help);
                builder.TextField(out LabelViews.ThermoWallsTextView3, PrefabSettingsStrings.TextView3, PrefabSettingsStrings.TextView3Help);
                builder.TextField(out LabelViews.ThermoWallsTextView4, PrefabSettingsStrings.TextView4, PrefabSettingsStrings.TextView4Help);
                builder.TextField(out LabelViews.ThermoWallsTextView5, PrefabSettingsStrings.TextView5, PrefabSettingsStrings.TextView5Help);
                builder.SubSubCategory(PrefabSettingsStrings.SolidWalls, null);
                builder.TextField(out LabelViews.TextView1, PrefabSettingsStrings.TextView1, PrefabSettingsStrings.TextView1Help);
                builder.TextField(out LabelViews.TextView2, PrefabSettingsStrings.TextView2, PrefabSettingsStrings.TextView2Help);
                builder.TextField(out LabelViews.TextView3, PrefabSettingsStrings.TextView3, PrefabSettingsStrings.TextView3Help);
                builder.TextField(out LabelViews.TextView4, PrefabSettingsStrings.TextView4, PrefabSettingsStrings.TextView4Help);
            }
            else
            {
                // Every mode other than WallElement gets TextView1. Only the slab modes add more,
                // and any other mode ends with this single text field.
                builder.TextField(out LabelViews.TextView1, PrefabSettingsStrings.TextView1, PrefabSettingsStrings.TextView1Help);
                if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
                {
                    builder.TextField(out LabelViews.TextView2, PrefabSettingsStrings.TextView2, PrefabSettingsStrings.TextView2Help);
                    builder.TextField(out LabelViews.TextView3, PrefabSettingsStrings.TextView3, PrefabSettingsStrings.TextView3Help);
                    // Inside this block the mode is SolidSlab or HollowCoreSlab, so the test lets
                    // only SolidSlab have a fourth view. HollowCoreSlab stops at three views.
                    if (_mode != Mode.HollowCoreSlab)
                        builder.TextField(out LabelViews.TextView4, PrefabSettingsStrings.TextView4, PrefabSettingsStrings.TextView4Help);
                }
            }
            
        }

        /// <summary>
        /// Adds the output device choice and the single-page PDF switch.
        /// </summary>
        private void InitOutPutFormatFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory category;
            builder.SubCategory(out category, PrefabSettingsStrings.OutPutFormat, null);
            // The device field is built from _plotDevice and is stored in the OutPutData group,
            // while the PDF switch below is stored in the OutPutFormat group. The output format
            // label is used both as the subcategory title and as this field's label.
            builder.StrakonOutputDeviceField(out OutPutData.Elementplan, PrefabSettingsStrings.OutPutFormat, PrefabSettingsStrings.OutPutFormatHelp, _plotDevice);
            
            builder.BoolField(out OutPutFormat.PrintPdfInOnePage, PrefabSettingsStrings.PrintPdfInOnePage, PrefabSettingsStrings.PrintPdfInOnePageHelp);
        }
    }
}
