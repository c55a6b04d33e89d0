namespace Fensarex.StrakonDialogs
{
    partial class SmallPrinterDialog
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallPrinterDialog));
            this._smallPrinterControl = new Fensarex.StrakonDialogs.Controls.SmallPrinterControl();
            this.SuspendLayout();
            // 
            // _smallPrinterControl
            // 
            resources.ApplyResources(this._smallPrinterControl, "_smallPrinterControl");
            this._smallPrinterControl.MinimumSize = new System.Drawing.Size(0, 110);
            this._smallPrinterControl.Name = "_smallPrinterControl";
            // 
            // SmallPrinterDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._smallPrinterControl);
            this.Name = "SmallPrinterDialog";
            this.Controls.SetChildIndex(this._smallPrinterControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Fensarex.StrakonDialogs.Controls.SmallPrinterControl _smallPrinterControl;
    }
}
