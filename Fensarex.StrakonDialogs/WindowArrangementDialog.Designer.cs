namespace Fensarex.StrakonDialogs
{
    partial class WindowArrangementDialog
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowArrangementDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._monitor2 = new System.Windows.Forms.GroupBox();
            this._toolBarMonitor2 = new Fensarex.DialogsBase.Controls.ToolBar();
            this._twoFullScreen = new System.Windows.Forms.ToolStripButton();
            this._twoVerticalSplit = new System.Windows.Forms.ToolStripButton();
            this._twoVerticalSplitA = new System.Windows.Forms.ToolStripButton();
            this._twoHorizontalSplit = new System.Windows.Forms.ToolStripButton();
            this._twoHorizontalSplitA = new System.Windows.Forms.ToolStripButton();
            this._twoVerticalRightSplit = new System.Windows.Forms.ToolStripButton();
            this._twoHorizontalTopSplit = new System.Windows.Forms.ToolStripButton();
            this._twoFourViews = new System.Windows.Forms.ToolStripButton();
            this._twoVerticalRightSplitA = new System.Windows.Forms.ToolStripButton();
            this._monitor1 = new System.Windows.Forms.GroupBox();
            this._toolBarMonitor1 = new Fensarex.DialogsBase.Controls.ToolBar();
            this._oneFullScreen = new System.Windows.Forms.ToolStripButton();
            this._oneVerticalSplit = new System.Windows.Forms.ToolStripButton();
            this._oneVerticalSplitA = new System.Windows.Forms.ToolStripButton();
            this._oneHorizontalSplit = new System.Windows.Forms.ToolStripButton();
            this._oneHorizontalSplitA = new System.Windows.Forms.ToolStripButton();
            this._oneVerticalRightSplit = new System.Windows.Forms.ToolStripButton();
            this._oneHorizontalTopSplit = new System.Windows.Forms.ToolStripButton();
            this._oneFourViews = new System.Windows.Forms.ToolStripButton();
            this._oneVerticalRightSplitA = new System.Windows.Forms.ToolStripButton();
            this._mainPanel.SuspendLayout();
            this._monitor2.SuspendLayout();
            this._toolBarMonitor2.SuspendLayout();
            this._monitor1.SuspendLayout();
            this._toolBarMonitor1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._monitor2);
            this._mainPanel.Controls.Add(this._monitor1);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _monitor2
            // 
            resources.ApplyResources(this._monitor2, "_monitor2");
            this._monitor2.Controls.Add(this._toolBarMonitor2);
            this._monitor2.Name = "_monitor2";
            this._monitor2.TabStop = false;
            // 
            // _toolBarMonitor2
            // 
            this._toolBarMonitor2.AllowDrop = true;
            this._toolBarMonitor2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._toolBarMonitor2, "_toolBarMonitor2");
            this._toolBarMonitor2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._toolBarMonitor2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._twoFullScreen,
            this._twoVerticalSplit,
            this._twoVerticalSplitA,
            this._twoHorizontalSplit,
            this._twoHorizontalSplitA,
            this._twoVerticalRightSplit,
            this._twoHorizontalTopSplit,
            this._twoFourViews,
            this._twoVerticalRightSplitA});
            this._toolBarMonitor2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this._toolBarMonitor2.Name = "_toolBarMonitor2";
            this._toolBarMonitor2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // _twoFullScreen
            // 
            this._twoFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoFullScreen, "_twoFullScreen");
            this._twoFullScreen.Name = "_twoFullScreen";
            this._twoFullScreen.Tag = "11";
            this._twoFullScreen.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoVerticalSplit
            // 
            this._twoVerticalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoVerticalSplit, "_twoVerticalSplit");
            this._twoVerticalSplit.Name = "_twoVerticalSplit";
            this._twoVerticalSplit.Tag = "12";
            this._twoVerticalSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoVerticalSplitA
            // 
            this._twoVerticalSplitA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoVerticalSplitA, "_twoVerticalSplitA");
            this._twoVerticalSplitA.Name = "_twoVerticalSplitA";
            this._twoVerticalSplitA.Tag = "13";
            this._twoVerticalSplitA.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoHorizontalSplit
            // 
            this._twoHorizontalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoHorizontalSplit, "_twoHorizontalSplit");
            this._twoHorizontalSplit.Name = "_twoHorizontalSplit";
            this._twoHorizontalSplit.Tag = "14";
            this._twoHorizontalSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoHorizontalSplitA
            // 
            this._twoHorizontalSplitA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoHorizontalSplitA, "_twoHorizontalSplitA");
            this._twoHorizontalSplitA.Name = "_twoHorizontalSplitA";
            this._twoHorizontalSplitA.Tag = "15";
            this._twoHorizontalSplitA.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoVerticalRightSplit
            // 
            this._twoVerticalRightSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoVerticalRightSplit, "_twoVerticalRightSplit");
            this._twoVerticalRightSplit.Name = "_twoVerticalRightSplit";
            this._twoVerticalRightSplit.Tag = "16";
            this._twoVerticalRightSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoHorizontalTopSplit
            // 
            this._twoHorizontalTopSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoHorizontalTopSplit, "_twoHorizontalTopSplit");
            this._twoHorizontalTopSplit.Name = "_twoHorizontalTopSplit";
            this._twoHorizontalTopSplit.Tag = "17";
            this._twoHorizontalTopSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoFourViews
            // 
            this._twoFourViews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoFourViews, "_twoFourViews");
            this._twoFourViews.Name = "_twoFourViews";
            this._twoFourViews.Tag = "18";
            this._twoFourViews.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _twoVerticalRightSplitA
            // 
            this._twoVerticalRightSplitA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._twoVerticalRightSplitA, "_twoVerticalRightSplitA");
            this._twoVerticalRightSplitA.Name = "_twoVerticalRightSplitA";
            this._twoVerticalRightSplitA.Tag = "19";
            this._twoVerticalRightSplitA.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _monitor1
            // 
            resources.ApplyResources(this._monitor1, "_monitor1");
            this._monitor1.Controls.Add(this._toolBarMonitor1);
            this._monitor1.Name = "_monitor1";
            this._monitor1.TabStop = false;
            // 
            // _toolBarMonitor1
            // 
            this._toolBarMonitor1.AllowDrop = true;
            this._toolBarMonitor1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._toolBarMonitor1, "_toolBarMonitor1");
            this._toolBarMonitor1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._toolBarMonitor1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._oneFullScreen,
            this._oneVerticalSplit,
            this._oneVerticalSplitA,
            this._oneHorizontalSplit,
            this._oneHorizontalSplitA,
            this._oneVerticalRightSplit,
            this._oneHorizontalTopSplit,
            this._oneFourViews,
            this._oneVerticalRightSplitA});
            this._toolBarMonitor1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this._toolBarMonitor1.Name = "_toolBarMonitor1";
            this._toolBarMonitor1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // _oneFullScreen
            // 
            this._oneFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneFullScreen, "_oneFullScreen");
            this._oneFullScreen.Name = "_oneFullScreen";
            this._oneFullScreen.Tag = "1";
            this._oneFullScreen.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneVerticalSplit
            // 
            this._oneVerticalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneVerticalSplit, "_oneVerticalSplit");
            this._oneVerticalSplit.Name = "_oneVerticalSplit";
            this._oneVerticalSplit.Tag = "2";
            this._oneVerticalSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneVerticalSplitA
            // 
            this._oneVerticalSplitA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneVerticalSplitA, "_oneVerticalSplitA");
            this._oneVerticalSplitA.Name = "_oneVerticalSplitA";
            this._oneVerticalSplitA.Tag = "3";
            this._oneVerticalSplitA.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneHorizontalSplit
            // 
            this._oneHorizontalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneHorizontalSplit, "_oneHorizontalSplit");
            this._oneHorizontalSplit.Name = "_oneHorizontalSplit";
            this._oneHorizontalSplit.Tag = "4";
            this._oneHorizontalSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneHorizontalSplitA
            // 
            this._oneHorizontalSplitA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneHorizontalSplitA, "_oneHorizontalSplitA");
            this._oneHorizontalSplitA.Name = "_oneHorizontalSplitA";
            this._oneHorizontalSplitA.Tag = "5";
            this._oneHorizontalSplitA.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneVerticalRightSplit
            // 
            this._oneVerticalRightSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneVerticalRightSplit, "_oneVerticalRightSplit");
            this._oneVerticalRightSplit.Name = "_oneVerticalRightSplit";
            this._oneVerticalRightSplit.Tag = "6";
            this._oneVerticalRightSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneHorizontalTopSplit
            // 
            this._oneHorizontalTopSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneHorizontalTopSplit, "_oneHorizontalTopSplit");
            this._oneHorizontalTopSplit.Name = "_oneHorizontalTopSplit";
            this._oneHorizontalTopSplit.Tag = "7";
            this._oneHorizontalTopSplit.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneFourViews
            // 
            this._oneFourViews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneFourViews, "_oneFourViews");
            this._oneFourViews.Name = "_oneFourViews";
            this._oneFourViews.Tag = "8";
            this._oneFourViews.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // _oneVerticalRightSplitA
            // 
            this._oneVerticalRightSplitA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._oneVerticalRightSplitA, "_oneVerticalRightSplitA");
            this._oneVerticalRightSplitA.Name = "_oneVerticalRightSplitA";
            this._oneVerticalRightSplitA.Tag = "9";
            this._oneVerticalRightSplitA.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // WindowArrangementDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WindowArrangementDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._monitor2.ResumeLayout(false);
            this._monitor2.PerformLayout();
            this._toolBarMonitor2.ResumeLayout(false);
            this._toolBarMonitor2.PerformLayout();
            this._monitor1.ResumeLayout(false);
            this._monitor1.PerformLayout();
            this._toolBarMonitor1.ResumeLayout(false);
            this._toolBarMonitor1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.GroupBox _monitor2;
        private System.Windows.Forms.GroupBox _monitor1;
        private System.Windows.Forms.ToolStripButton _oneFullScreen;
        private System.Windows.Forms.ToolStripButton _oneVerticalSplit;
        private System.Windows.Forms.ToolStripButton _oneVerticalSplitA;
        private System.Windows.Forms.ToolStripButton _oneHorizontalTopSplit;
        private System.Windows.Forms.ToolStripButton _oneFourViews;
        private System.Windows.Forms.ToolStripButton _oneVerticalRightSplitA;
        private Fensarex.DialogsBase.Controls.ToolBar _toolBarMonitor1;
        private Fensarex.DialogsBase.Controls.ToolBar _toolBarMonitor2;
        private System.Windows.Forms.ToolStripButton _twoFullScreen;
        private System.Windows.Forms.ToolStripButton _twoVerticalSplit;
        private System.Windows.Forms.ToolStripButton _twoVerticalSplitA;
        private System.Windows.Forms.ToolStripButton _twoHorizontalTopSplit;
        private System.Windows.Forms.ToolStripButton _twoFourViews;
        private System.Windows.Forms.ToolStripButton _twoVerticalRightSplitA;
        private System.Windows.Forms.ToolStripButton _twoHorizontalSplit;
        private System.Windows.Forms.ToolStripButton _twoHorizontalSplitA;
        private System.Windows.Forms.ToolStripButton _twoVerticalRightSplit;
        private System.Windows.Forms.ToolStripButton _oneHorizontalSplit;
        private System.Windows.Forms.ToolStripButton _oneHorizontalSplitA;
        private System.Windows.Forms.ToolStripButton _oneVerticalRightSplit;
    }
}
