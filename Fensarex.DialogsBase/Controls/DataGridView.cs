using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Fensarex.StrakonInterfaces.DialogConfiguration;
using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;


namespace Fensarex.DialogsBase.Controls
{
	public class DataGridView : System.Windows.Forms.DataGridView
	{
		#region class TextBoxCellStringDigitsComparer
		public class TextBoxCellStringDigitsComparer : StringDigitsComparer
		{
			public TextBoxCellStringDigitsComparer(CultureInfo cultureInfo)
				: base(cultureInfo)
			{
				ColumnIndex = -1;
			}

			public int ColumnIndex { get; set; }

			#region IComparer Members

			public override int Compare(object x, object y)
			{
				var dataGridViewRowX = x as DataGridViewRow;
				var dataGridViewRowY = y as DataGridViewRow;
				string stringX = (string)dataGridViewRowX.Cells[ColumnIndex].Value;
				string stringY = (string)dataGridViewRowY.Cells[ColumnIndex].Value;

				return base.Compare(stringX, stringY);
			}

			#endregion
		}
		#endregion

		#region Constructors

		public DataGridView()
		{
			this.BackgroundColor = SystemColors.Window;
			this.CellBeginEdit += MyCellBeginEdit;
		}

		private void MyCellBeginEdit(Object sender, DataGridViewCellCancelEventArgs e)
		{
			if (SelectionMode == DataGridViewSelectionMode.FullRowSelect)
				Rows[e.RowIndex].Selected = false;
		}

		#endregion

		#region Variables

		protected string _question = "";
		protected string _questionTitle = "";
		protected bool _questionOnDeleteRows;
		protected bool _allowPaste = true;
		protected bool _allowAddRow = true;
		protected bool _allowPrint = true;
		protected BehaviorKindsOnEnter _behaviorOnEnter = BehaviorKindsOnEnter.Standard;
		protected Control _editingCtrl;
		protected LeftTopCellSettings _leftTopCellSettings = new LeftTopCellSettings { IsInitialized = false };
		protected ToolTip _leftTopCellToolTip = new ToolTip();
		#endregion

