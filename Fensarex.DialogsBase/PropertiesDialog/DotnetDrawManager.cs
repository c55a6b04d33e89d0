/*
 * Extends the SmartPropertyGrid draw manager with fixed colors for the category, subcategory, left
 * column and comment areas. It also draws a comment pane with a bold label above the word-wrapped
 * comment. A DrawCategory event is raised after a category or subcategory label is drawn, and
 * CategoryMultiActionExtender subscribes to it to paint its buttons on that row.
 */
using System;
using VisualHint.SmartPropertyGrid;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class DotnetDrawManager : VisualHint.SmartPropertyGrid.DotnetDrawManager
   {
      public event EventHandler<DrawCategoryEventArgs> DrawCategory;

      public override void DrawCommentText(Graphics graphics, Rectangle rect, PropertyVisibleDeepEnumerator enumerator)
      {
         // The label comes from the field for the enumerator, else from its category, else is
         // empty; leading spaces are trimmed before drawing.
         PropertiesObject propField = PropertiesGrid.GetField(enumerator);
         if (propField == null)
            propField = PropertiesGrid.GetCategory(enumerator);
         string labelToDisplay = (propField == null) ? string.Empty : propField.GetLabelToDisplay();
         labelToDisplay = labelToDisplay.TrimStart(' ');
         Font baseFont = base.Grid.Font;
         Font font = new Font(baseFont, FontStyle.Bold);
         Win32Calls.DrawText(graphics, labelToDisplay, ref rect, font, Grid.CommentsForeColor, Win32Calls.DT_NOPREFIX | Win32Calls.DT_SINGLELINE);
         // The gap below the label is measured from the property's DisplayName in the bold font,
         // plus 3 pixels: a 15-pixel text height moves the comment area down by 18 and shrinks it
         // by 18.
         Size textSize = Win32Calls.GetTextExtent(graphics, enumerator.Property.DisplayName, font);
         rect.Y += textSize.Height + 3;
         rect.Height -= textSize.Height + 3;
         string comment = enumerator.Property.Comment;
         Win32Calls.DrawText(graphics, comment, ref rect, baseFont, Grid.CommentsForeColor, Win32Calls.DT_NOPREFIX | Win32Calls.DT_WORDBREAK);
      }

      public override void DrawCategoryLabelText(Graphics graphics, Rectangle itemRect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
      {
         base.DrawCategoryLabelText(graphics, itemRect, labelRect, textColor, enumSelf);
         // Raised only when the property has a Tag, that tag's ActionDescriptors list exists and a
         // handler is attached; the base label is drawn first so the buttons paint over it.
         if (enumSelf.Property.Tag != null && (enumSelf.Property.Tag as PropertiesCategory).ActionDescriptors != null && DrawCategory != null)
         {
            this.DrawCategory(this, new DrawCategoryEventArgs(graphics, itemRect, enumSelf));
         }
      }

      public override void DrawSubCategoryLabelText(Graphics graphics, Rectangle itemRect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
      {
         base.DrawSubCategoryLabelText(graphics, itemRect, labelRect, textColor, enumSelf);
         if (enumSelf.Property.Tag != null && (enumSelf.Property.Tag as PropertiesCategory).ActionDescriptors != null && DrawCategory != null)
         {
            this.DrawCategory(this, new DrawCategoryEventArgs(graphics, itemRect, enumSelf));
         }
      }

      public override void DrawCategoryLabelBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumSelf)
      {
         Brush brush = new SolidBrush(Color.FromArgb(190, 201, 210));
         graphics.FillRectangle(brush, rect);
      }

      public override void DrawSubCategoryLabelBackground(Graphics graphics, int labelRectX, Rectangle rect, PropertyEnumerator enumSelf)
      {
         Brush brush = new SolidBrush(Color.FromArgb(231, 235, 245));
         graphics.FillRectangle(brush, rect);
      }

      public override void DrawLeftColumnBackground(Graphics graphics, Rectangle rect, PropertyEnumerator propEnum)
      {
         Brush brush = new SolidBrush(Color.FromArgb(190, 201, 210));
         graphics.FillRectangle(brush, rect);
      }

      public override void DrawCommentsBackground(Graphics graphics, Rectangle commentRect)
      {
         Brush brush = new SolidBrush(Color.FromArgb(231, 235, 245));
         Pen borderPen = new Pen(new SolidBrush(Color.FromArgb(132,132,132)));
         // The fill is inset one pixel on each side and the border is drawn at width and height
         // minus one, so the 1-pixel border stays inside commentRect.
         graphics.FillRectangle(brush, new Rectangle(commentRect.X + 1, commentRect.Y + 1, commentRect.Width - 2, commentRect.Height - 2));
         graphics.DrawRectangle(borderPen, new Rectangle(commentRect.X,commentRect.Y,commentRect.Width-1,commentRect.Height-1));
      }
   }

   /// <summary>
   /// Carries what a DrawCategory handler needs to paint on the row: the graphics, the row
   /// rectangle and the enumerator that identifies the category.
   /// </summary>
   public class DrawCategoryEventArgs : EventArgs
   {
      public Graphics Graphics { get; private set; }
      public Rectangle ItemRect { get; private set; }
      public PropertyEnumerator PropEnum { get; private set; }
      

      public DrawCategoryEventArgs(Graphics graphics, Rectangle itemRectangle, PropertyEnumerator propEnum)
      {
         Graphics = graphics;
         ItemRect = itemRectangle;
         PropEnum = propEnum;
      }
   }
}
