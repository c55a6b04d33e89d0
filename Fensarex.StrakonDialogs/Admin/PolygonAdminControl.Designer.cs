namespace Fensarex.StrakonDialogs.Admin
{
  partial class PolygonAdminControl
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolygonAdminControl));
      this._optionButtonsPanel = new OptionButtonsPanel();
      this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
      this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // _optionButtonsPanel
      // 
      resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
      this._optionButtonsPanel.Name = "_optionButtonsPanel";
      // 
      // _dataGridViewFilter
      // 
      resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
      this._dataGridViewFilter.FilterImmediately = false;
      this._dataGridViewFilter.Name = "_dataGridViewFilter";
      this._dataGridViewFilter.ToolTip = "";
      // 
      // _dataGridView
      // 
      this._dataGridView.AllowAddRow = true;
      this._dataGridView.AllowPaste = true;
      this._dataGridView.AllowPrint = true;
      this._dataGridView.AllowUserToAddRows = false;
      this._dataGridView.AllowUserToDeleteRows = false;
      resources.ApplyResources(this._dataGridView, "_dataGridView");
      this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
      this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dataGridView.Name = "_dataGridView";
      this._dataGridView.QuestionOnDeleteRows = false;
      // 
      // PolygonAdminControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._dataGridView);
      this.Controls.Add(this._dataGridViewFilter);
      this.Controls.Add(this._optionButtonsPanel);
      this.Name = "PolygonAdminControl";
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
      this.ResumeLayout(false);
    }

    private OptionButtonsPanel _optionButtonsPanel;
    private Fensarex.DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
    private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
  }
}
