/*
 * Shows reinforcement categories either in an editable grid or, when editing is not allowed, in a
 * selection table dialog. ShowAdminDialog picks the path. In the editable path, each category is
 * wrapped in an RnfCatView and added to a sortable binding list. The Load handler binds that list
 * to the grid and the filter. When the user confirms with OK, the wrapped objects are handed back
 * as the new category list. RnfCatView setters write straight into the wrapped category objects,
 * so grid edits, the color picker and the factory radio all change those objects. The grid filter
 * state is saved and restored through the dialog's settings.
 */
namespace Fensarex.StrakonDialogs {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Fensarex.DialogsBase;
    using Fensarex.DialogsBase.Controls;
    using Fensarex.StrakonInterfaces;
    using Fensarex.StrakonInterfaces.DialogConfiguration;
    using Fensarex.StrakonInterfaces.ReinforcementData;
    using static Fensarex.StrakonInterfaces.Services;
    using Fensarex.StrakonUtil;

    using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;
    using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;

    public partial class ReinforcementCategoryAdminDialog : Dialog {
        #region Attributes
        /// <summary>
        /// Rows shown by the grid, bound in the Load handler; on OK its unfiltered contents become
        /// the result, so rows hidden by the filter are kept.
        /// </summary>
        private SortableBindingList<RnfCatView> _items;
        #endregion
        #region Constructor

