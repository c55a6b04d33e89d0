/*
 * Root action that does not run its delegate itself: OnPerformAction raises PerformAction with one
 * args object, built in the constructor with a null tag and reused on every call.
 */
using System;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class RootActionDescriptorCallback : BasicRootActionDescriptor
   {
      public event EventHandler<PerformActionEventArgs> PerformAction;

      private PerformActionEventArgs _eventArgs;

      public RootActionDescriptorCallback(Delegate actionDelegate)
      {
         _eventArgs = new PerformActionEventArgs(actionDelegate, null);
      }

      public void OnPerformAction()
      {
         if (PerformAction != null)
            PerformAction(this, _eventArgs);
      }
   }
}
