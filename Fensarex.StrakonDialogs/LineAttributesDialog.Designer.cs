namespace Fensarex.StrakonDialogs
{
    partial class LineAttributesDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineAttributesDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._penColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._lineTypeColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this._lineAttributeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineAttributeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._nameColumn,
            this._descriptionColumn,
            this._penColumn,
            this._lineTypeColumn});
            this._dataGridView.DataSource = this._lineAttributeBindingSource;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_RowEnter);
            // 
            // _nameColumn
            // 
            this._nameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this._nameColumn, "_nameColumn");
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.ReadOnly = true;
            // 
            // _descriptionColumn
            // 
            this._descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._descriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
            this._descriptionColumn.Name = "_descriptionColumn";
            // 
            // _penColumn
            // 
            this._penColumn.DataPropertyName = "PenView";
            resources.ApplyResources(this._penColumn, "_penColumn");
            this._penColumn.Name = "_penColumn";
            this._penColumn.ReadOnly = true;
            // 
            // _lineTypeColumn
            // 
            this._lineTypeColumn.DataPropertyName = "Image";
            resources.ApplyResources(this._lineTypeColumn, "_lineTypeColumn");
            this._lineTypeColumn.Name = "_lineTypeColumn";
            this._lineTypeColumn.ReadOnly = true;
            this._lineTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _lineAttributeBindingSource
            // 
            this._lineAttributeBindingSource.DataSource = typeof(LineAttribute);
            // 
            // LineAttributesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "LineAttributesDialog";
            this.Load += new System.EventHandler(this.PenAndLineTypeModificationDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineAttributeBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.BindingSource _lineAttributeBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _penColumn;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault _lineTypeColumn;
    }
}
