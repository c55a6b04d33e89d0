/*
 * Shows a read-only grid of mesh rows and groups consecutive rows into truck loads whose summed
 * weight is written to the last column. A caller uses the static ShowDialog, which builds the
 * dialog with a payload limit, fills and formats the grid from a Table, and copies back the
 * payload only if the dialog ends with OK. FillDataGridView converts length and width to the
 * reinforcement unit, sets headers and hands the rows to the filter control. UpdateLkwColumn runs
 * again whenever row order or the payload changes: after filling, after each header-click sort,
 * after the filter reports an update, and after a new payload is entered.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using Fensarex.StrakonDialogs.PropertiesDialog;

namespace Fensarex.StrakonDialogs
{
    public partial class MeshListDialog : Dialog
    {
        /// <summary>
        /// Fixed column positions of the incoming Table; every header, filter, alignment and load
        /// calculation relies on the data arriving in this order.
        /// </summary>
        private const int _meshTypeColumnIndex = 0;
        private const int _steelGradeColumnIndex = 1;
        private const int _itemColumnIndex = 2;
        private const int _countColumnIndex = 3;
        private const int _nameColumnIndex = 4;
        private const int _widthColumnIndex = 5;
        private const int _lengthColumnIndex = 6;
        private const int _haColumnIndex = 7;
        private const int _2haColumnIndex = 8;
        private const int _maColumnIndex = 9;
        private const int _ahaColumnIndex = 10;
        private const int _noticeColumnIndex = 11;
        private const int _weightColumnIndex = 12;
        private const int _lkwColumnIndex = 13;
        /// <summary>
        /// Column whose header last showed a sort glyph; -1 means no column has been sorted yet.
        /// </summary>
        private int _lastColumnIndex = -1;
        private DialogsBase.Controls.DataGridView.TextBoxCellStringDigitsComparer _digitsComparer;
        /// <summary>
        /// Load limit in kg, compared against the running weight sum in UpdateLkwColumn and
        /// returned to the caller on OK.
        /// </summary>
        private double _payload;

        public MeshListDialog(double payload) : base()
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            AutoFocusControl = _dataGridViewFilter.TextBox;
            _payload = payload;
            _digitsComparer = new DialogsBase.Controls.DataGridView.TextBoxCellStringDigitsComparer(CultureInfo.InvariantCulture);
            // Setting DialogResult here is what lets the static ShowDialog see OK and copy the
            // payload back.
            _okButton.Click += HandleOkButtonClick;
        }

        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            // Filters take their names from the column header texts, so the grid columns must
            // already exist when this runs.
            DefineFilters();
        }
        protected override void SaveSettings(Settings settings)
        {
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            base.SaveSettings(settings);
        }

        private void FillDataGridView(Table data)
        {
            // Configure the DataGridView
            double[] columnWidths = new double[]{ -100, 80, 50, 50, 100, 90, 90, 50, 60, 50, 50, 90, 110 };
            DialogsBase.Controls.DataGridView.FillDataGridView(_dataGridView, data, columnWidths);
            // Set units of columns
            int i = 0;
            // The unit and the index returned with it are both passed unchanged to
            // GetDimensionValue for each converted cell.
            Unit lengthUnit = StrakonUnit.GetReinforcementUnit(0, out i);
            for (int j = 0; j < _dataGridView.Rows.Count; j++)
            {
                double value;
                // A cell that does not parse leaves value at 0, so it is converted as a zero
                // dimension.
                double.TryParse(_dataGridView[_lengthColumnIndex, j].Value as string, out value);
                _dataGridView[_lengthColumnIndex, j].Value = ReinforcementListDialog.GetDimensionValue(lengthUnit, i, value);
                double.TryParse(_dataGridView[_widthColumnIndex, j].Value as string, out value);
                _dataGridView[_widthColumnIndex, j].Value = ReinforcementListDialog.GetDimensionValue(lengthUnit, i, value);
            }
            // Set different properties of the DataGridView
            foreach (DataGridViewColumn column in _dataGridView.Columns)
            {
                // Programmatic mode leaves sorting to the header click handler, which also
                // refreshes the load column.
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            for (int columnIndex = 2; columnIndex < _dataGridView.Columns.Count; columnIndex++)
            {
                // Columns from the item column on are right-aligned as numbers, except the name
                // column, which holds text.
                if (columnIndex == _nameColumnIndex) continue;
                _dataGridView.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            _dataGridView.ReadOnly = true;
            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, _dataGridView.Rows);
            // The unit abbreviation is added to the width and length headers so they match the
            // converted values.
            DefineHeaders(lengthUnit.Abbreviation);
            UpdateLkwColumn();
        }
        private void DefineHeaders(string reinforcementAbbreviation)
        {
            _dataGridView.Columns[_meshTypeColumnIndex].HeaderText = MeshListStrings.MeshType;
            _dataGridView.Columns[_steelGradeColumnIndex].HeaderText = MeshListStrings.SteelGrade;
            _dataGridView.Columns[_itemColumnIndex].HeaderText = MeshListStrings.Item;
            _dataGridView.Columns[_countColumnIndex].HeaderText = MeshListStrings.Count;
            _dataGridView.Columns[_nameColumnIndex].HeaderText = MeshListStrings.Name;
            _dataGridView.Columns[_widthColumnIndex].HeaderText = Unit.AddAbbreviation(MeshListStrings.Width, reinforcementAbbreviation);
            _dataGridView.Columns[_lengthColumnIndex].HeaderText = Unit.AddAbbreviation(MeshListStrings.Length, reinforcementAbbreviation);
            _dataGridView.Columns[_haColumnIndex].HeaderText = MeshListStrings.Ha;
            _dataGridView.Columns[_2haColumnIndex].HeaderText = MeshListStrings.SecondHa;
            _dataGridView.Columns[_maColumnIndex].HeaderText = MeshListStrings.Ma;
            _dataGridView.Columns[_ahaColumnIndex].HeaderText = MeshListStrings.Aha;
            _dataGridView.Columns[_noticeColumnIndex].HeaderText = MeshListStrings.Notice;
            _dataGridView.Columns[_weightColumnIndex].HeaderText = MeshListStrings.Weight;
            _dataGridView.Columns[_lkwColumnIndex].HeaderText = MeshListStrings.Lkw;
        }
        private void DefineFilters()
        {
            string header;
            List<DialogsBase.Controls.GridFilter> gridFilters = new List<DialogsBase.Controls.GridFilter>();
            header = _dataGridView.Columns[_meshTypeColumnIndex].HeaderText;
            gridFilters.Add(new DialogsBase.Controls.GridFilter(header, header, _meshTypeColumnIndex));
            header = _dataGridView.Columns[_steelGradeColumnIndex].HeaderText;
            gridFilters.Add(new DialogsBase.Controls.GridFilter(header, header, _steelGradeColumnIndex));
            header = _dataGridView.Columns[_nameColumnIndex].HeaderText;
            gridFilters.Add(new DialogsBase.Controls.GridFilter(header, header, _nameColumnIndex));
            header = _dataGridView.Columns[_widthColumnIndex].HeaderText;
            gridFilters.Add(new DialogsBase.Controls.GridFilter(header, header, _widthColumnIndex));
            header = _dataGridView.Columns[_lengthColumnIndex].HeaderText;
            gridFilters.Add(new DialogsBase.Controls.GridFilter(header, header, _lengthColumnIndex));
            header = _dataGridView.Columns[_noticeColumnIndex].HeaderText;
            gridFilters.Add(new DialogsBase.Controls.GridFilter(header, header, _noticeColumnIndex));
            _dataGridViewFilter.SetFilters(gridFilters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
            // Sets the tooltip to a single space, replacing the mesh type text assigned in
            // InitializeComponent.
            _dataGridViewFilter.ToolTip = " ";
        }
        private void UpdateLkwColumn()
        {
            // The header repeats the current payload, formatted with the current culture.
            _dataGridView.Columns[_lkwColumnIndex].HeaderText = MeshListStrings.Lkw + " [" + _payload.ToString() + " kg]";
            double weightSummary = 0;
            double weight = 0;
            double nextweight = 0;
            // The sum runs over rows in their current index order, and a load closes on row i as
            // soon as adding row i+1 would reach or exceed the payload. Example with payload 1000
            // and weights 400, 500, 300: row 0 sums 400 and 400+500 is below 1000, so it stays
            // blank; row 1 sums 900 and 900+300 reaches 1000, so it shows 900 and the sum resets;
            // the last row gets 0+300. A grid with one row skips the loop, so its cell is not set.
            for (int i = 0; i < _dataGridView.Rows.Count - 1; i++)
            {
                // Unparsable weights count as 0.
                double.TryParse(_dataGridView[_weightColumnIndex, i].Value.ToString(), out weight);
                double.TryParse(_dataGridView[_weightColumnIndex, i + 1].Value.ToString(), out nextweight);
                weightSummary += weight;
                if (weightSummary + nextweight >= _payload)
                {
                    _dataGridView[_lkwColumnIndex, i].Value = weightSummary;
                    weightSummary = 0;
                }
                else
                {
                    _dataGridView[_lkwColumnIndex, i].Value = "";
                }
                // On the second-to-last row, whatever is still open plus the final row's weight
                // goes into the final row as the last load.
                if (i == _dataGridView.Rows.Count - 2)
                {
                    _dataGridView[_lkwColumnIndex, i + 1].Value = weightSummary + nextweight;
                }
                weight = 0;
                nextweight = 0;
            }
        }

        private void _dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The load column is never a sort key because its values are recalculated from row
            // order after every sort.
            if (e.ColumnIndex == _lkwColumnIndex) return;
            _digitsComparer.ColumnIndex = e.ColumnIndex;
            // Clears the previous column's glyph so only one header shows a sort direction.
            if (_lastColumnIndex >= 0 && _lastColumnIndex != e.ColumnIndex)
            {
                _dataGridView.Columns[_lastColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            switch (_dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
                // An unsorted or descending column becomes ascending; an ascending one becomes
                // descending.
                case SortOrder.None:
                case SortOrder.Descending:
                    _digitsComparer.SortDirection = ListSortDirection.Ascending;
                    _dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
                case SortOrder.Ascending:
                    _digitsComparer.SortDirection = ListSortDirection.Descending;
                    _dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
            }
            _dataGridView.Sort(_digitsComparer);
            _lastColumnIndex = e.ColumnIndex;
            // Sorting reorders rows, so the load groups have to be rebuilt.
            UpdateLkwColumn();
        }
        private void _dataGridViewFilter_DataGridViewUpdated(object sender, EventArgs e)
        {
            // Filtering changes which rows are shown, so the load column is recalculated whenever
            // the filter reports an update.
            UpdateLkwColumn();
        }
        private void _lkwWeightSettingsButton_Click(object sender, EventArgs e)
        {
            // Begins empty and is passed by ref, so the text entered by the user carries into the
            // next prompt after an invalid entry.
            string value = "";
            while (true)
            {
                // Cancelling the prompt or confirming an empty entry leaves the payload and load
                // column as they were.
                if (!RequestDialogModel.ShowDialog(MeshListStrings.Lkw, MeshListStrings.LkwWeightRequest, _payload.ToString(), ref value)) return;
                if (value == "") return;
                double newPayload;
                // Parsing uses the current culture; on failure a message is shown and the prompt
                // opens again.
                if (double.TryParse(value, out newPayload))
                {
                    _payload = newPayload;
                    break;
                }
                NotifyDialog.ShowMessage(MeshListStrings.InvalidEntry, MeshListStrings.PleaseInsertNumber, NotifyButtonSet.Ok);
            }
            UpdateLkwColumn();
        }
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Fills the grid before showing it, and writes the edited payload back to the caller only
        /// on OK, so any other close keeps the value passed in.
        /// </summary>
        public static void ShowDialog(Table meshData, ref double payload)
        {
            var dialog = new MeshListDialog(payload);
            dialog.FillDataGridView(meshData);
            var result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                payload = dialog._payload;
            }
        }
    }
}
