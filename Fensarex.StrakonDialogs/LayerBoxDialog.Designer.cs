namespace Fensarex.StrakonDialogs
{
    partial class LayerBoxDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerBoxDialog));
            this._container = new System.Windows.Forms.ToolStripContainer();
            this._layerBoxControl = new Fensarex.StrakonDialogs.Controls.LayerBoxControl();
            this._leftToolStrip = new System.Windows.Forms.ToolStrip();
            this._leftLayerBoxButton = new System.Windows.Forms.ToolStripButton();
            this._leftMinimize = new System.Windows.Forms.ToolStripButton();
            this._leftHideAutomatically = new System.Windows.Forms.ToolStripButton();
            this._rightToolStrip = new System.Windows.Forms.ToolStrip();
            this._rightLayerBoxButton = new System.Windows.Forms.ToolStripButton();
            this._rightMinimize = new System.Windows.Forms.ToolStripButton();
            this._rightHideAutomatically = new System.Windows.Forms.ToolStripButton();
            this._container.ContentPanel.SuspendLayout();
            this._container.LeftToolStripPanel.SuspendLayout();
            this._container.RightToolStripPanel.SuspendLayout();
            this._container.SuspendLayout();
            this._leftToolStrip.SuspendLayout();
            this._rightToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _container
            // 
            this._container.BottomToolStripPanelVisible = false;
            // 
            // _container.ContentPanel
            // 
            this._container.ContentPanel.Controls.Add(this._layerBoxControl);
            resources.ApplyResources(this._container.ContentPanel, "_container.ContentPanel");
            resources.ApplyResources(this._container, "_container");
            // 
            // _container.LeftToolStripPanel
            // 
            this._container.LeftToolStripPanel.Controls.Add(this._leftToolStrip);
            this._container.LeftToolStripPanel.MouseHover += new System.EventHandler(this.OnLeftToolStripPanel_MouseHover);
            this._container.Name = "_container";
            // 
            // _container.RightToolStripPanel
            // 
            this._container.RightToolStripPanel.Controls.Add(this._rightToolStrip);
            this._container.RightToolStripPanel.MouseHover += new System.EventHandler(this.OnRightToolStripPanel_MouseHover);
            this._container.TopToolStripPanelVisible = false;
            // 
            // _layerBoxControl
            // 
            resources.ApplyResources(this._layerBoxControl, "_layerBoxControl");
            this._layerBoxControl.Name = "_layerBoxControl";
            // 
            // _leftToolStrip
            // 
            resources.ApplyResources(this._leftToolStrip, "_leftToolStrip");
            this._leftToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this._leftToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._leftToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._leftLayerBoxButton,
            this._leftMinimize,
            this._leftHideAutomatically});
            this._leftToolStrip.Name = "_leftToolStrip";
            this._leftToolStrip.MouseHover += new System.EventHandler(this.OnLeftToolStripPanel_MouseHover);
            // 
            // _leftLayerBoxButton
            // 
            resources.ApplyResources(this._leftLayerBoxButton, "_leftLayerBoxButton");
            this._leftLayerBoxButton.AutoToolTip = false;
            this._leftLayerBoxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._leftLayerBoxButton.Name = "_leftLayerBoxButton";
            // 
            // _leftMinimize
            // 
            resources.ApplyResources(this._leftMinimize, "_leftMinimize");
            this._leftMinimize.AutoToolTip = false;
            this._leftMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._leftMinimize.Name = "_leftMinimize";
            this._leftMinimize.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._leftMinimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // _leftHideAutomatically
            // 
            resources.ApplyResources(this._leftHideAutomatically, "_leftHideAutomatically");
            this._leftHideAutomatically.AutoToolTip = false;
            this._leftHideAutomatically.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._leftHideAutomatically.Name = "_leftHideAutomatically";
            this._leftHideAutomatically.Click += new System.EventHandler(this._HideAutomatically_Click);
            // 
            // _rightToolStrip
            // 
            this._rightToolStrip.AllowMerge = false;
            resources.ApplyResources(this._rightToolStrip, "_rightToolStrip");
            this._rightToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._rightToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._rightLayerBoxButton,
            this._rightMinimize,
            this._rightHideAutomatically});
            this._rightToolStrip.Name = "_rightToolStrip";
            this._rightToolStrip.MouseHover += new System.EventHandler(this.OnRightToolStripPanel_MouseHover);
            // 
            // _rightLayerBoxButton
            // 
            resources.ApplyResources(this._rightLayerBoxButton, "_rightLayerBoxButton");
            this._rightLayerBoxButton.AutoToolTip = false;
            this._rightLayerBoxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._rightLayerBoxButton.Name = "_rightLayerBoxButton";
            // 
            // _rightMinimize
            // 
            resources.ApplyResources(this._rightMinimize, "_rightMinimize");
            this._rightMinimize.AutoToolTip = false;
            this._rightMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._rightMinimize.Name = "_rightMinimize";
            this._rightMinimize.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this._rightMinimize.Click += new System.EventHandler(this.Minimize_Click);
            // 
            // _rightHideAutomatically
            // 
            resources.ApplyResources(this._rightHideAutomatically, "_rightHideAutomatically");
            this._rightHideAutomatically.AutoToolTip = false;
            this._rightHideAutomatically.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._rightHideAutomatically.Name = "_rightHideAutomatically";
            this._rightHideAutomatically.Click += new System.EventHandler(this._HideAutomatically_Click);
            // 
            // LayerBoxDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.DoActivation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = true;
            this.Name = "LayerBoxDialog";
            this.ShowInTaskbar = true;
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.ToolWindow;
            this.Activated += new System.EventHandler(this.LayerBoxDialog_Activated);
            this.Deactivate += new System.EventHandler(this.LayerBoxDialog_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LayerBoxDialog_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LayerBoxClosed);
            this.Load += new System.EventHandler(this.LayerBoxDialog_Load);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ContentPanel.ResumeLayout(false);
            this._container.LeftToolStripPanel.ResumeLayout(false);
            this._container.LeftToolStripPanel.PerformLayout();
            this._container.RightToolStripPanel.ResumeLayout(false);
            this._container.RightToolStripPanel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._leftToolStrip.ResumeLayout(false);
            this._leftToolStrip.PerformLayout();
            this._rightToolStrip.ResumeLayout(false);
            this._rightToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripContainer _container;
        private System.Windows.Forms.ToolStrip _leftToolStrip;
        private System.Windows.Forms.ToolStrip _rightToolStrip;
        private System.Windows.Forms.ToolStripButton _leftLayerBoxButton;
        private System.Windows.Forms.ToolStripButton _rightLayerBoxButton;
        private System.Windows.Forms.ToolStripButton _leftHideAutomatically;
        private System.Windows.Forms.ToolStripButton _rightMinimize;
        private System.Windows.Forms.ToolStripButton _rightHideAutomatically;
        private System.Windows.Forms.ToolStripButton _leftMinimize;
    }
}
