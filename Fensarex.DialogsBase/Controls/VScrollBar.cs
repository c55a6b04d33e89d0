/*
 * Wraps the standard vertical scroll bar for box layout, mirroring the horizontal version. Its
 * BoxedConfig makes it fill the height and keep its minimum width. It starts at 20 by 40. Setting
 * MinimumSize asks an attached parent to recompute its minimum. The layout callbacks are empty,
 * because only MinimumSize determines the size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Summary description for VScrollBar.
	/// </summary>
	public class VScrollBar : System.Windows.Forms.VScrollBar, IBoxedControl
	{
		BoxedConfig _boxConfig;

		public VScrollBar() : base()
		{
			_boxConfig = new BoxedConfig();

			_boxConfig.Alignment = ControlAlignment.Fill;

			_boxConfig.WidthExtention.Adaption		= ControlExtAdaption.MinimumSize;
			_boxConfig.HeightExtention.Adaption		= ControlExtAdaption.Fill;

			// This goes through the overridden setter; the parent is notified only if the config
			// already has one.
			this.MinimumSize = new Size( 20, 40 );
		}

		public override Size MinimumSize
		{
			get
			{
				return base.MinimumSize;
			}
			set
			{
				base.MinimumSize = value;
				if( _boxConfig != null && _boxConfig.Parent != null )
				{
					_boxConfig.Parent.UpdateMinimumSize();
				}
			}
		}

		#region IBoxedControl Members

		public byte ShareFactor
		{
			get 
			{
				return _boxConfig.WidthExtention.ShareFactor;
			}
			set 
			{
				// The setter writes the same factor to both axes, so the getter reading the width
				// share is representative.
				_boxConfig.WidthExtention.ShareFactor	= value;
				_boxConfig.HeightExtention.ShareFactor	= value;
			}
		}

		public BoxedConfig BoxedConfig
		{
			get{ return _boxConfig; }
		}

		public void UpdateMinimumSize() {}
		public void Positionize() {}

		public bool Marked
		{
			get { return _boxConfig.Marked; }
			set { _boxConfig.Marked = value; }
		}
		#endregion
	}
}