        public ReinforcementCategoryAdminDialog() {
            _items = new SortableBindingList<RnfCatView>();
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            // The column shows a generated bitmap rather than a comparable value, so this replaces
            // the Automatic sort mode set in the designer.
            _colorColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Sorting on these property names uses a StringDigitsComparer with German culture
            // instead of the default comparison.
            _items.SpecialComparers.Add("Type", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
            _items.SpecialComparers.Add("Description", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
            _items.SpecialComparers.Add("Variable", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
            // Columns come from the designer and are bound by DataPropertyName; auto-generation
            // would add another column for each public RnfCatView property, including DataSource
            // and Image3D.
            _dataGridView.AutoGenerateColumns = false;
            this.AutoFocusControl = _dataGridViewFilter.TextBox;
            _okButton.Click += HandleOkButtonClick;
            _dataGridView.CellClick += this._dataGridView_CellClick;
            // The standalone marker is appended to the title only for standalone projects.
            UpdateTitleByPathAlias("material.sys", "reinforcementcategories.sd", 
                Strakon.IsStandaloneProject() ? $" [{Strings.SelfSufficient.ToUpper()}]" : string.Empty);
        }

        #endregion
        #region Editor
        /// <summary>
        /// Makes the factory column act like a radio group that can also be cleared. Example: row 1
        /// is flagged and row 2 is clicked, so set is false; the loop clears row 1 and row 2 is
        /// then flagged. Clicking row 1 while it is flagged gives set true; the loop clears it and
        /// nothing is flagged afterwards. The bounds check skips the header and the new-row
        /// placeholder, and read-only cells are ignored.
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == _isFactoryReinforcementColumn.Index && e.RowIndex >= 0 && e.RowIndex < _items.Count && !_dataGridView[e.ColumnIndex,e.RowIndex].ReadOnly) {
                var set = _items[e.RowIndex].IsFactoryReinforcement;
                for (int i = 0; i < _items.Count; i++) {
                    if (_items[i].IsFactoryReinforcement) {
                        _items[i].IsFactoryReinforcement = false;
                        _dataGridView.UpdateCellValue(_isFactoryReinforcementColumn.Index, i);
                        // Stops at the first flagged row, so at most one row is expected to carry
                        // the flag.
                        break;
                    }
                }

                if (!set)
                {
                    _items[e.RowIndex].IsFactoryReinforcement = true;
                }
                _dataGridView.UpdateCellValue(_isFactoryReinforcementColumn.Index, e.RowIndex);
            }
        }
        #endregion
        #region EditingStuff
        private void HandleOkButtonClick(Object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Returns false without showing anything when administration is forbidden. After OK it
        /// replaces categoriesList.Categories with the grid's rows, including added rows and
        /// without deleted ones, and sets categories to Selected. Otherwise the read-only selection
        /// dialog decides both the return value and categories.
        /// </summary>
        public static bool ShowAdminDialog(ref int[] categories, ReinforcementCategoriesList categoriesList, bool modifyable, bool multiselect) {
            if (modifyable) {
                if (StrakonPackages.IsAdministrationForbidden()) return false;
                // Inside this branch modifyable is true, so the grid is editable and allows adding
                // rows.
                var effDialog = new ReinforcementCategoryAdminDialog {
                    ReadOnly = !modifyable,
                    MultiSelect = multiselect,
                };
                effDialog.SetReinforcementCategories(categoriesList.Categories.ToList());
                if (effDialog.ShowDialog() == DialogResult.OK) {
                    categoriesList.Categories = effDialog.GetReinforcementCategories();
                    categories = effDialog.Selected;
                    return true;
                }
                return false;
            } else {
                var dialog = new RnfCatSelectionDialog();
                return dialog.ShowDialog(ref categories, categoriesList.Categories.ToList(), multiselect);
            }
        }
        /// <summary>
        /// A null argument leaves the current rows as they are; otherwise the rows are replaced
        /// with one view per category, in input order.
        /// </summary>
        private void SetReinforcementCategories(IList<ReinforcementCategory> ctgrs ) {
            if (ctgrs == null) {
                return;
            }
            _items.Clear();
            foreach (var c in ctgrs) {
                _items.Add(new RnfCatView {
                    DataSource = c,
                });
            }
        }

        /// <summary>
        /// Exposes a category's fields as bindable properties for the grid. Getters return fallback
        /// values when no category is attached. Setters then do nothing; otherwise they write into
        /// the category and raise PropertyChanged.
        /// </summary>
        private class RnfCatView : INotifyPropertyChanged {
            public RnfCatView() {
                AllowRaisePropertyChanged = true;

                // The binding list creates rows added through the grid with this parameterless
                // constructor, so each new row wraps a fresh category whose Id is -2.
                _dataSource = new ReinforcementCategory { Id = -2 };
            }

            /// <summary>
            /// Paints a 15×15 swatch from the category's BGR color value, or from a fixed constant
            /// when there is no category.
            /// </summary>
            private void UpdateImage3D() {
                _image3D = new Bitmap(15, 15);
                Graphics g = Graphics.FromImage(_image3D);
                SolidBrush brush = new SolidBrush(StrakonColor.ColorFromBgr(_dataSource is null ? 0xC0C0C0 : _dataSource.Color));
                g.FillRectangle(brush, 0, 0, 15, 15);
            }

            private Image _image3D;
            /// <summary>
            /// Built lazily on first read; the Color setter rebuilds it so the grid's color column
            /// shows the new color.
            /// </summary>
            public Image Image3D {
                get {
                    if (_image3D == null) {
                        UpdateImage3D();
                    }
                    return _image3D;
                }
            }

            public bool AllowRaisePropertyChanged { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            private ReinforcementCategory _dataSource;
            public ReinforcementCategory DataSource {
                get {
                    return _dataSource;
                }

                set {
                    _dataSource = value;
                }
            }

            /// <summary>
            /// Events are raised only while AllowRaisePropertyChanged is true; the constructor
            /// turns it on.
            /// </summary>
            private void OnPropertyChanged(string propertyName) {
                if (PropertyChanged != null && AllowRaisePropertyChanged) {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// -1 when no category is attached.
            /// </summary>
            public Int32 Id {
                get {
                    if (_dataSource is null) {
                        return -1;
                    }

                    return _dataSource.Id;
                }

                set {
                    if (_dataSource == null) return;
                    _dataSource.Id = value;
                    OnPropertyChanged("Id");
                }
            }

            public string Description {
                get {
                    if (_dataSource is null) {
                        return string.Empty;
                    }

                    return _dataSource.Description;
                }

                set {
                    if (_dataSource == null) return;

                    _dataSource.Description = value;
                    OnPropertyChanged("Description");
                }
            }

            /// <summary>
            /// With no category the result is Color.Empty.ToArgb(), which is 0.
            /// </summary>
            public int Color {
                get {
                    if(_dataSource is null) {
                        return System.Drawing.Color.Empty.ToArgb();
                    }
                    return _dataSource.Color;
                }

                set {
                    if (_dataSource == null) return;

                    _dataSource.Color = value;
                    UpdateImage3D();
                    OnPropertyChanged("Color");
                }
            }

            public Boolean IsFactoryReinforcement {
                get {
                    if (_dataSource is null) {
                        return false;
                    }

                    return _dataSource.IsFactoryReinforcement;
                }

                set {
                    if (_dataSource == null) return;
                    _dataSource.IsFactoryReinforcement = value;
                    OnPropertyChanged("IsFactoryReinforcement");
                }
            }
        }

        /// <summary>
        /// UnfilteredList, when set, also holds rows the filter hides; otherwise the bound list is
        /// used directly. The order follows the list, and the objects are the same category
        /// instances the grid edited.
        /// </summary>
        private List<ReinforcementCategory> GetReinforcementCategories() {
            var list = new List<ReinforcementCategory>();
            foreach (var listElem in (_items.UnfilteredList ?? (IEnumerable<RnfCatView>)_items) ) {
                list.Add(listElem.DataSource);
            }

            return list;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Always yields a one-element array holding -2; ShowAdminDialog returns this as the
        /// selection after OK.
        /// </summary>
        private int[] Selected { get => new int[] { -2 }; }
        /// <summary>
        /// Turning read-only on also stops adding and deleting rows, and turning it off enables
        /// both.
        /// </summary>
        bool ReadOnly {
            get {
                return _dataGridView.ReadOnly;
            }
            set {
                _dataGridView.ReadOnly = value;
                _dataGridView.AllowUserToAddRows = !value;
                _dataGridView.AllowUserToDeleteRows = !value;
            }
        }

        private bool MultiSelect {
            get { return _dataGridView.MultiSelect; }
            set { _dataGridView.MultiSelect = value; }
        }
        #endregion
        #region Functions --> VIEW
        /// <summary>
        /// Sets up one filter over the description column, using its header text both as the
        /// filter's name and as its label.
        /// </summary>
        private void DefineFilters() {
            List<GridFilter> filters = new List<GridFilter>();
            string name;

            //Filter for description
            name = _dataGridView.Columns[_descriptionColumn.Index].HeaderText;
            filters.Add(new GridFilter(name, name, new int[] { _descriptionColumn.Index }));

            //Set the filter collection for the filter
            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        /// <summary>
        /// Runs through BeginInvoke from CellEnter, because setting CurrentCell inside a CellEnter
        /// handler is a reentrant call that the grid rejects.
        /// </summary>
        private void SetAsCurrent(int columnIndex, int rowIndex) {
            _dataGridView.CurrentCell = _dataGridView[columnIndex, rowIndex];
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Filter state is kept under the "GridFilter" key; it is restored after the base settings
        /// and saved before them.
        /// </summary>
        protected override void LoadSettings(Fensarex.Util.Settings settings) {
            base.LoadSettings(settings);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        protected override void SaveSettings(Fensarex.Util.Settings settings) {
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            base.SaveSettings(settings);
        }
        #endregion

        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Skips the header row, the new-row placeholder and rows whose Id is 0.
            if (e.RowIndex < 0 || e.RowIndex >= _items.Count || _items[e.RowIndex].Id == 0) {
                return;
            }

            if (e.Button == MouseButtons.Right) {
                Rectangle cellRectangle = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The cell rectangle's origin plus the mouse offset inside the cell gives the
                // click point in grid coordinates.
                _dgContextMenu.Show(_dataGridView, cellRectangle.X + e.X, cellRectangle.Y + e.Y);
            }
        }

        /// <summary>
        /// Binding is done here rather than in the constructor, and the filter is attached only
        /// after the data source is set.
        /// </summary>
        private void ReinforcementCategoryAdminDialog_Load(object sender, EventArgs e) {
            _dataGridView.DataSource = _items;
            _items.AllowNew = true;
            _items.AllowRemove = true;
            _items.AllowEdit = true;
            _items.ListChanged += _items_ListChanged;
            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
            DefineFilters();

            // && binds tighter than ||, so the column is hidden when the package is not
            // Strakon2017, or when neither function 146 nor 148 is part of the package. This is
            // the opposite of showFiF in CategoriesToTable.
            if (Config.StrakonPackage != Fensarex.StrakonUtil.StrakonPackage.Strakon2017 ||
                !Strakon.IsFunctionPartOfPackage(146) &&
                !Strakon.IsFunctionPartOfPackage(148)) {
                _dataGridView.Columns[_isFactoryReinforcementColumn.Index].Visible = false;
            }
        }

        private void _items_ListChanged(object sender, ListChangedEventArgs e) {
            
        }

        private void _dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.RowIndex >= _items.Count) return;  //Header-Zelle

            // Opens the color dialog on the current value and writes the result back, so the Color
            // setter repaints the swatch.
            if (e.ColumnIndex == _colorColumn.Index) {
                var color = _items[e.RowIndex].Color;
                Exports.ShowColorDialog(ref color);
                _items[e.RowIndex].Color = color;
            }
        }

        private void _dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // On the new-row placeholder, any cell other than the description cell moves focus to
            // the description cell. The move is deferred; see SetAsCurrent.
            if (_dataGridView.Rows[e.RowIndex].IsNewRow && e.ColumnIndex != _descriptionColumn.Index) {
                _dataGridView.BeginInvoke(new Action<Int32, Int32>(SetAsCurrent), _descriptionColumn.Index, e.RowIndex);
            }
        }

        /// <summary>
        /// If no cells are selected but there is a current cell, the current row is selected as a
        /// side effect. Row indexes are returned once each, and the new-row placeholder is
        /// excluded.
        /// </summary>
        private int[] GetRowIndexesOfSelectedCells(Boolean useCurrentAsDefault = true) {
            List<Int32> rowIndexes = new List<int>();

            if (_dataGridView.CurrentCell != null && (_dataGridView.SelectedCells.Count == 0) && useCurrentAsDefault) {
                _dataGridView.CurrentRow.Selected = true;
            }

            foreach (DataGridViewCell cell in _dataGridView.SelectedCells) {
                if (!_dataGridView.Rows[cell.RowIndex].IsNewRow && !rowIndexes.Contains(cell.RowIndex)) {
                    rowIndexes.Add(cell.RowIndex);
                }
            }

            return rowIndexes.ToArray();
        }

        /// <summary>
        /// Any item on the menu removes the selected rows, except those whose Id is 0. Matching
        /// rows are collected first and removed afterwards, so removing does not shift indexes
        /// during the scan. Grid row indexes are treated as _items indexes, because the grid is
        /// bound to that list.
        /// </summary>
        private void _dgContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            List<RnfCatView> itemsList = new List<RnfCatView>();
            var idx = GetRowIndexesOfSelectedCells();

            for (int i = 0; i < _items.Count; i++) {
                var item = _items[i];
                if (idx.Contains(i) && item.Id != 0) {
                    itemsList.Add(item);
                }
            }

            foreach (RnfCatView item in itemsList) {
                _items.Remove(item);
            }
        }

        private class RnfCatSelectionDialog {
            public RnfCatSelectionDialog() {

            }
            public bool ShowDialog(ref int[] select, IList<ReinforcementCategory> ctgrs, bool multiselect) {
                Table table = CategoriesToTable(ctgrs);
                // Ids run parallel to the table rows, one per category in input order.
                var idxs = new int[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++) {
                    idxs[i] = ctgrs[i].Id;
                }
                var newCategories = new int[0];
                var origColumnWidths = new double[] { 20, 50, 15, 15 };
                // With multiselect the mask is 71 (bits 6, 2, 1 and 0); without it the mask is 70.
                var columnsToDisplay = multiselect ? ((1 << 6) | (1 << 2) | (1 << 1) | (1 << 0)) : ((1 << 6) | (1 << 2) | (1 << 1));
                var ret = Exports.ShowStringSelectValueIDialog2Col(Strings.ReinforcementCategorySelection, "ReinforcementCaterorySelect", idxs, table,
                origColumnWidths, columnsToDisplay, ref select, ref newCategories);

                if (!ret) {
                    // When the dialog returns false, the selection is reset to the single value
                    // -2.
                    select = new int[] { -2 };
                }

                return ret;
            }

            /// <summary>
            /// Builds the table with a Name column, an optional factory column of Type 2 and a
            /// Color column of Type 1. Each row has its cells in that same column order. The
            /// factory cell holds the text "True" or "False", and the color cell holds the color
            /// integer in decimal.
            /// </summary>
            private static Table CategoriesToTable(IList<ReinforcementCategory> ctgrs) {
                // Same condition under which the Load handler keeps the factory column visible.
                var showFiF = Config.StrakonPackage == Fensarex.StrakonUtil.StrakonPackage.Strakon2017 && (Strakon.IsFunctionPartOfPackage(146)
                    || Strakon.IsFunctionPartOfPackage(148));
                Table table = new Table();
                var columHeaders = new List<ColumnHeader>();

                var colHeader = new ColumnHeader();
                colHeader.Value = Strings.Name;
                columHeaders.Add(colHeader);
                if (showFiF) {
                    colHeader = new ColumnHeader();
                    colHeader.Value = ReinforcementListStrings.IsFactoryReinforcement;
                    colHeader.Type = 2;
                    columHeaders.Add(colHeader);
                }

                colHeader = new ColumnHeader();
                colHeader.Value = Strings.Color;
                colHeader.Type = 1;
                columHeaders.Add(colHeader);

                table.ColumnHeaders = columHeaders;

                var rows = new List<Row>();
                foreach (var c in ctgrs) {
                    var row = new Row();
                    var cells = new List<Cell>();
                    var cell = new Cell();
                    cell.Value = c.Description;
                    cells.Add(cell);
                    if (showFiF) {
                        cell = new Cell();
                        cell.Value = c.IsFactoryReinforcement ? "True" : "False";
                        cells.Add(cell);
                    }
                    cell = new Cell();
                    cell.Value = c.Color.ToString();
                    cells.Add(cell);
                    row.Cells = cells;
                    rows.Add(row);
                }
                table.Rows = rows;

                return table;
            }
        }
    }
}
