/*
 * Lets the user edit a list of text values in a grid and mark one of them as the default with a
 * radio button. The static ShowDialog overloads fill the grid and can hook a validator to cell
 * validation. On OK they rewrite the caller's list with the default value first.
 * _defaultValueIndex follows the marked row: clicks in the radio column set it, removing rows
 * shifts or resets it, and GetDataFromDataGridView reads it when the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Util;
using DialogsBase = Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs
{
    public partial class SelectDefaultValueDialog : DialogsBase.Dialog
    {
        /// <summary>
        /// These positions match the designer order, where the radio column is added before the
        /// value column.
        /// </summary>
        private const int _defaultRadioButtonColumn = 0;
        private const int _valueTextBoxColumn = 1;

        /// <summary>
        /// Grid row index of the default value. It starts at 0 and only points at a value while the
        /// grid has rows besides the new row.
        /// </summary>
        private int _defaultValueIndex;
        private Validator _validator;

        public SelectDefaultValueDialog(string title)
        {
            InitializeComponent();
            LayoutMainControl(_dataGridView);
            this.Text = title;
            AutoFocusControl = _dataGridView;
            _dataGridView.Select();

            _okButton.Click += HandleOkButtonClick;
            _dataGridView.RowsRemoved += HandleRowsRemoved;
        }

        /// <summary>
        /// Rows removed wholly above the default shift it up. For example, with the default on row
        /// 5, removing rows 1 and 2 (RowIndex 1, RowCount 2) gives 5 - 2 = 3. If the default row
        /// itself is removed, the default falls back to row 0. The radio is set there only if a row
        /// besides the new row is left.
        /// </summary>
        private void HandleRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (_defaultValueIndex >= e.RowIndex + e.RowCount)
            {
                _defaultValueIndex -= e.RowCount;
            }
            else if (_defaultValueIndex >= e.RowIndex)
            {
                _defaultValueIndex = 0;
                RadioButtonColumn c = _dataGridView.Columns[_defaultRadioButtonColumn] as RadioButtonColumn;
                if (c != null && _dataGridView.Rows.Count > 1)
                {
                    c.InitRadioButtonOn(_dataGridView.Rows[0]);
                }
            }
        }

        /// <summary>
        /// Each Rows.Add inserts before the trailing new row, so rowCount is the index of the row
        /// just added. With values present, the radio is placed on row selectedDefault, which must
        /// be a valid index. With no values no radio is set, and _defaultValueIndex is left
        /// unchanged.
        /// </summary>
        private void FillDataGridView(List<String> values, int selectedDefault = 0)
        {
            int rowCount = 0;
            foreach(var item in values)
            {
                _dataGridView.Rows.Add();
                _dataGridView.Rows[rowCount].Cells[_valueTextBoxColumn].Value = item;

                rowCount++;
            }

            if (values.Count != 0)
            {
                RadioButtonColumn c = (RadioButtonColumn)_dataGridView.Columns[_defaultRadioButtonColumn];
                if (c != null)
                {
                    c.InitRadioButtonOn(_dataGridView.Rows[selectedDefault]);
                    _defaultValueIndex = selectedDefault;
                }
            }

        }

        private void GetDataFromDataGridView(ref List<String> values)
        {
            // The grid keeps a trailing new row, so a count of 1 means no values, and values is
            // then left unchanged. For example, rows A, B, C with the default on row 2 return C,
            // A, B. A row whose value cell was left empty gives an empty text.
            if (_dataGridView.Rows.Count > 1)
            {
                values.Clear();
                values.Add(Convert.ToString(_dataGridView.Rows[_defaultValueIndex].Cells[_valueTextBoxColumn].Value));

                foreach (DataGridViewRow row in _dataGridView.Rows)
                {
                    if (row.Index != _defaultValueIndex && row.Index != _dataGridView.NewRowIndex)
                    {
                        values.Add(Convert.ToString(row.Cells[_valueTextBoxColumn].Value));
                    }
                }
            }
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The first value starts as the default. A validator is used only if it is a
        /// StringValidator, IntegerValidator or DoubleValidator; any other validator is ignored.
        /// values changes only when the dialog closes with OK.
        /// </summary>
        public static void ShowDialog(string title, ref List<String> values, Validator validator = null)
        {
            SelectDefaultValueDialog dialog = new SelectDefaultValueDialog(title);

            if (validator != null)
            {
                if (validator is StringValidator || validator is IntegerValidator || validator is DoubleValidator)
                {
                    dialog._validator = validator;
                    dialog._dataGridView.CellValidating += dialog._dataGridView_CellValidating;
                }
            }

            dialog.FillDataGridView(values);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetDataFromDataGridView(ref values);
            }
        }
        /// <summary>
        /// Works like the other overload, but the row at currentIndex starts as the default. For an
        /// empty list the index is set to 0, since no radio is placed then anyway.
        /// </summary>
        public static void ShowDialog(string title, ref List<String> values, int currentIndex,  Validator validator = null)
        {
            SelectDefaultValueDialog dialog = new SelectDefaultValueDialog(title);
            if(values.Count == 0)
            {
                currentIndex = 0;
            }

            if (validator != null)
            {
                if (validator is StringValidator || validator is IntegerValidator || validator is DoubleValidator)
                {
                    dialog._validator = validator;
                    dialog._dataGridView.CellValidating += dialog._dataGridView_CellValidating;
                }
            }

            dialog.FillDataGridView(values, currentIndex);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.GetDataFromDataGridView(ref values);
            }
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_validator == null)
            {
                return;
            }

            if (_validator != null && e.ColumnIndex != _valueTextBoxColumn)
            {
                return;
            }

            if (_validator != null && e.ColumnIndex == _valueTextBoxColumn)
            {
                // Integer and double validators skip the new row, so leaving its empty cell is not
                // rejected. A string validator still checks it.
                if (_validator is IntegerValidator || _validator is DoubleValidator)
                {
                    if (_dataGridView.Rows[e.RowIndex].IsNewRow)
                    {
                        return;
                    }
                }
            }

            var error = _validator.Validate(e.FormattedValue.ToString());

            if (error != null)
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, error, NotifyButtonSet.Ok);
                // Cancelling keeps the edit in the cell until its value passes the validator.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only clicks on existing rows in the radio column move the default. The click is first
        /// passed to the column's own OnCellClick, then its row is recorded as the default.
        /// </summary>
        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex == _defaultRadioButtonColumn)
            {
                if(e.RowIndex == _dataGridView.NewRowIndex)
                {
                    return;
                }
                RadioButtonColumn c = _dataGridView.Columns[e.ColumnIndex] as RadioButtonColumn;
                if (c == null)
                {
                    return;
                }

                c.OnCellClick(sender, e);
                _defaultValueIndex = e.RowIndex;
            }
        }
    }
}
