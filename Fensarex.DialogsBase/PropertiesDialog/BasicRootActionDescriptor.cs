/*
 * Base for root-level actions: help text, a tag and an Enabled flag whose setter raises
 * EnabledChanged on every assignment, even when the value stays the same.
 */
using System;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public abstract class BasicRootActionDescriptor
   {
      public string HelpText { get; set; }
      public object Tag { get; set; }

      protected bool _enabled = true;

      public bool Enabled
      {
         get { return _enabled; }
         set {
            _enabled = value;
            if (EnabledChanged != null)
               EnabledChanged(this, EventArgs.Empty);
         }
      }

      public event EventHandler EnabledChanged;

      protected BasicRootActionDescriptor()
      {
      }
   }
}
