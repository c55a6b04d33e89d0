namespace Fensarex.StrakonDialogs
{
    partial class ImportTranslationFileDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTranslationFileDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._settingsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._settingsButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _settingsButton
            // 
            this._settingsButton.Icon = Fensarex.Imagery.IconId20X20.Settings;
            resources.ApplyResources(this._settingsButton, "_settingsButton");
            this._settingsButton.Marked = false;
            this._settingsButton.Name = "_settingsButton";
            this._settingsButton.UseVisualStyleBackColor = true;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ImportTranslationFileDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ImportTranslationFileDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _settingsButton;
    }
}
