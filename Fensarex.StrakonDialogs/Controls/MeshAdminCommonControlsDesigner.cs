/*
 * Windows Forms control designer that adds nothing to ControlDesigner; its constructor only calls
 * the base constructor.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using Fensarex.StrakonDialogs;
using System.Windows.Forms.Design;


namespace Fensarex.StrakonDialogs.Controls
{
    public class MeshAdminCommonControlsDesigner : ControlDesigner
    {
        public MeshAdminCommonControlsDesigner()
            : base()
        {
        }
    }
}
