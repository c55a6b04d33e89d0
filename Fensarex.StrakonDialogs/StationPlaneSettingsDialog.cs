/*
 * Edits a list of station planes in a grid dialog, or lets the user pick one plane by its label.
 * Each StationPlane from StationPlaneDialogData is wrapped in a StationPlaneView held in the bound
 * ViewItems list. Grid edits land in the views, and _views_ListChanged copies them back into the
 * model list, asks the model to validate and update, then reloads every view from the model. The
 * StationPlaneDialogData setter must run before sorting or showing, since it fills ViewItems, and
 * the _dataSourceUpdateRun flag keeps the list and sort handlers out of that bulk load. After OK,
 * the static entry points write each view back into its plane once more.
 */
using System;
using System.Linq;
using Fensarex.Editor.Bridge;
namespace Fensarex.StrakonDialogs
{
    using Fensarex.DialogsBase;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Fensarex;


    /// <summary>
    /// Created, filled and shown by the static ShowStationPlaneSettingsDialog overloads further
    /// down.
    /// </summary>
    public class StationPlaneSettingsDialog : Fensarex.DialogsBase.Dialog
    {
        /// <summary>
        /// Sort comparer registered for the Station column: orders views by station and, only when
        /// stations are exactly equal, by angle.
        /// </summary>
        public class StationAngleComparer : MultipropComparer
        {
            ListSortDirection _sortDirection;
            PropertyDescriptor _pdS;
            PropertyDescriptor _pdA;
            public StationAngleComparer() : base(
                TypeDescriptor.GetProperties(typeof(StationPlaneView)).Find("Station", false),
                TypeDescriptor.GetProperties(typeof(StationPlaneView)).Find("Angle", false))
            {
                // The base class keeps the descriptors in the order passed to its constructor, so
                // index 0 is Station and index 1 is Angle.
                _pdS = this._properties[0];
                _pdA = this._properties[1];
            }
            public override ListSortDirection SortDirection
            {
                get { return this._sortDirection; }
                set { this._sortDirection = value; }
            }
            /// <summary>
            /// Both properties are unboxed as double. Ascending example: views (10, 30) and (10,
            /// 45) tie on station, so the angle decides and the result is -1; (12, 0) against (10,
            /// 45) gives 1 from the station alone. Any direction other than Ascending negates the
            /// result, turning -1 into 1.
            /// </summary>
            public override int Compare(object x, object y)
            {
                int result = 0;
                double xs, ys, xa, ya;
                xs = (double)_pdS.GetValue(x);
                ys = (double)_pdS.GetValue(y);
                xa = (double)_pdA.GetValue(x);
                ya = (double)_pdA.GetValue(y);
                // Stations are compared with exact equality, so 10.0 and 10.000001 are ordered by
                // station and the angle is never consulted for them.
                if (xs == ys)
                {
                    if (xa > ya)
                        result = 1;
                    else if (xa < ya)
                        result = -1;
                    else
                        result = 0;
                }
                else if (xs > ys)
                    result = 1;
                else if (xs < ys)
                    result = -1;
                else
                    result = 0;
                if (this.SortDirection != System.ComponentModel.ListSortDirection.Ascending)
                    return (-1 * result);
                return result;
            }
        }

        /// <summary>
        /// Bound list behind the grid; its order is the grid order, and _views_ListChanged copies
        /// that order into the model's StationPlanes list.
        /// </summary>
        public SortableBindingList<StationPlaneView> ViewItems { get; private set; }

        private Fensarex.DialogsBase.Controls.Button _applyButton;
        private StationPlaneDialogData _stationPlaneDialogData;
        /// <summary>
        /// True while the StationPlaneDialogData setter refills ViewItems; the list and sort
        /// handlers ignore events raised in that window.
        /// </summary>
        private bool _dataSourceUpdateRun;
        /// <summary>
        /// Set in OnLoad; before that, SetSelectedRows only stores the requested indexes.
        /// </summary>
        private bool _isFormLoaded;
        /// <summary>
        /// Indexes into the model's StationPlanes list, not grid rows, to select once the form has
        /// loaded.
        /// </summary>
        private int[] _selectedRowIndexes;

        public StationPlaneDialogData StationPlaneDialogData
        {
            get { return _stationPlaneDialogData; }
            private set
            {
                // The flag lets the Clear and each Add below pass through _views_ListChanged and
                // the sort handlers without syncing, validating or recording a selection.
                _dataSourceUpdateRun = true;
                ViewItems.Clear();
                _stationPlaneDialogData = value;
                foreach (var stationPlane in _stationPlaneDialogData.StationPlanes)
                {
                    // Each view loads its plane's values before it is added, so the grid shows
                    // model values as soon as the row appears.
                    var view = new StationPlaneView { DataSource = stationPlane };
                    view.FromModelToView();
                    ViewItems.Add(view);
                }
                _dataSourceUpdateRun = false;
            }
        }
        
