namespace Fensarex.StrakonDialogs
{
    partial class TextManagerChapterAdmin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextManagerChapterAdmin));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._chaptersColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._open = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._save = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Controls.Add(this._open);
            this._mainPanel.Controls.Add(this._save);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowPaste = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._chaptersColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._dataGridView_UserDeletingRow);
            // 
            // _chaptersColumn
            // 
            this._chaptersColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._chaptersColumn.DataPropertyName = "Chapter";
            resources.ApplyResources(this._chaptersColumn, "_chaptersColumn");
            this._chaptersColumn.Name = "_chaptersColumn";
            // 
            // _open
            // 
            this._open.Icon = Fensarex.Imagery.IconId20X20.Open;
            resources.ApplyResources(this._open, "_open");
            this._open.Marked = false;
            this._open.MaximumSize = new System.Drawing.Size(30, 30);
            this._open.MinimumSize = new System.Drawing.Size(30, 30);
            this._open.Name = "_open";
            this._open.UseVisualStyleBackColor = true;
            this._open.Click += new System.EventHandler(this._open_Click);
            // 
            // _save
            // 
            this._save.Icon = Fensarex.Imagery.IconId20X20.Save;
            resources.ApplyResources(this._save, "_save");
            this._save.Marked = false;
            this._save.MaximumSize = new System.Drawing.Size(30, 30);
            this._save.MinimumSize = new System.Drawing.Size(30, 30);
            this._save.Name = "_save";
            this._save.UseVisualStyleBackColor = true;
            this._save.Click += new System.EventHandler(this._save_Click);
            // 
            // TextManagerChapterAdmin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "TextManagerChapterAdmin";
            this.Load += new System.EventHandler(this.TextManagerChapterAdmin_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _open;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _save;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _chaptersColumn;
    }
}
