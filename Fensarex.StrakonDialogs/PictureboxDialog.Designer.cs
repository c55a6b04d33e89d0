namespace Fensarex.StrakonDialogs
{
	partial class PictureBoxDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureBoxDialog));
			this._pictureDiagram = new Fensarex.DialogsBase.Controls.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._pictureDiagram)).BeginInit();
			this.SuspendLayout();
			border1.Bottom = 0;
			border1.Left = 0;
			border1.Right = 0;
			border1.Top = 0;
			this._pictureDiagram.Border = border1;
			resources.ApplyResources(this._pictureDiagram, "_pictureDiagram");
			this._pictureDiagram.FitImageToControl = false;
			this._pictureDiagram.Image = null;
			this._pictureDiagram.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
			this._pictureDiagram.Marked = false;
			this._pictureDiagram.Name = "_pictureDiagram";
			this._pictureDiagram.ToolTip = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lotv;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._pictureDiagram);
			this.DoActivation = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = false;
			this.Name = "PictureBoxDialog";
			this.TopMost = true;
			this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.ToolWindow;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PictureBoxDialog_FormClosed);
			this.Controls.SetChildIndex(this._pictureDiagram, 0);
			((System.ComponentModel.ISupportInitialize)(this._pictureDiagram)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Fensarex.DialogsBase.Controls.PictureBox _pictureDiagram;
	}
}
