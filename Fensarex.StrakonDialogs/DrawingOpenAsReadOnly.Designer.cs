namespace Fensarex.StrakonDialogs
{
    partial class DrawingOpenAsReadOnly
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingOpenAsReadOnly));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._asReadonly = new Fensarex.DialogsBase.Controls.RadioButton();
            this._asCopy = new Fensarex.DialogsBase.Controls.RadioButton();
            this._howToOpen = new Fensarex.DialogsBase.Controls.Label();
            this._user = new Fensarex.DialogsBase.Controls.Label();
            this._drawingName = new Fensarex.DialogsBase.Controls.Label();
            this._inEditMode = new Fensarex.DialogsBase.Controls.Label();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._asReadonly);
            this._mainPanel.Controls.Add(this._asCopy);
            this._mainPanel.Controls.Add(this._howToOpen);
            this._mainPanel.Controls.Add(this._user);
            this._mainPanel.Controls.Add(this._drawingName);
            this._mainPanel.Controls.Add(this._inEditMode);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _asReadonly
            // 
            resources.ApplyResources(this._asReadonly, "_asReadonly");
            this._asReadonly.Name = "_asReadonly";
            this._asReadonly.UseVisualStyleBackColor = true;
            // 
            // _asCopy
            // 
            resources.ApplyResources(this._asCopy, "_asCopy");
            this._asCopy.Checked = true;
            this._asCopy.Name = "_asCopy";
            this._asCopy.TabStop = true;
            this._asCopy.UseVisualStyleBackColor = true;
            // 
            // _howToOpen
            // 
            resources.ApplyResources(this._howToOpen, "_howToOpen");
            this._howToOpen.FixedSize = false;
            this._howToOpen.Name = "_howToOpen";
            // 
            // _user
            // 
            resources.ApplyResources(this._user, "_user");
            this._user.FixedSize = true;
            this._user.MinimumSize = new System.Drawing.Size(370, 0);
            this._user.Name = "_user";
            // 
            // _drawingName
            // 
            resources.ApplyResources(this._drawingName, "_drawingName");
            this._drawingName.FixedSize = true;
            this._drawingName.MinimumSize = new System.Drawing.Size(370, 0);
            this._drawingName.Name = "_drawingName";
            // 
            // _inEditMode
            // 
            resources.ApplyResources(this._inEditMode, "_inEditMode");
            this._inEditMode.FixedSize = false;
            this._inEditMode.Name = "_inEditMode";
            // 
            // DrawingOpenAsReadOnly
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok_Cancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DrawingOpenAsReadOnly";
            this.ShowLogo = false;
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.QuestionDialog;
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.Label _howToOpen;
        private Fensarex.DialogsBase.Controls.Label _user;
        private Fensarex.DialogsBase.Controls.Label _drawingName;
        private Fensarex.DialogsBase.Controls.Label _inEditMode;
        private Fensarex.DialogsBase.Controls.RadioButton _asReadonly;
        private Fensarex.DialogsBase.Controls.RadioButton _asCopy;
    }
}
