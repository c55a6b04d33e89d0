namespace Fensarex.StrakonDialogs.Controls
{
    partial class HelpWindowPenDefinitionControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpWindowPenDefinitionControl));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._penNrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._penHelpWindowColorColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this._penScreenColorColumn = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this.imageColumnEmptyDefault1 = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this.imageColumnEmptyDefault2 = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._penNrColumn,
            this._penHelpWindowColorColumn,
            this._penScreenColorColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            // 
            // _penNrColumn
            // 
            resources.ApplyResources(this._penNrColumn, "_penNrColumn");
            this._penNrColumn.Name = "_penNrColumn";
            this._penNrColumn.ReadOnly = true;
            // 
            // _penHelpWindowColorColumn
            // 
            this._penHelpWindowColorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._penHelpWindowColorColumn, "_penHelpWindowColorColumn");
            this._penHelpWindowColorColumn.Name = "_penHelpWindowColorColumn";
            // 
            // _penScreenColorColumn
            // 
            this._penScreenColorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._penScreenColorColumn, "_penScreenColorColumn");
            this._penScreenColorColumn.Name = "_penScreenColorColumn";
            this._penScreenColorColumn.ReadOnly = true;
            // 
            // imageColumnEmptyDefault1
            // 
            this.imageColumnEmptyDefault1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.imageColumnEmptyDefault1, "imageColumnEmptyDefault1");
            this.imageColumnEmptyDefault1.Name = "imageColumnEmptyDefault1";
            // 
            // imageColumnEmptyDefault2
            // 
            this.imageColumnEmptyDefault2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.imageColumnEmptyDefault2, "imageColumnEmptyDefault2");
            this.imageColumnEmptyDefault2.Name = "imageColumnEmptyDefault2";
            this.imageColumnEmptyDefault2.ReadOnly = true;
            // 
            // HelpWindowPenDefinitionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "HelpWindowPenDefinitionControl";
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault imageColumnEmptyDefault1;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault imageColumnEmptyDefault2;
        private System.Windows.Forms.DataGridViewTextBoxColumn _penNrColumn;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault _penHelpWindowColorColumn;
        private Fensarex.DialogsBase.ImageColumnEmptyDefault _penScreenColorColumn;
    }
}
