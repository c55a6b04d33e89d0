using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    partial class SaveSetDialog
    {
        private IContainer components = null;
        private System.Windows.Forms.SplitContainer _mainPanel;
        private Fensarex.DialogsBase.Controls.TextBox _infoBox;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _openExplorerButton;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveSetDialog));
            this._mainPanel = new System.Windows.Forms.SplitContainer();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._openExplorerButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._infoBox = new Fensarex.DialogsBase.Controls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._mainPanel)).BeginInit();
            this._mainPanel.Panel1.SuspendLayout();
            this._mainPanel.Panel2.SuspendLayout();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _mainPanel.Panel1
            // 
            this._mainPanel.Panel1.Controls.Add(this._dataGridView);
            this._mainPanel.Panel1.Controls.Add(this._openExplorerButton);
            // 
            // _mainPanel.Panel2
            // 
            this._mainPanel.Panel2.Controls.Add(this._infoBox);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._nameColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _nameColumn
            // 
            this._nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._nameColumn, "_nameColumn");
            this._nameColumn.Name = "_nameColumn";
            // 
            // _openExplorerButton
            // 
            this._openExplorerButton.Icon = Fensarex.Imagery.IconId20X20.FolderOpenFile;
            resources.ApplyResources(this._openExplorerButton, "_openExplorerButton");
            this._openExplorerButton.Marked = false;
            this._openExplorerButton.Name = "_openExplorerButton";
            this._openExplorerButton.UseVisualStyleBackColor = true;
            this._openExplorerButton.Click += new System.EventHandler(this._openExplorerButton_Click);
            // 
            // _infoBox
            // 
            resources.ApplyResources(this._infoBox, "_infoBox");
            this._infoBox.HideToolTip = true;
            this._infoBox.Marked = false;
            this._infoBox.Name = "_infoBox";
            // 
            // SaveSetDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "SaveSetDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.Panel1.ResumeLayout(false);
            this._mainPanel.Panel2.ResumeLayout(false);
            this._mainPanel.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mainPanel)).EndInit();
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
