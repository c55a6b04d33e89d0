using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	/// <summary>
	/// The layouts (minimal, with image box, with tree) name the grid, the panel laid out as the
	/// dialog's main control and the panel's minimum size.
	/// </summary>
	public abstract partial class PropertiesDialog
	{
		protected abstract PropertiesGrid GetPropertiesGrid();

		protected abstract Control GetMainPanel();

		protected abstract Size GetMinimumSize();
	}
}
