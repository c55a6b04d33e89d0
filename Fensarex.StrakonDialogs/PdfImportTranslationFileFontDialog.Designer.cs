namespace Fensarex.StrakonDialogs
{
    partial class PdfImportTranslationFileFontDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfImportTranslationFileFontDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._pdfFontNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._pdfFontName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._strakonFontName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._pdfFontNum,
            this._pdfFontName,
            this._strakonFontName});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            // 
            // _pdfFontNum
            // 
            resources.ApplyResources(this._pdfFontNum, "_pdfFontNum");
            this._pdfFontNum.Name = "_pdfFontNum";
            this._pdfFontNum.ReadOnly = true;
            // 
            // _pdfFontName
            // 
            resources.ApplyResources(this._pdfFontName, "_pdfFontName");
            this._pdfFontName.Name = "_pdfFontName";
            this._pdfFontName.ReadOnly = true;
            // 
            // _strakonFontName
            // 
            resources.ApplyResources(this._strakonFontName, "_strakonFontName");
            this._strakonFontName.Name = "_strakonFontName";
            // 
            // PdfImportTranslationFileFontDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "PdfImportTranslationFileFontDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _pdfFontNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn _pdfFontName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _strakonFontName;
    }
}
