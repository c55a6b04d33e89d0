/*
 * Paints a grid cell as a disabled-style button holding the owning column's icon, with the cell's
 * bitmap value to its right. On mouse-up it records whether the left or right half was clicked and
 * calls the column's Action with the cell. The owning column must be an ImageWithCheckBoxColumn.
 * Paint copies the icon, enabled flag, Action and cell width from that column, and OnMouseUp
 * depends on those copies, so a cell must be painted before clicks on it behave. The first row
 * painted sets a cached reflected toggle property on the column, and its value for each row
 * decides whether the icon is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Fensarex.DialogsBase;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs.Controls {
    public class ImageWithIconButtonCell : ImageCellEmptyDefault {
        private bool _imageEnabled;
        private bool _enabled;
        private bool _toggleImage;
        private bool _showImageDialog;
        private int _cellWidth;
        private Rectangle _buttonBounds;
        private Rectangle _imageBounds;
        private Action<ImageWithIconButtonCell> _action;
        private IconId12X12 _img;

        public bool ShowImageDialog { get => _showImageDialog; set => _showImageDialog = value; }
        public bool ToggleImage { get => _toggleImage; set => _toggleImage = value; }
        public bool ImageEnabled { get => _imageEnabled; set => _imageEnabled = value; }
        public ImageWithIconButtonCell() {
            _imageEnabled = true;
        }

        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates elementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts) {

            // Reading the toggle property is skipped for the grid's new row, which has no item in
            // the data source.
            if (!this.OwningRow.IsNewRow) {

                // if no ToggleProperty is resolved yet, look it up in the data source
                if ((OwningColumn as ImageWithCheckBoxColumn).TogglePropertyName != null
                    && (OwningColumn as ImageWithCheckBoxColumn).ToggleProperty == null
                    && this.OwningRow.DataGridView.DataSource is System.Collections.IList) {

                    var propertyName = (OwningColumn as ImageWithCheckBoxColumn).TogglePropertyName;
                    // A failed lookup is swallowed and leaves ToggleProperty null, so the lookup
                    // is tried again on later paints.
                    try {
                        (OwningColumn as ImageWithCheckBoxColumn).ToggleProperty = (this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex].GetType().GetProperty(propertyName);
                    } catch {
                        //teh very column does not exist in the cuurent datasoure, OK
                    }
                }

                if ((OwningColumn as ImageWithCheckBoxColumn).ToggleProperty != null
                    && this.OwningRow.DataGridView.DataSource is System.Collections.IList) {

                    // The property's value must be a bool; the cast requires it.
                    _imageEnabled = (bool)(OwningColumn as ImageWithCheckBoxColumn).ToggleProperty.GetValue(
                        (this.OwningRow.DataGridView.DataSource as System.Collections.IList)[rowIndex], null);
                }
            }

            _img = (OwningColumn as ImageWithCheckBoxColumn).Image;
            _enabled = (OwningColumn as ImageWithCheckBoxColumn).Enabled;
            _action = (OwningColumn as ImageWithCheckBoxColumn).Action;

            // Example: a cell at X=100 with width 60 has its center at 130, so the 19-pixel button
            // starts at 108 and the 15-pixel image at 133.
            _buttonBounds = new Rectangle(cellBounds.X + cellBounds.Width / 2 - 22, cellBounds.Y + 1, 19, 19);
            _imageBounds = new Rectangle(cellBounds.X + cellBounds.Width / 2 + 3, cellBounds.Y + 3, 15, 15);
            _cellWidth = cellBounds.Width;

            // fill cell background
            if ((paintParts & DataGridViewPaintParts.Background) ==
                DataGridViewPaintParts.Background) {
                SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();
            }

            // Selected cells are filled again with the selection color over the background.
            if ((elementState & DataGridViewElementStates.Selected) > 0) {
                SolidBrush cellSelectionBackground =
                    new SolidBrush(cellStyle.SelectionBackColor);
                graphics.FillRectangle(cellSelectionBackground, cellBounds);
                cellSelectionBackground.Dispose();
            }

            if ((paintParts & DataGridViewPaintParts.Border) ==
                DataGridViewPaintParts.Border) {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            // The new row gets its background and border painted, but no button or images.
            if (base.DataGridView.Rows[rowIndex].IsNewRow) return;



            var image = Images.GetIcon(_img);
            // The button is always drawn disabled; the column icon is drawn greyed on it only when
            // _imageEnabled is true.
            ButtonRenderer.DrawButton(graphics, _buttonBounds, PushButtonState.Disabled);
            if (_imageEnabled) {
                Color transparent = Color.Transparent;
                ControlPaint.DrawImageDisabled(graphics, image, _buttonBounds.X + 4, _buttonBounds.Y + 4, transparent);
            }

            // The cell value must be a Bitmap; it is drawn at its own size at the image position.
            Bitmap bitmap = (Bitmap)value;
            graphics.DrawImage(bitmap, _imageBounds.X, _imageBounds.Y, bitmap.Width, bitmap.Height);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e) {
            if (DataGridView.NewRowIndex == e.RowIndex) return;
            // With the width of 60 from the last Paint, X from 0 to 29 sets ToggleImage and X from
            // 30 to 59 sets ShowImageDialog; X outside that range clears both flags.
            _showImageDialog = e.X >= _cellWidth / 2 && e.X < _cellWidth;
            _toggleImage = e.X >= 0 && e.X < _cellWidth / 2;

            // The column's Action, copied during the last Paint, receives this cell with both
            // flags already set from the click position.
            if (_action != null) {
                _action(this);
            }

            DataGridView.InvalidateCell(this);
        }
    }

}
