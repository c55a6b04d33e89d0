namespace Fensarex.StrakonDialogs
{
    partial class RtfEditorCubeViewDialog
    {
        private System.ComponentModel.IContainer components;
        private Fensarex.DialogsBase.Controls.RtfEditorCubeView rtfEditorCubeView1;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(RtfEditorCubeViewDialog));
            this.rtfEditorCubeView1=new Fensarex.DialogsBase.Controls.RtfEditorCubeView();
            this.SuspendLayout();
            // 
            // rtfEditorCubeView1
            // 
            resources.ApplyResources(this.rtfEditorCubeView1, "rtfEditorCubeView1");
            this.rtfEditorCubeView1.Name="rtfEditorCubeView1";
            this.rtfEditorCubeView1.RTfBackgroundColor=System.Drawing.SystemColors.Window;
            this.rtfEditorCubeView1.RTfForegroundColor=System.Drawing.Color.Black;
            // 
            // RtfEditorCubeViewDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rtfEditorCubeView1);
            this.DoActivation=false;
            this.Name="RtfEditorCubeViewDialog";
            this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.RtfEditorCubeViewDialog_FormClosing);
            this.Controls.SetChildIndex(this.rtfEditorCubeView1, 0);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
