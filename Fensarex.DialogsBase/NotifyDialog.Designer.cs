using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using System.ComponentModel;
using System.Windows.Forms;
using CheckBox = System.Windows.Forms.CheckBox;

namespace Fensarex.DialogsBase
{
    partial class NotifyDialog
	{
		System.ComponentModel.IContainer components;
		private Panel _textPanel;
		private CheckBox _infoCheckbox;
		private IconButtonLarge _buttonOnTop;
		private CheckBox _infoCheckbox2;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NotifyDialog));
            this._textPanel = new System.Windows.Forms.Panel();
            this._buttonOnTop = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._infoCheckbox = new System.Windows.Forms.CheckBox();
            this._infoCheckbox2 = new System.Windows.Forms.CheckBox();
            this._textPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _textPanel
            // 
            resources.ApplyResources(this._textPanel, "_textPanel");
            this._textPanel.BackColor = System.Drawing.Color.Transparent;
            this._textPanel.Controls.Add(this._infoCheckbox2);
            this._textPanel.Controls.Add(this._buttonOnTop);
            this._textPanel.Controls.Add(this._infoCheckbox);
            this._textPanel.Name = "_textPanel";
            // 
            // _buttonOnTop
            // 
            resources.ApplyResources(this._buttonOnTop, "_buttonOnTop");
            this._buttonOnTop.Icon = Fensarex.Imagery.IconId20X20.DialogWithToolbar;
            this._buttonOnTop.Marked = false;
            this._buttonOnTop.Name = "_buttonOnTop";
            this._buttonOnTop.UseVisualStyleBackColor = true;
            this._buttonOnTop.Click += new System.EventHandler(this._buttonOnTop_Click);
            // 
            // _infoCheckbox
            // 
            resources.ApplyResources(this._infoCheckbox, "_infoCheckbox");
            this._infoCheckbox.Name = "_infoCheckbox";
            this._infoCheckbox.UseVisualStyleBackColor = true;
            this._infoCheckbox.CheckedChanged += new System.EventHandler(this._infoCheckbox_CheckedChanged);
            // 
            // _infoCheckbox2
            // 
            resources.ApplyResources(this._infoCheckbox2, "_infoCheckbox2");
            this._infoCheckbox2.Name = "_infoCheckbox2";
            this._infoCheckbox2.UseVisualStyleBackColor = true;
            this._infoCheckbox2.CheckedChanged += new System.EventHandler(this._infoCheckbox2_CheckedChanged);
            // 
            // NotifyDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textPanel);
            this.DoActivation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NotifyDialog";
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Tool;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotifyDialog_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NotifyDialog_KeyPress);
            this.Controls.SetChildIndex(this._textPanel, 0);
            this._textPanel.ResumeLayout(false);
            this._textPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
