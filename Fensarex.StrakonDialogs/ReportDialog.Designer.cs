namespace Fensarex.StrakonDialogs
{
    partial class ReportDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.RichTextBox _textBox;
        private System.Windows.Forms.ProgressBar _progressBar;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._textBox = new System.Windows.Forms.RichTextBox();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._progressBar);
            this._mainPanel.Controls.Add(this._textBox);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _progressBar
            // 
            resources.ApplyResources(this._progressBar, "_progressBar");
            this._progressBar.Name = "_progressBar";
            this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this._progressBar.Value = 50;
            // 
            // _textBox
            // 
            this._textBox.AcceptsTab = true;
            resources.ApplyResources(this._textBox, "_textBox");
            this._textBox.Name = "_textBox";
            this._textBox.Text = Strings.MeshCreate_HeaderImage;
            // 
            // ReportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok;
            this.Controls.Add(this._mainPanel);
            this.Name = "ReportDialog";
            this.Load += new System.EventHandler(this.ReportDialog_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReportDialog_KeyPress);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
