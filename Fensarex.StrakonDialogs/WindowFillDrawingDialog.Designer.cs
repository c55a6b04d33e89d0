namespace Fensarex.StrakonDialogs
{
    partial class WindowFillDrawingDialog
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowFillDrawingDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._openDrawingAdmin = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._openDrawing = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._newDrawing = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._drawingList = new System.Windows.Forms.ListBox();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this.label1);
            this._mainPanel.Controls.Add(this._openDrawingAdmin);
            this._mainPanel.Controls.Add(this._openDrawing);
            this._mainPanel.Controls.Add(this._newDrawing);
            this._mainPanel.Controls.Add(this._drawingList);
            this._mainPanel.Name = "_mainPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _openDrawingAdmin
            // 
            this._openDrawingAdmin.Icon = Fensarex.Imagery.IconId20X20.Organize;
            resources.ApplyResources(this._openDrawingAdmin, "_openDrawingAdmin");
            this._openDrawingAdmin.Name = "_openDrawingAdmin";
            this._openDrawingAdmin.Click += new System.EventHandler(this.OpenDrawingAdminClick);
            // 
            // _openDrawing
            // 
            this._openDrawing.Icon = Fensarex.Imagery.IconId20X20.OpenFile;
            resources.ApplyResources(this._openDrawing, "_openDrawing");
            this._openDrawing.Name = "_openDrawing";
            this._openDrawing.Click += new System.EventHandler(this.OpenDrawingClick);
            // 
            // _newDrawing
            // 
            resources.ApplyResources(this._newDrawing, "_newDrawing");
            this._newDrawing.Icon = Fensarex.Imagery.IconId20X20.CblLibrary;
            this._newDrawing.Name = "_newDrawing";
            this._newDrawing.Click += new System.EventHandler(this.NewDrawingClick);
            // 
            // _drawingList
            // 
            resources.ApplyResources(this._drawingList, "_drawingList");
            this._drawingList.FormattingEnabled = true;
            this._drawingList.Name = "_drawingList";
            // 
            // WindowFillDrawingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
            this.Controls.Add(this._mainPanel);
            this.Name = "WindowFillDrawingDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _newDrawing;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _openDrawingAdmin;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _openDrawing;
        private System.Windows.Forms.ListBox _drawingList;
        private System.Windows.Forms.Label label1;
    }
}
