/*
 * Lets the user edit the cost parameters for each diameter of one steel grade in a grid, working
 * on a copy of the caller's list. ShowSteelGradeCostsDialog clamps and converts the preselected
 * diameter, deep-copies the list and shows the dialog modally. The Load handler then binds the
 * copy to the grid, focuses the preselected row and locks the diameter column. CellValidating
 * cancels edits in the three cost columns that don't parse as a non-negative number. The OK
 * handler records the current row, and the copy and the 1-based row are written back to the
 * caller's ref arguments only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Label = System.Windows.Forms.Label;

namespace Fensarex.StrakonDialogs
{
  /// <summary>
  /// The Load handler reads the list and row index that ShowSteelGradeCostsDialog sets, so that
  /// method has to run before the dialog is shown.
  /// </summary>
  public class SteelGradeCostsDialog : Dialog
  {
    /// <summary>
    /// Holds copies of the caller's entries; the grid edits these, so the caller's list stays
    /// untouched until OK.
    /// </summary>
    private System.Collections.Generic.List<SteelGradeCosts> _SteelGradeCostsList;
    /// <summary>
    /// Row index shared across the dialog's life: set before showing, read on load to place focus,
    /// and overwritten on OK with the row that has focus.
    /// </summary>
    public int _selDiameter;

    public SteelGradeCostsDialog()
    {
      InitializeComponent();

      _okButton.Click += HandleOkButtonClick;      
      LayoutMainControl( _mainPanel );
    }

    public bool ShowSteelGradeCostsDialog(ref int preselDiameter, string steelGrade, ref List<SteelGradeCosts> steelCosts)
    {
      if (preselDiameter < 1)
      {
        preselDiameter = 1;
      }
      // preselDiameter is 1-based and _selDiameter is a 0-based row index. Values below 1 select
      // the first row; for example, 3 selects row 2. It must not exceed the list count, or the
      // Rows lookup on load throws.
      _selDiameter = preselDiameter -1;

      _steelGrade.Text = steelGrade;   
   
      // Each entry is copied into a new object because the bound grid writes edits into the
      // objects themselves; without the copy, Cancel would still change the caller's entries.
      _SteelGradeCostsList = steelCosts.ConvertAll(delegate(SteelGradeCosts c)
      {
        return new SteelGradeCosts(c.Diameter, c.Parameter1, c.Parameter2, c.Parameter3);
      });


      if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        steelCosts = _SteelGradeCostsList;
        // Converts the 0-based row back to the caller's 1-based numbering.
        preselDiameter = _selDiameter + 1;
        return true;
      }

      // On Cancel, steelCosts is unchanged, but preselDiameter may already have been raised to 1
      // by the clamp above.
      return false;
    }


    void SteelGradeCostsDialog_Load(object sender, EventArgs e)
    {
      // Binding the list directly means cell edits write straight into its SteelGradeCosts
      // objects.
      _dataGridView.DataSource = _SteelGradeCostsList;
      // Cells[1] is Parameter1, so focus starts on the first editable cost rather than on the
      // diameter.
      _dataGridView.CurrentCell = _dataGridView.Rows[_selDiameter].Cells[1];

      // Diameter is ReadOnly
      for (int i = 0; i < _SteelGradeCostsList.Count; i++)
      {
        _dataGridView.Rows[i].Cells[0].ReadOnly = true;
      }
    }

    private void HandleOkButtonClick( object sender, EventArgs e )
    {
      // Saving the focused row lets the caller pass it back next time, so the dialog reopens on
      // the same diameter.
      _selDiameter = _dataGridView.CurrentRow.Index;     
      this.DialogResult = DialogResult.OK;
    }

    private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // Only cells actually edited are checked; cells the user merely passes over are skipped.
      if (_dataGridView.CurrentCell.IsInEditMode)
      {
        //A textbox column
        if ((_dataGridView.Columns[e.ColumnIndex].Name == "Parameter1") ||
          (_dataGridView.Columns[e.ColumnIndex].Name == "Parameter2") ||
          (_dataGridView.Columns[e.ColumnIndex].Name == "Parameter3"))
        {
          double _value;
          if (!((double.TryParse(e.FormattedValue.ToString(),
            out _value))))
          {
            // Unparsable text is discarded and the cell reverts to its previous value.
            _dataGridView.CancelEdit();
            return;
          }
          // Zero passes; only values below zero are refused.
          if ((_value < 0) == true)
          {
            // Negative costs are rejected the same way.
            _dataGridView.CancelEdit();
            return;
          }
        }
      }
    }
  
  protected override void Dispose( bool disposing )
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SteelGradeCostsDialog));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this._mainPanel = new System.Windows.Forms.Panel();
      this._steelGrade = new System.Windows.Forms.Label();
      this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
      this.diameterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Parameter1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Parameter2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Parameter3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SteelGradeCostsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._mainPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SteelGradeCostsBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      resources.ApplyResources(this._mainPanel, "_mainPanel");
      this._mainPanel.BackColor = System.Drawing.Color.Transparent;
      this._mainPanel.Controls.Add(this._steelGrade);
      this._mainPanel.Controls.Add(this._dataGridView);
      this._mainPanel.Name = "_mainPanel";
      // 
      // _steelGrade
      // 
      this._steelGrade.BackColor = System.Drawing.Color.Transparent;
      this._steelGrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this._steelGrade, "_steelGrade");
      this._steelGrade.Name = "_steelGrade";
      // 
      // _dataGridView
      // 
      this._dataGridView.AllowAddRow = true;
      this._dataGridView.AllowPaste = true;
      this._dataGridView.AllowPrint = true;
      this._dataGridView.AllowUserToAddRows = false;
      this._dataGridView.AllowUserToDeleteRows = false;
      resources.ApplyResources(this._dataGridView, "_dataGridView");
      this._dataGridView.AutoGenerateColumns = false;
      this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
      this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.diameterDataGridViewTextBoxColumn,
            this.Parameter1,
            this.Parameter2,
            this.Parameter3});
      this._dataGridView.DataSource = this.SteelGradeCostsBindingSource;
      this._dataGridView.Name = "_dataGridView";
      this._dataGridView.QuestionOnDeleteRows = false;
      this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
      // 
      // diameterDataGridViewTextBoxColumn
      // 
      this.diameterDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.diameterDataGridViewTextBoxColumn.DataPropertyName = "Diameter";
      dataGridViewCellStyle1.Format = "N1";
      dataGridViewCellStyle1.NullValue = null;
      this.diameterDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
      resources.ApplyResources(this.diameterDataGridViewTextBoxColumn, "diameterDataGridViewTextBoxColumn");
      this.diameterDataGridViewTextBoxColumn.Name = "diameterDataGridViewTextBoxColumn";
      // 
      // Parameter1
      // 
      this.Parameter1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Parameter1.DataPropertyName = "Parameter1";
      dataGridViewCellStyle2.Format = "N2";
      dataGridViewCellStyle2.NullValue = "0";
      this.Parameter1.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.Parameter1, "Parameter1");
      this.Parameter1.Name = "Parameter1";
      // 
      // Parameter2
      // 
      this.Parameter2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Parameter2.DataPropertyName = "Parameter2";
      dataGridViewCellStyle3.Format = "N2";
      dataGridViewCellStyle3.NullValue = null;
      this.Parameter2.DefaultCellStyle = dataGridViewCellStyle3;
      resources.ApplyResources(this.Parameter2, "Parameter2");
      this.Parameter2.Name = "Parameter2";
      // 
      // Parameter3
      // 
      this.Parameter3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Parameter3.DataPropertyName = "Parameter3";
      dataGridViewCellStyle4.Format = "N2";
      dataGridViewCellStyle4.NullValue = null;
      this.Parameter3.DefaultCellStyle = dataGridViewCellStyle4;
      this.Parameter3.FillWeight = 120F;
      resources.ApplyResources(this.Parameter3, "Parameter3");
      this.Parameter3.Name = "Parameter3";
      // 
      // SteelGradeCostsBindingSource
      // 
      this.SteelGradeCostsBindingSource.DataSource = typeof(Fensarex.StrakonDialogs.SteelGradeCosts);
      // 
      // SteelGradeCostsDialog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok_Cancel;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this._mainPanel);
      this.DoActivation = false;
      this.Name = "SteelGradeCostsDialog";
      this.Load += new System.EventHandler(this.SteelGradeCostsDialog_Load);
      this.Controls.SetChildIndex(this._mainPanel, 0);
      this._mainPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SteelGradeCostsBindingSource)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    // Component variables
    private IContainer components;    
    private System.Windows.Forms.Panel _mainPanel;
    private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
    private BindingSource SteelGradeCostsBindingSource;
    private Label _steelGrade;
    private DataGridViewTextBoxColumn diameterDataGridViewTextBoxColumn;
    private DataGridViewTextBoxColumn Parameter1;
    private DataGridViewTextBoxColumn Parameter2;
    private DataGridViewTextBoxColumn Parameter3;    
  }

  #region SteelGradeCosts
  /// <summary>
  /// Property names must match the grid columns' DataPropertyName strings.
  /// </summary>
  public class SteelGradeCosts
  {
    // Private Fields
    private double _diameter;
    private double _parameter1;
    private double _parameter2;
    private double _parameter3;

    // Public Property
    public double Diameter
    {
      get { return _diameter; }
      set { _diameter = value; }
    }

    public double Parameter1
    {
      get { return _parameter1; }
      set { _parameter1 = value; }
    }

    public double Parameter2
    {
      get { return _parameter2; }
      set { _parameter2 = value; }
    }

    public double Parameter3
    {
      get { return _parameter3; }
      set { _parameter3 = value; }
    }

    /// <summary>
    /// ShowSteelGradeCostsDialog uses this to build the working copies field by field.
    /// </summary>
    public SteelGradeCosts(double diameter, double parameter1, double parameter2, double parameter3)
    {
      _diameter = diameter;
      _parameter1 = parameter1;
      _parameter2 = parameter2;
      _parameter3 = parameter3;
    }
  }
  #endregion
}
