/*
 * WinForms check box that implements IBoxedControl through a BoxedConfig whose width and height
 * extensions both use ControlExtAdaption.MinimumSize, starting from a 20x20 minimum;
 * UpdateMinimumSize and Positionize do nothing.
 */
using Fensarex.StrakonInterfaces;

using System.Windows.Forms;
using System.Drawing;

namespace Fensarex.DialogsBase.Controls
{
    public class CheckBox : System.Windows.Forms.CheckBox, IBoxedControl
	{
		public CheckBox() 
		{
			_config = new BoxedConfig();
			_config.WidthExtention.Adaption = ControlExtAdaption.MinimumSize;
			_config.HeightExtention.Adaption = ControlExtAdaption.MinimumSize;

			this.MinimumSize = new Size(20, 20);
		}

		private BoxedConfig _config = null;
		public BoxedConfig BoxedConfig { get { return _config; } }		public void UpdateMinimumSize() {}
		public void Positionize() {}
		public bool Marked { get { return _config.Marked; } set { _config.Marked = value; } }
    }
}