        /// <summary>
        /// Columns are set up before ViewItems is bound, and ViewItems exists before any data is
        /// assigned, because the StationPlaneDialogData setter writes into it.
        /// </summary>
        public StationPlaneSettingsDialog()
        {
            InitializeComponent();
            InitColumns();
            ButtonSet = StandardButtonSets.OKCancel;
            // OK closes with DialogResult.OK, which the static entry points test before writing
            // views back to the model.
            _okButton.DialogResult = DialogResult.OK;
            _applyButton = AddButton(Strings.Apply);
            _applyButton.Click += _applyButton_Click;

            LayoutMainControl(_mainPanel);
            _dataGridView.UserAddedRow += _dataGridView_UserAddedRow;
            _dataGridView.CellValidating += _dataGridView_CellValidating;

            ViewItems = new SortableBindingList<StationPlaneView>();
            // Sorting on Station uses station then angle; sorting on Label uses
            // StringDigitsComparer with the given German culture.
            ViewItems.SpecialComparers.Add("Station", new StationAngleComparer());
            ViewItems.SpecialComparers.Add("Label", new StringDigitsComparer(System.Globalization.CultureInfo.GetCultureInfo("de", "de-DE")));
            _dataGridView.DataSource = ViewItems;
            // Hooked after DataSource is set; ListChanged drives syncing and validation, and the
            // sort events carry the selection across a sort.
            ViewItems.ListChanged += _views_ListChanged;
            ViewItems.SortBegin += ViewItems_SortBegin;
            ViewItems.SortEnd += ViewItems_SortEnd;

            _dataGridView.CellMouseClick += _dataGridView_CellMouseClick;
            _dataGridView.RowsAdded += _dataGridView_RowsAdded;
            _dataGridView.RowsRemoved += _dataGridView_RowsRemoved;

        }

        /// <summary>
        /// Restores the selection recorded by ViewItems_SortBegin: walking the sorted rows, the
        /// first cell of each row is selected if its view was in the saved list and unselected
        /// otherwise. The form's Tag carries the list between the two handlers and is cleared
        /// afterwards so the next sort starts fresh. Example: if views A and C were selected and
        /// the sort moves them to rows 2 and 0, cells in rows 2 and 0 become selected.
        /// </summary>
        private void ViewItems_SortEnd(object sender, EventArgs e)
        {
            if (this.Tag is List<StationPlaneView> && !_dataSourceUpdateRun)
            {
                var rowNr = 0;
                var selectedData = this.Tag as List<StationPlaneView>;
                foreach (var v in ViewItems)
                {
                    _dataGridView[0, rowNr].Selected = selectedData.Contains(v);
                    rowNr++;
                }
                this.Tag = null;
            }
        }
        /// <summary>
        /// Records the views under every selected cell before the sort moves rows, since row
        /// indexes are stale afterwards. Two selected cells in one row add the same view twice;
        /// Distinct drops the repeat.
        /// </summary>
        private void ViewItems_SortBegin(object sender, EventArgs e)
        {
            if (_dataSourceUpdateRun)
                return;
            var list = new List<StationPlaneView>();
            foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
            {
                list.Add(ViewItems[cell.RowIndex]); 
            }
            this.Tag = list.Distinct().ToList();
        }

        /// <summary>
        /// Selection can only be applied once the grid is shown, so loading sets _isFormLoaded and
        /// then applies the indexes stored earlier by SetSelectedRows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _isFormLoaded = true;
            SetSelectedRows(_selectedRowIndexes);
        }

