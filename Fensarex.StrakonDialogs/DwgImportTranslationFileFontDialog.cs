/*
 * Shows the fonts of a DWG import translation file and lets the user assign a Strakon font number
 * to each AutoCAD font and style pair, plus a default font. Each ImportTranslationFileFont is
 * wrapped in a Font row whose name columns are fixed and whose Strakon font column is the only
 * editable one. The base dialog drives edits through GetNewValue and SetNewValue. Changes stay in
 * the rows until OK; then GetAssignments copies every row's number into its wrapped record, and
 * ShowDialog writes the results back through Strakon.
 */
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using System.Windows.Forms;
using System.Drawing;

using SysDrawing = System.Drawing;

using Fensarex.StrakonInterfaces.DxfImportSetting;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs
{
    public class DwgImportTranslationFileFontDialog : ImportTranslationFileDialog
    {
        /// <summary>
        /// Row view over one file record. The assigned number is held apart from the record and
        /// copied into it only by FromViewToModel, which runs only after OK, so cancelling leaves
        /// the records untouched.
        /// </summary>
        public class Font : ImportTranslationFileDataView
        {
            private string _autoCadFontName;
            private string _autoCadStyleName;
            private int _assignedStrakonFontNumber;

            private ImportTranslationFileFont _data;

            [System.ComponentModel.Browsable(false)]
            private ImportTranslationFileFont Data
            {
                get { return _data; }
            }

            public string AutoCadFontName
            {
                get
                {
                    return _autoCadFontName;
                }
            }

            public string AutoCadStyleName
            {
                get
                {
                    return _autoCadStyleName;
                }
            }

            /// <summary>
            /// Looked up from Strakon on every read, so the shown name follows the current number.
            /// </summary>
            public string AssignedStrakonFontName
            {
                get
                {
                    return Strakon.GetFont(_assignedStrakonFontNumber);
                }
            }

            /// <summary>
            /// Hidden from grid column generation because the grid shows the name instead; the
            /// setter therefore announces a change of AssignedStrakonFontName to get that cell
            /// redrawn.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int AssignedStrakonFontNumber
            {
                get { return _assignedStrakonFontNumber; }
                set
                {
                    _assignedStrakonFontNumber = value;

                    OnPropertyChanged("AssignedStrakonFontName");
                }
            }

            public Font(ImportTranslationFileFont font)
            {
                _data = font;

                _autoCadFontName = font.AutoCadFontName;
                _autoCadStyleName = font.AutoCadStyleName;
                _assignedStrakonFontNumber = font.FontNumber;
            }

            /// <summary>
            /// Sets all values in the underlying Data object according to the current settings.
            /// </summary>
            public void FromViewToModel()
            {
                // Without a wrapped record there is nothing to write.
                if (Data == null)
                {
                    return;
                }

                Data.FontNumber = _assignedStrakonFontNumber;
            }
        }

        /// <summary>
        /// Column positions in the order InitDataGridViewColumns adds them; reordering those
        /// columns means updating these indices and the editable list.
        /// </summary>
        private const int _acadFontStyleColumnIndex = 0;
        private const int _acadFontNameColumnIndex = 1;
        private const int _strakonFontNameColumnIndex = 2;

        public DwgImportTranslationFileFontDialog(string dtaFilePath, int defaultValue) : base(defaultValue, Mode.FONT)
        {
            InitDataGridViewColumns();

            Text = ImportTranslationFileStrings.FontSettings + " - " + System.IO.Path.GetFileName(dtaFilePath);

            _bindingList = new SortableBindingList<Font>();

            // Only the Strakon font column takes edits; the AutoCAD name and style stay read-only.
            _editableColumnIndices = new List<int>() { _strakonFontNameColumnIndex };
        }

        private void InitDataGridViewColumns()
        {
            List<DataGridViewColumn> gridColumns = new List<DataGridViewColumn>();

            gridColumns.Add(CreateDataGridViewColumn("_acadFontStyleColumn", "AutoCadStyleName", ImportTranslationFileStrings.AcadFontStyle, new DataGridViewTextBoxCell(), -1));
            gridColumns.Add(CreateDataGridViewColumn("_acadFontNameColumn", "AutoCadFontName", ImportTranslationFileStrings.AcadFontName, new DataGridViewTextBoxCell(), -1));
            gridColumns.Add(CreateDataGridViewColumn("_strakonFontNameColumn", "AssignedStrakonFontName", ImportTranslationFileStrings.StrakonFont, new DataGridViewTextBoxCell(), -1));

            InitDataGridViewColumns(gridColumns);
        }

        /// <summary>
        /// fill the bindingList
        /// </summary>
        private void FillBindingList(ImportTranslationFileFontsList fontsList)
        {
            foreach (ImportTranslationFileFont item in fontsList.Data)
            {
                _bindingList.Add(new Font(item));
            }
        }

        /// <summary>
        /// Opens the font picker seeded with the row's current number and returns the picker's
        /// result; value carries the picker's choice back.
        /// </summary>
        protected override bool GetNewValue(int valueIndex, out int value)
        {
            value = (_bindingList[valueIndex] as Font).AssignedStrakonFontNumber;
            return Exports.ShowFontSelectionDialog(ref value);
        }

        /// <summary>
        /// Assigns only a different number, so an unchanged choice raises no change notice.
        /// </summary>
        protected override void SetNewValue(int valueIndex, int value)
        {
            if (value != (_bindingList[valueIndex] as Font).AssignedStrakonFontNumber)
            {
                (_bindingList[valueIndex] as Font).AssignedStrakonFontNumber = value;
            }
        }

        private void GetAssignments()
        {
            foreach (Font item in _bindingList)
            {
                item.FromViewToModel();
            }
        }

        /// <summary>
        /// Reads fonts and defaults from the file and opens the dialog with the file's default
        /// font. On OK it writes the updated font list and the dialog's default font back. Returns
        /// true whether or not the user confirmed.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath)
        {
            ImportTranslationFileFontsList fontsList = new ImportTranslationFileFontsList();
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Strakon.GetDwgImportTranslationFileFontsList(dtaFilePath, ref fontsList);
            Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            DwgImportTranslationFileFontDialog dialog = new DwgImportTranslationFileFontDialog(dtaFilePath, defaults.FontNumber);
            dialog.FillBindingList(fontsList);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
                Strakon.SetDwgImportTranslationFileFontsList(dtaFilePath, ref fontsList);
                defaults.FontNumber = dialog._settingsModel.DefaultValue;
                Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }

            return true;
        }

        /// <summary>
        /// For a font list the caller already holds: on OK GetAssignments writes each row's number
        /// into its wrapped record, but only the defaults are written to the file here. Also
        /// returns true in every case.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath, ImportTranslationFileFontsList fontsList)
        {
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            DwgImportTranslationFileFontDialog dialog = new DwgImportTranslationFileFontDialog(dtaFilePath, defaults.FontNumber);
            dialog.FillBindingList(fontsList);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
                defaults.FontNumber = dialog._settingsModel.DefaultValue;
                Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }

            return true;
        }
    }
}
