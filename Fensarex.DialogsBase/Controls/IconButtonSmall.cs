/*
 * A Button that shows a 12x12 icon and sizes itself to 21x21 with empty text whenever Icon is read
 * or written. IBoxedControl is served by a lazily created BoxedConfig and an empty Positionize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.Controls
{
	public partial class IconButtonSmall : Button, IBoxedControl
	{
		private BoxedConfig _config;
		/// <summary>
		/// Holds the enum's default value until Icon is set, and the constructor loads the image
		/// for that default.
		/// </summary>
		private IconId12X12 _icon;

		public IconButtonSmall()
		{
			_config = null;
			SetIcon();
			InitializeComponent();
		}

		private void SetIcon()
		{
			Image = Images.GetIcon(_icon);
		}

		private void SetButtonSize()
		{

			// hide text
			Text = "";

			Int32 sq = 21;
			Size = new Size(sq, sq);
			// Only a minimum is set, with no maximum, so unlike IconButtonLarge this button can
			// still grow beyond 21x21.
			MinimumSize = this.Size;

		}

		public IconId12X12 Icon
		{
			get
			{
				// Reading Icon also clears the text and resets the size.
				SetButtonSize();
				return _icon;
			}
			set
			{
				_icon = value;
				SetButtonSize();
				SetIcon();
			}
		}

		[Browsable(false)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}

		}

		#region IBoxedControl Members

		public BoxedConfig BoxedConfig
		{
			get
			{
				if (_config == null)
				{
					_config = new BoxedConfig();
				}
				return _config;
			}
		}

		void IBoxedControl.Positionize()
		{
		}
		#endregion

	}
}
