/*
 * Adds a row of clickable action buttons to one category of a SmartPropertyGrid. The constructor
 * builds a CategoryActionDescriptorControl for each descriptor of the category's
 * PropertiesCategory and hooks the grid's mouse events and the DrawCategory event. Painting places
 * the buttons, MouseDown marks the hit button Pushed, and MouseUp runs its action and refreshes
 * the grid. Mouse moves show or hide tooltips as the pointer enters or leaves a button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VisualHint.SmartPropertyGrid;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class CategoryMultiActionExtender
   {
      private List<CategoryActionDescriptorControl> _actionDescriptorControls;
      private PropertyEnumerator _catEnum;
      /// <summary>
      /// Y offset of the internal grid inside the parent grid, updated on each category draw; hit
      /// tests subtract it from the mouse Y so the point lines up with the button rectangles, e.g.
      /// with an offset of 25 a click at Y=40 is tested at Y=15.
      /// </summary>
      private int _schiftY;

      public CategoryMultiActionExtender(PropertyEnumerator catEnum)
      {
         // Expects the property's Tag to be a PropertiesCategory and the grid's DrawManager to be
         // the DotnetDrawManager of this namespace.
         _catEnum = catEnum;
         _actionDescriptorControls = new List<CategoryActionDescriptorControl>();
         _catEnum.Property.ParentGrid.MouseDown += HandleMouseDown;
         _catEnum.Property.ParentGrid.MouseUp += HandleMouseUp;
         _catEnum.Property.ParentGrid.MouseMove += HandleMouseMove;
         _catEnum.Property.ParentGrid.MouseHover += HandleMouseHover;

         // Now we check the type of owner. If PropertiesCategory we get the CategoryActionDescriptor collection and transform in a
         // control collection
         IList<CategoryActionDescriptor> actionDescriptor = (_catEnum.Property.Tag as PropertiesCategory).ActionDescriptors;
         (catEnum.Property.ParentGrid.DrawManager as DotnetDrawManager).DrawCategory += RootCategoryMultiActionExtender_DrawCategory;
         foreach (var actDesc in actionDescriptor)
         {
            _actionDescriptorControls.Add(new CategoryActionDescriptorControl(actDesc));
         }
      }

      private void RootCategoryMultiActionExtender_DrawCategory(object sender, DrawCategoryEventArgs e)
      {
         // The draw manager raises DrawCategory for every category with action descriptors, so
         // only the one this extender was built for is handled.
         if (e.PropEnum == _catEnum)
         {
            _schiftY = (sender as DotnetDrawManager).Grid.InternalGrid.Location.Y;
            DrawActionDescriptorControls(e.Graphics, e.ItemRect);
         }
      }

      public void DrawActionDescriptorControls(Graphics graphics, Rectangle itemRect)
      {
         for (int i = 0; i < _actionDescriptorControls.Count; i++)
         {
            _actionDescriptorControls[i].Draw(graphics, itemRect, _schiftY, i);
         }
      }

      public void HandleMouseDown(object sender, MouseEventArgs e)
      { 
         foreach (var actionDescriptorControl in _actionDescriptorControls)
         {
            if (actionDescriptorControl.ActionDescriptor.Enabled == false) continue;
            // Skips a button whose location is still reset, meaning it has not been drawn since
            // creation or since its last press.
            if (actionDescriptorControl.ButtonRectangle.X < 0 && actionDescriptorControl.ButtonRectangle.Y < 0) continue;
            if (actionDescriptorControl.ButtonRectangle.Contains(e.X, e.Y-_schiftY))
            {
               actionDescriptorControl.ButtonState = ButtonState.Pushed;
               // Resetting the location and refreshing repaints the button in its pushed state and
               // gives it a position again before MouseUp looks for it.
               actionDescriptorControl.ResetLocation();
               _catEnum.Property.ParentGrid.Refresh();
               return;
            }
         }
      }

      public void HandleMouseUp(object sender, MouseEventArgs e)
      { 
         foreach (var actionDescriptorControl in _actionDescriptorControls)
         {
            if (actionDescriptorControl.ActionDescriptor.Enabled == false) continue;
            if (actionDescriptorControl.ButtonRectangle.X < 0 && actionDescriptorControl.ButtonRectangle.Y < 0) continue;
            // The pushed button fires wherever the mouse is released; only the first one found is
            // handled.
            if (actionDescriptorControl.ButtonState == ButtonState.Pushed)
            {
               actionDescriptorControl.ButtonState = ButtonState.Normal;
               actionDescriptorControl.Action();
               actionDescriptorControl.ResetLocation();
               (_catEnum.Property.ParentGrid as PropertiesGrid).UpdatePropertyGrid(PropertiesUpdateReason.NotUpdate);
               _catEnum.Property.ParentGrid.Refresh();
               return;
            }
         }
      }

      public void HandleMouseMove(object sender, MouseEventArgs e)
      {
         foreach (var actionDescriptorControl in _actionDescriptorControls)
         {
            bool wasUnderMouse;
            wasUnderMouse = actionDescriptorControl.IsUnderMouse;
            // Disabled buttons are tested here too, so their tooltips still appear.
            actionDescriptorControl.IsUnderMouse = actionDescriptorControl.ButtonRectangle.Contains(e.X, e.Y-_schiftY);
            if (!wasUnderMouse && actionDescriptorControl.IsUnderMouse)
            {
               actionDescriptorControl.ShowToolTip(sender as Control);
            }
            else if (wasUnderMouse && !actionDescriptorControl.IsUnderMouse)
            {
               actionDescriptorControl.HideToolTip(sender as Control);
            }
         }
      }

      public void HandleMouseHover(object sender, EventArgs e)
      {
         foreach (var actionDescriptorControl in _actionDescriptorControls)
         {
         }
      }
   }
}
