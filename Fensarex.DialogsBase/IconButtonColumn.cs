/*
 * Provides a grid column of push buttons that each show an icon from Images.GetIcon. The column
 * keeps the icon and the enabled flag in its IconButtonCell template, and new cells copy them
 * through Clone. The cell paints its own background, border, button and icon. It also tracks the
 * mouse in a button state that Paint uses for enabled cells.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// Image and Enabled are kept in the cell template, which each new cell is cloned from. Set
    /// them before cells are created, because later changes do not reach existing cells.
    /// </summary>
    public class IconButtonColumn : DataGridViewColumn
    {
        public IconButtonColumn() : base(new IconButtonCell())
        {
        }

        public IconId12X12 Image
        {
            get
            {
                // The cast requires CellTemplate to remain an IconButtonCell. Assigning a template
                // of another type makes these accessors throw InvalidCastException.
                return ((IconButtonCell)CellTemplate)._img;
            }
            set
            {
                ((IconButtonCell)CellTemplate)._img = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return ((IconButtonCell)CellTemplate).Enabled;
            }
            set
            {
                ((IconButtonCell)CellTemplate).Enabled = value;
            }
        }
    }

    public class IconButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Holds the hover and press state used for enabled painting. The mouse overrides below set
        /// it, and Clone does not copy it.
        /// </summary>
        PushButtonState ButtonState;

        internal IconId12X12 _img;

        private bool _enabled;

        /// <summary>
        /// The flag defaults to false, so a cell draws as disabled until Enabled is set to true on
        /// it, or on the column before its cells exist.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public IconButtonCell()
            : base()
        {
        }

        /// <summary>
        /// A new cell is cloned from the column's template, so it takes the column's icon and
        /// enabled state.
        /// </summary>
        public override object Clone()
        {
            // The two fields declared in this class are set on the clone explicitly, so the copy
            // carries the icon and the enabled flag.
            IconButtonCell clone = (IconButtonCell)base.Clone();
            clone._img = _img;
            clone._enabled = _enabled;
            return clone;
        }
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();
            }
            // The selection colour is filled whenever the cell is selected, whatever paintParts
            // asks for, and it covers the plain background.
            if ((elementState & DataGridViewElementStates.Selected) > 0)
            {
                SolidBrush cellSelectionBackground = new SolidBrush(cellStyle.SelectionBackColor);
                graphics.FillRectangle(cellSelectionBackground, cellBounds);
                cellSelectionBackground.Dispose();
            }

            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            Rectangle buttonRect = cellBounds;
            Image img = Images.GetIcon(_img);
            // BorderWidths holds the left and top widths in X and Y and the right and bottom
            // widths in Width and Height. The button rectangle is shifted by the first pair and
            // shortened by the second.
            Rectangle border = BorderWidths(advancedBorderStyle);
            // Half of the spare width is the X offset and half of the spare height is the Y offset.
            // For example, a 24 pixel cell with a 12 pixel icon gives an offset of 6.
            int xPos = (cellBounds.Width - img.Width) / 2;
            int yPos = (cellBounds.Height - img.Height) / 2;
            buttonRect.X += border.X;
            buttonRect.Y += border.Y;
            buttonRect.Height -= border.Height;
            buttonRect.Width -= border.Width;

            if (_enabled)
            {
                ButtonRenderer.DrawButton(graphics, buttonRect, ButtonState);
                // The icon is centred on the full cell bounds, not on the border-adjusted button
                // rectangle.
                graphics.DrawImage(img, cellBounds.X + xPos, cellBounds.Y + yPos, img.Width, img.Height);
            }
            else
            {
                Color BackgroundColor = Color.Transparent;
                ButtonRenderer.DrawButton(graphics, buttonRect, PushButtonState.Disabled);
                // A disabled cell ignores the tracked state and always draws the disabled button
                // with a greyed copy of the icon.
                ControlPaint.DrawImageDisabled(graphics, img, cellBounds.X + xPos, cellBounds.Y + yPos, BackgroundColor);
            }
        }


        protected override void OnMouseEnter(int rowIndex)
        {
            DataGridView.InvalidateCell(this);
            ButtonState = PushButtonState.Hot;
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            DataGridView.InvalidateCell(this);
            ButtonState = PushButtonState.Normal;
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Press and release only change the state and do not invalidate the cell, so the new
            // look appears at the next repaint.
            ButtonState = PushButtonState.Pressed;
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            ButtonState = PushButtonState.Normal;
        }
    }
}
