namespace Fensarex.StrakonDialogs
{
    partial class OneRequest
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneRequest));
            this._input = new Fensarex.DialogsBase.Controls.TextBox();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _input
            // 
            resources.ApplyResources(this._input, "_input");
            this._input.HideToolTip = false;
            this._input.Marked = false;
            this._input.Name = "_input";
            this._input.Validating += new System.ComponentModel.CancelEventHandler(this._input_Validating);
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._input);
            this._mainPanel.Name = "_mainPanel";
            // 
            // OneRequest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "OneRequest";
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Dialog;
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Fensarex.DialogsBase.Controls.TextBox _input;
        private System.Windows.Forms.Panel _mainPanel;
    }
}
