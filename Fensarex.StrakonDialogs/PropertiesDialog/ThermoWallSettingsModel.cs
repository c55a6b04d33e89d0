/*
 * Builds and shows a properties dialog for a thermo wall, covering the two shells of a double
 * wall, the insulation layer and a third reinforcement layer. ShowDialog creates the model for a
 * Mode, and the constructor builds every field group through a builder before anything reads or
 * writes the fields. In Input mode, values are loaded before the dialog opens and stored after OK
 * through a value mapper that ties each field to a WAND key. In any other mode, values come from
 * ThermoWallData and DoubleWallData objects and go back into them. UpdateModel recomputes which
 * reinforcement fields are enabled from the current checkbox values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using static Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle;
using static Fensarex.StrakonDialogs.PropertiesDialog.ThermoWallSettingsModel.Mode;
using static Fensarex.StrakonDialogs.PropertiesDialog.ThermoWallSettingsStrings;
using static Fensarex.StrakonDialogs.Strings;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ThermoWallSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Every branch tests only for Input, so Correction and any other value, including an
        /// uninitialised 0, take the correction path.
        /// </summary>
        private Mode _mode;

        /// <summary>
        /// Upper bound of the cover range; the lower bound is 0.
        /// </summary>
        private const double MaxLengthValue = 10000000000;
        /// <summary>
        /// Upper bound for both the AsT and AsQ inputs, in square centimetres per metre, with 0 as
        /// the lower bound.
        /// </summary>
        private const double MaxAsValue = 100;

        /// <summary>
        /// Label text for the checkbox that chooses a computed AsQ. This class only shows the
        /// formula and never computes AsQ from AsT itself.
        /// </summary>
        private static readonly string AsQFormula = $"{AsQ} = {AsT} / 5";

        /// <summary>
        /// These three groups are filled through the builder's out parameters in InitFields, so
        /// they hold no field objects until the constructor has run.
        /// </summary>
        public DoubleWallFields DoubleWall = new DoubleWallFields();
        public InsulationFields Insulation = new InsulationFields();
        public ReinforcementSettingsFields Reinforcement = new ReinforcementSettingsFields();

        /// <summary>
        /// InitFields must run here, before ShowDialog builds the mapper, because the mapper reads
        /// these fields when it is enumerated.
        /// </summary>
        public ThermoWallSettingsModel(Mode mode)
        {
            _mode = mode;
            InitFields();
        }

        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            // Lengths are stored in centimetres but displayed in the standard length unit. They
            // get as many decimal places as that unit needs to show millimetre precision.
            Unit lengthUnit = StrakonUnit.GetStandardLengthUnit();
            int lengthPlaces = lengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);

            builder.RootCategory(ThermoWallSettingsStrings.DoubleWall);
            builder.SubCategory(LeftShell);
            // In correction mode the geometric inputs (shell thicknesses, insulation position and
            // thickness) are built with the same settings but disabled, so only materials and
            // reinforcement stay editable. GetFieldValues matches this by not writing those values
            // back.
            if (_mode == Input)
            {
                builder.NumberField(out DoubleWall.LeftShellThickness, ShellThickness, LeftShellThickness_Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(lengthUnit)
                    .WithDecimalPlaces(lengthPlaces);
            }
            else
            {
                builder.NumberField(out DoubleWall.LeftShellThickness, ShellThickness, LeftShellThickness_Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(lengthUnit)
                    .WithDecimalPlaces(lengthPlaces)
                    .WithEnabled(false);
            }
            builder.StrakonMaterialField(out DoubleWall.LeftShellMaterial, ThermoWallSettingsStrings.Material, LeftShellMaterial_Help);
            builder.SubCategory(RightShell);
            if (_mode == Input)
            {
                builder.NumberField(out DoubleWall.RightShellThickness, ShellThickness, RightShellThickness_Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(lengthUnit)
                    .WithDecimalPlaces(lengthPlaces);
            }
            else
            {
                builder.NumberField(out DoubleWall.RightShellThickness, ShellThickness, RightShellThickness_Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(lengthUnit)
                    .WithDecimalPlaces(lengthPlaces)
                    .WithEnabled(false);
            }
            builder.StrakonMaterialField(out DoubleWall.RightShellMaterial, ThermoWallSettingsStrings.Material, RightShellMaterial_Help);

            builder.RootCategory(ThermoWallSettingsStrings.Insulation);
            if (_mode == Input)
            {
                builder.ListField(out Insulation.InsulationPosition, InsulationPosition, InsulationPosition_Help, GetInsulationPositions());
                builder.NumberField(out Insulation.InsulationThickness, InsulationThickness, InsulationThickness_Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(lengthUnit)
                    .WithDecimalPlaces(lengthPlaces);
            }
            else
            {
                builder.ListField(out Insulation.InsulationPosition, InsulationPosition, InsulationPosition_Help, GetInsulationPositions())
                    .WithEnabled(false);
                builder.NumberField(out Insulation.InsulationThickness, InsulationThickness, InsulationThickness_Help)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(lengthUnit)
                    .WithDecimalPlaces(lengthPlaces)
                    .WithEnabled(false);
            }
            // The insulation material field stays editable in both modes.
            builder.StrakonMaterialField(out Insulation.InsulationMaterial, InsulationMaterial, InsulationMaterial_Help);

            builder.RootCategory(ReinforcementThird);
            builder.BoolField(out Reinforcement.PlaceReinforcementThird, PlaceReinforcementThird);
            // Indented under the placement checkbox. The field starts enabled, and UpdateModel
            // then ties its state to that checkbox.
            builder.NumberField(out Reinforcement.AsTThird, AsT)
                .WithUnit(Unit.SquareCentimeterPerMeter)
                .WithDecimalPlaces(2)
                .WithRange(0, MaxAsValue)
                .WithIndentation();
            // AsQ starts disabled. UpdateModel enables it only when the third layer is placed and
            // the computed-AsQ box is off.
            builder.NumberField(out Reinforcement.AsQThird, AsQ)
                .WithUnit(Unit.SquareCentimeterPerMeter)
                .WithDecimalPlaces(2)
                .WithRange(0, MaxAsValue)
                .WithEnabled(false)
                .WithIndentation();
            if (_mode == Input)
            {
                builder.BoolField(out Reinforcement.AsQComputedThird, AsQFormula)
                    .WithIndentation();
            }
            else
            {
                builder.BoolField(out Reinforcement.AsQComputedThird, AsQFormula)
                    .WithIndentation()
                    .WithEnabled(false);
            }
            // Cover is a length, so it uses the same centimetre storage and displayed unit as the
            // thicknesses, limited to 0 to MaxLengthValue.
            builder.NumberField(out Reinforcement.CoversThird, Covers)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(lengthUnit)
                .WithDecimalPlaces(lengthPlaces)
                .WithRange(0, MaxLengthValue)
                .WithIndentation();
        }

        /// <summary>
        /// The integer values are what the position field holds, what T_LAGEDS stores in Input
        /// mode, and what PositionInsulation carries in correction mode: Right is 1 and Left is 2.
        /// </summary>
        private ListFieldOptions<int> GetInsulationPositions()
        {
            ListFieldOptions<int> listfield = new ListFieldOptions<int>
            {
                {Right, null, 1 },
                {Left, null, 2 },
            };

            return listfield;
        }

        /// <summary>
        /// Runs the base update first, then derives enabled states from the current values. With
        /// placement off, all four reinforcement fields are disabled. With placement on and
        /// computed off, all four are enabled. With both on, AsQ alone is disabled.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            Reinforcement.AsTThird.Enabled = Reinforcement.PlaceReinforcementThird.Value;
            Reinforcement.AsQThird.Enabled = Reinforcement.PlaceReinforcementThird.Value;
            Reinforcement.AsQComputedThird.Enabled = Reinforcement.PlaceReinforcementThird.Value;
            Reinforcement.CoversThird.Enabled = Reinforcement.PlaceReinforcementThird.Value;

            // This runs after the four assignments above, so it only narrows AsQ's state once
            // placement has enabled it.
            if (Reinforcement.PlaceReinforcementThird.Value)
            {
                Reinforcement.AsQThird.Enabled = !Reinforcement.AsQComputedThird.Value;
            }
        }

        /// <summary>
        /// Copies all twelve values into the fields. It is used only in correction mode, before the
        /// dialog opens.
        /// </summary>
        public void SetFieldValues(ThermoWallData thermowalldata, DoubleWallData doublewalldata)
        {
            DoubleWall.LeftShellThickness.Value = doublewalldata.PlateThicknessLeft;
            DoubleWall.LeftShellMaterial.Value = doublewalldata.MaterialLeft;
            DoubleWall.RightShellThickness.Value = doublewalldata.PlateThicknessRight;
            DoubleWall.RightShellMaterial.Value = doublewalldata.MaterialRight;

            Insulation.InsulationPosition.Value = thermowalldata.PositionInsulation;
            Insulation.InsulationThickness.Value = thermowalldata.ThicknessInsulation;
            Insulation.InsulationMaterial.Value = thermowalldata.MaterialInsulation;

            Reinforcement.PlaceReinforcementThird.Value = thermowalldata.PlaceThird;
            Reinforcement.AsTThird.Value = thermowalldata.AsTThird;
            Reinforcement.AsQThird.Value = thermowalldata.AsQThird;
            Reinforcement.AsQComputedThird.Value = thermowalldata.AsQComputedThird;
            Reinforcement.CoversThird.Value = thermowalldata.CoverThird;
        }

        /// <summary>
        /// Writes back eight values: both shell materials, the insulation material and the five
        /// reinforcement values. Shell thicknesses and insulation position and thickness are left
        /// unchanged in the data objects.
        /// </summary>
        public void GetFieldValues(ThermoWallData thermowalldata, DoubleWallData doublewalldata)
        {
            doublewalldata.MaterialLeft = DoubleWall.LeftShellMaterial.Value;
            doublewalldata.MaterialRight = DoubleWall.RightShellMaterial.Value;

            thermowalldata.MaterialInsulation = Insulation.InsulationMaterial.Value;

            thermowalldata.PlaceThird = Reinforcement.PlaceReinforcementThird.Value;
            thermowalldata.AsTThird = Reinforcement.AsTThird.Value;
            thermowalldata.AsQThird = Reinforcement.AsQThird.Value;
            thermowalldata.AsQComputedThird = Reinforcement.AsQComputedThird.Value;
            thermowalldata.CoverThird = Reinforcement.CoversThird.Value;
        }

        /// <summary>
        /// Returns true only when the dialog ends with OK. On any other result, nothing is written
        /// back through the mapper or to the data objects. In Input mode both data arguments are
        /// not read or written here.
        /// </summary>
        public static bool ShowDialog(Mode mode, ThermoWallData thermowalldata, DoubleWallData doublewalldata)
        {
            ThermoWallSettingsModel model = new ThermoWallSettingsModel(mode);
            ThermoWallSettingsValueMapper mapper = new ThermoWallSettingsValueMapper(model);

            // Input mode loads the fields from the stored WAND values. Otherwise the fields come
            // from the passed data objects, and UpdateModel can set enabled states from them.
            if (mode == Input)
            {
                mapper.GetValues();
            }
            else
            {
                model.SetFieldValues(thermowalldata, doublewalldata);
            }

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, GetTitel(mode), "ThermoWallSettings", false) == DialogResult.OK)
            {
                // Values are saved through the same path they were loaded from, so Input changes
                // go back through the mapper and correction changes go into the data objects.
                if (mode == Input)
                {
                    mapper.PutValues();
                }
                else
                {
                    model.GetFieldValues(thermowalldata, doublewalldata);
                }

                return true;
            }

            return false;
        }

        private static string GetTitel(Mode mode)
        {
            string titel = "";

            if (mode == Input)
            {
                titel = Strings.ThermoWall;
            }
            else
            {
                titel = Strings.ThermoWall;
            }

            return titel;
        }

        /// <summary>
        /// Fields of the left and right shells; the builder fills all four in InitFields.
        /// </summary>
        public class DoubleWallFields
        {
            public NumberField LeftShellThickness;
            public StrakonMaterialField LeftShellMaterial;
            public NumberField RightShellThickness;
            public StrakonMaterialField RightShellMaterial;
        }

        /// <summary>
        /// Fields of the insulation layer. The position is a list field whose integer values come
        /// from GetInsulationPositions.
        /// </summary>
        public class InsulationFields
        {
            public ListField<int> InsulationPosition;
            public NumberField InsulationThickness;
            public StrakonMaterialField InsulationMaterial;
        }

        /// <summary>
        /// Fields of the third reinforcement layer. PlaceReinforcementThird gates the other four in
        /// UpdateModel, and AsQComputedThird also gates AsQThird.
        /// </summary>
        public class ReinforcementSettingsFields
        {
            public BoolField PlaceReinforcementThird;
            public NumberField AsTThird;
            public NumberField AsQThird;
            public BoolField AsQComputedThird;
            public NumberField CoversThird;
        }

        /// <summary>
        /// Links the model fields to stored WAND values for Input mode. The model must be fully
        /// built before GetValues or PutValues enumerates the mappings.
        /// </summary>
        public class ThermoWallSettingsValueMapper : StrakonValueMapper
        {
            private readonly ThermoWallSettingsModel _model;

            public ThermoWallSettingsValueMapper(ThermoWallSettingsModel model)
            {
                _model = model;
            }

            /// <summary>
            /// Because this is an iterator, the mappings are rebuilt on each enumeration and read
            /// the model's current field references. Thicknesses, AsT, AsQ and cover use Number,
            /// materials and position use IntNumber, and the two checkboxes use BoolTo10.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping(_model.DoubleWall.LeftShellThickness, SdbpodDat("WAND", "T_DICKL"), Number);
                yield return Mapping<int>(_model.DoubleWall.LeftShellMaterial, SdbpodDat("WAND", "T_IMATL"), IntNumber);
                yield return Mapping(_model.DoubleWall.RightShellThickness, SdbpodDat("WAND", "T_DICKR"), Number);
                yield return Mapping<int>(_model.DoubleWall.RightShellMaterial, SdbpodDat("WAND", "T_IMATR"), IntNumber);

                yield return Mapping<int>(_model.Insulation.InsulationPosition, SdbpodDat("WAND", "T_LAGEDS"), IntNumber);
                yield return Mapping(_model.Insulation.InsulationThickness, SdbpodDat("WAND", "T_DICKDS"), Number);
                yield return Mapping<int>(_model.Insulation.InsulationMaterial, SdbpodDat("WAND", "T_IMATDS"), IntNumber);

                yield return Mapping<bool>(_model.Reinforcement.PlaceReinforcementThird, SdbpodDat("WAND", "T_PLACET3"), BoolTo10);
                yield return Mapping(_model.Reinforcement.AsTThird, SdbpodDat("WAND", "T_AST3"), Number);
                yield return Mapping(_model.Reinforcement.AsQThird, SdbpodDat("WAND", "T_ASQ3"), Number);
                yield return Mapping<bool>(_model.Reinforcement.AsQComputedThird, SdbpodDat("WAND", "T_IAS3Q15"), BoolTo10);
                yield return Mapping(_model.Reinforcement.CoversThird, SdbpodDat("WAND", "T_RAB3"), Number);

            }
        }

        /// <summary>
        /// Correction takes the implicit value 2.
        /// </summary>
        public enum Mode
        {
            Input = 1,
            Correction
        }
    }
}
