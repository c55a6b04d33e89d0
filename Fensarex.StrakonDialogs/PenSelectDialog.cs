/*
 * Shows a borderless pick list of pens with their weights and colors and returns the pen the user
 * clicks or confirms with Return. The static ShowDialog creates the dialog, and the constructor
 * clamps the preselected pen and builds the rows through PenData.MakeList. The Load handler binds
 * those rows, selects the start row, locks the list, paints the color cells and sets up the
 * filter. The choice goes into a static field that ShowDialog reads back after an OK close; Escape
 * closes with Cancel. Filter choices are kept in the dialog settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
	public class PenSelectDialog : Dialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn _pen;
		private System.Windows.Forms.DataGridViewTextBoxColumn _weight;
		private System.Windows.Forms.DataGridViewTextBoxColumn _color;
      private DataGridViewFilter _dataGridViewFilter;

    #region Properties
    private SortableBindingList<PenData> _penList;
    private int _nploPenNumber;

    /// <summary>
    /// Because the field is static, it is shared by all instances and keeps the last choice between
    /// calls.
    /// </summary>
    private static int _selectedPenNumber;
    #endregion

    #region Constructor
    public PenSelectDialog(int nploPenNumber, List<double> penWeight, List<int> penColor, int selectedPenNumber)
		{
		   _nploPenNumber = nploPenNumber;

         // Out-of-range numbers fall back to pen 1, which keeps the row index used in Load valid;
         // for example, both 0 and Count+1 give 1.
         if ( selectedPenNumber > 0 && selectedPenNumber <= penWeight.Count ) _selectedPenNumber = selectedPenNumber;
         else                                                                 _selectedPenNumber = 1;

			_penList = new SortableBindingList<PenData>();
			_penList = PenData.MakeList(_nploPenNumber, penWeight, penColor);

		   InitializeComponent();

         // Open this dialog as StrakonControl
         LayoutMainControl(_mainPanel );

         // Define the focus control. This control receives the focus if user click "Display" or "Display" and "Hide" button.
         AutoFocusControl = _dataGridViewFilter.TextBox; 
      }

    /// <summary>
    /// Load runs after InitializeComponent, so the designer columns exist when the data source is
    /// replaced and the rows are styled.
    /// </summary>
    private void PenSelectDialog_Load(object sender, EventArgs e)
    {
       _dataGridView.DataSource = _penList;

       // select row
       _dataGridView.CurrentCell = _dataGridView.Rows[_selectedPenNumber - 1].Cells[_pen.Index];

       // single line selection
       _dataGridView.MultiSelect = false;

       _dataGridView.AllowUserToResizeRows = false;

       _penList.AllowNew = false;
       _penList.AllowRemove = false;
       // The list is locked here rather than in MakeList, which makes the grid a read-only pick
       // list.
       _penList.AllowEdit = false;

       _dataGridView.CellClick += _dataGridView_CellClick;
       KeyDown += PenSelectDialog_KeyDown;

       ((BindingList<PenData>)_dataGridView.DataSource).ListChanged += PenSelectDialog_ListChanged;

       // Colors are cell styles, not bound data, so they are set row by row and must be set again
       // whenever the rows are rebuilt.
       for (int i = 0; i < _penList.Count; i++)
       {
          // set the colors for the onscreendisplay
          _dataGridView.Rows[i].Cells[_color.Index].Style.BackColor = StrakonColor.ColorFromBgr(_penList[i].ColorInt);
          _dataGridView.Rows[i].Cells[_color.Index].Style.SelectionBackColor = StrakonColor.ColorFromBgr(_penList[i].ColorInt);

       }

       _dataGridViewFilter.SetDataGridViewAndRows( _dataGridView, null );
       DefineFilters();
    }
    #endregion

		#region Private Methods

    private void PenSelectDialog_ListChanged(object sender, ListChangedEventArgs e)
    {
       // A Reset means the rows may now show other items, so the color styles are reapplied by row
       // index from _penList.
       if (e.ListChangedType == ListChangedType.Reset)
       {
          // set the colors for the onscreendisplay
          for (int i = 0; i < _dataGridView.Rows.Count; i++)
          {
             Color c = StrakonColor.ColorFromBgr(_penList[i].ColorInt);
             _dataGridView.Rows[i].Cells[_color.Index].Style.BackColor = c;
             _dataGridView.Rows[i].Cells[_color.Index].Style.SelectionBackColor = c;
          }
       }
    }

    private void PenSelectDialog_KeyDown(object sender, KeyEventArgs e)
    {
       // Return accepted
       if (e.KeyCode == Keys.Return)
       {
          // Full-row selection makes the current row the selected one. Its PenNumber is used
          // rather than its label, so the NPLO row still returns a number.
          _selectedPenNumber = _penList[_dataGridView.SelectedRows[0].Index].PenNumber;
          DialogResult = DialogResult.OK;
       }
    }

    private void PenSelectDialog_KeyPress(object sender, KeyPressEventArgs e)
    {
       // Escape key accepted
       if (e.KeyChar == 27)
       {
          // Handled stops any further processing of the Escape key.
          DialogResult = DialogResult.Cancel;
          e.Handled = true;
       }
    }

    private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
       // A click in any cell picks that row and closes the dialog at once.
       _selectedPenNumber = _penList[e.RowIndex].PenNumber;
       DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Filtering is offered on the pen label and weight columns; the color column has no text to
    /// filter on.
    /// </summary>
    private void DefineFilters()
    {
       List<GridFilter> filters = new List<GridFilter>();

       // All columns
       filters.Add(new GridFilter(_dataGridView.Columns[0].HeaderText, _dataGridView.Columns[0].HeaderText, new[] { 0 }));
       filters.Add(new GridFilter(_dataGridView.Columns[1].HeaderText, _dataGridView.Columns[1].HeaderText, new[] { 1 }));


       _dataGridViewFilter.SetFilters(filters);
       _dataGridViewFilter.UpdateMenuItemsCheckedState();
    }
    #endregion

    #region Load / Save Settings

    protected override void LoadSettings(Settings settings)
    {
       base.LoadSettings(settings);

       // Load last Filters
       if (settings.GetChild("GridFilter") != null)
       {
          ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
       }
       else
       {
         // When no stored filters exist, both text columns are selected and filtering runs while
         // typing.
         int[] cols = { 0, 1 };   // Pen, Weight
          _dataGridViewFilter.SetSelectedFilterNumbers(cols);
          _dataGridViewFilter.FilterImmediately = true;
       }
       ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);

    }

    protected override void SaveSettings(Settings settings)
    {
       // Filter state is written before the base settings.
       ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
       base.SaveSettings(settings);
    }


    #endregion

    #region Show Dialog

    /// <summary>
    /// Returns true and updates selectedPenNumber only on OK; on cancel the caller's value is left
    /// unchanged.
    /// </summary>
    public static bool ShowDialog(int nploPenNumber, List<double> penWeight, List<int> penColor, ref int selectedPenNumber)
    {
       // Create and show the dialog
       PenSelectDialog dialog = new PenSelectDialog(nploPenNumber, penWeight, penColor, selectedPenNumber);

       if (dialog.ShowDialog() == DialogResult.OK)
       {
          selectedPenNumber = _selectedPenNumber;
          return true;
       }

       return false;
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Columns are defined here with AutoGenerateColumns off, and each is bound to a PenData
		/// property by name. KeyPress is wired here, while KeyDown and CellClick are added in Load.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PenSelectDialog));
            System.Windows.Forms.BindingSource _dataGridViewBindingSource;
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._pen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            _dataGridViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(_dataGridViewBindingSource)).BeginInit();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _dataGridViewBindingSource
            // 
            _dataGridViewBindingSource.DataSource = typeof(Fensarex.StrakonDialogs.PenData);
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.ColumnHeadersVisible = false;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._pen,
            this._weight,
            this._color});
            this._dataGridView.DataSource = _dataGridViewBindingSource;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.RowHeadersVisible = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // _pen
            // 
            this._pen.DataPropertyName = "Pen";
            this._pen.FillWeight = 20F;
            resources.ApplyResources(this._pen, "_pen");
            this._pen.Name = "_pen";
            // 
            // _weight
            // 
            this._weight.DataPropertyName = "Weight";
            this._weight.FillWeight = 30F;
            resources.ApplyResources(this._weight, "_weight");
            this._weight.Name = "_weight";
            // 
            // _color
            // 
            this._color.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._color.DataPropertyName = "Color";
            this._color.FillWeight = 70F;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.ReadOnly = true;
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "Stiftefilter";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "PenSelectDialog";
            this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.UtilityWindow | Fensarex.StrakonUtil.WindowStyle.NoBorder;
            this.Load += new System.EventHandler(this.PenSelectDialog_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PenSelectDialog_KeyPress);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(_dataGridViewBindingSource)).EndInit();
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
