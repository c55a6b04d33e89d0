namespace Fensarex.StrakonDialogs {
	partial class AddPrinterDriverDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPrinterDriverDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._textBoxDriverName = new Fensarex.DialogsBase.Controls.TextBox();
			this._labelDriverName = new Fensarex.DialogsBase.Controls.Label();
			this._comboBoxDriver = new Fensarex.DialogsBase.Controls.ComboBox();
			this._labelChoice = new Fensarex.DialogsBase.Controls.Label();
			this._mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._textBoxDriverName);
			this._mainPanel.Controls.Add(this._labelDriverName);
			this._mainPanel.Controls.Add(this._comboBoxDriver);
			this._mainPanel.Controls.Add(this._labelChoice);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _textBoxDriverName
			// 
			resources.ApplyResources(this._textBoxDriverName, "_textBoxDriverName");
			this._textBoxDriverName.HideToolTip = false;
			this._textBoxDriverName.Marked = false;
			this._textBoxDriverName.Name = "_textBoxDriverName";
			// 
			// _labelDriverName
			// 
			resources.ApplyResources(this._labelDriverName, "_labelDriverName");
			this._labelDriverName.FixedSize = false;
			this._labelDriverName.Name = "_labelDriverName";
			// 
			// _comboBoxDriver
			// 
			resources.ApplyResources(this._comboBoxDriver, "_comboBoxDriver");
			this._comboBoxDriver.FormattingEnabled = true;
			this._comboBoxDriver.Name = "_comboBoxDriver";
			this._comboBoxDriver.TextForNegativeIndex = null;
			this._comboBoxDriver.UseTextForNegativeIndex = false;
			this._comboBoxDriver.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxDriver_SelectionChangeCommitted);
			// 
			// _labelChoice
			// 
			resources.ApplyResources(this._labelChoice, "_labelChoice");
			this._labelChoice.FixedSize = false;
			this._labelChoice.Name = "_labelChoice";
			// 
			// AddPrinterDriverDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "AddPrinterDriverDialog";
			this.Load += new System.EventHandler(this.AddPrinterDriverDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			this._mainPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.TextBox _textBoxDriverName;
		private Fensarex.DialogsBase.Controls.Label _labelDriverName;
		private Fensarex.DialogsBase.Controls.ComboBox _comboBoxDriver;
		private Fensarex.DialogsBase.Controls.Label _labelChoice;
	}
}
