namespace Fensarex.StrakonDialogs {
	partial class PrinterControlCommandsDialog {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterControlCommandsDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._textBox = new Fensarex.StrakonDialogs.Controls.RichTextBoxControl();
			this._mainPanel.SuspendLayout();
			this.SuspendLayout();
			this._mainPanel.Controls.Add(this._textBox);
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Name = "_mainPanel";
			this._textBox.AcceptsTab = true;
			resources.ApplyResources(this._textBox, "_textBox");
			this._textBox.Name = "_textBox";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "PrinterControlCommandsDialog";
			this.Load += new System.EventHandler(this.PrinterControlCommandsDialog_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PrinterControlCommandsDialog_KeyPress);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.StrakonDialogs.Controls.RichTextBoxControl _textBox;
	}
}
