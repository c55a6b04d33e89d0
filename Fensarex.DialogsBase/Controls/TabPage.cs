/*
 * Tab page that, unless the standard ambience asks for system colors, takes that ambience's tab
 * page background and text colors, turning off the visual-style background so BackColor shows.
 */
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
    public class TabPage : System.Windows.Forms.TabPage
    {
        public TabPage()
        {
            if(!Ambience.Standard.SystemColor)
            {
                BackColor = Ambience.Standard.TabPage.Background;
                ForeColor = Ambience.Standard.TabPage.Text;
                UseVisualStyleBackColor = false;
            }
        }
    }
}
