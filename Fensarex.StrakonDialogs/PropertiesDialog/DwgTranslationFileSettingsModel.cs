/*
 * Builds a properties-dialog model for picking a DWG translation file, ".dte" for export or ".dta"
 * for import, from one directory, and for opening the line, pen, font and layer correction dialogs
 * on that file. The static AssignmentFilePath and AssignmentFileName are shared state: the model
 * sets them, and the nested correction fields read AssignmentFileName when the user opens one of
 * their dialogs. The static Show methods build a model, load the current file into it, show the
 * dialog and return the chosen file on OK. When the user types a name that is not yet listed,
 * UpdateModel creates that file as a copy of "standard".
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DxfImportSetting;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.IO;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class DwgTranslationFileSettingsModel : StrakonPropertiesModel
    {
        public DwgTranslationFileSettingsModel(TranslationMode mode = TranslationMode.EXPORT, TranslationData data = null)
        {
            // Every construction resets the shared directory to the configured one; the import
            // entry points then overwrite it through SetActialTranslationFile.
            AssignmentFilePath = Config.StrakonDirectory;
            Mode = mode;
            _fileExtension = mode == TranslationMode.EXPORT ? ".dte" : ".dta";
            if (data != null)
                _data = data;
            // InitFields must run after Mode and _fileExtension are set, because
            // GetTranslationFiles searches with _fileExtension and each correction field copies
            // Mode at creation.
            InitFields();
        }

        /// <summary>
        /// Directory of the dta/dte files.
        /// </summary>
        public static string AssignmentFilePath { get; private set; }

        /// <summary>
        /// Path to the actually edited dta/dte file.
        /// </summary>
        public static string AssignmentFileName { get; private set; }

        internal TranslationMode Mode { get; set; }

        /// <summary>
        /// Groups the dialog fields; the nested value mapper reads FileName from here.
        /// </summary>
        public class AssignmentFileFields
        {
            public TextWithFavoritesAndActionsField FileName;                
            public DwgTranslationFileCorrectionField Lines;
            public DwgTranslationFileCorrectionField Pens;
            public DwgTranslationFileCorrectionField Fonts;
            public DwgTranslationFileCorrectionField Layers;
        }
        private AssignmentFileFields AssignmentFile = new AssignmentFileFields();

        private void InitFields()
        {
            var model = new StrakonPropertiesModelBuilder(this);
            model.RootCategory(out PropertiesCategory fileName, DwgTranslationFileSettingsStrings.AssignmentFile, DwgTranslationFileSettingsStrings.AssignmentFileHelp);

            // The favorites list is read from AssignmentFilePath as it stands now; the import
            // entry points refresh it after they change the directory.
            if (_data == null)
                model.TextWithFavoritesAndActionsField(out AssignmentFile.FileName, DwgTranslationFileSettingsStrings.FileName, DwgTranslationFileSettingsStrings.FileNameHelp, new ActionDescriptor(IconId12X12.OPENFILE, new Action(RunOpenFileDialog)), this.GetTranslationFiles());
            else // No filename there only analyze data
                model.TextWithFavoritesAndActionsField(out AssignmentFile.FileName, DwgTranslationFileSettingsStrings.FileName, DwgTranslationFileSettingsStrings.FileNameHelp, new ActionDescriptor(IconId12X12.OPENFILE, new Action(RunOpenFileDialog)), this.GetTranslationFiles()).WithEditable(false).WithEnabled(false);

            // All four correction fields share the root category and carry no help text; their
            // dialogs open on whatever AssignmentFileName holds when the user clicks them.
            AssignmentFile.Lines = new DwgTranslationFileCorrectionField(fileName, DwgTranslationFileSettingsStrings.Lines, null, Correction.Line, Mode, _data);
            AssignmentFile.Pens = new DwgTranslationFileCorrectionField(fileName, DwgTranslationFileSettingsStrings.Pens, null, Correction.Pen, Mode, _data);
            AssignmentFile.Fonts = new DwgTranslationFileCorrectionField(fileName, DwgTranslationFileSettingsStrings.Fonts, null, Correction.Font, Mode, _data);
            AssignmentFile.Layers = new DwgTranslationFileCorrectionField(fileName, DwgTranslationFileSettingsStrings.Layers, null, Correction.Layer, Mode, _data);
        }

        /// <summary>
        /// The dialog starts at the current file, and its filter is built as "label (*.dte)|*.dte"
        /// in export mode.
        /// </summary>
        public void RunOpenFileDialog()
        {
            var startFeName = AssignmentFileName;
            var filter = Mode == TranslationMode.EXPORT 
                ? $"{DwgTranslationFileSettingsStrings.FilterExport} (*{_fileExtension})|*{_fileExtension}"
                : $"{DwgTranslationFileSettingsStrings.FilterImport} (*{_fileExtension})|*{_fileExtension}";

            if (FileDialogUtils.ShowOpenFileDialog(DwgTranslationFileSettingsStrings.OpenTranslationFile, ref startFeName, filter))
            {
                // This is a plain string comparison of the chosen file's directory with
                // AssignmentFilePath, so a file elsewhere is rejected and the dialog reopens until
                // the user picks a file in the directory or cancels.
                if (AssignmentFilePath != Path.GetDirectoryName(startFeName))
                {
                    NotifyDialog.ShowMessage(DwgTranslationFileSettingsStrings.Report, DwgTranslationFileSettingsStrings.ChangingDirectoryNotAllowed, NotifyButtonSet.Ok);
                    RunOpenFileDialog();
                    return;
                }

                // Only the bare name is stored in the field; UpdateModel turns it back into a full
                // path with the mode's extension.
                AssignmentFile.FileName.Value = Path.GetFileNameWithoutExtension(startFeName);
                // The list is read again so that it matches the directory's current contents.
                AssignmentFile.FileName.Favorites = GetTranslationFiles();
            }
        }

        /// <summary>
        /// The base update runs first, so the Changed flag of the file name field is read after it.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            if (AssignmentFile.FileName.Changed)
            {
                // Example: value "site" in export mode gives "<directory>\site.dte", which from
                // then on is the file the correction dialogs edit.
                AssignmentFileName = MakeFilePath(AssignmentFile.FileName.Value);

                var exists = false;
                var fav = AssignmentFile.FileName.Favorites;
                foreach (var fileName in fav)
                    exists |= AssignmentFile.FileName.Value.Equals(fileName.Value, StringComparison.OrdinalIgnoreCase);

                if (!exists)
                {
                    var standardFileName = MakeFilePath("standard");
                    // If the standard file is missing, no file is created and no favorite is
                    // added, yet AssignmentFileName already points at the new path.
                    if (File.Exists(standardFileName))
                    {
                        // File.Copy without overwrite throws if the target already exists.
                        File.Copy(standardFileName, AssignmentFileName); // copy standard to created filename
                        fav.Add(AssignmentFile.FileName.Value, null, AssignmentFile.FileName.Value);                        
                        AssignmentFile.FileName.Favorites = fav;
                    }
                }
            }
        }
        /// <summary>
        /// Example: "standard" in import mode gives "&lt;AssignmentFilePath&gt;\standard.dta".
        /// </summary>
        private string MakeFilePath(string fileNameWithoutExtension) => Path.Combine(AssignmentFilePath, fileNameWithoutExtension + _fileExtension);

        /// <summary>
        /// Lists all translation files of the current directory.
        /// </summary>
        public ListFieldOptions<string> GetTranslationFiles()
        {
            var list = new ListFieldOptions<string>();
            // Only the top level of the directory is searched; Directory.GetFiles throws if the
            // directory does not exist.
            foreach (var file in Directory.GetFiles(AssignmentFilePath, "*" + _fileExtension, SearchOption.TopDirectoryOnly))
            {
                var t = Path.GetFileNameWithoutExtension(file);
                // Each entry uses the name without its extension as both first and third argument.
                list.Add(t, null, t);
            }
            return list;
        }

        /// <summary>
        /// dtaFilePath is a directory and dtaFileName a file name with extension; the directory is
        /// set before the favorites are re-read so the list comes from it.
        /// </summary>
        public void SetActialTranslationFile(string dtaFilePath, string dtaFileName)
        {
            AssignmentFileName = Path.Combine(dtaFilePath, dtaFileName);
            AssignmentFilePath = dtaFilePath;
            AssignmentFile.FileName.Value = Path.GetFileNameWithoutExtension(dtaFileName);
            AssignmentFile.FileName.Favorites = GetTranslationFiles();
        }

        /// <summary>
        /// This is the reverse of SetActialTranslationFile with a different shape: dtaFilePath gets
        /// the full file path, and dtaFileName gets the name without extension.
        /// </summary>
        public void GetActualTranslationFilePath(out string dtaFilePath, out string dtaFileName)
        {
            dtaFilePath = AssignmentFileName;
            dtaFileName = Path.GetFileNameWithoutExtension(AssignmentFileName);
        }

        /// <summary>
        /// Shows the export dialog.
        /// </summary>
        /// <returns>True if Values are changed(clicked Ok)</returns>
        public static bool ShowExportDialog()
        {
            var model = new DwgTranslationFileSettingsModel();
            var valueMapper = new DwgTranslationFileSettingsValueMapper(model);
            // GetValues loads the stored file name into the field before the dialog opens, and
            // PutValues writes it back only when the user confirms with OK.
            valueMapper.GetValues();

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, DwgTranslationFileSettingsStrings.DwgExportSettings, "DwgExportTranslationFileSettings", true) == System.Windows.Forms.DialogResult.OK)
            {
                valueMapper.PutValues();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the import dialog for the given translation file.
        /// </summary>
        /// <returns>True if Values are changed(clicked Ok)</returns>
        public static bool ShowImportDialog(ref string dtaFilePath, ref string actualDtaFileName)
        {
            var model = new DwgTranslationFileSettingsModel(TranslationMode.IMPORT);
            // The caller's dtaFilePath is a full file path, and only its directory is used; on OK
            // it is replaced by the full path of the file chosen, and actualDtaFileName by that
            // file's bare name.
            model.SetActialTranslationFile(Path.GetDirectoryName(dtaFilePath), actualDtaFileName);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, DwgTranslationFileSettingsStrings.DwgImportSettings, "DwgImportTranslationFileSettings", true) == System.Windows.Forms.DialogResult.OK)
            {
                model.GetActualTranslationFilePath(out dtaFilePath, out actualDtaFileName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the import dialog with external translation data.
        /// </summary>
        /// <returns>True if Values are changed(clicked Ok)</returns>
        public static bool ShowImportDialog(string dtaFilePath, string actualDtaFileName, ImportTranslationFileLinesList lineTranslations, ImportTranslationFilePensList penTranslations, ImportTranslationFileFontsList fontTranslations, ImportTranslationFileLayersList layerTranslations)
        {
            // The four lists are bundled so that each correction field can hand its own list to
            // the matching import dialog.
            var data = new TranslationData();
            data.LineTranslations = lineTranslations;
            data.PenTranslations = penTranslations;
            data.FontTranslations = fontTranslations;
            data.LayerTranslations = layerTranslations;

            // Passing data makes the file name field read-only and switches the correction fields
            // to the dialogs that take a list.
            var model = new DwgTranslationFileSettingsModel(TranslationMode.IMPORT, data);
            model.SetActialTranslationFile(Path.GetDirectoryName(dtaFilePath), actualDtaFileName);
            
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, DwgTranslationFileSettingsStrings.DwgImportSettings, "DwgImportTranslationFileSettings", true) == System.Windows.Forms.DialogResult.OK)
            {
                lineTranslations   = data.LineTranslations;
                penTranslations    = data.PenTranslations;
                fontTranslations   = data.FontTranslations;
                layerTranslations  = data.LayerTranslations;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Links the file name field to a stored setting; ShowExportDialog uses it, and the import
        /// entry points do not.
        /// </summary>
        public class DwgTranslationFileSettingsValueMapper : StrakonValueMapper
        {
            private readonly DwgTranslationFileSettingsModel _model;

            public DwgTranslationFileSettingsValueMapper(DwgTranslationFileSettingsModel model)
            {
                _model = model;
            }

            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // The setting key depends on Mode, so the same mapper serves both export and
                // import models.
                var fileName = _model.Mode == TranslationMode.EXPORT ? "DTE-Datei" : "DTA-Datei";
                yield return Mapping(_model.AssignmentFile.FileName, StrasysVor("CHR__VAL", fileName, "standard"), QuotedString);
            }
        }
        /// <summary>
        /// Selects which of the four correction dialogs a field opens.
        /// </summary>
        public enum Correction { Line, Pen, Font, Layer };

        /// <summary>
        /// A field whose value is the fixed text "..." and whose ShowDialog opens a correction
        /// dialog for the current translation file.
        /// </summary>
        public class DwgTranslationFileCorrectionField : DialogField<string>
        {
            private Correction _correctionType;
            private TranslationMode _translationMode;
            private readonly TranslationData _data;

            public DwgTranslationFileCorrectionField(PropertiesCategory category, string label, string help, Correction correctionType, TranslationMode mode, TranslationData data) : base(category, label, help)
            {
                _correctionType = correctionType;
                _translationMode = mode;
                _data = data;
                this.Value = "...";
            }

            public override void ShowDialog()
            {
                var fileEx = _translationMode == TranslationMode.EXPORT ? "dte" : "dta";
                // This is a substring test on the full path, so with ".dte" a path ending in
                // "mystandard.dte" is blocked as well as "standard.dte".
                if (DwgTranslationFileSettingsModel.AssignmentFileName.Contains("standard." + fileEx))
                {
                    NotifyDialog.ShowMessage(DwgTranslationFileSettingsStrings.Report, DwgTranslationFileSettingsStrings.StandardFileCannotBeEdited, NotifyButtonSet.Ok);
                    return;
                }
                
                if (_translationMode == TranslationMode.EXPORT)
                {
                    switch (_correctionType)
                    {
                        case Correction.Line: DwgExportTranslationFileLineDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                        case Correction.Pen: DwgExportTranslationFilePenDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                        case Correction.Font: DwgExportTranslationFileFontDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                        case Correction.Layer: DwgExportTranslationFileLayerDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                    }
                }
                else
                {
                    // Without data, the import dialogs work from the file alone; with data, the
                    // dialog for each kind also gets its list from TranslationData.
                    if (_data == null)
                    {
                        switch (_correctionType)
                        {
                            case Correction.Line: DwgImportTranslationFileLineDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                            case Correction.Pen: DwgImportTranslationFilePenDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                            case Correction.Font: DwgImportTranslationFileFontDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                            case Correction.Layer: DwgImportTranslationFileLayerDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName); break;
                        }
                    }
                    else // With translation information
                    {
                        switch (_correctionType)
                        {
                            case Correction.Line: DwgImportTranslationFileLineDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName, _data.LineTranslations); break;
                            case Correction.Pen: DwgImportTranslationFilePenDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName, _data.PenTranslations); break;
                            case Correction.Font: DwgImportTranslationFileFontDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName, _data.FontTranslations); break;
                            case Correction.Layer: DwgImportTranslationFileLayerDialog.ShowDialog(DwgTranslationFileSettingsModel.AssignmentFileName, _data.LayerTranslations); break;
                        }
                    }
                }
            }
        }

        public enum TranslationMode { EXPORT, IMPORT };
        /// <summary>
        /// Holds the leading dot, as ".dte" or ".dta", and is set once in the constructor.
        /// </summary>
        private string _fileExtension;
        

        /// <summary>
        /// Container to collect translation data for the import.
        /// </summary>
        public class TranslationData
        {
            
            public ImportTranslationFileLinesList LineTranslations { get; set; }
            public ImportTranslationFilePensList PenTranslations { get; set; }
            public ImportTranslationFileFontsList FontTranslations { get; set; }
            public ImportTranslationFileLayersList LayerTranslations { get; set; }
        }
        /// <summary>
        /// Null unless the constructor receives data; when it is set, the file name field is
        /// read-only and the import correction dialogs get the matching list.
        /// </summary>
        private TranslationData _data;

    }
}
