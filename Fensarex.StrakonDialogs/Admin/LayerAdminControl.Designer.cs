namespace Fensarex.StrakonDialogs.Admin
{
	partial class LayerAdminControl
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
		/// Product-code
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._openContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._graphicSelectionContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
			this._layerGroupsComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
			this._optionButtonsPanel = new Fensarex.StrakonDialogs.Admin.OptionButtonsPanel();
			this._optionButtonsPanelR = new Fensarex.StrakonDialogs.Admin.OptionButtonsPanel();
			this._dgContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _dgContextMenu
			// 
			this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._openContextMenuItem,
            this._graphicSelectionContextMenuItem,
            this._deleteContextMenuItem});
			this._dgContextMenu.Name = "_dgContextMenu";
			this._dgContextMenu.Size = new System.Drawing.Size(68, 70);
			// 
			// _openContextMenuItem
			// 
			this._openContextMenuItem.Name = "_openContextMenuItem";
			this._openContextMenuItem.Size = new System.Drawing.Size(67, 22);
			this._openContextMenuItem.Tag = "AdminControlActionKeys.Open";
			// 
			// _graphicSelectionContextMenuItem
			// 
			this._graphicSelectionContextMenuItem.Name = "_graphicSelectionContextMenuItem";
			this._graphicSelectionContextMenuItem.Size = new System.Drawing.Size(67, 22);
			// 
			// _deleteContextMenuItem
			// 
			this._deleteContextMenuItem.Name = "_deleteContextMenuItem";
			this._deleteContextMenuItem.Size = new System.Drawing.Size(67, 22);
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			this._dataGridView.AllowUserToAddRows = false;
			this._dataGridView.AllowUserToDeleteRows = false;
			this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
			this._dataGridView.Location = new System.Drawing.Point(0, 61);
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.Size = new System.Drawing.Size(597, 236);
			this._dataGridView.TabIndex = 5;
			// 
			// _dataGridViewFilter
			// 
			this._dataGridViewFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._dataGridViewFilter.FilterImmediately = true;
			this._dataGridViewFilter.Location = new System.Drawing.Point(0, 33);
			this._dataGridViewFilter.Name = "_dataGridViewFilter";
			this._dataGridViewFilter.Size = new System.Drawing.Size(597, 22);
			this._dataGridViewFilter.TabIndex = 3;
			this._dataGridViewFilter.ToolTip = Fensarex.StrakonDialogs.Admin.AdminModelStrings.FilterAddRow;
			// 
			// _layerGroupsComboBox
			// 
			this._layerGroupsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._layerGroupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._layerGroupsComboBox.DropDownWidth = 178;
			this._layerGroupsComboBox.Location = new System.Drawing.Point(345, 0);
			this._layerGroupsComboBox.Name = "_layerGroupsComboBox";
			this._layerGroupsComboBox.Size = new System.Drawing.Size(199, 21);
			this._layerGroupsComboBox.TabIndex = 6;
			// 
			// _optionButtonsPanel
			// 
			this._optionButtonsPanel.Location = new System.Drawing.Point(0, 0);
			this._optionButtonsPanel.Margin = new System.Windows.Forms.Padding(0);
			this._optionButtonsPanel.Name = "_optionButtonsPanel";
			this._optionButtonsPanel.Size = new System.Drawing.Size(284, 30);
			this._optionButtonsPanel.TabIndex = 4;
			// 
			// _optionButtonsPanelR
			// 
			this._optionButtonsPanelR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._optionButtonsPanelR.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this._optionButtonsPanelR.Location = new System.Drawing.Point(547, 0);
			this._optionButtonsPanelR.Margin = new System.Windows.Forms.Padding(0);
			this._optionButtonsPanelR.Name = "_optionButtonsPanelR";
			this._optionButtonsPanelR.Size = new System.Drawing.Size(50, 24);
			this._optionButtonsPanelR.TabIndex = 7;
			// 
			// LayerAdminControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._optionButtonsPanelR);
			this.Controls.Add(this._optionButtonsPanel);
			this.Controls.Add(this._dataGridViewFilter);
			this.Controls.Add(this._layerGroupsComboBox);
			this.Controls.Add(this._dataGridView);
			this.MinimumSize = new System.Drawing.Size(600, 300);
			this.Name = "LayerAdminControl";
			this.Size = new System.Drawing.Size(600, 300);
			this._dgContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		protected OptionButtonsPanel _optionButtonsPanel;
		protected System.Windows.Forms.ContextMenuStrip _dgContextMenu;
		protected System.Windows.Forms.ToolStripMenuItem _openContextMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem _graphicSelectionContextMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem _deleteContextMenuItem;
		protected Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
		protected Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private DialogsBase.Controls.ComboBox _layerGroupsComboBox;
		private OptionButtonsPanel _optionButtonsPanelR;
	}
}
