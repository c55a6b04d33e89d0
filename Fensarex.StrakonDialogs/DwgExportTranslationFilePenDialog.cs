/*
 * Lets the user edit how each of 255 pens in a DWG export translation file maps to an AutoCAD
 * colour number, and whether the pen takes its colour from the layer. The constructor reads the
 * file's pens through Strakon and pads them to 255 Pen rows, which are bound to the grid on Load.
 * The colour column is read-only: clicking it opens a string-selection list and writes the chosen
 * text to every selected row. A checked or cleared From-layer box is copied to all selected rows.
 * On OK the rows are sorted by pen number, turned back into TranslationFilePen records with
 * prefixed colour text and written to the same file; cancelling writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    public class DwgExportTranslationFilePenDialog : Dialog
    {
        /// <summary>
        /// One grid row. The pen's number, colour index and From-layer flag are stored here, while
        /// line weight and colour swatch are looked up from Strakon by pen number each time the
        /// grid reads them. PropertyChanged is raised only for AutoCadColorNumber, the one value
        /// the dialog changes outside the grid's own cell editing.
        /// </summary>
        public class Pen : INotifyPropertyChanged
        {
            /// <summary>
            /// Text shown and stored for colour number 0; the setter and
            /// GetAutoCadColorNumberWithName both treat 0 and this text as the same value.
            /// </summary>
            public const string ByLayer = "ByLayer";

            /// <summary>
            /// Prefix of the colour text written back to the file, so 7 is saved as this prefix, a
            /// space and 7. It holds no digits, so GetAutoCadColorNumberFormattedForDialog reads
            /// the number back unchanged.
            /// </summary>
            private const string _autoCadColorNumberTextPrefix = "ACAD-Farbnr";

            private int _number;
            /// <summary>
            /// Colour index held as a number: 0 means by layer, and the parameterless constructor
            /// leaves -1.
            /// </summary>
            private int _autoCadColorNumber;
            private bool _fromLayer;

            /// <summary>
            /// The number of the pen. Can also be obtained from the index in the _bindingList (+ 1).
            /// </summary>
            public int Number
            {
                get { return _number; }
                set { _number = value; }
            }

            /// <summary>
            /// The line weight of the pen.
            /// </summary>
            public string Weight
            {
                get
                {
                    double lineWeight;
                    // Formatted with two decimals, e.g. 0.35 gives "0.35" with the current
                    // culture's separator; the cell is empty when Strakon has no weight for this
                    // pen.
                    if (Strakon.GetLineWeightOfPen(_number, out lineWeight))
                    {
                        return string.Format("{0:F2}", lineWeight);
                    }
                    return "";
                }
            }

            /// <summary>
            /// Small image that shows the color.
            /// </summary>
            public Image PenColor
            {
                get
                {
                    int red;
                    int green;
                    int blue;
                    // A new 15 by 15 bitmap is built on every read, filled with the pen's RGB
                    // colour, or transparent when Strakon finds no colour for the pen.
                    bool matchFound = Strakon.GetColorOfPen(_number, out red, out green, out blue);
                    Brush backColor = matchFound ? new SolidBrush(Color.FromArgb(red, green, blue)) : Brushes.Transparent;
                    Bitmap image = new Bitmap(15, 15);
                    var g = Graphics.FromImage(image);
                    g.FillRectangle(backColor, 0, 0, 15, 15);
                    return image;
                }
            }

            /// <summary>
            /// The DXF color number (probably).
            /// </summary>
            public string AutoCadColorNumber
            {
                // The grid text is built from the stored number, e.g. 3 shows as "3" followed by
                // the localized colour name in parentheses.
                get { return GetAutoCadColorNumberWithName(_autoCadColorNumber); }
                set
                {
                    int id;
                    // Only the token before the first space is parsed, so the picker's "3 (name)"
                    // form stores 3. ByLayer stores 0, and text whose first token is not a number
                    // also stores 0, because a failed TryParse yields 0.
                    if (value == ByLayer)
                    {
                        _autoCadColorNumber = 0;
                    }
                    else
                    {
                        int.TryParse(value.Split(' ')[0], out id);

                        _autoCadColorNumber = id;
                    }

                    // when the data grid has focus we need to notify it
                    OnPropertyChanged("AutoCadColorNumber");
                }
            }


            /// <summary>
            /// Manipulated on all pens by checkbox on 255
            /// </summary>
            public bool FromLayer
            {
                get { return _fromLayer; }
                set { _fromLayer = value; }
            }

            public Pen()
            {
                _number = 0;
                _autoCadColorNumber = -1;
                _fromLayer = false;
            }

            public Pen(int number, string autoCadColorNumberText, bool fromLayer)
            {
                _number = number;
                _autoCadColorNumber = GetAutoCadColorNumberFormattedForDialog(autoCadColorNumberText);
                _fromLayer = fromLayer;
            }

            public int GetAutoCadColorNumber()
            {
                return _autoCadColorNumber;
            }

            /// <summary>
            /// Collects every digit of the text wherever it stands and parses them as one number.
            /// "ACAD-Farbnr 12" gives 12 and "1-2" gives 12, while "ByLayer" has no digits and
            /// gives 0. A digit run too long for int fails the parse and also gives 0.
            /// </summary>
            public static int GetAutoCadColorNumberFormattedForDialog(string autoCadColorNumberText)
            {
                string numberText = "";

                foreach (var ch in autoCadColorNumberText.ToCharArray())
                {
                    if (char.IsDigit(ch))
                    {
                        numberText = numberText + ch;
                    }
                }

                if (numberText == "")
                {
                    return 0;
                }

                int autoCadColorNumber = -1;

                int.TryParse(numberText, out autoCadColorNumber);

                return autoCadColorNumber;
            }

            /// <summary>
            /// Inverse used when saving: 0 becomes ByLayer, and any other value becomes the prefix,
            /// a space and the number, e.g. 7 ends in " 7".
            /// </summary>
            public static string GetAutoCadColorNumberFormattedFromDialog(int autoCadColorNumber)
            {
                string numberText = "";

                if (autoCadColorNumber == 0)
                {
                    numberText = ByLayer;
                }
                else
                {
                    numberText = _autoCadColorNumberTextPrefix + " " + autoCadColorNumber.ToString();
                }

                return numberText;
            }

            #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;
            #endregion

            #region PropertyChanged
            /// <summary>
            /// Notify the PropertyChanged event that the given property has changed.
            /// </summary>
            /// <param name="propertyName">Name of the property to notify. Must be a valid property of this transaction!</param>
            private void OnPropertyChanged(string propertyName)
            {
                // With no subscriber, e.g. before the list is bound to the grid, there is nobody
                // to notify.
                if (PropertyChanged == null)
                {
                    return;
                }

                PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, args);
            }
            #endregion

            #region MakeBindingList
            /// <summary>
            /// Makes a list of pens with exactly 255 entries, so that the number of the pen can also be obtained from the index (+1).
            /// </summary>
            /// <param name="pens">Is maybe smaller than 255 entries.</param>
            /// <returns></returns>
            public static SortableBindingList<Pen> MakeBindingList(IList<TranslationFilePen> pens)
            {
                // Always returns exactly 255 rows, and file pens beyond the 255th are not taken.
                // Each index i below the file's pen count copies that file pen as read, keeping
                // its own PenNumber. Every further index gets pen number i + 1, colour number i +
                // 1 and no From-layer flag, so with 10 file pens, rows 11 to 255 default to
                // colours 11 to 255.
                SortableBindingList<Pen> penList = new SortableBindingList<Pen>();
                Pen pen = null;

                for (int penNumberMinusOne = 0; penNumberMinusOne < 255; penNumberMinusOne++)
                {
                    if (penNumberMinusOne < pens.Count)
                    {
                        pen = new Pen(pens[penNumberMinusOne].PenNumber, pens[penNumberMinusOne].AutoCadColorNumber, pens[penNumberMinusOne].FromLayer);
                    }
                    else
                    {
                        pen = new Pen(penNumberMinusOne + 1, (penNumberMinusOne + 1).ToString(), false);
                    }

                    penList.Add(pen);
                }

                return penList;
            }
            #endregion
        }

        /// <summary>
        /// Colour indices 1 to 7 that GetAutoCadColorNumberWithName labels with a localized name;
        /// any other index stays a bare number.
        /// </summary>
        private enum AutoCadColor
        {
            Red = 1,
            Yellow = 2,
            Green = 3,
            Cyan = 4,
            Blue = 5,
            Magenta = 6,
            White = 7
        }

        /// <summary>
        /// Rows shown in the grid: built in the constructor, bound in Load and read again by
        /// GetData on OK.
        /// </summary>
        private SortableBindingList<Pen> _bindingList;
        /// <summary>
        /// File read in the constructor and written back on OK.
        /// </summary>
        private string _dteFilePath;

        public DwgExportTranslationFilePenDialog(string dteFilePath)
        {
            InitializeComponent();

            LayoutMainControl(_mainPanel);
            AutoFocusControl = _dataGridView;

            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Text += " - " + System.IO.Path.GetFileName(dteFilePath);

            _dteFilePath = dteFilePath;

            _okButton.Click += new EventHandler(HandleOkButtonClick);
            _dataGridView.CellValueChanged += new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);

            // Committing a dirty cell at once makes a checkbox toggle raise CellValueChanged
            // immediately rather than when the cell is left, so the From-layer handler can copy it
            // to the other selected rows.
            _dataGridView.CurrentCellDirtyStateChanged += new EventHandler(_dataGridView_CurrentCellDirtyStateChanged);

            // Strakon fills this list by reference from the file; Data is turned into a list so
            // MakeBindingList can index it.
            TranslationFilePensList translationFilePensList = new TranslationFilePensList();
            Strakon.GetDwgExportTranslationFilePensList(_dteFilePath, ref translationFilePensList);
            _bindingList = Pen.MakeBindingList(translationFilePensList.Data.ToList());
        }

        private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_dataGridView.IsCurrentCellDirty)
            {
                _dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void DwgExportTranslationFilePenDialog_Load(object sender, EventArgs e)
        {
            // Rows can be edited but not added or removed, so the list keeps its 255 entries.
            _bindingList.AllowNew = false;
            _bindingList.AllowRemove = false;
            _bindingList.AllowEdit = true;

            _dataGridView.DataSource = _bindingList;
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Because the colour column is read-only, a click here is the only way to change a
            // colour. The picker opens on the clicked row's current text, and the choice is
            // assigned to every selected row; each assignment raises PropertyChanged so the grid
            // redraws it. Nothing changes when MultiselectPrep returns false or the picker is
            // cancelled.
            if (e.ColumnIndex == _autoCadColorNumberColumn.Index)
            {
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    return;
                }

                string newSelectedColor;
                if (!ShowAutoCadColorNumberSelectionDialog(_bindingList[e.RowIndex].AutoCadColorNumber, out newSelectedColor))
                {
                    return;
                }

                foreach (DataGridViewRow selectedRow in _dataGridView.SelectedRows)
                {
                    _bindingList[selectedRow.Index].AutoCadColorNumber = newSelectedColor;
                }
            }
        }

        /// <summary>
        /// "ToLayer" checkbox was modified in the "ByLayer" column.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report negative indices and are skipped, as are changes in any column
            // other than From-layer.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex != _fromLayerColumn.Index)
            {
                return;
            }

            // The handler detaches itself while it writes the new value into the other selected
            // rows, since each of those writes raises CellValueChanged again. It reattaches on
            // both exit paths.
            _dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);
            if (!_dataGridView.MultiselectPrep(e.RowIndex))
            {
                _dataGridView.CellValueChanged += new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);
                return;
            }

            foreach (var selectedRow in _dataGridView.SelectedRows)
            {
                ((DataGridViewRow)selectedRow).Cells[_fromLayerColumn.Index].Value = _dataGridView[e.ColumnIndex, e.RowIndex].Value;
            }

            _dataGridView.CellValueChanged += new DataGridViewCellEventHandler(_dataGridView_CellValueChanged);
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            TranslationFilePensList translationFilePensList = GetData();
            Strakon.SetDwgExportTranslationFilePensList(_dteFilePath, ref translationFilePensList);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Makes DXE objects to save and returns them as a List.
        /// </summary>
        /// <returns></returns>
        private TranslationFilePensList GetData()
        {
            TranslationFilePensList translationFilePensList = new TranslationFilePensList();
            translationFilePensList.Data = new List<TranslationFilePen>();

            // Sorting the bound grid by the number column sorts the underlying binding list, so
            // the pens below are written in ascending pen-number order whichever column the user
            // sorted by.
            _dataGridView.Sort(_dataGridView.Columns[_numberColumn.Index], ListSortDirection.Ascending);

            TranslationFilePen translationFilePen;

            // Starts from the empty list created above; each row appends one record.
            var list = translationFilePensList.Data.ToList();

            foreach (var pen in _bindingList)
            {
                translationFilePen = new TranslationFilePen();
                translationFilePen.PenNumber = pen.Number;
                // The colour is stored as text: 0 becomes ByLayer and 12 becomes the prefix
                // followed by " 12".
                translationFilePen.AutoCadColorNumber = Pen.GetAutoCadColorNumberFormattedFromDialog(pen.GetAutoCadColorNumber());
                translationFilePen.FromLayer = pen.FromLayer;

                list.Add(translationFilePen);
            }

            translationFilePensList.Data = list;

            return translationFilePensList;
        }

        /// <summary>
        /// 0 gives ByLayer, and 1 to 7 give the number followed by the localized name in
        /// parentheses. Any other value, such as 42, gives just the number: the cast accepts values
        /// outside the enum, and the switch then matches no case.
        /// </summary>
        public static string GetAutoCadColorNumberWithName(int autoCadColorNumber)
        {
            if (autoCadColorNumber == 0)
            {
                return Pen.ByLayer;
            }
            var aCeLor = (AutoCadColor)autoCadColorNumber;

            string autoCadColorNumberText = autoCadColorNumber.ToString();
            string colorName = "";

            switch (aCeLor)
            {
                case AutoCadColor.Red:
                    colorName = DwgExportTranslationFilePenStrings.Red;
                    break;
                case AutoCadColor.Yellow:
                    colorName = DwgExportTranslationFilePenStrings.Yellow;
                    break;
                case AutoCadColor.Green:
                    colorName = DwgExportTranslationFilePenStrings.Green;
                    break;
                case AutoCadColor.Cyan:
                    colorName = DwgExportTranslationFilePenStrings.Cyan;
                    break;
                case AutoCadColor.Blue:
                    colorName = DwgExportTranslationFilePenStrings.Blue;
                    break;
                case AutoCadColor.Magenta:
                    colorName = DwgExportTranslationFilePenStrings.Magenta;
                    break;
                case AutoCadColor.White:
                    colorName = DwgExportTranslationFilePenStrings.White;
                    break;
            }

            // An empty localized name also falls back to the bare number.
            if (colorName != "")
            {
                autoCadColorNumberText = autoCadColorNumberText + " (" + colorName + ")";
            }

            return autoCadColorNumberText;
        }

        /// <summary>
        /// Builds 256 choices whose index equals the colour number: index 0 is ByLayer and index n
        /// is the text of colour n. The current value is matched by exact text, so it must have the
        /// same form as these entries; unmatched text preselects ByLayer. The one-element array
        /// carries the selected index into and out of the picker. Returns false and keeps the old
        /// text when the picker is not confirmed.
        /// </summary>
        public static bool ShowAutoCadColorNumberSelectionDialog(string oldSelectedColor, out string newSelectedColor)
        {
            List<string> autoCadColorList = new List<string>();

            autoCadColorList.Add(Pen.ByLayer);
            for (int autoCadColorNumber = 1; autoCadColorNumber < 256; autoCadColorNumber++)
            {
                autoCadColorList.Add(GetAutoCadColorNumberWithName(autoCadColorNumber));
            }

            int[] sel = new int[1];
            sel[0] = autoCadColorList.IndexOf(oldSelectedColor);
            if (sel[0] < 0)
            {
                sel[0] = 0;
            }

            newSelectedColor = oldSelectedColor;

            if (Exports.ShowStringSelectDialog(DwgExportTranslationFilePenStrings.AutoCadColorNumberSelection, "AutoCadColorNumberSelection", autoCadColorList.ToArray(), 4, ref sel))
            {
                newSelectedColor = autoCadColorList[sel[0]];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the user confirmed with OK, after the file has been written.
        /// </summary>
        public static bool ShowDialog(string dteFilePath)
        {
            DwgExportTranslationFilePenDialog dialog = new DwgExportTranslationFilePenDialog(dteFilePath);
            return dialog.ShowDialog() == DialogResult.OK;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind to Pen properties by DataPropertyName; all but From-layer are read-only, so
        /// colour changes go through the CellClick picker.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DwgExportTranslationFilePenDialog));
            _mainPanel = new Panel();
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _numberColumn = new DataGridViewTextBoxColumn();
            _penColumn = new DataGridViewTextBoxColumn();
            _penColorColumn = new ImageColumnEmptyDefault();
            _autoCadColorNumberColumn = new DataGridViewTextBoxColumn();
            _fromLayerColumn = new DataGridViewCheckBoxColumn();
            _mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_dataGridView).BeginInit();
            SuspendLayout();
            // 
            // _mainPanel
            // 
            _mainPanel.Controls.Add(_dataGridView);
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            _dataGridView.AllowAddRow = true;
            _dataGridView.AllowPaste = true;
            _dataGridView.AllowPrint = true;
            resources.ApplyResources(_dataGridView, "_dataGridView");
            _dataGridView.BackgroundColor = SystemColors.Window;
            _dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.Columns.AddRange(new DataGridViewColumn[] { _numberColumn, _penColumn, _penColorColumn, _autoCadColorNumberColumn, _fromLayerColumn });
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            _dataGridView.CellClick += new DataGridViewCellEventHandler(_dataGridView_CellClick);
            // 
            // _numberColumn
            // 
            _numberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _numberColumn.DataPropertyName = "Number";
            resources.ApplyResources(_numberColumn, "_numberColumn");
            _numberColumn.Name = "_numberColumn";
            _numberColumn.ReadOnly = true;
            // 
            // _penColumn
            // 
            _penColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _penColumn.DataPropertyName = "Weight";
            _penColumn.FillWeight = 50F;
            resources.ApplyResources(_penColumn, "_penColumn");
            _penColumn.Name = "_penColumn";
            _penColumn.ReadOnly = true;
            // 
            // _penColorColumn
            // 
            _penColorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _penColorColumn.DataPropertyName = "PenColor";
            resources.ApplyResources(_penColorColumn, "_penColorColumn");
            _penColorColumn.Name = "_penColorColumn";
            _penColorColumn.ReadOnly = true;
            // 
            // _autoCadColorNumberColumn
            // 
            _autoCadColorNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _autoCadColorNumberColumn.DataPropertyName = "AutoCadColorNumber";
            resources.ApplyResources(_autoCadColorNumberColumn, "_autoCadColorNumberColumn");
            _autoCadColorNumberColumn.Name = "_autoCadColorNumberColumn";
            _autoCadColorNumberColumn.ReadOnly = true;
            // 
            // _fromLayerColumn
            // 
            _fromLayerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _fromLayerColumn.DataPropertyName = "FromLayer";
            resources.ApplyResources(_fromLayerColumn, "_fromLayerColumn");
            _fromLayerColumn.Name = "_fromLayerColumn";
            // 
            // DwgExportTranslationFilePenDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ButtonSet = StandardButtonSets.Ok_Cancel;
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "DwgExportTranslationFilePenDialog";
            Load += new EventHandler(DwgExportTranslationFilePenDialog_Load);
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_dataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewTextBoxColumn _numberColumn;
        private DataGridViewTextBoxColumn _penColumn;
        private ImageColumnEmptyDefault _penColorColumn;
        private DataGridViewTextBoxColumn _autoCadColorNumberColumn;
        private DataGridViewCheckBoxColumn _fromLayerColumn;
    }
}
