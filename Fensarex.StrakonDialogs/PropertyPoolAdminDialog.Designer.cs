using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs
{
    partial class PropertyPoolAdminDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPoolAdminDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._dataGridViewFilter = new DataGridViewFilter();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._officeNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._unitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._favoritesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._readOnlyColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._visibleColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._dataGridViewFilter);
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _dataGridViewFilter
			// 
			resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
			this._dataGridViewFilter.FilterImmediately = true;
			this._dataGridViewFilter.Name = "_dataGridViewFilter";
			this._dataGridViewFilter.ToolTip = "";
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._nameColumn,
            this._officeNameColumn,
            this._typeColumn,
            this._unitColumn,
            this._favoritesColumn,
            this._readOnlyColumn,
            this._visibleColumn});
			this._dataGridView.GetIndexesForPasteClipboard = null;
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.DoubleClick += new System.EventHandler(this._dataGridView_DoubleClick);
			// 
			// _nameColumn
			// 
			this._nameColumn.DataPropertyName = "Name";
			resources.ApplyResources(this._nameColumn, "_nameColumn");
			this._nameColumn.Name = "_nameColumn";
			// 
			// _officeNameColumn
			// 
			this._officeNameColumn.DataPropertyName = "OfficeName";
			resources.ApplyResources(this._officeNameColumn, "_officeNameColumn");
			this._officeNameColumn.Name = "_officeNameColumn";
			// 
			// _typeColumn
			// 
			this._typeColumn.DataPropertyName = "TypeString";
			resources.ApplyResources(this._typeColumn, "_typeColumn");
			this._typeColumn.Name = "_typeColumn";
			// 
			// _unitColumn
			// 
			this._unitColumn.DataPropertyName = "UnitAbbreviation";
			resources.ApplyResources(this._unitColumn, "_unitColumn");
			this._unitColumn.Name = "_unitColumn";
			// 
			// _favoritesColumn
			// 
			this._favoritesColumn.DataPropertyName = "DefaultValue";
			resources.ApplyResources(this._favoritesColumn, "_favoritesColumn");
			this._favoritesColumn.Name = "_favoritesColumn";
			// 
			// _readOnlyColumn
			// 
			this._readOnlyColumn.DataPropertyName = "ReadOnly";
			resources.ApplyResources(this._readOnlyColumn, "_readOnlyColumn");
			this._readOnlyColumn.Name = "_readOnlyColumn";
			// 
			// _visibleColumn
			// 
			this._visibleColumn.DataPropertyName = "Visible";
			resources.ApplyResources(this._visibleColumn, "_visibleColumn");
			this._visibleColumn.Name = "_visibleColumn";
			// 
			// PropertyPoolAdminDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "PropertyPoolAdminDialog";
			this.Load += new System.EventHandler(this.PropertySelectDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

		private Fensarex.DialogsBase.SortableBindingList<PropertiesPoolEntry> _bindingList;
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
		private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _officeNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _typeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _unitColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _favoritesColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn _readOnlyColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn _visibleColumn;
		public AccessMode _accessMode;

		public enum AccessMode
		{
			ReadOnly,
			Edit,
			Minimal
		}
	}
}
