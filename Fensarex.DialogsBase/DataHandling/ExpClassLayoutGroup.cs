using System.Windows.Forms;

namespace Fensarex.DialogsBase.DataHandling
{
   /// <summary>
   /// The box that shows an exposure-class group in a dialog.
   /// </summary>
   internal class ExpClassLayoutGroup : GroupBox
   {
   }
}
