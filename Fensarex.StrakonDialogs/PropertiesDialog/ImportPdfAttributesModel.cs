/*
 * Asks, during a PDF import, whether changed line, pen, font and layer assignments should be
 * saved. InitFields builds a read-only file-name field, a master SaveChanges switch and four
 * indented overwrite switches, and keeps references to them in AssignmentChangesFields.
 * UpdateModel makes the master switch enable and set all four, then copies each changed switch
 * into a static property. ShowDialog reads those static properties into its out parameters.
 */
using System.Windows.Forms;
using Fensarex.Editor;
using Fensarex.DialogsBase.PropertiesDialog;
using System.IO;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ImportPdfAttributesModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Holds the fields produced through the builder's out parameters, so UpdateModel can read
        /// and set them after construction.
        /// </summary>
        public class AssignmentChangesFields
        {
            public TextField FileName;
            public BoolField SaveChanges;
            public BoolField OverwriteLinesAssignment;
            public BoolField OverwritePensAssignment;
            public BoolField OverwriteFontsAssignment;
            public BoolField OverwriteLayersAssignment;
        }

        /// <summary>
        /// Static, so a value set in one dialog stays for later dialogs in the same process; each
        /// is written only when its switch changes.
        /// </summary>
        public static bool SaveLineChanges { get; set; }
        public static bool SavePenChanges { get; set; }
        public static bool SaveFontChanges { get; set; }
        public static bool SaveLayerChanges { get; set; }

        
        private AssignmentChangesFields AssignmentChanges = new AssignmentChangesFields();

        private string _fileName;
        
        public ImportPdfAttributesModel(string fileName)
        {
            _fileName = fileName;
            InitFields();
        }

        public void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            PropertiesCategory category;
            builder.RootCategory(out category, PdfImportTranslationFileSettingsString.Changes, null);
            // Disabled, so it only displays the name: for a path such as plans/site.pdf it shows
            // site.
            builder.TextField(out AssignmentChanges.FileName, PdfImportTranslationFileSettingsString.FileName, null)
                .WithEnabled(false).Value = Path.GetFileNameWithoutExtension(_fileName);

            builder.BoolField(out AssignmentChanges.SaveChanges, PdfImportTranslationFileSettingsString.SaveChanges, PdfImportTranslationFileSettingsString.SaveChangesHelp);
            builder.BoolField(out AssignmentChanges.OverwriteLinesAssignment, PdfImportTranslationFileSettingsString.Lines, null)
                .WithIndentation(true);
            builder.BoolField(out AssignmentChanges.OverwritePensAssignment, PdfImportTranslationFileSettingsString.Pens, null)
                .WithIndentation(true);
            builder.BoolField(out AssignmentChanges.OverwriteFontsAssignment, PdfImportTranslationFileSettingsString.Fonts, null)
                .WithIndentation(true);
            builder.BoolField(out AssignmentChanges.OverwriteLayersAssignment, PdfImportTranslationFileSettingsString.Layers, null)
                .WithIndentation(true);
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            // Toggling SaveChanges enables and checks all four switches together, or disables and
            // clears them all.
            if (AssignmentChanges.SaveChanges.Changed)
            {
                AssignmentChanges.OverwriteLinesAssignment.Enabled = AssignmentChanges.SaveChanges.Value;
                AssignmentChanges.OverwritePensAssignment.Enabled = AssignmentChanges.SaveChanges.Value;
                AssignmentChanges.OverwriteFontsAssignment.Enabled = AssignmentChanges.SaveChanges.Value;
                AssignmentChanges.OverwriteLayersAssignment.Enabled = AssignmentChanges.SaveChanges.Value;
                
                AssignmentChanges.OverwriteLinesAssignment.Value = AssignmentChanges.SaveChanges.Value;
                AssignmentChanges.OverwritePensAssignment.Value = AssignmentChanges.SaveChanges.Value;
                AssignmentChanges.OverwriteFontsAssignment.Value = AssignmentChanges.SaveChanges.Value;
                AssignmentChanges.OverwriteLayersAssignment.Value = AssignmentChanges.SaveChanges.Value;
            }
            // Only switches reported as changed overwrite their static property; an untouched
            // switch leaves the earlier value in place.
            if(AssignmentChanges.OverwriteLinesAssignment.Changed)
            {
                SaveLineChanges = AssignmentChanges.OverwriteLinesAssignment.Value;
            }
            if (AssignmentChanges.OverwritePensAssignment.Changed)
            {
                SavePenChanges = AssignmentChanges.OverwritePensAssignment.Value;
            }
            if(AssignmentChanges.OverwriteFontsAssignment.Changed)
            {
                SaveFontChanges = AssignmentChanges.OverwriteFontsAssignment.Value;
            }
            if (AssignmentChanges.OverwriteLayersAssignment.Changed)
            {
                SaveLayerChanges = AssignmentChanges.OverwriteLayersAssignment.Value;
            }
        }

        public static bool ShowDialog(string fileName, out bool saveLineChanges, out bool savePenChanges, out bool saveFontChanges, out bool saveLayerChanges)
        {
            ImportPdfAttributesModel model = new ImportPdfAttributesModel(fileName);

            DialogResult result = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure, model, PdfImportTranslationFileSettingsString.AssignmentFile,
                "PdfImportSettings", true);

            // The out values are read from the static properties whatever the result. On Cancel
            // they therefore hold any switch changes UpdateModel already copied during this
            // dialog, or values from earlier dialogs.
            saveFontChanges = SaveFontChanges;
            saveLineChanges = SaveLineChanges;
            savePenChanges = SavePenChanges;
            saveLayerChanges = SaveLayerChanges;

            if (result == DialogResult.OK)
            {
                return(true);
            }
            else
            {
                return(false);
            }
        }
    }
}
