using System.Windows.Forms;
namespace Fensarex.StrakonDialogs
{
    partial class ViewerModeDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.Label _mainText;
        private Fensarex.DialogsBase.Controls.RadioButton _radioButtonViewer;
        private Fensarex.DialogsBase.Controls.RadioButton _radioButtonModule;
        private Fensarex.DialogsBase.Controls.CheckBox _checkBox1;
        private Fensarex.DialogsBase.Controls.RadioButton _radioButtonDongle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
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
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ViewerModeDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._radioButtonDongle = new Fensarex.DialogsBase.Controls.RadioButton();
            this._checkBox1 = new Fensarex.DialogsBase.Controls.CheckBox();
            this._mainText = new Fensarex.DialogsBase.Controls.Label();
            this._radioButtonViewer = new Fensarex.DialogsBase.Controls.RadioButton();
            this._radioButtonModule = new Fensarex.DialogsBase.Controls.RadioButton();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._radioButtonDongle);
            this._mainPanel.Controls.Add(this._checkBox1);
            this._mainPanel.Controls.Add(this._mainText);
            this._mainPanel.Controls.Add(this._radioButtonViewer);
            this._mainPanel.Controls.Add(this._radioButtonModule);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _radioButtonDongle
            // 
            resources.ApplyResources(this._radioButtonDongle, "_radioButtonDongle");
            this._radioButtonDongle.Name = "_radioButtonDongle";
            this._radioButtonDongle.TabStop = true;
            this._radioButtonDongle.Tag = "2";
            this._radioButtonDongle.UseVisualStyleBackColor = true;
            this._radioButtonDongle.CheckedChanged += new System.EventHandler(this._radioButtonDongle_CheckedChanged);
            // 
            // _checkBox1
            // 
            resources.ApplyResources(this._checkBox1, "_checkBox1");
            this._checkBox1.Marked = false;
            this._checkBox1.Name = "_checkBox1";
            this._checkBox1.UseVisualStyleBackColor = true;
            // 
            // _mainText
            // 
            resources.ApplyResources(this._mainText, "_mainText");
            this._mainText.FixedSize = false;
            this._mainText.Name = "_mainText";
            // 
            // _radioButtonViewer
            // 
            resources.ApplyResources(this._radioButtonViewer, "_radioButtonViewer");
            this._radioButtonViewer.Name = "_radioButtonViewer";
            this._radioButtonViewer.TabStop = true;
            this._radioButtonViewer.Tag = "3";
            this._radioButtonViewer.UseVisualStyleBackColor = true;
            this._radioButtonViewer.CheckedChanged += new System.EventHandler(this._radioButtonViewer_CheckedChanged);
            // 
            // _radioButtonModule
            // 
            resources.ApplyResources(this._radioButtonModule, "_radioButtonModule");
            this._radioButtonModule.Name = "_radioButtonModule";
            this._radioButtonModule.TabStop = true;
            this._radioButtonModule.Tag = "1";
            this._radioButtonModule.UseVisualStyleBackColor = true;
            this._radioButtonModule.CheckedChanged += new System.EventHandler(this._radioButtonModule_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Cancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ViewerModeDialog";
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Dialog;
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
