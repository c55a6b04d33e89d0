/*
 * Builds the dialog's fixed control tree. The ribbon sits beside a main panel, which holds the
 * status strip and a split container with the editor view on the right and tab pages of tree views
 * and the issue view on the left. Sizes and layout come from the form's resources, and page
 * captions come from Strings. The constructor runs InitializeComponent before any other code
 * touches these fields.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Fensarex.StrakonUtil;
#endregion

namespace Fensarex.StrakonDialogs
{
	public partial class CubeRibbonDialog
	{
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container. The view, tree views and issue view are disposed
        /// explicitly in OnClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Builds every page and tree view. InitializeTabs later removes page1, page2, page3 or
		/// subPage3 depending on the editor's features, so tab indices vary between editors. The
		/// main panel is placed in front of the ribbon in the child order.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CubeRibbonDialog));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this._cubeView = new Fensarex.DialogsBase.Controls.EditorViewControl();
            this.tabControl1 = new Fensarex.DialogsBase.Controls.TabControl();
            this.page1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._spatialStructureTreeView = new Fensarex.DialogsBase.Controls.TreeViewControl();
            this.tabControl2 = new Fensarex.DialogsBase.Controls.TabControl();
            this.subPage3 = new System.Windows.Forms.TabPage();
            this._subModelTreeView = new Fensarex.DialogsBase.Controls.TreeViewControl();
            this.subPage2 = new System.Windows.Forms.TabPage();
            this._modelRefTreeView = new Fensarex.DialogsBase.Controls.TreeViewControl();
            this.page2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._viewModelTreeView = new Fensarex.DialogsBase.Controls.TreeViewControl();
            this.tabControl3 = new Fensarex.DialogsBase.Controls.TabControl();
            this.subPage4 = new System.Windows.Forms.TabPage();
            this._layoutsTreeView = new Fensarex.DialogsBase.Controls.TreeViewControl();
            this.page3 = new System.Windows.Forms.TabPage();
            this._bcfIssueView = new Fensarex.DialogsBase.Controls.BcfWrapperControl();
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this._statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._inputValueLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this._ribbon = new System.Windows.Forms.Ribbon();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._mainPanel.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.subPage3.SuspendLayout();
            this.subPage2.SuspendLayout();
            this.page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.subPage4.SuspendLayout();
            this.page3.SuspendLayout();
            this._statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this._cubeView);
            // 
            // _cubeView
            // 
            resources.ApplyResources(this._cubeView, "_cubeView");
            this._cubeView.Name = "_cubeView";
            this._cubeView.View = null;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.page1);
            this.tabControl1.Controls.Add(this.page2);
            this.tabControl1.Controls.Add(this.page3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // page1
            // 
            this.page1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.page1, "page1");
            this.page1.Name = "page1";
            this.page1.Text = Strings.ProjectStructure;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._spatialStructureTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
            // 
            // _spatialStructureTreeView
            // 
            resources.ApplyResources(this._spatialStructureTreeView, "_spatialStructureTreeView");
            this._spatialStructureTreeView.Name = "_spatialStructureTreeView";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.subPage3);
            this.tabControl2.Controls.Add(this.subPage2);
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            // 
            // subPage3
            // 
            this.subPage3.Controls.Add(this._subModelTreeView);
            resources.ApplyResources(this.subPage3, "subPage3");
            this.subPage3.Name = "subPage3";
            this.subPage3.UseVisualStyleBackColor = true;
            // 
            // _subModelTreeView
            // 
            resources.ApplyResources(this._subModelTreeView, "_subModelTreeView");
            this._subModelTreeView.Name = "_subModelTreeView";
            // 
            // subPage2
            // 
            this.subPage2.Controls.Add(this._modelRefTreeView);
            resources.ApplyResources(this.subPage2, "subPage2");
            this.subPage2.Name = "subPage2";
            this.subPage2.Text = Strings.References;
            // 
            // _modelRefTreeView
            // 
            resources.ApplyResources(this._modelRefTreeView, "_modelRefTreeView");
            this._modelRefTreeView.Name = "_modelRefTreeView";
            // 
            // page2
            // 
            this.page2.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.page2, "page2");
            this.page2.Name = "page2";
            this.page2.Text = Strings.ViewModels;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._viewModelTreeView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl3);
            // 
            // _viewModelTreeView
            // 
            resources.ApplyResources(this._viewModelTreeView, "_viewModelTreeView");
            this._viewModelTreeView.Name = "_viewModelTreeView";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.subPage4);
            resources.ApplyResources(this.tabControl3, "tabControl3");
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            // 
            // subPage4
            // 
            this.subPage4.Controls.Add(this._layoutsTreeView);
            resources.ApplyResources(this.subPage4, "subPage4");
            this.subPage4.Name = "subPage4";
            this.subPage4.UseVisualStyleBackColor = true;
            // 
            // _layoutsTreeView
            // 
            resources.ApplyResources(this._layoutsTreeView, "_layoutsTreeView");
            this._layoutsTreeView.Name = "_layoutsTreeView";
            // 
            // page3
            // 
            this.page3.Controls.Add(this._bcfIssueView);
            resources.ApplyResources(this.page3, "page3");
            this.page3.Name = "page3";
            this.page3.Text = Strings.BcfManager;
            // 
            // _bcfIssueView
            // 
            resources.ApplyResources(this._bcfIssueView, "_bcfIssueView");
            this._bcfIssueView.Name = "_bcfIssueView";
            // 
            // _statusStrip
            // 
            this._statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._statusLabel,
            this._inputValueLabel});
            resources.ApplyResources(this._statusStrip, "_statusStrip");
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.ShowItemToolTips = true;
            // 
            // _statusLabel
            // 
            this._statusLabel.Name = "_statusLabel";
            resources.ApplyResources(this._statusLabel, "_statusLabel");
            this._statusLabel.Spring = true;
            // 
            // _inputValueLabel
            // 
            this._inputValueLabel.Name = "_inputValueLabel";
            resources.ApplyResources(this._inputValueLabel, "_inputValueLabel");
            // 
            // _ribbon
            // 
            resources.ApplyResources(this._ribbon, "_ribbon");
            this._ribbon.Minimized = false;
            this._ribbon.Name = "_ribbon";
            // 
            // 
            // 
            this._ribbon.OrbDropDown.BorderRoundness = 8;
            this._ribbon.OrbDropDown.Location = ((System.Drawing.Point)(resources.GetObject("_ribbon.OrbDropDown.Location")));
            this._ribbon.OrbDropDown.Name = "";
            this._ribbon.OrbDropDown.Size = ((System.Drawing.Size)(resources.GetObject("_ribbon.OrbDropDown.Size")));
            this._ribbon.OrbDropDown.TabIndex = ((int)(resources.GetObject("_ribbon.OrbDropDown.TabIndex")));
            this._ribbon.OrbImage = null;
            this._ribbon.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this._ribbon.TabsMargin = new System.Windows.Forms.Padding(12, 26, 20, 0);
            this._ribbon.ThemeColor = System.Windows.Forms.RibbonTheme.Scenic;
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this.splitContainerMain);
            this._mainPanel.Controls.Add(this._statusStrip);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // CubeRibbonDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.Controls.Add(this._ribbon);
            this.DoActivation = false;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "CubeRibbonDialog";
            this.ShowInTaskbar = true;
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Fixed;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.Shown += new System.EventHandler(this.HandleShown);
            this.Enter += new System.EventHandler(this.HandleEnter);
            this.Controls.SetChildIndex(this._ribbon, 0);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.page1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.subPage3.ResumeLayout(false);
            this.subPage2.ResumeLayout(false);
            this.page2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.subPage4.ResumeLayout(false);
            this.page3.ResumeLayout(false);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// The dynabar position is computed from this view's location plus the left panel's
        /// splitter distance.
        /// </summary>
        DialogsBase.Controls.EditorViewControl _cubeView;
        private System.Windows.Forms.Panel _mainPanel;

        private System.Windows.Forms.StatusStrip _statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _statusLabel;
        /// <summary>
        /// EnableNumericInput shows and hides this label together with the input box that
        /// HandleLoad adds.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel _inputValueLabel;
        private System.Windows.Forms.Ribbon _ribbon;

        private Fensarex.DialogsBase.Controls.TreeViewControl _spatialStructureTreeView;
        private Fensarex.DialogsBase.Controls.TreeViewControl _viewModelTreeView;
        private DialogsBase.Controls.BcfWrapperControl _bcfIssueView;

        /// <summary>
        /// Panel1 holds tabControl1 and Panel2 the view. While Panel1 is collapsed, Tag keeps the
        /// last splitter distance.
        /// </summary>
        private SplitContainer splitContainerMain;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private DialogsBase.Controls.TabControl tabControl1;
        private TabPage page1;
        private TabPage page2;
        private TabPage page3;
        private DialogsBase.Controls.TabControl tabControl2;
        private TabPage subPage3;
        private TabPage subPage2;
        private DialogsBase.Controls.TreeViewControl _modelRefTreeView;
        private DialogsBase.Controls.TreeViewControl _subModelTreeView;
        private DialogsBase.Controls.TabControl tabControl3;
        private TabPage subPage4;
        private DialogsBase.Controls.TreeViewControl _layoutsTreeView;
    }
}
