/*
 * Lets the user edit a list of edges in a filterable grid, or only pick one edge when the list is
 * read-only. ShowEdgeAdministrationDialog is the entry point: read-only calls go to
 * EdgeSelectionDialog, which turns the edges into a Table for a selection dialog; other calls fill
 * an EdgeAdministrationDialog through SetEdges and, on OK, write GetEdges back to the EdgeList.
 * Each Edge is wrapped in an EdgeViewElement that forwards grid edits to it and raises
 * PropertyChanged. The binding list is attached to the grid only in the Load handler, and from
 * then on its ListChanged events mark the dialog as modified, which decides the value of Selected.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;
using Settings = Fensarex.Util.Settings;

namespace Fensarex.StrakonDialogs
{
    public class EdgeAdministrationDialog : Dialog
    {

        #region Members

        /// <summary>
        /// Rows shown in the grid, one EdgeViewElement per Edge; filled by SetEdges before the
        /// dialog is shown and bound to the grid in the Load handler.
        /// </summary>
        private SortableBindingList<EdgeViewElement> _items;

        /// <summary>
        /// Set only through ReadOnly; besides the grid flags it also blocks the color and symbol
        /// pickers in the click handlers.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// Reset in the Load handler and set by every ListChanged after that; Selected reads it.
        /// </summary>
        private bool _isModified;

        private System.ComponentModel.IContainer components;
        private Panel _mainPanel;
        private DataGridViewFilter _dataGridViewFilter;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private ImageColumnEmptyDefault imageColumnEmptyDefault1;
        private DataGridViewTextBoxColumn _idColumn;
        private DataGridViewTextBoxColumn _edgeColumn;
        private DataGridViewTextBoxColumn _descriptionColumn;
        private ImageColumnEmptyDefault _colorColumn;
        private DataGridViewTextBoxColumn _symbolForEdgeColumn;
        private ContextMenuStrip _dgContextMenu;
        private ToolStripMenuItem _resetSymbolForEdgeContextMenuItem;

        #endregion

        #region Constructor
        public EdgeAdministrationDialog()
        {
            InitializeComponent();
            // AutoGenerateColumns is turned off so the grid shows only the designer columns, not
            // one column for every public EdgeViewElement property.
            LayoutMainControl(_mainPanel);
            _items = new SortableBindingList<EdgeViewElement>();
            _dataGridView.AutoGenerateColumns = false;
            AutoFocusControl = _dataGridViewFilter.TextBox;
            _okButton.Click += HandleOkButtonClick;
            // The title gets a suffix such as " [TEXT]", holding the uppercased
            // Strings.SelfSufficient text, only for a standalone project; otherwise the suffix is
            // empty.
            UpdateTitleByPathAlias("material.sys", "edgetype.sd", Strakon.IsStandaloneProject() ? string.Format(" [{0}]", Strings.SelfSufficient.ToUpper()) : string.Empty);
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so ShowDialog in
            // ShowEdgeAdministrationDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// Returns true only when the user confirms. In read-only mode edge is the picked Id.
        /// Otherwise it is Selected, which here is -1 if the list was not touched and -2 if it was.
        /// When administration is forbidden it returns false and edge stays -1.
        /// </summary>
        public static bool ShowEdgeAdministrationDialog(EdgeList edgeList,out int edge, bool readOnly)
        {
            edge = -1;
            if (readOnly)
            {
                EdgeSelectionDialog dlgSel = new EdgeSelectionDialog();
                return dlgSel.ShowDialog(ref edge, edgeList.Items.ToList());
            }

            if (StrakonPackages.IsAdministrationForbidden())
                return false;

            EdgeAdministrationDialog dlg = new EdgeAdministrationDialog();
            dlg.SetEdges(edgeList.Items.ToList());

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Replaces the caller's list with the grid's Edge objects in row order, including
                // rows added in the grid and leaving out deleted ones.
                edgeList.Items = (ListWrapper<Edge>)dlg.GetEdges();
                edge = dlg.Selected;
                return true;
            }
            return false;
        }

        #region Private Methods

        /// <summary>
        /// Offers two filters, on the name column and the description column. The header text
        /// serves as both the filter's label and its key, so renaming a header in the resources
        /// also changes the key.
        /// </summary>
        private void DefineFilters()
        {
            string name;
            List<GridFilter> filters = new List<GridFilter>();

            name = _dataGridView.Columns[_edgeColumn.Index].HeaderText;
            filters.Add(new GridFilter(name, name, new[] { _edgeColumn.Index }));

            name = _dataGridView.Columns[_descriptionColumn.Index].HeaderText;
            filters.Add(new GridFilter(name, name, new[] { _descriptionColumn.Index }));

            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        protected override void LoadSettings(Settings settings)
        {
            // On load the base settings come first and the filter settings after them;
            // SaveSettings stores them in the opposite order under the same "GridFilter" key.
            base.LoadSettings(settings);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        protected override void SaveSettings(Settings settings)
        {
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            base.SaveSettings(settings);
        }

        #endregion

        #region Event handlers

        private void _dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            if (e.ColumnIndex == _colorColumn.Index && !_readOnly)
            {
                // The color picker edits a copy of the value, and the result is always written
                // back, even if unchanged, so the Color setter raises PropertyChanged and the list
                // counts as modified.
                int col = _items[e.RowIndex].Color;
                Exports.ShowColorDialog(ref col);
                _items[e.RowIndex].Color = col;
            }
        }

        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The upper bound excludes the new-row placeholder, whose index equals _items.Count,
            // so clicking it opens no picker.
            if (e.RowIndex < 0 || e.RowIndex >= _items.Count)
                return;

            if (e.ColumnIndex == _symbolForEdgeColumn.Index && !_readOnly && e.Button == MouseButtons.Left)
            {
                string symbol = _items[e.RowIndex].SymbolForEdge;
                Strakon.ShowSymbolAdministrationDialog(true, ref symbol);
                _items[e.RowIndex].SymbolForEdge = symbol;
            }
            else if (e.ColumnIndex == _symbolForEdgeColumn.Index && !_readOnly && e.Button == MouseButtons.Right)
            {
                // The current cell is moved first because the context menu handler reads
                // CurrentCell to find the target row and column.
                _dataGridView.CurrentCell = _dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                Rectangle cellRectangle = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // e.X and e.Y are relative to the cell, so the cell's display origin is added to
                // get grid coordinates. Example: a cell at (100, 48) clicked at (5, 3) opens the
                // menu at (105, 51).
                _dgContextMenu.Show(_dataGridView, cellRectangle.X + e.X, cellRectangle.Y + e.Y);
            }
        }

        private void EdgeAdministrationDialog_Load(object sender, EventArgs e)
        {
            // Binding happens here rather than in the constructor so that SetEdges, which runs
            // before ShowDialog, has already filled the list.
            _dataGridView.DataSource = _items;
            _isModified = false;
            _items.AllowNew = true;
            _items.AllowRemove = true;
            _items.AllowEdit = true;
            // The handler is attached only after _isModified is cleared, so the Add calls made by
            // SetEdges never count as edits.
            _items.ListChanged += _items_ListChanged;
            // The second argument is passed as null.
            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
            DefineFilters();
        }

        private void _items_ListChanged(object sender, ListChangedEventArgs e)
        {
            _isModified = true;
        }

        #endregion

        /// <summary>
        /// Sets the data to be displayed.
        /// </summary>
        private void SetEdges(IList<Edge> edges)
        {
            if (edges == null)
                return;

            _items.Clear();

            foreach (var edge in edges)
            {
                _items.Add(new EdgeViewElement() { DataSource = edge });
            }
        }

        /// <summary>
        /// Returns the changed edges.
        /// </summary>
        private List<Edge> GetEdges()
        {
            List<Edge> lstMat = new List<Edge>();
            foreach (EdgeViewElement ele in _items)
            {
                lstMat.Add(ele.DataSource);
            }
            return lstMat;
        }

        /// <summary>
        /// Returns the selected edge.
        /// </summary>
        private int Selected
        {
            get
            {
                if (_readOnly && _dataGridView.SelectedRows.Count > 0)
                    return _items[_dataGridView.SelectedRows[0].Index].Id;
                if (!_isModified)
                    return -1;
                return -2;
            }

        }

        /// <summary>
        /// Determines wether all fields are editable or not.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                // Together with the !_readOnly checks in the click handlers, this makes the whole
                // grid read-only, including adding and deleting rows.
                _dataGridView.ReadOnly = _readOnly;
                _dataGridView.AllowUserToAddRows = !_readOnly;
                _dataGridView.AllowUserToDeleteRows = !_readOnly;
            }
        }

        #region -------  Validating Methods --------

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the name column is checked; other columns accept any value.
            if (e.ColumnIndex == _edgeColumn.Index)
                ValidateName(e.RowIndex, (string)e.FormattedValue, e);
        }

        private void _dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void _dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // When the user enters a new row in any column but the name column, focus is moved
            // back to the name column.
            if (_dataGridView.Rows[e.RowIndex].IsNewRow && e.ColumnIndex != _edgeColumn.Index)
            {
                // The move is posted with BeginInvoke because WinForms rejects setting CurrentCell
                // from inside CellEnter as a reentrant call.
                _dataGridView.BeginInvoke(new Action<int, int>(SetAsCurrent), _edgeColumn.Index, e.RowIndex);
            }
        }

        private void SetAsCurrent(int columnIndex, int rowIndex)
        {
            _dataGridView.CurrentCell = _dataGridView[columnIndex, rowIndex];
        }

        /// <summary>
        /// Selects the cell and opens it for editing. A non-null value is then placed in the cell;
        /// ValidateName passes null, so it only reopens the editor.
        /// </summary>
        private void CellReadyToInput(int rowIndex, int cellIndex, object value)
        {
            _dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells[cellIndex];
            _dataGridView.CurrentCell.Selected = true;
            _dataGridView.BeginEdit(true);
            if (value != null)
            {
                _dataGridView.CurrentCell.Value = value;
            }
        }
        

        private void ValidateName(int rowIndex, string formattedValue, CancelEventArgs e)
        {
            // IsNullOrWhiteSpace also covers null and empty, so any non-blank text passes. For "
            // " the message is shown and the edit is cancelled, which keeps the focus in the cell.
            if (!string.IsNullOrEmpty(formattedValue) && !string.IsNullOrWhiteSpace(formattedValue))
                return;

            string message = Strings.EmptyNameOfEntryNotAllowed;
            NotifyDialog.ShowMessage(Strings.Message, message, NotifyButtonSet.Ok);
            e.Cancel = true;

            // The empty cell is reopened for typing so the user can enter a name right away.
            CellReadyToInput(rowIndex, _edgeColumn.Index, null);
        }

        private void _dgContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name rather than by reference.
            if (e.ClickedItem.Name == _resetSymbolForEdgeContextMenuItem.Name)
            {
                if (_dataGridView.CurrentCell.ColumnIndex == _symbolForEdgeColumn.Index)
                {
                    // Clears the symbol through the wrapper so the Edge is updated too, then
                    // invalidates the cell so it is redrawn with the new value.
                    _items[_dataGridView.CurrentCell.RowIndex].SymbolForEdge = string.Empty;
                    _dataGridView.InvalidateCell(_dataGridView.CurrentCell);
                }
            }
        }

        #endregion 

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The symbol column is read-only, so its value changes only through the left-click picker
        /// and the reset menu item. The color column shows Image3D, while the color itself is
        /// picked in the content-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EdgeAdministrationDialog));
            _mainPanel = new Panel();
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _idColumn = new DataGridViewTextBoxColumn();
            _edgeColumn = new DataGridViewTextBoxColumn();
            _descriptionColumn = new DataGridViewTextBoxColumn();
            _colorColumn = new ImageColumnEmptyDefault();
            _symbolForEdgeColumn = new DataGridViewTextBoxColumn();
            _dataGridViewFilter = new DataGridViewFilter();
            imageColumnEmptyDefault1 = new ImageColumnEmptyDefault();
            _dgContextMenu = new ContextMenuStrip(components);
            _resetSymbolForEdgeContextMenuItem = new ToolStripMenuItem();
            _mainPanel.SuspendLayout();
            ((ISupportInitialize)_dataGridView).BeginInit();
            _dgContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Controls.Add(_dataGridView);
            _mainPanel.Controls.Add(_dataGridViewFilter);
            _mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            _dataGridView.AllowAddRow = true;
            _dataGridView.AllowPaste = true;
            _dataGridView.AllowPrint = true;
            resources.ApplyResources(_dataGridView, "_dataGridView");
            _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dataGridView.BackgroundColor = SystemColors.Window;
            _dataGridView.BehaviorOnEnter = default(Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter);
            _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                _idColumn,
                _edgeColumn,
                _descriptionColumn,
                _colorColumn,
                _symbolForEdgeColumn});
            _dataGridView.GetIndexesForPasteClipboard = null;
            _dataGridView.MultiSelect = false;
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            _dataGridView.RowTemplate.Height = 24;
            _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dataGridView.CellContentClick += _dataGridView_CellContentClick;
            _dataGridView.CellEnter += _dataGridView_CellEnter;
            _dataGridView.CellMouseClick += _dataGridView_CellMouseClick;
            _dataGridView.CellValidating += _dataGridView_CellValidating;
            _dataGridView.RowValidating += _dataGridView_RowValidating;
            // 
            // _idColumn
            // 
            _idColumn.DataPropertyName = "Id";
            resources.ApplyResources(_idColumn, "_idColumn");
            _idColumn.Name = "_idColumn";
            // 
            // _edgeColumn
            // 
            _edgeColumn.DataPropertyName = "Name";
            resources.ApplyResources(_edgeColumn, "_edgeColumn");
            _edgeColumn.Name = "_edgeColumn";
            // 
            // _descriptionColumn
            // 
            _descriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(_descriptionColumn, "_descriptionColumn");
            _descriptionColumn.Name = "_descriptionColumn";
            // 
            // _colorColumn
            // 
            _colorColumn.DataPropertyName = "Image3D";
            resources.ApplyResources(_colorColumn, "_colorColumn");
            _colorColumn.Name = "_colorColumn";
            // 
            // _symbolForEdgeColumn
            // 
            _symbolForEdgeColumn.DataPropertyName = "SymbolForEdge";
            resources.ApplyResources(_symbolForEdgeColumn, "_symbolForEdgeColumn");
            _symbolForEdgeColumn.Name = "_symbolForEdgeColumn";
            _symbolForEdgeColumn.ReadOnly = true;
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(_dataGridViewFilter, "_dataGridViewFilter");
            _dataGridViewFilter.FilterImmediately = false;
            _dataGridViewFilter.Name = "_dataGridViewFilter";
            _dataGridViewFilter.ToolTip = "";
            // 
            // imageColumnEmptyDefault1
            // 
            resources.ApplyResources(imageColumnEmptyDefault1, "imageColumnEmptyDefault1");
            imageColumnEmptyDefault1.Name = "imageColumnEmptyDefault1";
            // 
            // _dgContextMenu
            // 
            _dgContextMenu.ImageScalingSize = new Size(24, 24);
            _dgContextMenu.Items.AddRange(new ToolStripItem[] {
                _resetSymbolForEdgeContextMenuItem});
            _dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(_dgContextMenu, "_dgContextMenu");
            _dgContextMenu.ItemClicked += _dgContextMenu_ItemClicked;
            // 
            // _resetSymbolForEdgeContextMenuItem
            // 
            _resetSymbolForEdgeContextMenuItem.Name = "_resetSymbolForEdgeContextMenuItem";
            resources.ApplyResources(_resetSymbolForEdgeContextMenuItem, "_resetSymbolForEdgeContextMenuItem");
            // 
            // EdgeAdministrationDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ButtonSet = Dialog.StandardButtonSets.OkCancel;
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "EdgeAdministrationDialog";
            Load += EdgeAdministrationDialog_Load;
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            ((ISupportInitialize)_dataGridView).EndInit();
            _dgContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Binds one Edge to a grid row. Each property reads from and writes to the wrapped Edge and,
    /// when the Edge is null, falls back to a default and ignores writes.
    /// </summary>
    internal class EdgeViewElement : INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// Holds the wrapped Edge; the constructor and the DataSource setter assign it, and the
        /// setter raises no PropertyChanged.
        /// </summary>
        private Edge _dataSource;

        #endregion

        #region Events

        /// <summary>
        /// Raises when a property has been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        /// <summary>
        /// Determines wether the PropertyChanged event should raised or not.
        /// </summary>
        public bool AllowRaisePropertyChanged
        {
            get;
            set;
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of EdgeViewElement.
        /// </summary>
        public EdgeViewElement()
        {
            AllowRaisePropertyChanged = true;
            // A wrapper made by the binding list for a new grid row gets a fresh Edge whose Id is
            // -2, and GetEdges returns that Edge as it is.
            _dataSource = new Edge() { Id = -2 };
        }


        #endregion 

        /// <summary>
        /// Gets or sets the Edge object for this element.
        /// </summary>
        public Edge DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
            }
        }

        /// <summary>
        /// To raise the PropertyChanged event. 
        /// </summary>
        /// <param name="propertyName">Name of item property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            // Raises the event only when there are subscribers and AllowRaisePropertyChanged is
            // true, which the constructor sets by default.
            if (PropertyChanged != null && AllowRaisePropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Properties

        /// <summary>
        /// Gets the id of Edge.
        /// </summary>
        public int Id
        {
            get
            {
                // Returns int.MinValue when no Edge is wrapped.
                if (_dataSource != null)
                    return _dataSource.Id;
                return int.MinValue;
            }
            set
            {
                if (_dataSource == null)
                    return;

                _dataSource.Id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Gets or sets the name of Edge.
        /// </summary>
        public string Name
        {
            get
            {
                if (_dataSource != null)
                    return _dataSource.Name;
                return string.Empty;
            }
            set
            {
                if (_dataSource == null)
                    return;

                _dataSource.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Gets or sets the description of Edge.
        /// </summary>
        public string Description
        {
            get
            {
                if (_dataSource != null)
                    return _dataSource.Description;
                return string.Empty;
            }
            set
            {
                if (_dataSource == null)
                    return;

                _dataSource.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets the 3d image of Edge.
        /// </summary>
        public Image Image3D
        {
            // There is no setter, so the image column cannot be edited through the grid.
            get
            {
                if (_dataSource != null)
                    return _dataSource.Image3D;
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the color of Edge.
        /// </summary>
        public int Color
        {
            get
            {
                if (_dataSource != null)
                    return _dataSource.Color;
                return 0;
            }
            set
            {
                if (_dataSource == null)
                    return;

                _dataSource.Color = value;
                OnPropertyChanged("Color");
            }
        }

        #endregion

        /// <summary>
        /// Gets the symbol for edge.
        /// </summary>
        public string SymbolForEdge
        {
            get
            {
                if (_dataSource != null)
                    return _dataSource.SymbolForEdge;
                return string.Empty;
            }
            set
            {
                if (_dataSource == null)
                    return;

                _dataSource.SymbolForEdge = value;
                OnPropertyChanged("OnPropertyChanged");
            }
        }
    }

    /// <summary>
    /// Shows the edges in a selection dialog built from a Table, for use when the list must not be
    /// edited.
    /// </summary>
    public class EdgeSelectionDialog
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public EdgeSelectionDialog()
        {
        }

        #endregion

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="select">Currently selected edge</param>
        /// <param name="edges">edges to display</param>
        public bool ShowDialog(ref int select, IList<Edge> edges)
        {
            var edgeTable = EdgeToTable(edges);

            // Row i of the table comes from edges[i], so ids[i] is the Id of the edge shown in
            // that row.
            var ids = new int[edgeTable.Rows.Count];
            for (var i = 0; i < edgeTable.Rows.Count; ++i)
            {
                ids[i] = edges[i].Id;
            }
            // A negative current value, such as the -1 set by ShowEdgeAdministrationDialog,
            // preselects nothing; for 5 the selection starts as { 5 }.
            int[] sel = select < 0 ? new int[0] : new[] { select };
            int[] mSel = new int[0];
            double[] scaleColumns = { 20, 50, 15, 15 };
            int scaleTotal = 70;
            // When the dialog returns true, the first entry of sel becomes the new selection;
            // otherwise select is left unchanged.
            if (Exports.ShowStringSelectValueIDialog2Col(Strings.EdgeSelection, "EdgeSelect", ids, edgeTable, scaleColumns, scaleTotal, ref sel, ref mSel))
            {
                select = sel[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds three columns (name, description, color) and one row per edge in list order. The
        /// color column has Type 1, and each color is written as its decimal string.
        /// </summary>
        private static Table EdgeToTable(IList<Edge> edges)
        {
            Table table = new Table();
            ColumnHeader column = new ColumnHeader { Value = Strings.Edge };
            List<ColumnHeader> columns = new List<ColumnHeader> { column };
            column = new ColumnHeader { Value = Strings.Description };
            columns.Add(column);
            column = new ColumnHeader { Value = Strings.Color, Type = 1 };
            columns.Add(column);
            table.ColumnHeaders = (ListWrapper<ColumnHeader>)columns;
            List<Row> rows = new List<Row>();
            foreach (var edge in edges)
            {
                Row row = new Row();
                List<Cell> cells = new List<Cell>();
                var cell = new Cell { Value = edge.Name };
                cells.Add(cell);
                cell = new Cell { Value = edge.Description };
                cells.Add(cell);
                cell = new Cell { Value = edge.Color.ToString() };
                cells.Add(cell);
                row.Cells = (ListWrapper<Cell>)cells;
                rows.Add(row);
            }
            table.Rows = (ListWrapper<Row>)rows;
            return table;
        }
    }
}
