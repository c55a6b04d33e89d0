namespace Fensarex.StrakonDialogs {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Fensarex.DialogsBase.Controls;
    using Fensarex.DialogsBase;


    public partial class ReinforcementCategoryAdminDialog {
        
        private System.ComponentModel.IContainer components;
        
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        
        private DataGridViewFilter _dataGridViewFilter;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReinforcementCategoryAdminDialog));
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _isFactoryReinforcementColumn = new Fensarex.DialogsBase.RadioButtonColumn();
            _colorColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            _dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            _mainPanel = new System.Windows.Forms.Panel();
            _dgContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._mainPanel.SuspendLayout();
            _dgContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._idColumn,
            this._descriptionColumn,
            this._isFactoryReinforcementColumn,
            this._colorColumn});
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellContentClick);
            this._dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEnter);
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            // 
            // _idColumn
            // 
            this._idColumn.DataPropertyName = "Id";
            resources.ApplyResources(this._idColumn, "_idColumn");
            this._idColumn.Name = "_idColumn";
            this._idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _descriptionColumn
            // 
            this._descriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._descriptionColumn.DataPropertyName = "Description";
            resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
            this._descriptionColumn.Name = "_descriptionColumn";
            // 
            // _isFactoryReinforcementColumn
            // 
            this._isFactoryReinforcementColumn.DataPropertyName = "IsFactoryReinforcement";
            this._isFactoryReinforcementColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this._isFactoryReinforcementColumn, "_isFactoryReinforcementColumn");
            this._isFactoryReinforcementColumn.ImageEmpty = ((global::System.Drawing.Image)(resources.GetObject("_isFactoryReinforcementColumn.ImageEmpty")));
            this._isFactoryReinforcementColumn.ImageRadioOff = ((global::System.Drawing.Image)(resources.GetObject("_isFactoryReinforcementColumn.ImageRadioOff")));
            this._isFactoryReinforcementColumn.ImageRadioOn = ((global::System.Drawing.Image)(resources.GetObject("_isFactoryReinforcementColumn.ImageRadioOn")));
            this._isFactoryReinforcementColumn.Name = "_isFactoryReinforcementColumn";
            this._isFactoryReinforcementColumn.OnlyCheckedVisible = true;
            this._isFactoryReinforcementColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._isFactoryReinforcementColumn.UserCheckedImage = Fensarex.DialogsBase.RadioButtonColumn.UserImage.RadioOn;
            // 
            // _colorColumn
            // 
            this._colorColumn.DataPropertyName = "Image3D";
            resources.ApplyResources(this._colorColumn, "_colorColumn");
            this._colorColumn.Name = "_colorColumn";
            this._colorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._colorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dgContextMenu
            // 
            _dgContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            _dgContextMenu.Items.AddRange(new ToolStripItem[] {
            löschenToolStripMenuItem});
            _dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(_dgContextMenu, "_dgContextMenu");
            _dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(_dgContextMenu_ItemClicked);
            // 
            // löschenToolStripMenuItem
            // 
            löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            resources.ApplyResources(löschenToolStripMenuItem, "löschenToolStripMenuItem");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.CancelOk;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ReinforcementCategoryAdminDialog";
            this.Load += new System.EventHandler(this.ReinforcementCategoryAdminDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._mainPanel.ResumeLayout(false);
            _dgContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Panel _mainPanel;
        private DataGridViewTextBoxColumn _descriptionColumn;
        private ImageColumnEmptyDefault _colorColumn;
        private RadioButtonColumn _isFactoryReinforcementColumn;
        private DataGridViewTextBoxColumn _idColumn;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ContextMenuStrip _dgContextMenu;
    }
}
