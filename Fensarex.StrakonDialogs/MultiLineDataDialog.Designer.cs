namespace Fensarex.StrakonDialogs
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Fensarex.DialogsBase;
	using Fensarex.StrakonUtil;
	using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;

	/// <summary>
	/// MultiLineDataDialog lets the user edit the lines of a multi line.
	/// </summary>
	public class MultiLineDataDialog : Dialog
	{
		private const int NumberColumn = 0;
		private const int LinetypeColumn = 1;
		private const int PenColumn = 2;
		private const int DistanceColumn = 3;
		private const int WholeDistanceColumn = 4;
		private const int ReferenceLineCheckboxColumn = 5;
		private const int ReferenceLineRadioButtonColumn = 6;

		private BindingList<MultiLineData> _multiLineDataList;
		private int _countMultiLine;
		private bool _updateIsRunning = false;
		private bool _moveRowIsRunning = false;

		private IContainer components;
		private Panel _mainPanel;
		private DataGridView _dataGridView;
		private BindingSource _multiLineDataBindingSource;
		private DataGridViewTextBoxColumn _number;
		private ImageColumnEmptyDefault _imageColumn;
		private DataGridViewTextBoxColumn _penWidth;
		private DataGridViewTextBoxColumn _distance;
		private DataGridViewTextBoxColumn _wholeDistance;
		private DataGridViewCheckBoxColumn _referenceLine;
		private RadioButtonColumn _imageRadio;

		/// <summary>
		/// Constructor for the internal specific dialog.
		/// </summary>
		public MultiLineDataDialog() : base()
		{
			this.InitializeComponent();

			this._okButton.Click += new EventHandler(this.HandleOkButtonClick);

			LayoutMainControl(_mainPanel);
		}

		/// <summary>
		/// Shows the multi line dialog.
		/// </summary>
		/// <param name="countLines">The count lines.</param>
		/// <param name="referenceLine">The reference line.</param>
		/// <param name="linetype">Type of the linetype.</param>
		/// <param name="pen">The pen.</param>
		/// <param name="distance">The distance.</param>
		public bool ShowMultiLineDataDialog(ref int countLines, ref int referenceLine, ref int[] linetype, ref int[] pen, ref double[] distance)
		{
			this._countMultiLine = countLines;
			if (referenceLine <= 1 || referenceLine > this._countMultiLine)
			{
				referenceLine = 1;
			}

			List<double> lDistance = new List<double>(distance);
			List<double> lWholeDistance = new List<double>(lDistance);
			List<int> lLinetype = new List<int>(linetype);
			List<int> lPen = new List<int>(pen);
			List<bool> lReferenceLine = new List<bool>();
			for (int i = 0; i < countLines; i++)
			{
				lReferenceLine.Add(i == (referenceLine - 1) ? true : false);
			}

			this._multiLineDataList = MultiLineData.MakeList(lLinetype, lPen, lWholeDistance, lDistance, lReferenceLine);

			UpdateDistancesToReferenceLine();

			if (ShowDialog() == DialogResult.OK)
			{
				MultiLineData.GetMultiLineDataFromList(this._multiLineDataList, lLinetype, lPen, lWholeDistance, lDistance, lReferenceLine);

				referenceLine = GetReferenceLine() + 1;
				distance = lDistance.ToArray();
				linetype = lLinetype.ToArray();
				pen = lPen.ToArray();
				countLines = lDistance.Count; 

				return true;				
			}
			return false;

		}

		private void MultiLineDataDialog_Load(object sender, EventArgs e)
		{
			this._dataGridView.DataSource = this._multiLineDataList;
			this._dataGridView.CurrentCell = this._dataGridView.Rows[this._multiLineDataList.Count - 1].Cells[WholeDistanceColumn];
			this._multiLineDataList[0].Distance = 0;
			this._dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, this._dataGridView.Rows[0].Cells[DistanceColumn]);
			
			string decimalPlaces = "F" + StrakonUnit.GetDecimalPlacesForStandardLengthUnit().ToString();
			this._dataGridView.Columns[DistanceColumn].DefaultCellStyle.Format = decimalPlaces;
			this._dataGridView.Columns[WholeDistanceColumn].DefaultCellStyle.Format = decimalPlaces;
			this._dataGridView.Columns[DistanceColumn].HeaderText = StrakonUnit.GetStandardLengthUnit().AddAbbreviation(this._dataGridView.Columns[DistanceColumn].HeaderText);
			this._dataGridView.Columns[WholeDistanceColumn].HeaderText = StrakonUnit.GetStandardLengthUnit().AddAbbreviation(this._dataGridView.Columns[WholeDistanceColumn].HeaderText);

			for (int row = 0; row < this._countMultiLine; row++)
			{
				if (this._multiLineDataList[row].ReferenceLine)
				{
					RadioButtonColumn testColumn =
						this._dataGridView.Columns[ReferenceLineRadioButtonColumn] as RadioButtonColumn;
					if (testColumn != null)
					{
						testColumn.InitRadioButtonOn(this._dataGridView.Rows[row]);
					}
				}
			}

			UpdateDistancesToReferenceLine();
		}

		private int GetIndexForNewRow(double newDistance)
		{
			foreach (DataGridViewRow currentRow in this._dataGridView.Rows)
			{
				if (!currentRow.IsNewRow && (double)currentRow.Cells[WholeDistanceColumn].Value > newDistance)
				{
					return currentRow.Index;
				}
			}
			return this._dataGridView.Rows.Count - 1;
		}

		private void MoveRowToIndex(int fromIndex, int toIndex)
		{
			if (toIndex == 0)
			{
				this._dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Standard, this._dataGridView.Rows[0].Cells[DistanceColumn]);
			}
			MultiLineData multiLineData = this._multiLineDataList[fromIndex];
			this._multiLineDataList.RemoveAt(fromIndex);
			if (toIndex >= this._multiLineDataList.Count)
			{
				this._multiLineDataList.Add(multiLineData);
				return;
			}

			this._multiLineDataList.Insert(toIndex, multiLineData);
			if (toIndex == 0)
			{
				this._dataGridView.SetReadOnlyCellStyle(DataGridView.ReadOnlyCellType.Grey, this._dataGridView.Rows[0].Cells[DistanceColumn]);
			}
		}

		private void MoveRow(int rowIndex)
		{
			if (this._moveRowIsRunning)
			{
				return;
			}

			this._moveRowIsRunning = true;

			double wholeDistance;
			double.TryParse(this._dataGridView.Rows[rowIndex].Cells[WholeDistanceColumn].Value.ToString(), out wholeDistance);

			int newIndexForMovedRow = GetIndexForNewRow(wholeDistance);

			this._dataGridView.CurrentCell = null;
			if (newIndexForMovedRow <= rowIndex)
			{
				MoveRowToIndex(rowIndex, newIndexForMovedRow);
				this._dataGridView.CurrentCell = this._dataGridView.Rows[newIndexForMovedRow].Cells[WholeDistanceColumn];
			}
			else
			{
				MoveRowToIndex(rowIndex, newIndexForMovedRow - 1);
				if (this._dataGridView.Rows[newIndexForMovedRow - 1].IsNewRow)
				{
					int index = Math.Max(newIndexForMovedRow - 2, 0);
					this._dataGridView.CurrentCell = this._dataGridView.Rows[index].Cells[WholeDistanceColumn];
				}
				else
				{
					this._dataGridView.CurrentCell = this._dataGridView.Rows[Math.Max(newIndexForMovedRow - 1, 0)].Cells[WholeDistanceColumn];
				}
			}

			UpdateNumbersOfMultilines();
			UpdateDistances();

			this._moveRowIsRunning = false;
		}

		private void UpdateLinetypeImage(int row, int column)
		{
			int lt = this._multiLineDataList[row].Linetype;
			this._multiLineDataList[row].Image = StrakonLinetypeImages.GetLinetypeImage(lt);
			this._dataGridView.UpdateCellValue(column, row);
		}

		private void UpdateDistances()
		{
			foreach (DataGridViewRow row in this._dataGridView.Rows)
			{
				if (row.Index == 0)
				{
					this._multiLineDataList[row.Index].Distance = 0;
				}
				else if (row.Index < this._multiLineDataList.Count && !row.IsNewRow)
				{
					this._multiLineDataList[row.Index].Distance =
						this._multiLineDataList[row.Index].WholeDistance - this._multiLineDataList[row.Index - 1].WholeDistance;
				}
			}
		}

		private void UpdateNumbersOfMultilines()
		{
			for (int i = 0; i < this._multiLineDataList.Count; i++)
			{
				this._multiLineDataList[i].Number = i + 1;
			}
		}

		private void UpdateDistancesToReferenceLine()
		{
			this._updateIsRunning = true;

			int referenceLine = GetReferenceLine();
			// Styled only once the grid shows the list: before Load, Mono's grid already counts its new-row line.
			if (this._dataGridView != null && this._dataGridView.DataSource == this._multiLineDataList)
			{
				for (int rowIndex = 0; rowIndex < this._multiLineDataList.Count; rowIndex++)
				{
					if (rowIndex != referenceLine)
					{
						this._dataGridView.SetReadOnlyCellStyle(
							DataGridView.ReadOnlyCellType.Reset,
							this._dataGridView.Rows[rowIndex].Cells[WholeDistanceColumn]);
					}
					else
					{
						this._dataGridView.SetReadOnlyCellStyle(
							DataGridView.ReadOnlyCellType.Standard,
							this._dataGridView.Rows[rowIndex].Cells[WholeDistanceColumn]);
					}
				}
			}

			double wholeDistance = 0;
			for (int rowIndexBefore = referenceLine - 1; rowIndexBefore >= 0; rowIndexBefore--)
			{
				wholeDistance -= this._multiLineDataList[rowIndexBefore + 1].Distance;
				this._multiLineDataList[rowIndexBefore].WholeDistance = wholeDistance;
			}

			wholeDistance = 0;
			for (int rowIndexAfter = referenceLine; rowIndexAfter < this._multiLineDataList.Count; rowIndexAfter++)
			{
				this._multiLineDataList[rowIndexAfter].WholeDistance = wholeDistance;
				if (rowIndexAfter < this._multiLineDataList.Count - 1)
				{
					wholeDistance += this._multiLineDataList[rowIndexAfter + 1].Distance;
				}
			}

			this._updateIsRunning = false;

			this._dataGridView.Refresh();
		}

		private int GetReferenceLine()
		{
			for (int rowIndex = 0; rowIndex < this._multiLineDataList.Count; rowIndex++)
			{
				if (this._multiLineDataList[rowIndex].ReferenceLine)
				{
					return rowIndex;
				}
			}
			return 0;
		}

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (this._dataGridView.CurrentCell.IsInEditMode)
			{
				if (e.ColumnIndex == DistanceColumn)
				{
					double newValue;
					if (!double.TryParse(e.FormattedValue.ToString(), out newValue))
					{
						this._dataGridView.CancelEdit();
					}
					else if (newValue < 0)
					{
						this._dataGridView.CancelEdit();
					}
				}

				if (e.ColumnIndex == WholeDistanceColumn)
				{
					if (this._multiLineDataList[e.RowIndex].ReferenceLine)
					{
						this._dataGridView.CancelEdit();
					}

					double newValue;
					if (!double.TryParse(e.FormattedValue.ToString(), out newValue))
					{
						this._dataGridView.CancelEdit();
					}
				}
			}
		}

		private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (this._updateIsRunning)
			{
				return;
			}
			if (this._dataGridView.CurrentCell == null)
			{
				return;
			}
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}

			if (this._dataGridView.Rows[e.RowIndex].IsNewRow)
			{
				return;
			}

			int columnIndex = e.ColumnIndex;
			int rowIndex = e.RowIndex;

			if (columnIndex == DistanceColumn)
			{
				double distanceOfRow;
				double.TryParse(this._dataGridView.Rows[rowIndex].Cells[columnIndex].Value.ToString(), out distanceOfRow);

				UpdateDistancesToReferenceLine();
			}
			if (columnIndex == WholeDistanceColumn)
			{
				// The row moves once the grid has ended its move to the next cell (Tab commits the value
				// during that move), as moving it changes the rows under that move.
				BeginInvoke(new Action(() => MoveRow(rowIndex)));
			}
		}

		private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}

			if (e.ColumnIndex == LinetypeColumn)
			{
				if (ModifierKeys == Keys.Control)
				{
					if (!this._dataGridView.Rows[e.RowIndex].Selected)
					{
						this._dataGridView.Rows[e.RowIndex].Selected = true;
					}
					if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MultiLineDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.Ok) == NotifyDialogResult.Cancel)
					{
						return;
					}
				}
				else
				{
					this._dataGridView.ClearSelection();
					this._dataGridView.Rows[e.RowIndex].Selected = true;
				}

				int newIndex = 0;
				if (!Exports.ShowLineTypeSelectDialog(this._multiLineDataList[e.RowIndex].Linetype, ref newIndex))
				{
					newIndex = this._multiLineDataList[e.RowIndex].Linetype;
				}

				foreach (DataGridViewRow row in this._dataGridView.SelectedRows)
				{
					this._multiLineDataList[row.Index].Linetype = newIndex;
					UpdateLinetypeImage(row.Index, e.ColumnIndex);
				}
			}

			if (e.ColumnIndex == ReferenceLineRadioButtonColumn)
			{
				RadioButtonColumn testColumn =
					this._dataGridView.Columns[e.ColumnIndex] as RadioButtonColumn;
				if (testColumn == null)
				{
					return;
				}


				testColumn.OnCellClick(sender, e);

				if (!this._dataGridView.Rows[e.RowIndex].IsNewRow)
				{
					UpdateDistancesToReferenceLine();
				}
			}

			if (e.ColumnIndex == PenColumn)
			{
				if (ModifierKeys == Keys.Control)
				{
					if (!this._dataGridView.Rows[e.RowIndex].Selected)
					{
						this._dataGridView.Rows[e.RowIndex].Selected = true;
					}
					if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, MultiLineDataStrings.NotifyTextForMultiSelect, NotifyButtonSet.Ok) == NotifyDialogResult.Cancel)
					{
						return;
					}
				}
				else
				{
					this._dataGridView.ClearSelection();
					this._dataGridView.Rows[e.RowIndex].Selected = true;
				}
				int newPen = this._multiLineDataList[e.RowIndex].Pen;
				Fensarex.StrakonInterfaces.Services.Strakon.ShowPenDialog(ref newPen);

				foreach (DataGridViewRow row in this._dataGridView.SelectedRows)
				{
					this._multiLineDataList[row.Index].Pen = newPen;
					var penWidth = this._multiLineDataList[row.Index].PenView;
					this._dataGridView.UpdateCellValue(e.ColumnIndex, row.Index);
				}
			}
		}

		private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			int currentColumn = this._dataGridView.CurrentCell.ColumnIndex;
			int currentRow = this._dataGridView.CurrentCell.RowIndex;

			if (this._dataGridView.Rows[currentRow].IsNewRow)
			{
				return;
			}

			if (currentColumn == ReferenceLineCheckboxColumn)
			{
				this._dataGridView.Rows[currentRow].Cells[currentColumn].Value = true;
				this._dataGridView.Rows[currentRow].Cells[currentColumn].ReadOnly = true;

				for (int rowIndex = 0; rowIndex < this._dataGridView.Rows.Count; rowIndex++)
				{
					if (currentRow != rowIndex)
					{
						this._dataGridView.Rows[rowIndex].Cells[currentColumn].Value = false;
						this._dataGridView.Rows[rowIndex].Cells[currentColumn].ReadOnly = false;
					}
				}
				UpdateDistancesToReferenceLine();
			}
		}

		private void _dataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			e.Row.Cells[NumberColumn].Value = e.Row.Index + 1;
		}

		private void _dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			if (this._dataGridView.Rows.Count > 100)
			{
				MessageBox.Show(MultiLineDataStrings.TenMultiLinesAreEnough);
				this._dataGridView.CancelEdit();
			}
		}

		private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			if (this._multiLineDataList[e.Row.Index].ReferenceLine)
			{
				e.Cancel = true;
			}
		}

		private void _dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
			UpdateDistances();
			UpdateNumbersOfMultilines();
			this._dataGridView.Refresh();
		}

		private void _dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			this._dataGridView.CancelEdit();
		}

		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void _dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MultiLineDataDialog));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this._mainPanel = new Panel();
			this._dataGridView = new DataGridView();
			this._number = new DataGridViewTextBoxColumn();
			this._imageColumn = new ImageColumnEmptyDefault();
			this._penWidth = new DataGridViewTextBoxColumn();
			this._distance = new DataGridViewTextBoxColumn();
			this._wholeDistance = new DataGridViewTextBoxColumn();
			this._referenceLine = new DataGridViewCheckBoxColumn();
			this._imageRadio = new RadioButtonColumn();
			this._multiLineDataBindingSource = new BindingSource(this.components);
			this._mainPanel.SuspendLayout();
			((ISupportInitialize)(this._dataGridView)).BeginInit();
			((ISupportInitialize)(this._multiLineDataBindingSource)).BeginInit();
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
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.AutoGenerateColumns = false;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this._number,
				this._imageColumn,
				this._penWidth,
				this._distance,
				this._wholeDistance,
				this._referenceLine,
				this._imageRadio});
			this._dataGridView.DataSource = this._multiLineDataBindingSource;
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.CellClick += new DataGridViewCellEventHandler(this._dataGridView_CellClick);
			this._dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
			this._dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
			this._dataGridView.CurrentCellDirtyStateChanged += new EventHandler(this._dataGridView_CurrentCellDirtyStateChanged);
			this._dataGridView.DataError += new DataGridViewDataErrorEventHandler(this._dataGridView_DataError);
			this._dataGridView.DefaultValuesNeeded += new DataGridViewRowEventHandler(this._dataGridView_DefaultValuesNeeded);
			this._dataGridView.UserAddedRow += new DataGridViewRowEventHandler(this._dataGridView_UserAddedRow);
			this._dataGridView.UserDeletedRow += new DataGridViewRowEventHandler(this._dataGridView_UserDeletedRow);
			this._dataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(this._dataGridView_UserDeletingRow);
			// 
			// _number
			// 
			this._number.DataPropertyName = "Number";
			dataGridViewCellStyle1.Format = "N0";
			dataGridViewCellStyle1.NullValue = null;
			this._number.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this._number, "_number");
			this._number.Name = "_number";
			this._number.ReadOnly = true;
			// 
			// _imageColumn
			// 
			this._imageColumn.DataPropertyName = "Image";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.NullValue = "System.Drawing.Bitmap";
			this._imageColumn.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this._imageColumn, "_imageColumn");
			this._imageColumn.Name = "_imageColumn";
			this._imageColumn.ReadOnly = true;
			// 
			// _penWidth
			// 
			this._penWidth.DataPropertyName = "PenView";
			resources.ApplyResources(this._penWidth, "_penWidth");
			this._penWidth.Name = "_penWidth";
			this._penWidth.ReadOnly = true;
			// 
			// _distance
			// 
			this._distance.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this._distance.DataPropertyName = "Distance";
			resources.ApplyResources(this._distance, "_distance");
			this._distance.Name = "_distance";
			// 
			// _wholeDistance
			// 
			this._wholeDistance.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this._wholeDistance.DataPropertyName = "WholeDistance";
			dataGridViewCellStyle3.NullValue = null;
			this._wholeDistance.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this._wholeDistance, "_wholeDistance");
			this._wholeDistance.Name = "_wholeDistance";
			// 
			// _referenceLine
			// 
			this._referenceLine.DataPropertyName = "ReferenceLine";
			resources.ApplyResources(this._referenceLine, "_referenceLine");
			this._referenceLine.Name = "_referenceLine";
			// 
			// _imageRadio
			// 
			this._imageRadio.DataPropertyName = "ReferenceLine";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
			this._imageRadio.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this._imageRadio, "_imageRadio");
			this._imageRadio.Name = "_imageRadio";
			this._imageRadio.OnlyCheckedVisible = true;
			this._imageRadio.ReadOnly = true;
			this._imageRadio.UserCheckedImage = RadioButtonColumn.UserImage.Default;
			// 
			// _multiLineDataBindingSource
			// 
			this._multiLineDataBindingSource.DataSource = typeof(MultiLineData);
			// 
			// MultiLineDataDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ButtonSet = Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "MultiLineDataDialog";
			this.Load += new EventHandler(this.MultiLineDataDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((ISupportInitialize)(this._dataGridView)).EndInit();
			((ISupportInitialize)(this._multiLineDataBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
