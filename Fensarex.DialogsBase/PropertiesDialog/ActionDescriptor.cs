/*
 * Pairs a 12x12 icon with a delegate to run, plus optional help text and tag; Enabled starts true,
 * and only subclasses can replace the icon and delegate.
 */
using System;

using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class ActionDescriptor
   {
      public IconId12X12 Icon { get; protected set; }
      public string HelpText { get; set; }
      public Delegate ActionDelegate { get; protected set; }
      public Object Tag { get; set; }
      public bool Enabled { get; set; }

      public ActionDescriptor(IconId12X12 icon, Delegate actionDelegate)
      {
         Icon = icon;
         ActionDelegate = actionDelegate;
         Enabled = true;
      }
   }
}