        /// <summary>
        /// Before load, only stores rowIndexes. After load, it works from the stored
        /// _selectedRowIndexes: these index the model's StationPlanes and are turned into the
        /// planes at those positions, then each grid row whose view wraps one of those planes is
        /// selected and every other row deselected. Matching by plane rather than by row keeps the
        /// choice right after the initial sort; index 2 still names StationPlanes[2] even if
        /// sorting moved it to row 0.
        /// </summary>
        private void SetSelectedRows(params int[] rowIndexes)
        {
            if (!_isFormLoaded)
            {
                _selectedRowIndexes = rowIndexes;
                return;
            }

            if (_selectedRowIndexes != null)
            {
                var planes = _stationPlaneDialogData.StationPlanes
                    .Where(v => _selectedRowIndexes.Contains(_stationPlaneDialogData.StationPlanes.IndexOf(v)))
                    .ToList();
                // The new-row placeholder has no entry in ViewItems and is skipped.
                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        var selection = planes.Contains(ViewItems[row.Index].DataSource);
                        // Full-row mode selects the whole row; in any other mode only the first
                        // cell is selected, the same cell ViewItems_SortEnd uses.
                        if (_dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                        {
                            // Selected is written only when it differs, so rows already in the
                            // wanted state are left alone.
                            if (selection != row.Selected)
                                row.Selected = selection;
                        }
                        else
                        {
                            if (selection != row.Cells[0].Selected)
                                row.Cells[0].Selected = selection;
                        }
                    }
                }
            }
        }


        void _dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }
        /// <summary>
        /// Apply only re-sorts by station ascending; rowValidation disables it while the edited row
        /// has errors.
        /// </summary>
        void _applyButton_Click(object sender, EventArgs e)
        {
            ViewItems.SortBy("Station", ListSortDirection.Ascending);
        }
        /// <summary>
        /// Newly added rows get their Station, Angle and Distance cells locked or unlocked
        /// according to their ReferencedLabel. Nothing is done while ViewItems is empty, and the
        /// new-row placeholder is skipped because it has no view.
        /// </summary>
        void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (ViewItems.Count == 0)
                return;
            for (int i = 0; i < e.RowCount; i++)
            {
                var curIdx = e.RowIndex + i;
                if (!_dataGridView.Rows[curIdx].IsNewRow)
                {
                    PresentReferencedLabelValue(curIdx);
                }
            }
        }



        /// <summary>
        /// Background given to the cells PresentReferencedLabelValue locks.
        /// </summary>
        private readonly Color _readOnlyColor = Color.FromArgb(241, 245, 249);
        /// <summary>
        /// Opens a string selection dialog when a data row's referenced-label cell is clicked;
        /// header clicks and other columns return at once. The choices are the model's reference
        /// labels for that row minus the row's own label, with the no-station entry inserted at
        /// index 0. Example: labels A, B, C on row B give [no station, A, C]; picking index 2
        /// stores C, picking 0 clears the reference. The column is read-only, so this dialog is how
        /// the value changes.
        /// </summary>
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.ColumnIndex != ReferencedLabelCol.Index || e.ColumnIndex == ReferencedLabelCol.Index && e.RowIndex < 0)
                return;

            var currentLabel = ViewItems[e.RowIndex].Label;
            var referencePositions = _stationPlaneDialogData.referenceLabels(e.RowIndex)
                .Where(v => !v.Equals(currentLabel)).ToList();
            referencePositions.Insert(0, Strings.NoSation);
            int[] selectedStation = null;

            StringSelectionFlags multiSelectionFlag = StringSelectionFlags.Null;
            multiSelectionFlag |= StringSelectionFlags.Null;

            // Cancelling the selection dialog leaves the reference unchanged.
            if (!Exports.ShowStringSelectDialog(Strings.SelectionReferenceStations, "SelectionReferenceStationsDialog",
                referencePositions.ToArray(), (int)multiSelectionFlag, ref selectedStation))
                return;

            var selectedRefStationIdx = selectedStation[0];
            // Only the first selected index is used.
            if (selectedRefStationIdx == 0)
                ViewItems[e.RowIndex].ReferencedLabel = string.Empty;
            else
                ViewItems[e.RowIndex].ReferencedLabel = referencePositions[selectedRefStationIdx];

            // The new reference decides which of Station, Angle and Distance can be edited, so the
            // row's cells are updated right away.
            PresentReferencedLabelValue(e.RowIndex);
        }
        /// <summary>
        /// Sets edit state for one row: without a reference, Station and Angle are editable and
        /// Distance is locked; with a reference, Station and Angle are locked and Distance is
        /// editable. Editable cells copy the background of the row's first cell, locked cells get
        /// _readOnlyColor.
        /// </summary>
        private void PresentReferencedLabelValue(int rowIndex)
        {
            if (string.IsNullOrEmpty(ViewItems[rowIndex].ReferencedLabel))
            {
                _dataGridView.Rows[rowIndex].Cells[StationCol.Index].ReadOnly = false;
                _dataGridView.Rows[rowIndex].Cells[StationCol.Index].Style.BackColor = _dataGridView.Rows[rowIndex].Cells[0].Style.BackColor;
                _dataGridView.Rows[rowIndex].Cells[DistanceCol.Index].ReadOnly = true;
                _dataGridView.Rows[rowIndex].Cells[DistanceCol.Index].Style.BackColor = _readOnlyColor;

                _dataGridView.Rows[rowIndex].Cells[AngleCol.Index].ReadOnly = false;
                _dataGridView.Rows[rowIndex].Cells[AngleCol.Index].Style.BackColor = _dataGridView.Rows[rowIndex].Cells[0].Style.BackColor;
            }
            else
            {
                _dataGridView.Rows[rowIndex].Cells[StationCol.Index].ReadOnly = true;
                _dataGridView.Rows[rowIndex].Cells[StationCol.Index].Style.BackColor = _readOnlyColor;
                _dataGridView.Rows[rowIndex].Cells[DistanceCol.Index].ReadOnly = false;
                _dataGridView.Rows[rowIndex].Cells[DistanceCol.Index].Style.BackColor = _dataGridView.Rows[rowIndex].Cells[0].Style.BackColor;

                _dataGridView.Rows[rowIndex].Cells[AngleCol.Index].ReadOnly = true;
                _dataGridView.Rows[rowIndex].Cells[AngleCol.Index].Style.BackColor = _readOnlyColor;
            }
        }
        /// <summary>
        /// Columns 1 and 2 are Station and Angle in InitializeComponent's column order; text that
        /// does not parse as a double in the current culture cancels validation and keeps the user
        /// in the cell. Other columns pass unchecked here.
        /// </summary>
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 1://Station
                case 2://Angle
                    {
                        double dummy;
                        e.Cancel = !double.TryParse(e.FormattedValue.ToString(), out dummy);
                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Column indexes follow the order in InitializeComponent: 1 Station, 2 Angle, 3 plane
        /// type. Station and Angle show five decimals. The combo column is bound to
        /// StationPlaneTypeName and offers only the three names its setter recognises, so
        /// IntermediatePlane cannot be chosen here.
        /// </summary>
        private void InitColumns()
        {
            // Only the columns from InitializeComponent appear; other StationPlaneView properties
            // get no column.
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.ShowCellToolTips = true;
            _dataGridView.Columns[1].CellTemplate.Style.Format = "F5";
            _dataGridView.Columns[2].CellTemplate.Style.Format = "F5";
            var compType = _dataGridView.Columns[3] as DataGridViewComboBoxColumn;
            compType.DataPropertyName = "StationPlaneTypeName";
            compType.Items.AddRange(Strings.AxisPlane, Strings.SplitPlane, Strings.CrossPlane);
        }
        void _dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
        }
        /// <summary>
        /// Keeps the model in step with the grid. A row added by the user gets a fresh default
        /// plane. A changed item is written back and validated, and when valid the model updates
        /// and every view is reloaded. A deleted item rebuilds the model list from the remaining
        /// views. All branches are skipped while _dataSourceUpdateRun is set.
        /// </summary>
        void _views_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Writes only the changed view back into its plane, then rebuilds the model list in
            // grid order, so afterwards StationPlanes[i] is the plane behind ViewItems[i].
            Action syncDialogDataWithView = () =>
            {
                _stationPlaneDialogData.StationPlanes.Clear();
                ViewItems[e.NewIndex].FromViewToModel();
                foreach (var viewItem in ViewItems)
                {
                    _stationPlaneDialogData.StationPlanes.Add(viewItem.DataSource);
                }
            };

            // Shows or clears errors for one row. With callValidate false no validation runs,
            // errorInfo stays null and the row counts as valid. The model gets the type-change
            // flag only when the label did not change too. On errors each cell shows its message,
            // OK and Apply are disabled, and adding rows is turned off unless the row is the
            // new-row placeholder; without errors all of this is undone.
            Func<int, bool, bool, bool, StationPlaneErrorInfo> rowValidation = (newIndex, isStationPlaneTypeChanged, isLabelChanged, callValidate) =>
            {
                StationPlaneErrorInfo errorInfo = callValidate ? 
                    _stationPlaneDialogData.validate(newIndex, isStationPlaneTypeChanged && !isLabelChanged)
                    : null;
                if (errorInfo != null && errorInfo.HasErrors())
                {
                    if (!_dataGridView.Rows[newIndex].IsNewRow)
                    {
                        _dataGridView.AllowUserToAddRows = false;
                    }
                    _dataGridView.Rows[newIndex].Cells[LabelCol.Index].ErrorText = ErrorCodeToText(errorInfo.Label);
                    _dataGridView.Rows[newIndex].Cells[StationCol.Index].ErrorText = ErrorCodeToText(errorInfo.Station);
                    _dataGridView.Rows[newIndex].Cells[AngleCol.Index].ErrorText = ErrorCodeToText(errorInfo.Angle);
                    _dataGridView.Rows[newIndex].Cells[DistanceCol.Index].ErrorText = ErrorCodeToText(errorInfo.Distance);
                    _okButton.Enabled = false;
                    _applyButton.Enabled = false;
                }
                else
                {
                    _dataGridView.AllowUserToAddRows = true;
                    _dataGridView.Rows[newIndex].Cells[LabelCol.Index].ErrorText = string.Empty;
                    _dataGridView.Rows[newIndex].Cells[StationCol.Index].ErrorText = string.Empty;
                    _dataGridView.Rows[newIndex].Cells[AngleCol.Index].ErrorText = string.Empty;
                    _dataGridView.Rows[newIndex].Cells[DistanceCol.Index].ErrorText = string.Empty;
                    _okButton.Enabled = true;
                    _applyButton.Enabled = true;
                }
                return errorInfo;
            };

            // A row added in the grid starts as a view with no plane. The model creates the next
            // default plane, which is appended, and the view loads its values with notifications
            // off so loading raises no PropertyChanged for the list to report.
            if (!_dataSourceUpdateRun && e.ListChangedType == ListChangedType.ItemAdded && ViewItems[e.NewIndex].DataSource == null)
            {
                var newPlane = _stationPlaneDialogData.createNextDefaultObject();
                _stationPlaneDialogData.StationPlanes.Add(newPlane);
                //set data sources to be sure to present the currect data
                ViewItems[e.NewIndex].DataSource = newPlane;
                ViewItems[e.NewIndex].AllowRaisePropertyChanged = false;
                ViewItems[e.NewIndex].FromModelToView();
                PresentReferencedLabelValue(e.NewIndex);
                ViewItems[e.NewIndex].AllowRaisePropertyChanged = true;
                
                // The new row is validated at once so any error in its default values shows
                // immediately.
                rowValidation(e.NewIndex, false, false, true);
                return;
            }


            if (!_dataSourceUpdateRun && e.ListChangedType == ListChangedType.ItemChanged)
            {
                syncDialogDataWithView();
                //validate changed value 
                var isLabelChanged = ViewItems[e.NewIndex].IsLabelChanged;
                StationPlaneErrorInfo errorInfo = rowValidation(e.NewIndex, ViewItems[e.NewIndex].IsStationPlaneTypeChanged, isLabelChanged, true);
                // On errors this branch ends without update: the edited values are already in the
                // model from the sync, and the row keeps its error texts until a valid edit.
                if (!errorInfo.HasErrors())
                {
                    // The model may recompute other planes, so every view is reloaded from
                    // StationPlanes by index, which matches grid order after the sync.
                    // Notifications stay off during each reload so it causes no further list
                    // changes.
                    _stationPlaneDialogData.update(e.NewIndex, ViewItems[e.NewIndex].IsStationPlaneTypeChanged && !isLabelChanged);
                    //Wert in view aktualisieren
                    for (int i = 0; i < ViewItems.Count; i++)
                    {
                        ViewItems[i].DataSource = _stationPlaneDialogData.StationPlanes[i];
                        ViewItems[i].AllowRaisePropertyChanged = false;
                        ViewItems[i].FromModelToView();
                        // Reloading resets IsLabelChanged; assigning the label to itself sets the
                        // flag again on the edited row while notifications are still off.
                        if (isLabelChanged && i == e.NewIndex)
                        {
                            ViewItems[i].Label = ViewItems[i].Label;
                        }
                        ViewItems[i].AllowRaisePropertyChanged = true;
                        _okButton.Enabled = true;
                        // Repaints the row, since values changed with notifications off are not
                        // reported to the grid.
                        _dataGridView.InvalidateRow(i);
                        PresentReferencedLabelValue(i);
                    }
                    return;
                }
            }

            if (!_dataSourceUpdateRun && e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // When the deleted item was not the last, ViewItems[e.NewIndex] is the item that
                // moved into its place; syncing writes it back and rebuilds the list without the
                // deleted plane.
                if (e.NewIndex < ViewItems.Count)
                {
                    syncDialogDataWithView();
                    return;
                }
                    

                // The last row was removed, so the model is rebuilt from the remaining views.
                _stationPlaneDialogData.StationPlanes.Clear();
                foreach (var viewItem in ViewItems)
                {
                    _stationPlaneDialogData.StationPlanes.Add(viewItem.DataSource);
                }
                // Error display on the grid's last row is cleared and OK, Apply and row adding are
                // enabled again without calling validate.
                var lastRow = _dataGridView.RowCount - 1;
                rowValidation(lastRow, false, false, false);
                return;
            }

        }
        void _views_ListChangedOLD(object sender, ListChangedEventArgs e)
        {
            Action syncDialogDataWithView = () => {
                _stationPlaneDialogData.StationPlanes.Clear();
                ViewItems[e.NewIndex].FromViewToModel();
                foreach (var viewItem in ViewItems)
                {
                    _stationPlaneDialogData.StationPlanes.Add(viewItem.DataSource);
                }
            };

            if (!_dataSourceUpdateRun && e.ListChangedType == ListChangedType.ItemAdded && ViewItems[e.NewIndex].DataSource == null)
            {
                var newPlane = _stationPlaneDialogData.createNextDefaultObject();
                _stationPlaneDialogData.StationPlanes.Add(newPlane);
                //set data sources to be sure to present the currect data
                ViewItems[e.NewIndex].DataSource = newPlane;
                ViewItems[e.NewIndex].AllowRaisePropertyChanged = false;
                ViewItems[e.NewIndex].FromModelToView();
                PresentReferencedLabelValue(e.NewIndex);
                ViewItems[e.NewIndex].AllowRaisePropertyChanged = true;
                return;
            }


            if (!_dataSourceUpdateRun && e.ListChangedType == ListChangedType.ItemChanged)
            {
                syncDialogDataWithView();
                //validate changed value 
                var isLabelChanged = ViewItems[e.NewIndex].IsLabelChanged;
                StationPlaneErrorInfo errorInfo =
                    _stationPlaneDialogData.validate(e.NewIndex, ViewItems[e.NewIndex].IsStationPlaneTypeChanged && !isLabelChanged);
                if (errorInfo.HasErrors())
                {
                    if (!_dataGridView.Rows[e.NewIndex].IsNewRow)
                    {
                        _dataGridView.AllowUserToAddRows = false;
                    }
                    _dataGridView.Rows[e.NewIndex].Cells[LabelCol.Index].ErrorText = ErrorCodeToText(errorInfo.Label);
                    _dataGridView.Rows[e.NewIndex].Cells[StationCol.Index].ErrorText = ErrorCodeToText(errorInfo.Station);
                    _dataGridView.Rows[e.NewIndex].Cells[AngleCol.Index].ErrorText = ErrorCodeToText(errorInfo.Angle);
                    _dataGridView.Rows[e.NewIndex].Cells[DistanceCol.Index].ErrorText = ErrorCodeToText(errorInfo.Distance);
                    _okButton.Enabled = false;
                }
                else
                {
                    _dataGridView.AllowUserToAddRows = true;
                    _dataGridView.Rows[e.NewIndex].Cells[LabelCol.Index].ErrorText = string.Empty;
                    _dataGridView.Rows[e.NewIndex].Cells[StationCol.Index].ErrorText = string.Empty;
                    _dataGridView.Rows[e.NewIndex].Cells[AngleCol.Index].ErrorText = string.Empty;
                    _dataGridView.Rows[e.NewIndex].Cells[DistanceCol.Index].ErrorText = string.Empty;

                    _stationPlaneDialogData.update(e.NewIndex, ViewItems[e.NewIndex].IsStationPlaneTypeChanged && !isLabelChanged);
                    //Wert in view aktualisieren
                    for (int i = 0; i < ViewItems.Count; i++)
                    {
                        ViewItems[i].DataSource = _stationPlaneDialogData.StationPlanes[i];
                        ViewItems[i].AllowRaisePropertyChanged = false;
                        ViewItems[i].FromModelToView();
                        if (isLabelChanged && i == e.NewIndex)
                        {
                            ViewItems[i].Label = ViewItems[i].Label;
                        }
                        ViewItems[i].AllowRaisePropertyChanged = true;
                        _okButton.Enabled = true;
                        _dataGridView.InvalidateRow(i);
                        PresentReferencedLabelValue(i);
                    }
                    return;
                }
            }

            if (!_dataSourceUpdateRun && e.ListChangedType == ListChangedType.ItemDeleted)
            {
                if (e.NewIndex < ViewItems.Count)
                {
                    syncDialogDataWithView();
                    return;
                }

                _stationPlaneDialogData.StationPlanes.RemoveAt(e.NewIndex);
                return;
            }

        }


        /// <summary>
        /// Maps validation codes to messages: 0 means no error and gives an empty text, which
        /// rowValidation uses to clear a cell; 1 to 6 map to resource strings; any other code gives
        /// a generic text, for example 7 becomes Error#7.
        /// </summary>
        private string ErrorCodeToText(int errorCode)
        {
            if (errorCode == 0)
                return string.Empty;
            switch (errorCode)
            {
                case 1://NotInRange,
                    return RoadwayDataStrings.StationPlaneSettingsError1;
                case 2://LabelIsRequired,
                    return RoadwayDataStrings.StationPlaneSettingsError2;
                case 3://LabelIsAlreadyAssigned,
                    return RoadwayDataStrings.StationPlaneSettingsError3;
                case 4://Angle,
                    return RoadwayDataStrings.StationPlaneSettingsError4;
                case 5://StationPlaneTypeIsRequired,
                    return RoadwayDataStrings.StationPlaneSettingsError5;
                case 6://ReferedLabelIsNotExisting,
                    return RoadwayDataStrings.StationPlaneSettingsError6;
                default:
                    return string.Format("Error#{0}", errorCode);
            }
        }

        /// <summary>
        /// Values are cast to and from the int in StationPlane.StationPlaneType, so CrossPlane is
        /// 0, AxisPlane 1, SplitPlane 2 and IntermediatePlane 3; reordering the members would
        /// change what is read and written.
        /// </summary>
        public enum StationPlaneType
        {
            CrossPlane,
            AxisPlane,
            SplitPlane,
            IntermediatePlane
        }

        /// <summary>
        /// Grid-facing copy of one StationPlane. Values move only through FromModelToView and
        /// FromViewToModel, so grid edits reach the plane when FromViewToModel runs. Each setter
        /// raises PropertyChanged unless AllowRaisePropertyChanged is off.
        /// </summary>
        public class StationPlaneView : System.ComponentModel.INotifyPropertyChanged
        {
            private string _label;
            private double _station;
            private double _angle;
            private double _distance;
            private string _referencedLabel;
            private StationPlaneType _stationPlaneType;
            private StationPlane _dataSource;

            /// <summary>
            /// Set by the Label and StationPlaneTypeName setters and cleared by DataSource and
            /// FromModelToView; _views_ListChanged reads both to choose how the model validates and
            /// updates.
            /// </summary>
            public bool IsLabelChanged { get; private set; }
            public bool IsStationPlaneTypeChanged  { get; private set; }

            /// <summary>
            /// Assigning a plane resets both change flags but copies no values; FromModelToView
            /// loads them.
            /// </summary>
            public StationPlane DataSource
            {
                get
                {
                    return _dataSource;
                }
                set
                {
                    _dataSource = value;
                    IsLabelChanged = false;
                    IsStationPlaneTypeChanged = false;
                }
            }
            public bool AllowRaisePropertyChanged { get; set; }

            /// <summary>
            /// Any assignment marks the label changed, even to the same value; _views_ListChanged
            /// relies on this to restore the flag after reloading.
            /// </summary>
            public string Label
            {
                get { return _label; }
                set
                {
                    _label = value;
                    IsLabelChanged = true;
                    OnPropertyChanged("Label");
                }
            }
            public double Station
            {
                get { return _station; }
                set
                {
                    _station = value;
                    OnPropertyChanged("Station");
                }
            }
            public double Angle
            {
                get { return _angle; }
                set
                {
                    _angle = value;
                    OnPropertyChanged("Angle");
                }
            }
            public double Distance
            {
                get { return _distance; }
                set 
                {
                    _distance = value;
                    OnPropertyChanged("Distance");
                }
            }
            public string ReferencedLabel
            {
                get { return _referencedLabel;}
                set
                {
                    _referencedLabel = value;
                    OnPropertyChanged("ReferencedLabel");
                }
            }

            /// <summary>
            /// Display name of the plane type used by the grid's combo column. IntermediatePlane
            /// has no name of its own and shows as the axis-plane name.
            /// </summary>
            public string StationPlaneTypeName
            {
                get
                {
                    switch (_stationPlaneType)
                    {
                        case StationPlaneType.CrossPlane:
                            return Strings.CrossPlane;
                        case StationPlaneType.AxisPlane:
                            return Strings.AxisPlane;
                        case StationPlaneType.SplitPlane:
                            return Strings.SplitPlane;
                        default:
                            return Strings.AxisPlane;
                    }
                }
                // Matches the display names ignoring case; an unknown name becomes AxisPlane. Any
                // assignment marks the type changed.
                set
                {
                    if (value.ToUpper().Equals(Strings.AxisPlane.ToUpper()))
                    {
                        _stationPlaneType = StationPlaneType.AxisPlane;
                    }
                    else if (value.ToUpper().Equals(Strings.CrossPlane.ToUpper()))
                    {
                        _stationPlaneType = StationPlaneType.CrossPlane;
                    }
                    else if (value.ToUpper().Equals(Strings.SplitPlane.ToUpper()))
                    {
                        _stationPlaneType = StationPlaneType.SplitPlane;
                    }
                    else
                        _stationPlaneType = StationPlaneType.AxisPlane;
                    IsStationPlaneTypeChanged = true;
                    OnPropertyChanged("StationPlaneTypeName");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// New views start as AxisPlane with notifications on; a grid-added view has no
            /// DataSource until _views_ListChanged gives it one.
            /// </summary>
            public StationPlaneView()
            {
                _stationPlaneType = StationPlaneType.AxisPlane;
                this.AllowRaisePropertyChanged = true;
            }

            /// <summary>
            /// Raised only when notifications are allowed and a handler is attached.
            /// </summary>
            private void OnPropertyChanged (string propertyName)
            {
                if (this.AllowRaisePropertyChanged && this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// Requires DataSource. Loads values through the setters so listeners are told, then
            /// clears both change flags because the Label setter has just set IsLabelChanged.
            /// </summary>
            public void FromModelToView()
            {
                this.Label = this.DataSource.Label;
                this.Station = this.DataSource.Station;
                this.Angle = this.DataSource.Angle;
                // The field is written directly, bypassing the setter, so loading never marks the
                // type as changed. Unknown model values load as CrossPlane.
                switch (this.DataSource.StationPlaneType)
                {
                    case (int)StationPlaneType.AxisPlane:
                        _stationPlaneType = StationPlaneType.AxisPlane;
                        break;
                    case (int)StationPlaneType.CrossPlane:
                        _stationPlaneType = StationPlaneType.CrossPlane;
                        break;
                    case (int)StationPlaneType.SplitPlane:
                        _stationPlaneType = StationPlaneType.SplitPlane;
                        break;
                    case (int)StationPlaneType.IntermediatePlane:
                        _stationPlaneType = StationPlaneType.IntermediatePlane;
                        break;
                    default:
                        _stationPlaneType = StationPlaneType.CrossPlane;
                        break;
                }
                OnPropertyChanged("StationPlaneTypeName");
                this.Distance = this.DataSource.Distance;
                this.ReferencedLabel = this.DataSource.ReferencedLabel;
                this.IsLabelChanged = false;
                this.IsStationPlaneTypeChanged = false;
            }
            /// <summary>
            /// Writes every view value into DataSource, converting the plane type back to its int.
            /// </summary>
            public void FromViewToModel()
            {
                this.DataSource.Label = this.Label;
                this.DataSource.Station = this.Station;
                this.DataSource.Angle = this.Angle;
                this.DataSource.StationPlaneType = (int)this._stationPlaneType;
                this.DataSource.Distance = this._distance;
                this.DataSource.ReferencedLabel = _referencedLabel;
            }
        }


        /// <summary>
        /// Shows the dialog without preselection or initial sort. Returns true on OK after writing
        /// every view into its plane; on Cancel it returns false, and edits already synced by
        /// _views_ListChanged stay in the planes.
        /// </summary>
        public static bool ShowStationPlaneSettingsDialog(StationPlaneDialogData stationPlaneDialogData)
        {
            var settings = new StationPlaneSettingsDialog();
            settings.StationPlaneDialogData = stationPlaneDialogData;
            if (settings.ShowDialog() == DialogResult.OK)
            {
                foreach (var viewItem in settings.ViewItems)
                {
                    viewItem.FromViewToModel();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Mode 0 shows the grid dialog with the plane at model index result preselected and rows
        /// sorted by station, returning true on OK after writing views back. Mode 1 shows only a
        /// label picker and returns the chosen index in result. Any other mode returns false and
        /// leaves result unchanged.
        /// </summary>
        public static bool ShowStationPlaneSettingsDialog(StationPlaneDialogData stationPlaneDialogData, int mode, ref int result)
        {
            //result=0 ohne Mode != 0, return nur auf Ok oder Abbruch anhand von result !=0
            //result!=0 mit Mode != 0, return anhand von result (bspw QSL-Select mit Result als index)

            if (mode == 0)
            {
                var settings = new StationPlaneSettingsDialog();
                settings.StationPlaneDialogData = stationPlaneDialogData;
                // Called before ShowDialog, so the index is only stored here and applied in
                // OnLoad.
                settings.SetSelectedRows(result);

                //Initial sortieren
                settings.ViewItems.SortBy("Station", ListSortDirection.Ascending);
                if (settings.ShowDialog() == DialogResult.OK)
                {
                    foreach (var viewItem in settings.ViewItems)
                    {
                       viewItem.FromViewToModel();
                    }
                    return true;
                }
                return false;
            }
            else if (mode == 1)
            {
                // A negative preselection is clamped to 0, the no-station entry.
                if (result < 0)
                    result = 0;

                int[] selectedStation = new int[] { result };

                StringSelectionFlags multiSelectionFlag = StringSelectionFlags.Null;
                multiSelectionFlag  |= StringSelectionFlags.Null;

                List<string> stationPositions = new List<string>();
                foreach (var sp in stationPlaneDialogData.StationPlanes)
                {
                    stationPositions.Add(sp.Label);
                }
                // Index 0 is the no-station entry, so a picked index k names StationPlanes[k-1].
                // Example: planes S1 and S2 give [no station, S1, S2]; picking S2 returns 2.
                stationPositions.Insert(0, Strings.NoSation);
                if (!Exports.ShowStringSelectDialog(Strings.SelectionReferenceStations, "SelectionReferenceStationsDialog",
                    stationPositions.ToArray(), (int)multiSelectionFlag, ref selectedStation))
                {
                    // Cancel and an empty selection both report 0 and return false.
                    result = 0;
                    return false;
                }
                if (selectedStation == null || selectedStation.Length == 0)
                {
                    result = 0;
                    return false;
                }
                result = selectedStation[0];
                return true;
            }

            return false;

        }

        /// <summary>
        /// Restores the grid layout saved under the key Grid by SaveSettings.
        /// </summary>
        protected override void LoadSettings(Fensarex.Util.Settings settings)
        {
            base.LoadSettings(settings);
            ControlSettings.LoadGridSettings(settings, "Grid", _dataGridView);
        }

        protected override void SaveSettings(Fensarex.Util.Settings settings)
        {
            base.SaveSettings(settings);
            ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn LabelCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn StationCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AngleCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn StationPlaneTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReferencedLabelCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn DistanceCol;

        /// <summary>
        /// Column order here fixes the indexes used elsewhere: 0 Label, 1 Station, 2 Angle, 3 plane
        /// type, 4 referenced label, 5 Distance. Each column binds to the StationPlaneView property
        /// of the same name, except the type column, which InitColumns binds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StationPlaneSettingsDialog));
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._mainPanel = new System.Windows.Forms.Panel();
            this.LabelCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StationCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AngleCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StationPlaneTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ReferencedLabelCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DistanceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard | Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LabelCol,
            this.StationCol,
            this.AngleCol,
            this.StationPlaneTypeCol,
            this.ReferencedLabelCol,
            this.DistanceCol});
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // LabelCol
            // 
            this.LabelCol.DataPropertyName = "Label";
            resources.ApplyResources(this.LabelCol, "LabelCol");
            this.LabelCol.Name = "LabelCol";
            // 
            // StationCol
            // 
            this.StationCol.DataPropertyName = "Station";
            resources.ApplyResources(this.StationCol, "StationCol");
            this.StationCol.Name = "StationCol";
            // 
            // AngleCol
            // 
            this.AngleCol.DataPropertyName = "Angle";
            resources.ApplyResources(this.AngleCol, "AngleCol");
            this.AngleCol.Name = "AngleCol";
            // 
            // StationPlaneTypeCol
            // 
            resources.ApplyResources(this.StationPlaneTypeCol, "StationPlaneTypeCol");
            this.StationPlaneTypeCol.Name = "StationPlaneTypeCol";
            this.StationPlaneTypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ReferencedLabelCol
            // 
            this.ReferencedLabelCol.DataPropertyName = "ReferencedLabel";
            resources.ApplyResources(this.ReferencedLabelCol, "ReferencedLabelCol");
            this.ReferencedLabelCol.Name = "ReferencedLabelCol";
            this.ReferencedLabelCol.ReadOnly = true;
            this.ReferencedLabelCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DistanceCol
            // 
            this.DistanceCol.DataPropertyName = "Distance";
            resources.ApplyResources(this.DistanceCol, "DistanceCol");
            this.DistanceCol.Name = "DistanceCol";
            // 
            // StationPlaneSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "StationPlaneSettingsDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }


}
