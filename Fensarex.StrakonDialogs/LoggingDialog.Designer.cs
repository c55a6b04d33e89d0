namespace Fensarex.StrakonDialogs
{
    partial class LoggingDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingDialog));
            this._richTextBox = new System.Windows.Forms.RichTextBox();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._contextMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._contextMenu.SuspendLayout();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _richTextBox
            // 
            resources.ApplyResources(this._richTextBox, "_richTextBox");
            this._richTextBox.ContextMenuStrip = this._contextMenu;
            this._richTextBox.Name = "_richTextBox";
            this._richTextBox.ReadOnly = true;
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._contextMenuItemCopy,
            this._contextMenuItemDelete});
            this._contextMenu.Name = "contextMenu";
            resources.ApplyResources(this._contextMenu, "_contextMenu");
            this._contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._contextMenu_ItemClicked);
            // 
            // _contextMenuItemCopy
            // 
            this._contextMenuItemCopy.Name = "_contextMenuItemCopy";
            resources.ApplyResources(this._contextMenuItemCopy, "_contextMenuItemCopy");
            // 
            // _contextMenuItemDelete
            // 
            this._contextMenuItemDelete.Name = "_contextMenuItemDelete";
            resources.ApplyResources(this._contextMenuItemDelete, "_contextMenuItemDelete");
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._richTextBox);
            this._mainPanel.Name = "_mainPanel";
            // 
            // LoggingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.MinimizeBox = true;
            this.Name = "LoggingDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._contextMenu.ResumeLayout(false);
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox _richTextBox;
        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _contextMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem _contextMenuItemDelete;
    }
}
