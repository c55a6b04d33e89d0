namespace Fensarex.StrakonDialogs.Controls {
    partial class QuickBoxControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickBoxControl));
            this._toolBar = new Fensarex.DialogsBase.Controls.ToolBar();
            this._newByIdentification = new System.Windows.Forms.ToolStripButton();
            this._newByAdministration = new System.Windows.Forms.ToolStripSplitButton();
            this._newByAdministration_Zus = new System.Windows.Forms.ToolStripMenuItem();
            this._newByAdministration_Mak = new System.Windows.Forms.ToolStripMenuItem();
            this._newByAdministration_Sym = new System.Windows.Forms.ToolStripMenuItem();
            this._newByAdministration_Det = new System.Windows.Forms.ToolStripMenuItem();
            this._newByAdministration_Ebt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._newByAdministration_Abb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._newByAdministration_Opening = new System.Windows.Forms.ToolStripMenuItem();
            this._insert = new System.Windows.Forms.ToolStripButton();
            this._delete = new System.Windows.Forms.ToolStripButton();
            this._createDirectory = new System.Windows.Forms.ToolStripButton();
            this._createFavoriteIcon = new System.Windows.Forms.ToolStripButton();
            this._refresh = new System.Windows.Forms.ToolStripButton();
            this._treeView = new Fensarex.DialogsBase.Controls.TreeView();
            this._description = new Fensarex.DialogsBase.Controls.TextBox();
            this._save = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._pictureBox = new Fensarex.DialogsBase.Controls.StandardPictureBox();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolBar
            // 
            resources.ApplyResources(this._toolBar, "_toolBar");
            this._toolBar.BackColor = System.Drawing.Color.Transparent;
            this._toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._newByIdentification,
            this._newByAdministration,
            this._insert,
            this._delete,
            this._createDirectory,
            this._createFavoriteIcon,
            this._refresh});
            this._toolBar.Name = "_toolBar";
            // 
            // _newByIdentification
            // 
            this._newByIdentification.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._newByIdentification, "_newByIdentification");
            this._newByIdentification.Name = "_newByIdentification";
            this._newByIdentification.Click += new System.EventHandler(this._newByIdentification_Click);
            // 
            // _newByAdministration
            // 
            this._newByAdministration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._newByAdministration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._newByAdministration_Zus,
            this._newByAdministration_Mak,
            this._newByAdministration_Sym,
            this._newByAdministration_Det,
            this._newByAdministration_Ebt,
            this.toolStripSeparator1,
            this._newByAdministration_Abb,
            this.toolStripSeparator2,
            this._newByAdministration_Opening});
            resources.ApplyResources(this._newByAdministration, "_newByAdministration");
            this._newByAdministration.Name = "_newByAdministration";
            // 
            // _newByAdministration_Zus
            // 
            this._newByAdministration_Zus.Name = "_newByAdministration_Zus";
            resources.ApplyResources(this._newByAdministration_Zus, "_newByAdministration_Zus");
            this._newByAdministration_Zus.Click += new System.EventHandler(this._newByAdminZus_Click);
            // 
            // _newByAdministration_Mak
            // 
            this._newByAdministration_Mak.Name = "_newByAdministration_Mak";
            resources.ApplyResources(this._newByAdministration_Mak, "_newByAdministration_Mak");
            this._newByAdministration_Mak.Click += new System.EventHandler(this._newByAdminMak_Click);
            // 
            // _newByAdministration_Sym
            // 
            this._newByAdministration_Sym.Name = "_newByAdministration_Sym";
            resources.ApplyResources(this._newByAdministration_Sym, "_newByAdministration_Sym");
            this._newByAdministration_Sym.Click += new System.EventHandler(this._newByAdminSym_Click);
            // 
            // _newByAdministration_Det
            // 
            this._newByAdministration_Det.Name = "_newByAdministration_Det";
            resources.ApplyResources(this._newByAdministration_Det, "_newByAdministration_Det");
            this._newByAdministration_Det.Click += new System.EventHandler(this._newByAdminDet_Click);
            // 
            // _newByAdministration_Ebt
            // 
            this._newByAdministration_Ebt.Name = "_newByAdministration_Ebt";
            resources.ApplyResources(this._newByAdministration_Ebt, "_newByAdministration_Ebt");
            this._newByAdministration_Ebt.Click += new System.EventHandler(this._newByAdminEbt_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _newByAdministration_Abb
            // 
            this._newByAdministration_Abb.Name = "_newByAdministration_Abb";
            resources.ApplyResources(this._newByAdministration_Abb, "_newByAdministration_Abb");
            this._newByAdministration_Abb.Click += new System.EventHandler(this._newByAdminAbb_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // _newByAdministration_Opening
            // 
            this._newByAdministration_Opening.Name = "_newByAdministration_Opening";
            resources.ApplyResources(this._newByAdministration_Opening, "_newByAdministration_Opening");
            this._newByAdministration_Opening.Click += new System.EventHandler(this._newByAdminOpening_Click);
            // 
            // _insert
            // 
            this._insert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._insert, "_insert");
            this._insert.Name = "_insert";
            this._insert.Click += new System.EventHandler(this._insert_Click);
            // 
            // _delete
            // 
            this._delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._delete, "_delete");
            this._delete.Name = "_delete";
            this._delete.Click += new System.EventHandler(this._delete_Click);
            // 
            // _createDirectory
            // 
            this._createDirectory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._createDirectory, "_createDirectory");
            this._createDirectory.Name = "_createDirectory";
            this._createDirectory.Click += new System.EventHandler(this._createDirectory_Click);
            // 
            // _createFavoriteIcon
            // 
            this._createFavoriteIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._createFavoriteIcon, "_createFavoriteIcon");
            this._createFavoriteIcon.Name = "_createFavoriteIcon";
            this._createFavoriteIcon.Click += new System.EventHandler(this._createFavoriteIcon_Click);
            // 
            // _refresh
            // 
            this._refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._refresh, "_refresh");
            this._refresh.Name = "_refresh";
            this._refresh.Click += new System.EventHandler(this._refresh_Click);
            // 
            // _treeView
            // 
            resources.ApplyResources(this._treeView, "_treeView");
            this._treeView.HideSelection = false;
            this._treeView.Name = "_treeView";
            this._treeView.ShowNodeToolTips = true;
            this._treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._treeView_AfterLabelEdit);
            this._treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this._treeView_AfterCollapse);
            this._treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this._treeView_AfterExpand);
            this._treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._treeView_AfterSelect);
            this._treeView.DoubleClick += new System.EventHandler(this._treeView_DoubleClick);
            this._treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this._treeView_KeyDown);
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._description.Marked = false;
            this._description.MinimumSize = new System.Drawing.Size(10, 20);
            this._description.Name = "_description";
            this._description.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._description_KeyPress);
            // 
            // _save
            // 
            resources.ApplyResources(this._save, "_save");
            this._save.Icon = Fensarex.Imagery.IconId12X12.LoadFloppenDiskKlein12;
            this._save.Marked = false;
            this._save.MinimumSize = new System.Drawing.Size(21, 21);
            this._save.Name = "_save";
            this._save.UseVisualStyleBackColor = true;
            this._save.Click += new System.EventHandler(this._save_Click);
            // 
            // _pictureBox
            // 
            this._pictureBox.BackColor = System.Drawing.Color.White;
            this._pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._pictureBox, "_pictureBox");
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.TabStop = false;
            this._pictureBox.DoubleClick += new System.EventHandler(this._pictureBox_DoubleClick);
            // 
            // _splitContainer
            // 
            resources.ApplyResources(this._splitContainer, "_splitContainer");
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._treeView);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._pictureBox);
            this._splitContainer.Panel2.Controls.Add(this._save);
            this._splitContainer.Panel2.Controls.Add(this._description);
            // 
            // QuickBoxControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._toolBar);
            this.Controls.Add(this._splitContainer);
            this.Name = "QuickBoxControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.QuickBoxControl_Load);
            this._toolBar.ResumeLayout(false);
            this._toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Fensarex.DialogsBase.Controls.ToolBar _toolBar;
        private Fensarex.DialogsBase.Controls.TreeView _treeView;
        private System.Windows.Forms.ToolStripButton _newByIdentification;
        private System.Windows.Forms.ToolStripButton _insert;
        private System.Windows.Forms.ToolStripSplitButton _newByAdministration;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Zus;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Sym;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Det;
        private System.Windows.Forms.ToolStripButton _delete;
        private Fensarex.DialogsBase.Controls.TextBox _description;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _save;
        private Fensarex.DialogsBase.Controls.StandardPictureBox _pictureBox;
        private System.Windows.Forms.ToolStripButton _createDirectory;
        private System.Windows.Forms.SplitContainer _splitContainer;
        private System.Windows.Forms.ToolStripButton _createFavoriteIcon;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Abb;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Ebt;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Mak;
        private System.Windows.Forms.ToolStripMenuItem _newByAdministration_Opening;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton _refresh;
    }
}
