/*
 * Lets the user map each AutoCAD line type in a DWG import translation file onto a Strakon line
 * type, which is shown as a preview image. The constructor builds the two grid columns and lists
 * only the Strakon column as editable. The base dialog calls GetNewValue to open the line type
 * picker and SetNewValue to store the pick in the row's Line object. On OK, GetAssignments copies
 * each row's number into its ImportTranslationFileLine. ShowDialog then saves the default line
 * type number, and in one overload the lines as well, through Services.Strakon.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DxfImportSetting;

namespace Fensarex.StrakonDialogs
{
    public class DwgImportTranslationFileLineDialog : ImportTranslationFileDialog
    {
        private const int _acadLineTypeColumnIndex = 0;
        private const int _strakonLineTypeColumnIndex = 1;

        public DwgImportTranslationFileLineDialog(string dtaFilePath, int defaultValue)
          : base(defaultValue, Mode.LINE)
        {
            InitDataGridViewColumns();
            Text = ImportTranslationFileStrings.LineSettings + " - " + Path.GetFileName(dtaFilePath);
            _bindingList = new SortableBindingList<Line>();
            _editableColumnIndices = new List<int> { _strakonLineTypeColumnIndex };
        }

        /// <summary>
        /// Columns are added in the order the index constants expect, so
        /// columns[_strakonLineTypeColumnIndex] is the image column. Each column's second argument
        /// matches the name of the Line property it shows.
        /// </summary>
        private void InitDataGridViewColumns()
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            columns.Add(CreateDataGridViewColumn(
                "_acadLineTypeColumn", "AcadLineType",
                ImportTranslationFileStrings.AcadLineTypeName, new DataGridViewTextBoxCell(), -1));
            columns.Add(CreateDataGridViewColumn(
                "_strakonLineTypeColumn", "StrakonLineType",
                ImportTranslationFileStrings.StrakonLineType, new ImageCellEmptyDefault(), -1));
            columns[_strakonLineTypeColumnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            InitDataGridViewColumns(columns);
        }

        /// <summary>
        /// Appends without clearing first, so it relies on the fresh list the constructor made.
        /// </summary>
        private void FillBindingList(ImportTranslationFileLinesList linesList)
        {
            foreach (ImportTranslationFileLine lineData in linesList.Data)
            {
                _bindingList.Add(new Line(lineData));
            }
        }

        /// <summary>
        /// Starts from the row's current number and passes it both as the initial selection and as
        /// the ref that receives the pick. The picker's bool is returned unchanged.
        /// </summary>
        protected override bool GetNewValue(int valueIndex, out int value)
        {
            value = (_bindingList[valueIndex] as Line).StrakonLineTypeNumber;
            return Exports.ShowLineTypeSelectDialog(value, ref value);
        }

        /// <summary>
        /// Assigns only when the value really changes, so picking the same type again raises no
        /// PropertyChanged and the preview is not redrawn.
        /// </summary>
        protected override void SetNewValue(int valueIndex, int value)
        {
                if (value != (_bindingList[valueIndex] as Line).StrakonLineTypeNumber)
                {
                    (_bindingList[valueIndex] as Line).StrakonLineTypeNumber = value;
                }
        }

        private void GetAssignments()
        {
            foreach (Line line in _bindingList)
            {
                line.FromViewToModel();
            }
        }

        /// <summary>
        /// On OK, the lines and the defaults are both written back; the default number is the one
        /// held by the dialog's settings model when it closed.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath)
        {
            ImportTranslationFileLinesList linesList = new ImportTranslationFileLinesList();
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Services.Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            Services.Strakon.GetDwgImportTranslationFileLinesList(dtaFilePath, ref linesList);

            DwgImportTranslationFileLineDialog dialog = new DwgImportTranslationFileLineDialog(
                dtaFilePath, defaults.LineTypeNumber);
            dialog.FillBindingList(linesList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
              Services.Strakon.SetDwgImportTranslationFileLinesList(dtaFilePath, ref linesList);
              defaults.LineTypeNumber = dialog._settingsModel.DefaultValue;
              Services.Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }
            return true;
        }

        /// <summary>
        /// Edits go into the caller's list objects; only the defaults are saved here.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath, ImportTranslationFileLinesList linesList)
        {
          TranslationFileDefaults defaults = new TranslationFileDefaults();
          Services.Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
          DwgImportTranslationFileLineDialog dialog = new DwgImportTranslationFileLineDialog(
              dtaFilePath, defaults.LineTypeNumber);
            dialog.FillBindingList(linesList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
                defaults.LineTypeNumber = dialog._settingsModel.DefaultValue;
                Services.Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }
            return true;
        }

        /// <summary>
        /// Grid row for one line type. It keeps a reference to its ImportTranslationFileLine, and
        /// its image is drawn from the Strakon number each time it is read.
        /// </summary>
        public class Line : ImportTranslationFileDataView
        {
            private string _acadLineType;
            private int _strakonLineTypeNumber;
            private ImportTranslationFileLine _data;
            public string AcadLineType { get { return _acadLineType; } }
            public Image StrakonLineType { get { return StrakonLinetypeImages.GetLinetypeImage(_strakonLineTypeNumber); } }

            /// <summary>
            /// Hidden from property lists, because the grid shows this number through
            /// StrakonLineType. The setter raises a change for StrakonLineType so the bound image
            /// cell is fetched again.
            /// </summary>
            [Browsable(false)]
            public int StrakonLineTypeNumber
            {
                get { return _strakonLineTypeNumber; }
                set
                {
                    _strakonLineTypeNumber = value;
                    OnPropertyChanged("StrakonLineType");
                }
            }

            public Line(ImportTranslationFileLine line)
            {
                _data = line;
                _acadLineType = line.AutoCadLineType;
                _strakonLineTypeNumber = line.StrakonLinetypeNumber;
            }

            public void FromViewToModel()
            {
                _data.StrakonLinetypeNumber = _strakonLineTypeNumber;
            }
        }
    }
}
