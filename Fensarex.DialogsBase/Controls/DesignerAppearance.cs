/*
 * A control designer that adds nothing beyond the base constructor.
 */
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	public class DesignerAppearance : System.Windows.Forms.Design.ControlDesigner
	{
		public DesignerAppearance()
			: base()
		{

		}
	}
}
