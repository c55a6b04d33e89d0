using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// A column that shows a bool as one of two images; a click (forwarded by the grid's owner to
    /// OnCellClick) toggles it. ImageVisibility decides which rows show which image.
    /// </summary>
    public class ImageBooleanColumn : DataGridViewImageColumn
    {
        public enum ImageVisibilityOptions
        {
            /// <summary>On and off image in every row.</summary>
            Always,
            /// <summary>On and off image in every row.</summary>
            Bivalent,
            /// <summary>Only rows that are on show an image.</summary>
            OnlyChecked,
            /// <summary>Only rows that are on show an image.</summary>
            OnlyImageOnChecked,
            /// <summary>Rows without a value stay empty; the others show on or off.</summary>
            OnlyNonEmptyCells,
            /// <summary>The current row shows on or off, the others only on.</summary>
            ShowOnCurrentRow
        }

        public ImageBooleanColumn()
        {
            CellTemplate = new ImageBooleanCell();
            ValueType = typeof(bool);
            ImageEmpty = new Bitmap(16, 16);
            ImageCheckOn = CreateCheckBoxImage(true);
            ImageCheckOff = CreateCheckBoxImage(false);
            Width = 24;
        }

        public ImageBooleanColumn(IconId12X12 imageCheckOn, IconId12X12 imageCheckOff) : this()
        {
            ImageCheckOn = Images.GetIcon(imageCheckOn);
            ImageCheckOff = Images.GetIcon(imageCheckOff);
        }

        public Image ImageCheckOn { get; set; }
        public Image ImageCheckOff { get; set; }
        public Image ImageEmpty { get; set; }
        public ImageVisibilityOptions ImageVisibility { get; set; }

        private static Image CreateCheckBoxImage(bool on)
        {
            var bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
                ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, on ? ButtonState.Checked : ButtonState.Normal);
            return bitmap;
        }

        internal Image GetImage(object value, int rowIndex)
        {
            bool empty = value == null || value == DBNull.Value;
            bool on = value is bool && (bool)value;
            switch (ImageVisibility)
            {
                case ImageVisibilityOptions.OnlyChecked:
                case ImageVisibilityOptions.OnlyImageOnChecked:
                    return on ? ImageCheckOn : ImageEmpty;
                case ImageVisibilityOptions.OnlyNonEmptyCells:
                    if (empty)
                        return ImageEmpty;
                    break;
                case ImageVisibilityOptions.ShowOnCurrentRow:
                    bool current = DataGridView != null && DataGridView.CurrentCell != null && DataGridView.CurrentCell.RowIndex == rowIndex;
                    if (!on && !current)
                        return ImageEmpty;
                    break;
            }
            return on ? ImageCheckOn : ImageCheckOff;
        }

        /// <summary>
        /// Toggles the clicked cell of this column.
        /// </summary>
        public void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != Index || e.RowIndex < 0 || DataGridView.Rows[e.RowIndex].IsNewRow || ReadOnly)
                return;
            DataGridViewCell cell = DataGridView.Rows[e.RowIndex].Cells[Index];
            if (cell.ReadOnly)
                return;
            cell.Value = !(cell.Value is bool && (bool)cell.Value);
            DataGridView.InvalidateCell(cell);
        }

        private class ImageBooleanCell : DataGridViewImageCell
        {
            public ImageBooleanCell()
            {
                ValueType = typeof(bool);
            }

            public override object DefaultNewRowValue
            {
                get { return false; }
            }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                var column = OwningColumn as ImageBooleanColumn;
                return column == null ? null : column.GetImage(value, rowIndex);
            }
        }
    }
}
