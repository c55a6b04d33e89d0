/*
 * Shows a list of item markings in an editable grid and writes the edits back only when the dialog
 * closes with OK. Each ItemMarkingData in DataSource is wrapped in a MarkingInputView, which
 * copies the values in and converts lengths from centimetres to the plan's length unit; the grid
 * binds to the list of these views. Mode sets the grid's behaviour: in Project mode the cells are
 * read-only and rows can be deleted, and otherwise the cells can be edited and part type and
 * material are picked through icon buttons. On OK the deleted positions are removed through
 * Strakon and every remaining view is copied back to its model, while Cancel discards both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    public class MarkingInputListDialog : Dialog
    {
        /// <summary>
        /// Project mode makes the grid read-only, hides the quantity column and the icon buttons,
        /// and enables deleting rows; every other mode keeps the editable columns editable and
        /// never deletes.
        /// </summary>
        public enum Modes
        {
            NotDefined = 0,
            Drawing = 1,
            Project = 2
        }

        /// <summary>
        /// Extended shows the five Addition columns; Standard hides them.
        /// </summary>
        public enum ViewModes
        {
            Standard = 0,
            Extended = 1
        }

        #region columns
        /// <summary>
        /// Indices into the grid's Columns collection, which follow the order of the AddRange call
        /// in InitializeComponent, so reordering the columns there means changing these constants
        /// too.
        /// </summary>
        private const int PositionColumn = 0;
        private const int QuantityColumn = 1;
        private const int ParttypeDescriptionColumn = 2;
        private const int SelectParttypeColumn = 3;
        private const int MaterialNameColumn = 4;
        private const int SelectMaterialColumn = 5;
        private const int WidthColumn = 6;
        private const int LengthColumn = 7;
        private const int HeightColumn = 8;
        private const int Addition1Column = 9;
        private const int Addition2Column = 10;
        private const int Addition3Column = 11;
        private const int Addition4Column = 12;
        private const int Addition5Column = 13;
        #endregion columns

        public Modes Mode { get; private set; }
        public ViewModes ViewMode { get; private set; }
        /// <summary>
        /// Static, so every instance and the nested MarkingInputView share it; each constructor
        /// overwrites it before any view converts lengths with it.
        /// </summary>
        private static Unit LengthUnit;
        private static int DecimalPlacesForLength;

        private SortableBindingList<MarkingInputView> _items;
        private ItemMarkingDataList _dataSource;

        #region datasource
        /// <summary>
        /// Setting it rebuilds the bound list: the old rows are cleared, and a null value leaves
        /// the grid empty; otherwise each model item gets a view filled from it, in the same order
        /// as Items.
        /// </summary>
        public ItemMarkingDataList DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _items.Clear();
                _dataSource = value;
                if (_dataSource == null)
                    return;
                foreach (ItemMarkingData i in _dataSource.Items)
                {
                    MarkingInputView evi = new MarkingInputView
                    {
                        DataSource = i
                    };
                    evi.FromModelToView();
                    _items.Add(evi);
                }
            }
        }
        #endregion datasource

        /// <summary>
        /// Models whose rows were removed; they are deleted through Strakon only on OK, so Cancel
        /// leaves every project position in place.
        /// </summary>
        private List<ItemMarkingData> _selectedForDeleting = new List<ItemMarkingData>();

        public MarkingInputListDialog(Modes mode, ViewModes viewMode)
        {
            // The unit and decimal places must be set before UpdateDataGridViewColumns uses them
            // for headers and formats, and before any view converts lengths.
            LengthUnit = StrakonUnit.GetLocationPlanLengthUnit();
            // Number of decimals this unit needs to show millimetre precision; it becomes the "F"
            // format of the length columns, for example "F1" when this is 1.
            DecimalPlacesForLength = LengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
            InitializeComponent();

            // Without this the grid would add a column for every public property of
            // MarkingInputView, such as DataSource, Modified, Parttype and Material, after the
            // designer columns.
            _dataGridView.AutoGenerateColumns = false; 

            ButtonSet = StandardButtonSets.SaveCancel;

            // Closing through this button sets DialogResult to OK, and that is the only case in
            // which FormClosed applies the deletions and writes the views back.
            _okButton.DialogResult = DialogResult.OK;

            Mode = mode;
            ViewMode = viewMode;
            // Mode and ViewMode must already be set, because this reads both to choose visibility
            // and read-only state.
            UpdateDataGridViewColumns();
            LayoutMainControl(_mainPanel);
            _items = new SortableBindingList<MarkingInputView>();
            // The grid binds to _items and not to the model list, so edits stay in the views until
            // FormClosed copies them back.
            _dataGridView.DataSource = _items;
            _dataGridView.CellValidating += _dataGridView_CellValidating;
            _dataGridView.CellClick += _dataGridView_CellClick;

            _dataGridView.CellMouseClick += _dataGridView_CellMouseClick;  // for contextmenu
            FormClosed += MarkingInputListDialog_FormClosed;
            KeyDown += MarkingInputListDialog_KeyDown;
            AutoFocusControl = _dataGridView;
            // Enter moves to the next editable cell instead of the next row.
            _dataGridView.BehaviorOnEnter = DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable;
        }

        /// <summary>
        /// The Delete key removes the selected rows only in Project mode; in other modes the key
        /// does nothing here.
        /// </summary>
        private void MarkingInputListDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && Mode == Modes.Project)
            {
                DeleteElements();
            }
        }

        /// <summary>
        /// The deletions are applied before the write-back, and both happen only when DialogResult
        /// is OK; models of removed rows are not written back, because their views are no longer in
        /// _items.
        /// </summary>
        private void MarkingInputListDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                foreach (ItemMarkingData id in _selectedForDeleting)
                {
                    Strakon.DeleteProjectPosition(27, id.Position);
                }
                foreach (MarkingInputView vm in _items)
                {
                    vm.FromViewToModel();
                }
            }
        }

        /// <summary>
        /// Runs once, from the constructor; a second call would append the unit abbreviation to the
        /// headers again, since it uses +=.
        /// </summary>
        private void UpdateDataGridViewColumns()
        {
            bool extended = ViewMode == ViewModes.Extended;
            string unitFormat = $"F{DecimalPlacesForLength}";
            _dataGridView.Columns[WidthColumn].HeaderText += LengthUnit.AddAbbreviation("");
            _dataGridView.Columns[LengthColumn].HeaderText += LengthUnit.AddAbbreviation("");
            _dataGridView.Columns[HeightColumn].HeaderText += LengthUnit.AddAbbreviation("");

            _dataGridView.Columns[WidthColumn].CellTemplate.Style.Format = unitFormat;
            _dataGridView.Columns[LengthColumn].CellTemplate.Style.Format = unitFormat;
            _dataGridView.Columns[HeightColumn].CellTemplate.Style.Format = unitFormat;

            _dataGridView.Columns[QuantityColumn].Visible = Mode != Modes.Project;
            _dataGridView.Columns[Addition1Column].Visible = extended;
            _dataGridView.Columns[Addition2Column].Visible = extended;
            _dataGridView.Columns[Addition3Column].Visible = extended;
            _dataGridView.Columns[Addition4Column].Visible = extended;
            _dataGridView.Columns[Addition5Column].Visible = extended;

            // Columns the designer marks read-only (position, part type description, material
            // name) are skipped; every other column is either an icon button column, hidden in
            // Project mode, or a value column, made read-only in Project mode.
            foreach (DataGridViewColumn c in _dataGridView.Columns)
            {
                if (!c.ReadOnly)
                {
                    if (c is IconButtonColumn)
                        c.Visible = Mode != Modes.Project;
                    else
                        c.ReadOnly = Mode == Modes.Project;
                }
            }
        }

        /// <summary>
        /// The context menu, which holds only the delete item, opens only for a right click in
        /// Project mode; e.X and e.Y are relative to the cell, so the cell's display rectangle is
        /// added to place the menu at the pointer.
        /// </summary>
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)  // relevant only for right button
                return;
            if (Mode != Modes.Project)
                return;

            Rectangle r = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            _dgContextMenu.Show(_dataGridView, r.X + e.X, r.Y + e.Y);
        }

        /// <summary>
        /// A negative row index means the column header was clicked; it is ignored so that _items
        /// is never indexed with -1.
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == SelectMaterialColumn)
            {
                MaterialList ml;
                Strakon.GetMaterialList(out ml);
                // The view is changed only when the material dialog returns true; setting the
                // properties raises PropertyChanged, and the bound cells refresh from that.
                if (MaterialDataSelectDialog.ShowMaterialDataSelectDialog(0, ml, out Material m))
                {
                    _items[e.RowIndex].Material = m.NumberOfChapter;
                    _items[e.RowIndex].MaterialName = m.ShortName;
                }
            }
            else if (e.ColumnIndex == SelectParttypeColumn)
            {
                int ivalue = 0;
                string desc = null;
                Strakon.ShowPartTypeAdministrationDialog(ref ivalue, out desc);
                // A part type of 0 after the administration dialog is taken as no selection, and
                // the row stays unchanged.
                if (ivalue == 0)
                    return;
                Strakon.GetPartType(ivalue, out string ptNr, out string ptDesc);
                _items[e.RowIndex].Parttype = ivalue;
                // The shown text joins number and description, for example number "A1" and
                // description "Wall" give "A1; Wall"; FromModelToView builds the same text.
                _items[e.RowIndex].ParttypeDescription = $"{ptNr}; {ptDesc}";
            }
        }

        /// <summary>
        /// Quantity must parse as a non-negative int and the three length-valued columns as a
        /// non-negative double in the current culture; for example "-3" or "abc" fails. A failing
        /// value is thrown away by CancelEdit, which restores the cell's previous value rather than
        /// keeping the cell in edit mode. The Addition columns and the other columns are not
        /// checked.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool bad = false;
            switch (e.ColumnIndex)
            {
                case QuantityColumn:
                    bad = !int.TryParse(e.FormattedValue.ToString(), out int value) || value < 0;
                    break;
                case WidthColumn:
                case LengthColumn:
                case HeightColumn:
                    bad = !double.TryParse(e.FormattedValue.ToString(), out double dvalue) || dvalue < 0;
                    break;
            }
            if (bad)
                _dataGridView.CancelEdit();
        }

        private void _dgContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "_deleteContextMenuItem")
            {
                DeleteElements();
            }
        }

        /// <summary>
        /// Builds the set of rows to delete from the selected cells, counting each row once however
        /// many of its cells are selected. The current row is selected first, so it is included
        /// even when no cells were selected.
        /// </summary>
        private void DeleteElements()
        {
            if (_dataGridView.CurrentRow != null)
                _dataGridView.CurrentRow.Selected = true;
            List<MarkingInputView> toDelete = new List<MarkingInputView>();
            List<int> rows = new List<int>();
            foreach (DataGridViewCell c in _dataGridView.SelectedCells)
            {
                if (!rows.Contains(c.RowIndex))
                {
                    rows.Add(c.RowIndex);
                    // The view objects are captured before anything is removed, so removing
                    // earlier rows cannot shift which item a later row index points to.
                    toDelete.Add(_items[c.RowIndex]);
                }
            }
            ((IRaiseListChangedEventsSwitch)_items).SetRaiseListChangedEvents(false, out bool oldraiseevents, null);
            foreach (MarkingInputView evm in toDelete)
            {
                DeleteElement(evm);
            }
            ((IRaiseListChangedEventsSwitch)_items).SetRaiseListChangedEvents(oldraiseevents, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// The model is recorded for deletion only when the view was actually still in the list, so
        /// a view removed twice is not recorded twice.
        /// </summary>
        private void DeleteElement(MarkingInputView evm)
        {
            if (_items.Remove(evm))
                _selectedForDeleting.Add(evm.DataSource);
        }

        /// <summary>
        /// Bindable copy of one ItemMarkingData; each setter raises PropertyChanged with its own
        /// property name, even when the value is unchanged, so code that sets a property, as
        /// CellClick does, refreshes the bound cell.
        /// </summary>
        public class MarkingInputView : INotifyPropertyChanged
        {
            public ItemMarkingData DataSource { get; set; }
            #region INotifyPropertyChanged members
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion INotifyPropertyChanged members

            private int _modified;
            public int Modified
            {
                get
                {
                    return _modified;
                }
                set
                {
                    _modified = value;
                    OnPropertyChanged("Modified");
                }
            }

            private string _position;
            public string Position
            {
                get
                {
                    return _position;
                }
                set
                {
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
            private int _quantity;
            public int Quantity
            {
                get
                {
                    return _quantity;
                }
                set
                {
                    _quantity = value;
                    OnPropertyChanged("Quantity");
                }
            }
            private int _parttype;
            public int Parttype
            {
                get
                {
                    return _parttype;
                }
                set
                {
                    _parttype = value;
                    OnPropertyChanged("Parttype");
                }
            }
            private string _parttypeDescription;
            public string ParttypeDescription
            {
                get
                {
                    return _parttypeDescription;
                }
                set
                {
                    _parttypeDescription = value;
                    OnPropertyChanged("ParttypeDescription");
                }
            }
            private int _material;
            public int Material
            {
                get
                {
                    return _material;
                }
                set
                {
                    _material = value;
                    OnPropertyChanged("Material");
                }
            }
            private string _materialName;
            public string MaterialName
            {
                get
                {
                    return _materialName;
                }
                set
                {
                    _materialName = value;
                    OnPropertyChanged("MaterialName");
                }
            }
            private double _width;
            public double Width
            {
                get
                {
                    return _width;
                }
                set
                {
                    _width = value;
                    OnPropertyChanged("Width");
                }
            }
            private double _length;
            public double Length
            {
                get
                {
                    return _length;
                }
                set
                {
                    _length = value;
                    OnPropertyChanged("Length");
                }
            }
            private double _height;
            public double Height
            {
                get
                {
                    return _height;
                }
                set
                {
                    _height = value;
                    OnPropertyChanged("Height");
                }
            }
            private string _addition1;
            public string Addition1
            {
                get
                {
                    return _addition1;
                }
                set
                {
                    _addition1 = value;
                    OnPropertyChanged("Addition1");
                }
            }
            private string _addition2;
            public string Addition2
            {
                get
                {
                    return _addition2;
                }
                set
                {
                    _addition2 = value;
                    OnPropertyChanged("Addition2");
                }
            }
            private string _addition3;
            public string Addition3
            {
                get
                {
                    return _addition3;
                }
                set
                {
                    _addition3 = value;
                    OnPropertyChanged("Addition3");
                }
            }
            private string _addition4;
            public string Addition4
            {
                get
                {
                    return _addition4;
                }
                set
                {
                    _addition4 = value;
                    OnPropertyChanged("Addition4");
                }
            }
            private string _addition5;
            public string Addition5
            {
                get
                {
                    return _addition5;
                }
                set
                {
                    _addition5 = value;
                    OnPropertyChanged("Addition5");
                }
            }
            /// <summary>
            /// Does nothing when DataSource is null. Lengths are stored in centimetres and
            /// converted, with rounding, into the shared LengthUnit; the part type description and
            /// material name are looked up through Strakon from their numbers.
            /// </summary>
            public void FromModelToView()
            {
                if (DataSource == null)
                    return;
                Modified = DataSource.Modified;
                Position = DataSource.Position;
                Quantity = DataSource.Quantity;
                Parttype = DataSource.Data.PartType;
                Strakon.GetPartType(Parttype, out string ptNr, out string ptDesc);
                ParttypeDescription = $"{ptNr}; {ptDesc}";
                Material = DataSource.Data.Material;
                MaterialName = Strakon.GetMaterialName(Material);
                Width = StrakonUnit.ConvertFromToAndRound(DataSource.Data.Width, Unit.Centimeter, LengthUnit);
                Length = StrakonUnit.ConvertFromToAndRound(DataSource.Data.Length, Unit.Centimeter, LengthUnit);
                Height = StrakonUnit.ConvertFromToAndRound(DataSource.Data.Height, Unit.Centimeter, LengthUnit);
                Addition1 = DataSource.Data.Addition1;
                Addition2 = DataSource.Data.Addition2;
                Addition3 = DataSource.Data.Addition3;
                Addition4 = DataSource.Data.Addition4;
                Addition5 = DataSource.Data.Addition5;
            }

            /// <summary>
            /// The reverse of FromModelToView: lengths are converted from LengthUnit back to
            /// centimetres with rounding. ParttypeDescription and MaterialName are not written,
            /// because they are looked up from Parttype and Material.
            /// </summary>
            public void FromViewToModel()
            {
                if (DataSource == null)
                    return;
                DataSource.Modified = Modified;
                DataSource.Position = Position;
                DataSource.Quantity = Quantity;
                DataSource.Data.PartType = Parttype;
                DataSource.Data.Material = Material;
                DataSource.Data.Width = StrakonUnit.ConvertFromToAndRound(Width, LengthUnit, Unit.Centimeter);
                DataSource.Data.Length = StrakonUnit.ConvertFromToAndRound(Length, LengthUnit, Unit.Centimeter);
                DataSource.Data.Height = StrakonUnit.ConvertFromToAndRound(Height, LengthUnit, Unit.Centimeter);
                DataSource.Data.Addition1 = Addition1;
                DataSource.Data.Addition2 = Addition2;
                DataSource.Data.Addition3 = Addition3;
                DataSource.Data.Addition4 = Addition4;
                DataSource.Data.Addition5 = Addition5;
            }
        }

        /// <summary>
        /// components owns the context menu created with it in InitializeComponent, so disposing it
        /// releases that menu as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid columns in the order that the index constants at the top of the class
        /// rely on, binds each value column to a MarkingInputView property through
        /// DataPropertyName, and connects the context menu's ItemClicked to the delete handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkingInputListDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new global::Fensarex.DialogsBase.Controls.DataGridView();
            this._colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colParttypeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSelectParttype = new global::Fensarex.DialogsBase.IconButtonColumn();
            this._colMaterialName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colSelectMaterial = new global::Fensarex.DialogsBase.IconButtonColumn();
            this._colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addition1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addition2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addition3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addition4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addition5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._dgContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = global::Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colPosition,
            this._colQuantity,
            this._colParttypeDescription,
            this._colSelectParttype,
            this._colMaterialName,
            this._colSelectMaterial,
            this._colLength,
            this._colWidth,
            this._colHeight,
            this.Addition1,
            this.Addition2,
            this.Addition3,
            this.Addition4,
            this.Addition5});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _colPosition
            // 
            this._colPosition.DataPropertyName = "Position";
            resources.ApplyResources(this._colPosition, "_colPosition");
            this._colPosition.Name = "_colPosition";
            this._colPosition.ReadOnly = true;
            // 
            // _colQuantity
            // 
            this._colQuantity.DataPropertyName = "Quantity";
            resources.ApplyResources(this._colQuantity, "_colQuantity");
            this._colQuantity.Name = "_colQuantity";
            this._colQuantity.ReadOnly = false;
            // 
            // _colParttypeDescription
            // 
            this._colParttypeDescription.DataPropertyName = "ParttypeDescription";
            resources.ApplyResources(this._colParttypeDescription, "_colParttypeDescription");
            this._colParttypeDescription.Name = "_colParttypeDescription";
            this._colParttypeDescription.ReadOnly = true;
            // 
            // _colSelectParttype
            // 
            this._colSelectParttype.Enabled = true;
            resources.ApplyResources(this._colSelectParttype, "_colSelectParttype");
            this._colSelectParttype.Image = Fensarex.Imagery.IconId12X12.Func;
            this._colSelectParttype.Name = "_colSelectParttype";
            // 
            // _colMaterialName
            // 
            this._colMaterialName.DataPropertyName = "MaterialName";
            resources.ApplyResources(this._colMaterialName, "_colMaterialName");
            this._colMaterialName.Name = "_colMaterialName";
            this._colMaterialName.ReadOnly = true;
            // 
            // _colSelectMaterial
            // 
            this._colSelectMaterial.Enabled = true;
            resources.ApplyResources(this._colSelectMaterial, "_colSelectMaterial");
            this._colSelectMaterial.Image = Fensarex.Imagery.IconId12X12.Func;
            this._colSelectMaterial.Name = "_colSelectMaterial";
            this._colSelectMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // _colLength
            // 
            this._colLength.DataPropertyName = "Length";
            resources.ApplyResources(this._colLength, "_colLength");
            this._colLength.Name = "_colLength";
            // 
            // _colWidth
            // 
            this._colWidth.DataPropertyName = "Width";
            resources.ApplyResources(this._colWidth, "_colWidth");
            this._colWidth.Name = "_colWidth";
            // 
            // _colHeight
            // 
            this._colHeight.DataPropertyName = "Height";
            resources.ApplyResources(this._colHeight, "_colHeight");
            this._colHeight.Name = "_colHeight";
            // 
            // Addition1
            // 
            this.Addition1.DataPropertyName = "Addition1";
            resources.ApplyResources(this.Addition1, "Addition1");
            this.Addition1.Name = "Addition1";
            // 
            // Addition2
            // 
            this.Addition2.DataPropertyName = "Addition2";
            resources.ApplyResources(this.Addition2, "Addition2");
            this.Addition2.Name = "Addition2";
            // 
            // Addition3
            // 
            this.Addition3.DataPropertyName = "Addition3";
            resources.ApplyResources(this.Addition3, "Addition3");
            this.Addition3.Name = "Addition3";
            // 
            // Addition4
            // 
            this.Addition4.DataPropertyName = "Addition4";
            resources.ApplyResources(this.Addition4, "Addition4");
            this.Addition4.Name = "Addition4";
            // 
            // Addition5
            // 
            this.Addition5.DataPropertyName = "Addition5";
            resources.ApplyResources(this.Addition5, "Addition5");
            this.Addition5.Name = "Addition5";
            // 
            // _dgContextMenu
            // 
            this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._deleteContextMenuItem});
            this._dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(this._dgContextMenu, "_dgContextMenu");
            this._dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._dgContextMenu_ItemClicked);
            // 
            // _deleteContextMenuItem
            // 
            this._deleteContextMenuItem.Name = "_deleteContextMenuItem";
            resources.ApplyResources(this._deleteContextMenuItem, "_deleteContextMenuItem");
            // 
            // MarkingInputListDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "MarkingInputListDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._dgContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colParttypeDescription;
        private Fensarex.DialogsBase.IconButtonColumn _colSelectParttype;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colMaterialName;
        private Fensarex.DialogsBase.IconButtonColumn _colSelectMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addition1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addition2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addition3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addition4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addition5;
        private System.Windows.Forms.ContextMenuStrip _dgContextMenu;
        private System.Windows.Forms.ToolStripMenuItem _deleteContextMenuItem;
    }
}
