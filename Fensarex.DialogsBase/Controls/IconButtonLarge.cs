/*
 * A Button that shows a 20x20 icon image and pins itself to 30x30 with empty text whenever Icon is
 * read or written. Size, MinimumSize and MaximumSize are redeclared only to hide them from the
 * property browser, and they pass straight through to the base. IBoxedControl is served by a
 * lazily created BoxedConfig and an empty Positionize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.Controls
{
	public partial class IconButtonLarge : Button, Fensarex.DialogsBase.Controls.IBoxedControl
	{
		private BoxedConfig _config;

		private IconId20X20 _icon = IconId20X20.Open;

		public IconButtonLarge()
		{
			_config = null;
			// The image is loaded before InitializeComponent, but the constructor does not call
			// SetSize, so the 30x30 size applies only once Icon is accessed.
			SetIcon();
			InitializeComponent();
		}

		private void SetIcon()
		{
			Image = Images.GetIcon(_icon);
		}

		private void SetSize()
		{
			Text = "";
			// Setting Size, MinimumSize and MaximumSize all to 30x30 stops layout from stretching
			// or shrinking the button.
			Int32 sq = 30;
			Size s = new Size(sq, sq);
			Size = s;
			MinimumSize = s;
			MaximumSize = s;
		}

		public IconId20X20 Icon
		{
			get
			{
				// Reading Icon also clears the text and resets the size.
				SetSize();
				return _icon;
			}
			set
			{
				_icon = value;
				SetSize();
				SetIcon();
			}
		}

		/// <summary>
		/// These "new" properties are hidden only through this type; access through a Control or
		/// Button reference reaches the base member directly.
		/// </summary>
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

		[Browsable(false)]
		public new Size MaximumSize
		{
			get
			{
				return base.MaximumSize;
			}
			set
			{
				base.MaximumSize = value;
			}
		}

		[Browsable(false)]
		public new Size MinimumSize
		{
			get
			{
				return base.MinimumSize;
			}
			set
			{
				base.MinimumSize = value;
			}
		}

		#region IBoxedControl Members

		public BoxedConfig BoxedConfig
		{
			get
			{
				if (_config == null)
				{
					// Created on first access, so a button that is never boxed holds no config.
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
