/*
 * Shows the line entries of one DWG export translation file in a grid and writes the edited
 * entries back to the same file when OK is clicked. The constructor reads the AutoCAD line type
 * names and the file's lines through Services.Strakon and wraps the lines in Line rows held in a
 * sortable binding list, which Load then binds to the grid. The cell handlers change those Line
 * objects directly, and each change raises PropertyChanged so the grid redraws the affected cells.
 * Several handlers open a string selection dialog over _autoCadLineTypeNames, which
 * PrepareForStringSelectDlg and CorrectionAfterStringSelectDlg reshape before and after it, so
 * those two calls must stay paired. GetData turns the rows back into a TranslationFileLinesList
 * ordered by line number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DxfExportSetting;

namespace Fensarex.StrakonDialogs
{
    public class DwgExportTranslationFileLineDialog : Dialog
    {
        private SortableBindingList<Line> _bindingList;
        private string _dteFilePath;
        /// <summary>
        /// Filled once in the constructor, then reshaped around each selection dialog; user-typed
        /// names added by PrepareForStringSelectDlg stay in it afterwards.
        /// </summary>
        private string[] _autoCadLineTypeNames;

        private IContainer components;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private ImageColumnEmptyDefault imageColumnEmptyDefault1;
        private DataGridViewTextBoxColumn _numberColumn;
        private ImageColumnEmptyDefault _strakonLineTypeColumn;
        private DataGridViewCheckBoxColumn _useStrakonColumn;
        private DataGridViewTextBoxColumn _autoCadLineTypeColumn;
        private DataGridViewTextBoxColumn _lineTypeFactorColumn;
        private DataGridViewCheckBoxColumn _fromLayerColumn;

        public DwgExportTranslationFileLineDialog(string dteFilePath)
        {
            InitializeComponent();

            LayoutMainControl(_mainPanel);

            AutoFocusControl = _dataGridView;
            _dataGridView.AutoGenerateColumns = false;
            // Only the file name, not the full path, is appended to the caption; the full path is
            // kept for loading and saving.
            Text = Text + @" - " + System.IO.Path.GetFileName(dteFilePath);
            _dteFilePath = dteFilePath;
            _okButton.Click += HandleOkButtonClick;

            Services.Strakon.GetAutoCadLineTypes(out _autoCadLineTypeNames);
            TranslationFileLinesList translationFileLinesList = new TranslationFileLinesList();
            Services.Strakon.GetDwgExportTranslationFileLinesList(_dteFilePath, ref translationFileLinesList);
            // MakeBindingList stores each loaded AutoCadLineType twice, so it also becomes the
            // row's DefaultAutoCadLineType, which the checkbox handlers fall back to when a box is
            // cleared.
            _bindingList = Line.MakeBindingList(translationFileLinesList.Data.ToList());
        }

        private void DwgExportTranslationFileLineDialog_Load(object sender, EventArgs e)
        {
            // The list is fixed to the rows read from the file: rows can be edited but not added
            // or removed.
            _bindingList.AllowNew = false;
            _bindingList.AllowRemove = false;
            _bindingList.AllowEdit = true;

            _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dataGridView.DataSource = _bindingList;
            // These two handlers are attached here, after the data source is set, while the click
            // and validating handlers are wired in InitializeComponent.
            _dataGridView.CellBeginEdit += _dataGridView_CellBeginEdit;
            _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;
        }

        #region DataGridView

        private void _dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // The result of MultiselectPrep is ignored here, unlike in the click handlers, so the
            // factor edit goes ahead whatever it returns.
            if (e.ColumnIndex == _lineTypeFactorColumn.Index)
            {
                _dataGridView.MultiselectPrep(e.RowIndex);
            }
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // Copies the edited row's factor to every selected row. For example, with rows 2, 4
            // and 5 selected and 2.5 typed into row 4, all three get 2.5. If 0 was typed, the
            // setter keeps row 4's old value and that old value is what gets copied.
            if (e.ColumnIndex == _lineTypeFactorColumn.Index)
            {
                foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                {
                    _bindingList[r.Index].LineTypeFactor = _bindingList[e.RowIndex].LineTypeFactor;
                }
            }
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // The AutoCAD line type column is read-only, so a click here is the only way to change
            // it: it opens the selection dialog instead of an editor.
            if (e.ColumnIndex == _autoCadLineTypeColumn.Index)
            {
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                    return;

                // On confirm, setLineTypeFromTypeSelection has already written the chosen name to
                // every selected row; here only the two flags are brought in line with that name.
                if (setLineTypeFromTypeSelection(e.RowIndex))
                {
                    foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                    {
                        _bindingList[r.Index].UseStrakon = false;
                        // Contains is a case-sensitive substring test, so any name holding
                        // "ByLayer" counts as a layer type; the same holds for "STRAKON" below.
                        if (_bindingList[r.Index].AutoCadLineType.Contains("ByLayer"))
                        {
                          _bindingList[r.Index].FromLayer = true;
                        }
                        else
                        {
                          _bindingList[r.Index].FromLayer = false;
                        }
                    }
                }   
                else
                {
                    // On cancel only the clicked row is touched: a STRAKON name there means
                    // UseStrakon must be set again.
                    if (_bindingList[e.RowIndex].AutoCadLineType.Contains("STRAKON"))
                    {
                        _bindingList[e.RowIndex].UseStrakon = true;
                    }
                }
                return;
            }
        }

        private void _dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // The checkbox value is flipped on the bound object rather than through the cell's
            // edit, and flipped back when MultiselectPrep refuses, so a refused click leaves the
            // row unchanged.
            if (e.ColumnIndex == _useStrakonColumn.Index)
            {
                _bindingList[e.RowIndex].UseStrakon = !_bindingList[e.RowIndex].UseStrakon;
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    _bindingList[e.RowIndex].UseStrakon = !_bindingList[e.RowIndex].UseStrakon;
                    return;
                }
                if (_bindingList[e.RowIndex].UseStrakon)
                {
                    foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                    {
                        // The suffix is the line's Number, not its grid position. For example,
                        // line type 3 gets STRAKON_Linetype_3.
                        _bindingList[r.Index].AutoCadLineType = "STRAKON_Linetype_" + _bindingList[r.Index].Number;
                        _bindingList[r.Index].UseStrakon = true;
                        _bindingList[r.Index].FromLayer = false;
                    }
                }
                else
                {
                    _bindingList[e.RowIndex].AutoCadLineType = _bindingList[e.RowIndex].DefaultAutoCadLineType;
                    if (_bindingList[e.RowIndex].AutoCadLineType.Contains("STRAKON"))
                    {
                        if (!setLineTypeFromTypeSelection(e.RowIndex))
                            _bindingList[e.RowIndex].UseStrakon = true;
                    }
                    // FromLayer is only set here, never cleared, so a row keeps FromLayer true if
                    // it already had it.
                    if (_bindingList[e.RowIndex].AutoCadLineType.Contains("ByLayer"))
                    {
                        _bindingList[e.RowIndex].FromLayer = true;
                    }
                    // The clicked row's final state is copied to every selected row, with STRAKON
                    // names rebuilt from each row's own number. For example, if clicked row 3 ends
                    // on STRAKON_Linetype_3, selected row 7 gets STRAKON_Linetype_7; if it ends on
                    // a plain name, row 7 gets that same name.
                    foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                    {
                        if (_bindingList[e.RowIndex].AutoCadLineType.Contains("STRAKON"))
                        {
                            _bindingList[r.Index].AutoCadLineType = "STRAKON_Linetype_" + _bindingList[r.Index].Number;
                        }
                        else
                        {
                            _bindingList[r.Index].AutoCadLineType = _bindingList[e.RowIndex].AutoCadLineType;
                        }
                        _bindingList[r.Index].FromLayer = _bindingList[e.RowIndex].FromLayer;
                        _bindingList[r.Index].UseStrakon = _bindingList[e.RowIndex].UseStrakon;
                    }
                }
            }

            // Mirrors the UseStrakon branch: checking puts every selected row on "ByLayer" with
            // UseStrakon cleared, and unchecking reverts to the loaded type.
            if (e.ColumnIndex == _fromLayerColumn.Index)
            {
                _bindingList[e.RowIndex].FromLayer = !_bindingList[e.RowIndex].FromLayer;
                if (!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    _bindingList[e.RowIndex].FromLayer = !_bindingList[e.RowIndex].FromLayer;
                    return;
                }
                if (_bindingList[e.RowIndex].FromLayer)
                {
                    foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                    {
                        _bindingList[r.Index].AutoCadLineType = "ByLayer";
                        _bindingList[r.Index].UseStrakon = false;
                        _bindingList[r.Index].FromLayer = true;
                    }
                }
                else
                {
                    _bindingList[e.RowIndex].AutoCadLineType = _bindingList[e.RowIndex].DefaultAutoCadLineType;
                    if (_bindingList[e.RowIndex].AutoCadLineType.Contains("ByLayer"))
                    {
                        // The || short-circuits: a cancelled dialog sets FromLayer without testing
                        // the name again. A confirmed pick that still holds "ByLayer" also keeps
                        // FromLayer set, so the box snaps back to checked.
                        if (!setLineTypeFromTypeSelection(e.RowIndex) || _bindingList[e.RowIndex].AutoCadLineType.Contains("ByLayer"))
                        {
                            _bindingList[e.RowIndex].FromLayer = true;
                        }
                    }
                    if (_bindingList[e.RowIndex].AutoCadLineType.Contains("STRAKON"))
                    {
                        _bindingList[e.RowIndex].UseStrakon = true;
                    }

                    // As in the UseStrakon branch, selected rows take the clicked row's type and
                    // flags, with STRAKON names rebuilt per row number.
                    foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                    {
                        if (_bindingList[e.RowIndex].AutoCadLineType.Contains("STRAKON"))
                        {
                            _bindingList[r.Index].AutoCadLineType = "STRAKON_Linetype_" + _bindingList[r.Index].Number;
                        }
                        else
                        {
                            _bindingList[r.Index].AutoCadLineType = _bindingList[e.RowIndex].AutoCadLineType;
                        }
                        _bindingList[r.Index].UseStrakon = _bindingList[e.RowIndex].UseStrakon;
                        _bindingList[r.Index].FromLayer = _bindingList[e.RowIndex].FromLayer;
                    }
                }
            }
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // Only parseability is checked here, using the current culture. A parseable number of
            // 0 or less passes validation and is then dropped by the LineTypeFactor setter.
            if (e.ColumnIndex == _lineTypeFactorColumn.Index)
            {
                double value;
                if (!double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    NotifyDialog.ShowMessage(
                        DwgExportTranslationFileLineStrings.EnterNumber,
                        DwgExportTranslationFileLineStrings.PleaseEnterNumber,
                        NotifyButtonSet.Ok);
                    // Cancelling the validation keeps the cell in edit mode until a number is
                    // entered.
                    e.Cancel = true;
                    return;
                }
            }
        }

        #endregion //DataGridView

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Saving happens before DialogResult is set, so if the Set call throws, the dialog
            // does not close with OK.
            var translationFileLinesList = GetData();
            Services.Strakon.SetDwgExportTranslationFileLinesList(_dteFilePath, ref translationFileLinesList);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the line type selection dialog and returns true only when the user confirms it. On
        /// confirm, the chosen name goes to every selected row, not just rowIndex.
        /// </summary>
        private bool setLineTypeFromTypeSelection(int rowIndex)
        {
            StringSelectionFlags flags = StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            FirstRowStates firstStates = FirstRowStates.ReadyToEdit;

            // Must run before sIDArray is built, so that the IDs 0..n-1 cover the expanded list,
            // marker included.
            PrepareForStringSelectDlg();

            int[] sIDArray = new int[_autoCadLineTypeNames.Length];
            for (int i = 0; i < _autoCadLineTypeNames.Length; i++)
            {
                sIDArray[i] = i;
            }

            // IndexOf gives -1 for names not in the list, such as STRAKON names, which
            // PrepareForStringSelectDlg leaves out. The fallback 1 then points at the first real
            // name after the marker at index 0.
            int[] startSelected = new int[1] { _autoCadLineTypeNames.ToList().IndexOf(_bindingList[rowIndex].AutoCadLineType) };
            if (startSelected[0] == -1)
                startSelected[0] = 1;
            int[] newlySelected = new int[] { };
            if (Exports.ShowStringSelectValueIDialog(DwgExportTranslationFileLineStrings.AutoCadLineTypeSelection, "AutoCadLineTypeSelection",
              sIDArray, _autoCadLineTypeNames, (int)flags, ref startSelected, ref newlySelected, ref firstStates))
            {
                // startSelected[0] holds the dialog's choice. Picking the NewLinetype marker
                // leaves the rows as they were but still counts as a confirm.
                if (!_autoCadLineTypeNames[startSelected[0]].Equals(DwgExportTranslationFileLineStrings.NewLinetype))
                {
                    foreach (DataGridViewRow r in _dataGridView.SelectedRows)
                    {
                        _bindingList[r.Index].AutoCadLineType = _autoCadLineTypeNames[startSelected[0]];
                    }
                }
                // Cleanup runs on both branches, so the marker never stays in the list between
                // dialogs.
                CorrectionAfterStringSelectDlg();
                return true;
            }
            else
            {
                CorrectionAfterStringSelectDlg();
                return false;
            }
        }

        /// <summary>
        /// Builds the list the selection dialog shows. Row types that are non-empty, hold no
        /// "STRAKON" and are not already known are sorted and inserted after "Continuous". For
        /// example, [A, Continuous, B] with row types MYDASH and ALINE becomes [marker, A,
        /// Continuous, ALINE, MYDASH, B].
        /// </summary>
        private void PrepareForStringSelectDlg()
        {
            var autoCadLineTypeNames = _autoCadLineTypeNames.ToList();
            var newLinetypes = new List<string>();
            foreach (var anyLineTypeName in _bindingList)
            {
                if (!anyLineTypeName.AutoCadLineType.Contains("STRAKON") && anyLineTypeName.AutoCadLineType != string.Empty)
                {
                    if (!autoCadLineTypeNames.Contains(anyLineTypeName.AutoCadLineType))
                    {
                        newLinetypes.Add(anyLineTypeName.AutoCadLineType);
                    }
                }
            }
            newLinetypes.Sort();
            var insertIndex = autoCadLineTypeNames.IndexOf("Continuous");
            // Without "Continuous", insertIndex + 1 is 0, so the new names go to the front; both
            // branches make the same call.
            if (insertIndex != -1)
            {
                autoCadLineTypeNames.InsertRange(insertIndex + 1, newLinetypes);
            }
            else
            {
                autoCadLineTypeNames.InsertRange(insertIndex + 1, newLinetypes);
            }
            // The NewLinetype marker at index 0 is why setLineTypeFromTypeSelection uses 1 as its
            // fallback start index.
            autoCadLineTypeNames.Insert(0, DwgExportTranslationFileLineStrings.NewLinetype);

            _autoCadLineTypeNames = autoCadLineTypeNames.ToArray();
        }

        private void CorrectionAfterStringSelectDlg()
        {
            var autoCadLineTypeNames = _autoCadLineTypeNames.ToList();
            // Removes only the marker. Names inserted by PrepareForStringSelectDlg remain, and its
            // Contains check keeps later calls from adding them again.
            if (autoCadLineTypeNames[0].Equals(DwgExportTranslationFileLineStrings.NewLinetype))
            {
                autoCadLineTypeNames.RemoveAt(0);
            }
            else
            {
                // If index 0 is no longer the marker, that first entry is moved to just after
                // "Continuous"; it stays at the front when "Continuous" is missing.
                var temp = autoCadLineTypeNames[0];
                var insertIndex = autoCadLineTypeNames.IndexOf("Continuous");
                if (insertIndex != -1)
                {
                    autoCadLineTypeNames.RemoveAt(0);
                    autoCadLineTypeNames.Insert(insertIndex + 1, temp);
                }
            }
            _autoCadLineTypeNames = autoCadLineTypeNames.ToArray();
        }

        private TranslationFileLinesList GetData()
        {
            TranslationFileLinesList translationFileLinesList = new TranslationFileLinesList();
            List<TranslationFileLine> translationFileLines = new List<TranslationFileLine>();

            _dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            // Sorting by the number column before the loop means the loop reads _bindingList in
            // the order that sort leaves it, so rows are saved by line number and not in the order
            // the user sorted the grid.
            _dataGridView.Sort(_dataGridView.Columns[_numberColumn.Index], ListSortDirection.Ascending);

            foreach (var anyLine in _bindingList)
            {
                TranslationFileLine translationFileLine = new TranslationFileLine();
                // Line maps one-to-one onto TranslationFileLine. DefaultAutoCadLineType and the
                // image are not written back.
                translationFileLine.LineTypeNumber = anyLine.Number;
                translationFileLine.UseStrakon = anyLine.UseStrakon;
                translationFileLine.AutoCadLineType = anyLine.AutoCadLineType;
                translationFileLine.LineTypeFactor = anyLine.LineTypeFactor;
                translationFileLine.FromLayer = anyLine.FromLayer;
                translationFileLines.Add(translationFileLine);
            }
            translationFileLinesList.Data = translationFileLines;
            return translationFileLinesList;
        }
        //---------------------------------------------------------------------------------

        public class Line : INotifyPropertyChanged
        {
            private int _number;
            private bool _useStrakon;
            private string _autoCadLineType;
            /// <summary>
            /// Set only by the six-argument constructor and never changed afterwards; the
            /// parameterless constructor leaves it null.
            /// </summary>
            private string _defaultAutoCadLineType;
            private double _lineTypeFactor;
            private bool _fromLayer;

            /// <summary>
            /// A blank row: number 0, empty type, factor 1 and both flags cleared.
            /// </summary>
            public Line()
            {
                _number = 0;
                _useStrakon = false;
                _autoCadLineType = "";
                _lineTypeFactor = 1;
                _fromLayer = false;
            }

            public Line(int number, bool useStrakon, string autoCadLineType, string defaultAutoCadLineType, double lineTypeFactor, bool fromLayer)
            {
                _number = number;
                _useStrakon = useStrakon;
                _autoCadLineType = autoCadLineType;
                _defaultAutoCadLineType = defaultAutoCadLineType;
                _lineTypeFactor = lineTypeFactor;
                _fromLayer = fromLayer;
            }

            public int Number
            {
                get { return _number; }
                set { _number = value; }
            }

            /// <summary>
            /// Computed from the number on every read and shown in the read-only image column; it
            /// has no backing field.
            /// </summary>
            public Image StrakonLineType
            {
                get { return StrakonLinetypeImages.GetLinetypeImage(_number); }
            }

            public bool UseStrakon
            {
                get { return _useStrakon; }
                set 
                { 
                    _useStrakon = value;
                    OnPropertyChanged("UseStrakon");
                    // The checkbox handlers change UseStrakon, FromLayer and AutoCadLineType
                    // together, so each setter announces all three so the grid redraws every
                    // linked cell.
                    OnPropertyChanged("FromLayer");
                    OnPropertyChanged("AutoCadLineType");
                }
            }
    
            public string AutoCadLineType
            {
                get { return _autoCadLineType; }
                set 
                { 
                    _autoCadLineType = value;
                    OnPropertyChanged("AutoCadLineType");
                }
            }

            public string DefaultAutoCadLineType
            {
                get { return _defaultAutoCadLineType; }
            }

            public double LineTypeFactor
            {
                get { return _lineTypeFactor; }    
                set 
                { 
                    // Values of 0 or less are silently kept out, but the change notice is still
                    // raised so the grid shows the retained value again. For example, with 1.5
                    // stored, typing -2 leaves 1.5 in the cell.
                    if (value > 0)
                    {
                        _lineTypeFactor = value;
                    }
                    OnPropertyChanged("LineTypeFactor");
                }
            }

            public bool FromLayer
            {
                get { return _fromLayer; }  
                set 
                { 
                    _fromLayer = value;
                    OnPropertyChanged("FromLayer");
                    OnPropertyChanged("UseStrakon");
                    OnPropertyChanged("AutoCadLineType");
                }
            }

            /// <summary>
            /// Wraps each loaded entry in a Line, in the order the entries are given.
            /// </summary>
            public static SortableBindingList<Line> MakeBindingList(IList<TranslationFileLine> lines)
            {
                var bindingList = new SortableBindingList<Line>();
                foreach (var anyLine in lines)
                {
                    bindingList.Add(new Line(
                        anyLine.LineTypeNumber, 
                        anyLine.UseStrakon, 
                        anyLine.AutoCadLineType, 
                        anyLine.AutoCadLineType, 
                        anyLine.LineTypeFactor, 
                        anyLine.FromLayer));
                }
                return bindingList;
            }

            private void OnPropertyChanged(string propertyName)
            {
                // Copying the handler check into a local is not done here; the event is read
                // twice.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// Returns true only when the user confirmed with OK, and by then HandleOkButtonClick has
        /// already written the file.
        /// </summary>
        public static bool ShowDialog(string dteFilePath)
        {
            return new DwgExportTranslationFileLineDialog(dteFilePath).ShowDialog() == DialogResult.OK;
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds each column to a Line property through DataPropertyName; the number, image and
        /// AutoCAD type columns are read-only, so those values change only through the click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DwgExportTranslationFileLineDialog));
            _mainPanel = new Panel();
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _numberColumn = new DataGridViewTextBoxColumn();
            _strakonLineTypeColumn = new ImageColumnEmptyDefault();
            _useStrakonColumn = new DataGridViewCheckBoxColumn();
            _autoCadLineTypeColumn = new DataGridViewTextBoxColumn();
            _lineTypeFactorColumn = new DataGridViewTextBoxColumn();
            _fromLayerColumn = new DataGridViewCheckBoxColumn();
            imageColumnEmptyDefault1 = new ImageColumnEmptyDefault();
            _mainPanel.SuspendLayout();
            ((ISupportInitialize)_dataGridView).BeginInit();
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
            _dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                _numberColumn,
                _strakonLineTypeColumn,
                _useStrakonColumn,
                _autoCadLineTypeColumn,
                _lineTypeFactorColumn,
                _fromLayerColumn});
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            _dataGridView.CellClick += _dataGridView_CellClick;
            _dataGridView.CellContentClick += _dataGridView_CellContentClick;
            _dataGridView.CellValidating += _dataGridView_CellValidating;
            // 
            // _numberColumn
            // 
            _numberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _numberColumn.DataPropertyName = "Number";
            resources.ApplyResources(_numberColumn, "_numberColumn");
            _numberColumn.Name = "_numberColumn";
            _numberColumn.ReadOnly = true;
            // 
            // _strakonLineTypeColumn
            // 
            _strakonLineTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _strakonLineTypeColumn.DataPropertyName = "StrakonLineType";
            resources.ApplyResources(_strakonLineTypeColumn, "_strakonLineTypeColumn");
            _strakonLineTypeColumn.Name = "_strakonLineTypeColumn";
            _strakonLineTypeColumn.ReadOnly = true;
            _strakonLineTypeColumn.Resizable = DataGridViewTriState.True;
            // 
            // _useStrakonColumn
            // 
            _useStrakonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _useStrakonColumn.DataPropertyName = "UseStrakon";
            resources.ApplyResources(_useStrakonColumn, "_useStrakonColumn");
            _useStrakonColumn.Name = "_useStrakonColumn";
            // 
            // _autoCadLineTypeColumn
            // 
            _autoCadLineTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _autoCadLineTypeColumn.DataPropertyName = "AutoCadLineType";
            resources.ApplyResources(_autoCadLineTypeColumn, "_autoCadLineTypeColumn");
            _autoCadLineTypeColumn.Name = "_autoCadLineTypeColumn";
            _autoCadLineTypeColumn.ReadOnly = true;
            // 
            // _lineTypeFactorColumn
            // 
            _lineTypeFactorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _lineTypeFactorColumn.DataPropertyName = "LineTypeFactor";
            _lineTypeFactorColumn.FillWeight = 50F;
            resources.ApplyResources(_lineTypeFactorColumn, "_lineTypeFactorColumn");
            _lineTypeFactorColumn.Name = "_lineTypeFactorColumn";
            // 
            // _fromLayerColumn
            // 
            _fromLayerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            _fromLayerColumn.DataPropertyName = "FromLayer";
            resources.ApplyResources(_fromLayerColumn, "_fromLayerColumn");
            _fromLayerColumn.Name = "_fromLayerColumn";
            // 
            // imageColumnEmptyDefault1
            // 
            imageColumnEmptyDefault1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            imageColumnEmptyDefault1.DataPropertyName = "StrakonLineType";
            resources.ApplyResources(imageColumnEmptyDefault1, "imageColumnEmptyDefault1");
            imageColumnEmptyDefault1.Name = "imageColumnEmptyDefault1";
            imageColumnEmptyDefault1.ReadOnly = true;
            imageColumnEmptyDefault1.Resizable = DataGridViewTriState.True;
            imageColumnEmptyDefault1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // DwgExportTranslationFileLineDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ButtonSet = StandardButtonSets.OkCancel;
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "DwgExportTranslationFileLineDialog";
            Load += DwgExportTranslationFileLineDialog_Load;
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            ((ISupportInitialize)_dataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
