/*
 * Draws one action button on a category row and remembers the rectangle it was drawn in, so hit
 * tests and tooltip placement can use it. CategoryMultiActionExtender creates one per descriptor,
 * calls Draw while the category paints, and drives ButtonState, ResetLocation, Action and the
 * tooltip from mouse events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   internal class CategoryActionDescriptorControl
   {
      private Rectangle _buttonRectangle;
      public ToolTip _toolTip;
      public string _toolTipText;
      private bool _displayToolTip;
      private int _shiftY;

      public bool IsUnderMouse { get; set; }

      public Rectangle ButtonRectangle { get { return _buttonRectangle; } }
      public ButtonState ButtonState { get; set; }
      public Bitmap ButtonImage { get; private set; }
      public CategoryActionDescriptor ActionDescriptor { get; private set; }

      public CategoryActionDescriptorControl(CategoryActionDescriptor actionDescriptor)
      {
         // A negative X and Y mark the button as not yet placed; hit tests skip it until Draw
         // runs.
         _buttonRectangle = new Rectangle(-1, -1, 1, 1);
         // The tooltip is only created when there is help text; ShowToolTip and HideToolTip return
         // early otherwise.
         if (!String.IsNullOrEmpty(actionDescriptor.HelpText))
         {
            _displayToolTip = true;
            _toolTip = new ToolTip();
            _toolTipText = actionDescriptor.HelpText;
         }
         this.ActionDescriptor = actionDescriptor;
         this.ButtonState = ButtonState.Normal;
         if (this.ActionDescriptor != null)
         {
            ButtonImage = Images.GetIcon(this.ActionDescriptor.Icon);
         }
      }

      public void Draw(Graphics graphics, Rectangle itemRect, int shiftY, int index)
      {
         // The button is a square one pixel smaller than the row height, placed from the right
         // edge by index: a 17-pixel row gives 16x16 buttons, and in a 300-pixel row index 0 sits
         // at X=284 and index 1 at X=268.
         _buttonRectangle.Width = itemRect.Height - 1;
         _buttonRectangle.Height = itemRect.Height - 1;
         _buttonRectangle.X = itemRect.Width - ButtonRectangle.Width * (index + 1);
         _buttonRectangle.Y = itemRect.Y;
         ControlPaint.DrawButton(graphics, _buttonRectangle, ButtonState);
         if (ButtonImage != null)
         {
            // Centering uses the bitmap's own size, but the image is drawn at 12x12; a 12-pixel
            // bitmap in a 16-pixel button gets 2 pixels on each side.
            int horiziontalSpace = (_buttonRectangle.Width - ButtonImage.Width) / 2;
            int verticalSpace = (_buttonRectangle.Height - ButtonImage.Height) / 2;
            graphics.DrawImage(ButtonImage, _buttonRectangle.X + horiziontalSpace, _buttonRectangle.Y + verticalSpace, 12,12);
         }
         if (this.ActionDescriptor.Enabled == false)
         {
            graphics.FillRectangle(new SolidBrush(Color.FromArgb(0x7f, 0xc0, 0xc0, 0xc0)), _buttonRectangle.X + 2, _buttonRectangle.Y + 2, 12, 12);
         }
         // Kept for ShowToolTip, which adds it to the Y position so the tooltip lines up in the
         // coordinates of the control passed in.
         _shiftY = shiftY;
      }

      public void ResetLocation()
      {
         _buttonRectangle.X = _buttonRectangle.Y = -1;
      }

      public void Action()
      {
         // Only a delegate whose runtime type is exactly Action is invoked; any other delegate
         // type does nothing here.
         if (ActionDescriptor != null && ActionDescriptor.ActionDelegate != null &&
            ActionDescriptor.ActionDelegate.GetType() == typeof(Action))
         {
            (ActionDescriptor.ActionDelegate as Action).Invoke();
         }
      }

      public void ShowToolTip(Control control)
      {
         if (!_displayToolTip) return;
         _toolTip.Show(_toolTipText, control, this._buttonRectangle.X + _buttonRectangle.Width, this._buttonRectangle.Y + _buttonRectangle.Height + _shiftY, 5000);
      }

      public void HideToolTip(Control control)
      {
         if (!_displayToolTip) return;
         _toolTip.Hide(control);
      }
   }
}
