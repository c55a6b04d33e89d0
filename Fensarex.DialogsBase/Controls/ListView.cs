/*
 * Plain subclass of the WinForms list view; its constructor adds no behavior.
 */
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
    public class ListView : System.Windows.Forms.ListView
    {
        public ListView()
        {
        }
    }
}
