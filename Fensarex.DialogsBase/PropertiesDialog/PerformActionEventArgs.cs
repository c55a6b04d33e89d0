/*
 * Event data for PerformAction: the delegate to run and a tag, both fixed once built except that
 * subclasses may set the tag.
 */
using System;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class PerformActionEventArgs : EventArgs
   {
      public Delegate ActionDelegate { get; private set; }
      public object Tag { get; protected set; }

      public PerformActionEventArgs(Delegate actionDelegate, object tag)
      {
         ActionDelegate = actionDelegate;
         Tag = tag;
      }
   }
}
