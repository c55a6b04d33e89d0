/*
 * Extends the generic properties-model builder with factories for Strakon-specific dialog fields,
 * plus a few composite methods that lay out whole groups of fields. Each single-field factory
 * builds its field in the builder's CurrentCategory and hands the same instance back twice,
 * through the out parameter and as the return value. This lets callers keep a reference and still
 * chain configuration calls on it. The composite methods call RootCategory, SubCategory and
 * CloseSubCategory between factory calls, so the order of those calls decides which heading each
 * field lands under. The two pen-set methods also append their result to the model's PenSets list.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Grape;
using Fensarex.Util;
using System;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Adds Strakon field types to the builder. It keeps no state of its own and works only through
    /// the base class's CurrentCategory, _model and category methods.
    /// </summary>
    public class StrakonPropertiesModelBuilder : PropertiesModelBuilder
    {
        #region Init

        /// <summary>
        /// Accepts only a StrakonPropertiesModel. StrakonTextPenSet and StrakonPenSet cast _model
        /// back to this type to reach PenSets, so those casts depend on the base keeping this
        /// instance as _model.
        /// </summary>
        public StrakonPropertiesModelBuilder(StrakonPropertiesModel model) : base(model)
        {

        }

        #endregion

        #region Pen

        /// <summary>
        /// Every single-field factory below follows this shape. The field is bound to whatever
        /// CurrentCategory is when the call runs, so calling it before or after a RootCategory or
        /// SubCategory switch changes where the field appears.
        /// </summary>
        public StrakonLineTypeField StrakonLineTypeField(out StrakonLineTypeField field, string label, string help = null)
        {
            field = new StrakonLineTypeField(CurrentCategory, label, help, null);
            return field;
        }

        public StrakonRebarSteelGradeField StrakonRebarSteelGradeField(out StrakonRebarSteelGradeField field,
            string label, string help = null)
        {
            field = new StrakonRebarSteelGradeField(CurrentCategory, label, help);
            return field;
        }

        /// <summary>
        /// StrakonTextPenSet and StrakonPenSet build their pen fields with the same four-argument
        /// constructor directly, so they do not go through this factory.
        /// </summary>
        public StrakonPenField StrakonPenField(out StrakonPenField field, string label, string help = null)
        {
            field = new StrakonPenField(CurrentCategory, label, help, null);
            return field;
        }

        /// <summary>
        /// Unlike the other factories in this region, help has no default here and must be passed
        /// explicitly, though null is still accepted by the signature.
        /// </summary>
        public StrakonColorField StrakonColorField(out StrakonColorField field, string label, string help)
        {
            field = new StrakonColorField(CurrentCategory, label, help);
            return field;
        }

        #endregion

        #region Reinforcement

        public StrakonReinforcementTextField StrakonReinforcementTextField(out StrakonReinforcementTextField field,
            string label, string help, ReinforcementTextKind textKind)
        {
            // The builder does not interpret textKind; it passes it straight to the field.
            field = new StrakonReinforcementTextField(CurrentCategory, label, help, textKind);

            return field;
        }

        #endregion

        #region AdditionalElements

        public StrakonAdditionalElementTextField StrakonAdditionalElementTextField(
            out StrakonAdditionalElementTextField field, string label, string help = null)
        {
            // The trailing 0 is a fixed constructor argument, so callers cannot choose a different
            // value through this factory.
            field = new StrakonAdditionalElementTextField(CurrentCategory, label, help, 0);

            return field;
        }

        #endregion

        #region supporters

        public StrakonSupporterTextField StrakonSupporterTextField(out StrakonSupporterTextField field,
            string label, string help)
        {
            field = new StrakonSupporterTextField(CurrentCategory, label, help);

            return field;
        }
        #endregion

        #region measurements

        public StrakonMeasurementTextField StrakonMeasurementTextField(out StrakonMeasurementTextField field,
            string label, string help)
        {
            field = new StrakonMeasurementTextField(CurrentCategory, label, help);

            return field;
        }

        #endregion


        #region Treppenplaner
        /// <summary>
        /// The data object, help image, decimal places and the unit pair are all passed straight
        /// through. unit and displayedUnit are separate parameters, matching the Unit and
        /// DisplayedUnit pair that the pen-set methods set on their Height fields.
        /// </summary>
        public StairLandingLevelDialogTextField StairLandingLevelDialogTextField(out StairLandingLevelDialogTextField field,
            string label, string help, StairLandingLevelData data, HelpImageId imageId, Unit unit, Unit displayedUnit,
            int decimalPlaces)
        {
            field = new StairLandingLevelDialogTextField(CurrentCategory,
                label, help, data, imageId, unit, displayedUnit, decimalPlaces);
            return field;
        }

        /// <summary>
        /// stairType is an int that is passed through unchanged; this builder attaches no meaning
        /// to it.
        /// </summary>
        public StairMaterialDialogTextField StairMaterialDialogTextField(out StairMaterialDialogTextField field,
            string label, string help, StairMaterialData data, int stairType)
        {
            field = new StairMaterialDialogTextField(CurrentCategory, label, help, data, stairType);
            return field;
        }

        #endregion

        public StrakonMeshDefinitionSetField StrakonMeshDefinitionSetField(out StrakonMeshDefinitionSetField field, string label, string help)
        {
            field = new StrakonMeshDefinitionSetField(CurrentCategory, label, help);
            return field;
        }

        /// <summary>
        /// StrakonDimensionParameterFields uses this factory for its Layer field, with help set to
        /// null.
        /// </summary>
        public StrakonLayerField StrakonLayerField(out StrakonLayerField field, string label, string help = null)
        {
            field = new StrakonLayerField(CurrentCategory, label, help, null);
            return field;
        }

        /// <summary>
        /// meshAdminPath is passed to the field as given, and the builder does not check it.
        /// </summary>
        public StrakonMeshField StrakonMeshField(out StrakonMeshField field, string label, string help, string meshAdminPath)
        {
            field = new StrakonMeshField(CurrentCategory, label, help, meshAdminPath);
            return field;
        }

        public StrakonMaterialField StrakonMaterialField(out StrakonMaterialField field, string label, string help = null)
        {
            field = new StrakonMaterialField(CurrentCategory, label, help);

            return field;
        }

        /// <summary>
        /// Both flags default to false, so a bare call builds the field with onlyFontsForList and
        /// onlyTTypeFonts both off. The pen-set composites use the three-argument constructor
        /// directly instead of this factory.
        /// </summary>
        public StrakonFontField StrakonFontField(out StrakonFontField field, string label, string help = null, bool onlyFontsForList = false, bool onlyTTypeFonts = false)
        {
            field = new StrakonFontField(CurrentCategory, label, help, onlyFontsForList, onlyTTypeFonts);

            return field;
        }

        /// <summary>
        /// The device value is passed to the field unchanged. The DWG, DXF and PDF settings
        /// factories below take only a label and help.
        /// </summary>
        public StrakonOutputDeviceField StrakonOutputDeviceField(out StrakonOutputDeviceField field, string label,
            string help, StrakonOutputDevice device)
        {
            field = new StrakonOutputDeviceField(CurrentCategory, label, help, device);
            return field;
        }

        public StrakonDwgSettingsField StrakonDwgSettingsField(out StrakonDwgSettingsField field, string label,
            string help)
        {
            field = new StrakonDwgSettingsField(CurrentCategory, label, help);
            return field;
        }

        public StrakonDxfSettingsField StrakonDxfSettingsField(out StrakonDxfSettingsField field, string label,
            string help)
        {
            field = new StrakonDxfSettingsField(CurrentCategory, label, help);
            return field;
        }

        public StrakonPdfSettingsField StrakonPdfSettingsField(out StrakonPdfSettingsField field, string label,
            string help)
        {
            field = new StrakonPdfSettingsField(CurrentCategory, label, help);
            return field;
        }

        public StrakonAddressDataDialogField StrakonAddressDataDialogField(out StrakonAddressDataDialogField field,
            string label, string help)
        {
            field = new StrakonAddressDataDialogField(CurrentCategory, label, help);

            return field;
        }

        /// <summary>
        /// The method name ends in DialogField but the returned type is StrakonHatchStylesField;
        /// the design-hatch factory below follows the same pattern.
        /// </summary>
        public StrakonHatchStylesField StrakonHatchStylesDialogField(out StrakonHatchStylesField field, string label, string help)
        {
            field = new StrakonHatchStylesField(CurrentCategory, label, help);
            return field;
        }

        public StrakonDesignHatchField StrakonDesignHatchDialogField(out StrakonDesignHatchField field, string label, string help)
        {
            field = new StrakonDesignHatchField(CurrentCategory, label, help);
            return field;
        }

        /// <summary>
        /// standaloneProject defaults to false, and entryname is passed through as given.
        /// </summary>
        public SynonymField SynonymField(out SynonymField field, string label, string help, string entryname, bool standaloneProject = false)
        {
            field = new SynonymField(CurrentCategory, label, help, entryname, standaloneProject);
            return field;
        }

        public StrakonInputUnitField StrakonInputUnitField(out StrakonInputUnitField field, string label, string help = null)
        {
            field = new StrakonInputUnitField(CurrentCategory, label, help);
            return field;
        }

        public ReferencePointField ReferencePointField(out ReferencePointField field, string label, string help = null)
        {
            field = new ReferencePointField(CurrentCategory, label, help);
            return field;
        }

        /// <summary>
        /// StrakonDimensionParameterFields uses this factory only for dimension types other than
        /// Slope and Angle.
        /// </summary>
        public DimensionUnitField DimensionUnitField(out DimensionUnitField field, string label, string help = null)
        {
            field = new DimensionUnitField(CurrentCategory, label, help);
            return field;
        }

        /// <summary>
        /// useAngleDialog defaults to false. StrakonDimensionParameterFields passes true only when
        /// the dimension type is Angle.
        /// </summary>
        public DecimalPlacesField DecimalPlacesField(out DecimalPlacesField field, string label, string help = null,
            bool useAngleDialog = false)
        {
            field = new DecimalPlacesField(CurrentCategory, label, help, useAngleDialog);
            return field;
        }

        /// <summary>
        /// StrakonDimensionTextFields calls this factory for Text2Position with withRadial set to
        /// false.
        /// </summary>
        public DimensionAdditionalTextPositionField DimensionAdditionalTextPositionField(
            out DimensionAdditionalTextPositionField field, string label, string help, bool withRadial)
        {
            field = new DimensionAdditionalTextPositionField(CurrentCategory, label, help, withRadial);

            return field;
        }

        /// <summary>
        /// The dimension type is passed to the field. StrakonDimensionTextFields uses this factory
        /// for Text1Position and passes on its own dimensionType argument.
        /// </summary>
        public DimensionTextPositionField DimensionTextPositionField(out DimensionTextPositionField field,
            string label, string help, DimensionsSettingsModel.DimensionType dimensionType)
        {
            field = new DimensionTextPositionField(CurrentCategory, label, help, dimensionType);

            return field;
        }

        /// <summary>
        /// chapter and entryName are passed to the field unchanged. The pen-set methods construct
        /// this field type directly with fixed chapter and entry strings.
        /// </summary>
        public NumberWithDefaultValuesField NumberWithDefaultValuesField(out NumberWithDefaultValuesField field,
            string label, string help, string chapter, string entryName)
        {
            field = new NumberWithDefaultValuesField(CurrentCategory, label, help, chapter, entryName);

            return field;
        }

        /// <summary>
        /// The fourth constructor argument is always null here, so callers cannot supply it through
        /// this factory.
        /// </summary>
        public TextWithTextManagerFieldNew TextWithTextManagerFieldNew(out TextWithTextManagerFieldNew field,
            string label, string help = null)
        {
            field = new TextWithTextManagerFieldNew(CurrentCategory, label, help, null);

            return field;
        }

        /// <summary>
        /// groupType uses the enum nested inside DiameterGroupField itself.
        /// </summary>
        public DiameterGroupField DiameterGroupField(out DiameterGroupField field, string label, string help,
            DiameterGroupField.DiameterGroupType groupType)
        {
            field = new DiameterGroupField(CurrentCategory, label, help, groupType);

            return field;
        }

        public DateSelectionField DateSelectionField(out DateSelectionField field, string label, string help)
        {
            field = new DateSelectionField(CurrentCategory, label, help);

            return field;
        }

        /// <summary>
        /// The method is named PartTypeField, shorter than the returned
        /// PrefabSettingsModel.PartTypeAdministrationField nested type; the multi-part factory
        /// below follows the same pattern.
        /// </summary>
        public PrefabSettingsModel.PartTypeAdministrationField PartTypeField(
            out PrefabSettingsModel.PartTypeAdministrationField field, string label, string help)
        {
            field = new PrefabSettingsModel.PartTypeAdministrationField(CurrentCategory, label, help);

            return field;
        }

        public PrefabSettingsModel.MultiPartTypeAdministrationField MultiPartTypeField(
            out PrefabSettingsModel.MultiPartTypeAdministrationField field, string label, string help)
        {
            field = new PrefabSettingsModel.MultiPartTypeAdministrationField(CurrentCategory, label, help);

            return field;
        }

        /// <summary>
        /// Builds a font field, a pen field and a height field in the current category, bundles
        /// them into a new StrakonTextPenSet and appends the set to the model's PenSets. Each call
        /// adds one more entry, so calling it twice for the same group registers two sets. The
        /// method returns void, so the out parameter is the only way to reach the new set.
        /// </summary>
        public void StrakonTextPenSet(out StrakonTextPenSet textPenSet, string font, string fontHelp,
            string pen, string penHelp, string fontSize, string fontSizeHelp, Unit unit)
        {
            // The cast relies on _model being the StrakonPropertiesModel that was passed to the
            // constructor. PenSets exists only on that type.
            var model = (StrakonPropertiesModel) _model;
            textPenSet = new StrakonTextPenSet();
            textPenSet.Font = new StrakonFontField(CurrentCategory, font, fontHelp);
            textPenSet.Pen = new StrakonPenField(CurrentCategory, pen, penHelp, null);

            // The height field takes the fontSize and fontSizeHelp labels. The two fixed strings
            // fill the chapter and entryName parameters of NumberWithDefaultValuesField.
            textPenSet.Height = new NumberWithDefaultValuesField(CurrentCategory, fontSize, fontSizeHelp,
                "REAL*4_VORBELEGUNGEN", "Texthöhe");
            // The height is displayed in millimeters but stored in the caller's unit.
            // StrakonDimensionTextFields passes Unit.Centimeter, which gives a value stored in
            // centimeters, shown in millimeters with two decimals, and limited to zero or above.
            textPenSet.Height.DisplayedUnit = Unit.Millimeter;
            textPenSet.Height.Unit = unit;
            textPenSet.Height.WithRange(0.0, double.MaxValue);
            textPenSet.Height.DecimalPlaces = 2;

            // The set is appended only after all three fields are created and configured, so
            // PenSets never holds a set with a missing height.
            model.PenSets.Add(textPenSet);
        }

        /// <summary>
        /// Does the same work as StrakonTextPenSet but without a font field. The fontSize and
        /// fontSizeHelp parameters still label the Height field, which gets the same chapter,
        /// entry, units, range and decimal places. The result is also appended to PenSets.
        /// </summary>
        public void StrakonPenSet(out StrakonPenSet penSet, string pen,
            string penHelp, string fontSize, string fontSizeHelp, Unit unit)
        {
            var model = (StrakonPropertiesModel) _model;
            penSet = new StrakonPenSet();

            penSet.Pen = new StrakonPenField(CurrentCategory, pen, penHelp, null);
            
            penSet.Height = new NumberWithDefaultValuesField(CurrentCategory, fontSize, fontSizeHelp,
                "REAL*4_VORBELEGUNGEN", "Texthöhe");
            penSet.Height.DisplayedUnit = Unit.Millimeter;
            penSet.Height.Unit = unit;
            penSet.Height.WithRange(0.0, double.MaxValue);
            penSet.Height.DecimalPlaces = 2;
            model.PenSets.Add(penSet);
        }

        /// <summary>
        /// Creates five list fields for reinforcement input units in whatever category is current;
        /// this method makes no category calls of its own. All five fields receive the same options
        /// object, obtained once from GetUnitOptions1.
        /// </summary>
        public StrakonReinforcementInputUnitsFields StrakonReinforcementInputUnitsFields(
            out StrakonReinforcementInputUnitsFields inputUnits)
        {
            inputUnits = new StrakonReinforcementInputUnitsFields();
            // The type name is qualified with its namespace here because inside this method the
            // simple name would resolve to the method itself, not to the type.
            var availableUnits = PropertiesDialog.StrakonReinforcementInputUnitsFields.GetUnitOptions1();

            this.ListField(out inputUnits.Dimensions, InputUnitsStrings.Dimensions, InputUnitsStrings.DimensionsHelp, availableUnits);
            this.ListField(out inputUnits.EdgeDistance, InputUnitsStrings.EdgeDistance, InputUnitsStrings.EdgeDistanceHelp, availableUnits);
            this.ListField(out inputUnits.HookSankLengths, InputUnitsStrings.HookSankLengths, InputUnitsStrings.HookSankLengthsHelp, availableUnits);
            this.ListField(out inputUnits.IronDistance, InputUnitsStrings.Iron_istance, InputUnitsStrings.IronDistanceHelp, availableUnits);
            this.ListField(out inputUnits.LapLength, InputUnitsStrings.LapLength, InputUnitsStrings.LapLengthHelp, availableUnits);

            return inputUnits;
        }

        /// <summary>
        /// Lays out the dimension-representation section and the dimension-unit section for one
        /// dimension type. It records dimType, withTerminator and LessUnits on the result so that
        /// later code can tell which fields were built. Any field on a branch that is not taken is
        /// left unassigned by this method.
        /// </summary>
        public StrakonDimensionParameterFields StrakonDimensionParameterFields(out StrakonDimensionParameterFields fields,
            DimensionsSettingsModel.DimensionType dimType, bool withTerminator)
        {
            fields = new StrakonDimensionParameterFields();

            fields.DimType = dimType;
            fields.WithTerminator = withTerminator;
            // LessUnits is true only for the Slope and Angle types. Those are also the two types
            // that get a fixed list of units further down instead of a DimensionUnitField.
            fields.LessUnits = fields.DimType == DimensionsSettingsModel.DimensionType.Slope
                || fields.DimType == DimensionsSettingsModel.DimensionType.Angle;

            // This root heading holds the Layer field, followed by the optional terminator
            // sub-category and the lines sub-category.
            this.RootCategory(StraightDimensionCorrectionStrings.DimensionRepresentation);
            this.StrakonLayerField(out fields.Layer, StraightDimensionCorrectionStrings.Layer, null);

            // When withTerminator is false, TerminatorType and TerminatorPen are never created,
            // and the lines sub-category follows the layer directly.
            if (withTerminator)
            {
                this.SubCategory(StraightDimensionCorrectionStrings.DimensionTerminator);
                this.ListField(out fields.TerminatorType, StraightDimensionCorrectionStrings.Type, 
                    DimensionsSettingsStrings.TerminatorType_Help, DimensionsSettingsModel.GetDimensionTerminatorTypes());
                this.StrakonPenField(out fields.TerminatorPen, StraightDimensionCorrectionStrings.Pen,
                    DimensionsSettingsStrings.TerminatorPen_Help);
            }
            this.SubCategory(StraightDimensionCorrectionStrings.DimensionLines);
            this.StrakonPenField(out fields.LinePen, StraightDimensionCorrectionStrings.Pen,
                DimensionsSettingsStrings.LinesPen_Help);
            
            // Switches to a new root heading, so the unit and decimal-place fields are not nested
            // under the dimension-lines sub-category.
            this.RootCategory(StraightDimensionCorrectionStrings.DimensionUnit);

            // Example: Slope gets a unit list from GetSlopeDimensionUnits, Angle gets one from
            // GetAngleDimensionUnits, and any other type such as a straight dimension gets a
            // DimensionUnitField plus the WriteUnitOnText flag.
            if (fields.DimType == DimensionsSettingsModel.DimensionType.Slope)
            {
                this.ListField(out fields.UnitList, StraightDimensionCorrectionStrings.Unit,
                    null, DimensionsSettingsModel.GetSlopeDimensionUnits());
            }
            else if (fields.DimType == DimensionsSettingsModel.DimensionType.Angle)
            {
                this.ListField(out fields.UnitList, StraightDimensionCorrectionStrings.Unit,
                    null, DimensionsSettingsModel.GetAngleDimensionUnits());
            }
            else
            {
                this.DimensionUnitField(out fields.Unit, StraightDimensionCorrectionStrings.Unit, null);
                // BoolField returns the field it created, which is what allows WithIndentation to
                // be chained onto it.
                this.BoolField(out fields.WriteUnitOnText,
                    StraightDimensionCorrectionStrings.WriteUnitOnDimensionText, null).WithIndentation(true);
            }

            // Slope uses a fixed list of decimal places. All other types, including Angle, use a
            // DecimalPlacesField.
            if(fields.DimType == DimensionsSettingsModel.DimensionType.Slope)
            {
                this.ListField(out fields.SlopeDecimalPlaces, StraightDimensionCorrectionStrings.DecimalPlaces, null,
                    DimensionsSettingsModel.GetSlopeDecimalPlaces());
            }
            else
            {
                // The last argument makes this true only for Angle, so only angle dimensions get
                // the angle variant of the decimal-places field.
                this.DecimalPlacesField(out fields.DecimalPlaces, StraightDimensionCorrectionStrings.DecimalPlaces,
                    null, fields.DimType == DimensionsSettingsModel.DimensionType.Angle);

                // Example: a straight dimension gets both DecimalPlaces and
                // AngloAmericanDecimalPlaces, while an Angle dimension gets only DecimalPlaces.
                if(fields.DimType != DimensionsSettingsModel.DimensionType.Angle)
                {
                    this.ListField(out fields.AngloAmericanDecimalPlaces, StraightDimensionCorrectionStrings.DecimalPlacesAngloAmerican, null,
                        DimensionsSettingsModel.GetAngloAmericanDecimalPlaces());
                }
            }

            return fields;
        }

        /// <summary>
        /// Builds the dimension-text section; Overlain and the Text1 pen set are created in every
        /// case. When layerSelection is true, both position fields and all of Text2 are skipped,
        /// but DiametersymbolBeforeText is added whatever the value of radial. When layerSelection
        /// is false and radial is true, only Text1Position is added. When both are false, the full
        /// Text1 and Text2 layout is built, including the text-manager field.
        /// </summary>
        public StrakonDimensionTextFields StrakonDimensionTextFields(out StrakonDimensionTextFields fields, bool radial,
            bool layerSelection, DimensionsSettingsModel.DimensionType dimensionType)
        {
            fields = new StrakonDimensionTextFields();

            fields.Radial = radial;

            this.RootCategory(StraightDimensionCorrectionStrings.DimensionTexts);
            // Overlain is created directly under the DimensionTexts root heading, before the Text1
            // sub-category is opened.
            this.BoolField(out fields.Overlain, DimensionsSettingsStrings.Overlain, DimensionsSettingsStrings.OverlainHelp);

            this.SubCategory(StraightDimensionCorrectionStrings.Text1);
            // Creating the pen set here also appends it to the model's PenSets, so every call to
            // this method adds at least one pen set.
            this.StrakonTextPenSet(out fields.Text1PenSet, StraightDimensionCorrectionStrings.Font,
                DimensionsSettingsStrings.Text1Font_Help, StraightDimensionCorrectionStrings.Pen,
                DimensionsSettingsStrings.Text1Pen_Help,
                StraightDimensionCorrectionStrings.Height, DimensionsSettingsStrings.Text1Height_Help, Unit.Centimeter);

            if (!layerSelection)
            {
                this.DimensionTextPositionField(out fields.Text1Position, StraightDimensionCorrectionStrings.TextPosition, null, dimensionType);
            }
            
            // Example: with radial true and layerSelection false, this block is skipped, so
            // DiametersymbolBeforeText and all Text2 fields stay unassigned.
            if (!radial || layerSelection)
            {
                this.BoolField(out fields.DiametersymbolBeforeText, StraightDimensionCorrectionStrings.DiametersymbolBeforeText, DimensionsSettingsStrings.DiametersymbolBeforeText_Help);

                if (!layerSelection)
                {
                    this.SubCategory(StraightDimensionCorrectionStrings.Text2);
                    // This is the second pen set added to PenSets by the same call, and it is
                    // added only in the non-radial, non-layer-selection case.
                    this.StrakonTextPenSet(out fields.Text2PenSet, StraightDimensionCorrectionStrings.Font,
                        DimensionsSettingsStrings.Text2Font_Help, StraightDimensionCorrectionStrings.Pen,
                        DimensionsSettingsStrings.Text2Pen_Help,
                        StraightDimensionCorrectionStrings.Height,
                        DimensionsSettingsStrings.Text2Height_Help, Unit.Centimeter);

                    this.DimensionAdditionalTextPositionField(out fields.Text2Position, StraightDimensionCorrectionStrings.TextPosition,
                        DimensionsSettingsStrings.TextPosition_Help, false);

                    this.TextWithTextManagerFieldNew(out fields.Text, StraightDimensionCorrectionStrings.Text, null);
                }
            }

            return fields;
        }

        /// <summary>
        /// Adds seven boolean flags, one per dimension type, in the current category; this method
        /// opens no heading of its own. All seven fields are created with null help.
        /// </summary>
        public StrakonDimensionTypesFields StrakonDimensionTypesFields(out StrakonDimensionTypesFields fields)
        {
            fields = new StrakonDimensionTypesFields();

            this.BoolField(out fields.UseStraightDimensions, StraightDimensionCorrectionStrings.StraightDimensions, null);
            this.BoolField(out fields.UseArcDimensions, StraightDimensionCorrectionStrings.ArcDimensions, null);
            this.BoolField(out fields.UseRadialDimensions, StraightDimensionCorrectionStrings.RadialDimensions, null);
            this.BoolField(out fields.UseAngleDimensions, StraightDimensionCorrectionStrings.AngleDimensions, null);
            this.BoolField(out fields.UseDiameterDimension, StraightDimensionCorrectionStrings.DiameterDimensions, null);
            this.BoolField(out fields.UseSlopeDimension, StraightDimensionCorrectionStrings.SlopeDimensions, null);
            this.BoolField(out fields.UseCurveDimension, StraightDimensionCorrectionStrings.CurveDimensions, null);

            return fields;
        }

        /// <summary>
        /// Opens its own sub-category and fills it with four size fields: small, medium, large and
        /// extra large. Each size is stored in centimeters and displayed in millimeters, limited to
        /// zero or above, with two decimal places.
        /// </summary>
        public StrakonSizeSet StrakonSizeSet(out StrakonSizeSet fields, string setlabel, string setLabelHelp)
        {
            fields = new StrakonSizeSet();

            this.SubCategory(setlabel, setLabelHelp);

            // NumberField is called with a label only, and the returned field is configured
            // through a fluent chain. Every configuration step must keep returning the field for
            // this chain to compile.
            this.NumberField(out fields.Small, ElementDataCorrectionStrings.Small).
                WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter)
                .WithRange(0.0, double.MaxValue).WithDecimalPlaces(2);

            this.NumberField(out fields.Medium, ElementDataCorrectionStrings.Medium).
                WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter)
                .WithRange(0.0, double.MaxValue).WithDecimalPlaces(2);

            this.NumberField(out fields.Large, ElementDataCorrectionStrings.Large).WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithRange(0.0, double.MaxValue).WithDecimalPlaces(2);

            this.NumberField(out fields.ExtraLarge, ElementDataCorrectionStrings.ExtraLarge)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter)
                .WithRange(0.0, double.MaxValue).WithDecimalPlaces(2);

            // Pairs with the SubCategory call at the top of this method. This is the only
            // composite in the builder that closes its sub-category before returning.
            this.CloseSubCategory();
            return fields;
        }

        /// <summary>
        /// The single-winding and double-winding factories are internal and pass their data object,
        /// unit pair and decimal places through unchanged.
        /// </summary>
        internal StairSingleWindingRulesDialogField StairSingleWindingRulesDialogField(out StairSingleWindingRulesDialogField field, string label, string help, StairSingleWindingRulesData data, Unit unit, Unit displayedUnit, int decimalPlaces)
        {
            field = new StairSingleWindingRulesDialogField(CurrentCategory, label, help, data, unit, displayedUnit, decimalPlaces);
            return field;
        }

        internal StairDoubleWindingRulesDialogField StairDoubleWindingRulesDialogField(out StairDoubleWindingRulesDialogField field, string label, string help, StairDoubleWindingRulesData data, Unit unit, Unit displayedUnit, int decimalPlaces)
        {
            field = new StairDoubleWindingRulesDialogField(CurrentCategory, label, help, data, unit, displayedUnit, decimalPlaces);
            return field;
        }

        /// <summary>
        /// fileType is passed to the field as given. The three cube-element factories below take
        /// the same kind of value.
        /// </summary>
        internal StrakonFileTypeDialogField StrakonFileTypeDialogField(out StrakonFileTypeDialogField field, string label, string help, FileType fileType)
        {
            field = new StrakonFileTypeDialogField(CurrentCategory, label, help, fileType);
            return field;
        }

        /// <summary>
        /// Unlike every other factory in this builder, this one and the two below take an explicit
        /// category and ignore CurrentCategory. The field is therefore placed in the caller's
        /// category no matter which heading is currently open.
        /// </summary>
        internal StrakonAddElementsInCubeDialogField StrakonAddElementsInCubeDialogField(out StrakonAddElementsInCubeDialogField field,
            PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string elementTypeToAdd)
        {
            field = new StrakonAddElementsInCubeDialogField(category, label, help,  fileType, owningStairModel, elementTypeToAdd);
            return field;
        }

        /// <summary>
        /// nameFlexPartToReinforce and owningStairModel are passed through to the field unchanged.
        /// </summary>
        internal StrakonReinforceElementsInCubeDialogField StrakonReinforceElementsInCubeDialogField(out StrakonReinforceElementsInCubeDialogField field,
            PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string nameFlexPartToReinforce)
        {
            field = new StrakonReinforceElementsInCubeDialogField(category, label, help, fileType, owningStairModel, nameFlexPartToReinforce);
            return field;
        }

        /// <summary>
        /// Built the same way as the two methods above, except that this one takes the name of the
        /// flex part to edit.
        /// </summary>
        internal StrakonPropertiesElementsInCubeDialogField StrakonPropertiesElementsInCubeDialogField(out StrakonPropertiesElementsInCubeDialogField field,
            PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string nameFlexPartToEdit)
        {
            field = new StrakonPropertiesElementsInCubeDialogField(category, label, help, fileType, owningStairModel, nameFlexPartToEdit);
            return field;
        }
    }
}
