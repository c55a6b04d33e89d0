/*
 * Plain subclass of the WinForms radio button; its constructor adds no behavior.
 */
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        public RadioButton()
        {
        }



    }
}
