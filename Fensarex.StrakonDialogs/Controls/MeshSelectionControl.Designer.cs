namespace Fensarex.StrakonDialogs.Controls
{
  partial class MeshSelectionControl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // _dataGridView
      // 
      this._dataGridView.AllowAddRow = false;
      this._dataGridView.AllowPaste = true;
      this._dataGridView.AllowPrint = true;
      this._dataGridView.AllowUserToAddRows = false;
      this._dataGridView.AllowUserToDeleteRows = false;
      this._dataGridView.AllowUserToResizeRows = false;
      this._dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this._dataGridView.BehaviorOnEnter = default(Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter);
      this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dataGridView.Location = new System.Drawing.Point(3, 3);
      this._dataGridView.Name = "_dataGridView";
      this._dataGridView.QuestionOnDeleteRows = false;
      this._dataGridView.Size = new System.Drawing.Size(369, 250);
      this._dataGridView.TabIndex = 0;
      this._dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellDoubleClick);
      this._dataGridView.SelectionChanged += new System.EventHandler(this._dataGridView_SelectionChanged);
      // 
      // MeshSelectionControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this._dataGridView);
      this.Name = "MeshSelectionControl";
      this.Size = new System.Drawing.Size(375, 256);
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
  }
}
