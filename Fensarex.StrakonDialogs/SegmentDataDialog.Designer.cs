namespace Fensarex.StrakonDialogs
{
    partial class SegmentDataDialog
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentDataDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._segmentInfo = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._show = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._currentSegment = new Fensarex.DialogsBase.RadioButtonColumn();
            this.HeaderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._scale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._visible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._segmentDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainPanel.Controls.Add(this._segmentInfo);
            this._mainPanel.Controls.Add(this._show);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _segmentInfo
            // 
            resources.ApplyResources(this._segmentInfo, "_segmentInfo");
            this._segmentInfo.Icon = Fensarex.Imagery.IconId20X20.Information;
            this._segmentInfo.Marked = false;
            this._segmentInfo.MaximumSize = new System.Drawing.Size(30, 30);
            this._segmentInfo.MinimumSize = new System.Drawing.Size(30, 30);
            this._segmentInfo.Name = "_segmentInfo";
            this._segmentInfo.Click += new System.EventHandler(this._segmentInfo_Click);
            // 
            // _show
            // 
            this._show.Icon = Fensarex.Imagery.IconId20X20.ShowHide;
            resources.ApplyResources(this._show, "_show");
            this._show.Marked = false;
            this._show.MaximumSize = new System.Drawing.Size(30, 30);
            this._show.MinimumSize = new System.Drawing.Size(30, 30);
            this._show.Name = "_show";
            this._show.Click += new System.EventHandler(this._show_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowUserToAddRows = false;
            this._dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._number,
            this._currentSegment,
            this.HeaderName,
            this._scale,
            this._visible});
            this._dataGridView.DataSource = this._segmentDataBindingSource;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
            this._dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this._dataGridView_CurrentCellDirtyStateChanged);
            this._dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._dataGridView_DataError);
            // 
            // _number
            // 
            this._number.DataPropertyName = "Number";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this._number.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this._number, "_number");
            this._number.Name = "_number";
            this._number.ReadOnly = true;
            // 
            // _currentSegment
            // 
            this._currentSegment.DataPropertyName = "CurrentSegmentBool";
            this._currentSegment.FillWeight = 10F;
            resources.ApplyResources(this._currentSegment, "_currentSegment");
            this._currentSegment.Name = "_currentSegment";
            this._currentSegment.OnlyCheckedVisible = true;
            this._currentSegment.ReadOnly = true;
            this._currentSegment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // HeaderName
            // 
            this.HeaderName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HeaderName.DataPropertyName = "Name";
            resources.ApplyResources(this.HeaderName, "HeaderName");
            this.HeaderName.MaxInputLength = 20;
            this.HeaderName.Name = "HeaderName";
            // 
            // _scale
            // 
            this._scale.DataPropertyName = "Scale";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this._scale.DefaultCellStyle = dataGridViewCellStyle2;
            this._scale.FillWeight = 20F;
            resources.ApplyResources(this._scale, "Scale");
            this._scale.Name = "Scale";
            // 
            // _visible
            // 
            this._visible.DataPropertyName = "Visible";
            resources.ApplyResources(this._visible, "_visible");
            this._visible.Name = "_visible";
            // 
            // _segmentDataBindingSource
            // 
            this._segmentDataBindingSource.DataSource = typeof(MySegment);
            // 
            // SegmentDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok_Cancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "SegmentDataDialog";
            this.Load += new System.EventHandler(this.SegmentDataDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._segmentDataBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private System.Windows.Forms.BindingSource _segmentDataBindingSource;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _show;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _segmentInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn _number;
        private Fensarex.DialogsBase.RadioButtonColumn _currentSegment;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeaderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _scale;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _visible;
    }
}
