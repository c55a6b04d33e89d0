/*
 * Wraps the standard horizontal scroll bar so a box layout can place it. Its BoxedConfig makes it
 * stretch across the available width and keep its minimum height. When MinimumSize changes, the
 * parent container is asked to recompute its own minimum. UpdateMinimumSize and Positionize do
 * nothing, because the size comes only from MinimumSize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Summary description for HScrollBar.
	/// </summary>
	public class HScrollBar : System.Windows.Forms.HScrollBar, IBoxedControl
	{
		BoxedConfig _boxConfig;

		public HScrollBar() : base()
		{
			_boxConfig = new BoxedConfig();

			_boxConfig.Alignment = ControlAlignment.Fill;

			_boxConfig.WidthExtention.Adaption		= ControlExtAdaption.Fill;
			_boxConfig.HeightExtention.Adaption		= ControlExtAdaption.MinimumSize;

			this.MinimumSize = new Size( 40, 20 );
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
				// The null check on _boxConfig covers any call to this setter made before the
				// constructor body assigns the field.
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
				// One value is written to both axes, so reading the width share alone is enough.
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
