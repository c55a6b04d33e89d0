/*
 * Builds the prefab settings properties dialog model. The constructor resolves the settings file
 * path, chooses a plot device from the construction mode and then calls InitFields. InitFields
 * opens root categories and calls one Init method per section, guarded by _mode, so each mode
 * shows its own mix of laying, breakdown, element plan and output sections. Each Init method binds
 * builder-created fields to members of the public field-group objects through out parameters. The
 * two static option helpers supply list choices: one from a fixed table and one from Strakon at
 * the moment it is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Set in the constructor from the mode: the three wall modes get the wall elementation
        /// plan device and every other mode gets the plain elementation plan device.
        /// </summary>
        private StrakonOutputDevice _plotDevice;
        /// <summary>
        /// Set by the constructor to prefabSettings.set inside the "ftele" system path. The public
        /// setter lets callers point it at another file afterwards.
        /// </summary>
        public string SysFileName { get; set; }
        
        /// <summary>
        /// Holds PreFabSlab only until the constructor assigns the mode passed in. Every Init
        /// method reads it, so it must be set before InitFields runs.
        /// </summary>
        private Mode _mode = Mode.PreFabSlab;

        /// <summary>
        /// Each group object collects the field handles that its Init method fills through out
        /// parameters. If a section is skipped for the current mode, its group's members are never
        /// assigned by the builder, so code that reads them must allow for that mode.
        /// </summary>
        public CraneRepresentationFields CraneRepresentation = new CraneRepresentationFields();
        public ElementFields Element = new ElementFields();
        public LayingRepresentationFields LayingRepresentation = new LayingRepresentationFields();
        public LayingReinforcementFields LayingReinforcement = new LayingReinforcementFields();
        public ReinforcementLapFields ReinforcementLap = new ReinforcementLapFields();
        public LayingListFields LayingList = new LayingListFields();
        public LayingOtherFields LayingOther = new LayingOtherFields();
        /// <summary>
        /// These three groups are filled only in WallElement mode, by the breakdown branch of
        /// InitFields.
        /// </summary>
        private WallElementationSettingsFields WallElementationSettings = new WallElementationSettingsFields();
        private BreakDownListFields BreakDownList = new BreakDownListFields();
        private ElementationRulesFields ElementationRules = new ElementationRulesFields();
        public ElementplanRepresentationFields ElementplanRepresentation = new ElementplanRepresentationFields();
        public ElementplanLabelFields ElementplanLabel = new ElementplanLabelFields();
        public LabelViewsFields LabelViews = new LabelViewsFields();
        public OutPutFormatFields OutPutFormat = new OutPutFormatFields();
        public ElementplanLayoutFields ElementplanLayout = new ElementplanLayoutFields();
        public ElementplanReinforcementFields ElementplanReinforcement = new ElementplanReinforcementFields();
        public AutomaticBuiltInPartsFields AutomaticBuiltInParts = new AutomaticBuiltInPartsFields();
        public TransportAnchorFields TransportAnchor = new TransportAnchorFields();
        public OffsetAnchorFields OffsetAnchor = new OffsetAnchorFields();
        public ThreadedCasingFields ThreadedCasing = new ThreadedCasingFields();
        public WallConnectionFields WallConnection = new WallConnectionFields();
        public IsoCoreFields IsoCore = new IsoCoreFields();
        public ElementplanOtherFields ElementplanOther = new ElementplanOtherFields();
        public OutPutDataFields OutPutData = new OutPutDataFields();
        public ExtironFields Extiron = new ExtironFields();
        public ExtendedFields Extended = new ExtendedFields();

        /// <summary>
        /// The order of steps matters: _mode and _plotDevice are set first, and InitFields runs
        /// last because it branches on _mode throughout.
        /// </summary>
        public PrefabSettingsModel(Mode mode)
        {
            _mode = mode;
            // The empty initial value is overwritten by the out argument of GetSystemPath.
            string systemPath = ""; 
            StrakonInterfaces.Services.Strakon.GetSystemPath(true, "ftele", null, out systemPath);
            // A relative system path is anchored under Config.StrakonDirectory with a backslash.
            // For example, a returned "sys\ftele" gives
            // StrakonDirectory\sys\ftele\prefabSettings.set, while a rooted path is used as it
            // stands.
            if (!Path.IsPathRooted(systemPath))
            {
                systemPath = Config.StrakonDirectory +"\\" + systemPath;
            }
            SysFileName = Path.Combine(systemPath, "prefabSettings.set");
            // SolidWall, ThermoWall and WallElement are the only modes that select the wall
            // elementation plan device.
            if (mode == Mode.SolidWall || mode == Mode.ThermoWall || mode == Mode.WallElement)
            {
                _plotDevice = StrakonOutputDevice.PrefabWallElementationPlan;
            }
            else
            {
                _plotDevice = StrakonOutputDevice.PrefabElementationPlan;
            }
            InitFields();
        }

        /// <summary>
        /// The left group wires the Open action to LoadSettingsFrom and the save-as action to
        /// SettingsSaveAs. The right group carries the search action.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, LoadSettingsFrom, null, SettingsSaveAs);
            RootActionsGroup2 = StandardRightGroup(RightGroupType.Search, null);
        }

        /// <summary>
        /// The standard length unit and its decimal count are computed once and passed to every
        /// section that has length fields. Root and sub category calls are interleaved with the
        /// field calls, so the order of the Init calls decides which category each group follows.
        /// Example for SolidSlab: Laying holds element, representation, reinforcement, lap text,
        /// list and other. Elementplan holds representation, label, label views, format, layout,
        /// reinforcement, built-in parts, transport anchor, offset anchor, threaded casing, iso
        /// core and other. Output data holds output, extiron and extended.
        /// </summary>
        private void InitFields()
        {
            Unit lengthUnit = StrakonUnit.GetStandardLengthUnit();
            // This is the decimal count that lengthUnit reports for the precision of one
            // millimeter. Every length field displayed in lengthUnit uses it.
            int lengthDecimalPlaces = lengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            // WallElement replaces the whole Laying category with crane settings and a BreakDown
            // category. SolidWall and ThermoWall do not equal WallElement, so they take the laying
            // branch.
            if (_mode != Mode.WallElement)
            {
                builder.RootCategory(PrefabSettingsStrings.Laying, null);
                InitElementFields(builder, lengthUnit, lengthDecimalPlaces);
                InitLayingRepresentationFields(builder);
                // GeneralLaying gets only element, representation and other under Laying.
                // HollowCoreSlab additionally skips reinforcement and lap text but keeps the list.
                if (_mode != Mode.GeneralLaying)
                {
                    if (_mode != Mode.HollowCoreSlab)
                    {
                        InitLayingReinforcementFields(builder, lengthUnit, lengthDecimalPlaces);
                        InitReinforcementLapFields(builder);   
                    }
                    InitLayingListFields(builder);
                }

                InitLayingOtherFields(builder);
            }
            else
            {
                InitCraneSettingsFields(builder);
                builder.RootCategory(PrefabSettingsStrings.BreakDown, null);
                InitWallElementationSettingsFields(builder);
                InitBreakDownListFields(builder);
                InitElementationRulesFields(builder, lengthUnit, lengthDecimalPlaces);
            }
            builder.RootCategory(PrefabSettingsStrings.Elementplan, null);
            InitElementplanRepresentationFields(builder);
            InitElementplanLabelFields(builder);
            // Label views, element plan reinforcement and the whole output data category are left
            // out for GeneralLaying. HollowCoreSlab also skips element plan reinforcement.
            if (_mode != Mode.GeneralLaying)
            {
                InitLabelViewsFields(builder);
            }
            InitOutPutFormatFields(builder);
            InitElementplanLayoutFields(builder);
            if (_mode != Mode.HollowCoreSlab && _mode != Mode.GeneralLaying)
            {
                InitElementplanReinforcementFields(builder, lengthUnit, lengthDecimalPlaces);
            }
            // Built-in parts, transport anchor and threaded casing appear for every mode except
            // PreFabSlab and GeneralLaying. Inside that block, offset anchors are limited to
            // SolidSlab and HollowCoreSlab, wall connections to WallElement and iso cores to
            // SolidSlab.
            if (_mode != Mode.PreFabSlab && _mode != Mode.GeneralLaying)
            {
                InitAutomaticBuiltInPartsFields(builder, lengthUnit, lengthDecimalPlaces);
                InitTransportAnchorFields(builder, lengthUnit, lengthDecimalPlaces);
                if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
                {
                    InitOffsetAnchorFields(builder, lengthUnit, lengthDecimalPlaces);
                }
                InitThreadedCasingFields(builder, lengthUnit, lengthDecimalPlaces);
                if (_mode == Mode.WallElement)
                {
                    InitWallConnectionFields(builder, lengthUnit, lengthDecimalPlaces);
                }
                if (_mode == Mode.SolidSlab)
                {
                    InitIsoCoreFields(builder, lengthUnit, lengthDecimalPlaces);
                }
            }
            InitElementplanOtherFields(builder, lengthUnit, lengthDecimalPlaces);
            if (_mode != Mode.GeneralLaying)
            {
                // This overload hands the created category back so that InitOutPutDataFields can
                // receive it directly.
                builder.RootCategory(out PropertiesCategory outPutDataCategory, PrefabSettingsStrings.OutPutData, null);
                InitOutPutDataFields(builder, outPutDataCategory, lengthUnit, lengthDecimalPlaces);
                InitExtironFields(builder);
                InitExtendedFields(builder, lengthUnit, lengthDecimalPlaces);
            }
        }

        /// <summary>
        /// Lengths are stored in centimeters and shown in the standard length unit at the
        /// precomputed decimal count. The PreFabSlab and non-PreFabSlab blocks are complementary,
        /// so exactly one of them runs. The two blocks bind the same ThicknessFinishedSlab and
        /// TopEdgeFinishedSlab members under different labels, and in GeneralLaying the top edge is
        /// not bound.
        /// </summary>
        private void InitElementFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            builder.SubCategory(out PropertiesCategory elementCategory, PrefabSettingsStrings.Element, null);
            // PreFabSlab is the only mode that shows the half-finished part thickness.
            if (_mode == Mode.PreFabSlab)
            {
                builder.NumberField(out Element.ThicknessHalfFinishedPart, PrefabSettingsStrings.ThicknessHalfFinishedPart, PrefabSettingsStrings.ThicknessHalfFinishedPartHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.NumberField(out Element.ThicknessFinishedSlab, PrefabSettingsStrings.ThicknessFinishedSlab, PrefabSettingsStrings.ThicknessFinishedSlabHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.NumberField(out Element.TopEdgeFinishedSlab, PrefabSettingsStrings.TopEdgeFinishedSlab, PrefabSettingsStrings.TopEdgeFinishedSlabHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            }
            if (_mode != Mode.PreFabSlab)
            {
                builder.NumberField(out Element.ThicknessFinishedSlab, PrefabSettingsStrings.ThicknessSlab, PrefabSettingsStrings.ThicknessSlabHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                if (_mode != Mode.GeneralLaying)
                {
                    builder.NumberField(out Element.TopEdgeFinishedSlab, PrefabSettingsStrings.TopEdgeSlab, PrefabSettingsStrings.TopEdgeSlabHelp)
                        .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                }
                // The stucco thickness range of 0 to 10 applies to these centimeter fields and is
                // set only for SolidSlab.
                if (_mode == Mode.SolidSlab)
                {
                    builder.NumberField(out Element.StuccoThicknessTop, PrefabSettingsStrings.StuccoThicknessTop, PrefabSettingsStrings.StuccoThicknessTopHelp)
                        .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(0, 10);
                    builder.NumberField(out Element.StuccoThicknessBottom, PrefabSettingsStrings.StuccoThicknessBottom, PrefabSettingsStrings.StuccoThicknessBottomHelp)
                        .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(0, 10);
                }
            }
            // Default and minimum element sizes are bound in every mode except GeneralLaying. The
            // support and joint fields below are bound in every mode that reaches this method.
            if (_mode != Mode.GeneralLaying)
            {
                builder.NumberField(out Element.DefaultLength, PrefabSettingsStrings.DefaultLength, PrefabSettingsStrings.DefaultLengthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.NumberField(out Element.DefaultWidth, PrefabSettingsStrings.DefaultWidth, PrefabSettingsStrings.DefaultWidthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.NumberField(out Element.MinLength, PrefabSettingsStrings.MinLength, PrefabSettingsStrings.MinLengthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
                builder.NumberField(out Element.MinWidth, PrefabSettingsStrings.MinWidth, PrefabSettingsStrings.MinWidthHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            }
            builder.NumberField(out Element.SupportInLongitudinalDirection, PrefabSettingsStrings.SupportInLongitudinalDirection, PrefabSettingsStrings.SupportInLongitudinalDirectionHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            builder.NumberField(out Element.SupportInCrossingDirection, PrefabSettingsStrings.SupportInCrossingDirection, PrefabSettingsStrings.SupportInCrossingDirectionHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            builder.NumberField(out Element.JointThicknessParallelToLongitudinalDirection, PrefabSettingsStrings.JointThicknessParallelToLongitudinalDirection, PrefabSettingsStrings.JointThicknessParallelToLongitudinalDirectionHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            builder.NumberField(out Element.JointThicknessParallelToCrossingDirection, PrefabSettingsStrings.JointThicknessParallelToCrossingDirection, PrefabSettingsStrings.JointThicknessParallelToCrossingDirectionHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            builder.StrakonMaterialField(out Element.ConcreteGrade, PrefabSettingsStrings.ConcreteGrade, PrefabSettingsStrings.ConcreteGradeHelp);
            builder.PartTypeField(out Element.PartTypeAdministration, PrefabSettingsStrings.PartTypeAdministration, PrefabSettingsStrings.PartTypeAdministrationHelp);
            // Each of the three mode-specific fields at the end belongs to exactly one mode: top
            // side for PreFabSlab, prestressing type for HollowCoreSlab and edge design entry for
            // GeneralLaying.
            if (_mode == Mode.PreFabSlab)
            {
                builder.ListField(out Element.TopSide, PrefabSettingsStrings.TopSide, PrefabSettingsStrings.TopSideHelp, GetTopSides());
            }
            if (_mode == Mode.HollowCoreSlab)
            {
                builder.ListField(out Element.TypeOfPreStressing, PrefabSettingsStrings.TypeOfPreStressing, null, GetTypeOfPreStressings());    
            }
            if (_mode == Mode.GeneralLaying)
            {
                builder.BoolField(out Element.EnterEdgeDesign, PrefabSettingsStrings.EnterEdgeDesign, PrefabSettingsStrings.EnterEdgeDesignHelp);    
            }
        }

        
        /*
         * laying => Slab pen layer
         * laying => Slab Line type
         * laying => item nummber font
         * laying => Item Number Pen
         * laying => Item Number Text Height
         * laying => Angle Item Text automatic
         * Laying => Angle Item Text
         * laying => dimension unit
         * laying => Arrow length bearing direction
         * laying => Slab Descriptions
         * laying => Text size
         */
        
        private void InitLayingRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            // Pen, line type, item number text set and item angle fields are bound for every mode
            // that reaches this method. Dimension, arrow, description and text size fields are
            // skipped for GeneralLaying.
            builder.SubCategory(PrefabSettingsStrings.Representation, null);
            builder.StrakonPenField(out LayingRepresentation.SlabPen, PrefabSettingsStrings.SlabPen, PrefabSettingsStrings.SlabPenHelp);
            builder.StrakonLineTypeField(out LayingRepresentation.SlabLineType, PrefabSettingsStrings.SlabLineType, PrefabSettingsStrings.SlabLineTypeHelp);
            // The text pen set call registers font, pen and height as three fields with their own
            // labels and help, and gives height the centimeter unit.
            builder.StrakonTextPenSet(out LayingRepresentation.ItemNumberTextPenSet, PrefabSettingsStrings.ItemNumberFont, PrefabSettingsStrings.ItemNumberFontHelp,
                PrefabSettingsStrings.ItemNumberPen, PrefabSettingsStrings.ItemNumberPenHelp, PrefabSettingsStrings.ItemNumberHeight, PrefabSettingsStrings.ItemNumberHeightHelp, Unit.Centimeter);
            builder.BoolField(out LayingRepresentation.AngleItemTextAutomatic, PrefabSettingsStrings.AngleItemTextAutomatic, PrefabSettingsStrings.AngleItemTextAutomaticHelp);
            // The manual angle is indented under the automatic switch. It accepts 0 to 360 degrees
            // with one decimal.
            builder.NumberField(out LayingRepresentation.AngleItemText, PrefabSettingsStrings.AngleItemText, PrefabSettingsStrings.AngleItemTextHelp)
                .WithUnit(Unit.Degree).WithRange(0, 360).WithDecimalPlaces(1).WithIndentation();
            if (_mode != Mode.GeneralLaying)
            {
                builder.DimensionUnitField(out LayingRepresentation.DimensionUnit, PrefabSettingsStrings.DimensionUnit, PrefabSettingsStrings.LayingRepresentationDimensionUnitHelp);
                builder.BoolField(out LayingRepresentation.ShowDimensionUnit, PrefabSettingsStrings.ShowDimensionUnit, PrefabSettingsStrings.LayingRepresentationShowDimensionHelp);
                // The arrow length is stored in centimeters but edited in millimeters with one
                // decimal. For example, a stored 0.55 is shown as 5.5.
                builder.NumberField(out LayingRepresentation.ArrowLengthBearingDirection, PrefabSettingsStrings.ArrowLengthBearingDirection, PrefabSettingsStrings.ArrowLengthBearingDirectionHelp)
                    .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(1);
                // The slab description choices are fetched from Strakon when the dialog is built,
                // not from a fixed table.
                builder.ListField(out LayingRepresentation.SlabDescriptions, PrefabSettingsStrings.SlabDescriptions, PrefabSettingsStrings.SlabDescriptionsHelp, GetSlabDescriptions());
                builder.ListField(out LayingRepresentation.TextSize, PrefabSettingsStrings.TextSize, PrefabSettingsStrings.TextSizeHelp, GetTextSizes());   
            }
            builder.TextField(out LayingRepresentation.HeaderText, PrefabSettingsStrings.HeaderText, PrefabSettingsStrings.HeaderTextHelp);
        }

        /*
         * laying => Reinforcement => Rebar Steel Grade
         * laying => Reinforcement => concrete cover
         * laying => Reinforcement => ReinforcementLap (enabled if slab or solidslab!)
         * laying => Reinforcement => Bending shape (indent)
         * laying => Reinforcement => LongitudinalDir
         * laying => Reinforcement => Crossing Dir
         * laying => Reinforcement => Shear force tolerance
         */
        private void InitLayingReinforcementFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
        {
            // Reached only by modes other than WallElement, GeneralLaying and HollowCoreSlab,
            // which means PreFabSlab, SolidSlab, SolidWall and ThermoWall.
            builder.SubCategory(out PropertiesCategory reinforcementCategory, PrefabSettingsStrings.Reinforcement, null);
            builder.StrakonRebarSteelGradeField(out LayingReinforcement.RebarSteelGrade, PrefabSettingsStrings.RebarSteelGrade, PrefabSettingsStrings.RebarSteelGradeHelp);
            builder.NumberField(out LayingReinforcement.ConcreteCover, PrefabSettingsStrings.ConcreteCover, PrefabSettingsStrings.ConcreteCoverHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces).WithRange(0, 99.99);
            // The lap switch and lap length are created in every mode that reaches this method.
            // They are enabled only for PreFabSlab and SolidSlab, so the wall modes show them
            // greyed out.
            builder.BoolField(out LayingReinforcement.PlaceReinforcementLap, PrefabSettingsStrings.ReinforcementLap, PrefabSettingsStrings.PlaceReinforcementLapHelp)
                .WithEnabled(_mode == Mode.PreFabSlab || _mode == Mode.SolidSlab);
            builder.NumberField(out LayingReinforcement.ReinforcementLap, PrefabSettingsStrings.ReinforcementLap, PrefabSettingsStrings.ReinforcementLapHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
                .WithIndentation().WithEnabled(_mode == Mode.PreFabSlab || _mode == Mode.SolidSlab);
            // The bending shape field is not created at all outside PreFabSlab and SolidSlab,
            // unlike the lap fields, which are created but disabled.
            if (_mode == Mode.PreFabSlab || _mode == Mode.SolidSlab)
            {
                builder.ListField(out LayingReinforcement.BendingShape, PrefabSettingsStrings.BendingShape, PrefabSettingsStrings.BendingShapeHelp, GetBendingShapes())
                    .WithIndentation();
            }

            // For SolidSlab, the longitudinal and crossing fields fall under a lower position
            // sub-subcategory. A second pair follows under the upper position. In the other modes,
            // the single pair sits directly in the reinforcement subcategory.
            if (_mode == Mode.SolidSlab)
            {
                builder.SubSubCategory(PrefabSettingsStrings.LowerPosition, null);
            }
            // Reinforcement areas are in square centimeters per meter, limited to 0 to 50 with two
            // decimals.
            builder.NumberField(out LayingReinforcement.LongitudinalDir, PrefabSettingsStrings.LongitudinalDir, PrefabSettingsStrings.LongitudinalDirHelp)
                .WithUnit(Unit.SquareCentimeterPerMeter).WithRange(0, 50).WithDecimalPlaces(2);
            builder.NumberField(out LayingReinforcement.CrossingDir, PrefabSettingsStrings.CrossingDir, PrefabSettingsStrings.CrossingDirHelp)
                .WithUnit(Unit.SquareCentimeterPerMeter).WithRange(0, 50).WithDecimalPlaces(2);
            if (_mode == Mode.SolidSlab)
            {
                builder.SubSubCategory(PrefabSettingsStrings.UpperPosition, null);
                // The top pair reuses the lower pair's labels and help. The sub-subcategory
                // heading is what tells them apart.
                builder.NumberField(out LayingReinforcement.BearingDirTop, PrefabSettingsStrings.LongitudinalDir, PrefabSettingsStrings.LongitudinalDirHelp)
                    .WithUnit(Unit.SquareCentimeterPerMeter).WithRange(0, 50).WithDecimalPlaces(2);
                builder.NumberField(out LayingReinforcement.CrossingDirTop, PrefabSettingsStrings.CrossingDir, PrefabSettingsStrings.CrossingDirHelp)
                    .WithUnit(Unit.SquareCentimeterPerMeter).WithRange(0, 50).WithDecimalPlaces(2);
            }
            // The shear force tolerance exists only for PreFabSlab.
            if (_mode == Mode.PreFabSlab)
            {
                builder.NumberField(out LayingReinforcement.ShearForceTolerance, PrefabSettingsStrings.ShearForceTolerance, PrefabSettingsStrings.ShearForceToleranceHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces);
            }

        }
        /*
         * laying => ReinforcementLap => LabelReinforcement (true => Indent 0)
         * laying => ReinforcementLap => TextPenSet => Font (Indent+1)
         * laying => ReinforcementLap => TextPenSet => Pen (Indent+1)
         * laying => ReinforcementLap => TextPenSet => Height (Indent+1)
         * laying => ReinforcementLap => TextSpacing (Indent+1)
         * laying => ReinforcementLap => Dimension Unit (Indent+1)
         * laying => ReinforcementLap => Show Dimension Unit (Indent+1)
         * laying => ReinforcementLap => Decimal Places (Indent+1)
         * laying => ReinforcementLap => Decimal Separator (Ident+1)
         * laying => ReinforcementLap => Label Null (Indent+1)
         * laying => ReinforcementLap => inside
         */
        private void InitReinforcementLapFields(StrakonPropertiesModelBuilder builder)
        {
            // Reached by the same modes as the reinforcement section, just after it. The label
            // switch is left unindented, and every field that follows is indented beneath it.
            builder.SubCategory(PrefabSettingsStrings.ReinforcementLapText, null);
            builder.BoolField(out ReinforcementLap.LabelReinforcementLap, PrefabSettingsStrings.LabelReinforcementLap, PrefabSettingsStrings.LabelReinforcementLapHelp);
            // The text pen set is returned through an out parameter rather than a chain. Its font,
            // pen and height parts are therefore indented one by one on the lines after creation.
            builder.StrakonTextPenSet(out ReinforcementLap.TextPenSet, PrefabSettingsStrings.Font, PrefabSettingsStrings.FontHelp,
                PrefabSettingsStrings.Pen, PrefabSettingsStrings.PenHelp, PrefabSettingsStrings.Height, PrefabSettingsStrings.HeightHelp, Unit.Centimeter);
            ReinforcementLap.TextPenSet.Font.WithIndentation();
            ReinforcementLap.TextPenSet.Pen.WithIndentation();
            ReinforcementLap.TextPenSet.Height.WithIndentation();
            // Text spacing is stored in centimeters and edited in whole millimeters.
            builder.NumberField(out ReinforcementLap.TextSpacing, PrefabSettingsStrings.TextSpacing, PrefabSettingsStrings.ReinforcementLapTextSpacingHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithRange(0, 99.9).WithDecimalPlaces(0).WithIndentation();
            builder.DimensionUnitField(out ReinforcementLap.DimensionUnit, PrefabSettingsStrings.DimensionUnit, PrefabSettingsStrings.DimensionUnitHelp).WithIndentation();
            builder.BoolField(out ReinforcementLap.ShowDimensionUnit, PrefabSettingsStrings.ShowDimensionUnit, PrefabSettingsStrings.ShowDimensionUnitHelp).WithIndentation();
            // The final argument of DecimalPlacesField is passed as false. DecimalSeparator takes
            // its choices from GetDecimalSeparators.
            builder.DecimalPlacesField(out ReinforcementLap.DecimalPlaces, PrefabSettingsStrings.DecimalPlaces, PrefabSettingsStrings.DecimalPlacesHelp, false).WithIndentation();
            builder.ListField(out ReinforcementLap.DecimalSeparator, PrefabSettingsStrings.DecimalSeparator, PrefabSettingsStrings.DecimalSeparatorHelp, GetDecimalSeparators()).WithIndentation();
            builder.BoolField(out ReinforcementLap.LabelReinforcementLapNull, PrefabSettingsStrings.LabelReinforcementLapNull, PrefabSettingsStrings.LabelReinforcementLapNullHelp).WithIndentation();
            builder.BoolField(out ReinforcementLap.LabelReinforcementLapInside, PrefabSettingsStrings.LabelReinforcementLapInside, PrefabSettingsStrings.LabelReinforcementLapInsideHelp).WithIndentation();
        }

        /*
         * laying => List => ListWidth
         * laying => List => TextsPenSet => Pen
         * laying => List => TextsPenSet => Height
         * laying => List => Border Pen
         * laying => List => Separators Pen
         * laying => List => List Placement
         */
        private void InitLayingListFields(StrakonPropertiesModelBuilder builder)
        {
            // Skipped for GeneralLaying and WallElement. HollowCoreSlab still reaches it even
            // though it skips reinforcement.
            builder.SubCategory(PrefabSettingsStrings.List, null);
            // The list width is stored in centimeters and edited in whole millimeters.
            builder.NumberField(out LayingList.ListWidth, PrefabSettingsStrings.ListWidth, PrefabSettingsStrings.LayingListWidthHelp)
                .WithUnit(Unit.Centimeter).WithDisplayedUnit(Unit.Millimeter).WithDecimalPlaces(0);
            // The pen set binds a text pen and a centimeter text height. Unlike the text pen sets
            // above, it has no font field.
            builder.StrakonPenSet(out LayingList.PenSet, PrefabSettingsStrings.TextsPen, PrefabSettingsStrings.TextsPenHelp,
                PrefabSettingsStrings.TextHeight, PrefabSettingsStrings.TextHeightHelp, Unit.Centimeter);
            builder.StrakonPenField(out LayingList.BorderPen, PrefabSettingsStrings.BorderPen, PrefabSettingsStrings.BorderPenHelp);
            builder.StrakonPenField(out LayingList.SeparatorsPen, PrefabSettingsStrings.SeparatorsPen, PrefabSettingsStrings.SeparatorsPenHelp);
            builder.ListField(out LayingList.ListPlacement, PrefabSettingsStrings.ListPlacement, PrefabSettingsStrings.ListPlacementHelp, GetListPlacement());
        }
        /*
         * laying => Other => Enable Additional Text
         * laying => Other => Pen (Indent + 1)
         * laying => Other => Height (Indent + 1)
         * laying => Other => Additional Text (Indent + 1)
         * laying => Other => Item Comparison
         * laying => Enter slab orientation
         * laying => Show latice girder in platview
         * laying => Edge Style
         */
        private void InitLayingOtherFields(StrakonPropertiesModelBuilder builder)
        {
            // The additional text switch, additional element text and item comparison are bound
            // for every mode that reaches this method. The other members depend on the mode.
            builder.SubCategory(PrefabSettingsStrings.Other, null);
            builder.BoolField(out LayingOther.EnableAdditionalText, PrefabSettingsStrings.EnableAdditionalText, PrefabSettingsStrings.EnableAdditionalTextHelp);
            // In GeneralLaying, AdditionalTextPenSet is never assigned by the builder. Any reader
            // of its Pen or Height must take that mode into account.
            if (_mode != Mode.GeneralLaying)
            {
                builder.StrakonPenSet(out LayingOther.AdditionalTextPenSet, PrefabSettingsStrings.AdditionalTextPen, PrefabSettingsStrings.AdditionalTextPenHelp,
                    PrefabSettingsStrings.AdditionalTextHeight, PrefabSettingsStrings.AdditionalTextHeightHelp, Unit.Centimeter);
                LayingOther.AdditionalTextPenSet.Pen.WithIndentation();
                LayingOther.AdditionalTextPenSet.Height.WithIndentation();    
            }
            // The additional element text is indented under the switch in every mode, including
            // GeneralLaying, where it directly follows the switch.
            builder.StrakonAdditionalElementTextField(out LayingOther.AdditionalElementText, PrefabSettingsStrings.AdditionalElementText, PrefabSettingsStrings.AdditionalElementTextHelp)
                .WithIndentation();
            builder.BoolField(out LayingOther.ItemComparison, PrefabSettingsStrings.ItemComparison, PrefabSettingsStrings.ItemComparisonHelp);
            if (_mode != Mode.GeneralLaying)
            {
                builder.BoolField(out LayingOther.EnterSlabOrientation, PrefabSettingsStrings.EnterSlabOrientation, PrefabSettingsStrings.EnterSlabOrientationHelp);
                // The lattice girder option is limited to PreFabSlab and SolidSlab, and the edge
                // style option to SolidSlab.
                if (_mode == Mode.PreFabSlab || _mode == Mode.SolidSlab)
                {
                    builder.BoolField(out LayingOther.ShowLatticeGirderInPlanView, PrefabSettingsStrings.ShowLatticeGirderInPlanView, PrefabSettingsStrings.ShowLatticeGirderInPlanViewHelp);
                }
                if (_mode == Mode.SolidSlab)
                {
                    builder.BoolField(out LayingOther.EnterEdgeStyle, PrefabSettingsStrings.EdgeStyle, PrefabSettingsStrings.EdgeStyleHelp);    
                }
            }
        }

        /// <summary>
        /// A fixed table of labels mapped to the integers 0 through 8 in declaration order. The
        /// stored value is the integer, so reordering or renumbering entries would change what a
        /// saved setting selects.
        /// </summary>
        public static ListFieldOptions<int> GetTopSides()
        {
            return new ListFieldOptions<int>
            {
                {"", null, 0},
                {"rauh", null, 1},
                {"glatt", null, 2},
                {"rough", null, 3},
                {"smooth", null, 4},
                {"ruw", null, 5},
                {"glad", null, 6},
                {"rugueux", null, 7},
                {"lisse", null, 8},
            };
        }

        /// <summary>
        /// Builds the options from two parallel arrays filled by Strakon, pairing each description
        /// with the number at the same index. An empty description array yields an empty option
        /// list. The number array must have at least as many entries as the description array,
        /// because the loop is bounded only by the description count.
        /// </summary>
        public static ListFieldOptions<int> GetSlabDescriptions()
        {
            ListFieldOptions<int> slabDescriptionsOptions = new ListFieldOptions<int>();
            String[] slabDescriptions;
            int[] slabDescriptionNumbers;
            Strakon.GetSlabDescriptions(out slabDescriptions, out slabDescriptionNumbers);
            for (int i = 0; i < slabDescriptions.Length; i++)
            {
                slabDescriptionsOptions.Add(slabDescriptions[i], null, slabDescriptionNumbers[i]);
            }
            return slabDescriptionsOptions;
        }
    }
}
