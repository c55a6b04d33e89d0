namespace Fensarex.StrakonDialogs.Admin
{
    partial class SourceSelectDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceSelectDialog));
			this._dataDirectoryComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
			this._dirSelectButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			this._sourceTypeComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
			this._panel = new System.Windows.Forms.Panel();
			this._panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dataDirectoryComboBox
			// 
			resources.ApplyResources(this._dataDirectoryComboBox, "_dataDirectoryComboBox");
			this._dataDirectoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._dataDirectoryComboBox.FormattingEnabled = true;
			this._dataDirectoryComboBox.Name = "_dataDirectoryComboBox";
			// 
			// _dirSelectButton
			// 
			resources.ApplyResources(this._dirSelectButton, "_dirSelectButton");
			this._dirSelectButton.Icon = Fensarex.Imagery.IconId12X12.DirSelect;
			this._dirSelectButton.Marked = false;
			this._dirSelectButton.Name = "_dirSelectButton";
			this._dirSelectButton.UseVisualStyleBackColor = true;
			this._dirSelectButton.Click += new System.EventHandler(this._dirSelectButton_Click);
			// 
			// _sourceTypeComboBox
			// 
			this._sourceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._sourceTypeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this._sourceTypeComboBox, "_sourceTypeComboBox");
			this._sourceTypeComboBox.Name = "_sourceTypeComboBox";
			// 
			// _panel
			// 
			resources.ApplyResources(this._panel, "_panel");
			this._panel.Controls.Add(this._sourceTypeComboBox);
			this._panel.Controls.Add(this._dirSelectButton);
			this._panel.Controls.Add(this._dataDirectoryComboBox);
			this._panel.Name = "_panel";
			// 
			// SourceSelectDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._panel);
			this.DoActivation = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "SourceSelectDialog";
			this.Controls.SetChildIndex(this._panel, 0);
			this._panel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

		private Fensarex.DialogsBase.Controls.ComboBox _dataDirectoryComboBox;
		private Fensarex.DialogsBase.Controls.IconButtonSmall _dirSelectButton;
		private Fensarex.DialogsBase.Controls.ComboBox _sourceTypeComboBox;
		private System.Windows.Forms.Panel _panel;
    }
}
