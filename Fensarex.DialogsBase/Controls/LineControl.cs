using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// A filled line of the given size and colour; shows where a dragged node would drop.
	/// </summary>
	public class LineControl : Control
	{
		public LineControl(int width, int height, Color color)
		{
			Size = new Size(width, height);
			BackColor = color;
			Enabled = false;
		}
	}
}
