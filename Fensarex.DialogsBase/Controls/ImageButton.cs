/*
 * A button that shows an icon from IconIdResolver and can sit in a box. Setting Kind picks a
 * square size and reloads the icon, and setting Icon reloads the image. The constructor sizes the
 * button but sets no image. Its box config is created the first time it is read.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.Imagery;
namespace Fensarex.DialogsBase.Controls
{
	[Designer(typeof(Fensarex.DialogsBase.Controls.BaseButtonDesigner))]
	public class ImageButton : Button,IBoxedControl
	{
		private IconId _icon = IconId.StdBlank;
		private BoxedConfig _config;
		private IconSize _kind;
		private IContainer components;

		public ImageButton()
		{
			_config=null;
			InitializeComponent();
			SetSize();
		}

		private void SetIcon() {
			this.Image = IconIdResolver.GetBitmap(_kind,_icon);
				
		}

		/// <summary>
		/// Maps the icon size kind to a square side and makes it the minimum size too, so boxes
		/// that use minimum sizes keep the button at that size. Example: medium gives 26x26.
		/// </summary>
		private void SetSize() {
			int tmp;

			switch(_kind) {
				case IconSize.large16: tmp=21; break;
				case IconSize.medium:  tmp=26; break;
				case IconSize.small:   tmp=30; break;
				case IconSize.xl:      tmp=42; break;
				default:               tmp=30; break;
			}
			this.Size= new System.Drawing.Size(tmp,tmp);
			this.MinimumSize=this.Size;
		}

		public Fensarex.Imagery.IconSize Kind {
			get {
				return this._kind;
			}

			set {
				this._kind=value;
				SetSize();
				SetIcon();
			}
		}

		public Fensarex.Imagery.IconId Icon {
			set {
				_icon=value;
				SetIcon();
			}
			get {
				return _icon;
			}
		}

        public BoxedConfig BoxedConfig {
			get {
				if(_config==null) {
					_config = new BoxedConfig();
				}
				return _config;
			}
		}

		void IBoxedControl.Positionize ()
		{

		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
