namespace Fensarex.StrakonDialogs
{
    partial class LinetypeDataDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.BindingSource lineTypeDataBindingSource;
        private System.Windows.Forms.PictureBox _propertyImage;
        private Fensarex.DialogsBase.Controls.StandardPictureBox _previewImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn imageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter3;
        private System.Windows.Forms.DataGridViewTextBoxColumn TextColumn;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinetypeDataDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._previewImage = new Fensarex.DialogsBase.Controls.StandardPictureBox();
            this._propertyImage = new System.Windows.Forms.PictureBox();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this.lineTypeDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.Parameter1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Parameter2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Parameter3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._previewImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._propertyImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTypeDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainPanel.Controls.Add(this._previewImage);
            this._mainPanel.Controls.Add(this._propertyImage);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _previewImage
            // 
            resources.ApplyResources(this._previewImage, "_previewImage");
            this._previewImage.BackColor = System.Drawing.Color.Transparent;
            this._previewImage.Name = "_previewImage";
            this._previewImage.TabStop = false;
            // 
            // _propertyImage
            // 
            resources.ApplyResources(this._propertyImage, "_propertyImage");
            this._propertyImage.BackColor = System.Drawing.Color.Transparent;
            this._propertyImage.Name = "_propertyImage";
            this._propertyImage.TabStop = false;
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            this._dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberDataGridViewTextBoxColumn,
            this.imageDataGridViewImageColumn,
            this.Parameter1,
            this.Parameter2,
            this.Parameter3,
            this.TextColumn});
            this._dataGridView.DataSource = this.lineTypeDataBindingSource;
            this._dataGridView.MultiSelect = false;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellContentClick);
            this._dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEndEdit);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.CurrentCellChanged += new System.EventHandler(this._dataGridView_CurrentCellChanged);
            this._dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._dataGridView_DataError);
            // 
            // lineTypeDataBindingSource
            // 
            this.lineTypeDataBindingSource.DataSource = typeof(LinetypeData);
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.numberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            this.numberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // imageDataGridViewImageColumn
            // 
            this.imageDataGridViewImageColumn.DataPropertyName = "Image";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            this.imageDataGridViewImageColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.imageDataGridViewImageColumn.HeaderText = Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv;
            this.imageDataGridViewImageColumn.Name = "imageDataGridViewImageColumn";
            this.imageDataGridViewImageColumn.ReadOnly = true;
            resources.ApplyResources(this.imageDataGridViewImageColumn, "imageDataGridViewImageColumn");
            // 
            // Parameter1
            // 
            this.Parameter1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Parameter1.DataPropertyName = "Parameter1";
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = "0";
            this.Parameter1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.Parameter1, "Parameter1");
            this.Parameter1.Name = "Parameter1";
            // 
            // Parameter2
            // 
            this.Parameter2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Parameter2.DataPropertyName = "Parameter2";
            dataGridViewCellStyle4.Format = "N1";
            dataGridViewCellStyle4.NullValue = null;
            this.Parameter2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Parameter2, "Parameter2");
            this.Parameter2.Name = "Parameter2";
            // 
            // Parameter3
            // 
            this.Parameter3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Parameter3.DataPropertyName = "Parameter3";
            dataGridViewCellStyle5.Format = "N1";
            dataGridViewCellStyle5.NullValue = null;
            this.Parameter3.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Parameter3, "Parameter3");
            this.Parameter3.Name = "Parameter3";
            // 
            // TextColumn
            // 
            this.TextColumn.DataPropertyName = "Text";
            resources.ApplyResources(this.TextColumn, "Text");
            this.TextColumn.Name = "Text";
            this.TextColumn.ReadOnly = true;
            // 
            // LinetypeDataDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "LinetypeDataDialog";
            this.Load += new System.EventHandler(this.LineTypeDataDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._previewImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._propertyImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTypeDataBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
