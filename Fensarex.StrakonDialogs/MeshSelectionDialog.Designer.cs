namespace Fensarex.StrakonDialogs
{
    partial class MeshSelectionDialog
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshSelectionDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._meshDesignButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._tabControl = new Fensarex.DialogsBase.Controls.TabControl();
            this._standardMeshTab = new System.Windows.Forms.TabPage();
            this._specialMeshTab = new System.Windows.Forms.TabPage();
            this._designMeshTab = new System.Windows.Forms.TabPage();
            this._standardMeshControl = new Fensarex.StrakonDialogs.Controls.MeshSelectionControl();
            this._specialMeshControl = new Fensarex.StrakonDialogs.Controls.MeshSelectionControl();
            this._designMeshControl = new Fensarex.StrakonDialogs.Controls.MeshSelectionControl();
            this._mainPanel.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._standardMeshTab.SuspendLayout();
            this._specialMeshTab.SuspendLayout();
            this._designMeshTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._meshDesignButton);
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._tabControl);
            this._mainPanel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _meshDesignButton
            // 
            resources.ApplyResources(this._meshDesignButton, "_meshDesignButton");
            this._meshDesignButton.Icon = Fensarex.Imagery.IconId20X20.MeshDesign;
            this._meshDesignButton.Marked = false;
            this._meshDesignButton.Name = "_meshDesignButton";
            this._meshDesignButton.UseVisualStyleBackColor = true;
            this._meshDesignButton.Click += new System.EventHandler(this._meshDesignButton_Click);
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            // 
            // _tabControl
            // 
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Controls.Add(this._standardMeshTab);
            this._tabControl.Controls.Add(this._specialMeshTab);
            this._tabControl.Controls.Add(this._designMeshTab);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.SelectedIndexChanged += new System.EventHandler(this._tabControl_SelectedIndexChanged);
            // 
            // _standardMeshTab
            // 
            this._standardMeshTab.Controls.Add(this._standardMeshControl);
            resources.ApplyResources(this._standardMeshTab, "_standardMeshTab");
            this._standardMeshTab.Name = "_standardMeshTab";
            this._standardMeshTab.UseVisualStyleBackColor = true;
            // 
            // _specialMeshTab
            // 
            this._specialMeshTab.Controls.Add(this._specialMeshControl);
            resources.ApplyResources(this._specialMeshTab, "_specialMeshTab");
            this._specialMeshTab.Name = "_specialMeshTab";
            this._specialMeshTab.UseVisualStyleBackColor = true;
            // 
            // _designMeshTab
            // 
            resources.ApplyResources(this._designMeshTab, "_designMeshTab");
            this._designMeshTab.Controls.Add(this._designMeshControl);
            this._designMeshTab.Name = "_designMeshTab";
            this._designMeshTab.UseVisualStyleBackColor = true;
            // 
            // _standardMeshControl
            // 
            resources.ApplyResources(this._standardMeshControl, "_standardMeshControl");
            this._standardMeshControl.Name = "_standardMeshControl";
            this._standardMeshControl.SelectedMesh = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            this._standardMeshControl.ShowDesignMeshPicture = false;
            this._standardMeshControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.StandardMesh;
            // 
            // _specialMeshControl
            // 
            resources.ApplyResources(this._specialMeshControl, "_specialMeshControl");
            this._specialMeshControl.Name = "_specialMeshControl";
            this._specialMeshControl.SelectedMesh = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            this._specialMeshControl.ShowDesignMeshPicture = false;
            this._specialMeshControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.SpecialMesh;
            // 
            // _designMeshControl
            // 
            resources.ApplyResources(this._designMeshControl, "_designMeshControl");
            this._designMeshControl.Name = "_designMeshControl";
            this._designMeshControl.SelectedMesh = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            this._designMeshControl.ShowDesignMeshPicture = false;
            this._designMeshControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.DesignedMesh;
            // 
            // MeshSelectionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoActivation = false;
            this.Name = "MeshSelectionDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeshSelectionDialog_FormClosing);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._standardMeshTab.ResumeLayout(false);
            this._specialMeshTab.ResumeLayout(false);
            this._designMeshTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.TabControl _tabControl;
        private System.Windows.Forms.TabPage _standardMeshTab;
        private Fensarex.StrakonDialogs.Controls.MeshSelectionControl _standardMeshControl;
        private Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
        private System.Windows.Forms.TabPage _specialMeshTab;
        private System.Windows.Forms.TabPage _designMeshTab;
        private Fensarex.StrakonDialogs.Controls.MeshSelectionControl _specialMeshControl;
        private Fensarex.StrakonDialogs.Controls.MeshSelectionControl _designMeshControl;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _meshDesignButton;
    }
}
