/*
 * Builds a properties dialog for choosing a .pdi assignment file in the mapping folder and for
 * opening sub-dialogs that correct its line, pen, font and layer assignments. Two static entry
 * points create the model, load the stored file name through the value mapper, show the dialog and
 * act on OK. State lives in static members that the nested correction fields read: the current
 * file path, the mode, the map for that file and the maps edited for files chosen earlier.
 * UpdateModel swaps these maps when the file name changes, and only the generic entry point writes
 * them to disk, after OK.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
    class PdfImportTranslationFileSettingsModel : StrakonPropertiesModel {

        /// <summary>
        /// Full path of the selected .pdi file, set by UpdateModel from the name field. The
        /// correction fields edit this path and OK writes to it. The constructor does not reset it.
        /// </summary>
        public static string AssignmentFilePath { get; private set; }
        /// <summary>
        /// Map for the current file. In generic mode the first correction field opened loads it
        /// from XML, and each sub-dialog then works on the same object. Null means nothing has been
        /// loaded for the current file yet.
        /// </summary>
        protected static PdfStrakonMapType PSMapFromFile { get; private set; }

        /// <summary>
        /// The maps edited for the files chosen before the current one, by path, saved with it on OK.
        /// </summary>
        private static readonly Dictionary<string, PdfStrakonMapType> EditedPSMaps = new Dictionary<string, PdfStrakonMapType>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Map handed in by ShowAfterPdfImportDialog. In that mode the sub-dialogs get this object
        /// instead of anything read from disk.
        /// </summary>
        protected static PdfStrakonMapType NotSavedPSMap { get; private set; }

        /// <summary>
        /// Chooses between the generic path, which loads and saves files, and the after-import
        /// path, which works on NotSavedPSMap and locks the file name field.
        /// </summary>
        public static ModeFlag Mode { get; private set; }

        /// <summary>
        /// Selects which of the four sub-dialogs a correction field opens.
        /// </summary>
        public enum Correction {
            Line,
            Pen,
            Font,
            Layer,
        }

        public class PdfImportTranslationFileSettingsValueMapper : StrakonValueMapper {
            private readonly PdfImportTranslationFileSettingsModel _model;

            public PdfImportTranslationFileSettingsValueMapper(PdfImportTranslationFileSettingsModel model) {
                _model = model;
            }

            /// <summary>
            /// Binds the file name field to one stored value, with standard as its default.
            /// GetValues reads it before the dialog and PutValues writes it after OK.
            /// </summary>
            protected override System.Collections.Generic.IEnumerable<IValueMapping> GetMappings() {
                yield return Mapping(
                    _model.AssignmentFile.FileName,
                    StrasysVor("CHR__VAL", "PDI-Datei", "standard"),
                    QuotedString);
            }
        }

        private AssignmentFileFields AssignmentFile = new AssignmentFileFields();

        public class AssignmentFileFields {
            public TextWithFavoritesAndActionsField FileName;
            public PdfTranslationFileCorrectionField Lines;
            public PdfTranslationFileCorrectionField Pens;
            public PdfTranslationFileCorrectionField Fonts;
            public PdfTranslationFileCorrectionField Layer;
        }

        /// <summary>
        /// Mode, PSMapFromFile and EditedPSMaps are static, so building a model resets them for every
        /// open field and dialog. Only one of these dialogs should be active at a time.
        /// </summary>
        private PdfImportTranslationFileSettingsModel(ModeFlag mode) {
            Mode = mode;
            PSMapFromFile = null;
            EditedPSMaps.Clear();
            InitFields();
        }

        private void InitFields() {
            var builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(out PropertiesCategory category, PdfImportTranslationFileSettingsString.AssignmentFile, PdfImportTranslationFileSettingsString.AssignmentFileHelp);

            // After an import the file name is shown, but the field is disabled and cannot be
            // edited.
            if (Mode == ModeFlag.UseAfterPdfImport) {
                builder.TextWithFavoritesAndActionsField(out AssignmentFile.FileName,
                    PdfImportTranslationFileSettingsString.FileName,
                    PdfImportTranslationFileSettingsString.FileNameHelp,
                    new ActionDescriptor(IconId12X12.openfile,
                    new Action(RunOpenFileDialog)),
                    GetPdiFiles()).WithEditable(false).WithEnabled(false);
            } else {
                builder.TextWithFavoritesAndActionsField(out AssignmentFile.FileName,
                    PdfImportTranslationFileSettingsString.FileName,
                    PdfImportTranslationFileSettingsString.FileNameHelp,
                    new ActionDescriptor(IconId12X12.openfile,
                    new Action(RunOpenFileDialog)),
                    GetPdiFiles());
            }

            // The four correction fields share the root category and differ only in the sub-dialog
            // they open.
            AssignmentFile.Lines = new PdfTranslationFileCorrectionField(category,
                PdfImportTranslationFileSettingsString.Lines,
                PdfImportTranslationFileSettingsString.LinesHelp,
                Correction.Line);
            AssignmentFile.Pens = new PdfTranslationFileCorrectionField(category,
                PdfImportTranslationFileSettingsString.Pens,
                PdfImportTranslationFileSettingsString.PensHelp,
                Correction.Pen);
            AssignmentFile.Fonts = new PdfTranslationFileCorrectionField(category,
                PdfImportTranslationFileSettingsString.Fonts,
                PdfImportTranslationFileSettingsString.FontsHelp,
                Correction.Font);
            AssignmentFile.Layer = new PdfTranslationFileCorrectionField(category,
                PdfImportTranslationFileSettingsString.Layer,
                PdfImportTranslationFileSettingsString.LayerHelp,
                Correction.Layer);
        }

        public void RunOpenFileDialog() {
            // The dialog starts at the current name inside the mapping folder, e.g. the name abc
            // gives <mapping folder>\abc.pdi.
            string filename = System.IO.Path.Combine(GetMappingFolderPath(), AssignmentFile.FileName.Value + ".pdi");

            const string xmlFilter = "{0} (*.pdi)|*.pdi";

            string filters = string.Format(xmlFilter, PdfImportTranslationFileSettingsString.Filter);
            bool val = FileDialogUtils.ShowOpenFileDialog(
                PdfImportTranslationFileSettingsString.OpenPdiFile, // Title
                ref filename,                                       // Filename
                filters,                                            // Filters
                1                                                   // Starting filter
            );

            // Favorites are refreshed whether or not the dialog was confirmed, so .pdi files added
            // to the folder meanwhile appear in the list.
            AssignmentFile.FileName.Favorites = GetPdiFiles();

            if (val == true) {
                // Only the name is kept, without folder or extension, and MakePdiFilePath later
                // resolves it inside the mapping folder, whichever folder the file was picked
                // from.
                AssignmentFile.FileName.Value = System.IO.Path.GetFileNameWithoutExtension(filename);
            }
        }

        public ListFieldOptions<string> GetPdiFiles() {
            var result = new ListFieldOptions<string>();
            // Only the top level of the mapping folder is searched. Directory.GetFiles throws if
            // that folder does not exist.
            var files = System.IO.Directory.GetFiles(GetMappingFolderPath(), "*.pdi", System.IO.SearchOption.TopDirectoryOnly);

            foreach (var filepath in files) {
                var filename = System.IO.Path.GetFileNameWithoutExtension(filepath);
                // The bare file name serves as both the stored value and the displayed text.
                result.Add(filename, null, filename);
            }
            return result;
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason) {
            base.UpdateModel(updateReason);
            if (AssignmentFile.FileName.Changed) {
                // The edits of the file chosen so far are kept for OK.
                if (PSMapFromFile != null)
                    EditedPSMaps[AssignmentFilePath] = PSMapFromFile;
                // This must come after the previous map is stored, because that entry is keyed by
                // the old AssignmentFilePath. Example: after editing a and then choosing b, a's
                // map is stored under the path of a.pdi and PSMapFromFile ends up null.
                AssignmentFilePath = MakePdiFilePath(AssignmentFile.FileName.Value);

                bool fileAlreadyExists = false;
                ListFieldOptions<string> items = AssignmentFile.FileName.Favorites;

                // The name is matched against the current list, ignoring letter case. A name not
                // found in the list counts as new.
                foreach (var item in items) {
                    fileAlreadyExists |= string.Equals(AssignmentFile.FileName.Value, item.Value, StringComparison.OrdinalIgnoreCase);
                }

                // A new name gets a copy of standard.pdi as its starting content and is added to
                // the list. If standard.pdi is missing, no file is created and the name is not
                // added. File.Copy without overwrite throws if the target already exists, e.g. a
                // file that is in the folder but not in the current list.
                if (!fileAlreadyExists) {
                    var oldFileName = MakePdiFilePath("standard");
                    if (System.IO.File.Exists(oldFileName)) {
                        System.IO.File.Copy(oldFileName, AssignmentFilePath);
                        items.Add(AssignmentFile.FileName.Value, null, AssignmentFile.FileName.Value);
                        AssignmentFile.FileName.Favorites = items;
                    }
                }

                // Takes up the edits kept for the newly selected file, else none, so the next editor
                // loads that file instead of the previous one. Taken up, they are kept in
                // PSMapFromFile alone, so OK writes them once.
                if (EditedPSMaps.TryGetValue(AssignmentFilePath, out var editedPSMap))
                    EditedPSMaps.Remove(AssignmentFilePath);
                // editedPSMap is null when no edits were kept, so the next correction field loads
                // the file fresh. The dictionary compares paths ignoring case, so choosing A after
                // a restores the edits kept for a.
                PSMapFromFile = editedPSMap;
            }
        }

        private string MakePdiFilePath(string fileNameWithoutExtension) {
            // .pdi is appended after combining, e.g. abc gives <StrakonDirectory>\mapping\abc.pdi.
            return System.IO.Path.Combine(GetMappingFolderPath(), fileNameWithoutExtension) + ".pdi";
        }

        public string GetMappingFolderPath() {
            return System.IO.Path.Combine(Config.StrakonDirectory, "mapping");
        }

        /// <summary>
        /// Generic entry point. Edits made in the sub-dialogs stay in PSMapFromFile, and in
        /// EditedPSMaps for the files chosen before, and are written to disk only when this dialog
        /// ends with OK.
        /// </summary>
        public static bool ShowSettingsDialog() {
            var model = new PdfImportTranslationFileSettingsModel(ModeFlag.GenericUse);
            PdfImportTranslationFileSettingsValueMapper valueMapper = new PdfImportTranslationFileSettingsValueMapper(model);

            // Fills the file name field with the stored name before the dialog is shown.
            valueMapper.GetValues();

            DialogResult showDialogResult = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, PdfImportTranslationFileSettingsString.PdfImportTranslationFileSettings, "PdfImportTranslationFileSettings", true);

            if (showDialogResult == DialogResult.OK) {
                // Stores the chosen file name for the next time the dialog opens.
                valueMapper.PutValues();

                // Files chosen earlier are written first, then the current one. A file whose map
                // was never loaded is not written.
                foreach (var edited in EditedPSMaps) {
                    PdfStrakonMapType.ToXml(edited.Key, edited.Value);
                }
                if(PSMapFromFile != null) {
                    PdfStrakonMapType.ToXml(AssignmentFilePath, PSMapFromFile);
                }

                return true;
            }
            // On cancel nothing is written, and the kept maps stay in the static members until the
            // next model is built.
            return false;
        }

        public static bool ShowAfterPdfImportDialog(PdfStrakonMapType notSavedPsMap) {
            ModeFlag mode = ModeFlag.UseAfterPdfImport;

            if (notSavedPsMap == null) {
                // With no map there is nothing to edit, so no dialog is shown.
                return false;
            }
            NotSavedPSMap = notSavedPsMap;

            var model = new PdfImportTranslationFileSettingsModel(mode);
            PdfImportTranslationFileSettingsValueMapper valueMapper = new PdfImportTranslationFileSettingsValueMapper(model);

            valueMapper.GetValues();

            DialogResult showDialogResult = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, PdfImportTranslationFileSettingsString.PdfImportTranslationFileSettings, "PdfImportTranslationFileSettings", true);

            // Unlike the generic path, OK neither stores the file name nor writes any file. The
            // only result is the map object the caller passed in, which was handed to the
            // sub-dialogs.
            if (showDialogResult == DialogResult.OK) {
                notSavedPsMap = NotSavedPSMap;
                return true;
            }
            return false;
        }

        public class PdfTranslationFileCorrectionField : DialogField<string> {
            Correction _correctionType;

            public PdfTranslationFileCorrectionField(PropertiesCategory category, string label, string help, Correction correctionType) : base(category, label, help) {
                _correctionType = correctionType;
                Value = "...";
            }

            public override void ShowDialog() {
                // Editing standard.pdi is refused in both modes. The test is a case-sensitive
                // substring match on the full path.
                if (AssignmentFilePath.Contains("standard.pdi")) {
                    NotifyDialog.ShowMessage(PdfImportTranslationFileSettingsString.Report, PdfImportTranslationFileSettingsString.FileStandardPdiCannotBeEdited, NotifyButtonSet.Ok);
                    return;
                }

                if (Mode == ModeFlag.GenericUse) {
                    // The map is loaded once and reused, so work from one sub-dialog is still
                    // there when another opens. UpdateModel clears or replaces it when the file
                    // changes.
                    if (PSMapFromFile == null) {
                        PSMapFromFile = PdfStrakonMapType.FromXml(AssignmentFilePath);
                    }

                    switch (_correctionType) {
                        case Correction.Line:
                            PdfImportTranslationFileLineDialog.ShowDialog(AssignmentFilePath, PSMapFromFile, AssignmentsRangeFlag.LoadAllAssignments);
                            break;

                        case Correction.Pen:
                            PdfImportTranslationFilePenDialog.ShowDialog(AssignmentFilePath, PSMapFromFile, AssignmentsRangeFlag.LoadAllAssignments);
                            break;

                        case Correction.Font:
                            PdfImportTranslationFileFontDialog.ShowDialog(AssignmentFilePath, PSMapFromFile, AssignmentsRangeFlag.LoadAllAssignments);
                            break;

                        case Correction.Layer:
                            PdfImportTranslationFileLayerDialog.ShowDialog(AssignmentFilePath, PSMapFromFile, AssignmentsRangeFlag.LoadAllAssignments);
                            break;
                    }
                }

                // Here the map comes only from the caller and nothing is loaded from
                // AssignmentFilePath, although the path is still passed to the sub-dialog.
                if (Mode == ModeFlag.UseAfterPdfImport) {
                    switch (_correctionType) {
                        case Correction.Line:
                            PdfImportTranslationFileLineDialog.ShowDialog(AssignmentFilePath, NotSavedPSMap, AssignmentsRangeFlag.LoadAllAssignments);
                            break;

                        case Correction.Pen:
                            PdfImportTranslationFilePenDialog.ShowDialog(AssignmentFilePath, NotSavedPSMap, AssignmentsRangeFlag.LoadAllAssignments);
                            break;

                        case Correction.Font:
                            PdfImportTranslationFileFontDialog.ShowDialog(AssignmentFilePath, NotSavedPSMap, AssignmentsRangeFlag.LoadAllAssignments);
                            break;

                        case Correction.Layer:
                            PdfImportTranslationFileLayerDialog.ShowDialog(AssignmentFilePath, NotSavedPSMap, AssignmentsRangeFlag.LoadAllAssignments);
                            break;
                    }
                }
            }
        }
    }
}
