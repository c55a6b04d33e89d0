/*
 * Builds and drives the part of a stair properties dialog that covers foot and head type,
 * finishing thicknesses and built-in parts (transport and lifting anchors, added elements,
 * reinforcement and property assignments). Subclasses call the Fill methods to create the fields
 * through a StrakonPropertiesModelBuilder and supply the extra foot and head fields through two
 * abstract hooks. The FieldValuesFromData methods copy stored stair data into the fields, and the
 * FieldValuesToData methods copy the fields back into the data structures passed by ref. On each
 * UpdateModel the foot and head help images are refreshed, the tread thickness at the foot is
 * checked against its limit, and the anchor fields are enabled or disabled to follow their
 * checkboxes. The ExternallyBlocked flags decide at build time which field groups stay editable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Fensarex.Util;
using Fensarex.Imagery;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces;

// Note the Namespace is not changed here even though the location was
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Abstract model that adds foot, head, finishing and built-in part fields on top of
    /// FlexStairGeneralTypeModel. Foot and Head are only read in this class, so they must be
    /// assigned before the event handlers or the data transfer methods run.
    /// </summary>
    public abstract class FlexStairIndividualtTypeModel : FlexStairGeneralTypeModel
    {
        /// <summary>
        /// Stored by the constructor without checks. FillFootTypes, FillHeadTypes, FillFinishing
        /// and the two editor-dialog overrides all read it, so it must not be null when they run.
        /// </summary>
        public ExternallyBlockedData ExternallyBlocked;

        #region Foot
        /// <summary>
        /// Holds the foot geometry fields. EventHandlerFoot and the data transfer methods delegate
        /// to it.
        /// </summary>
        internal StairFoot Foot;
        /// <summary>
        /// Holds the foot type as its display text, one of the FootTypeOptions strings. Its Changed
        /// flag controls whether UpdateHelpImageFootType acts.
        /// </summary>
        internal TextWithFavoritesAndActionsField FootTypeSelectionAndActionField;
        #endregion

        #region Head
        internal StairHead Head;
        internal TextWithFavoritesAndActionsField HeadTypeSelectionAndActionField;
        #endregion

        #region Finishing
        /// <summary>
        /// Tread and riser finishing values. TreadThickness and TreadThicknessAtFootExceedAllowed
        /// together set the upper limit for TreadThicknessAtFoot in UpdateModelFinishing.
        /// </summary>
        MeasurementField TreadThickness;
        MeasurementField RiserThickness;
        MeasurementField Nosing;
        MeasurementField RiserSlanted;
        MeasurementField TreadThicknessAtFoot;
        MeasurementField TreadThicknessAtFootExceedAllowed;
        MeasurementField TreadThicknessAtHead;
        #endregion

        #region BuiltIn
        internal BoolField TransportAnchorsWanted;
        /// <summary>
        /// Holds 3 or 4, the only values TransportAnchorCountOptions offers.
        /// </summary>
        internal ListField <int> TransportAnchorAmount;
        internal StrakonFileTypeDialogField TransportAnchorSelectionField; // Used as tied dialog fields
        internal MeasurementField TransportAnchorCornerEdgeDistance;
        internal BoolField LiftingAnchorsWanted;
        internal StrakonFileTypeDialogField LiftingAnchorSelectionField; // Used as tied dialog fields
        /// <summary>
        /// Holds a CubePosition value cast to int, chosen from LiftingAnchorLocationOptions.
        /// </summary>
        internal ListField<int> LiftingAnchorsLocation;
        internal StrakonAddElementsInCubeDialogField BuiltInPartsField;
        internal StrakonReinforceElementsInCubeDialogField ReinforcementField;
        internal StrakonAddElementsInCubeDialogField AdditionalElementsField;
        internal StrakonPropertiesElementsInCubeDialogField AdditionalPropertiesElementsField;
        #endregion

        /// <summary>
        /// The file name and application pointer go to the base class. The blocking data is kept
        /// for the build-time enable flags and the previous-editor overrides.
        /// </summary>
        protected FlexStairIndividualtTypeModel(string initialFileName, ExternallyBlockedData ebd, nint applicationPtr)
            : base(initialFileName, applicationPtr)
        {
            ExternallyBlocked = ebd;
        }

        /// <summary>
        /// Takes the answer from the externally supplied blocking data instead of deciding it here.
        /// </summary>
        protected override bool IsPreviousEditorDialogBlocked()
        {
            return ExternallyBlocked.PreviousEditorDialogBlocked;
        }

        /// <summary>
        /// Returns the dialog that the blocking data names as the replacement previous editor.
        /// </summary>
        internal override CubeRibbonDialog AlternativePreviousEditorDialog()
        {
            return ExternallyBlocked.AlternativePreviousEditorDialog;
        }

        /// <summary>
        /// Action callback attached to the foot type field by FillFootTypes. Foot handles the
        /// action itself, and the field is then marked changed so the next UpdateModel refreshes
        /// the foot help image.
        /// </summary>
        public void EventHandlerFoot(object sender, EventArgs ea)
        {
            Foot.EventHandler(sender, ea);
            FootTypeSelectionAndActionField.Changed = true;
        }
 
        /// <summary>
        /// Creates the foot type field and then the subclass's extra foot fields, so the extra
        /// fields appear directly after the type selector.
        /// </summary>
        protected void FillFootTypes(StrakonPropertiesModelBuilder builder)
        {
            ActionDescriptor act = new ActionDescriptor(IconId12X12.helper, new EventHandler(EventHandlerFoot));
            ListFieldOptions<string> options = FootTypeOptions();
            // The field is not editable, so the value can only come from the four listed options.
            // It is disabled when the blocking data locks stair width, foot and head.
            builder.TextWithFavoritesAndActionsField(out FootTypeSelectionAndActionField, StairSettingsStrings.FootType, StairSettingsStrings.FootTypeHelp,
                act, options).WithEditable(false).WithEnabled(! ExternallyBlocked.StairWidthFootHeadBlocked);
            FillAdditionalFootFields(builder);
        }

        /// <summary>
        /// Each option uses the same localized string as its label and its value. The field's Value
        /// is therefore the display text, which UpdateHelpImageFootType compares against.
        /// </summary>
        static private ListFieldOptions<string> FootTypeOptions()
        {
            return new ListFieldOptions<string>
            {
                { StairSettingsStrings.FootWithCorbel, null, StairSettingsStrings.FootWithCorbel },
                { StairSettingsStrings.FootAsClub, null, StairSettingsStrings.FootAsClub },
                { StairSettingsStrings.FootNotched, null, StairSettingsStrings.FootNotched },
                { StairSettingsStrings.FootButted, null, StairSettingsStrings.FootButted }
            };
        }

        /// <summary>
        /// Action callback for the head type field. It works like EventHandlerFoot, but through
        /// Head and the head type field.
        /// </summary>
        public void EventHandlerHead(object sender, EventArgs ea)
        {
            Head.EventHandler(sender, ea);
            HeadTypeSelectionAndActionField.Changed = true;
        }

        /// <summary>
        /// Creates the head type field and then the subclass's extra head fields. It is disabled
        /// under the same StairWidthFootHeadBlocked flag as the foot type.
        /// </summary>
        protected void FillHeadTypes(StrakonPropertiesModelBuilder builder)
        {
            ActionDescriptor act = new ActionDescriptor(IconId12X12.helper, new EventHandler(EventHandlerHead));
            ListFieldOptions<string> options = HeadTypeOptions();
            builder.TextWithFavoritesAndActionsField(out HeadTypeSelectionAndActionField, StairSettingsStrings.HeadType, StairSettingsStrings.HeadTypeHelp,
                act, options).WithEditable(false).WithEnabled(!ExternallyBlocked.StairWidthFootHeadBlocked);
            FillAdditionalHeadFields(builder);
        }

        /// <summary>
        /// Opens the foot and head subcategory. The foot and head fields are added through the
        /// builder, and the additional elements field receives the category explicitly.
        /// </summary>
        protected void FillFootAndHeadSection(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory footAndHeadCategory = builder.SubCategory(StairSettingsStrings.FootAndHead, StairSettingsStrings.FootAndHeadHelp);
            FillFootTypes(builder);
            FillHeadTypes(builder);
            // Generic AdditionalElements Cube field
            builder.StrakonAddElementsInCubeDialogField(out AdditionalElementsField, footAndHeadCategory,
                StairSettingsStrings.AdditionalModellingField, StairSettingsStrings.AdditionalModellingFieldHelp, FileType.Anchor,
                this, "additionalConcreteElements");
        }

        /// <summary>
        /// Hooks for subclasses to add fields specific to their stair type. They are called from
        /// FillFootTypes and FillHeadTypes right after each type selector.
        /// </summary>
        protected abstract void FillAdditionalFootFields(StrakonPropertiesModelBuilder builder);
        protected abstract void FillAdditionalHeadFields(StrakonPropertiesModelBuilder builder);

        /// <summary>
        /// Adds the finishing length fields in a sub-subcategory. All are disabled together when
        /// StairFinishingBlocked is set.
        /// </summary>
        protected void FillFinishing(StrakonPropertiesModelBuilder builder)
        {
            // Section Finishing
            PropertiesCategory finishingChapter = builder.SubSubCategory(StairSettingsStrings.Finishing, StairSettingsStrings.FinishingHelp);
            // Each thickness field is limited to zero or more. This keeps negative lengths out,
            // except for the allowance field below.
            TreadThickness = finishingChapter.MeasurementFieldLength(StairSettingsStrings.TreadThickness, StairSettingsStrings.TreadThicknessHelp);
            TreadThickness.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.Tread_Tiedowns).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
            RiserThickness = finishingChapter.MeasurementFieldLength(StairSettingsStrings.RiserThickness, StairSettingsStrings.RiserThicknessHelp);
            RiserThickness.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.Tread_Tiedowns).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
            Nosing = finishingChapter.MeasurementFieldLength(StairSettingsStrings.Nosing, StairSettingsStrings.NosingHelp);
            Nosing.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.Tread_Tiedowns).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
            RiserSlanted = finishingChapter.MeasurementFieldLength(StairSettingsStrings.RiserSlanted, StairSettingsStrings.RiserSlantedHelp);
            RiserSlanted.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.Tread_Tiedowns).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
            TreadThicknessAtFoot = finishingChapter.MeasurementFieldLength(StairSettingsStrings.TreadThicknessAtFoot, StairSettingsStrings.TreadThicknessAtFootHelp);
            TreadThicknessAtFoot.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.Tread_Tiedowns).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
            // The allowance field gets no range and is indented under the foot thickness. Its
            // value is added to TreadThickness to form the foot thickness limit.
            TreadThicknessAtFootExceedAllowed = finishingChapter.MeasurementFieldLength(StairSettingsStrings.TreadThicknessAtFootExceedAllowed, StairSettingsStrings.TreadThicknessAtFootExceedAllowedHelp);
            TreadThicknessAtFootExceedAllowed.WithHelpImage(HelpImageId.Tread_Tiedowns).WithIndentation(true).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
            TreadThicknessAtHead = finishingChapter.MeasurementFieldLength(StairSettingsStrings.TreadThicknessAtHead, StairSettingsStrings.TreadThicknessAtHeadHelp);
            // The head thickness is the only finishing field that uses the section overview image
            // instead of the tread image.
            TreadThicknessAtHead.WithRange(0, double.MaxValue).WithHelpImage(HelpImageId.SectionOverview).WithEnabled(!ExternallyBlocked.StairFinishingBlocked);
        }

 
        /// <summary>
        /// Builds the built-in parts subcategory. Each anchor's count or location, file selection
        /// and distance fields are indented under its checkbox. UpdateModel later enables them only
        /// while that checkbox is set.
        /// </summary>
        protected void FillBuiltInPartSection(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory builtInCategory = builder.SubCategory(StairSettingsStrings.BuiltInPartsChapter, StairSettingsStrings.BuiltInPartsChapterHelp);
            builder.BoolField(out TransportAnchorsWanted, StairSettingsStrings.TransportAnchorWanted, StairSettingsStrings.TransportAnchorWantedHelp);
            builder.ListField(out TransportAnchorAmount, StairSettingsStrings.TransportAnchorCount, StairSettingsStrings.TransportAnchorCountHelp, TransportAnchorCountOptions()).WithIndentation(true);
            builder.StrakonFileTypeDialogField(out TransportAnchorSelectionField, StairSettingsStrings.TransportAnchor, StairSettingsStrings.TransportAnchorHelp, FileType.Anchor).WithEditable(false).WithIndentation(true);
            TransportAnchorCornerEdgeDistance = builtInCategory.MeasurementFieldLength(StairSettingsStrings.TransportAnchorCornerEdgeDistance, StairSettingsStrings.TransportAnchorCornerEdgeDistanceHelp);
            // Visibility is set once here from the stair type at build time. Only winder stairs
            // show the corner edge distance.
            TransportAnchorCornerEdgeDistance.Visible = IsWinderStairType();
            // The lower bound here is 0.2 rather than 0, so corner distances below 0.2 are outside
            // the field's range.
            TransportAnchorCornerEdgeDistance.WithRange(0.2, double.MaxValue);
            TransportAnchorCornerEdgeDistance.WithIndentation(true);
            builder.BoolField(out LiftingAnchorsWanted, StairSettingsStrings.LiftingAnchorWanted, StairSettingsStrings.LiftingAnchorWantedHelp);
            builder.ListField(out LiftingAnchorsLocation, StairSettingsStrings.LiftingAnchorLocation, StairSettingsStrings.LiftingAnchorLocationHelp, LiftingAnchorLocationOptions()).WithIndentation(true);
            builder.StrakonFileTypeDialogField(out LiftingAnchorSelectionField, StairSettingsStrings.LiftingAnchor, StairSettingsStrings.LiftingAnchorHelp, FileType.Anchor).WithEditable(false).WithIndentation(true);
            builder.StrakonAddElementsInCubeDialogField(out BuiltInPartsField, builtInCategory,
            StairSettingsStrings.BuiltInPartsField, StairSettingsStrings.BuiltInPartsFieldHelp, FileType.Anchor,
            this, "additionalBuiltInPartsElements");
            builder.StrakonReinforceElementsInCubeDialogField(out ReinforcementField, builtInCategory,
            StairSettingsStrings.ReinforcementField, StairSettingsStrings.ReinforcementFieldHelp, FileType.Anchor,
            this, InitialFileName);
            builder.StrakonPropertiesElementsInCubeDialogField(out AdditionalPropertiesElementsField, builtInCategory,
            StairSettingsStrings.AdditionalPropertiesElementsField, StairSettingsStrings.AdditionalPropertiesElementsFieldHelp, FileType.Anchor,
            this, InitialFileName);
            // The whole category is disabled without a stairwell license. UpdateModel skips its
            // anchor enabling in that case, so the category stays disabled.
            builtInCategory.WithEnabled(StairInputModel.HasStairwellLicense());
        }

        // *** Other Methods

        private ListFieldOptions<int> TransportAnchorCountOptions()
        {
            // The labels "3" and "4" map directly to the integer counts.
            return new ListFieldOptions<int>
                {
                    { "3", null, 3 },
                    { "4", null, 4 }
                };
        }

        /// <summary>
        /// The stair type is read when the options are built, so the list does not change if the
        /// type changes later. A straight stair offers right, left and underside. Any other type
        /// offers only underside.
        /// </summary>
        private ListFieldOptions<int> LiftingAnchorLocationOptions()
        {
            var ret = new ListFieldOptions<int>();
            if (GetStairType() == StairTypeEnum.straightStair)
            {
                ret.Add(StairSettingsStrings.LiftingAnchorLocationRight, null, (int)CubePosition.TopRight);
                ret.Add(StairSettingsStrings.LiftingAnchorLocationLeft, null, (int)CubePosition.TopLeft);
            }
            // Underside is stored as CubePosition.BottomLeft, cast to int like the other two
            // positions.
            ret.Add(StairSettingsStrings.LiftingAnchorLocationUnderside, null, (int)CubePosition.BottomLeft);

            return ret;
        }

        /// <summary>
        /// Only two head types exist, against four foot types. UpdateHelpImageHeadType recognizes
        /// exactly these two strings.
        /// </summary>
        static private ListFieldOptions<string> HeadTypeOptions()
        {
            return new ListFieldOptions<string>
                {
                    { StairSettingsStrings.HeadWithCorbel, null, StairSettingsStrings.HeadWithCorbel },
                    { StairSettingsStrings.HeadButted, null, StairSettingsStrings.HeadButted }
                };
        }

        /// <summary>
        /// Runs only when the foot type field is marked changed. It picks the help image that
        /// matches the displayed foot type string.
        /// </summary>
        internal void UpdateHelpImageFootType()
        {
            if (FootTypeSelectionAndActionField.Changed)
            {
                int index = FootTypeSelectionAndActionField.Favorites.GetOptionIndexForValue(FootTypeSelectionAndActionField.Value);
                if (FootTypeSelectionAndActionField.Value == StairSettingsStrings.FootButted)
                {
                    FootTypeSelectionAndActionField.WithHelpImage(HelpImageId.Aufl_Bst);
                }
                else if (FootTypeSelectionAndActionField.Value == StairSettingsStrings.FootWithCorbel)
                {
                    FootTypeSelectionAndActionField.WithHelpImage(HelpImageId.Fuss_Auskragung);
                }
                else if (FootTypeSelectionAndActionField.Value == StairSettingsStrings.FootNotched)
                {
                    FootTypeSelectionAndActionField.WithHelpImage(HelpImageId.Fuss_Einschnitt);
                }
                else if (FootTypeSelectionAndActionField.Value == StairSettingsStrings.FootAsClub)
                {
                    FootTypeSelectionAndActionField.WithHelpImage(HelpImageId.Fuss_Keule);
                }
                else
                {
                    // Any value outside the four options is logged to the "Strakon.Stairs"
                    // channel. The field then falls back to the butted foot and its image, so it
                    // always ends with a known type.
                    nint logId;
                    // LogGet returns the handle that LogError needs for that channel.
                    Services.Strakon.LogGet("Strakon.Stairs", out logId);
                    Services.Strakon.LogError(logId, "UpdateHelpImageFootType: FootType not recognized");
                    FootTypeSelectionAndActionField.Value = StairSettingsStrings.FootButted;
                    FootTypeSelectionAndActionField.WithHelpImage(HelpImageId.Aufl_Bst);
                }
            }
        }

        /// <summary>
        /// Head counterpart of UpdateHelpImageFootType, covering the two head types.
        /// </summary>
        internal void UpdateHelpImageHeadType()
        {
            if (HeadTypeSelectionAndActionField.Changed)
            {
                int index = HeadTypeSelectionAndActionField.Favorites.GetOptionIndexForValue(HeadTypeSelectionAndActionField.Value);
                if (HeadTypeSelectionAndActionField.Value == StairSettingsStrings.HeadButted)
                {
                    HeadTypeSelectionAndActionField.WithHelpImage(HelpImageId.Aufl_Kop);
                }
                else if (HeadTypeSelectionAndActionField.Value == StairSettingsStrings.HeadWithCorbel)
                {
                    HeadTypeSelectionAndActionField.WithHelpImage(HelpImageId.Kop_Auskragung);
                }
                else
                {
                    // An unrecognized head type is logged and reset to the butted head, which
                    // keeps the field on a known option.
                    nint logId;
                    Services.Strakon.LogGet("Strakon.Stairs", out logId);
                    Services.Strakon.LogError(logId, "UpdateHelpImageHeadType: HeadType not recognized");
                    HeadTypeSelectionAndActionField.Value = StairSettingsStrings.HeadButted;
                    HeadTypeSelectionAndActionField.WithHelpImage(HelpImageId.Aufl_Kop);
                }
            }
        }

        /// <summary>
        /// Enforces the rule that the tread thickness at the foot may exceed the normal tread
        /// thickness by at most the allowance. For example, with TreadThickness 0.04 and allowance
        /// 0.02 the limit is 0.06. A value of 0.07 triggers the out-of-range message and is clamped
        /// to 0.06. That value is still above 0.04, so the warning below is also reported.
        /// </summary>
        private void UpdateModelFinishing(PropertiesUpdateReason updateReason)
        {
            bool wasBad;
            double upperLimit = TreadThickness.Value + TreadThicknessAtFootExceedAllowed.Value;
            // Sets the allowed range to 0 through upperLimit and reports through wasBad whether
            // the current value was outside it.
            TreadThicknessAtFoot.WithRangeVerify(0, upperLimit, out wasBad);
            if (wasBad)
            {
                StairInputModel.MessageValueNotRight(TreadThicknessAtFoot, upperLimit, Path.GetFileNameWithoutExtension(InitialFileName));
                TreadThicknessAtFoot.Value = upperLimit;
            }
            // Values between TreadThickness and the limit are kept but produce a warning. With the
            // numbers above, 0.05 stays 0.05 and only the warning appears.
            if (TreadThicknessAtFoot.Value > TreadThickness.Value)
            {
                StairInputModel.MessageToReport(TreadThicknessAtFoot, StairSettingsStrings.TreadThicknessAtFootExceededWarning);
            }
        }

        /// <summary>
        /// The base update runs first, then the help images, then the foot thickness clamp, and
        /// then the anchor enable states.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            UpdateHelpImageFootType();
            UpdateHelpImageHeadType();
            UpdateModelFinishing(updateReason);

            // Built-in part
            if (StairInputModel.HasStairwellLicense())
            {
                // The transport anchor count, file and corner distance follow the transport
                // checkbox. The lifting anchor file and location follow the lifting checkbox.
                TransportAnchorAmount.Enabled = TransportAnchorsWanted.Value;
                TransportAnchorSelectionField.Enabled = TransportAnchorsWanted.Value;
                TransportAnchorCornerEdgeDistance.Enabled = TransportAnchorsWanted.Value;
                LiftingAnchorSelectionField.Enabled = LiftingAnchorsWanted.Value;
                LiftingAnchorsLocation.Enabled = LiftingAnchorsWanted.Value;
            }
        }

        /// <summary>
        /// Loads foot, head and built-in part data into the fields. Foot and Head first read their
        /// own data and then receive the landing level, finishing and standard geometry as context.
        /// </summary>
        internal void FieldValuesFromData_FootHeadBuiltInParts(StairFootData footData, StairHeadData headData, StairBuiltInPartData bipData, StairLandingLevelData lowerLandingLevel, StairLandingLevelData upperLandingLevel, StairFinishingData finishing,
            StairStandardGeometryData standardGeometry, StairReinforcementData reinforcementData,
            GeneralCubeModel additionalElementsData, StairPropertiesAssignmentData additionalPropertiesElementsData)
        {
            Foot.FieldValuesFromData(footData);
            Foot.SetAdditionalData(lowerLandingLevel, finishing, standardGeometry);
            // The stored foot type is a number, which the Favorites list turns into the display
            // string held by the field.
            FootTypeSelectionAndActionField.Value = FootTypeSelectionAndActionField.Favorites.GetValueToDisplay(footData.FootType);
            Head.FieldValuesFromData(headData);
            Head.SetAdditionalData(upperLandingLevel, finishing, standardGeometry);
            // Converts the stored head type number to its display string, as for the foot.
            HeadTypeSelectionAndActionField.Value = HeadTypeSelectionAndActionField.Favorites.GetValueToDisplay(headData.HeadType);
            // Built-In
            TransportAnchorsWanted.Value = bipData.TransportAnchorsWanted;
            TransportAnchorAmount.Value = bipData.TransportAnchorAmount;
            // Anchor file choices are kept as a complete path plus an alias, copied separately in
            // both directions.
            TransportAnchorSelectionField.Path = bipData.TransportAnchors.CompletePath;
            TransportAnchorSelectionField.Alias = bipData.TransportAnchors.Alias;
            TransportAnchorCornerEdgeDistance.Value = bipData.TransportAnchorCornerEdgeDistance;
            LiftingAnchorsWanted.Value = bipData.LiftingAnchorsWanted;
            LiftingAnchorSelectionField.Path = bipData.LiftingAnchors.CompletePath;
            LiftingAnchorSelectionField.Alias = bipData.LiftingAnchors.Alias;
            LiftingAnchorsLocation.Value = bipData.LiftingAnchorSide;
            BuiltInPartsField.FieldValuesFromData(bipData.AdditionalElements);
            ReinforcementField.FieldValuesFromData(reinforcementData);
            AdditionalElementsField.FieldValuesFromData(additionalElementsData);
            AdditionalPropertiesElementsField.FieldValuesFromData(additionalPropertiesElementsData);
        }

        /// <summary>
        /// Reverse of FieldValuesFromData_FootHeadBuiltInParts. The results are written into the
        /// structures passed by ref.
        /// </summary>
        internal void FieldValuesToData_FootHeadBuiltInParts(ref StairFootData footData, ref StairHeadData headData, ref StairBuiltInPartData bipData, 
            ref StairReinforcementData reinforcementData, ref GeneralCubeModel additionalElementsData, ref StairPropertiesAssignmentData additionalPropertiesElementsData)
        {
            Foot.FieldValuesToData(ref footData);
            // Stores the index that the Favorites list gives for the displayed text. This must
            // stay paired with GetValueToDisplay in the load method so the round trip returns the
            // same type.
            footData.FootType = FootTypeSelectionAndActionField.Favorites.GetOptionIndexForValue(FootTypeSelectionAndActionField.Value);
            Head.FieldValuesToData(ref headData);
            headData.HeadType = HeadTypeSelectionAndActionField.Favorites.GetOptionIndexForValue(HeadTypeSelectionAndActionField.Value);
            // Built-In
            bipData.TransportAnchorsWanted = TransportAnchorsWanted.Value;
            bipData.TransportAnchorAmount = TransportAnchorAmount.Value;
            bipData.TransportAnchors.CompletePath = TransportAnchorSelectionField.Path;
            bipData.TransportAnchors.Alias = TransportAnchorSelectionField.Alias;
            bipData.TransportAnchorCornerEdgeDistance = TransportAnchorCornerEdgeDistance.Value;
            bipData.LiftingAnchorsWanted = LiftingAnchorsWanted.Value;
            bipData.LiftingAnchors.CompletePath = LiftingAnchorSelectionField.Path;
            bipData.LiftingAnchors.Alias = LiftingAnchorSelectionField.Alias;
            bipData.LiftingAnchorSide = LiftingAnchorsLocation.Value;
            // The additional elements pass through a local and are assigned back, so changes made
            // by the ref call reach bipData.
            GeneralCubeModel tmpBIPElements = bipData.AdditionalElements;
            BuiltInPartsField.FieldValuesToData(ref tmpBIPElements);
            bipData.AdditionalElements = tmpBIPElements;
            ReinforcementField.FieldValuesToData(ref reinforcementData);
            AdditionalElementsField.FieldValuesToData(ref additionalElementsData);
            AdditionalPropertiesElementsField.FieldValuesToData(ref additionalPropertiesElementsData);
        }

        /// <summary>
        /// Copies all seven finishing values into the fields, including the allowance that
        /// UpdateModelFinishing uses for the foot limit.
        /// </summary>
        internal void FieldValuesFromData_Finishing(StairFinishingData finishing)
        {
            TreadThicknessAtFoot.Value = finishing.TreadThicknessAtFoot;
            TreadThicknessAtFootExceedAllowed.Value = finishing.TreadThicknessAtFootExceedAllowed;
            TreadThickness.Value = finishing.TreadThickness;
            TreadThicknessAtHead.Value = finishing.TreadThicknessAtHead;
            RiserThickness.Value = finishing.RiserThickness;
            Nosing.Value = finishing.Nosing;
            RiserSlanted.Value = finishing.RiserSlanted;
        }

        /// <summary>
        /// Writes the same seven finishing values back, one for one with
        /// FieldValuesFromData_Finishing.
        /// </summary>
        internal void FieldValuesToData_Finishing(ref StairFinishingData finishing)
        {
            finishing.TreadThicknessAtFoot = TreadThicknessAtFoot.Value;
            finishing.TreadThicknessAtFootExceedAllowed = TreadThicknessAtFootExceedAllowed.Value;
            finishing.TreadThickness = TreadThickness.Value;
            finishing.TreadThicknessAtHead = TreadThicknessAtHead.Value;
            finishing.RiserThickness = RiserThickness.Value;
            finishing.Nosing = Nosing.Value;
            finishing.RiserSlanted = RiserSlanted.Value;
        }

        /// <summary>
        /// Returns true right away for a stair that is not part of a multi-stair. It returns false
        /// when the parent file still exists. Otherwise it asks the user and returns true only on
        /// Yes.
        /// </summary>
        internal static bool IsStairStandaloneOrCutTiesToMissingParent(StairParentInformationData stairParentInformation)
        {
            if (!stairParentInformation.ChildOfMultiStair)
            {
                return true;
            }

            // The parent is checked only by whether its file path exists on disk.
            if (File.Exists(stairParentInformation.ParentMultiStair))
            {
                return false;
            }

            // Parent was deleted or moved, warn user
            string caption = StairSettingsStrings.MissingParentStairwellCaption;
            List<string> messageLines = new List<string>();
            // The message is wrapped at 180 characters and split on newlines, so each wrapped line
            // becomes its own dialog line.
            messageLines.AddRange(StringTool.InsertLineBreaks(StairSettingsStrings.MissingParentStairwellMessage, 180).Split('\n'));
            messageLines.Add("");
            messageLines.Add(StairSettingsStrings.MissingParentStairwellFilename);
            messageLines.Add(stairParentInformation.ParentMultiStair);
            messageLines.Add("");
            messageLines.Add(StairSettingsStrings.MissingParentStairwellQuestionStayChild);
            messageLines.Add(StairSettingsStrings.MissingParentStairwellRecalculate);
            // The answer comes from a Yes/No dialog, where Yes gives true and No gives false.
            return NotifyDialog.ShowMessage(caption, messageLines.ToArray(), NotifyButtonSet.YesNo) == NotifyDialogResult.Yes;
        }
    }
}
