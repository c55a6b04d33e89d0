namespace Fensarex.StrakonDialogs
{
    partial class PartTypeAdministrationDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartTypeAdministrationDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._partTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._propertyTemplateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._color3DColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this._ifcClassesColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._contextMenuItemDeleteEntry = new System.Windows.Forms.ToolStripMenuItem();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._partTypeColumn,
            this._descriptionColumn,
            this._propertyTemplateColumn,
            this._color3DColumn,
            this._ifcClassesColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            // 
            // _partTypeColumn
            // 
            this._partTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._partTypeColumn.DataPropertyName = "Type";
            this._partTypeColumn.FillWeight = 20F;
            resources.ApplyResources(this._partTypeColumn, "_partTypeColumn");
            this._partTypeColumn.Name = "_partTypeColumn";
            // 
            // _descriptionColumn
            // 
            this._descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._descriptionColumn.DataPropertyName = "Description";
            this._descriptionColumn.FillWeight = 80F;
            resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
            this._descriptionColumn.Name = "_descriptionColumn";
            // 
            // _propertyTemplateColumn
            // 
            this._propertyTemplateColumn.DataPropertyName = "PropertyTemplate";
            resources.ApplyResources(this._propertyTemplateColumn, "_propertyTemplateColumn");
            this._propertyTemplateColumn.Name = "_propertyTemplateColumn";
            this._propertyTemplateColumn.ReadOnly = true;
            // 
            // _color3DColumn
            // 
            this._color3DColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this._color3DColumn.DataPropertyName = "Image3D";
            resources.ApplyResources(this._color3DColumn, "_color3DColumn");
            this._color3DColumn.Name = "_color3DColumn";
            // 
            // _ifcClassesColumn
            // 
            this._ifcClassesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ifcClassesColumn.DataPropertyName = "IfcExportClassString";
            resources.ApplyResources(this._ifcClassesColumn, "_ifcClassesColumn");
            this._ifcClassesColumn.Name = "_ifcClassesColumn";
            // 
            // _contextMenu
            // 
            this._contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._contextMenuItemDeleteEntry});
            this._contextMenu.Name = "_contextMenu";
            resources.ApplyResources(this._contextMenu, "_contextMenu");
            this._contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._contextMenu_ItemClicked);
            // 
            // _contextMenuItemDeleteEntry
            // 
            this._contextMenuItemDeleteEntry.Name = "_contextMenuItemDeleteEntry";
            resources.ApplyResources(this._contextMenuItemDeleteEntry, "_contextMenuItemDeleteEntry");
            // 
            // PartTypeAdministrationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "PartTypeAdministrationDialog";
            this.Load += new System.EventHandler(this.PartTypeAdministrationDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn _partTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _propertyTemplateColumn;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault _color3DColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn _ifcClassesColumn;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _contextMenuItemDeleteEntry;
    }
}
