/*
 * Lets the user map the AutoCAD pen colours of a DWG import translation file onto Strakon pens.
 * Each row is a Pen object and shows four things: the AutoCAD colour number, a swatch of its RGB
 * value, the assigned Strakon pen's line weight and that pen's colour swatch. The last two are
 * looked up through Services.Strakon each time they are read. The base dialog calls GetNewValue,
 * which opens the Strakon pen dialog, and SetNewValue to store the new number. On OK,
 * GetAssignments copies the numbers into the ImportTranslationFilePen objects, and ShowDialog
 * saves the default pen number, and in one overload the pens as well.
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
    class DwgImportTranslationFilePenDialog : ImportTranslationFileDialog
    {
        private const int _acadPenNumberColumnIndex = 0;
        private const int _acadPenColorColumnIndex = 1;
        private const int _strakonPenWidthColumnIndex = 2;
        private const int _strakonPenColorColumnIndex = 3;

        public DwgImportTranslationFilePenDialog(string dtaFilePath, int defaultValue)
          : base(defaultValue, Mode.PEN)
        {
            InitDataGridViewColumns();
            Text = ImportTranslationFileStrings.PenSettings + " - " + Path.GetFileName(dtaFilePath);
            _bindingList = new SortableBindingList<Pen>();
            // Only the width column is listed as editable; both swatches are derived from pen
            // data.
            _editableColumnIndices = new List<int> { _strakonPenWidthColumnIndex };
        }

        /// <summary>
        /// Builds four columns in the order of the index constants. The two swatch columns have
        /// empty headers and centred content. Each column's second argument matches the name of the
        /// Pen property it shows.
        /// </summary>
        private void InitDataGridViewColumns()
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            columns.Add(CreateDataGridViewColumn(
                "_acadPenNumberColumn", "AcadPenNumber",
                ImportTranslationFileStrings.AcadPenNumber, new DataGridViewTextBoxCell(), -1));
            columns.Add(CreateDataGridViewColumn(
                "_acadPenColorColumn", "AcadPenColorImage",
                string.Empty, new ImageCellEmptyDefault(), -1));
            columns[_acadPenColorColumnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columns.Add(CreateDataGridViewColumn(
                "_strakonPenWidthColumn", "AssignedStrakonPenWidth",
                ImportTranslationFileStrings.StrakonPenNumber, new DataGridViewTextBoxCell(), -1));
            columns.Add(CreateDataGridViewColumn(
                "_strakonPenColorColumn", "AssignedStrakonPenColorImage",
                string.Empty, new ImageCellEmptyDefault(), -1));
            columns[_strakonPenColorColumnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            InitDataGridViewColumns(columns);
        }

        private void FillBindingList(ImportTranslationFilePensList penList)
        {
            foreach (ImportTranslationFilePen penData in penList.Data)
            {
                _bindingList.Add(new Pen(penData));
            }
        }

        /// <summary>
        /// Seeds the pen dialog with the row's current pen number. The picked number comes back
        /// through the ref, and the dialog's bool is returned unchanged.
        /// </summary>
        protected override bool GetNewValue(int valueIndex, out int value)
        {
            value = (_bindingList[valueIndex] as Pen).AssignedStrakonPenNumber;
            return Services.Strakon.ShowPenDialog(ref value);
        }

        /// <summary>
        /// Skips the assignment when the number is unchanged, so no change notifications are
        /// raised.
        /// </summary>
        protected override void SetNewValue(int valueIndex, int value)
        {
            if (value != (_bindingList[valueIndex] as Pen).AssignedStrakonPenNumber)
            {
                (_bindingList[valueIndex] as Pen).AssignedStrakonPenNumber = value;
            }
        }   

        private void GetAssignments()
        {
            foreach (Pen pen in _bindingList)
            {
                pen.FromViewToModel();
            }
        }

        /// <summary>
        /// On OK, saves the edited pen list and the default pen number held by the dialog's
        /// settings model.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath)
        {
            ImportTranslationFilePensList penList = new ImportTranslationFilePensList();
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Services.Strakon.GetDwgImportTranslationFilePensList(dtaFilePath, ref penList);
            Services.Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);

            DwgImportTranslationFilePenDialog dialog = new DwgImportTranslationFilePenDialog(
                dtaFilePath, defaults.PenNumber);
            dialog.FillBindingList(penList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
              Services.Strakon.SetDwgImportTranslationFilePensList(dtaFilePath, ref penList);
              defaults.PenNumber = dialog._settingsModel.DefaultValue;
              Services.Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }
            return true;
        }

        /// <summary>
        /// The caller's list receives the edits through the row objects; only the defaults are
        /// written to the file.
        /// </summary>
        public static bool ShowDialog(string dtaFilePath, ImportTranslationFilePensList penList)
        {
            TranslationFileDefaults defaults = new TranslationFileDefaults();
            Services.Strakon.GetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);

            DwgImportTranslationFilePenDialog dialog = new DwgImportTranslationFilePenDialog(dtaFilePath, defaults.PenNumber);
            dialog.FillBindingList(penList);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetAssignments();
                defaults.PenNumber = dialog._settingsModel.DefaultValue;
                Services.Strakon.SetDwgImportTranslationFileDefaults(dtaFilePath, ref defaults);
            }
            return true;
        }

        /// <summary>
        /// Grid row for one AutoCAD colour. It keeps a reference to its ImportTranslationFilePen,
        /// and FromViewToModel writes only the Strakon pen number back to it.
        /// </summary>
        public class Pen : ImportTranslationFileDataView
        {
            private string _acadPenNumber;
            private int _assignedStrakonPenNumber;
            private ImportTranslationFilePen _data;
            [Browsable(false)]
            public ImportTranslationFilePen Data { get { return _data; } }
            public string AcadPenNumber { get { return _acadPenNumber; } }
            /// <summary>
            /// Builds a new 15 by 15 bitmap on every read and fills it with the AutoCAD colour
            /// taken from the packed RGB integer.
            /// </summary>
            public Image AcadPenColorImage
            {
                get
                {
                    Bitmap image = new Bitmap(15, 15);
                    Graphics g = Graphics.FromImage(image);
                    // AutoCadRgb is read as 0xRRGGBB. For 0x3366CC, red is 0x330000 / 0x10000 =
                    // 0x33 (51), green is 0x6600 / 0x100 = 0x66 (102) and blue is 0xCC (204).
                    int red = (_data.AutoCadRgb & 0xFF0000) / 0x10000;
                    int green = (_data.AutoCadRgb & 0x00FF00) / 0x100;
                    int blue = (_data.AutoCadRgb & 0x0000FF);
                    Brush brush = new SolidBrush(Color.FromArgb(red, green, blue));
                    g.FillRectangle(brush, 0, 0, 15, 15);
                    return image;
                }
            }
            /// <summary>
            /// Swatch of the assigned Strakon pen's colour, looked up on every read. When
            /// GetColorOfPen reports failure, the bitmap is filled transparent so the cell looks
            /// empty.
            /// </summary>
            public Image AssignedStrakonPenColorImage
            {
                get
                {
                    int red;
                    int green;
                    int blue;
                    bool colorStatus = Services.Strakon.GetColorOfPen(_assignedStrakonPenNumber, out red, out green, out blue);
                    Bitmap image = new Bitmap(15, 15);
                    Graphics g = Graphics.FromImage(image);
                    Brush brush = colorStatus ? new SolidBrush(Color.FromArgb(red, green, blue)) : Brushes.Transparent;
                    g.FillRectangle(brush, 0, 0, 15, 15);
                    return image;
                }
            }
            /// <summary>
            /// Text for the editable column: the line weight with two decimals, then the pen number
            /// in brackets. For example, weight 0.35 and pen 7 give "0.35 (7)", with the current
            /// culture's decimal separator. Returns an empty string when the weight lookup fails.
            /// </summary>
            public string AssignedStrakonPenWidth
            {
                get
                {
                    double w;
                    if (Services.Strakon.GetLineWeightOfPen(_assignedStrakonPenNumber, out w))
                    {
                        return string.Format("{0:F2} ({1})", w, _assignedStrakonPenNumber);
                    }
                    return "";
                }
            }

            /// <summary>
            /// Hidden from property lists, because the grid shows the pen through the width text
            /// and the swatch. The setter raises AssignedStrakonPenWidth so that bound cell is read
            /// again.
            /// </summary>
            [Browsable(false)]
            public int AssignedStrakonPenNumber
            {
                get { return _assignedStrakonPenNumber; }
                set
                {
                    _assignedStrakonPenNumber = value;
                    OnPropertyChanged("AssignedStrakonPenWidth");
                    OnPropertyChanged("StrakonPenColorImage");
                }
            }

            public Pen(ImportTranslationFilePen data)
            {
                _data = data;
                _acadPenNumber = data.AutoCadColorNumber;
                _assignedStrakonPenNumber = data.StrakonPenNumber;
            }

            public void FromViewToModel()
            {
                _data.StrakonPenNumber = _assignedStrakonPenNumber;
            }
        }
    }
}
