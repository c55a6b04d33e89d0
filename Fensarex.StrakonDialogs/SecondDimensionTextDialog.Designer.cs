namespace Fensarex.StrakonDialogs
{
    partial class SecondDimensionTextDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecondDimensionTextDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._variableColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._typeColumn,
            this._descriptionColumn,
            this._variableColumn});
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            // 
            // _typeColumn
            // 
            this._typeColumn.DataPropertyName = "Type";
            resources.ApplyResources(this._typeColumn, "_typeColumn");
            this._typeColumn.Name = "_typeColumn";
            this._typeColumn.ReadOnly = true;
            // 
            // _descriptionColumn
            // 
            this._descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._descriptionColumn.DataPropertyName = "Description";
            this._descriptionColumn.FillWeight = 25F;
            resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
            this._descriptionColumn.Name = "_descriptionColumn";
            this._descriptionColumn.ReadOnly = true;
            // 
            // _variableColumn
            // 
            this._variableColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._variableColumn.DataPropertyName = "Variable";
            this._variableColumn.FillWeight = 75F;
            resources.ApplyResources(this._variableColumn, "_variableColumn");
            this._variableColumn.Name = "_variableColumn";
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // SecondDimensionTextDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "SecondDimensionTextDialog";
            this.Load += new System.EventHandler(this.SecondDimensionTextDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _variableColumn;
    }
}
