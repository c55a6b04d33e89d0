namespace Fensarex.StrakonDialogs
{
    partial class EntityTypeFilterDialog
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.TreeView _treeView;
        private Fensarex.DialogsBase.Controls.CheckBox _filterTypeCheckBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityTypeFilterDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._filterTypeCheckBox = new Fensarex.DialogsBase.Controls.CheckBox();
            this._treeView = new Fensarex.DialogsBase.Controls.TreeView();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // _mainPanel
            //
            this._mainPanel.Controls.Add(this._filterTypeCheckBox);
            this._mainPanel.Controls.Add(this._treeView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            //
            // _filterTypeCheckBox
            //
            resources.ApplyResources(this._filterTypeCheckBox, "_filterTypeCheckBox");
            this._filterTypeCheckBox.Checked = true;
            this._filterTypeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._filterTypeCheckBox.Marked = false;
            this._filterTypeCheckBox.Name = "_filterTypeCheckBox";
            this._filterTypeCheckBox.UseVisualStyleBackColor = true;
            //
            // _treeView
            //
            this._treeView.CheckBoxes = true;
            this._treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this._treeView.HideSelection = false;
            resources.ApplyResources(this._treeView, "_treeView");
            this._treeView.Name = "_treeView";
            this._treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            //
            // EntityTypeFilterDialog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "EntityTypeFilterDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
