/*
 * Makes a DataGridView image column act as a radio group. Cells hold bools, each cell formats its
 * bool as an image taken from the column, and OnCellClick sets the clicked row true and every
 * other row false. The column does not subscribe OnCellClick itself; the grid's CellClick must be
 * wired to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// A column of radio buttons bound to a bool: a click turns the clicked row on and every
    /// other row off. With OnlyCheckedVisible only the row that is on shows an image.
    /// </summary>
    public class RadioButtonColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// The image of the row that is on; None and Default use ImageRadioOn.
        /// </summary>
        public enum UserImage
        {
            None,
            Default,
            On,
            Check,
            RadioOn,
            View16
        }

        public RadioButtonColumn()
        {
            // New cells are RadioButtonCell, so their formatting goes through GetImage.
            CellTemplate = new RadioButtonCell();
            ValueType = typeof(bool);
            // A blank bitmap the same size as the radio images, shown for rows that are off when
            // OnlyCheckedVisible is set.
            ImageEmpty = new Bitmap(16, 16);
            ImageRadioOff = CreateRadioImage(false);
            ImageRadioOn = CreateRadioImage(true);
            Width = 24;
        }

        public Image ImageEmpty { get; set; }
        public Image ImageRadioOff { get; set; }
        public Image ImageRadioOn { get; set; }
        public bool OnlyCheckedVisible { get; set; }
        public UserImage UserCheckedImage { get; set; }

        private static Image CreateRadioImage(bool on)
        {
            var bitmap = new Bitmap(16, 16);
            // Draws a 14-pixel radio button at 1,1, which leaves a one-pixel margin in the
            // 16-pixel bitmap.
            using (Graphics g = Graphics.FromImage(bitmap))
                ControlPaint.DrawRadioButton(g, 1, 1, 14, 14, on ? ButtonState.Checked : ButtonState.Normal);
            return bitmap;
        }

        internal Image GetImage(bool on)
        {
            if (!on)
                return OnlyCheckedVisible ? ImageEmpty : ImageRadioOff;
            // Only Check chooses another image. Every other value, including On, RadioOn and
            // View16, gives ImageRadioOn.
            switch (UserCheckedImage)
            {
                case UserImage.Check:
                    // A new checkmark bitmap is drawn on each call.
                    return CreateCheckImage();
                default:
                    return ImageRadioOn;
            }
        }

        private static Image CreateCheckImage()
        {
            var bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
                ControlPaint.DrawMenuGlyph(g, new Rectangle(0, 0, 16, 16), MenuGlyph.Checkmark);
            return bitmap;
        }

        /// <summary>
        /// Turns the row on and all other rows off.
        /// </summary>
        public void InitRadioButtonOn(DataGridViewRow row)
        {
            // A column not yet added to a grid is left as it is.
            if (DataGridView == null)
                return;
            foreach (DataGridViewRow r in DataGridView.Rows)
            {
                // The new-row placeholder is skipped. A row that is not in this grid leaves every
                // row off.
                if (!r.IsNewRow)
                    r.Cells[Index].Value = r == row;
            }
            // Repaints the whole column, since any number of cells may have changed.
            DataGridView.InvalidateColumn(Index);
        }

        public void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on other columns, the header row (index -1), the new-row placeholder
            // and a read-only column.
            if (e.ColumnIndex != Index || e.RowIndex < 0 || DataGridView.Rows[e.RowIndex].IsNewRow || ReadOnly)
                return;
            InitRadioButtonOn(DataGridView.Rows[e.RowIndex]);
        }

        private class RadioButtonCell : DataGridViewImageCell
        {
            public RadioButtonCell()
            {
                ValueType = typeof(bool);
            }

            public override object DefaultNewRowValue
            {
                // Rows start off.
                get { return false; }
            }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                var column = OwningColumn as RadioButtonColumn;
                // A null or non-bool value counts as off. A cell outside a RadioButtonColumn gets
                // no image.
                bool on = value is bool && (bool)value;
                return column == null ? null : column.GetImage(on);
            }
        }
    }
}
