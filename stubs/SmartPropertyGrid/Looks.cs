// Stand-in for VisualHint.SmartPropertyGrid (commercial, not served): looks draw a value, draw
// managers draw the rest of the grid.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// Draws a property's value in its cell; the default draws its image and text.
    /// </summary>
    public class PropertyLook
    {
        public PropertyValue Value { get; internal set; }

        public virtual string DisplayString
        {
            get
            {
                bool password;
                return Value.GetDisplayStringWithoutLook(out password);
            }
        }

        public virtual Rectangle GetDisplayStringRect(Graphics graphics, Rectangle valueRect, Point point)
        {
            Rectangle rect = valueRect;
            rect.X += Value.Grid.GlobalTextMargin;
            return rect;
        }

        public virtual void OnDraw(Graphics graphics, Rectangle valueRect, Color textColor, PropertyEnumerator propEnum, string drawAnotherString, bool multipleTexts, PropertyValue.DrawValueIn drawValueIn)
        {
            Value.DrawText(graphics, valueRect, textColor, string.IsNullOrEmpty(drawAnotherString) ? DisplayString : drawAnotherString);
        }
    }

    /// <summary>
    /// Draws a bool value as a check box.
    /// </summary>
    public class PropertyCheckboxLook : PropertyLook
    {
        public override void OnDraw(Graphics graphics, Rectangle valueRect, Color textColor, PropertyEnumerator propEnum, string drawAnotherString, bool multipleTexts, PropertyValue.DrawValueIn drawValueIn)
        {
            var box = new Rectangle(valueRect.X + Value.Grid.GlobalTextMargin, valueRect.Y + (valueRect.Height - 13) / 2, 13, 13);
            bool isChecked = Value.GetValue() is bool && (bool)Value.GetValue();
            ButtonState state = isChecked ? ButtonState.Checked : ButtonState.Normal;
            if (!propEnum.Property.Enabled)
                state |= ButtonState.Inactive;
            ControlPaint.DrawCheckBox(graphics, box, state | ButtonState.Flat);
            string text = DisplayString;
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(graphics, text, Value.Font, new Rectangle(box.Right + 4, valueRect.Y, Math.Max(0, valueRect.Right - box.Right - 4), valueRect.Height), textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>
    /// Shows one password character for each character of the value.
    /// </summary>
    public class PropertyPasswordLook : PropertyLook
    {
        public override string DisplayString
        {
            get { return new string(Value.Grid.DrawManager.PasswordChar, base.DisplayString.Length); }
        }
    }

    /// <summary>
    /// Draws the parts of the grid around the values. Every part can be overridden.
    /// </summary>
    public class CustomDrawManager
    {
        public PropertyGrid Grid { get; internal set; }

        public virtual char PasswordChar
        {
            get { return '*'; }
        }

        public virtual void DrawCategoryLabelBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumSelf)
        {
            graphics.FillRectangle(SystemBrushes.ControlLight, rect);
        }

        public virtual void DrawSubCategoryLabelBackground(Graphics graphics, int labelRectX, Rectangle rect, PropertyEnumerator enumSelf)
        {
            graphics.FillRectangle(SystemBrushes.Control, rect);
        }

        public virtual void DrawCategoryLabelText(Graphics graphics, Rectangle itemRect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
        {
            using (var font = new Font(Grid.Font, FontStyle.Bold))
                TextRenderer.DrawText(graphics, enumSelf.Property.DisplayName, font, labelRect, textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        public virtual void DrawSubCategoryLabelText(Graphics graphics, Rectangle itemRect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
        {
            using (var font = new Font(Grid.Font, FontStyle.Bold))
                TextRenderer.DrawText(graphics, enumSelf.Property.DisplayName, font, labelRect, textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        public virtual void DrawLeftColumnBackground(Graphics graphics, Rectangle rect, PropertyEnumerator propEnum)
        {
            graphics.FillRectangle(SystemBrushes.ControlLight, rect);
        }

        public virtual void DrawPropertyValueBackground(Graphics graphics, Rectangle rect, PropertyEnumerator propEnum, PropertyValue.DrawValueIn drawValueIn)
        {
            graphics.FillRectangle(SystemBrushes.Window, rect);
        }

        public virtual void DrawCommentsBackground(Graphics graphics, Rectangle commentRect)
        {
            graphics.FillRectangle(SystemBrushes.Control, commentRect);
        }

        public virtual void DrawCommentText(Graphics graphics, Rectangle rect, PropertyVisibleDeepEnumerator enumerator)
        {
            using (var font = new Font(Grid.Font, FontStyle.Bold))
                TextRenderer.DrawText(graphics, enumerator.Property.DisplayName, font, rect, Grid.CommentsForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            int lineHeight = TextRenderer.MeasureText(graphics, "Xg", Grid.Font).Height + 3;
            var commentRect = new Rectangle(rect.X, rect.Y + lineHeight, rect.Width, Math.Max(0, rect.Height - lineHeight));
            TextRenderer.DrawText(graphics, enumerator.Property.Comment ?? string.Empty, Grid.Font, commentRect, Grid.CommentsForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
        }

        public virtual void DrawCheckBoxIndeterminate(Graphics graphics, Control control, Rectangle rect, bool enabled, PropertyValue.DrawValueIn drawValueIn)
        {
            ButtonState state = ButtonState.Checked | ButtonState.Flat;
            if (!enabled)
                state |= ButtonState.Inactive;
            ControlPaint.DrawMixedCheckBox(graphics, rect, state);
        }
    }

    /// <summary>
    /// The draw manager in the colours of the .NET property grid.
    /// </summary>
    public class DotnetDrawManager : CustomDrawManager
    {
    }
}
