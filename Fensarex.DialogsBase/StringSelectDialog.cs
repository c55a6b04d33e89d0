/*
 * Shows rows of strings, or a table of text, color-swatch and check-box columns, in a grid inside
 * a dialog, lets the user pick rows, and hands back the values tagged to the chosen rows. The
 * constructor reads StringSelectionFlags to set the selection mode, whether cancelling is
 * possible, the button or button-less layout and the filter panel. Callers then fill the grid with
 * AddTexts or SetTextsAndValues and, once the dialog closes, read the result through Lines,
 * Selected, GetSelectedValues and DeletedValues. A selection requested before the form has loaded
 * is held in _selectedValues and _setSelectedValues and replayed by OnLoad. The first row can pass
 * through an edit cycle tracked by FirstRowState; clicks, current-cell changes and Enter drive it,
 * and it is checked again on close. Header sorting uses per-column comparers, and the sorted
 * column and its order are saved to and restored from settings along with the grid and filter
 * settings.
 */
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using System.Globalization;
using Fensarex.DialogsBase.Controls;
using TextBoxCellStringDigitsComparer = Fensarex.DialogsBase.Controls.DataGridView.TextBoxCellStringDigitsComparer;
using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Fensarex.DialogsBase
{
    // der dataGridView wird an die anderen klassen weitergegeben als DataGridView
    public class StringSelectDialog : Dialog
    {
        /// <summary>
        /// Option bits fixed at construction, except the NoButtons bit, which SwitchDialogLayout
        /// sets and clears. With MultiSelect, the constructor also strips NoButtons and
        /// NavigateByKey.
        /// </summary>
        private StringSelectionFlags _flags;
        /// <summary>
        /// Set by WndProc when the system close command arrives; the FormClosing handler then turns
        /// the result into Cancel.
        /// </summary>
        private bool _cancelNotYetSet;
        /// <summary>
        /// Name of the last header-sorted column, in the "ColumnN" form UpdateColumns gives.
        /// Settings save and restore it.
        /// </summary>
        private string _sortedColumn;
        /// <summary>
        /// Row Tags removed by the Delete key or the context menu, in deletion order. DeletedValues
        /// exposes them, and the table overload of SetTextsAndValues clears them.
        /// </summary>
        private List<object> _deletedValues = new List<object>();
        /// <summary>
        /// Comparer per column index. The key int.MinValue holds the shared default comparer, used
        /// for every column without its own entry; its ColumnIndex is reset before each sort it
        /// performs.
        /// </summary>
        private Dictionary<int, SpecialComparer> _comparerMap;
        private TextBoxCellStringDigitsComparer _sdgc = new TextBoxCellStringDigitsComparer(CultureInfo.InvariantCulture);
        /// <summary>
        /// Cleared by the CancelNotAllowed flag; Escape then no longer cancels a button-less
        /// dialog.
        /// </summary>
        private bool _cancelAllowed = true;
        /// <summary>
        /// Becomes true in OnLoad. Until then the selection setters store their input and defer the
        /// work.
        /// </summary>
        private bool _isFormLoaded;
        /// <summary>
        /// Detects the Mono runtime by whether the type Mono.Runtime can be resolved.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
        /// <summary>
        /// Pending selection and the setter that applies it. Only one can wait at a time, so a
        /// later deferred call replaces an earlier one.
        /// </summary>
        private Array _selectedValues;
        private Action<Array> _setSelectedValues;
        /// <summary>
        /// Records that Enter ended a first-row edit. The end-edit handlers then select row 0 and
        /// reset it to Standard.
        /// </summary>
        private FirstRowEndEditCases _firstRowEndEdit;
        private System.ComponentModel.IContainer components;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private ContextMenuStrip _dgContextMenu;
        private ToolStripMenuItem _deleteRowsToolStripMenuItem;
        private SplitContainer _splitContainer;
        private DataGridViewFilter _dataGridViewFilter;
        /// <summary>
        /// The grid's AllowUserToDeleteRows follows this through the data binding made in the
        /// constructor. It also gates the right-click menu and its delete item.
        /// </summary>
        public bool RowDeleteAllowed { get; set; }
        /// <summary>
        /// True when rows may be deleted but the MultiSelect flag is off. The grid then allows
        /// several rows to be selected for deletion, while the OK button stays enabled only for a
        /// single row.
        /// </summary>
        public bool TempMultiSelectAllowed { get; set; }
        /// <summary>
        /// Stage of the first-row edit cycle. Click, current-cell, end-edit and close handlers move
        /// it between ReadyToEdit, Edit, UsingAllowed and UsingNotAllowed.
        /// </summary>
        public FirstRowStates FirstRowState { get; private set; }
        public bool SortingAllowed { get; set; }
        /// <summary>
        /// Exposes the grid as the plain Windows Forms type.
        /// </summary>
        public System.Windows.Forms.DataGridView DataGridView { get { return _dataGridView; } }

        /// <summary>
        /// Win32 system-command code for closing a window, matched together with WM_SYSCOMMAND in
        /// WndProc.
        /// </summary>
        public const int SC_CLOSE = 0xF060;
        public const int WM_SYSCOMMAND = 0x0112;

        
        /// <summary>
        /// Column sizing modes for UpdateLayout. PrepareDataGridViewLayout derives one from the
        /// sign of the first width entry.
        /// </summary>
        public enum ColumnsLayout
        {
            FillConstantWidth = 0,
            FillPercentWidth,
            FillMinimumWidth,
            DontFill,
        }
        
        /// <summary>
        /// The numbering matches the Type codes the column headers carry: 0 text, 1 color image, 2
        /// check box.
        /// </summary>
        public enum ColumnType
        {
            Text = 0,
            Color,
            Check
        }

        /// <summary>
        /// InitializeComponent has to run first, because every later step configures the controls
        /// it creates. The dialog id is Name + "_" + dlgid; the settings methods compare it with
        /// Name + "_" to skip filter and sort persistence when nothing was appended.
        /// </summary>
        public StringSelectDialog(String title, String dlgid, StringSelectionFlags flags)
        {
            InitializeComponent();
            _flags = flags;
            _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            _dataGridView.TabStop = false;
            _dataGridView.MultiSelect = _flags.HasFlag(StringSelectionFlags.MultiSelect);
            if (_flags.HasFlag(StringSelectionFlags.RowSelect))
            {
                _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                _dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
            _dataGridView.AllowUserToAddRows = false;
            _cancelAllowed = !flags.HasFlag(StringSelectionFlags.CancelNotAllowed);
            if (!_cancelAllowed)
            {
                ControlBox = false;
            }
            _buttonStyle = ButtonStyle.Large;
            Text = title;
            _dialogId = Name + "_" + dlgid;
            ModelessActives = new[] { "AdditionalActionBar" };

            if (_flags.HasFlag(StringSelectionFlags.MultiSelect))
            {
                // Multi-select needs an OK button to finish, so its dialogs always get the button
                // layout, and typed characters do not scroll the grid.
                _flags &= ~(StringSelectionFlags.NoButtons | StringSelectionFlags.NavigateByKey);
            }

            // underConstruction forces the layout to be built even though the old and new
            // NoButtons bits are equal here, since _flags itself is passed in.
            SwitchDialogLayout(_flags, true);

            // Either the filter text box or the grid gets the initial focus.
            if (_flags.HasFlag(StringSelectionFlags.FocusOnFilter))
            {
                AutoFocusControl = _dataGridViewFilter.TextBox;
            }
            else
            {
                AutoFocusControl = _dataGridView;
                _dataGridView.Select();
            }           
            
            // Binding for gridview
            _dataGridView.DataBindings.Add("AllowUserToDeleteRows", this, "RowDeleteAllowed");
            // Row deletion comes from the flag, and the binding above carries it to the grid.
            RowDeleteAllowed = flags.HasFlag(StringSelectionFlags.RowDeleteAllowed);
            TempMultiSelectAllowed = RowDeleteAllowed && !flags.HasFlag(StringSelectionFlags.MultiSelect);
            // Multi-select for deleting is switched on only when buttons are shown. In the
            // button-less layout a single click already closes the dialog.
            if (TempMultiSelectAllowed && !NoButtons)
            {
                _dataGridView.MultiSelect = true;
            }

            // The filter panel stays collapsed unless filtering was requested. InitializeFilter
            // reopens it.
            if (!_flags.HasFlag(StringSelectionFlags.WithFilter))
            {
                _splitContainer.Panel1Collapsed = true;
            }

            // Every column starts sortable, and the default comparer goes under the int.MinValue
            // key so column lookups can fall back to it.
            SortingAllowed = true;
            _comparerMap = new Dictionary<int, SpecialComparer>();
            _comparerMap.Add(int.MinValue, new TextBoxCellStringDigitsComparer(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// FirstRowState is set only after the chained constructor has run, so the whole setup sees
        /// the enum's default value.
        /// </summary>
        public StringSelectDialog(String title, String dlgid, StringSelectionFlags flags, FirstRowStates firstRowState)
            : this(title, dlgid, flags)
        {
            FirstRowState = firstRowState;
        }

        /// <summary>
        /// One text column per string. The first cell becomes current only when there is at least
        /// one row.
        /// </summary>
        public StringSelectDialog(String title, String dlgId, String[] texts, StringSelectionFlags flags) :
            this(title, dlgId, flags)
        {
            _dataGridView.ColumnCount = 1;
            AddTexts(texts);
            if (texts.Length > 0)
            {
                _dataGridView.CurrentCell = _dataGridView[0, 0];
            }
        }

        /// <summary>
        /// The column count comes from the first row, so texts needs at least one row. AddTexts
        /// stops at the first row of a different length.
        /// </summary>
        public StringSelectDialog(String title, String dlgid, String[][] texts, StringSelectionFlags flags) :
            this(title, dlgid, flags)
        {
            _dataGridView.ColumnCount = texts[0].Length;

            AddTexts(texts);

            _dataGridView.CurrentCell = _dataGridView[0, 0];
        }
        /// <summary>
        /// Sizes the columns after the rows are added, using the given layout and per-column
        /// widths.
        /// </summary>
        public StringSelectDialog(String title, String dlgid, String[][] texts, ColumnsLayout layout, double[] widthInPercent, StringSelectionFlags flags) :
            this(title, dlgid, texts, flags)
        {
            UpdateLayout(layout, widthInPercent);
        }

        /// <summary>
        /// Registers a comparer for one column, replacing any earlier one. The uint index is cast
        /// to int to serve as the key.
        /// </summary>
        public void AddComparer(uint columnIndex, SpecialComparer comparer)
        {
            if (_comparerMap.ContainsKey((int)columnIndex))
            {
                _comparerMap[(int)columnIndex] = comparer;
                return;
            }
            _comparerMap.Add((int)columnIndex, comparer);
        }

        /// <summary>
        /// Drops the column's entry, so header sorts on that column fall back to the default
        /// comparer.
        /// </summary>
        public void RemoveComparer(uint columnIndex, SpecialComparer comparer)
        {
            _comparerMap.Remove((int)columnIndex);
        }

        /// <summary>
        /// Works only on a grid with exactly one column. Otherwise it adds nothing and returns
        /// false.
        /// </summary>
        public bool AddTexts(String[] texts)
        {
            if (_dataGridView.ColumnCount != 1)
                return false;

            foreach (String txt in texts)
            {
                _dataGridView.Rows.Add(new Object[] { txt });
            }
            return true;
        }


        /// <summary>
        /// Adds rows until the first one whose length differs from the column count and returns how
        /// many were added. Example: with 2 columns and rows of lengths 2, 2, 3, 2, two rows are
        /// added and 2 is returned.
        /// </summary>
        public int AddTexts(String[][] texts)
        {
            int rowCount = 0;
            foreach (String[] array in texts)
            {
                if (_dataGridView.ColumnCount != array.Length) 
                    return rowCount;

                _dataGridView.Rows.Add(array);
                rowCount++;
            }
            return rowCount;
        }

        /// <summary>
        /// Selected cells as points, with X the column and Y the row, in the order of
        /// SelectedCells. The setter replaces the selection in multi-select mode; otherwise it only
        /// makes the first point current.
        /// </summary>
        public Point[] Selected
        {
            get
            {
                Point[] selectedCells = new Point[_dataGridView.SelectedCells.Count];
                int cellsCounter = 0;
                foreach (DataGridViewCell selectedCell in _dataGridView.SelectedCells)
                {
                    selectedCells[cellsCounter++] = new Point(selectedCell.ColumnIndex, selectedCell.RowIndex);
                }
                return selectedCells;
            }
            set
            {
                if (_dataGridView.MultiSelect)
                {
                    _dataGridView.ClearSelection();
                    foreach (Point pt in value)
                    {
                        _dataGridView.Rows[pt.Y].Cells[pt.X].Selected = true;
                    }
                }
                else
                {
                    if (value.Length > 0)
                    {
                        Point pt = value[0];
                        _dataGridView.CurrentCell = _dataGridView[pt.X, pt.Y];
                    }
                }
            }
        }

        /// <summary>
        /// Distinct row indices of all selected cells, ascending. Example: cells in rows 3, 1 and 3
        /// give {1, 3}.
        /// </summary>
        public int[] Lines
        {
            get
            {
                List<int> result = new List<int>();
                foreach (DataGridViewCell selectedCell in _dataGridView.SelectedCells)
                {
                    if (!result.Contains(selectedCell.RowIndex))
                    {
                        result.Add(selectedCell.RowIndex);
                    }
                }
                result.Sort();
                return result.ToArray();
            }
            set
            {
                // Mono's grid moves to its first cell when it gets its window, which drops a
                // selection made before: on Mono the lines are selected once the form is loaded.
                if (IsMono && !_isFormLoaded)
                {
                    _selectedValues = value;
                    // From OnLoad the stored lambda re-enters this setter with _isFormLoaded set,
                    // so the second pass takes the normal path. It replaces any pending
                    // SetSelectedValues call.
                    _setSelectedValues = lines => Lines = (int[])lines;
                    return;
                }
                if (_dataGridView.MultiSelect)
                {
                    _dataGridView.ClearSelection();
                    // In multi-select mode a null or empty value still clears the selection. The
                    // single-select branch below leaves the selection as it is.
                    if (value == null || value.Length == 0) return;
                    foreach (int row in value)
                    {
                        foreach (DataGridViewCell cell in _dataGridView.Rows[row].Cells)
                        {
                            cell.Selected = true;
                        }
                    }
                }
                else
                {
                    if (value == null || value.Length == 0) return;
                    // .NET makes a cell selected without multi-select current, which leaves it
                    // the only one selected; Mono keeps the current cell selected beside it.
                    if (IsMono)
                        _dataGridView.CurrentCell = _dataGridView[0, value[0]];
                    // Only the first requested row is selected, across all its cells.
                    foreach (DataGridViewCell cell in _dataGridView.Rows[value[0]].Cells)
                    {
                        cell.Selected = true;
                    }
                }
            }
        }

        public Boolean ColumnHeadersEnabled
        {
            get
            {
                return _dataGridView.ColumnHeadersVisible;
            }
            set
            {
                _dataGridView.ColumnHeadersVisible = value;
            }
        }

        /// <summary>
        /// Prefers SelectedRows, which full-row selection fills. Otherwise it collects the owning
        /// row of each selected cell and removes duplicates. With nothing selected it returns an
        /// empty list.
        /// </summary>
        private List<DataGridViewRow> GetRowsOfSelectedCells()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            // handle rows
            if (_dataGridView.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    rows.Add(row);
                }
            }
            else if (_dataGridView.SelectedRows.Count == 0 && _dataGridView.SelectedCells.Count > 0)
            {
                // handle cells
                foreach (DataGridViewCell selectedCell in _dataGridView.SelectedCells)
                {
                    rows.Add(selectedCell.OwningRow);
                }
                // delete duplicates
                rows = rows.Distinct().ToList();
            }
            return rows;
        }

        /// <summary>
        /// Only the NoButtons bit of layout counts. Nothing happens when it matches the current
        /// state, unless the dialog is still being built. The button-less layout lets the split
        /// container fill the form. The button layout chooses OK or OK/Cancel and sizes the
        /// container to leave room for the buttons.
        /// </summary>
        private void SwitchDialogLayout(StringSelectionFlags layout, bool underConstruction)
        {
            var noButtonsOld = _flags.HasFlag(StringSelectionFlags.NoButtons);
            var noButtonsNew = layout.HasFlag(StringSelectionFlags.NoButtons);

            if (noButtonsNew == noButtonsOld && !underConstruction)
            {
                return;
            }

            if (noButtonsNew)
            {
                ButtonSet = StandardButtonSets.None;
                LayoutMainControl(_splitContainer);
                _splitContainer.Dock = DockStyle.Fill;
                _flags |= StringSelectionFlags.NoButtons;

            }
            else
            {
                ButtonSet = StandardButtonSets.OkCancel;
                if (_flags.HasFlag(StringSelectionFlags.CancelNotAllowed))
                {
                    ButtonSet = StandardButtonSets.Ok;
                }
                _okButton.Click += HandleOkButtonClick;

                LayoutMainControl(_splitContainer);
                _splitContainer.Dock = DockStyle.None;
                // Width is the client width less the left and right padding. Height is the client
                // height less the top and bottom padding, the vertical gap to the button bar and
                // the button panel's height.
                _splitContainer.Size = new System.Drawing.Size(ClientSize.Width
                    - Fensarex.StrakonUtil.StyleGuide.NormalWindow.Padding.Left
                    - Fensarex.StrakonUtil.StyleGuide.NormalWindow.Padding.Right,
                        ClientSize.Height - Fensarex.StrakonUtil.StyleGuide.NormalWindow.Padding.Top
                        - Fensarex.StrakonUtil.StyleGuide.NormalWindow.Padding.Bottom
                        - Fensarex.StrakonUtil.StyleGuide.ButtonBar.ContentGap.Vertical
                        - GetButtonPanelHeight());
                // Anchoring on all sides makes the container grow with the form once its size is
                // fixed.
                _splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                _flags &= ~(StringSelectionFlags.NoButtons);
            }
        }

        /// <summary>
        /// The setter works only with LayoutSwitchable; without it, assignments are ignored.
        /// </summary>
        public Boolean NoButtons
        {
            get
            {
                return _flags.HasFlag(StringSelectionFlags.NoButtons);
            }
            set
            {
                if (_flags.HasFlag(StringSelectionFlags.LayoutSwitchable))
                {
                    if (_flags.HasFlag(StringSelectionFlags.NoButtons) != value)
                    {
                        SwitchDialogLayout(value ? StringSelectionFlags.NoButtons : 0, false);
                    }
                }
            }
        }

        /// <summary>
        /// The first-row check must run before the result is set and the form closed, because it
        /// may select row 0 or change FirstRowState.
        /// </summary>
        private void PrepareClose()
        {
            CheckFirstRowStateBeforeClosing();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Row 0 counts as selected when it is among the deduplicated rows of the selected cells.
        /// If row 0 is only current while FirstRowState is UsingAllowed, it is selected and its
        /// value stored in its first cell's Tag. A selected row 0 moves ReadyToEdit to
        /// UsingAllowed. An unselected row 0 moves UsingAllowed to UsingNotAllowed. Example: in
        /// UsingAllowed the user picks row 2 while row 2 is current, so the state becomes
        /// UsingNotAllowed.
        /// </summary>
        private void CheckFirstRowStateBeforeClosing()
        {
            bool firstRowCellSelected = GetRowsOfSelectedCells().Where(r => r.Index == 0).ToArray().Length == 1;
            if (!firstRowCellSelected && _dataGridView.CurrentRow != null && _dataGridView.CurrentRow.Index == 0 && FirstRowState == FirstRowStates.UsingAllowed)
            {
                firstRowCellSelected = true;
                _dataGridView.CurrentRow.Selected = true;
                _dataGridView.Rows[0].Cells[0].Tag = _dataGridView.Rows[0].Cells[0].Value;
                return;
            }
            if (firstRowCellSelected && FirstRowState == FirstRowStates.ReadyToEdit)
            {
                FirstRowState = FirstRowStates.UsingAllowed;
                return;
            }
            if (!firstRowCellSelected && FirstRowState == FirstRowStates.UsingAllowed)
            {
                FirstRowState = FirstRowStates.UsingNotAllowed;
            }

        }

        /// <summary>
        /// The base load runs first. The flag is then raised before replaying, so the replayed
        /// setter applies the selection instead of deferring it again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _isFormLoaded = true;
            if (_setSelectedValues != null)
            {
                _setSelectedValues(_selectedValues);
            }
        }

        /// <summary>
        /// UpdateColumns clears all rows and columns and builds one text column. values is read by
        /// the same index as texts, so it needs at least as many entries. Tags are set before
        /// sorting, so each value moves with its row. A negative sortByCol skips the sort. The
        /// selection is applied last, and deferred if the form has not loaded. Unlike the table
        /// overload, this one keeps _deletedValues.
        /// </summary>
        public void SetTextsAndValues(Array values, String[] texts, Array selectedValues, int sortByCol = -1)
        {
            UpdateColumns(1, ColumnsLayout.FillConstantWidth, null);
            for (int i = 0; i < texts.Length; i++)
            {
                _dataGridView.Rows.Add( texts[i] );
                _dataGridView.Rows[i].Tag = values.GetValue(i);
            }
            if (texts.Length > 0)
            {
                _dataGridView.CurrentCell = _dataGridView[0, 0];
            }
            if (sortByCol >= 0)
            {
                _dataGridView.Sort(_dataGridView.Columns[sortByCol], ListSortDirection.Ascending);
            }
            SetSelectedValues(selectedValues);
        }
        
        public void SetTextsAndValues(Array values, Table textTable, ColumnsLayout layout, double[] widthInPercent, Array selectedValues, int sortByCol = -1)
        {
            // The column count is the longest row. Example: rows with 2, 3 and 1 cells give 3
            // columns.
            int colCount = 0;
            foreach (Row row in textTable.Rows)
            {
                int cellCount = row.Cells.Count;
                colCount = (colCount < cellCount) ? cellCount : colCount;
            }

            UpdateColumns(colCount, layout, widthInPercent, textTable.ColumnHeaders == null ? null : textTable.ColumnHeaders.ToList());

            if (textTable.ColumnHeaders != null)
            {
                // Header texts and the click-to-sort handler are used only when there is one
                // header per column.
                if (_dataGridView.Columns.Count == textTable.ColumnHeaders.Count)
                {
                    ColumnHeadersEnabled = true;
                    int counter = 0;
                    foreach (ColumnHeader colHead in textTable.ColumnHeaders)
                    {
                        _dataGridView.Columns[counter].HeaderText = colHead.Value;
                        _dataGridView.Columns[counter].HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                        counter++;
                    }

                    // Removing the handler before adding it keeps a single subscription when this
                    // method is called again.
                    _dataGridView.ColumnHeaderMouseClick -= _dataGridView_ColumnHeaderMouseClick;
                    _dataGridView.ColumnHeaderMouseClick += _dataGridView_ColumnHeaderMouseClick;
                }
            }

            int rowIndex = 0;
            var colHeaders = textTable.ColumnHeaders;
            int colHeadersCount = colHeaders == null ? 0 : colHeaders.Count;

            foreach (Row row in textTable.Rows)
            {
                _dataGridView.Rows.Add();

                int cellIndex = 0;
                foreach (Cell cell in row.Cells)
                {
                    if (cellIndex == colCount) { break; }

                    // Without headers every cell takes the text. With headers, the header's Type
                    // picks the content: text, a color swatch from SetColorCellValue, or a check
                    // box that is true only for the exact string "True". Other types leave the
                    // cell empty. The headers need an entry for every cell index that holds data.
                    if (colHeaders == null || colHeadersCount == 0)
                    {
                        _dataGridView.Rows[rowIndex].Cells[cellIndex].Value = cell.Value;
                    }
                    else if (colHeaders != null && colHeadersCount > 0)
                    {
                        int type = colHeaders[cellIndex].Type;
                        switch (type)
                        {
                            case 0:
                                _dataGridView.Rows[rowIndex].Cells[cellIndex].Value = cell.Value;
                                break;
                            case 1:
                                var gridviewCell = _dataGridView.Rows[rowIndex].Cells[cellIndex];
                                SetColorCellValue(gridviewCell, cell.Value);
                                break;
                            case 2:
                                _dataGridView.Rows[rowIndex].Cells[cellIndex].Value = (cell.Value == "True") ? true : false;
                                break;
                            default:
                                break;
                        }
                    }
                    cellIndex++;
                }
                // Each row's Tag is taken from values at the row's position in the table, before
                // any sort.
                _dataGridView.Rows[rowIndex].Tag = values.GetValue(rowIndex);
                rowIndex++;
            }
            // The first cell becomes current only when the first table row has cells.
            if (textTable.Rows.Count > 0 && textTable.Rows[0].Cells.Count > 0)
            {
                _dataGridView.CurrentCell = _dataGridView[0, 0];
            }

            // Color and check-box columns become unsortable once the grid has at least one row.
            if (colHeaders != null)
            {
                int colIndex = 0;
                int rowCount = textTable.Rows.Count;
                foreach (ColumnHeader header in colHeaders)
                {
                    bool specialColumn = header.Type != 0;
                    bool atLeastOneRow = rowCount > 0;
                    if (specialColumn && atLeastOneRow)
                    {
                        _dataGridView.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    colIndex++;
                }
            }

            if (sortByCol >= 0)
            {
                _dataGridView.Sort(_dataGridView.Columns[sortByCol], ListSortDirection.Ascending);
            }
            SetSelectedValues(selectedValues);
            // After a reload, DeletedValues reports only deletions made in the new content.
            _deletedValues.Clear();
        }

        /// <summary>
        /// The sign of the first width picks the layout: 0 gives DontFill, a negative value
        /// FillMinimumWidth, a positive one FillPercentWidth. Null or empty returns
        /// FillConstantWidth and leaves the array alone. Otherwise every entry is made absolute in
        /// place. Example: {-80, 120} gives FillMinimumWidth and becomes {80, 120}.
        /// </summary>
        public static ColumnsLayout PrepareDataGridViewLayout(ref double[] widthInPercent)
        {
            ColumnsLayout style = ColumnsLayout.FillConstantWidth;
            if (widthInPercent == null || widthInPercent.Length == 0)
            {
                return ColumnsLayout.FillConstantWidth;
            }
            if (widthInPercent[0] == 0)
            {
                style = ColumnsLayout.DontFill;
            }
            else if (widthInPercent[0] < 0)
            {
                style = ColumnsLayout.FillMinimumWidth;
            }
            else
            {
                style = ColumnsLayout.FillPercentWidth;
            }
    
            for (int counter = 0; counter < widthInPercent.Length; counter++)
            {
                widthInPercent[counter] = Math.Abs(widthInPercent[counter]);
            }

            return style;
        }

        /// <summary>
        /// Clicks are ignored when sorting is off or the column is unsortable. The header glyph
        /// stores the direction of the next click, not the current order. No glyph or an Ascending
        /// glyph sorts ascending and then shows Descending; a Descending glyph sorts descending and
        /// then shows Ascending. Example: the first click on a column sorts it ascending, and the
        /// second click sorts it descending.
        /// </summary>
        void _dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!SortingAllowed || _dataGridView.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.NotSortable)
            {
                return;
            }

            _sortedColumn = _dataGridView.Columns[e.ColumnIndex].Name;

            SpecialComparer comparer = null;
            if (_comparerMap.ContainsKey(e.ColumnIndex))
            {
                comparer = _comparerMap[e.ColumnIndex];
            }
            else
            {
                // The shared default comparer is pointed at the clicked column before it is used.
                comparer = _comparerMap[int.MinValue];
                (comparer as TextBoxCellStringDigitsComparer).ColumnIndex = e.ColumnIndex;
            }

            // Clearing the other headers' glyphs makes a click on a new column always start with
            // an ascending sort.
            foreach (DataGridViewColumn col in _dataGridView.Columns)
            {
                if (col.Index != e.ColumnIndex)
                {
                    col.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            switch (_dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                case SortOrder.Ascending:
                    comparer.SortDirection = ListSortDirection.Ascending;
                    _dataGridView.Sort(comparer);
                    _dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
                case SortOrder.Descending:
                    comparer.SortDirection = ListSortDirection.Descending;
                    _dataGridView.Sort(comparer);
                    _dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
            }
        }

        // Don't forget to apply filter before call this method then remove filter again
        public void GetTextsAndValues(out Array values, out String[] texts, out Array selectedValues)
        {
            // The selection is read before ResetFilter is called. Texts come from column 0 and
            // must be strings. Values come from the row Tags in the grid's current order, which
            // may be sorted.
            selectedValues = GetSelectedValues();
            _dataGridViewFilter.ResetFilter();
            texts = new String[_dataGridView.Rows.Count];
            values = new Object[_dataGridView.Rows.Count];
            for (int counter = 0; counter < _dataGridView.Rows.Count; counter++)
            {
                texts[counter] = (String)_dataGridView.Rows[counter].Cells[0].Value;
                values.SetValue(_dataGridView.Rows[counter].Tag, counter);
            }
        }

        /// <summary>
        /// Returns false with a null row unless FirstRowState is UsingAllowed and SortingAllowed is
        /// false. Otherwise it copies the string form of each of row 0's cell values into a new
        /// Row.
        /// </summary>
        public bool GetFirstRowIfEdited(out Row newRow)
        {
            if (FirstRowState != FirstRowStates.UsingAllowed || SortingAllowed)
            {
                newRow = null;
                return false;
            }
            newRow = new Row();
            newRow.Cells = new List<Cell>();
            List<Cell> cells = newRow.Cells.ToList();
            foreach (DataGridViewCell cell in _dataGridView.Rows[0].Cells)
            {
                cells.Add(new Cell() { Value = cell.Value.ToString() });
            }
            newRow.Cells = cells;
            return true;
        }

        public void SetOkButtonText(string text)
        {
            _okButton.Text = text;
        }

        /// <summary>
        /// Parses the text as an integer and paints a 15 by 15 bitmap in the color that
        /// StrakonColor.ColorFromBgr gives for it. Text that does not parse leaves the cell with a
        /// blank bitmap of the same size.
        /// </summary>
        private void SetColorCellValue(DataGridViewCell cell, string value)
        {
            Int32 colorReference = 0;
            Bitmap colorImage = new Bitmap(15, 15);
            if (Int32.TryParse(value, out colorReference))
            {
                colorImage = new Bitmap(15, 15);
                Graphics graphics = Graphics.FromImage(colorImage);
                SolidBrush brush = new SolidBrush(StrakonColor.ColorFromBgr(colorReference));
                graphics.FillRectangle(brush, 0, 0, 15, 15);
            }
            cell.Value = colorImage;
        }

        /// <summary>
        /// Clears the rows as well as the columns, so any earlier content is gone. Each column's
        /// type follows its header's Type code, and columns are named "Column" plus their index,
        /// which the saved sort setting refers to. Only text columns become programmatically
        /// sortable, and only while SortingAllowed; the header-click handler does the sorting. A
        /// non-empty header list needs at least colCount entries.
        /// </summary>
        private void UpdateColumns(Int32 colCount, ColumnsLayout layout, Double[] widthInPercent, IList<ColumnHeader> colHeaders = null)
        {
            _dataGridView.Rows.Clear();
            _dataGridView.Columns.Clear();

            for (int column = 0; column < colCount; column++)
            {
                Int32 id = 0;
                if (colHeaders == null || colHeaders.Count == 0)
                {
                    id = _dataGridView.Columns.Add(new DataGridViewTextBoxColumn());
                }
                else
                {
                    switch (colHeaders[column].Type)
                    {
                        case 0:
                            id = _dataGridView.Columns.Add(new DataGridViewTextBoxColumn());
                            break;
                        case 1:
                            id = _dataGridView.Columns.Add(new ImageColumnEmptyDefault());
                            break;
                        case 2:
                            id = _dataGridView.Columns.Add(new DataGridViewCheckBoxColumn());
                            break;
                        default:
                            break;
                    }
                }
                _dataGridView.Columns[id].Name = "Column" + column.ToString();

                if (SortingAllowed && (colHeaders == null || colHeaders.Count == 0 || (colHeaders[column].Type != 1 && colHeaders[column].Type != 2)))
                {
                    _dataGridView.Columns[id].SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                else
                {
                    _dataGridView.Columns[id].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            UpdateLayout(layout, widthInPercent);
        }

        /// <summary>
        /// DontFill switches off auto-sizing, which also lets the saved grid settings apply. Every
        /// other layout sets each column to Fill. FillMinimumWidth takes minimum widths from the
        /// array. FillPercentWidth sets Width to percent × 0.01 × grid width; for example, 25 on a
        /// 400-pixel grid gives 100. Columns past the end of the array keep their defaults.
        /// </summary>
        private void UpdateLayout(ColumnsLayout layout, Double[] widthInPercent)
        {
            if (layout == ColumnsLayout.DontFill)
            {
                _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                return;
            }
            else
            {
                for (int column = 0; column < _dataGridView.ColumnCount; column++)
                {
                    if (layout == ColumnsLayout.FillMinimumWidth)
                    {
                        if (widthInPercent != null && column < widthInPercent.Length)
                        {
                            _dataGridView.Columns[column].MinimumWidth = (int)widthInPercent[column];
                        }
                    }
                    else if (layout == ColumnsLayout.FillPercentWidth)
                    {
                        if (widthInPercent != null && column < widthInPercent.Length)
                        {
                            _dataGridView.Columns[column].Width = (Int32)(widthInPercent[column] * 0.01 * _dataGridView.Width);
                        }
                    }
                    _dataGridView.Columns[column].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        /// <summary>
        /// An empty grid gives an empty object array. Otherwise the element type is the runtime
        /// type of row 0's Tag. The SortedDictionary keys by row index, which removes duplicate
        /// rows from cell selection and orders the result by grid position. Example: selected cells
        /// in rows 4 and 1 with int tags give an int array of row 1's tag, then row 4's.
        /// </summary>
        public Array GetSelectedValues()
        {
            if (_dataGridView.Rows.Count == 0)
            {
                return new Object[0];
            }

            Type type = _dataGridView.Rows[0].Tag.GetType();
            var selectedIndices = new SortedDictionary<int, Object>();
            if (_flags.HasFlag(StringSelectionFlags.RowSelect))
            {
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    // With full-row selection each row appears once in SelectedRows, so Add cannot
                    // meet a duplicate key.
                    selectedIndices.Add(row.Index, row.Tag);
                }
            }
            else
            {
                foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
                {
                    // Several selected cells can share a row; the indexer keeps one entry per row.
                    selectedIndices[cell.RowIndex] = cell.OwningRow.Tag;
                }
            }
            Array result = Array.CreateInstance(type, selectedIndices.Count);
            Object[] resultTmp = selectedIndices.Values.ToArray();
            for (int i = 0; i < result.Length; i++)
            {
                // Each Tag is converted to the element type through Convert.ChangeType.
                result.SetValue(Convert.ChangeType(resultTmp[i], type), i);
            }
            return result;
        }
        /// <summary>
        /// Same collection and ordering as the untyped overload, but the element type is T, and an
        /// empty grid gives an empty T array.
        /// </summary>
        public Array GetSelectedValues<T>()
        {
            if (_dataGridView.Rows.Count == 0)
            {
                return new T[0];
            }
            var selectedIndices = new SortedDictionary<int, Object>();
            if (_flags.HasFlag(StringSelectionFlags.RowSelect))
            {
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    selectedIndices.Add(row.Index, row.Tag);
                }
            }
            else
            {
                foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
                {
                    selectedIndices[cell.RowIndex] = cell.OwningRow.Tag;
                }
            }
            Array result = new T[selectedIndices.Count];
            Object[] resultTmp = selectedIndices.Values.ToArray();
            for (int i = 0; i < result.Length; i++)
            {
                result.SetValue(Convert.ChangeType(resultTmp[i], typeof(T)), i);
            }
            return result;
        }

        /// <summary>
        /// The element type comes from the first deleted value. With no deletions it comes from row
        /// 0's Tag when one is set, and otherwise it is object. Example: no deletions and rows
        /// tagged with strings give an empty string array.
        /// </summary>
        public Array DeletedValues
        {
            get
            {
                Type type = typeof(Object);
                if (_deletedValues.Count > 0)
                {
                    type = _deletedValues[0].GetType();
                }
                else if (_deletedValues.Count == 0 && _dataGridView.Rows.Count > 0 && _dataGridView.Rows[0].Tag != null)
                {
                    type = _dataGridView.Rows[0].Tag.GetType();
                }

                Array result = Array.CreateInstance(type, _deletedValues.Count);
                for (int counter = 0; counter < _deletedValues.Count; counter++)
                {
                    result.SetValue(_deletedValues[counter], counter);
                }
                return result;
            }
        }

        /// <summary>
        /// Before load, the call is stored for OnLoad to replay. After load, when no buttons are
        /// shown or the selection is non-empty, each row is selected exactly when its Tag is among
        /// the given values. Full-row mode sets the row; cell mode sets only its first cell. With
        /// buttons and a null or empty selection, every selected cell is cleared. Clearing the
        /// pending setter stops OnLoad from replaying the call.
        /// </summary>
        public void SetSelectedValues(Array selectedValues)
        {
            if (!_isFormLoaded)
            {
                _selectedValues = selectedValues;
                _setSelectedValues = SetSelectedValues;
                return;
            }

            if (ButtonSet == StandardButtonSets.None || (selectedValues != null && selectedValues.Length > 0))
            {
                if (selectedValues != null)
                {
                    foreach (DataGridViewRow row in _dataGridView.Rows)
                    {
                        // Cast with Contains compares with Equals, so boxed values equal to a Tag
                        // also match.
                        bool shouldBeSelected = selectedValues.Cast<Object>().Contains(row.Tag);
                        if (_flags.HasFlag(StringSelectionFlags.RowSelect))
                        {
                            if (shouldBeSelected != row.Selected)
                            {
                                row.Selected = shouldBeSelected;    
                            }
                                
                        }
                        else
                        {
                            if (shouldBeSelected != row.Cells[0].Selected)
                            {
                                row.Cells[0].Selected = shouldBeSelected;
                            }     
                        }
                    }
                }             
            }
            else
            {
                var selectedCells = new List<DataGridViewCell>();
                // SelectedCells changes as cells are deselected, so it is copied to a list before
                // the loop.
                foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
                {
                    selectedCells.Add(cell);
                }
                foreach (DataGridViewCell cell in selectedCells)
                {
                    cell.Selected = false;
                }
            }
            _setSelectedValues = null;
        }

        /// <summary>
        /// Runs only with WithFilter. It opens the filter panel and builds one filter per text-box
        /// column, named by the header text or by the localized column word plus a 1-based number.
        /// Example: a third column without a header gets the column word followed by " 3".
        /// LoadSettings calls it after the stored or default filter settings are applied.
        /// </summary>
        private void InitializeFilter()
        {
            if (!_flags.HasFlag(StringSelectionFlags.WithFilter)) { return; }
            _splitContainer.Panel1Collapsed = false;
            List<GridFilter> filtersList = new List<GridFilter>();

            for (int i = 0; i < _dataGridView.Columns.Count; i++)
            {
                if (_dataGridView.Columns[i] is DataGridViewTextBoxColumn)
                {
                    DataGridViewColumn currentCol = _dataGridView.Columns[i];

                    String name = (!String.IsNullOrEmpty(currentCol.HeaderText) && !String.IsNullOrWhiteSpace(currentCol.HeaderText)) ? currentCol.HeaderText : Strings.Column + " " + (i + 1).ToString();
                    filtersList.Add(new GridFilter(name, name, new int[] { i }));
                }
            }

            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, _dataGridView.Rows);
            _dataGridViewFilter.SetFilters(filtersList);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
            _dataGridViewFilter.ToolTip = "Filter ";
        }

        /// <summary>
        /// Marks the index of every text-box column as a selected filter and makes filtering apply
        /// while typing.
        /// </summary>
        private void SetDefaultFilterSettings()
        {
            if (!_flags.HasFlag(StringSelectionFlags.WithFilter)) { return; }

            List<int> columnIndexes = new List<int>();
            for (int counter = 0; counter < _dataGridView.Columns.Count; counter++)
            {
                if (_dataGridView.Columns[counter] is DataGridViewTextBoxColumn)
                {
                    columnIndexes.Add(counter);
                }
            }

            _dataGridViewFilter.SetSelectedFilterNumbers(columnIndexes.ToArray());
            _dataGridViewFilter.FilterImmediately = true;
        }

        /// <summary>
        /// This handler is attached to the grid's KeyPress. Escape (character 27) cancels only in
        /// the button-less layout with a control box and cancelling allowed. In a read-only
        /// single-column grid with NavigateByKey, a typed character scrolls to rows whose text
        /// starts with it, ignoring case. The loop does not stop at the first match, so the last
        /// match ends up at the top. Example: with "Apple", "Avocado", "Banana", typing a scrolls
        /// to "Avocado".
        /// </summary>
        private void StringSelectDialog_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27 && NoButtons && ControlBox && _cancelAllowed)
            {
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
            if (_dataGridView.ColumnCount == 1 && _dataGridView.ReadOnly && _flags.HasFlag(StringSelectionFlags.NavigateByKey))
            {
                String pressedString = "";
                pressedString += e.KeyChar;

                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (row.Cells[0].Value.ToString().StartsWith(pressedString, StringComparison.InvariantCultureIgnoreCase))
                    {
                        _dataGridView.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                }
            }
        }

        /// <summary>
        /// A close that came through the system close command is reported as Cancel.
        /// </summary>
        private void StringSelectDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_cancelNotYetSet)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Flags the system close command, which covers the title-bar close button, Alt+F4 and the
        /// system menu. The base class still processes the message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND
                && (int)m.WParam == SC_CLOSE)
            {
                _cancelNotYetSet = true;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Keys.Enter and Keys.Return have the same value. Outside a first-row edit, Enter closes
        /// with OK and is consumed. keyData includes modifiers, so Shift+Enter does not match
        /// either test.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return || keyData == Keys.Enter)
            {
                if (FirstRowState != FirstRowStates.Edit)
                {
                    PrepareClose();
                    return true;
                }               
            }

            if (keyData == Keys.Return && FirstRowState == FirstRowStates.Edit)
            {
                _firstRowEndEdit = FirstRowEndEditCases.KeyEnter;
                // A one-cell grid whose value is left unchanged commits nothing, so no value change
                // ends its edit: the handler ends it here, and the grid gets no key to act on.
                if (!_dataGridView.IsCurrentCellDirty)
                {
                    _dataGridView_CellValueChanged(_dataGridView, new DataGridViewCellEventArgs(0, 0));
                    // The key is consumed only if the handler left the edit state. Otherwise the
                    // grid receives Enter, and its commit raises the end-edit events.
                    if (FirstRowState != FirstRowStates.Edit)
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Space is consumed whenever no first-row edit is running and no filter is shown, but it
        /// toggles the button layout only with LayoutSwitchable. Each arrow key moves the current
        /// cell one step from the first entry of SelectedCells, which in a multi-cell selection
        /// need not be the current cell. Moves stop at the grid's edges. With nothing selected the
        /// key jumps to the top-left cell. All arrow keys are consumed, so the grid's own arrow
        /// handling never runs.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Space && FirstRowState != FirstRowStates.Edit && !_flags.HasFlag(StringSelectionFlags.WithFilter))
            {
                if (_flags.HasFlag(StringSelectionFlags.LayoutSwitchable))
                {
                    NoButtons = !_flags.HasFlag(StringSelectionFlags.NoButtons);
                }
                return true;
            }
            if (keyData == Keys.Down)
            {
                if (_dataGridView.SelectedCells.Count >= 1)
                {
                    DataGridViewCell selectedCell = _dataGridView.SelectedCells[0];
                    var newIndex = selectedCell.RowIndex + 1;
                    if (newIndex < _dataGridView.Rows.Count)
                    {
                        _dataGridView.CurrentCell = _dataGridView[selectedCell.ColumnIndex, newIndex];
                    }
                }
                else
                {
                    _dataGridView.CurrentCell = _dataGridView[0, 0];
                }
                return true;
            }

            if (keyData == Keys.Up)
            {
                if (_dataGridView.SelectedCells.Count >= 1)
                {
                    DataGridViewCell selectedCell = _dataGridView.SelectedCells[0];
                    var newIndex = selectedCell.RowIndex - 1;
                    if (newIndex >= 0)
                    {
                        _dataGridView.CurrentCell = _dataGridView[selectedCell.ColumnIndex, newIndex];
                    }
                }
                else
                {
                    _dataGridView.CurrentCell = _dataGridView[0, 0];
                }
                return true;
            }

            if (keyData == Keys.Left)
            {
                if (_dataGridView.SelectedCells.Count >= 1)
                {
                    DataGridViewCell selectedCell = _dataGridView.SelectedCells[0];
                    var newIndex = selectedCell.ColumnIndex - 1;
                    if (newIndex >= 0)
                    {
                        _dataGridView.CurrentCell = _dataGridView[newIndex, selectedCell.RowIndex];
                    }
                }
                else
                {
                    _dataGridView.CurrentCell = _dataGridView[0, 0];
                }
                return true;
            }

            if (keyData == Keys.Right)
            {
                if (_dataGridView.SelectedCells.Count >= 1)
                {
                    DataGridViewCell selectedCell = _dataGridView.SelectedCells[0];
                    var newIndex = selectedCell.ColumnIndex + 1;
                    if (newIndex < _dataGridView.Columns.Count)
                    {
                        _dataGridView.CurrentCell = _dataGridView[newIndex, selectedCell.RowIndex];
                    }
                }
                else
                {
                    _dataGridView.CurrentCell = _dataGridView[0, 0];
                }

                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The constructor's layout switch attaches this to the OK button; it closes through the
        /// same path as Enter.
        /// </summary>
        void HandleOkButtonClick(object sender, EventArgs e)
        {
            PrepareClose();
        }

        /// <summary>
        /// Double-click closes only when buttons are shown. Row index -1 is the header row, which
        /// is excluded.
        /// </summary>
        private void _dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!NoButtons && e.RowIndex >= 0)
            {
                PrepareClose();
            }
        }

        /// <summary>
        /// In the single-select button-less layout, a click on a data row closes with OK. A right
        /// click with deletion allowed opens the menu; the event's X and Y are relative to the
        /// cell, so the cell's rectangle origin is added. A click on row 0 in ReadyToEdit starts an
        /// edit. A one-cell grid then ends it through CellValueChanged, any other grid through
        /// CellEndEdit. The old value is kept in the first cell's Tag for comparison.
        /// </summary>
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!_flags.HasFlag(StringSelectionFlags.MultiSelect) && NoButtons && e.RowIndex >= 0)
            {
                PrepareClose();
            }
            if (e.Button == MouseButtons.Right && RowDeleteAllowed)
            {
                Rectangle pos = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                _dgContextMenu.Show(_dataGridView, pos.X + e.X, pos.Y + e.Y);
            }
            if (FirstRowState == FirstRowStates.ReadyToEdit && e.RowIndex == 0)
            {
                _dataGridView.ReadOnly = false;
                FirstRowState = FirstRowStates.Edit;
                _dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
                if (_dataGridView.Rows.Count == 1 && _dataGridView.Rows[0].Cells.Count == 1)
                {
                    _dataGridView.CellValueChanged += _dataGridView_CellValueChanged;
                }
                else
                {
                    _dataGridView.CellEndEdit += _dataGridView_CellEndEdit;
                }
                _dataGridView.Rows[0].Cells[0].Tag = _dataGridView.Rows[0].Cells[0].Value;
            }
        }

        /// <summary>
        /// Acts only on a one-cell grid during an edit. The grid becomes read-only again, and the
        /// state becomes UsingAllowed when the value differs from the stored Tag, otherwise
        /// ReadyToEdit. The handler unsubscribes itself, so each edit start adds exactly one
        /// subscription. After Enter it clears the current cell and selects row 0, so the close
        /// check finds row 0 selected.
        /// </summary>
        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FirstRowState == FirstRowStates.Edit && e.RowIndex == 0 && _dataGridView.Rows.Count == 1 && _dataGridView.Rows[0].Cells.Count == 1)
            {
                _dataGridView.ReadOnly = true;
                if (_dataGridView.Rows[0].Cells[0].Value != _dataGridView.Rows[0].Cells[0].Tag)
                {
                    FirstRowState = FirstRowStates.UsingAllowed;
                }
                else
                {
                    FirstRowState = FirstRowStates.ReadyToEdit;
                }
                _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
                _dataGridView.CellValueChanged -= _dataGridView_CellValueChanged;
                if (_firstRowEndEdit == FirstRowEndEditCases.KeyEnter)
                {
                    _dataGridView.ClearSelection();
                    _firstRowEndEdit = FirstRowEndEditCases.Standard;
                    _dataGridView.CurrentCell = null;
                    _dataGridView.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Same ending as the value-changed handler, for grids with more than one cell and for
        /// edits begun by a current-cell change.
        /// </summary>
        private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (FirstRowState == FirstRowStates.Edit && e.RowIndex == 0)
            {
                _dataGridView.ReadOnly = true;
                if (_dataGridView.Rows[0].Cells[0].Value != _dataGridView.Rows[0].Cells[0].Tag)
                {
                    FirstRowState = FirstRowStates.UsingAllowed;
                }
                else
                {
                    FirstRowState = FirstRowStates.ReadyToEdit;
                }
                _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
                _dataGridView.CellEndEdit -= _dataGridView_CellEndEdit;
                if (_firstRowEndEdit == FirstRowEndEditCases.KeyEnter)
                {
                    _dataGridView.ClearSelection();
                    _firstRowEndEdit = FirstRowEndEditCases.Standard;
                    _dataGridView.CurrentCell = null;
                    _dataGridView.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// The row is still in the grid when this fires, so its Tag can be recorded before the
        /// user's delete removes it.
        /// </summary>
        private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            _deletedValues.Add(e.Row.Tag);
        }

        /// <summary>
        /// The item is matched by its Name. The rows are gathered into a separate list first, so
        /// removing them from the grid does not disturb the loop.
        /// </summary>
        private void ContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "_deleteRowsToolStripMenuItem")
            {
                if (!RowDeleteAllowed)
                {
                    return;
                }
                List<DataGridViewRow> rowsOfSelectedCells = GetRowsOfSelectedCells();

                foreach (DataGridViewRow r in rowsOfSelectedCells)
                {
                    _dataGridView.Rows.Remove(r);
                    _deletedValues.Add(r.Tag);
                }
            }
        }

        /// <summary>
        /// In temporary multi-select, OK stays enabled only while exactly one row is selected.
        /// Example: selecting rows 2 and 5 for deletion disables OK until a single row is selected
        /// again.
        /// </summary>
        private void _dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (TempMultiSelectAllowed && !NoButtons && _okButton != null)
            {                
               _okButton.Enabled = !_dataGridView.MultiSelect || GetRowsOfSelectedCells().Count == 1;
            }
        }


        /// <summary>
        /// The base settings load first. Column settings apply only to DontFill grids, whose
        /// columns are not auto-sized. Stored filter settings are used when the dialog has an id
        /// and a GridFilter entry exists; otherwise defaults apply, and the filter is then built. A
        /// saved sort is reapplied with that column's comparer, or the default one. A stored
        /// "Ascending" sorts ascending and any other value descending. The glyph is set to the
        /// opposite direction, following the header-click convention.
        /// </summary>
        protected override void LoadSettings(Fensarex.Util.Settings settings)
        {
            base.LoadSettings(settings);

            if (DataGridView.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None)
            {
                ControlSettings.LoadGridSettings(settings, "Grid", DataGridView);
            }
            if (_flags.HasFlag(StringSelectionFlags.WithFilter))
            {
                if (!_dialogId.Equals(Name + "_") && settings.GetChild("GridFilter") != null)
                {
                    ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
                }
                else
                {
                    SetDefaultFilterSettings();
                }
                InitializeFilter();
            }

            if (SortingAllowed && !_dialogId.Equals(Name + "_"))
            {
                var gridSettings = settings.GetOrCreateChild("Grid");
                _sortedColumn = gridSettings.GetString("SortedColumn", null);
                var sortOrder = gridSettings.GetString("SortOrder", "None");
                if (_sortedColumn != null && _dataGridView.Columns.Contains(_sortedColumn)
                    && _dataGridView.Columns[_sortedColumn].SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    SpecialComparer comparer = null;
                    int colIndex = _dataGridView.Columns[_sortedColumn].Index;
                    if (_comparerMap.ContainsKey(colIndex))
                    {
                        comparer = _comparerMap[colIndex];
                    }
                    else
                    {
                        comparer = _comparerMap[int.MinValue];
                        (comparer as TextBoxCellStringDigitsComparer).ColumnIndex = colIndex;
                    }

                    // Example: a stored Column1 with Descending sorts descending and shows an
                    // Ascending glyph, so the next click sorts ascending.
                    comparer.SortDirection = sortOrder == ListSortDirection.Ascending.ToString()
                        ? ListSortDirection.Ascending : ListSortDirection.Descending;
                    _dataGridView.Sort(comparer);
                    _dataGridView.Columns[colIndex].HeaderCell.SortGlyphDirection = sortOrder == ListSortDirection.Ascending.ToString()
                        ? SortOrder.Descending : SortOrder.Ascending;
                }
            }
        }

        /// <summary>
        /// Mirrors LoadSettings and calls the base class last. The order saved is the SortDirection
        /// of the sorted column's comparer. The default comparer is shared, so its direction is
        /// that of the last sort it performed.
        /// </summary>
        protected override void SaveSettings(Fensarex.Util.Settings settings)
        {
            if (DataGridView.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None)
            {
                ControlSettings.SaveGridSettings(settings, "Grid", DataGridView);
            }

            if (_flags.HasFlag(StringSelectionFlags.WithFilter) && !_dialogId.Equals(Name + "_"))
            {
                ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            }

            if (SortingAllowed && !_dialogId.Equals(Name + "_"))
            {
                var gridSettings = settings.GetOrCreateChild("Grid");

                if (!String.IsNullOrEmpty(_sortedColumn) && _dataGridView.Columns.Count > 0 
                    && _dataGridView.Columns.Contains(_sortedColumn))
                {
                    int colIndex = _dataGridView.Columns[_sortedColumn].Index;
                    SpecialComparer comparer = _comparerMap.ContainsKey(colIndex) ? _comparerMap[colIndex] : _comparerMap[int.MinValue];
                    gridSettings.SetString("SortedColumn", _sortedColumn);
                    gridSettings.SetString("SortOrder", comparer.SortDirection.ToString());
                }
            }
            base.SaveSettings(settings);
        }

        /// <summary>
        /// Starts a first-row edit when row 0 becomes current in a focused grid, for example by
        /// keyboard. Requiring focus keeps the current-cell changes made while the grid has no
        /// focus, such as the constructors' choice of the top-left cell, from starting an edit.
        /// Unlike the click path, this always ends through CellEndEdit.
        /// </summary>
        private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (FirstRowState == FirstRowStates.ReadyToEdit && _dataGridView.CurrentRow != null && _dataGridView.CurrentRow.Index == 0 && _dataGridView.Focused)
            {
                _dataGridView.ReadOnly = false;
                FirstRowState = FirstRowStates.Edit;
                _dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
                _dataGridView.CellEndEdit += _dataGridView_CellEndEdit;
                _dataGridView.Rows[0].Cells[0].Tag = _dataGridView.Rows[0].Cells[0].Value;
            }
        }

        /// <summary>
        /// Runs only during an edit with DuplicateEntriesNotAllowed. The upper-cased formatted text
        /// is compared with the same column in every other row. A match shows a message and cancels
        /// validation, which keeps the editor open. Example: typing "alpha" while another row holds
        /// "Alpha" is refused. A row with fewer cells than the edited column index raises
        /// IndexOutOfRangeException.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (FirstRowState == FirstRowStates.Edit && _flags.HasFlag(StringSelectionFlags.DuplicateEntriesNotAllowed))
            {
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (e.RowIndex != row.Index)
                    {
                        if (e.ColumnIndex >= row.Cells.Count)
                        {
                            throw new IndexOutOfRangeException();
                        }
                        var currentValue = e.FormattedValue.ToString().ToUpper();
                        var existingValue = row.Cells[e.ColumnIndex].FormattedValue.ToString().ToUpper();
                        if (currentValue == existingValue)
                        {
                            String messageText = Strings.EntryAlreadyExistsPlsEnterNewName;
                            NotifyDialog.ShowMessage(Strings.Message, messageText, NotifyButtonSet.Ok);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, then lets the
        /// base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only grid with programmatic editing, hidden column and row headers and
        /// single-cell selection. A context menu has a single delete item. A split container has
        /// the filter in its fixed first panel and the grid in the second. The grid's events,
        /// including KeyPress, go to this class's handlers, and further properties come from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StringSelectDialog));
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._deleteRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._dgContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToOrderColumns = true;
            this._dataGridView.AllowUserToResizeRows = false;
            this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.ColumnHeadersVisible = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.MultiSelect = false;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.ReadOnly = true;
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellDoubleClick);
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.CurrentCellChanged += new System.EventHandler(this._dataGridView_CurrentCellChanged);
            this._dataGridView.SelectionChanged += new System.EventHandler(this._dataGridView_SelectionChanged);
            this._dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._dataGridView_UserDeletingRow);
            this._dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StringSelectDialog_KeyPress);
            // 
            // _dgContextMenu
            // 
            this._dgContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._deleteRowsToolStripMenuItem});
            this._dgContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this._dgContextMenu, "_dgContextMenu");
            this._dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuItemClicked);
            // 
            // _deleteRowsToolStripMenuItem
            // 
            this._deleteRowsToolStripMenuItem.Name = "_deleteRowsToolStripMenuItem";
            resources.ApplyResources(this._deleteRowsToolStripMenuItem, "_deleteRowsToolStripMenuItem");
            // 
            // _splitContainer
            // 
            this._splitContainer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._splitContainer, "_splitContainer");
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this._splitContainer.Panel1.Controls.Add(this._dataGridViewFilter);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._dataGridView);
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // StringSelectDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._splitContainer);
            this.DoActivation = false;
            this.Name = "StringSelectDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StringSelectDialog_FormClosing);
            this.Controls.SetChildIndex(this._splitContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._dgContextMenu.ResumeLayout(false);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
