/*
 * Lets the user edit a list of index entries in a grid and, on OK, writes the edited rows back
 * into the IndexList that was passed in. ShowDialog resets a static row counter and builds the
 * dialog, which copies the list into a binding list of IndexValue rows, each stamped with a
 * running Number, and binds the grid to it. Grid events add rows, move the active mark and pick
 * dates. GetIndexList then orders the rows by Number and rebuilds list.Data and list.Active.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.Imagery;
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
	public partial class EditDrawingIndexDialog : Dialog
	{
		/// <summary>
		/// Rows edited through the grid; GetIndexList reads them back after OK.
		/// </summary>
		private SortableBindingList<IndexValue> _bindingList;

		public EditDrawingIndexDialog(IndexNumber indexNumber, IndexList list)
		{
			InitializeComponent();
			LayoutMainControl(_mainPanel);

			// Cancel must not trigger cell validation, otherwise an empty Index cell would block
			// closing with the message from _dataGridView_CellValidating.
			_cancelButton.CausesValidation = false;
			_cancelButton.Parent.CausesValidation = false;

			// The title gets the enum's numeric value, for example 2 for Rebar.
			Text = string.Format(EditDrawingIndexStrings.Index, (int)indexNumber);

			_bindingList = IndexValue.MakeBindingList(list);
			_dataGridView.AutoGenerateColumns = false;
			// Bound before the grid's window exists: Mono makes the first cell current when it makes the window, and
			// on an unbound grid that is the new-entry row, which it reports as a row the user added.
			_dataGridView.DataSource = _bindingList;
			AutoFocusControl = _dataGridView;
			_okButton.Click += _okButton_Click;
		}

		private void EditDrawingIndexDialog_Load(object sender, System.EventArgs e)
		{
			// Editing permissions are granted only once the dialog loads, after the grid has been
			// bound in the constructor.
			_bindingList.AllowEdit = true;
			_bindingList.AllowNew = true;
			_bindingList.AllowRemove = true;

			SetFieldsOfNewRowReadOnly();
		}

		private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}

			// Read before the loop below clears it, so clicking the already active row switches it
			// off: the loop clears it and it is not set again.
			bool localActive = _bindingList[e.RowIndex].Active;

			if (e.ColumnIndex == _activeColumn.Index && !_dataGridView[e.ColumnIndex, e.RowIndex].ReadOnly)
			{	// Behandlung der Optionauswahl                
				// Clears the first active row found and stops; with row 2 active, a click on row 4
				// clears row 2 and then marks row 4.
				for (int i = 0; i < _bindingList.Count; ++i)
				{
					if (_bindingList[i].Active)
					{
						_bindingList[i].Active = false;
						_dataGridView.UpdateCellValue(_activeColumn.Index, i);
						break;
					}
				}

				if (!localActive)
				{
					_bindingList[e.RowIndex].Active = true;
				}

				_dataGridView.UpdateCellValue(_activeColumn.Index, e.RowIndex);
			}

            // The picker edits the date by ref, and it is written back only when the picker
            // returns true.
            if (e.ColumnIndex == _dateSelectionColumn.Index && !_dataGridView[e.ColumnIndex, e.RowIndex].ReadOnly)
            {   // Behandlung der Datumsauswahl
                string date = _bindingList[e.RowIndex].Date;
                if (Exports.ShowDateSelectionDialog(ref date))
                {
                    _bindingList[e.RowIndex].Date = date;
                    _dataGridView.UpdateCellValue(_dateColumn.Index, e.RowIndex);
                }
            }
		}

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Cancelling keeps the user in the empty Index cell until a value is entered.
			if (e.ColumnIndex == _indexColumn.Index && e.FormattedValue.ToString() == "")
			{	// Der Indexwert darf nicht leer sein.
				NotifyDialog.ShowMessage(EditDrawingIndexStrings.Message, 
					EditDrawingIndexStrings.IndexMustNotBeEmpty, NotifyButtonSet.Ok);
				e.Cancel = true;
			}
		}

		private void _dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			// Advances the shared counter so the next row the binding list creates gets a Number
			// different from the row just added.
			IndexValue.IncreaseNextNumber();
			SetFieldsOfNewRowReadOnly();

			// The very first row added becomes the active one automatically.
			if (_bindingList.Count == 1)
			{
				_bindingList[0].Active = true;
			}

			// The row just filled sits above e.Row, the new-entry row; its columns from 1 on are
			// unlocked, and column 0 stays read-only.
			for (int i = 1; i < _dataGridView.Columns.Count; ++i)
			{
				_dataGridView[i, e.Row.Index - 1].ReadOnly = false;
			}
			
			(_dataGridView[ _dateSelectionColumn.Index, e.Row.Index - 1] as IconButtonCell).Enabled = true;
		}

		private void _okButton_Click(object sender, EventArgs e)
		{
            DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Typing into the Index cell commits the row and raises UserAddedRow, which unlocks the
		/// other cells.
		/// </summary>
		private void SetFieldsOfNewRowReadOnly()
		{	// In der Zeile der Rohversion (neue, leere Zeile der DataGridView) können die Felder 
			// nicht direkt editiert werden.
			if (_dataGridView.Rows[_dataGridView.Rows.Count - 1].IsNewRow)
			{
				for (int i = 1; i < _dataGridView.Columns.Count; ++i)
				{
					if (i != _indexColumn.Index)
					{
						_dataGridView[i, _dataGridView.Rows.Count - 1].ReadOnly = true;
					}
					if ( i == _dateSelectionColumn.Index)
					{
						(_dataGridView[_dateSelectionColumn.Index, _dataGridView.Rows.Count -1] as IconButtonCell).Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Rows are keyed by Number in a SortedDictionary, so the output is ascending by Number
		/// whatever the grid's sort; rows with equal Numbers would overwrite each other.
		/// </summary>
		private void GetIndexList(IndexList list)
		{	// Bindinglist auf IndexList übertragen (der Inhalt der Liste wird einsortiert)
			List<IndexData> data = new List<IndexData>();
			SortedDictionary<int, IndexData> dataTmp = new SortedDictionary<int, IndexData>();
			IndexData active = null;

			for (int i = 0; i < _bindingList.Count; ++i)
			{
				IndexData newData = new IndexData();
				newData.Index = _bindingList[i].Index;
				newData.Description = _bindingList[i].Description;
				newData.Author = _bindingList[i].Author;
				newData.Date = _bindingList[i].Date;
				dataTmp[_bindingList[i].Number] = newData;
				if (_bindingList[i].Active)
				{
					active = newData;
				}
			}
            // The value stays -1 when no row is active.
            list.Active = -1;   // Wenn kein Index ausgewählt, dann -1!
            int z = 0;
            foreach (KeyValuePair<int, IndexData> pair in dataTmp)
			{
				data.Add(pair.Value);
				// A reference comparison finds the active entry's position in the sorted output.
				if (pair.Value == active)
				{
                    list.Active = z;
                }
                z++;
			}
            // With an empty list z is 0, so this keeps Active at -1.
            if (list.Active > z - 1) list.Active = z - 1;
            list.Data = data;
        }

		/// <summary>
		/// Dialog anzeigen
		/// </summary>
		/// <param name="indexNumber"></param>
		/// <param name="list"></param>
		/// <returns>wahr, wenn im Dialog in den OK-gegangen wurde</returns>
		public static bool ShowDialog(IndexNumber indexNumber, IndexList list)
		{
			// Resetting first makes the rows of each dialog instance number from 1.
			IndexValue.ResetNextNumber();
			EditDrawingIndexDialog dialog = new EditDrawingIndexDialog(indexNumber, list);
			// The list is changed only on OK; Cancel leaves it as it was.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				dialog.GetIndexList(list);
				return true;
			}
			return false;
		}

		public enum IndexNumber
		{
			Drawing = 1, Rebar = 2
		}

		public class IndexValue
		{
			private static int _nextNumber = 1;

            public int Number   // Eindeutige Nummer der Zeile
            {
				get{ return _number; }
				set{ _number = value; }
            }	
			private int _number;

			public bool Active   // Ist der Eintrag aktiv?
			{
				get { return _active; }
				set { _active = value; }
			}
			private bool _active;

			public string Index
			{
				get { return _index; }
				set { _index = value; }
			}
			private string _index;

			public string Description
			{
				get { return _description; }
				set { _description = value; }
			}
			private string _description;

		    public string Author
		    {
		        get { return _author; }
		        set { _author = value; }
		    }
		    private string _author;

		    public string Date
		    {
		        get { return _date; }
		        set { _date = value; }
		    }
		    private string _date;


			public IndexValue()
			{
				_number = _nextNumber;
				_active = false;
				_index = "";
				_description = "";
				_author = "";
				_date = "";
			}

			public IndexValue(bool active, string index, string description, string author, string date)
			{
				_number = _nextNumber;
				_active = active;
				_index = index;
				_description = description;
				_author = author;
				_date = date;
			}

			public static void IncreaseNextNumber()
			{
				_nextNumber++;
			}

			public static void ResetNextNumber()
			{
				_nextNumber = 1;
			}

			public static SortableBindingList<IndexValue> MakeBindingList(IndexList list)
			{
				SortableBindingList<IndexValue> bindingList = new SortableBindingList<IndexValue>();
				if (list != null && list.Data != null)
				{
					for (int i = 0; i < list.Data.Count; ++i)
					{
						// Only the entry at position list.Active starts active; -1 leaves none
						// active.
						bool active = list.Active == i ? true : false;
                        bindingList.Add(new IndexValue(active, list.Data[i].Index, list.Data[i].Description, list.Data[i].Author, list.Data[i].Date));
						// After n entries the rows carry Numbers 1 to n and the counter is n+1,
						// ready for the first added row.
						IncreaseNextNumber();
					}
				}
				return bindingList;
			}
		}
	}
}
