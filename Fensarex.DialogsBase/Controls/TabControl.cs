/*
 * Plain subclass of the WinForms tab control; its constructor adds no behavior.
 */
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl()
        {
        }
    }
}
