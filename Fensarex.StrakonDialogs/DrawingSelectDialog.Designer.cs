namespace Fensarex.StrakonDialogs
{
    partial class DrawingSelectDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingSelectDialog));
            this._xFlowLayoutPanel = new Fensarex.DialogsBase.Controls.XFlowLayoutPanel();
            this.SuspendLayout();
            this._xFlowLayoutPanel.AllowTempMultiSelect = false;
            this._xFlowLayoutPanel.HScroll = false;
            resources.ApplyResources(this._xFlowLayoutPanel, "_xFlowLayoutPanel");
            this._xFlowLayoutPanel.Name = "_xFlowLayoutPanel";
            this._xFlowLayoutPanel.SelectionMode = Fensarex.DialogsBase.Controls.XFlowLayoutPanel.ElementSelectionModes.SelectImmediately;
            this._xFlowLayoutPanel.VScroll = false;
            // 
            // DrawingSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._xFlowLayoutPanel);
            this.DoActivation = false;
            this.Name = "DrawingSelectDialog";
            this.Load += new System.EventHandler(this.DrawingSelectDialog_Load);
            this.Controls.SetChildIndex(this._xFlowLayoutPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Fensarex.DialogsBase.Controls.XFlowLayoutPanel _xFlowLayoutPanel;
    }
}
