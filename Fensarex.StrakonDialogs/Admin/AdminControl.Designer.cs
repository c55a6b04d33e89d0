namespace Fensarex.StrakonDialogs.Admin
{
    partial class AdminControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected OptionButtonsPanel _optionButtonsPanel;
        protected System.Windows.Forms.ContextMenuStrip _dgContextMenu;
        protected System.Windows.Forms.ToolStripMenuItem _openContextMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem _graphicSelectionContextMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem _deleteContextMenuItem;
        protected Fensarex.DialogsBase.Controls.PictureBox _pictureBox;
        protected Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
        protected Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        protected System.Windows.Forms.SplitContainer _previewBoxBackgroundPanel;
        protected Fensarex.DialogsBase.Controls.EditorViewControl _cubeView;
        protected DisplayGroupsControl _displayGroupsControl;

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

        private void InitializeComponentTestApplication()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControl));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            this._optionButtonsPanel = new OptionButtonsPanel();
            this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._openContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._graphicSelectionContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._previewBoxBackgroundPanel = new System.Windows.Forms.SplitContainer();
            this._pictureBox = new Fensarex.DialogsBase.Controls.PictureBox();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._displayGroupsControl = new DisplayGroupsControl();
            this._dgContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).BeginInit();
            this._previewBoxBackgroundPanel.Panel1.SuspendLayout();
            this._previewBoxBackgroundPanel.Panel2.SuspendLayout();
            this._previewBoxBackgroundPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _optionButtonsPanel
            // 
            resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
            this._optionButtonsPanel.Name = "_optionButtonsPanel";
            this._optionButtonsPanel.TabStop = false;
            // 
            // _dgContextMenu
            // 
            this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._openContextMenuItem,
            this._graphicSelectionContextMenuItem,
            this._deleteContextMenuItem});
            this._dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(this._dgContextMenu, "_dgContextMenu");
            this._dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._dgContextMenu_ItemClicked);
            // 
            // _openContextMenuItem
            // 
            this._openContextMenuItem.Name = "_openContextMenuItem";
            resources.ApplyResources(this._openContextMenuItem, "_openContextMenuItem");
            this._openContextMenuItem.Tag = "AdminControlActionKeys.Open";
            // 
            // _graphicSelectionContextMenuItem
            // 
            this._graphicSelectionContextMenuItem.Name = "_graphicSelectionContextMenuItem";
            resources.ApplyResources(this._graphicSelectionContextMenuItem, "_graphicSelectionContextMenuItem");
            // 
            // _deleteContextMenuItem
            // 
            this._deleteContextMenuItem.Name = "_deleteContextMenuItem";
            resources.ApplyResources(this._deleteContextMenuItem, "_deleteContextMenuItem");
            // 
            // _previewBoxBackgroundPanel
            // 
            resources.ApplyResources(this._previewBoxBackgroundPanel, "_previewBoxBackgroundPanel");
            this._previewBoxBackgroundPanel.BackColor = System.Drawing.SystemColors.Control;
            this._previewBoxBackgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._previewBoxBackgroundPanel.Name = "_previewBoxBackgroundPanel";
            // 
            // _previewBoxBackgroundPanel.Panel1
            // 
            this._previewBoxBackgroundPanel.Panel1.BackColor = System.Drawing.Color.White;
            this._previewBoxBackgroundPanel.Panel1.Controls.Add(this._pictureBox);
            // 
            // _previewBoxBackgroundPanel.Panel2
            // 
            this._previewBoxBackgroundPanel.Panel2.BackColor = System.Drawing.Color.White;
            this._previewBoxBackgroundPanel.Panel2Collapsed = true;
            this._previewBoxBackgroundPanel.SizeChanged += new System.EventHandler(this._previewBoxBackgroundPanel_SizeChanged);
            // 
            // _pictureBox
            // 
            resources.ApplyResources(this._pictureBox, "_pictureBox");
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._pictureBox.Border = border1;
            this._pictureBox.FitImageToControl = false;
            this._pictureBox.Image = null;
            this._pictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.MiddleCenter;
            this._pictureBox.Marked = false;
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            this._dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseDoubleClick);
            this._dataGridView.CurrentCellChanged += new System.EventHandler(this._dataGridView_CurrentCellChanged);
            this._dataGridView.Leave += new System.EventHandler(this._dataGridView_Leave);
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = true;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _displayGroupsControl
            // 
            resources.ApplyResources(this._displayGroupsControl, "_displayGroupsControl");
            this._displayGroupsControl.DataSource = null;
            this._displayGroupsControl.FocusAfterActions = null;
            this._displayGroupsControl.Name = "_displayGroupsControl";
            // 
            // AdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._displayGroupsControl);
            this.Controls.Add(this._previewBoxBackgroundPanel);
            this.Controls.Add(this._dataGridViewFilter);
            this.Controls.Add(this._optionButtonsPanel);
            this.Controls.Add(this._dataGridView);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "AdminControl";
            this._dgContextMenu.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).EndInit();
            this._previewBoxBackgroundPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminControl));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            this._optionButtonsPanel = new OptionButtonsPanel();
            this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._openContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._graphicSelectionContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._previewBoxBackgroundPanel = new System.Windows.Forms.SplitContainer();
            this._pictureBox = new Fensarex.DialogsBase.Controls.PictureBox();
            this._cubeView = new Fensarex.DialogsBase.Controls.EditorViewControl();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._displayGroupsControl = new DisplayGroupsControl();
            this._dgContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).BeginInit();
            this._previewBoxBackgroundPanel.Panel1.SuspendLayout();
            this._previewBoxBackgroundPanel.Panel2.SuspendLayout();
            this._previewBoxBackgroundPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _optionButtonsPanel
            // 
            resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
            this._optionButtonsPanel.Name = "_optionButtonsPanel";
            // 
            // _dgContextMenu
            // 
            this._dgContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._openContextMenuItem,
            this._graphicSelectionContextMenuItem,
            this._deleteContextMenuItem});
            this._dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(this._dgContextMenu, "_dgContextMenu");
            this._dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._dgContextMenu_ItemClicked);
            // 
            // _openContextMenuItem
            // 
            this._openContextMenuItem.Name = "_openContextMenuItem";
            resources.ApplyResources(this._openContextMenuItem, "_openContextMenuItem");
            this._openContextMenuItem.Tag = "AdminControlActionKeys.Open";
            // 
            // _graphicSelectionContextMenuItem
            // 
            this._graphicSelectionContextMenuItem.Name = "_graphicSelectionContextMenuItem";
            resources.ApplyResources(this._graphicSelectionContextMenuItem, "_graphicSelectionContextMenuItem");
            // 
            // _deleteContextMenuItem
            // 
            this._deleteContextMenuItem.Name = "_deleteContextMenuItem";
            resources.ApplyResources(this._deleteContextMenuItem, "_deleteContextMenuItem");
            // 
            // _previewBoxBackgroundPanel
            // 
            resources.ApplyResources(this._previewBoxBackgroundPanel, "_previewBoxBackgroundPanel");
            this._previewBoxBackgroundPanel.BackColor = System.Drawing.SystemColors.Control;
            this._previewBoxBackgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._previewBoxBackgroundPanel.Name = "_previewBoxBackgroundPanel";
            // 
            // _previewBoxBackgroundPanel.Panel1
            // 
            this._previewBoxBackgroundPanel.Panel1.BackColor = System.Drawing.Color.White;
            this._previewBoxBackgroundPanel.Panel1.Controls.Add(this._pictureBox);
            // 
            // _previewBoxBackgroundPanel.Panel2
            // 
            this._previewBoxBackgroundPanel.Panel2.BackColor = System.Drawing.Color.White;
            this._previewBoxBackgroundPanel.Panel2.Controls.Add(this._cubeView);
            this._previewBoxBackgroundPanel.Panel2Collapsed = true;
            this._previewBoxBackgroundPanel.SizeChanged += new System.EventHandler(this._previewBoxBackgroundPanel_SizeChanged);
            // 
            // _pictureBox
            // 
            resources.ApplyResources(this._pictureBox, "_pictureBox");
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._pictureBox.Border = border1;
            this._pictureBox.FitImageToControl = false;
            this._pictureBox.Image = null;
            this._pictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.MiddleCenter;
            this._pictureBox.Marked = false;
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.ToolTip = "";
            // 
            // _cubeView
            // 
            resources.ApplyResources(this._cubeView, "_cubeView");
            this._cubeView.Name = "_cubeView";
            this._cubeView.View = null;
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
            this._dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            this._dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseDoubleClick);
            this._dataGridView.CurrentCellChanged += new System.EventHandler(this._dataGridView_CurrentCellChanged);
            this._dataGridView.Leave += new System.EventHandler(this._dataGridView_Leave);
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = true;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // _displayGroupsControl
            // 
            resources.ApplyResources(this._displayGroupsControl, "_displayGroupsControl");
            this._displayGroupsControl.DataSource = null;
            this._displayGroupsControl.FocusAfterActions = null;
            this._displayGroupsControl.Name = "_displayGroupsControl";
            // 
            // AdminControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._displayGroupsControl);
            this.Controls.Add(this._previewBoxBackgroundPanel);
            this.Controls.Add(this._dataGridViewFilter);
            this.Controls.Add(this._optionButtonsPanel);
            this.Controls.Add(this._dataGridView);
            resources.ApplyResources(this, "$this");
            this.Name = "AdminControl";
            this._dgContextMenu.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).EndInit();
            this._previewBoxBackgroundPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
