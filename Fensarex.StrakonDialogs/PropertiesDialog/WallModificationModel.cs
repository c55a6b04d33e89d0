/*
 * Backs a tree-style properties dialog for editing wall settings. ShowDialog builds a
 * WallModificationModel whose sections depend on which parts of a WallData are non-null, loads
 * their values and enabled flags into its fields, shows the dialog, and copies the fields back
 * only when the user confirms with OK. The constructor fixes the section flags and the length unit
 * before InitFields registers every field through a StrakonPropertiesModelBuilder, because the
 * Init methods read them. While the dialog runs, UpdateModel keeps dependent checkboxes in step
 * with the fields they follow and fills computed AsQ values as one fifth of AsT.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties model for one wall, with a general section that is always built and optional
    /// solid, double and thermo sections chosen at construction.
    /// </summary>
    public class WallModificationModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Fields built for every wall type.
        /// </summary>
        public class GeneralFields
        {
            public NumberField BottomLevel;
            public NumberField TopLevel;
            /// <summary>
            /// Index 0 holds the left side and index 1 the right, matching the Left and Right
            /// constants; InitGeneralFields fills every array here.
            /// </summary>
            public NumberField[] AsT = new NumberField[2];
            public NumberField[] AsQ = new NumberField[2];
            /// <summary>
            /// When checked and enabled, UpdateModel overwrites the matching AsQ entry, so whatever
            /// the user typed there is replaced.
            /// </summary>
            public BoolField[] AsQComputed = new BoolField[2];
            public BoolField LiftOpenings;
            public BoolField LiftParts;
            public NumberField[] Cover = new NumberField[2];
        }

        /// <summary>
        /// Built only when the model includes solid-wall data; otherwise Material stays null.
        /// </summary>
        public class SolidWallFields
        {
            public StrakonMaterialField Material;

        }

        /// <summary>
        /// Built only when double-wall data is included; both arrays are indexed by Left and Right.
        /// </summary>
        public class DoubleWallFields
        {
            public BoolField RecalculateLatticeGirder;
            public NumberField[] PlateThickness = new NumberField[2];
            public StrakonMaterialField[] Material = new StrakonMaterialField[2];
        }

        /// <summary>
        /// Built only when thermo-wall data is included. InitGeneralFields registers the
        /// third-layer reinforcement fields inside the reinforcement settings, while
        /// InitThermoWallFields adds only the insulation fields.
        /// </summary>
        public class ThermoWallFields
        {
            public StrakonMaterialField MaterialInsulation;
            public NumberField ThicknessInsulation;
            public NumberField AsTThird;
            public NumberField AsQThird;
            public BoolField AsQThirdComputed;
            public NumberField CoversThird;
            public BoolField PlaceThird;

        }
        private const int Left = 0;
        private const int Right = 1;
        /// <summary>
        /// Lets UpdateModel run the same per-side logic over both array entries.
        /// </summary>
        private static readonly int[] Sides = new int[] { Left, Right };


        /// <summary>
        /// Label for the AsQ-computed checkboxes. UpdateModel applies the same rule as a factor of
        /// 0.2, so an AsT of 10 gives an AsQ of 2.
        /// </summary>
        private static readonly string AsQFormula = string.Format("{0} = {1} / 5", Strings.AsQ, Strings.AsT);

        /// <summary>
        /// Upper bound for length fields. Levels accept values down to its negative, while covers
        /// and thicknesses accept values down to zero.
        /// </summary>
        private const double MaxLengthValue = 1e10;
        /// <summary>
        /// Upper bound for AsT and AsQ inputs, whose lower bound is zero.
        /// </summary>
        private const double MaxAsValue = 100.0;

        /// <summary>
        /// The holders are created here, but the fields inside them stay null until the builder
        /// fills them in InitFields.
        /// </summary>
        public GeneralFields General = new WallModificationModel.GeneralFields();
        public SolidWallFields SolidWall = new WallModificationModel.SolidWallFields();
        public DoubleWallFields DoubleWall = new WallModificationModel.DoubleWallFields();
        public ThermoWallFields ThermoWall = new WallModificationModel.ThermoWallFields();

        /// <summary>
        /// Section flags, fixed at construction. They decide which sections are built and keep
        /// UpdateModel from touching fields that were never created.
        /// </summary>
        private readonly bool _includeSolidWallData;
        private readonly bool _includeDoubleWallData;
        private readonly bool _includeThermoWallData;
        /// <summary>
        /// Unit in which length fields are shown; the values themselves are held in centimeters.
        /// </summary>
        private readonly Unit _lengthUnit;
        /// <summary>
        /// Number of decimals the display unit needs to resolve a millimeter, applied to the length
        /// fields.
        /// </summary>
        private readonly int _decimalPlacesForLength;

        public WallModificationModel(bool includeSolidWallData, bool includeDoubleWallData, bool includeThermoWallData)
        {
            // The flags and unit must be set before InitFields runs, because the Init methods read
            // all of them. Calling InitFields first would make every flag read false, and no
            // length unit would exist yet.
            _includeThermoWallData = includeThermoWallData;
            _includeDoubleWallData = includeDoubleWallData;
            _includeSolidWallData = includeSolidWallData;

            _lengthUnit = StrakonUnit.GetStandardLengthUnit();
            _decimalPlacesForLength = _lengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);

            InitFields();
        }

        private void InitFields()
        {
            // The builder is tied to this model, so the fields it creates are the children that
            // GetChildrenOfType finds below.
            var builder = new StrakonPropertiesModelBuilder(this);

            // Called in this order, so categories are registered as general first, then solid,
            // double and thermo.
            InitGeneralFields(builder);
            InitSolidWallFields(builder);
            InitDoubleWallFields(builder);
            InitThermoWallFields(builder);

            // Runs after all builders so that every registered field is visited. The six excluded
            // checkboxes are exactly those whose Enabled state UpdateModel reassigns from another
            // field, so a manual toggle on them would not hold.
            foreach (PropertiesField field in GetChildrenOfType<PropertiesField>())
            {
                // Fields of sections that were not built are null here, and comparing against null
                // leaves every built field unaffected.
                if ((field != General.AsQComputed[Left])
                    && (field != General.AsQComputed[Right])
                    && (field != General.LiftOpenings)
                    && (field != General.LiftParts)
                    && (field != DoubleWall.RecalculateLatticeGirder)
                    && (field != ThermoWall.AsQThirdComputed))
                {
                    field.CanBeDisabledManually = true;
                }
            }
        }

        /// <summary>
        /// Registers the always-present general category: heights with the two lift options, then
        /// reinforcement per side, and the third layer when thermo-wall data is included.
        /// </summary>
        private void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.General, WallModificationStrings.GeneralCategoryHelp).WithHelpImage(HelpImageId.StrakonPlanArbeit8AllgemeineEinstellungen);
                builder.SubCategory(Strings.Heights, WallModificationStrings.GeneralHeightsCategoryHelp);
                    // Levels are the only length fields allowed below zero, down to
                    // -MaxLengthValue.
                    builder.NumberField(out General.BottomLevel, Strings.BottomLevelOfWall, WallModificationStrings.GeneralBottomLevelOfWallHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(-MaxLengthValue, MaxLengthValue).WithHelpImage(HelpImageId.FeldmodellierungUnterkantewand);
                    builder.NumberField(out General.TopLevel, Strings.TopLevelOfWall, WallModificationStrings.GeneralTopLevelOfWallHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(-MaxLengthValue, MaxLengthValue).WithHelpImage(HelpImageId.FeldmodellierungOberkantewand);
                    builder.BoolField(out General.LiftOpenings, Strings.Openings, WallModificationStrings.GeneralLiftOpeningsHelp);
                    builder.BoolField(out General.LiftParts, Strings.Parts, WallModificationStrings.GeneralLiftPartsHelp);
                builder.SubCategory(Strings.ReinforcementSettings, WallModificationStrings.GeneralReinforcementSettingsCategoryHelp);
                    builder.SubSubCategory(Strings.LeftSideOfWall, WallModificationStrings.GeneralLeftSideOfWallCategoryHelp);
                        // Reinforcement amounts have no display-unit conversion and always show
                        // two decimals.
                        builder.NumberField(out General.AsT[Left], Strings.AsT, WallModificationStrings.GeneralAsTLeftHelp).WithUnit(Unit.SquareCentimeterPerMeter).WithDecimalPlaces(2).WithRange(0.0, MaxAsValue);
                        builder.NumberField(out General.AsQ[Left], Strings.AsQ, WallModificationStrings.GeneralAsQLeftHelp).WithUnit(Unit.SquareCentimeterPerMeter).WithDecimalPlaces(2).WithRange(0.0, MaxAsValue);
                        // The label is AsQFormula, but the rule itself takes effect in
                        // UpdateModel, not here.
                        builder.BoolField(out General.AsQComputed[Left], AsQFormula, WallModificationStrings.GeneralAsQFormulaLeftHelp);
                        // Covers, like plate thicknesses, must be non-negative and are shown in
                        // the display length unit.
                        builder.NumberField(out General.Cover[Left], Strings.Cover, WallModificationStrings.GeneralCoverLeftHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0.0, MaxLengthValue).WithHelpImage(HelpImageId.FeldmodellierungBetondeckunglinks);
                    builder.SubSubCategory(Strings.RightSideOfWall, WallModificationStrings.GeneralRightSideOfWallCategoryHelp);
                        builder.NumberField(out General.AsT[Right], Strings.AsT, WallModificationStrings.GeneralAsTRightHelp).WithUnit(Unit.SquareCentimeterPerMeter).WithDecimalPlaces(2).WithRange(0.0, MaxAsValue);
                        builder.NumberField(out General.AsQ[Right], Strings.AsQ, WallModificationStrings.GeneralAsQRightHelp).WithUnit(Unit.SquareCentimeterPerMeter).WithDecimalPlaces(2).WithRange(0.0, MaxAsValue);
                        builder.BoolField(out General.AsQComputed[Right], AsQFormula, WallModificationStrings.GeneralAsQFormulaRightHelp);
                        builder.NumberField(out General.Cover[Right], Strings.Cover, WallModificationStrings.GeneralCoverRightHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0.0, MaxLengthValue).WithHelpImage(HelpImageId.FeldmodellierungBetondeckungrechts);
                    // Third-layer reinforcement is registered here, within the reinforcement
                    // settings, rather than in InitThermoWallFields. None of these fields has help
                    // text.
                    if (_includeThermoWallData)
                    {
                        builder.SubSubCategory(WallModificationStrings.ReinforcementThird, null);
                            builder.NumberField(out ThermoWall.AsTThird, Strings.AsT, null).WithUnit(Unit.SquareCentimeterPerMeter).WithDecimalPlaces(2).WithRange(0.0, MaxAsValue);
                            builder.NumberField(out ThermoWall.AsQThird, Strings.AsQ, null).WithUnit(Unit.SquareCentimeterPerMeter).WithDecimalPlaces(2).WithRange(0.0, MaxAsValue);
                            builder.BoolField(out ThermoWall.AsQThirdComputed, AsQFormula, null);
                            builder.NumberField(out ThermoWall.CoversThird, Strings.Covers, null).WithUnit(Unit.Centimeter).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0.0, MaxLengthValue);
                            builder.BoolField(out ThermoWall.PlaceThird, WallModificationStrings.PlaceThird, null);
                    }
        }

        /// <summary>
        /// Adds the solid-wall root category and its material field only when the flag is set;
        /// otherwise SolidWall.Material stays null.
        /// </summary>
        private void InitSolidWallFields(StrakonPropertiesModelBuilder builder)
        {
            if (_includeSolidWallData)
            {
                builder.RootCategory(Strings.SolidWall, WallModificationStrings.SolidWallCategoryHelp).WithHelpImage(HelpImageId.StrakonPlanArbeit8AllgemeineEinstellungen);
                    builder.StrakonMaterialField(out SolidWall.Material, Strings.Material, WallModificationStrings.SolidWallMaterialHelp);
            }
        }

        /// <summary>
        /// Adds the double-wall category with the lattice girder option, then a thickness and a
        /// material for each plate, left before right.
        /// </summary>
        private void InitDoubleWallFields(StrakonPropertiesModelBuilder builder)
        {
            if (_includeDoubleWallData)
            {
                builder.RootCategory(Strings.DoubleWall, WallModificationStrings.DoubleWallCategoryHelp).WithHelpImage(HelpImageId.StrakonPlanArbeit8AllgemeineEinstellungen);
                    builder.BoolField(out DoubleWall.RecalculateLatticeGirder, WallModificationStrings.RecalculateLatticeGirder, WallModificationStrings.RecalculateLatticeGirderHelp);
                    builder.SubCategory(Strings.LeftPlate, WallModificationStrings.DoubleWallLeftPlateCategoryHelp);
                        builder.NumberField(out DoubleWall.PlateThickness[Left], Strings.PlateThickness, WallModificationStrings.DoubleWallPlateThicknessLeftHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0.0, MaxLengthValue).WithHelpImage(HelpImageId.FeldmodellierungWandstaerkelinks);
                        builder.StrakonMaterialField(out DoubleWall.Material[Left], Strings.Material, WallModificationStrings.DoubleWallMaterialLeftHelp);
                    builder.SubCategory(Strings.RightPlate, WallModificationStrings.DoubleWallRightPlateCategoryHelp);
                        builder.NumberField(out DoubleWall.PlateThickness[Right], Strings.PlateThickness, WallModificationStrings.DoubleWallPlateThicknessRightHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0.0, MaxLengthValue).WithHelpImage(HelpImageId.FeldmodellierungWandstaerkerechts);
                        builder.StrakonMaterialField(out DoubleWall.Material[Right], Strings.Material,WallModificationStrings.DoubleWallPlateThicknessRightHelp);
            }
        }

        /// <summary>
        /// Adds the thermo-wall category with insulation thickness and material; the third-layer
        /// reinforcement fields are registered in InitGeneralFields.
        /// </summary>
        private void InitThermoWallFields(StrakonPropertiesModelBuilder builder)
        {
            if (_includeThermoWallData)
            {
                builder.RootCategory(Strings.ThermoWall, null);
                    builder.NumberField(out ThermoWall.ThicknessInsulation, WallModificationStrings.ThicknessInsulation, null).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0.0, MaxLengthValue);
                    builder.StrakonMaterialField(out ThermoWall.MaterialInsulation, WallModificationStrings.MaterialInsulation, null);
            }
        }

        /// <summary>
        /// Recomputes derived state on every update; the reason passed in is not consulted.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // Each checkbox follows its AsQ field's Enabled state. A checked and enabled box
            // replaces AsQ with 0.2 times AsT, so an AsT of 7.5 gives an AsQ of 1.5, discarding
            // the user's AsQ entry.
            foreach (int side in Sides)
            {
                General.AsQComputed[side].Enabled = General.AsQ[side].Enabled;
                if (General.AsQComputed[side].Enabled && General.AsQComputed[side].Value)
                {
                    General.AsQ[side].Value = 0.2 * General.AsT[side].Value;
                }
            }

            // Both lift options can be used only while the bottom level is enabled.
            General.LiftOpenings.Enabled = General.BottomLevel.Enabled;
            General.LiftParts.Enabled = General.BottomLevel.Enabled;

            // The girder option exists only with double-wall data and stays enabled while either
            // cover is enabled.
            if (_includeDoubleWallData)
                DoubleWall.RecalculateLatticeGirder.Enabled = General.Cover[Left].Enabled || General.Cover[Right].Enabled;

            // Applies the same rule as the per-side loop to the third layer. The guard is needed
            // because these fields exist only with thermo-wall data.
            if (_includeThermoWallData)
            {
                ThermoWall.AsQThirdComputed.Enabled = ThermoWall.AsQThird.Enabled;
                if (ThermoWall.AsQThirdComputed.Enabled && ThermoWall.AsQThirdComputed.Value)
                {
                    ThermoWall.AsQThird.Value = 0.2 * ThermoWall.AsTThird.Value;
                }
            }
        }

        /// <summary>
        /// Writes each field's value into data, together with its Enabled flag for fields the user
        /// may disable. LiftOpenings, LiftParts and RecalculateLatticeGirder contribute only
        /// values, because their Enabled state is derived, and the AsQ-computed checkboxes are not
        /// written at all. Each optional section is copied only when its WallData part is non-null,
        /// which in ShowDialog is exactly when the matching fields were built.
        /// </summary>
        private void GetFieldValues(WallData data)
        {
            data.General.AsQLeft = General.AsQ[Left].Value;
            data.General.AsQLeftEnabled = General.AsQ[Left].Enabled;
            data.General.AsQRight = General.AsQ[Right].Value;
            data.General.AsQRightEnabled = General.AsQ[Right].Enabled;
            data.General.AsTLeft = General.AsT[Left].Value;
            data.General.AsTLeftEnabled = General.AsT[Left].Enabled;
            data.General.AsTRight = General.AsT[Right].Value;
            data.General.AsTRightEnabled = General.AsT[Right].Enabled;
            data.General.BottomLevel = General.BottomLevel.Value;
            data.General.BottomLevelEnabled = General.BottomLevel.Enabled;
            data.General.TopLevel = General.TopLevel.Value;
            data.General.TopLevelEnabled = General.TopLevel.Enabled;
            data.General.LiftOpenings = General.LiftOpenings.Value;
            data.General.LiftParts = General.LiftParts.Value;
            data.General.CoverLeft = General.Cover[Left].Value;
            data.General.CoverLeftEnabled = General.Cover[Left].Enabled;
            data.General.CoverRight = General.Cover[Right].Value;
            data.General.CoverRightEnabled = General.Cover[Right].Enabled;
            if (data.SolidWall != null)
            {
                data.SolidWall.Material = SolidWall.Material.Value;
                data.SolidWall.MaterialEnabled = SolidWall.Material.Enabled;
            }
            if (data.DoubleWall != null)
            {
                data.DoubleWall.RecalculateLatticeGirder = DoubleWall.RecalculateLatticeGirder.Value;
                data.DoubleWall.MaterialLeft = DoubleWall.Material[Left].Value;
                data.DoubleWall.MaterialLeftEnabled = DoubleWall.Material[Left].Enabled;
                data.DoubleWall.MaterialRight = DoubleWall.Material[Right].Value;
                data.DoubleWall.MaterialRightEnabled = DoubleWall.Material[Right].Enabled;
                data.DoubleWall.PlateThicknessLeft = DoubleWall.PlateThickness[Left].Value;
                data.DoubleWall.PlateThicknessLeftEnabled = DoubleWall.PlateThickness[Left].Enabled;
                data.DoubleWall.PlateThicknessRight = DoubleWall.PlateThickness[Right].Value;
                data.DoubleWall.PlateThicknessRightEnabled = DoubleWall.PlateThickness[Right].Enabled;
            }
            if (data.ThermoWall != null)
            {
                data.ThermoWall.AsQThird = ThermoWall.AsQThird.Value;
                data.ThermoWall.AsQThirdEnabled = ThermoWall.AsQThird.Enabled;
                data.ThermoWall.AsTThird = ThermoWall.AsTThird.Value;
                data.ThermoWall.AsTThirdEnabled = ThermoWall.AsTThird.Enabled;
                data.ThermoWall.CoverThird = ThermoWall.CoversThird.Value;
                data.ThermoWall.CoverThirdEnabled = ThermoWall.CoversThird.Enabled;
                data.ThermoWall.ThicknessInsulation = ThermoWall.ThicknessInsulation.Value;
                data.ThermoWall.ThicknessInsulationEnabled = ThermoWall.ThicknessInsulation.Enabled;
                data.ThermoWall.MaterialInsulation = ThermoWall.MaterialInsulation.Value;
                data.ThermoWall.MaterialInsulationEnabled = ThermoWall.MaterialInsulation.Enabled;
                data.ThermoWall.PlaceThird = ThermoWall.PlaceThird.Value;
                data.ThermoWall.PlaceThirdEnabled = ThermoWall.PlaceThird.Enabled;
            }
        }

        /// <summary>
        /// Mirror of GetFieldValues: loads values and Enabled flags from data into the fields. It
        /// must run after construction because it dereferences the fields built there, and
        /// data.General must be non-null. The AsQ-computed checkboxes are not loaded from data.
        /// </summary>
        private void SetFieldValues(WallData data)
        {
            General.AsQ[Left].Value = data.General.AsQLeft;
            General.AsQ[Left].Enabled = data.General.AsQLeftEnabled;
            General.AsQ[Right].Value = data.General.AsQRight;
            General.AsQ[Right].Enabled = data.General.AsQRightEnabled;
            General.AsT[Left].Value = data.General.AsTLeft;
            General.AsT[Left].Enabled = data.General.AsTLeftEnabled;
            General.AsT[Right].Value = data.General.AsTRight;
            General.AsT[Right].Enabled = data.General.AsTRightEnabled;
            General.BottomLevel.Value = data.General.BottomLevel;
            General.BottomLevel.Enabled = data.General.BottomLevelEnabled;
            General.TopLevel.Value = data.General.TopLevel;
            General.TopLevel.Enabled = data.General.TopLevelEnabled;
            General.LiftOpenings.Value = data.General.LiftOpenings;
            General.LiftParts.Value = data.General.LiftParts;
            General.Cover[Left].Value = data.General.CoverLeft;
            General.Cover[Left].Enabled = data.General.CoverLeftEnabled;
            General.Cover[Right].Value = data.General.CoverRight;
            General.Cover[Right].Enabled = data.General.CoverRightEnabled;
            if (data.SolidWall != null)
            {
                SolidWall.Material.Value = data.SolidWall.Material;
                SolidWall.Material.Enabled = data.SolidWall.MaterialEnabled;
            }
            if (data.DoubleWall != null)
            {
                DoubleWall.RecalculateLatticeGirder.Value = data.DoubleWall.RecalculateLatticeGirder;
                DoubleWall.Material[Left].Value = data.DoubleWall.MaterialLeft;
                DoubleWall.Material[Left].Enabled = data.DoubleWall.MaterialLeftEnabled;
                DoubleWall.Material[Right].Value = data.DoubleWall.MaterialRight;
                DoubleWall.Material[Right].Enabled = data.DoubleWall.MaterialRightEnabled;
                DoubleWall.PlateThickness[Left].Value = data.DoubleWall.PlateThicknessLeft;
                DoubleWall.PlateThickness[Left].Enabled = data.DoubleWall.PlateThicknessLeftEnabled;
                DoubleWall.PlateThickness[Right].Value = data.DoubleWall.PlateThicknessRight;
                DoubleWall.PlateThickness[Right].Enabled = data.DoubleWall.PlateThicknessRightEnabled;
            }
            if (data.ThermoWall != null)
            {
                ThermoWall.AsQThird.Value = data.ThermoWall.AsQThird;
                ThermoWall.AsQThird.Enabled = data.ThermoWall.AsQThirdEnabled;
                ThermoWall.AsTThird.Value = data.ThermoWall.AsTThird;
                ThermoWall.AsTThird.Enabled = data.ThermoWall.AsTThirdEnabled;
                ThermoWall.CoversThird.Value = data.ThermoWall.CoverThird;
                ThermoWall.CoversThird.Enabled = data.ThermoWall.CoverThirdEnabled;
                ThermoWall.ThicknessInsulation.Value = data.ThermoWall.ThicknessInsulation;
                ThermoWall.ThicknessInsulation.Enabled = data.ThermoWall.ThicknessInsulationEnabled;
                ThermoWall.MaterialInsulation.Value = data.ThermoWall.MaterialInsulation;
                ThermoWall.MaterialInsulation.Enabled = data.ThermoWall.MaterialInsulationEnabled;
                ThermoWall.PlaceThird.Value = data.ThermoWall.PlaceThird;
                ThermoWall.PlaceThird.Enabled = data.ThermoWall.PlaceThirdEnabled;
            }
        }

        /// <summary>
        /// Edits wallData in place and returns true only if the dialog ends with OK. On any other
        /// result, wallData is left unchanged and false is returned.
        /// </summary>
        public static bool ShowDialog(WallData wallData)
        {
            // The section flags come from which WallData parts are non-null, so SetFieldValues and
            // GetFieldValues only touch fields that exist.
            var model = new WallModificationModel(wallData.SolidWall != null, wallData.DoubleWall != null, wallData.ThermoWall != null);
            model.SetFieldValues(wallData);
            var dialog = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithTree, model, Strings.WallModification, "WallModificationDialog", false);
            if (dialog == DialogResult.OK)
            {
                // Values are copied back only after confirmation; on cancel, the edits stay in the
                // discarded model.
                model.GetFieldValues(wallData);
                return true;
            }
            return false;
        }
    }
}
