/*
 * WinForms button that implements IBoxedControl through its own BoxedConfig, exposes Marked from
 * that config, and raises MinimumSize to fit each new caption.
 */
using Fensarex.StrakonInterfaces;
using System.Drawing;

namespace Fensarex.DialogsBase.Controls
{
	public class Button : System.Windows.Forms.Button, IBoxedControl
	{
		public Button()
		{
			_config = new BoxedConfig();
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// The caption is measured in the current Font, and MinimumSize becomes that size
				// plus 10 wide and 5 high, so a 60x13 measurement gives 70x18. Reading Handle
				// creates the window handle if it does not exist yet.
				System.Drawing.SizeF s = System.Drawing.Graphics.FromHwnd(this.Handle).MeasureString(value, this.Font);
				System.Drawing.Size s2 = s.ToSize();
				s2.Width += 10;
				s2.Height += 5;
				this.MinimumSize = s2;
				base.Text = value;
			}
		}

		private BoxedConfig _config = null;
		public BoxedConfig BoxedConfig { get { return _config; } }		public void UpdateMinimumSize() {}
		public void Positionize() {}
		public bool Marked { get { return _config.Marked; } set { _config.Marked = value; } }
	}

}
