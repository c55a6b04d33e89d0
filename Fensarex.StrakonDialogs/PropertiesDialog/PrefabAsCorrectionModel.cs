/*
 * Builds and runs a properties dialog that edits the reinforcement-area correction values held in
 * a PrefabAsCorrection configuration object. ShowDialog creates the model, whose constructor lays
 * out the fields through the builder. It then copies the caller's values into those fields and
 * shows the dialog, copying the edited values back into the same object only when the user
 * confirms with OK. The mode decides whether only one set of reinforcement fields exists or also
 * an upper set and two stucco-thickness fields. UpdateModel keeps each crossing-direction field
 * locked to a fifth of its bearing-direction value while its automatic flag is set.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class PrefabAsCorrectionModel : StrakonPropertiesModel
    {
        /// <summary>
        /// SolidSlab evaluates to 3, so it includes the 0x01 bit of PreFabSlab; the code here
        /// compares modes with equality, never with bit tests.
        /// </summary>
        public enum Mode
        {
            PreFabSlab = 0x01,
            SolidSlab = 0x02 + 0x01,
        }

        /// <summary>
        /// The builder fills these references through out parameters. In PreFabSlab mode the Top
        /// and stucco fields stay null, so every access to them is guarded by a SolidSlab check.
        /// </summary>
        public class AsValuesFields
        {
            public NumberField ConcreteCover;
            public BoolField CrossingDirAutomatic;
            public NumberField BearingDir;
            public NumberField CrossingDir;
            public BoolField CrossingDirAutomaticTop;
            public NumberField BearingDirTop;
            public NumberField CrossingDirTop;
            public NumberField StuccoThicknessTop;
            public NumberField StuccoThicknessBottom;
        }

        /// <summary>
        /// Set once in the constructor; every later method branches on it, so it must match the set
        /// of fields InitFields created.
        /// </summary>
        Mode _mode;
        AsValuesFields AsValues = new AsValuesFields();

        public PrefabAsCorrectionModel(Mode mode)
        {
            this._mode = mode;
            InitFields();
        }

        private void InitFields()
        {
            Unit displayUnit = StrakonUnit.GetStandardLengthUnit();
            // The same decimal count is applied to every length field shown in the standard
            // display unit.
            int displayDecimals = displayUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);

            var pmb = new StrakonPropertiesModelBuilder(this);
            pmb.RootCategory(PrefabAsCorrectionStrings.AsValuesCorrection, "");
            pmb.SubCategory(PrefabAsCorrectionStrings.Reinforcement, "");
            // The cover is stored in centimetres but displayed in the user's standard length unit.
            pmb
                .NumberField(out AsValues.ConcreteCover, PrefabAsCorrectionStrings.ConcreteCover, "")
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(displayUnit)
                .WithDecimalPlaces(displayDecimals)
                .WithRange(0, 99.99);
            // Only in SolidSlab mode are the bottom fields grouped under a lower-position heading;
            // in PreFabSlab mode they sit directly under the reinforcement subcategory.
            if (_mode == Mode.SolidSlab)
            {
                pmb.SubSubCategory(PrefabAsCorrectionStrings.LowerPosition, "");
            }
            pmb.BoolField(out AsValues.CrossingDirAutomatic, PrefabAsCorrectionStrings.CrossingDirAutomatic, "");
            pmb
                .NumberField(out AsValues.BearingDir, PrefabAsCorrectionStrings.BearingDir, "")
                .WithUnit(Unit.SquareCentimeterPerMeter)
                .WithRange(0, 50)
                .WithDecimalPlaces(2);
            pmb
                .NumberField(out AsValues.CrossingDir, PrefabAsCorrectionStrings.CrossingDir, "")
                .WithUnit(Unit.SquareCentimeterPerMeter)
                .WithRange(0, 50)
                .WithDecimalPlaces(2);

            if (_mode == Mode.SolidSlab)
            {
                pmb.SubSubCategory(PrefabAsCorrectionStrings.UpperPosition, "");
                // The top fields reuse the lower fields' label strings; only the upper-position
                // heading tells them apart.
                pmb.BoolField(out AsValues.CrossingDirAutomaticTop, PrefabAsCorrectionStrings.CrossingDirAutomatic, "");
                pmb
                    .NumberField(out AsValues.BearingDirTop, PrefabAsCorrectionStrings.BearingDir, "")
                    .WithUnit(Unit.SquareCentimeterPerMeter)
                    .WithRange(0, 50)
                    .WithDecimalPlaces(2);
                pmb
                    .NumberField(out AsValues.CrossingDirTop, PrefabAsCorrectionStrings.CrossingDir, "")
                    .WithUnit(Unit.SquareCentimeterPerMeter)
                    .WithRange(0, 50)
                    .WithDecimalPlaces(2);

                // The stucco thicknesses get their own subcategory and exist only for solid slabs.
                pmb.SubCategory(PrefabAsCorrectionStrings.StuccoThickness, "");
                pmb
                    .NumberField(out AsValues.StuccoThicknessTop, PrefabAsCorrectionStrings.StuccoThicknessTop, "")
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(displayUnit)
                    .WithDecimalPlaces(displayDecimals)
                    .WithRange(0, 10);
                pmb
                    .NumberField(out AsValues.StuccoThicknessBottom, PrefabAsCorrectionStrings.StuccoThicknessBottom, "")
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(displayUnit)
                    .WithDecimalPlaces(displayDecimals)
                    .WithRange(0, 10);
            }
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base update runs first, before the derived fields are recalculated.
            base.UpdateModel(updateReason);
            // The crossing value is editable only while the automatic flag is off.
            AsValues.CrossingDir.Enabled = !AsValues.CrossingDirAutomatic.Value;
            if (AsValues.CrossingDirAutomatic.Value)
            {
                // For example, a bearing value of 10 cm²/m gives a crossing value of 2 cm²/m.
                // Because the bearing range is 0 to 50, a derived value lies between 0 and 10.
                AsValues.CrossingDir.Value = AsValues.BearingDir.Value / 5;
            }
            if (_mode == Mode.SolidSlab)
            {
                // The upper position follows the same one-fifth rule, using its own automatic
                // flag.
                AsValues.CrossingDirTop.Enabled = !AsValues.CrossingDirAutomaticTop.Value;
                if (AsValues.CrossingDirAutomaticTop.Value)
                {
                    AsValues.CrossingDirTop.Value = AsValues.BearingDirTop.Value / 5;
                }
            }
        }

        /// <summary>
        /// Copies the caller's configuration into the fields. In PreFabSlab mode the upper and
        /// stucco members are neither read here nor written back by GetFieldValues.
        /// </summary>
        void SetFieldValues(Fensarex.StrakonInterfaces.DialogConfiguration.PrefabAsCorrection asValues)
        {
            AsValues.ConcreteCover.Value = asValues.ConcreteCover;
            AsValues.CrossingDirAutomatic.Value = asValues.CrossingDirAutomatic;
            AsValues.BearingDir.Value = asValues.BearingDir;
            AsValues.CrossingDir.Value = asValues.CrossingDir;
            if (_mode == Mode.SolidSlab)
            {
                AsValues.CrossingDirAutomaticTop.Value = asValues.CrossingDirAutomaticTop;
                AsValues.BearingDirTop.Value = asValues.BearingDirTop;
                AsValues.CrossingDirTop.Value = asValues.CrossingDirTop;
                AsValues.StuccoThicknessTop.Value = asValues.StuccoThicknessTop;
                AsValues.StuccoThicknessBottom.Value = asValues.StuccoThicknessBottom;
            }
        }

        /// <summary>
        /// Writes the field values into the caller's object in place, mirroring SetFieldValues
        /// member by member under the same mode condition.
        /// </summary>
        void GetFieldValues(Fensarex.StrakonInterfaces.DialogConfiguration.PrefabAsCorrection asValues)
        {
            asValues.ConcreteCover = AsValues.ConcreteCover.Value;
            asValues.CrossingDirAutomatic = AsValues.CrossingDirAutomatic.Value;
            asValues.BearingDir = AsValues.BearingDir.Value;
            asValues.CrossingDir = AsValues.CrossingDir.Value;
            if (_mode == Mode.SolidSlab)
            {
                asValues.CrossingDirAutomaticTop = AsValues.CrossingDirAutomaticTop.Value;
                asValues.BearingDirTop = AsValues.BearingDirTop.Value;
                asValues.CrossingDirTop = AsValues.CrossingDirTop.Value;
                asValues.StuccoThicknessTop = AsValues.StuccoThicknessTop.Value;
                asValues.StuccoThicknessBottom = AsValues.StuccoThicknessBottom.Value;
            }
        }

        /// <summary>
        /// Returns true and overwrites the passed values only when the dialog ends with OK; for any
        /// other result the values object is left as it was.
        /// </summary>
        public static bool ShowDialog(Mode mode, Fensarex.StrakonInterfaces.DialogConfiguration.PrefabAsCorrection values)
        {
            var model = new PrefabAsCorrectionModel(mode);
            model.SetFieldValues(values);
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
                model,
                GetTitle(mode),
                "PrefabAsCorrection",
                false) == DialogResult.OK)
            {
                model.GetFieldValues(values);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Any mode other than PreFabSlab, which means SolidSlab, gets the solid-slab title.
        /// </summary>
        static string GetTitle(Mode mode)
        {
            if (mode == Mode.PreFabSlab)
            {
                return PrefabAsCorrectionStrings.TitlePrefabSlab;
            }
            else
            {
                return PrefabAsCorrectionStrings.TitleSolidSlab;
            }
        }
    }
}
