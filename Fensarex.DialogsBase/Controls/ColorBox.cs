/*
 * Shows a color as a filled bitmap and lets the user pick a new one on click. Initialize must run
 * after the control has its size: it creates a bitmap of the current size and keeps a Graphics for
 * it, and the Color setter repaints that whole bitmap. Before Initialize, the setter only stores
 * the value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
namespace Fensarex.DialogsBase.Controls
{
	public class ColorBox : System.Windows.Forms.PictureBox
	{
		public ColorBox()
		{
		}

		public void Initialize(Color color) {
			this.InitialImage=null;
			this.Image = new Bitmap(this.Width,this.Height);
			_graphics = Graphics.FromImage(this.Image);
			this.Color = color;
		}

		private Color _color;
		private Graphics _graphics;
		public Color Color {
			get {
				return _color;
			}
			set {
				_color = value;
				if(_graphics == null) return;
				using(SolidBrush brush = new SolidBrush(value)) {
					_graphics.FillRectangle(brush,0,0,Width,Height);
				}
				Invalidate();
			}
		}

		protected override void OnClick(EventArgs e) {
			// open:
			using(ColorDialog cd = new ColorDialog()) {
				cd.AnyColor = true;
				cd.ShowHelp = true;
				cd.FullOpen = true;
				cd.Color = _color;
				cd.CustomColors = Strakon.GetUserColor();
				// Any result but Cancel passes the dialog's custom colors back through
				// Strakon.SetUserColor and applies the chosen color.
				if(cd.ShowDialog() != DialogResult.Cancel) {
					Strakon.SetUserColor(cd.CustomColors);
					this.Color = cd.Color;
				}
			}

			base.OnClick(e);
		}

		private void InitializeComponent() {
			((ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			((ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
		}
	}
}
