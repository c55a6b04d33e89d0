/*
 * Root action that runs its delegate directly and cycles through one or more 16x16 icons,
 * advancing to the next icon each time it is invoked.
 */
using System;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class RootActionDescriptorDirectcall : BasicRootActionDescriptor
   {
      protected IconId16X16[] icons;
      protected Delegate actionDelegate;

      public IconId16X16 Icon { get; protected set; }

      public bool HasActionDelegate { get { return actionDelegate != null; } }
      public bool WithOptions { get { return icons.Length > 1; } }

      public RootActionDescriptorDirectcall(IconId16X16 icon, Delegate actionDelegate)
      {
         icons = new IconId16X16[] { icon };
         Icon = icons[0];
         this.actionDelegate = actionDelegate;
      }

      /// <summary>
      /// The array must hold at least one icon, since the first becomes the current one.
      /// </summary>
      public RootActionDescriptorDirectcall(IconId16X16[] icons, Delegate actionDelegate)
      {
         this.icons = icons;
         Icon = this.icons[0];
         this.actionDelegate = actionDelegate;
      }

      protected void UpdateCurrentIcon()
      {
         if (icons.Length == 1)
            return;
         // The loop ends one past the current icon, or at the end if it is missing, and the end
         // wraps to 0: with icons A, B, C, current A gives B and current C gives A.
         int index = 0;
         foreach (IconId16X16 ico in icons)
         {
            index++;
            if (Icon == ico)
               break;
         }
         if (index == icons.Length)
            index = 0;
         Icon = icons[index];
      }

      protected void UpdateCurrentIcon(int index)
      {
         Icon = icons[index];
      }

      public Object DynamicInvoke(params object[] args)
      {
         // The icon advances before the delegate runs, so it changes even if the call throws.
         UpdateCurrentIcon();
         return actionDelegate.DynamicInvoke(args);
      }
   }
}
