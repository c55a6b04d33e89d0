namespace Fensarex.StrakonDialogs
{
    partial class LoggingSettingsDialog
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSettingsDialog));
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._labelLoggingCat = new Fensarex.DialogsBase.Controls.Label();
            this._treeView = new Fensarex.DialogsBase.Controls.TreeView();
            this._checkBoxLoggingHistory = new Fensarex.DialogsBase.Controls.CheckBox();
            this._textBoxLoggingFile = new Fensarex.DialogsBase.Controls.TextBox();
            this._labelLoggingFile = new Fensarex.DialogsBase.Controls.Label();
            this._richTextBoxOutputFormat = new System.Windows.Forms.RichTextBox();
            this._comboBoxOutputFormat = new Fensarex.DialogsBase.Controls.ComboBox();
            this._labelOutputFormat = new Fensarex.DialogsBase.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            resources.ApplyResources(this._splitContainer, "_splitContainer");
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._labelLoggingCat);
            this._splitContainer.Panel1.Controls.Add(this._treeView);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._checkBoxLoggingHistory);
            this._splitContainer.Panel2.Controls.Add(this._textBoxLoggingFile);
            this._splitContainer.Panel2.Controls.Add(this._labelLoggingFile);
            this._splitContainer.Panel2.Controls.Add(this._richTextBoxOutputFormat);
            this._splitContainer.Panel2.Controls.Add(this._comboBoxOutputFormat);
            this._splitContainer.Panel2.Controls.Add(this._labelOutputFormat);
            // 
            // _labelLoggingCat
            // 
            resources.ApplyResources(this._labelLoggingCat, "_labelLoggingCat");
            this._labelLoggingCat.FixedSize = false;
            this._labelLoggingCat.Name = "_labelLoggingCat";
            // 
            // _treeView
            // 
            resources.ApplyResources(this._treeView, "_treeView");
            this._treeView.CheckBoxes = true;
            this._treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this._treeView.HideSelection = false;
            this._treeView.Name = "_treeView";
            // 
            // _checkBoxLoggingHistory
            // 
            resources.ApplyResources(this._checkBoxLoggingHistory, "_checkBoxLoggingHistory");
            this._checkBoxLoggingHistory.Marked = false;
            this._checkBoxLoggingHistory.Name = "_checkBoxLoggingHistory";
            this._checkBoxLoggingHistory.UseVisualStyleBackColor = true;
            // 
            // _textBoxLoggingFile
            // 
            this._textBoxLoggingFile.AcceptsReturn = true;
            resources.ApplyResources(this._textBoxLoggingFile, "_textBoxLoggingFile");
            this._textBoxLoggingFile.HideToolTip = false;
            this._textBoxLoggingFile.Marked = false;
            this._textBoxLoggingFile.Name = "_textBoxLoggingFile";
            this._textBoxLoggingFile.ReadOnly = true;
            // 
            // _labelLoggingFile
            // 
            resources.ApplyResources(this._labelLoggingFile, "_labelLoggingFile");
            this._labelLoggingFile.FixedSize = false;
            this._labelLoggingFile.Name = "_labelLoggingFile";
            // 
            // _richTextBoxOutputFormat
            // 
            resources.ApplyResources(this._richTextBoxOutputFormat, "_richTextBoxOutputFormat");
            this._richTextBoxOutputFormat.Name = "_richTextBoxOutputFormat";
            this._richTextBoxOutputFormat.ReadOnly = true;
            // 
            // _comboBoxOutputFormat
            // 
            resources.ApplyResources(this._comboBoxOutputFormat, "_comboBoxOutputFormat");
            this._comboBoxOutputFormat.FormattingEnabled = true;
            this._comboBoxOutputFormat.Name = "_comboBoxOutputFormat";
            this._comboBoxOutputFormat.TextForNegativeIndex = null;
            this._comboBoxOutputFormat.UseTextForNegativeIndex = false;
            // 
            // _labelOutputFormat
            // 
            resources.ApplyResources(this._labelOutputFormat, "_labelOutputFormat");
            this._labelOutputFormat.FixedSize = false;
            this._labelOutputFormat.Name = "_labelOutputFormat";
            // 
            // LoggingSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OK_CANCEL;
            this.Controls.Add(this._splitContainer);
            this.DoActivation = false;
            this.Name = "LoggingSettingsDialog";
            this.Controls.SetChildIndex(this._splitContainer, 0);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel1.PerformLayout();
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.SplitContainer _splitContainer;
        private Fensarex.DialogsBase.Controls.Label _labelLoggingCat;
        private Fensarex.DialogsBase.Controls.TreeView _treeView;
        private Fensarex.DialogsBase.Controls.ComboBox _comboBoxOutputFormat;
        private Fensarex.DialogsBase.Controls.Label _labelOutputFormat;
        private Fensarex.DialogsBase.Controls.CheckBox _checkBoxLoggingHistory;
        private Fensarex.DialogsBase.Controls.TextBox _textBoxLoggingFile;
        private Fensarex.DialogsBase.Controls.Label _labelLoggingFile;
        private System.Windows.Forms.RichTextBox _richTextBoxOutputFormat;


    }
}
