/*
 * Shows reinforcement costs in an OK-only dialog with a read-only, unsortable grid. The
 * constructor adds three columns and appends the bar, mat and spacer blocks, then a total block
 * from GenerateSum. It then sizes the grid and its panel to fit the rows and columns before
 * passing the panel to the base layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	public class CostEstimateDialog : Fensarex.DialogsBase.Dialog
	{
		private System.Windows.Forms.DataGridView _dataGrid;

		private System.Windows.Forms.Panel _mainPanel;


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostEstimateDialog));
			_mainPanel = new System.Windows.Forms.Panel();
			_dataGrid = new System.Windows.Forms.DataGridView();
			_mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_dataGrid)).BeginInit();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(_mainPanel, "_mainPanel");
			_mainPanel.Controls.Add(_dataGrid);
			_mainPanel.Name = "_mainPanel";
			// 
			// _dataGrid
			// 
			_dataGrid.AllowUserToAddRows = false;
			_dataGrid.AllowUserToDeleteRows = false;
			_dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(_dataGrid, "_dataGrid");
			_dataGrid.Name = "_dataGrid";
			_dataGrid.ReadOnly = true;
			// 
			// CostEstimateDialog
			// 
			resources.ApplyResources(this, "$this");

			Controls.Add(this._mainPanel);
			Name = "CostEstimateDialog";

			Controls.SetChildIndex(this._mainPanel, 0);
			
			_mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(_dataGrid)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public CostEstimateDialog(CostEstimateData data)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			_buttonStyle = ButtonStyle.OKOnly;
			ButtonSet = StandardButtonSets.OKOnly;

			this._okButton.Click += new EventHandler(HandleOkButtonClick);

			this.Text = Strings.ReinforcementCosts;


			_dataGrid.Columns.Add("Category", Strings.Reinforcement);
			_dataGrid.Columns.Add("Item", Strings.TypeOfCosts);
			_dataGrid.Columns.Add("Value", Strings.Costs);
			_dataGrid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			data._steelbars.ToDataGridView(Strings.SteelBarReinforcement, Strings.SteelbarCostsTotal, true, ref _dataGrid);

			// Each blank row separates two cost blocks.
			_dataGrid.Rows.Add();
			data._mats.ToDataGridView(Strings.MatsReinforcement, Strings.MatsCostsTotal, true, ref _dataGrid);

			_dataGrid.Rows.Add();
			data._spacer.ToDataGridView(Strings.Spacer, Strings.SpacerCostsTotal, false, ref _dataGrid);

			_dataGrid.Rows.Add();
			data.GenerateSum().ToDataGridView(Strings.ReinforcementTotal, Strings.ReinforcementCostsTotal, true, ref _dataGrid);

			_dataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			_dataGrid.AllowUserToResizeColumns = false;
			_dataGrid.AllowUserToResizeRows = false;

			foreach (DataGridViewColumn column in _dataGrid.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			}

			_dataGrid.AutoResizeRows();
			_dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			_dataGrid.CreateGraphics();


			// Width and height add the auto-sized columns or rows to the header size plus 2
			// pixels. Grid and panel are fixed at least to that size, and only afterwards does the
			// Item column take spare width.
			int wi = 2 + _dataGrid.RowHeadersWidth;
			foreach (DataGridViewColumn column in _dataGrid.Columns)
			{
				wi += column.Width;
			}

			int he = 2 + _dataGrid.ColumnHeadersHeight;
			foreach (DataGridViewRow row in _dataGrid.Rows)
			{
				he += row.Height;
			}

			_mainPanel.Anchor = AnchorStyles.None;

			_mainPanel.Size = new Size(wi, he);
			_dataGrid.MinimumSize = new Size(wi, he);
			_dataGrid.Size = _dataGrid.MinimumSize;
			_mainPanel.MinimumSize = _dataGrid.MinimumSize;

			_dataGrid.Columns["Item"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


			LayoutMainControl(_mainPanel);
		}

		/// <summary>
		/// Fills the given length with zeros and puts a dot three places from the end, leaving two
		/// decimals. For example, 6 gives "000.00".
		/// </summary>
		private string CreteWidgetMask(int digits)
		{
			System.Text.StringBuilder mask = new System.Text.StringBuilder(digits);
			for (int i = digits; i != 0; i--) mask.Append('0');
			mask[digits - 3] = '.';
			return mask.ToString();
		}

		/// <summary>
		/// Sets OK as the result before closing, so the caller sees the dialog as accepted.
		/// </summary>
		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
