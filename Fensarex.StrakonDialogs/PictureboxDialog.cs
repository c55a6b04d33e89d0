/*
 * Shows an image in a topmost tool window; callers push new images through UpdatePictureBox and
 * learn of closing through DlgIsClosing.
 */
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	public partial class PictureBoxDialog : Fensarex.DialogsBase.Dialog
	{
		public event EventHandler DlgIsClosing;
		public PictureBoxDialog()
		{
			InitializeComponent();
			Text = Strings.DesignedMeshes;
			LayoutMainControl(_pictureDiagram);
		}

		public void UpdatePictureBox(System.Drawing.Image image) {
			_pictureDiagram.Image = image;
			_pictureDiagram.Invalidate();
		}
		
		/// <summary>
		/// Fires after the form has closed, letting listeners drop this dialog.
		/// </summary>
		private void PictureBoxDialog_FormClosed(Object sender, FormClosedEventArgs e) {
			DlgIsClosing?.Invoke(this, EventArgs.Empty);
		}
	}
}
