/*
 * Provides a grid cell type for dates: the cell stores DateTime values shown in short date format,
 * and editing swaps in a nested DateTimePicker that implements the grid's editing-control
 * contract. The grid creates the picker from EditType, the cell seeds it in
 * InitializeEditingControl, and the picker hands its value back as a short date string and marks
 * the cell dirty whenever the date changes.
 */
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// A grid cell that holds a date and is edited with a date picker. Empty cells show today's
    /// date.
    /// </summary>
    public class DataGridViewCalendarCell : DataGridViewTextBoxCell
    {
        public DataGridViewCalendarCell()
        {
            // "d" is the short date pattern of the current culture, matching the picker's Short
            // format.
            Style.Format = "d";
        }

        public override Type EditType
        {
            get { return typeof(CalendarEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(DateTime); }
        }

        public override object DefaultNewRowValue
        {
            // Includes the time of day, but the "d" format shows only the date.
            get { return DateTime.Now; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid hands over its editing control here, so the value is set each time editing
            // starts; anything that is not a DateTime, such as an empty cell, starts at now.
            CalendarEditingControl control = (CalendarEditingControl)DataGridView.EditingControl;
            object value = Value;
            control.Value = value is DateTime ? (DateTime)value : DateTime.Now;
        }

        private class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
        {
            private bool _valueChanged;

            public CalendarEditingControl()
            {
                Format = DateTimePickerFormat.Short;
            }

            public DataGridView EditingControlDataGridView { get; set; }

            public int EditingControlRowIndex { get; set; }

            public bool EditingControlValueChanged
            {
                get { return _valueChanged; }
                set { _valueChanged = value; }
            }

            public object EditingControlFormattedValue
            {
                // The text handed back on commit holds only the date, so any time of day in the
                // picker is dropped.
                get { return Value.ToShortDateString(); }
                set
                {
                    // Non-string values are ignored; DateTime.Parse reads the text with the
                    // current culture and throws on text it cannot read.
                    if (value is string)
                        Value = DateTime.Parse((string)value);
                }
            }

            public Cursor EditingPanelCursor
            {
                get { return base.Cursor; }
            }

            public bool RepositionEditingControlOnValueChange
            {
                get { return false; }
            }

            public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
            {
                return EditingControlFormattedValue;
            }

            public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
            {
                Font = dataGridViewCellStyle.Font;
            }

            /// <summary>
            /// The picker keeps the keys it uses to move between and change the date parts.
            /// </summary>
            public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
            {
                // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left, for example, is
                // kept by the picker as well.
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Right:
                    case Keys.Home:
                    case Keys.End:
                    case Keys.PageDown:
                    case Keys.PageUp:
                        return true;
                    default:
                        // Any other key goes to the picker only when the grid does not want it.
                        return !dataGridViewWantsInputKey;
                }
            }

            public void PrepareEditingControlForEdit(bool selectAll)
            {
            }

            protected override void OnValueChanged(EventArgs eventargs)
            {
                _valueChanged = true;
                // Marking the cell dirty tells the grid there is a value to commit; the null check
                // covers a picker not yet attached to a grid.
                if (EditingControlDataGridView != null)
                    EditingControlDataGridView.NotifyCurrentCellDirty(true);
                base.OnValueChanged(eventargs);
            }
        }
    }
}
