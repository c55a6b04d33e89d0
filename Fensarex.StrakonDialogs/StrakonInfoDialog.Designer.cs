namespace Fensarex.StrakonDialogs
{
    partial class StrakonInfoDialog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrakonInfoDialog));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            Fensarex.DialogsBase.Controls.Border border2 = new Fensarex.DialogsBase.Controls.Border();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._textBoxStrakonDrawing = new Fensarex.DialogsBase.Controls.StrakonTextBox();
            this._labelStrakonDrawing = new Fensarex.DialogsBase.Controls.Label();
            this._textBoxStrakonData = new Fensarex.DialogsBase.Controls.StrakonTextBox();
            this._textBoxStrakonExe = new Fensarex.DialogsBase.Controls.StrakonTextBox();
            this._labelStrakonData = new Fensarex.DialogsBase.Controls.Label();
            this._labelStrakonExe = new Fensarex.DialogsBase.Controls.Label();
            this._linkLabel2 = new System.Windows.Forms.LinkLabel();
            this._linkLabel1 = new System.Windows.Forms.LinkLabel();
            this._labelCopyright = new Fensarex.DialogsBase.Controls.Label();
            this._labelProduct = new Fensarex.DialogsBase.Controls.Label();
            this._pictureBoxIcon = new Fensarex.DialogsBase.Controls.PictureBox();
            this._pictureBoxSplash = new Fensarex.DialogsBase.Controls.PictureBox();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxSplash)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._textBoxStrakonDrawing);
            this._mainPanel.Controls.Add(this._labelStrakonDrawing);
            this._mainPanel.Controls.Add(this._textBoxStrakonData);
            this._mainPanel.Controls.Add(this._textBoxStrakonExe);
            this._mainPanel.Controls.Add(this._labelStrakonData);
            this._mainPanel.Controls.Add(this._labelStrakonExe);
            this._mainPanel.Controls.Add(this._linkLabel2);
            this._mainPanel.Controls.Add(this._linkLabel1);
            this._mainPanel.Controls.Add(this._labelCopyright);
            this._mainPanel.Controls.Add(this._labelProduct);
            this._mainPanel.Controls.Add(this._pictureBoxIcon);
            this._mainPanel.Controls.Add(this._pictureBoxSplash);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _textBoxStrakonDrawing
            // 
            this._textBoxStrakonDrawing.HideToolTip = false;
            resources.ApplyResources(this._textBoxStrakonDrawing, "_textBoxStrakonDrawing");
            this._textBoxStrakonDrawing.Marked = false;
            this._textBoxStrakonDrawing.Name = "_textBoxStrakonDrawing";
            this._textBoxStrakonDrawing.ReadOnly = true;
            // 
            // _labelStrakonDrawing
            // 
            resources.ApplyResources(this._labelStrakonDrawing, "_labelStrakonDrawing");
            this._labelStrakonDrawing.FixedSize = false;
            this._labelStrakonDrawing.Name = "_labelStrakonDrawing";
            // 
            // _textBoxStrakonData
            // 
            this._textBoxStrakonData.HideToolTip = false;
            resources.ApplyResources(this._textBoxStrakonData, "_textBoxStrakonData");
            this._textBoxStrakonData.Marked = false;
            this._textBoxStrakonData.Name = "_textBoxStrakonData";
            this._textBoxStrakonData.ReadOnly = true;
            // 
            // _textBoxStrakonExe
            // 
            this._textBoxStrakonExe.HideToolTip = false;
            resources.ApplyResources(this._textBoxStrakonExe, "_textBoxStrakonExe");
            this._textBoxStrakonExe.Marked = false;
            this._textBoxStrakonExe.Name = "_textBoxStrakonExe";
            this._textBoxStrakonExe.ReadOnly = true;
            // 
            // _labelStrakonData
            // 
            resources.ApplyResources(this._labelStrakonData, "_labelStrakonData");
            this._labelStrakonData.FixedSize = false;
            this._labelStrakonData.Name = "_labelStrakonData";
            // 
            // _labelStrakonExe
            // 
            resources.ApplyResources(this._labelStrakonExe, "_labelStrakonExe");
            this._labelStrakonExe.FixedSize = false;
            this._labelStrakonExe.Name = "_labelStrakonExe";
            // 
            // _linkLabel2
            // 
            resources.ApplyResources(this._linkLabel2, "_linkLabel2");
            this._linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this._linkLabel2.LinkColor = System.Drawing.Color.FromArgb(34, 101, 162);
            this._linkLabel2.Name = "_linkLabel2";
            this._linkLabel2.TabStop = true;
            this._linkLabel2.VisitedLinkColor = System.Drawing.Color.FromArgb(34, 101, 162);
            this._linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabel2_LinkClicked);
            // 
            // _linkLabel1
            // 
            resources.ApplyResources(this._linkLabel1, "_linkLabel1");
            this._linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this._linkLabel1.LinkColor = System.Drawing.Color.FromArgb(34, 101, 162);
            this._linkLabel1.Name = "_linkLabel1";
            this._linkLabel1.TabStop = true;
            this._linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(34, 101, 162);
            this._linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabe1_LinkClicked);
            // 
            // _labelCopyright
            // 
            resources.ApplyResources(this._labelCopyright, "_labelCopyright");
            this._labelCopyright.FixedSize = false;
            this._labelCopyright.Name = "_labelCopyright";
            // 
            // _labelProduct
            // 
            resources.ApplyResources(this._labelProduct, "_labelProduct");
            this._labelProduct.FixedSize = false;
            this._labelProduct.Name = "_labelProduct";
            // 
            // _pictureBoxIcon
            // 
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._pictureBoxIcon.Border = border1;
            this._pictureBoxIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pictureBoxIcon.FitImageToControl = false;
            this._pictureBoxIcon.Image = null;
            this._pictureBoxIcon.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._pictureBoxIcon, "_pictureBoxIcon");
            this._pictureBoxIcon.Marked = false;
            this._pictureBoxIcon.Name = "_pictureBoxIcon";
            this._pictureBoxIcon.ToolTip = "";
            // 
            // _pictureBoxSplash
            // 
            border2.Bottom = 1;
            border2.Left = 1;
            border2.Right = 1;
            border2.Top = 1;
            this._pictureBoxSplash.Border = border2;
            this._pictureBoxSplash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pictureBoxSplash.FitImageToControl = false;
            this._pictureBoxSplash.Image = null;
            this._pictureBoxSplash.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._pictureBoxSplash, "_pictureBoxSplash");
            this._pictureBoxSplash.Marked = false;
            this._pictureBoxSplash.Name = "_pictureBoxSplash";
            this._pictureBoxSplash.ToolTip = "";
            // 
            // StrakonInfoDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "StrakonInfoDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxSplash)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private System.Windows.Forms.LinkLabel _linkLabel2;
        private System.Windows.Forms.LinkLabel _linkLabel1;
        private Fensarex.DialogsBase.Controls.PictureBox _pictureBoxIcon;
        private Fensarex.DialogsBase.Controls.PictureBox _pictureBoxSplash;
        private Fensarex.DialogsBase.Controls.Label _labelCopyright;
        private Fensarex.DialogsBase.Controls.Label _labelProduct;
        private Fensarex.DialogsBase.Controls.Label _labelStrakonExe;
        private Fensarex.DialogsBase.Controls.Label _labelStrakonData;
        private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxStrakonExe;
        private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxStrakonData;
        private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxStrakonDrawing;
        private Fensarex.DialogsBase.Controls.Label _labelStrakonDrawing;
    }
}
