namespace Fensarex.StrakonDialogs
{
  partial class StrakonHotlineDialog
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrakonHotlineDialog));
      this._splitter = new System.Windows.Forms.SplitContainer();
      this._textBox = new System.Windows.Forms.RichTextBox();
      this._linkLabel4 = new System.Windows.Forms.LinkLabel();
      this._linkLabel1 = new System.Windows.Forms.LinkLabel();
      this._linkLabel3 = new System.Windows.Forms.LinkLabel();
      this._linkLabel2 = new System.Windows.Forms.LinkLabel();
      ((System.ComponentModel.ISupportInitialize)(this._splitter)).BeginInit();
      this._splitter.Panel1.SuspendLayout();
      this._splitter.Panel2.SuspendLayout();
      this._splitter.SuspendLayout();
      this.SuspendLayout();
      // 
      // _splitter
      // 
      resources.ApplyResources(this._splitter, "_splitter");
      this._splitter.Name = "_splitter";
      // 
      // _splitter.Panel1
      // 
      this._splitter.Panel1.Controls.Add(this._textBox);
      // 
      // _splitter.Panel2
      // 
      this._splitter.Panel2.Controls.Add(this._linkLabel4);
      this._splitter.Panel2.Controls.Add(this._linkLabel1);
      this._splitter.Panel2.Controls.Add(this._linkLabel3);
      this._splitter.Panel2.Controls.Add(this._linkLabel2);
      // 
      // _textBox
      // 
      resources.ApplyResources(this._textBox, "_textBox");
      this._textBox.MinimumSize = new System.Drawing.Size(20, 20);
      this._textBox.Name = "_textBox";
      this._textBox.ReadOnly = true;
      this._textBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.TextBox_LinkClicked);
      // 
      // _linkLabel4
      // 
      resources.ApplyResources(this._linkLabel4, "_linkLabel4");
      this._linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this._linkLabel4.Name = "_linkLabel4";
      this._linkLabel4.TabStop = true;
      this._linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel4_LinkClicked);
      // 
      // _linkLabel1
      // 
      resources.ApplyResources(this._linkLabel1, "_linkLabel1");
      this._linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this._linkLabel1.Name = "_linkLabel1";
      this._linkLabel1.TabStop = true;
      this._linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabe1_LinkClicked);
      // 
      // _linkLabel3
      // 
      resources.ApplyResources(this._linkLabel3, "_linkLabel3");
      this._linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this._linkLabel3.Name = "_linkLabel3";
      this._linkLabel3.TabStop = true;
      this._linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel3_LinkClicked);
      // 
      // _linkLabel2
      // 
      resources.ApplyResources(this._linkLabel2, "_linkLabel2");
      this._linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this._linkLabel2.Name = "_linkLabel2";
      this._linkLabel2.TabStop = true;
      this._linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);
      // 
      // StrakonHotlineDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok;
      this.Controls.Add(this._splitter);
      this.DoActivation = false;
      this.Name = "StrakonHotlineDialog";
      this.Controls.SetChildIndex(this._splitter, 0);
      this._splitter.Panel1.ResumeLayout(false);
      this._splitter.Panel1.PerformLayout();
      this._splitter.Panel2.ResumeLayout(false);
      this._splitter.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._splitter)).EndInit();
      this._splitter.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.SplitContainer _splitter;
    private System.Windows.Forms.RichTextBox _textBox;
    private System.Windows.Forms.LinkLabel _linkLabel4;
    private System.Windows.Forms.LinkLabel _linkLabel1;
    private System.Windows.Forms.LinkLabel _linkLabel3;
    private System.Windows.Forms.LinkLabel _linkLabel2;
  }
}
