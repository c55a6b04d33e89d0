/*
 * Narrows ActionDescriptor to parameterless Action delegates on a category; the constructor
 * without an owner leaves Owner null until it is set.
 */
using System;

using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
   public class CategoryActionDescriptor : ActionDescriptor
   {
      public PropertiesCategory Owner { get; set; }

      public CategoryActionDescriptor(PropertiesCategory owner, IconId12X12 icon, Action action)
         : base(icon, action)
      {
         Owner = owner;
      }

      public CategoryActionDescriptor(IconId12X12 icon, Action action)
         : base(icon, action)
      {
      }
   }
}