		#region Properties
		public Func<int[]> GetIndexesForPasteClipboard { get; set; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QuestionTitleOnDelete
		{
			get { return _questionTitle; }
			set { _questionTitle = value; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string QuestionStringOnDelete
		{
			get { return _question; }
			set { _question = value; }
		}
		public bool QuestionOnDeleteRows
		{
			get { return _questionOnDeleteRows; }
			set { _questionOnDeleteRows = value; }
		}

		public bool AllowPaste
		{
			get { return _allowPaste; }
			set { _allowPaste = value; }
		}

		public bool AllowAddRow
		{
			get { return _allowAddRow; }
			set { _allowAddRow = value; }
		}

		public bool AllowPrint
		{
			get { return _allowPrint; }
			set { _allowPrint = value; }
		}

		public BehaviorKindsOnEnter BehaviorOnEnter
		{
			get { return _behaviorOnEnter; }
			set { _behaviorOnEnter = value; }
		}

		#endregion

		public enum BehaviorKindsOnEnter
		{
			Standard,
			AcceptOnEnter,
			EnterAsRightArrow, //Enter as Right arrow
			EnterAsVisitNextEditable, // visit next editable
			RightArrowAndLastToFirstInRow,
			NextEdiatbleAndLastToFirstInRow
		}

		#region Focus and Cells
		private bool FocusToNextEditable()
		{
			int row = CurrentCell.RowIndex;
			int col = CurrentCell.ColumnIndex;

			try
			{
				// Clearing the current cell first commits or ends the edit; if the grid refuses to
				// leave the cell, the key counts as handled and focus stays where it is.
				CurrentCell = null;
			}
			catch (InvalidOperationException)
			{
				return true;
			}

			int cont = 0;
			DataGridViewCell cell;


			do
			{
				cont++;
				// Stops after one full pass of at most Rows.Count * ColumnCount steps, so a grid
				// with no editable visible cell returns false instead of looping forever.
				if (cont > Rows.Count * ColumnCount) return false;

				col++;
				// Moving past the last column wraps to the first column of the next row, and past
				// the last row back to row 0, so the search cycles through the whole grid.
				if (col > ColumnCount - 1)
				{
					col = 0;
					row++;
					if (row > Rows.Count - 1)
					{
						row = 0;
					}
				}

				cell = Rows[row].Cells[col];

			} while (cell.ReadOnly || cell == null || !cell.Visible || Columns[col] is RadioButtonColumn);
			try
			{
				CurrentCell = Rows[row].Cells[col];
				return true;
			}
			catch (InvalidOperationException)
			{
				// If setting CurrentCell throws InvalidOperationException, one more attempt is
				// made; an ArgumentException on that attempt makes the method return false.
				try
				{
					CurrentCell = Rows[row].Cells[col];
					return true;
				}
				catch (ArgumentException)
				{
				}
				return false;
			}
		}

		/// <summary>
		/// Same search as FocusToNextEditable, but the column wraps to 0 within the same row and
		/// the row never changes.
		/// </summary>
		private bool FocusToNextEditableInRow()
		{
			int row = CurrentCell.RowIndex;
			int col = CurrentCell.ColumnIndex;

			try
			{
				CurrentCell = null;
			}
			catch (InvalidOperationException)
			{
				return true;
			}
			int cont = 0;
			DataGridViewCell cell;

			do
			{
				cont++;
				// The bound still uses Rows.Count * ColumnCount, although only one row is
				// searched; a row with no editable cell ends the search after that many steps.
				if (cont > Rows.Count * ColumnCount) return false;
				col++;
				if (col > ColumnCount - 1)
				{
					col = 0;
				}
				cell = Rows[row].Cells[col];
			} while (cell.ReadOnly || cell == null || !cell.Visible || Columns[col] is RadioButtonColumn);

			try
			{
				CurrentCell = Rows[row].Cells[col];
				return true;
			}
			catch (InvalidOperationException)
			{
				try
				{
					CurrentCell = Rows[row].Cells[col];
					return true;
				}
				catch (ArgumentException) { }
				return false;
			}
		}
		#endregion

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape while editing only cancels the edit, so the dialog's cancel button does not
			// also fire.
			if (keyData == Keys.Escape && CurrentCell != null && CurrentCell.IsInEditMode)
			{
				ProcessEscapeKey(Keys.Escape);
				return true;
			}

			if (_behaviorOnEnter == BehaviorKindsOnEnter.AcceptOnEnter && (keyData == Keys.Return))
			{
				// Assumes the form has an AcceptButton; if it has none, the call fails with a null
				// reference.
				FindForm().AcceptButton.PerformClick();
				return true;
			}

			if (keyData == Keys.Return && _behaviorOnEnter == BehaviorKindsOnEnter.EnterAsRightArrow)
			{
				// In dialog-key handling, Enter acts as Right arrow only while a cell is being
				// edited; outside edit mode the grid gets the key in ProcessDataGridViewKey.
				if (CurrentCell != null && CurrentCell.IsInEditMode)
					return ProcessRightKey(keyData);
			}

			if (((keyData == Keys.Return) || (keyData == Keys.Tab)) && _behaviorOnEnter == BehaviorKindsOnEnter.EnterAsVisitNextEditable)
			{
				if (CurrentCell != null && CurrentCell.IsInEditMode)
					if (FocusToNextEditable())
						return true;
			}

			if ((keyData == Keys.Return) && (_behaviorOnEnter == BehaviorKindsOnEnter.RightArrowAndLastToFirstInRow))
			{
				if (CurrentCell != null && CurrentCell.IsInEditMode && CurrentCell.ColumnIndex < ColumnCount - 1)
				{
					return ProcessRightKey(keyData);
				}
				else if (CurrentCell != null && CurrentCell.IsInEditMode && CurrentCell.ColumnIndex == ColumnCount - 1)
				{
					int firtsRow = CurrentCell.RowIndex;
					CurrentCell = this[0, firtsRow];
					return true;
				}
			}
			else if ((keyData == Keys.Return || keyData == Keys.Tab) &&
					   (_behaviorOnEnter == BehaviorKindsOnEnter.NextEdiatbleAndLastToFirstInRow))
			{
				if (CurrentCell != null && CurrentCell.IsInEditMode)
					if (FocusToNextEditableInRow())
						return true;
			}
			// Any key not consumed above, including Enter when the focus search fails, falls
			// through to the standard grid handling.
			return base.ProcessDialogKey(keyData);
		}


		/// <summary>
		/// Handles the same Enter modes for keys that reach the grid outside edit mode, and adds
		/// the delete confirmation.
		/// </summary>
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return && _behaviorOnEnter == BehaviorKindsOnEnter.AcceptOnEnter)
			{
				FindForm().AcceptButton.PerformClick();
				return true;
			}

			// The question is asked only when rows are selected and no cell is being edited;
			// returning true swallows the Delete so no rows are removed.
			if (e.KeyCode == Keys.Delete && QuestionOnDeleteRows && AllowUserToDeleteRows)
			{
				if (SelectedRows.Count > 0)
				{
					if (CurrentCell != null && !CurrentCell.IsInEditMode)
					{
						NotifyDialogResult ret = NotifyDialog.ShowMessage(QuestionTitleOnDelete, QuestionStringOnDelete, NotifyButtonSet.YesNo);
						if (ret == NotifyDialogResult.Cancel || ret == NotifyDialogResult.No)
							return true;
					}
				}
			}
			else if (e.KeyCode == Keys.Return && _behaviorOnEnter == BehaviorKindsOnEnter.EnterAsRightArrow)
			{
				return ProcessRightKey(e.KeyData);
			}
			else if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) && _behaviorOnEnter == BehaviorKindsOnEnter.EnterAsVisitNextEditable)
			{
				if (CurrentCell != null && FocusToNextEditable()) return true;
			}
			else if ((e.KeyCode == Keys.Return) && (_behaviorOnEnter == BehaviorKindsOnEnter.RightArrowAndLastToFirstInRow))
			{
				// As in ProcessDialogKey, a grid without a current cell leaves the key to the
				// standard handling.
				if (CurrentCell != null && CurrentCell.ColumnIndex < ColumnCount - 1)
				{
					return ProcessRightKey(e.KeyData);
				}
				else if (CurrentCell != null && CurrentCell.ColumnIndex == ColumnCount - 1)
				{
					int firtsRow = CurrentCell.RowIndex;
					CurrentCell = this[0, firtsRow];
					return true;
				}
			}
			else if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) &&
					 (_behaviorOnEnter == BehaviorKindsOnEnter.NextEdiatbleAndLastToFirstInRow))
			{
				if (CurrentCell != null && FocusToNextEditableInRow()) return true;
			}


			return base.ProcessDataGridViewKey(e);
		}


		/// <summary>
		/// Ctrl+P exports to a spreadsheet instead of printing; the editing control gets its own
		/// handler so the shortcut also works while a cell is being edited.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (AllowPrint && e.KeyData == (Keys.P | Keys.Control))
			{
				ExportDgvToExcel(Strings.ExcelSheet);
				e.Handled = true;
				return;
			}

			base.OnKeyDown(e);
		}

		/// <summary>
		/// Unhooks the previous editing control before hooking the new one; the grid reuses editing
		/// controls, so skipping this would make one Ctrl+P export several times.
		/// </summary>
		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			if (_editingCtrl != null)
				_editingCtrl.KeyDown -= _editingCtrl_KeyDown;
			_editingCtrl = e.Control;
			_editingCtrl.KeyDown += _editingCtrl_KeyDown;

			base.OnEditingControlShowing(e);
		}

		void _editingCtrl_KeyDown(object sender, KeyEventArgs e)
		{
			if (AllowPrint && e.KeyData == (Keys.P | Keys.Control))
			{
				ExportDgvToExcel(Strings.ExcelSheet);
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// With AllowAddRow off, dirty-state changes are not passed on, so typing into the new-row
		/// placeholder does not commit a new row.
		/// </summary>
		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			if (!AllowAddRow)
				return;
			base.OnCurrentCellDirtyStateChanged(e);
		}

		#region New row of a bound grid on Mono
		// Mono's grid adds the item of a bound new row when the row is entered, as .NET's does, but
		// it also enters the new row by itself (on opening and binding, and from inside its own
		// commit, cancel and add of that row), moves inside the row as if it left it and takes the
		// entered row away while it is current: each added or cancelled one item too many (blank
		// rows in the list) or threw. The grid's own moves do not enter the new row and only the
		// user's entry adds an item; Mono's flag for the added row (absent on .NET) stays set.
		private static readonly System.Reflection.FieldInfo NewRowEditing = typeof(System.Windows.Forms.DataGridView).GetField("new_row_editing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		private static readonly System.Reflection.FieldInfo CurrentCellDirty = typeof(System.Windows.Forms.DataGridView).GetField("isCurrentCellDirty", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		private static readonly System.Reflection.MethodInfo PrepareEditingRow = typeof(System.Windows.Forms.DataGridView).GetMethod("PrepareEditingRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		private static readonly object UserAddedRowKey = typeof(System.Windows.Forms.DataGridView).GetField("UserAddedRowEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)?.GetValue(null);
		private int _movingCurrentCell, _noNewRowItem;
		private bool _endedEditInNewRow, _addingNewRowItem;
		private DataGridViewCellEventArgs _newRowValueChanged;
		private object _newRowValue;

		// Mono rebinds as the window is made and as the form's binding context is set, which moves an
		// unbound grid onto its first row and selects it: .NET keeps the current cell and the rows
		// selected before.
		private void Rebind(Action rebind)
		{
			Point current = CurrentCellAddress;
			DataGridViewRow[] selected = SelectedRows.Cast<DataGridViewRow>().ToArray();
			_noNewRowItem++;
			try
			{
				rebind();
				if (NewRowEditing != null && DataSource == null && current.Y >= 0 && current != CurrentCellAddress && current.Y < RowCount && current.X < ColumnCount)
					CurrentCell = Rows[current.Y].Cells[current.X];
				if (NewRowEditing != null && DataSource == null && selected.Length > 0)
					SelectAgain(selected);
			}
			finally { _noNewRowItem--; }
		}

		// Selects those rows again, and no others, where Mono's selection has moved away from them.
		private void SelectAgain(DataGridViewRow[] selected)
		{
			if (SelectedRows.Count == selected.Length && selected.All(row => row.Selected))
				return;
			ClearSelection();
			foreach (DataGridViewRow row in selected)
				row.Selected = true;
		}

		protected override void OnHandleCreated(EventArgs e) => Rebind(() => base.OnHandleCreated(e));

		protected override void OnBindingContextChanged(EventArgs e) => Rebind(() => base.OnBindingContextChanged(e));

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			base.OnCellEndEdit(e);
			_endedEditInNewRow = e.RowIndex == NewRowIndex;
		}

		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			bool endedEditInNewRow = _endedEditInNewRow, gridsOwnMove = _movingCurrentCell > 0 || _noNewRowItem > 0 || endedEditInNewRow;
			_endedEditInNewRow = false;
			if (gridsOwnMove && NewRowEditing != null && rowIndex >= 0 && rowIndex == NewRowIndex && Rows.SharedRow(rowIndex).DataBoundItem == null)
			{
				// Mono adds the new row below a row the user has filled in without RowsAdded and
				// UserAddedRow, which .NET raises at the first keystroke in that row, with the current
				// row dirty and the row added below, before it takes the value: the value change held
				// back for it follows, and a value their handlers changed is the typed one again.
				if (endedEditInNewRow && CurrentCellDirty != null && UserAddedRowKey != null)
				{
					CurrentCellDirty.SetValue(this, true);
					try
					{
						OnRowsAdded(new DataGridViewRowsAddedEventArgs(rowIndex, 1));
						(Events[UserAddedRowKey] as DataGridViewRowEventHandler)?.Invoke(this, new DataGridViewRowEventArgs(Rows[rowIndex]));
					}
					finally { CurrentCellDirty.SetValue(this, false); }
					DataGridViewCell typed = _newRowValueChanged == null ? null : Rows[_newRowValueChanged.RowIndex].Cells[_newRowValueChanged.ColumnIndex];
					if (typed != null && !Equals(typed.Value, _newRowValue))
						typed.Value = _newRowValue;
					else if (typed != null)
						base.OnCellValueChanged(_newRowValueChanged);
					_newRowValueChanged = null;
				}
				return false;
			}
			// Mono follows the list's position to an item added to it before it adds the item's row,
			// onto the new row, and took that for the user's entry (adding a blank item and moving
			// past the rows): .NET stays off the new row until the row is there.
			if (NewRowEditing != null && _noNewRowItem == 0 && rowIndex >= 0 && rowIndex == NewRowIndex && !(bool)NewRowEditing.GetValue(this) && Rows.SharedRow(rowIndex).DataBoundItem != null)
				return false;
			bool keepNewRow = NewRowEditing != null && (_addingNewRowItem || rowIndex >= 0 && rowIndex == CurrentCellAddress.Y && rowIndex == NewRowIndex) && (bool)NewRowEditing.GetValue(this);
			if (keepNewRow)
			{
				NewRowEditing.SetValue(this, false);
				_noNewRowItem++;
			}
			// Mono moves the list's position to a clicked row of a bound grid and, following that move, selects the row
			// alone, which Ctrl then unselects: the rows selected before a Ctrl click are kept, as on .NET.
			DataGridViewRow[] selected = NewRowEditing != null && throughMouseClick && DataSource != null && SelectionMode == DataGridViewSelectionMode.FullRowSelect && (ModifierKeys & Keys.Control) != 0 ? SelectedRows.Cast<DataGridViewRow>().ToArray() : null;
			_movingCurrentCell++;
			try { return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick); }
			finally
			{
				_movingCurrentCell--;
				if (selected != null)
					SelectAgain(selected);
				if (keepNewRow)
				{
					_noNewRowItem--;
					if (_addingNewRowItem || rowIndex == NewRowIndex)
						NewRowEditing.SetValue(this, true);
				}
			}
		}

		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			bool editing = IsCurrentCellInEditMode;
			// Mono validates the value it parsed, which it then takes (see OnCellValueChanged).
			_newRowValue = e.FormattedValue;
			base.OnCellValidating(e);
			// A handler rejects a value by cancelling the edit, which on .NET restores the cell's
			// value; Mono ends the edit and still takes the value it parsed before: it is refused.
			if (editing && !IsCurrentCellInEditMode && NewRowEditing != null)
				e.Cancel = true;
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			// Mono takes a value typed into the new row while that row, whose cells read empty until
			// then, is still the new row: the change is raised once the row is added below, as on .NET.
			if (NewRowEditing != null && IsCurrentCellInEditMode && e.RowIndex == NewRowIndex && Rows.SharedRow(e.RowIndex).DataBoundItem != null)
				_newRowValueChanged = e;
			else
				base.OnCellValueChanged(e);
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			// Mono adds the rows of the list it binds without RowsAdded, which .NET raises for the
			// first row and then for the others.
			if (NewRowEditing != null && e.ListChangedType == ListChangedType.Reset && Rows.Count > 0)
			{
				OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, 1));
				if (Rows.Count > 1)
					OnRowsAdded(new DataGridViewRowsAddedEventArgs(1, Rows.Count - 1));
			}
			base.OnDataBindingComplete(e);
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			// Mono makes the new row of a bound grid current before it adds its item (.NET adds it on
			// entering the row): the change is raised once the item is there, when the grid moves to it.
			if (NewRowEditing != null && DataSource != null && CurrentCellAddress.Y >= 0 && CurrentCellAddress.Y == NewRowIndex && Rows.SharedRow(CurrentCellAddress.Y).DataBoundItem == null)
				return;
			base.OnCurrentCellChanged(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// .NET leaves an entered new row the user has not edited when the grid loses the focus,
			// which takes its item out again; Mono kept it (a blank entry handed back on OK).
			if (NewRowEditing != null && (bool)NewRowEditing.GetValue(this) && !IsCurrentCellInEditMode && CurrentCellAddress.Y >= 0 && CurrentCellAddress.Y == NewRowIndex)
			{
				if (CurrentCellAddress.Y > 0)
					SetCurrentCellAddressCore(CurrentCellAddress.X, CurrentCellAddress.Y - 1, true, false, false);
				// With no row above, the item is taken out as Mono's CancelEdit does, short of its move
				// back onto the new row, which throws: the current cell has gone with the item's row.
				else if (DataSource != null && PrepareEditingRow != null)
				{
					BindingContext[DataSource, DataMember].CancelCurrentEdit();
					NewRowEditing.SetValue(this, false);
					PrepareEditingRow.Invoke(this, new object[] { false, false });
				}
			}
			base.OnValidating(e);
		}

		protected override void OnRowEnter(DataGridViewCellEventArgs e)
		{
			base.OnRowEnter(e);
			// Mono raises no DefaultValuesNeeded: the added row gets it here, before UserAddedRow,
			// as on .NET.
			if (_addingNewRowItem && NewRowEditing != null && e.RowIndex == NewRowIndex)
				OnDefaultValuesNeeded(new DataGridViewRowEventArgs(Rows[e.RowIndex]));
		}

		protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
		{
			if (_noNewRowItem > 0 || _movingCurrentCell > 1)
				return;
			int column = CurrentCellAddress.X;
			// Mono raises UserAddedRow as the new row is entered, with that row: it is raised once
			// the user has filled it in, as on .NET (see SetCurrentCellAddressCore).
			Delegate userAddedRow = NewRowEditing != null && UserAddedRowKey != null ? Events[UserAddedRowKey] : null;
			if (userAddedRow != null)
				Events.RemoveHandler(UserAddedRowKey, userAddedRow);
			_noNewRowItem++;
			_addingNewRowItem = true;
			try { base.OnUserAddedRow(e); }
			finally
			{
				_noNewRowItem--;
				_addingNewRowItem = false;
				if (userAddedRow != null)
					Events.AddHandler(UserAddedRowKey, userAddedRow);
			}
			if (NewRowEditing != null)
			{
				NewRowEditing.SetValue(this, true);
				if (CurrentCellAddress.X != column && CurrentCellAddress.Y == NewRowIndex)
					SetCurrentCellAddressCore(column, NewRowIndex, true, false, false);
			}
		}
		#endregion

		#region Clipboard

		/// <summary>
		/// Ctrl+V is caught in PreviewKeyDown after the base call; this runs whether or not a cell
		/// is being edited.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);
			if (e.Control && e.KeyCode == Keys.V)
				PasteClipboard();
		}

		/// <summary>
		/// Scrolls so the first selected row is at the top; if no row is selected the index equals
		/// Rows.Count and the grid is left where it is.
		/// </summary>
		public void ScrollToFirstSelectedRow()
		{
			int firstselectedrow = 0;
			foreach (DataGridViewRow row in Rows)
			{
				if (row.Selected)
					break;
				firstselectedrow++;
			}

			try
			{
				if (firstselectedrow < RowCount)
					FirstDisplayedScrollingRowIndex = firstselectedrow;
			}
			catch (InvalidOperationException ex)
			{
				//nothing to do
				string msg = ex.Message;
			}
		}
		#endregion

		#region Row Selection

		/// <summary>
		/// Set while SelectRows changes many rows, so OnSelectionChanged runs once at the end
		/// instead of once per row.
		/// </summary>
		private bool RowsSelectionIsRun;

		protected override void OnSelectionChanged(EventArgs e)
		{
			if (RowsSelectionIsRun)
				return;
			base.OnSelectionChanged(e);
			if (this.MultiSelect)
			{
				if (_leftTopCellSettings.IsInitialized)
				{
					// The new-row placeholder is left out of both counts, e.g. 5 rows plus the new
					// row with 2 selected shows "2/5".
					int countRows = (AllowUserToAddRows) ? RowCount - 1 : RowCount;
					int selectedRows = SelectedRows.Count;
					if (AllowUserToAddRows && RowCount > 0 && SelectedRows.Contains(Rows[RowCount - 1]))
						selectedRows--;
					_leftTopCellSettings.Text = string.Format("{0}/{1}", selectedRows, countRows);
					this.Invalidate(_leftTopCellSettings.Bounds);
				}
			}
		}

		public void SelectRowWithNumberInColumn(int number, int column)
		{
			// A column the grid does not have selects nothing.
			if (column < 0 || column + 1 > ColumnCount)
				return;
			foreach (DataGridViewRow row in Rows)
			{
				// Expects every cell in the column to hold a boxed int or, as the new row's does,
				// nothing, which matches no number; any other value makes the cast throw.
				if ((int?)row.Cells[column].Value == number)
				{
					CurrentCell = row.Cells[column];
					break;
				}
			}
		}

		public void SelectRowsWithNumbersInColumn(int[] selection, int column)
		{
			if (column < 0 || column + 1 > ColumnCount)
				return;
			foreach (DataGridViewRow row in Rows)
			{
				bool s = false;
				foreach (int i in selection)
				{
					if (i == (int?)row.Cells[column].Value)
					{
						s = true;
						break;
					}
				}
				row.Selected = s;
			}
		}

		public int[] GetNumbersOfSelectedRowsFromColumn(int column)
		{
			var retVal = new List<int>();
			int txtInt;
			foreach (DataGridViewRow row in this.SelectedRows)
			{
				// Values that do not parse as int are skipped; a null Value throws on ToString.
				// The result is sorted ascending whatever the selection order.
				if (Int32.TryParse(row.Cells[column].Value.ToString(), out txtInt))
					retVal.Add(txtInt);
			}
			retVal.Sort();
			return retVal.ToArray();
		}

		public void SelectRows(int[] indexes)
		{
			RowsSelectionIsRun = true;
			foreach (DataGridViewRow row in Rows)
			{
				row.Selected = indexes.Contains(row.Index);
			}
			RowsSelectionIsRun = false;
			OnSelectionChanged(EventArgs.Empty);
		}


		/// <summary>
		/// With Ctrl held, the clicked row is added to the selection and a hint is shown; false is
		/// returned only if that hint is cancelled. Without Ctrl, the selection is replaced by the
		/// clicked row.
		/// </summary>
		public bool MultiselectPrep(int clickedRowIndex)
		{
			if (ModifierKeys == Keys.Control)
			{
				if (!Rows[clickedRowIndex].Selected)
				{
					Rows[clickedRowIndex].Selected = true;
				}

				if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.NotifyTextForMultiSelect, NotifyButtonSet.Ok)
					== NotifyDialogResult.Cancel)
				{
					return false;
				}
			}
			else
			{
				ClearSelection();
				Rows[clickedRowIndex].Selected = true;
			}
			return true;
		}
		#endregion

		#region PasteClipboard
		public class PreparePasteClipboardEventArgs : EventArgs
		{
			public int StartRowIndex { get; set; }
			public int StartColumnIndex { get; set; }
			public string[] Lines { get; set; }
			public bool Cancel { get; set; }
		}

		/// <summary>
		/// Handlers may change the start cell and the lines, or set Cancel; what they leave, and
		/// what is used with no handler, is the current cell (else the top-left cell) and the
		/// clipboard text.
		/// </summary>
		public event EventHandler<PreparePasteClipboardEventArgs> PreparePasteClibboard;

		protected void PasteClipboard()
		{
			if (!AllowPaste)
				return;

			try
			{
				PreparePasteClipboardEventArgs e1 = new PreparePasteClipboardEventArgs { StartRowIndex = Math.Max(0, CurrentCellAddress.Y),
					StartColumnIndex = Math.Max(0, CurrentCellAddress.X), Lines = Clipboard.GetText().Split('\n') };

				// Raise the event
				if (PreparePasteClibboard != null)
					PreparePasteClibboard(this, e1);

				// pasten canceled?
				if (e1.Cancel)
					return;

				int invalidCells = 0;

				// With no current cell, pasting starts at the top-left cell; a grid without rows
				// has none and takes nothing.
				if (CurrentCell == null && RowCount > 0)
					CurrentCell = this[0, 0];

				int iRow = e1.StartRowIndex;
				int iCol = e1.StartColumnIndex;

				if (iCol < 0)
					return;
				// Wdh fuer jede Zeile
				foreach (string line in e1.Lines)
				{
					// Clipboard lines end in CR LF; splitting on '\n' leaves '\r' at the end,
					// which would stick to the last value.
					string li = line.TrimEnd('\r');	// sonst fehlt letzte Spalte...

					// Pasting stops at the first empty line or when the rows run out, so a
					// trailing newline does not add a row.
					if (iRow >= RowCount || li.Length <= 0)
						break;

					AddNewRowIfNeeded(iRow);

					if (SelectionMode == DataGridViewSelectionMode.FullRowSelect || SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
					{
						// In row-select modes the copied text starts with a tab for the row header
						// column, which is dropped so values line up with the columns.
						if (li[0] == '\t') li = li.Remove(0, 1);
					}
					string[] values = li.Split('\t');

					for (int iC = 0; iC < values.GetLength(0); iC++)
					{
						if (iCol + iC >= ColumnCount)
							break;
						DataGridViewCell dgvc = this[iCol + iC, iRow];
						// Read-only cells are counted as invalid and left unchanged; an empty cell
						// reads as empty text, so it takes any other text. A value that cannot be
						// converted throws FormatException, which ends the paste quietly.
						if (!dgvc.ReadOnly)
						{
							if (Convert.ToString(dgvc.Value) != values[iC])
								dgvc.Value = Convert.ChangeType(values[iC], dgvc.ValueType);
						}
						else
						{
							invalidCells++;
						}
					}
					iRow++;
				}
			}
			catch (FormatException) { }
		}
		/// <summary>
		/// Turns the new-row placeholder into a real row before it is pasted into. Unbound grids
		/// just add a row; a bound source must support both IBindingList and ICancelAddNew,
		/// otherwise an exception is thrown.
		/// </summary>
		private void AddNewRowIfNeeded(int rowIndex)
		{
			if (rowIndex != NewRowIndex)
				return;
			if (DataSource == null)
			{
				Rows.Add();
				return;
			}
			if (DataSource is IBindingList && DataSource is ICancelAddNew)
			{
				(DataSource as ICancelAddNew).CancelNew(rowIndex);
				(DataSource as IBindingList).AddNew();
				OnDefaultValuesNeeded(new DataGridViewRowEventArgs(Rows[rowIndex]));
				return;
			}
			throw new Exception("The type of DataSource, is not supported for this operation");
		}
		#endregion

		#region Other
		/// <summary>
		/// If the cell's text occurs more than once in the column, appends "(n)" using the smallest
		/// n from 2 upward that is not already in use, e.g. "Beam" becomes "Beam(2)", or "Beam(3)"
		/// if "Beam(2)" already exists.
		/// </summary>
		public void CreateUniqueString(int rowIndex, int columnIndex, StringComparison stringComparison = StringComparison.Ordinal)
		{
			if (rowIndex < 0 || columnIndex < 0)
				return;
			int result = 0;
			string temp = "";

			var columnValueList = new List<string>();
			for (int i = 0; i < Rows.Count; i++)
			{
				if (Rows[i].Cells[columnIndex].Value != null)
					columnValueList.Add(Rows[i].Cells[columnIndex].Value.ToString());
			}

			for (int i = 0; i < columnValueList.Count; i++)
			{
				// The cell's own value is in the list, so a count above 1 means a real duplicate.
				if (columnValueList[i].Equals(Rows[rowIndex].Cells[columnIndex].Value.ToString(), stringComparison)) result++;
			}
			if (result > 1)
			{
				result = 1;
				do
				{
					result++;
					temp = Rows[rowIndex].Cells[columnIndex].Value.ToString() + "(" + result.ToString() + ")";
				} while (columnValueList.Exists((s) => s.Equals(temp, stringComparison)));
				Rows[rowIndex].Cells[columnIndex].Value = temp;
			}
		}
		#endregion

		#region Style ReadOnlyCell
		public enum ReadOnlyCellType
		{
			Empty,
			Grey,
			Standard,
			Reset
		}
		public void SetReadOnlyCellStyle(ReadOnlyCellType cellType, DataGridViewCell cell)
		{
			switch (cellType)
			{
				case ReadOnlyCellType.Empty:
					cell.ReadOnly = true;
					// The text is drawn in the background color so the cell looks empty while it
					// keeps its value.
					cell.Style = new DataGridViewCellStyle { ForeColor = BackgroundColor };
					cell.Style.SelectionBackColor = BackgroundColor;
					if (cell is DataGridViewCheckBoxCell)
						(cell as DataGridViewCheckBoxCell).FlatStyle = FlatStyle.Flat;
					break;
				case ReadOnlyCellType.Grey:
					cell.ReadOnly = true;
					cell.Style = new DataGridViewCellStyle { ForeColor = SystemColors.GrayText };
					if (cell is DataGridViewCheckBoxCell)
						(cell as DataGridViewCheckBoxCell).FlatStyle = FlatStyle.Flat;
					break;
				case ReadOnlyCellType.Standard:
					cell.ReadOnly = true;
					cell.Style = new DataGridViewCellStyle(DefaultCellStyle);
					if (cell is DataGridViewCheckBoxCell)
					{
						(cell as DataGridViewCheckBoxCell).FlatStyle = FlatStyle.Standard;
						(cell as DataGridViewCheckBoxCell).Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					}
					break;
				case ReadOnlyCellType.Reset:
					cell.ReadOnly = false;
					cell.Style = new DataGridViewCellStyle(DefaultCellStyle);
					if (cell is DataGridViewCheckBoxCell)
					{
						(cell as DataGridViewCheckBoxCell).FlatStyle = FlatStyle.Standard;
						(cell as DataGridViewCheckBoxCell).Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					}
					break;
			}
		}
		#endregion

		#region Table <--> GridView

		/// <summary>
		/// Rows with no cells are dropped. Each Value is cast to string, so non-string cell values
		/// throw.
		/// </summary>
		public static void FillTable(DataGridView dataGridView, Table table)
		{
			var rows = new List<Row>();

			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				var newRow = new Row();
				var cells = new List<Cell>();
				Cell newCell;
				foreach (DataGridViewCell c in row.Cells)
				{
					newCell = new Cell();
					if (c.Value == null)
					{
						newCell.Value = "";
					}
					else
					{
						newCell.Value = (string)c.Value;
					}
					cells.Add(newCell);
				}
				newRow.Cells = cells;
				if (newRow.Cells.Count > 0)
				{
					rows.Add(newRow);
				}
			}
			table.Rows = rows;

			var columnHeaders = new List<ColumnHeader>();
			ColumnHeader colHeader;
			foreach (DataGridViewColumn col in dataGridView.Columns)
			{
				colHeader = new ColumnHeader();
				colHeader.Value = col.HeaderText;

				columnHeaders.Add(colHeader);

			}
			table.ColumnHeaders = columnHeaders;
		}

		public static void FillDataGridView(DataGridView dataGridView, Table table, double[] widthInPercent)
		{
			int maxColumnCount = 0;
			foreach (Row row in table.Rows)
			{
				maxColumnCount = maxColumnCount < row.Cells.Count ? row.Cells.Count : maxColumnCount;
			}

			UpdateColumns(dataGridView, maxColumnCount, widthInPercent);

			if (table.ColumnHeaders != null && dataGridView.Columns.Count == table.ColumnHeaders.Count)
			{
				for (int i = 0; i < table.ColumnHeaders.Count; i++)
				{
					dataGridView.Columns[i].HeaderText = table.ColumnHeaders[i].Value;
					dataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
				}
			}

			for (int i = 0; i < table.Rows.Count; i++)
			{
				dataGridView.Rows.Add();
				for (int ii = 0; ii < table.Rows[i].Cells.Count && ii < maxColumnCount; ii++)
				{
					dataGridView.Rows[i].Cells[ii].Value = table.Rows[i].Cells[ii].Value;

				}
			}
		}

		private static void UpdateColumns(DataGridView dataGridView, int colCount, double[] widthInPercent)
		{
			dataGridView.Rows.Clear();
			dataGridView.Columns.Clear();

			bool fixedSize = false;
			// A negative first width marks every entry as a fixed minimum width in pixels, not a
			// percentage. The sign is flipped in the caller's array, so passing the same array
			// again gives percentages.
			if (widthInPercent != null && widthInPercent.Length == colCount && colCount > 0 && widthInPercent[0] < 0)
			{
				fixedSize = true;
				widthInPercent[0] *= -1;
			}

			for (int i = 0; i < colCount; i++)
			{
				int columnIndex = dataGridView.Columns.Add(new DataGridViewTextBoxColumn());

				if (widthInPercent != null && widthInPercent.Length == colCount)
				{
					if (fixedSize)
					{
						dataGridView.Columns[columnIndex].MinimumWidth = (int)widthInPercent[i];
					}
					else
					{
						// A percentage is taken of the grid's current width, e.g. 25 on a 400 px
						// grid gives 100 px.
						dataGridView.Columns[columnIndex].Width = (int)((widthInPercent[i] * .01) * dataGridView.Width);
					}
				}
				dataGridView.Columns[columnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}



		}

		#endregion

		#region ExportToExcel
		public void ExportDgvToExcel(string sheetName)
		{
			ExcelExporter.QueryFileNameAndExport(GetGridDataForExcelExport(sheetName));
		}

		private ExcelExporter.GridData GetGridDataForExcelExport(string sheetName)
		{
			// Visible columns are mapped from their display position to their index, so the export
			// follows the on-screen column order.
			Dictionary<int, int> columnIndexFromIndex = new Dictionary<int, int>();
			for (int i = 0; i < Columns.Count; i++)
			{
				if (Columns[i].Visible)
					columnIndexFromIndex.Add(Columns[i].DisplayIndex, i);
			}
			// 702 columns is the range A through ZZ in spreadsheet column letters.
			const int maxColumns = 702;
			int colCount = Math.Min(columnIndexFromIndex.Count, maxColumns);

			List<string> l = new List<string>();
			for (int i = 0; i < Columns.Count; i++)
			{
				// The loop looks up display indexes 0 to Columns.Count - 1, so a display index
				// from a hidden column leaves a gap and nothing shifts into it.
				if (columnIndexFromIndex.ContainsKey(i))
				{
					string s = Columns[columnIndexFromIndex[i]].HeaderText.ToString();
					l.Add(ExcelExporter.RemoveBadCharsFromHeader(s));
				}
			}
			string[] headers = l.ToArray();

			string[,] content = new string[RowCount, colCount];
			foreach (DataGridViewRow dgvr in Rows)
			{
				int gridrow = 0;
				for (int j = 0; j < Columns.Count; j++)
				{
					if (columnIndexFromIndex.ContainsKey(j))
					{
						var cell = this[columnIndexFromIndex[j], dgvr.Index];
						if (cell.Value != null)
						{
							content[dgvr.Index, gridrow] = cell.Value.ToString();
						}
						else
						{
							content[dgvr.Index, gridrow] = "";
						}
						gridrow++;
					}
				}
			}

			ExcelExporter.GridData g = new ExcelExporter.GridData(sheetName, headers, content, null);

			return g;
		}

		#endregion

		#region LeftTopCell
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (this.MultiSelect && _leftTopCellSettings.IsInitialized)
			{
				#region Draw Message for Selected Count

				// The text is cleared on every paint, so the count is always worked out again
				// here. Outside full-row mode it counts the distinct rows that have any selected
				// cell.
				_leftTopCellSettings.Text = string.Empty;

				if (string.IsNullOrEmpty(_leftTopCellSettings.Text))
				{
					int countRows = (AllowUserToAddRows) ? RowCount - 1 : RowCount;
					int selectedRows = 0;
					if (SelectionMode == DataGridViewSelectionMode.FullRowSelect)
					{
						selectedRows = SelectedRows.Count;
					}
					else
					{
						HashSet<int> selectedRowsCount = new HashSet<int>();
						foreach (DataGridViewCell item in SelectedCells)
						{
							selectedRowsCount.Add(item.RowIndex);
						}
						selectedRows = selectedRowsCount.Count;
					}
					if (AllowUserToAddRows && RowCount > 0 && SelectedRows.Contains(Rows[RowCount - 1]))
						selectedRows--;
					_leftTopCellSettings.Text = string.Format("{0}/{1}", selectedRows, countRows);
				}
				// write text to the left top cell
				e.Graphics.DrawString(_leftTopCellSettings.Text, _leftTopCellSettings.Font, _leftTopCellSettings.Brush, _leftTopCellSettings.Bounds, _leftTopCellSettings.Format);
				#endregion
			}

		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			// The top-left header cell is painted with row and column -1. Its bounds are stored
			// here, and the drawing settings are set up on the first such paint.
			if (e.RowIndex == -1 && e.ColumnIndex == -1)
			{
				// remember bounds for the cell in the left top of our datagridview
				_leftTopCellSettings.Bounds = e.CellBounds;
				if (!_leftTopCellSettings.IsInitialized) // first cell paint event
				{
					_leftTopCellSettings.Font = Font; // initialize font
					_leftTopCellSettings.Brush = SystemBrushes.InactiveCaptionText;

					_leftTopCellSettings.Format = new StringFormat
					{
						Alignment = StringAlignment.Near,
						LineAlignment = StringAlignment.Center,
						FormatFlags = StringFormatFlags.NoClip
					};

					_leftTopCellSettings.IsInitialized = true;
				}
			}
		}

		protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
		{
			var form = FindForm();
			if (e.ColumnIndex == -1 && e.RowIndex == -1 && _leftTopCellSettings.IsInitialized && form != null)
			{
				_leftTopCellToolTip.Show((string.Format(Strings.XMarkedEntriesClickMarksAllEntries, SelectedRows.Count)), form, Location);
			}
			base.OnCellMouseEnter(e);
		}

		protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
		{
			var form = FindForm();
			if (_leftTopCellToolTip.Active && form != null)
			{
				_leftTopCellToolTip.Hide(form);
			}
			base.OnCellMouseLeave(e);
		}

		protected override void OnColumnHeadersHeightChanged(EventArgs e)
		{
			base.OnColumnHeadersHeightChanged(e);
			// we need to update cell bounds
			if (_leftTopCellSettings.IsInitialized)
			{
				int x = _leftTopCellSettings.Bounds.X;
				int y = _leftTopCellSettings.Bounds.Y;
				int width = _leftTopCellSettings.Bounds.Width;
				// Only the height follows the new header height; X, Y and width stay as they were
				// at the last paint.
				_leftTopCellSettings.Bounds = new Rectangle(x, y, width, ColumnHeadersHeight);
			}
		}



		/// <summary>
		/// This is a struct held in a field, so it is changed in place through the field and never
		/// copied.
		/// </summary>
		protected struct LeftTopCellSettings
		{
			public bool IsInitialized { get; set; }
			public Rectangle Bounds { get; set; }
			public Font Font { get; set; }
			public Brush Brush { get; set; }
			public StringFormat Format { get; set; }
			public string Text { get; set; }
		}


		#endregion
	}

}
