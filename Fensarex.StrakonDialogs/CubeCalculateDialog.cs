/*
 * Shows a caller-supplied list of material rows in a grid and appends a totals row to that same
 * list when the form loads. Each selection change writes the volume and weight sums of the
 * selected rows into the totals row. ShowCubeCalculateDialog must hand over the list before the
 * form shows, since the Load handler reads it. After an OK close, everything from the totals row
 * on is cut from the caller's list. The extra button sends the selected sums to
 * Strakon.SetDrawingDataVolumeAndWeight and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Shows material volumes and weights and sums them up for the selected rows.
	/// </summary>
	public class CubeCalculateDialog : Dialog
	{
		/// <summary>
		/// The caller's list, bound to the grid as it is; the dialog adds its totals row to this
		/// list.
		/// </summary>
		List <CubeCalculate> _cubeCalculateList;
		private DialogsBase.Controls.Button _totalsToDrawingData;
		/// <summary>
		/// Equals the number of data rows at load; it stays 0 until then.
		/// </summary>
		private int _totalsRowIndex;
		/// <summary>
		/// Set while HandleSelectionChanged changes the selection itself.
		/// </summary>
		bool _inSelectionChanged;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _mainPanel;
		private DialogsBase.Controls.DataGridView _dataGridView;
		private System.Windows.Forms.BindingSource CubeCalculateBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn _materialGroupColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _materialColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _descriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _volumeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _weightColumn;

		public CubeCalculateDialog()
		{
			InitializeComponent();

			// The button is added next to the standard Ok button, and the tooltip is given to it
			// only.
			_totalsToDrawingData = AddButton(CubeCalculateDialogStrings.TotalsToDrawingData);
			_okButton.Click += HandleOkButtonClick;
			_totalsToDrawingData.Click += HandleTotalsToDrawingData;
			_dataGridView.SelectionChanged += HandleSelectionChanged;

			ToolTip tt = new ToolTip();
			tt.ShowAlways = true;
			tt.SetToolTip(_totalsToDrawingData, CubeCalculateDialogStrings.TotalsToDrawingDataTooltip);

			LayoutMainControl(_mainPanel);
			AutoFocusControl = _dataGridView;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CubeCalculateDialog));
			System.Windows.Forms.DataGridViewCellStyle materialCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle volumeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle weightCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this._mainPanel = new System.Windows.Forms.Panel();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this.CubeCalculateBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._materialGroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._materialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._volumeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._weightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CubeCalculateBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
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
			this._dataGridView.AutoGenerateColumns = false;
			this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this._materialGroupColumn,
				this._materialColumn,
				this._descriptionColumn,
				this._volumeColumn,
				this._weightColumn});
			this._dataGridView.DataSource = this.CubeCalculateBindingSource;
			this._dataGridView.GetIndexesForPasteClipboard = null;
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// CubeCalculateBindingSource
			// 
			this.CubeCalculateBindingSource.DataSource = typeof(CubeCalculate);
			// 
			// _materialGroupColumn
			// 
			this._materialGroupColumn.DataPropertyName = "MaterialGroup";
			resources.ApplyResources(this._materialGroupColumn, "_materialGroupColumn");
			this._materialGroupColumn.Name = "_materialGroupColumn";
			// 
			// _materialColumn
			// 
			this._materialColumn.DataPropertyName = "Material";
			materialCellStyle.Format = "N1";
			materialCellStyle.NullValue = null;
			this._materialColumn.DefaultCellStyle = materialCellStyle;
			resources.ApplyResources(this._materialColumn, "_materialColumn");
			this._materialColumn.Name = "_materialColumn";
			this._materialColumn.ReadOnly = true;
			// 
			// _descriptionColumn
			// 
			this._descriptionColumn.DataPropertyName = "Description";
			resources.ApplyResources(this._descriptionColumn, "_descriptionColumn");
			this._descriptionColumn.Name = "_descriptionColumn";
			// 
			// _volumeColumn
			// 
			this._volumeColumn.DataPropertyName = "Volume";
			volumeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			volumeCellStyle.Format = "F3";
			volumeCellStyle.NullValue = "0";
			this._volumeColumn.DefaultCellStyle = volumeCellStyle;
			resources.ApplyResources(this._volumeColumn, "_volumeColumn");
			this._volumeColumn.Name = "_volumeColumn";
			this._volumeColumn.ReadOnly = true;
			// 
			// _weightColumn
			// 
			this._weightColumn.DataPropertyName = "Weight";
			weightCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			weightCellStyle.Format = "F3";
			weightCellStyle.NullValue = null;
			this._weightColumn.DefaultCellStyle = weightCellStyle;
			resources.ApplyResources(this._weightColumn, "_weightColumn");
			this._weightColumn.Name = "_weightColumn";
			this._weightColumn.ReadOnly = true;
			// 
			// CubeCalculateDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.Ok;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "CubeCalculateDialog";
			this.Load += new System.EventHandler(this.CubeCalculateDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CubeCalculateBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Show the CubeCalculateDialog
		/// </summary>
		/// <param name="calcData">The rows to show.</param>
		/// <returns>true when the dialog was confirmed</returns>
		public bool ShowCubeCalculateDialog(List <CubeCalculate> calcData)
		{
			// Must be set before ShowDialog, because the Load handler appends to this list.
			_cubeCalculateList = calcData;
			if (ShowDialog() == DialogResult.OK)
			{
				// For example, with 3 data rows the index is 3 and the count is 4, so one row (the
				// totals row) is removed.
				_cubeCalculateList.RemoveRange(_totalsRowIndex, _cubeCalculateList.Count - _totalsRowIndex);
				return true;
			}
			return false;
		}

		private void CubeCalculateDialog_Load(object sender, EventArgs e)
		{
			// The totals row goes after the data rows, so its index equals the number of data
			// rows.
			_totalsRowIndex = _cubeCalculateList.Count;
			// The row is added to the caller's list and is removed again when the dialog is confirmed.
			_cubeCalculateList.Add(new CubeCalculate(CubeCalculateDialogStrings.TotalOfSelected, " ", 0, 0));
			_dataGridView.DataSource = _cubeCalculateList;
			// Everything is selected at first, so the totals start as the sum of all rows.
			_dataGridView.SelectAll();
		}

		private void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private double SelectedRowsColumnTotal(DataGridViewTextBoxColumn column)
		{
			double total = 0;
			// Parses each selected cell's value text back into a double.
			foreach (DataGridViewRow r in _dataGridView.SelectedRows)
				total += Double.Parse(r.Cells[column.Index].Value.ToString());
			return total;
		}

		private void HandleTotalsToDrawingData(object sender, EventArgs e)
		{
			// The totals row is never selected, so it is not counted in its own sum.
			double volume = SelectedRowsColumnTotal(_volumeColumn);
			double weight = SelectedRowsColumnTotal(_weightColumn);
			// The sums are passed by reference; the local values are not read again afterwards.
			Strakon.SetDrawingDataVolumeAndWeight(ref volume, ref weight);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void HandleSelectionChanged(object sender, EventArgs e)
		{
			// SelectAll and setting Selected raise SelectionChanged again; the flag stops that
			// re-entry.
			if (_inSelectionChanged)
				return;
			// Before Load binds the list, RowCount is 0 and _totalsRowIndex is 0, so nothing
			// happens.
			if (_dataGridView.RowCount > _totalsRowIndex)
			{
				_inSelectionChanged = true;

				// Clicking the totals row selects all data rows.
				if (_dataGridView.Rows[_totalsRowIndex].Selected)
					_dataGridView.SelectAll();
				// Deselected so the totals row is left out of the sums written into it.
				_dataGridView.Rows[_totalsRowIndex].Selected = false;
				// Writing into these cells updates the totals row's CubeCalculate object, which
				// the grid is bound to.
				DataGridViewRow totals = _dataGridView.Rows[_totalsRowIndex];
				totals.Cells[_volumeColumn.Index].Value = SelectedRowsColumnTotal(_volumeColumn);
				totals.Cells[_weightColumn.Index].Value = SelectedRowsColumnTotal(_weightColumn);
			}

			// Also reached when the totals row is absent, so the flag is always cleared on exit.
			_inSelectionChanged = false;
		}
	}

	/// <summary>
	/// One row of material with its volume and weight.
	/// </summary>
	public class CubeCalculate
	{
		private string _materialGroup;
		private string _materialName;
		private string _description;
		private double _volume;
		private double _weight;

		public string MaterialGroup { get { return _materialGroup;  } set { _materialGroup = value; } }
		public string Material { get { return _materialName; } set { _materialName = value; } }
		public string Description { get { return _description; } set { _description = value; } }
		public double Volume { get { return _volume; } set { _volume = value; } }
		public double Weight { get { return _weight; } set { _weight = value; } }

		/// <summary>
		/// Leaves the group empty; the Load handler uses this form for the totals row, with its
		/// label as the material and " " as the description.
		/// </summary>
		public CubeCalculate(string material, string description, double volume, double weight)
		{
			_materialGroup = String.Empty;
			_materialName = material;
			_description = description;
			_volume = volume;
			_weight = weight;
		}

		public CubeCalculate(string materialGroup, string material, string description, double volume, double weight)
		{
			_materialGroup = materialGroup;
			_materialName = material;
			_description = description;
			_volume = volume;
			_weight = weight;
		}
	}
}
