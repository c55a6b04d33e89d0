/*
 * Shows a properties dialog that asks where and at what size to save a rendered 3D image, then
 * hands back the chosen pixel size and full file path. ShowDialog loads stored settings through
 * the nested value mapper, seeds the pixel size from the caller and fixes the width-to-height
 * ratio, and on OK writes the settings back. While the dialog is open, UpdateModel keeps pixel
 * size, resolution and print size consistent. Pixel and resolution edits recompute the print size,
 * print edits recompute the pixel size, and each width/height pair keeps the original ratio.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SaveImage3DSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Maps the persisted fields to stored values, each with a key and the default used when
        /// nothing is stored yet. Pixel and print sizes are not mapped; the pixel size comes from
        /// the arguments of ShowDialog instead.
        /// </summary>
        public class SaveImage3DSettingsValueMapper : StrakonValueMapper
        {
            private SaveImage3DSettingsModel _model;
            public SaveImage3DSettingsValueMapper(SaveImage3DSettingsModel model)
                : base()
            {
                this._model = model;
            }

            protected override System.Collections.Generic.IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping(_model.OutputUnit, StrasysVor("I*2__VAL", "SaveImage3D_OutputUnit", "0"), IntNumber);
                yield return Mapping(_model.Resolution, StrasysVor("I*2__VAL", "SaveImage3D_Resolution", "28"), Number);
                yield return Mapping(_model.FileType, StrasysVor("I*2__VAL", "SaveImage3D_FileType", "0"), IntNumber);
                yield return Mapping(_model.TargetPath, StrasysVor("CHR__VAL", "SaveImage3D_TargetPath", @"%userprofile%\pictures\FENSAREX\!60"), QuotedString);
                yield return Mapping(_model.FileName, StrasysVor("CHR__VAL", "SaveImage3D_FileName", @"!1"), QuotedString);
            }
        }

        private ListField<int> OutputUnit;
        private NumberField Resolution;
        /// <summary>
        /// Width divided by height of the size passed to ShowDialog, e.g. 1920/1080 ≈ 1.778;
        /// UpdateModel uses it to keep each width/height pair in that ratio, so it must be set
        /// before the dialog opens.
        /// </summary>
        private double whRatio;
        private NumberField PixelWidth;
        private NumberField PixelHeight;
        private NumberField PrintWidth;
        private NumberField PrintHeight;
        private ListField<int> FileType;
        private TextField FileName;
        private FolderBrowserDialogField TargetPath;

        public SaveImage3DSettingsModel()
        {
            InitFields();
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);
            builder.RootCategory(Strings.Settings, null);

            builder.SubCategory(Strings.Units, null);
            var optionsOutputUnit = new ListFieldOptions<int>();
            // The values 0 and 1 are what the mapper stores and what OutputUnitChanged tests; 1
            // selects centimetres.
            optionsOutputUnit.Add("inch", null, 0);
            optionsOutputUnit.Add("cm", null, 1);
            builder.ListField(out this.OutputUnit, SaveImage3DSettingsStrings.OutputUnit, SaveImage3DSettingsStrings.OutputUnitHelp, optionsOutputUnit);

            builder.SubCategory(SaveImage3DSettingsStrings.PixelSize, null);
            builder.NumberField(out this.PixelWidth, Strings.Width + " [Pixel]", SaveImage3DSettingsStrings.PixelWidthHelp);
            builder.NumberField(out this.PixelHeight, Strings.Height + " [Pixel]", SaveImage3DSettingsStrings.PixelHeightHelp);
            // Resolution and the print sizes are created in centimetre-based units;
            // OutputUnitChanged later switches only their displayed units.
            builder.NumberField(out this.Resolution, SaveImage3DSettingsStrings.Resolution, SaveImage3DSettingsStrings.ResolutionHelp).WithUnit(Unit.PixelPerCentimeter);

            builder.SubCategory(SaveImage3DSettingsStrings.PrintSize, null);
            builder.NumberField(out this.PrintWidth, Strings.Width, SaveImage3DSettingsStrings.PrintWidthHelp).WithUnit(Unit.Centimeter).WithDecimalPlaces(2);
            builder.NumberField(out this.PrintHeight, Strings.Height, SaveImage3DSettingsStrings.PrintHeightHelp).WithUnit(Unit.Centimeter).WithDecimalPlaces(2);

            builder.SubCategory(SaveImage3DSettingsStrings.File, null);
            var optionsType = new ListFieldOptions<int>();
            // The display text of the selected entry becomes the file extension in ShowDialog,
            // e.g. "PNG" gives ".PNG".
            optionsType.Add("PNG", null, 0);
            optionsType.Add("JPG", null, 1);
            builder.ListField(out this.FileType, SaveImage3DSettingsStrings.FileType, SaveImage3DSettingsStrings.FileTypeHelp, optionsType);
            // Editable, so a path can be typed as well as browsed; placeholders in it are expanded
            // in ShowDialog.
            builder.FolderBrowserDialogField(out this.TargetPath, SaveImage3DSettingsStrings.Path, SaveImage3DSettingsStrings.PathHelp).WithEditable(true);
            builder.TextField(out this.FileName, SaveImage3DSettingsStrings.FileName, SaveImage3DSettingsStrings.FileNameHelp);
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            var changedFields = GetFields().Where(f => f.Changed).ToArray();
            bool pixelSizeUpdated = false;
            foreach (var field in changedFields)
            {
                if (ReferenceEquals(field, OutputUnit))
                    OutputUnitChanged();

                else if (ReferenceEquals(field, PixelWidth) || ReferenceEquals(field, PixelHeight) || ReferenceEquals(field, Resolution))
                {
                    // Only the first changed pixel width, pixel height or resolution in one pass
                    // is acted on; any further ones in the same changed set are skipped.
                    if (!pixelSizeUpdated)
                    {
                        // With whRatio 1.778 and PixelWidth set to 960, PixelHeight becomes 540; a
                        // Resolution change leaves both pixel values and only recomputes the print
                        // size.
                        if (ReferenceEquals(field, PixelWidth))
                            PixelHeight.Value = PixelWidth.Value / whRatio;
                        else if (ReferenceEquals(field, PixelHeight))
                            PixelWidth.Value = PixelHeight.Value * whRatio;
                        UpdatePrintSize();
                        pixelSizeUpdated = true;
                    }
                    continue;
                }

                else if (ReferenceEquals(field, PrintWidth))
                {
                    // Print edits keep the ratio and then derive pixels, e.g. PrintWidth 20 cm
                    // gives PrintHeight 11.25 cm (20 / 1.778), and at 28 px/cm the pixels become
                    // 560 × 315.
                    PrintHeight.Value = PrintWidth.Value / whRatio;
                    UpdatePixelSize();
                }
                else if (ReferenceEquals(field, PrintHeight))
                {
                    PrintWidth.Value = PrintHeight.Value * whRatio;
                    UpdatePixelSize();
                }
            }
        }

        private void OutputUnitChanged()
        {
            // Value 1 selects centimetres; any other value, including 0, selects inches. Only
            // DisplayedUnit changes, so the values keep the units set in InitFields that the size
            // arithmetic works in.
            var outputUnit = OutputUnit.Value == 1 ? Unit.Centimeter : Unit.Inch;
            var resolutionUnit = OutputUnit.Value == 1 ? Unit.PixelPerCentimeter : Unit.PixelPerInch;
            Resolution.DisplayedUnit = resolutionUnit;
            PrintWidth.DisplayedUnit = outputUnit;
            PrintHeight.DisplayedUnit = outputUnit;
        }

        private void UpdatePrintSize()
        {
            // Print size is pixels divided by resolution, e.g. 1920 px at 28 px/cm gives 68.57 cm.
            PrintWidth.Value = PixelWidth.Value / Resolution.Value;
            PrintHeight.Value = PixelHeight.Value / Resolution.Value;
        }

        private void UpdatePixelSize()
        {
            PixelWidth.Value = PrintWidth.Value * Resolution.Value;
            PixelHeight.Value = PrintHeight.Value * Resolution.Value;
        }

        /// <summary>
        /// Width and height are in/out: on OK they receive the edited pixel size truncated to int,
        /// and fileName is set; the return is true only on OK, and otherwise the ref arguments are
        /// left as passed.
        /// </summary>
        public static bool ShowDialog(ref string fileName, ref int width, ref int height)
        {
            var model = new SaveImage3DSettingsModel();
            var mapper = new SaveImage3DSettingsValueMapper(model);
            mapper.GetValues();
            model.PixelWidth.Value = width;
            model.PixelHeight.Value = height;
            // The cast forces floating-point division; with ints 1920 / 1080 would give 1.
            model.whRatio = (double)width / height;
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, SaveImage3DSettingsStrings.SaveImage, "SaveImage3DSettings", false) == DialogResult.OK)
            {
                // Settings are written back only when the dialog ends with OK.
                mapper.PutValues();
                width = (int)model.PixelWidth.Value;
                height = (int)model.PixelHeight.Value;
                // The file name is the expanded target folder combined with the expanded file
                // name, a dot and the file-type display text, e.g. name "image" with type PNG ends
                // in "image.PNG".
                fileName = Path.Combine(StrakonInterfaces.Services.Strakon.ExpandPlaceholderString(model.TargetPath.Value), StrakonInterfaces.Services.Strakon.ExpandPlaceholderString(model.FileName.Value) + "." + model.FileType.GetValueToDisplay());
                // Creates the target folder and any missing parents so the caller can write the
                // file directly; an existing folder is left as is.
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                return true;
            }
            return false;
        }
    }
}
