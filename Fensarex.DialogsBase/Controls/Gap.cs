/*
 * An empty spacer in the boxed layout that fills free space in both directions. ShareFactor sets
 * the width and height share factors together and reads back the width one.
 */
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	public class Gap : UserControl, IBoxedControl
	{
		BoxedConfig _config;
		public Gap()
			: base()
		{
			_config = new BoxedConfig();
			// Set on the base directly, because the overriding setter calls `_config.Parent`,
			// which isn't set during construction.
			base.MinimumSize = System.Drawing.Size.Empty;
			_config.Alignment = ControlAlignment.Fill;
			_config.HeightExtention.Adaption = ControlExtAdaption.Fill;
			_config.WidthExtention.Adaption = ControlExtAdaption.Fill;
		}
		#region properties
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return base.MinimumSize;
			}
			set
			{
				base.MinimumSize = value;
				// Needs BoxedConfig.Parent set, so the enclosing box can grow to the new minimum.
				_config.Parent.UpdateMinimumSize();
			}
		}
		public byte ShareFactor
		{
			get
			{
				return _config.WidthExtention.ShareFactor;
			}
			set
			{
				_config.WidthExtention.ShareFactor = value;
				_config.HeightExtention.ShareFactor = value;
			}
		}
		#endregion
		#region IBoxedControl Members

		public BoxedConfig BoxedConfig
		{
			get { return _config; }
		}

		public void UpdateMinimumSize()
		{
		}

		public void Positionize()
		{
		}

		public bool Marked
		{
			get
			{
				return _config.Marked;
			}
			set
			{
				_config.Marked = value;
			}
		}

		#endregion
	}
}
