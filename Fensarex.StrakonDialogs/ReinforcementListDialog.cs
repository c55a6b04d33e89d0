/*
 * Shows reinforcement rows from a Table in a read-only grid that the user can filter and sort, and
 * keeps a payload value that drives the Lkw column. The static ShowDialog creates the dialog with
 * the caller's payload, and FillDataGridView loads the data. It converts the length cells from
 * centimetres to the reinforcement unit, sets alignment and headers, and computes the Lkw column.
 * The Lkw totals depend on row order and on the payload, so every header sort, filter update and
 * payload change runs UpdateLkwColumn again. The caller's payload is overwritten only when the
 * dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using Fensarex.Util;

using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;

namespace Fensarex.StrakonDialogs
{
    public partial class ReinforcementListDialog : Dialog
    {
        #region Private Members

        /// <summary>
        /// These indices must match the column order of the Table passed to FillDataGridView,
        /// because headers, filters, length conversion and Lkw totals all address cells by them.
        /// </summary>
        private const int _steelGradeColumnIndex = 0;
        private const int _itemColumnIndex = 1;
        private const int _countColumnIndex = 2;
        private const int _diameterColumnIndex = 3;
        private const int _lengthColumnIndex = 4;
        private const int _haColumnIndex = 5;
        private const int _naColumnIndex = 6;
        private const int _eaColumnIndex = 7;
        private const int _ahaColumnIndex = 8;
        private const int _noticeColumnIndex = 9;
        private const int _weightColumnIndex = 10;
        private const int _lkwColumnIndex = 11;

        /// <summary>
        /// Stays -1 until the first sort; after that it holds the sorted column so its glyph can be
        /// cleared when another column is clicked.
        /// </summary>
        private int _lastColumnIndex = -1;

        /// <summary>
        /// Shared by every header click; ColumnIndex and SortDirection are set on it just before
        /// each Sort call.
        /// </summary>
        private DataGridView.TextBoxCellStringDigitsComparer _digitsComparer;
        /// <summary>
        /// Weight limit, shown in the Lkw header as kg, at which UpdateLkwColumn closes a running
        /// total.
        /// </summary>
        private double _payload;

        #endregion Private Members

        #region Constructor

        public ReinforcementListDialog(double payload)
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);

            AutoFocusControl = _dataGridViewFilter.TextBox;
            _payload = payload;

            _digitsComparer = new DataGridView.TextBoxCellStringDigitsComparer(CultureInfo.InvariantCulture);
            // The OK button sets DialogResult explicitly; the static ShowDialog copies the payload
            // back only on DialogResult.OK.
            _okButton.Click += HandleOkButtonClick;
        }

        #endregion Constructor

        #region Function Members

        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);

            // The filters are rebuilt from the current header texts after the stored filter
            // settings are loaded.
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            DefineFilters();
        }

        protected override void SaveSettings(Settings settings)
        {
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);

            base.SaveSettings(settings);
        }

        private void FillDataGridView(Table data)
        {
            // One width per column, in the same order as the index constants (12 entries for
            // indices 0 to 11).
            var _columnWidths = new[] { -80.0, 70, 70, 100, 90, 50, 50, 50, 60, 100, 90, 110 };
            DataGridView.FillDataGridView(_dataGridView, data, _columnWidths);

            var reinforcementUnitDecimalPlaceSettingValue = 0;
            // Returns the unit used for lengths and passes its decimal-place setting back through
            // the out argument.
            var reinforcementUnit = StrakonUnit.GetReinforcementUnit(0, out reinforcementUnitDecimalPlaceSettingValue);

            double length;
            for (var i = 0; i < _dataGridView.Rows.Count; i++)
            {
                // The cell holds a centimetre value as text. If it fails to parse, length becomes
                // 0, so the cell shows a formatted zero.
                double.TryParse(_dataGridView[_lengthColumnIndex, i].Value as string, out length);
                _dataGridView[_lengthColumnIndex, i].Value = GetDimensionValue(reinforcementUnit,
                    reinforcementUnitDecimalPlaceSettingValue, length);
            }

            // Programmatic mode stops the grid from sorting on its own;
            // _dataGridView_ColumnHeaderMouseClick sorts with the digits comparer instead.
            foreach (DataGridViewColumn column in _dataGridView.Columns)
                column.SortMode = DataGridViewColumnSortMode.Programmatic;

            // Starting at 1 keeps the steel grade column left-aligned, along with the notice
            // column skipped below.
            for (var i = 1; i < _dataGridView.Columns.Count; i++)
            {
                // not notice column
                if (i != _noticeColumnIndex)
                {
                    _dataGridView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }

            _dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            _dataGridView.ReadOnly = true;

            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, _dataGridView.Rows);

            DefineHeaders(reinforcementUnit.Abbreviation);

            // Runs last because it replaces the Lkw header that DefineHeaders just set with one
            // that includes the payload.
            UpdateLkwColumn();
        }

        /// <summary>
        /// Converts a centimetre value to the given unit, rounds it, and formats it with a fixed
        /// number of decimals using the current culture. Example: for metres with 2 decimals, 125
        /// cm gives 1.25, which is formatted as "1.25".
        /// </summary>
        public static string GetDimensionValue(Unit reinforcementUnit, int decimalPlaces,
            double value)
        {
            // eingelesener Wert (in cm) auf Bewehrungseinheit und der eingestellte Anzahl an Dezimalstellen runden
            var roundedValue =
                Math.Round(Unit.Centimeter.ConvertTo(reinforcementUnit, value), decimalPlaces);
            // zugeschnittene liste formatisert mit der eingestellten Anzahl an Dezimalstellen
            return string.Format("{0:F" + decimalPlaces + "}", roundedValue);
        }

        private void DefineHeaders(string reinforcementAbbreviation)
        {
            _dataGridView.Columns[_steelGradeColumnIndex].HeaderText = ReinforcementListStrings.SteelGrade;
            _dataGridView.Columns[_itemColumnIndex].HeaderText = ReinforcementListStrings.Item;
            _dataGridView.Columns[_countColumnIndex].HeaderText = ReinforcementListStrings.Count;
            _dataGridView.Columns[_diameterColumnIndex].HeaderText = ReinforcementListStrings.Diameter;
            _dataGridView.Columns[_lengthColumnIndex].HeaderText =
                Unit.AddAbbreviation(ReinforcementListStrings.Length, reinforcementAbbreviation);
            _dataGridView.Columns[_haColumnIndex].HeaderText = ReinforcementListStrings.Ha;
            _dataGridView.Columns[_naColumnIndex].HeaderText = ReinforcementListStrings.Na;
            _dataGridView.Columns[_eaColumnIndex].HeaderText = ReinforcementListStrings.Ea;
            _dataGridView.Columns[_ahaColumnIndex].HeaderText = ReinforcementListStrings.Aha;
            _dataGridView.Columns[_noticeColumnIndex].HeaderText = ReinforcementListStrings.Notice;
            _dataGridView.Columns[_weightColumnIndex].HeaderText = ReinforcementListStrings.Weight;
            _dataGridView.Columns[_lkwColumnIndex].HeaderText = ReinforcementListStrings.Lkw;
        }

        /// <summary>
        /// Builds four filters (steel grade, diameter, length, notice), each named by its column
        /// header and matching only that column.
        /// </summary>
        private void DefineFilters()
        {
            string name;
            var gridFilterList = new List<GridFilter>();
            name = _dataGridView.Columns[_steelGradeColumnIndex].HeaderText;
            gridFilterList.Add(new GridFilter(name, name, new[] { _steelGradeColumnIndex }));
            name = _dataGridView.Columns[_diameterColumnIndex].HeaderText;
            gridFilterList.Add(new GridFilter(name, name, new[] { _diameterColumnIndex }));
            name = _dataGridView.Columns[_lengthColumnIndex].HeaderText;
            gridFilterList.Add(new GridFilter(name, name, new[] { _lengthColumnIndex }));
            name = _dataGridView.Columns[_noticeColumnIndex].HeaderText;
            gridFilterList.Add(new GridFilter(name, name, new[] { _noticeColumnIndex }));
            _dataGridViewFilter.SetFilters(gridFilterList);

            _dataGridViewFilter.UpdateMenuItemsCheckedState();
            // Replaces the tooltip assigned in InitializeComponent.
            _dataGridViewFilter.ToolTip = " ";
        }

        /// <summary>
        /// Walks the rows in display order and adds up the weight column. When the running total
        /// plus the next row's weight would reach the payload, the total is written to the current
        /// row and reset; otherwise that row's Lkw cell is left blank. Example with payload 1000
        /// and weights 400, 500, 300: row 0 holds 400 and 400+500 &lt; 1000, so it stays blank. Row
        /// 1 reaches 900 and 900+300 ≥ 1000, so it shows 900. The last row then gets 0+300 = 300.
        /// </summary>
        private void UpdateLkwColumn()
        {
            _dataGridView.Columns[_lkwColumnIndex].HeaderText = ReinforcementListStrings.Lkw + " [" + _payload + " kg]";

            var weight = 0.0;
            var actualWeight = 0.0;
            var nextWeight = 0.0;

            // The pairwise loop needs at least two rows, so a single row simply shows its own
            // weight. With zero rows, only the header is updated.
            if (_dataGridView.Rows.Count == 1)
            {
                double.TryParse(Convert.ToString(_dataGridView[_weightColumnIndex, 0].Value), out actualWeight);
                _dataGridView[_lkwColumnIndex, 0].Value = actualWeight;
                return;
            }

            for (var i = 0; i < _dataGridView.Rows.Count - 1; i++)
            {
                double.TryParse(_dataGridView[_weightColumnIndex, i].Value.ToString(), out actualWeight);
                double.TryParse(_dataGridView[_weightColumnIndex, i + 1].Value.ToString(), out nextWeight);

                weight += actualWeight;

                if (weight + nextWeight >= _payload)
                {
                    _dataGridView[_lkwColumnIndex, i].Value = weight;
                    weight = 0.0;
                }
                else
                {
                    _dataGridView[_lkwColumnIndex, i].Value = "";
                }

                // The loop stops one row early, so the last row's cell is filled here with the
                // remaining total plus its own weight.
                if (i == _dataGridView.Rows.Count - 2)
                    _dataGridView[_lkwColumnIndex, i + 1].Value = weight + nextWeight;

                // Cleared so a failed parse in the next pass counts as 0 rather than reusing the
                // previous value.
                actualWeight = 0.0;
                nextWeight = 0.0;
            }
        }

        #endregion Function Members

        #region Event Handlers

        /// <summary>
        /// Clicking a header toggles the order: no glyph or descending becomes ascending, and
        /// ascending becomes descending. The previously sorted column loses its glyph, so only one
        /// column shows one. The Lkw column is excluded because it is computed from row order
        /// rather than sorted.
        /// </summary>
        private void _dataGridView_ColumnHeaderMouseClick(object sender,
            DataGridViewCellMouseEventArgs e)
        {
            // Lkw column cannot be sorted
            if (e.ColumnIndex == _lkwColumnIndex)
                return;

            _digitsComparer.ColumnIndex = e.ColumnIndex;
            if (_lastColumnIndex >= 0 && _lastColumnIndex != e.ColumnIndex)
                _dataGridView.Columns[_lastColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.None;

            switch (_dataGridView.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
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

            // Sorting changes the row order, so the running totals must be recomputed.
            UpdateLkwColumn();
        }

        private void _dataGridViewFilter_DataGridViewUpdated(object sender, EventArgs e)
        {
            // Recomputes the running totals after the filter updates the grid.
            UpdateLkwColumn();
        }

        /// <summary>
        /// Prompts until the input parses as a number, which then becomes the payload. Cancelling
        /// or entering an empty string leaves the payload unchanged and skips the recomputation.
        /// Invalid text shows a message and asks again. Parsing uses the current culture.
        /// </summary>
        private void _lkwWeightSettingsButton_Click(object sender, EventArgs e)
        {
            var input = "";

            // input loop
            while (true)
            {
                var dialogResponse = RequestDialogModel.ShowDialog(ReinforcementListStrings.Lkw,
                    ReinforcementListStrings.LkwWeightRequest, _payload.ToString(), ref input);

                if (!dialogResponse)
                    return;

                if (input == "")
                    return;

                double parsed;
                if (double.TryParse(input, out parsed))
                {
                    _payload = parsed;
                    break;
                }

                NotifyDialog.ShowMessage(ReinforcementListStrings.InvalidEntry, ReinforcementListStrings.PleaseInsertNumber, NotifyButtonSet.Ok);
            }

            UpdateLkwColumn();
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #endregion Event Handlers

        #region Static Function Members

        /// <summary>
        /// The payload is passed by reference and written back only on OK, so a payload changed in
        /// the dialog is discarded on Cancel.
        /// </summary>
        public static void ShowDialog(Table reinforcementData, ref double payload)
        {
            var dialog = new ReinforcementListDialog(payload);
            dialog.FillDataGridView(reinforcementData);

            if (dialog.ShowDialog() == DialogResult.OK) payload = dialog._payload;
        }

        #endregion Static Function Members
    }
}
