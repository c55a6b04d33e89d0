using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Controls
{
    //class to fix error coming from MeasurementConverter (importdialog), when the conversion type changes to inch/cold etc.. exception from datagridview (combobox column) when not finding the value in the dropdown list
    public class UnitAbbreviationComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Shows an empty cell instead of letting the base class raise a data error when the value
        /// is not in the column's list, e.g. after the measurement system changes.
        /// </summary>
        protected override object GetFormattedValue( Object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context )
        {
            // Reads the column's items, not this cell's own list.
            DataGridViewComboBoxCell.ObjectCollection objectCollection = (this.DataGridView.Columns[this.ColumnIndex] as DataGridViewComboBoxColumn).Items;

            bool found = false;
            foreach (var item in objectCollection)
            {
                string itemString = item.ToString();
                // Ordinal string comparison against each item's ToString(); a non-string or null
                // value never matches, so it formats as empty.
                if (value as string == itemString)
                {
                    found = true;
                    break;
                }
            }

            if (found)
            {
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            return string.Empty;
        }
    }
}
