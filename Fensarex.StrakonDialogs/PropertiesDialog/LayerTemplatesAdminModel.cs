/*
 * Runs a properties dialog for choosing a layer template (.dia) file from a system folder and
 * opening admin tools on it. InitFields builds one text field, whose favorites are the .dia names
 * found in that folder, and two subcategory actions. The field holds only the name without
 * extension, and the full path is rebuilt against the folder whenever it is needed. On a user
 * change, UpdateModel treats a name not in the favorites as a new template and creates it by
 * copying "standard". Each action opens its dialog only when SoftLock returns false, then calls
 * SoftUnlock once the dialog returns.
 */
using System.IO;
using System.Linq;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Admin;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class LayerTemplatesAdminModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Fields are built here, so LayerTemplateFile.FileName is assigned before UpdateModel or
        /// any action reads it.
        /// </summary>
        public LayerTemplatesAdminModel()
        {
            InitFields();
        }

        public class LayerTemplateFileFields
        {
            public TextWithFavoritesAndActionsField FileName;
        }

        /// <summary>
        /// FileName stays null until InitFields, where the builder assigns it through an out
        /// parameter.
        /// </summary>
        LayerTemplateFileFields LayerTemplateFile = new LayerTemplateFileFields();

        private void InitFields()
        {
            var ps = new StrakonPropertiesModelBuilder(this);
            PropertiesCategory category;
            ps.RootCategory(out category, LayerTemplatesAdminStrings.LayerFile);

            // Favorites are read from the folder once at build time and refreshed later by
            // RunOpenFileDialog and UpdateModel; the search icon runs RunOpenFileDialog.
            ps.TextWithFavoritesAndActionsField(
                out LayerTemplateFile.FileName,
                LayerTemplatesAdminStrings.FileName,
                null,
                new ActionDescriptor(IconId12X12.SearchFile, RunOpenFileDialog),
                GetDiaFiles()
                );

            ps.SubCategory(LayerTemplatesAdminStrings.OpenLayerAdmin).WithActionDescriptors(
                new CategoryActionDescriptor(IconId12X12.SearchFile, OpenLayerAdmin) { Enabled = true });
            ps.SubCategory(LayerTemplatesAdminStrings.OpenElementsAssignment).WithActionDescriptors(
                new CategoryActionDescriptor(IconId12X12.SearchFile, OpenElementsAssignment) { Enabled = true });
        }

        public void RunOpenFileDialog()
        {
            // The dialog starts at the current name's full path, e.g. value "plan" gives <dia
            // folder>\plan.dia.
            var fileName = Path.Combine(GetDiaFolderPath(), LayerTemplateFile.FileName.Value + ".dia");
            string filter = string.Format("{0} (*.dia)|*.dia", LayerTemplatesAdminStrings.Filter);
            var result = FileDialogUtils.ShowOpenFileDialog(
                LayerTemplatesAdminStrings.OpenDiaFile, ref fileName, filter, 1);

            // update favorites list (so we have new dia files in list if any)
            LayerTemplateFile.FileName.Favorites = GetDiaFiles();

            if (result)
            {
                // Only the bare name is kept, so a file picked from another folder is later
                // resolved against the dia folder, not where it was found.
                LayerTemplateFile.FileName.Value = Path.GetFileNameWithoutExtension(fileName);
            }
        }

        public string GetDiaFolderPath()
        {
            string path = string.Empty;
            string subPath = "diaset.000";
            Strakon.GetSystemPath(false, subPath, string.Empty, out path);
            return path;
        }

        private string MakeDiaFilePath(string fileNameWithoutExtension)
        {
            return Path.Combine(GetDiaFolderPath(), fileNameWithoutExtension) + ".dia";
        }
        public ListFieldOptions<string> GetDiaFiles()
        {
            var result = new ListFieldOptions<string>();
            // Only top-level .dia files are listed, in whatever order Directory.GetFiles returns
            // them; a missing folder makes this call throw.
            var diaFiles = Directory.GetFiles(GetDiaFolderPath(), "*.dia", SearchOption.TopDirectoryOnly);
            foreach (var diaFile in diaFiles)
            {
                var name = Path.GetFileNameWithoutExtension(diaFile);
                result.Add(name, null, name);
            }
            return result;
        }

        public string GetSelectedTemplateFileName()
        {
            return Path.Combine(GetDiaFolderPath(), LayerTemplateFile.FileName.Value + ".dia");
        }

        public void OpenLayerAdmin()
        {
            string filename = GetSelectedTemplateFileName();
            // The admin dialog runs only when SoftLock returns false, and the unlock follows once
            // the dialog has returned.
            if (!Strakon.SoftLock(filename, LayerTemplatesAdminStrings.LayerTemplatesAdmin))
            {
                AdminModelActivator.ActivateLayerAdminModelDialog(2, 0, filename);
                Strakon.SoftUnlock(filename);
            }
        }

        public void OpenElementsAssignment()
        {
            string filename = GetSelectedTemplateFileName();
            if (!Strakon.SoftLock(filename, LayerTemplatesAdminStrings.LayerTemplatesAdmin))
            {
                // The path is rebuilt here rather than reusing filename, but nothing changes the
                // field in between, so both are the same.
                ElementsAssignmentDialog.ShowElementAssignmentForLayerSetDialog(GetSelectedTemplateFileName());
                Strakon.SoftUnlock(filename);
            }
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // On Initialize or a blank name the first listed file is chosen; First() throws if the
            // folder holds no .dia files.
            if (updateReason == PropertiesUpdateReason.Initialize || string.IsNullOrWhiteSpace(LayerTemplateFile.FileName.Value))
            {
                LayerTemplateFile.FileName.Value = GetDiaFiles().First().Value;
            }
            // Runs only for a user edit that leaves a non-blank name, so new templates are created
            // from typed names alone.
            if (updateReason == PropertiesUpdateReason.Change && LayerTemplateFile.FileName.Changed && !string.IsNullOrWhiteSpace(LayerTemplateFile.FileName.Value))
            {
                bool found = false;
                var options = LayerTemplateFile.FileName.Favorites;
                foreach (var option in options)
                {
                    // The match ignores letter case, so a name that differs only in case
                    // counts as existing and does not lead to a copy.
                    found |= string.Equals(LayerTemplateFile.FileName.Value, option.Value, System.StringComparison.OrdinalIgnoreCase);
                }
                // Example: with favorites "standard" and "plan", typing "roof" copies standard.dia
                // to roof.dia and adds "roof"; if standard.dia is missing nothing happens and the
                // name stays unlisted.
                if (!found)
                {
                    // copy all from standard into LayerTemplateFile.FileName.Value
                    var srcPath = MakeDiaFilePath("standard");
                    if (File.Exists(srcPath))
                    {
                        File.Copy(srcPath, MakeDiaFilePath(LayerTemplateFile.FileName.Value));
                        // Copy the layer set into strakon (will be saved later to the correct file)
                        Strakon.CopyLayerSet(srcPath, MakeDiaFilePath(LayerTemplateFile.FileName.Value));
                        options.Add(LayerTemplateFile.FileName.Value, null, LayerTemplateFile.FileName.Value);
                        // The extended list is assigned back so the field receives it.
                        LayerTemplateFile.FileName.Favorites = options;
                    }
                }
            }
        }

        public static bool ShowDialog()
        {
            var model = new LayerTemplatesAdminModel();

            // Returns true only when the dialog closes with OK; any other result gives false.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, LayerTemplatesAdminStrings.LayerTemplatesAdmin, "LayerTemplatesAdminModel", true)
                    == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }

            return false;
        }
    }
}
