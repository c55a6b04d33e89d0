namespace Fensarex.StrakonDialogs
{
  partial class DummyDialog
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    private void InitializeComponent ()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (DummyDialog));
      this.SuspendLayout ();
      resources.ApplyResources (this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "DummyDialog";
      this.Opacity = 0D;
      this.Shown += new System.EventHandler (this.DummyDialog_Shown);
      this.ResumeLayout (false);
      this.PerformLayout ();
    }
  }
}
