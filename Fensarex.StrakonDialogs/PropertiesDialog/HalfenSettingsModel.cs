/*
 * Builds the settings form for the anchor design hand-off as a properties model: file paths, four
 * geometry widths and some miscellaneous options, grouped into three sections. The constructor
 * calls InitFields, which creates one builder over the model and runs the three Init methods in
 * order. Each of them opens its section with RootCategory and then creates fields through out
 * arguments. ShowDialog makes a fresh model, copies a HalfenData into the fields, shows the dialog
 * and, only on OK, copies the field values back into the same object.
 */
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Settings for the anchor design hand-off. The field members stay null until InitFields passes
    /// them to the builder, so SetFieldValues and GetFieldValues only work on a constructed model.
    /// </summary>
    public class HalfenSettingsModel : StrakonPropertiesModel
    {
        #region Fields

        /// <summary>
        /// The members of these nested classes are assigned only by the builder through out
        /// arguments; nothing else in this class creates them.
        /// </summary>
        public class PathFields
        {
            public OpenFileDialogField ProgrammPath;
            public SaveFileDialogField TransferFile;
        }
        /// <summary>
        /// Path must exist before InitPathFields runs, because out Path.ProgrammPath reads Path
        /// first; a null Path would throw there.
        /// </summary>
        public PathFields Path = new PathFields();

        public class GeometryFields
        {
            public NumberField CnomConture;
            public NumberField WidthBaseSlab;
            public NumberField WidthFacingSlab;
            public NumberField WidthInsulation;
        }
        /// <summary>
        /// Created at declaration for the same reason as Path, so InitGeometryFields can write into
        /// its members.
        /// </summary>
        public GeometryFields Geometry = new GeometryFields();

        public class MiscFields
        {
            public ListField<int> FacingSlabColor;
            public BoolField IsSlab90Drive;
            public BoolField IdenticalSlabs;
            public BoolField ItemSymbol;
        }
        /// <summary>
        /// Created at declaration so InitMiscFields can pass its members as out arguments.
        /// </summary>
        public MiscFields Misc = new MiscFields();

        #endregion

        /// <summary>
        /// Because the constructor builds every field, a model is ready for SetFieldValues as soon
        /// as it exists.
        /// </summary>
        public HalfenSettingsModel ()
        {
            InitFields();
        }

        private void InitFields()
        {
            // One builder is shared by all three Init methods, so their sections are added to the
            // same model in the order called below.
            var builder = new StrakonPropertiesModelBuilder(this);
            InitPathFields(builder);
            InitGeometryFields(builder);
            InitMiscFields(builder);
        }

        private void InitPathFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(
                    HalfenSettingsStrings.Paths,
                    HalfenSettingsStrings.PathsHelp);

                // The filter from HalfenSettingsStrings restricts which files the open dialog
                // offers for the program path.
                builder.OpenFileDialogField(
                    out Path.ProgrammPath,
                    HalfenSettingsStrings.ProgrammPath,
                    HalfenSettingsStrings.ProgrammPathHelp,
                    HalfenSettingsStrings.ProgrammPathFilter);

                // A save dialog is used here, so the transfer file may be a path that does not
                // exist yet.
                builder.SaveFileDialogField(
                    out Path.TransferFile,
                    HalfenSettingsStrings.TransferFile,
                    HalfenSettingsStrings.TransferFileHelp,
                    HalfenSettingsStrings.TransferFileFilter);
        }

        private void InitGeometryFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(
                HalfenSettingsStrings.Geometry,
                HalfenSettingsStrings.GeometryHelp);

            // All four geometry values are in centimetres, limited to 0 to 100 with one decimal
            // place, e.g. 12.5 is accepted.
            builder.NumberField(
                                           out Geometry.CnomConture,
                                           HalfenSettingsStrings.CnomConture,
                                           HalfenSettingsStrings.CnomContureHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);

            // Same unit, range and precision as the field above; a change to these limits has to
            // be made in all four calls.
            builder.NumberField(
                                           out Geometry.WidthBaseSlab,
                                           HalfenSettingsStrings.WidthBaseSlab,
                                           HalfenSettingsStrings.WidthBaseSlabHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);

            builder.NumberField(
                                           out Geometry.WidthFacingSlab,
                                           HalfenSettingsStrings.WidthFacingSlab,
                                           HalfenSettingsStrings.WidthFacingSlabHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);

            builder.NumberField(
                                           out Geometry.WidthInsulation,
                                           HalfenSettingsStrings.WidthInsulation,
                                           HalfenSettingsStrings.WidthInsulationHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
        }

        private void InitMiscFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(
                HalfenSettingsStrings.Misc,
                HalfenSettingsStrings.MiscHelp);

            // The value type is int, so FacingSlabColor holds the number stored in the chosen
            // option, 0 or 1, not its text.
            builder.ListField<int>(
                                out Misc.FacingSlabColor,
                                HalfenSettingsStrings.FacingSlabColor,
                                HalfenSettingsStrings.FacingSlabColorHelp,
                                GetFacingSlabColorOptions());

            // The three bool fields take only a label and a help text and get no further
            // configuration.
            builder.BoolField(
                                out Misc.IsSlab90Drive,
                                HalfenSettingsStrings.IsSlab90Drive,
                                HalfenSettingsStrings.IsSlab90DriveHelp);

            builder.BoolField(
                                out Misc.IdenticalSlabs,
                                HalfenSettingsStrings.IdenticalSlabs,
                                HalfenSettingsStrings.IdenticalSlabsHelp);

            builder.BoolField(
                                out Misc.ItemSymbol,
                                HalfenSettingsStrings.ItemSymbol,
                                HalfenSettingsStrings.ItemSymbolHelp);
        }

        /// <summary>
        /// A new options object is built on each call; each entry gives a display text, null and
        /// the stored int.
        /// </summary>
        private ListFieldOptions<int> GetFacingSlabColorOptions()
        {
            // The stored value is 0 for "dunkel" and 1 for "hell". The display texts are fixed
            // here and not taken from HalfenSettingsStrings.
            return new ListFieldOptions<int> { { "dunkel", null, 0 },
                                               { "hell", null, 1 } };
        }

        /// <summary>
        /// The override is empty, so no update reason causes any field to change here.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
        }

        /// <summary>
        /// Must list the same fields as SetFieldValues. A field missing here drops the user's edit,
        /// and one missing there shows a stale value.
        /// </summary>
        private void GetFieldValues(HalfenData data)
        {
            // Each assignment overwrites what data held before, so after this call data reflects
            // the form for all ten values.
            data.ProgrammPath = Path.ProgrammPath.Value;
            data.TransferFile = Path.TransferFile.Value;
            data.CnomConture = Geometry.CnomConture.Value;
            data.WidthBaseSlab = Geometry.WidthBaseSlab.Value;
            data.WidthFacingSlab = Geometry.WidthFacingSlab.Value;
            data.WidthInsulation = Geometry.WidthInsulation.Value;
            data.FacingSlabColor = Misc.FacingSlabColor.Value;
            data.IdenticalSlabs = Misc.IdenticalSlabs.Value;
            data.IsSlab90Drive = Misc.IsSlab90Drive.Value;
            data.ItemSymbol = Misc.ItemSymbol.Value;
        }

        private void SetFieldValues(HalfenData data)
        {
            // Assigns in the same order and to the same ten fields as GetFieldValues reads, so a
            // value loaded here is the one written back on OK.
            Path.ProgrammPath.Value = data.ProgrammPath;
            Path.TransferFile.Value = data.TransferFile;
            Geometry.CnomConture.Value = data.CnomConture;
            Geometry.WidthBaseSlab.Value = data.WidthBaseSlab;
            Geometry.WidthFacingSlab.Value = data.WidthFacingSlab;
            Geometry.WidthInsulation.Value = data.WidthInsulation;
            Misc.FacingSlabColor.Value = data.FacingSlabColor;
            Misc.IdenticalSlabs.Value = data.IdenticalSlabs;
            Misc.IsSlab90Drive.Value = data.IsSlab90Drive;
            Misc.ItemSymbol.Value = data.ItemSymbol;
        }

        /// <summary>
        /// Loads halfenData into a fresh model and writes back only on OK. On cancel, halfenData is
        /// left unchanged and false is returned.
        /// </summary>
        public static bool ShowDialog(HalfenData halfenData)
        {
            // A new model per call means no values carry over from an earlier dialog; everything
            // shown comes from halfenData.
            HalfenSettingsModel model = new HalfenSettingsModel();
            model.SetFieldValues(halfenData);
            // Any result other than DialogResult.OK, not only Cancel, leads to false and leaves
            // halfenData unchanged.
            if (StrakonPropertiesDialog.ShowDialog(
                        PropertiesDialogStyle.Pure,
                        model,
                        Strings.HalfenSettingsDialog,
                        @"HalfenSettingsDialog") == DialogResult.OK)
            {
                // The caller's object is changed in place, so the caller sees the new values
                // through its own reference.
                model.GetFieldValues(halfenData);
                return true;
            }
            return false;
        }
    }
}
