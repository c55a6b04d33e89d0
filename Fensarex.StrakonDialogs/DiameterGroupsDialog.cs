using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using ComboBox = System.Windows.Forms.ComboBox;

namespace Fensarex.StrakonDialogs
{
    public partial class DiameterGroupsDialog : Dialog
    {
        private readonly List<double> _defaultDiameters;
        private readonly double _minDiameter;
        private readonly double _maxDiameter;

        private SortableBindingList<DiameterGroup> _bindingList;
        
        /// <summary>
        /// Constructor of DiameterGroupsDialog
        /// </summary>
        /// <param name="diameterGroups">Original inputted diameter groups</param>
        /// <param name="defaultDiameters">Default diameters that are used by buttonSetDefault.</param>
        public DiameterGroupsDialog(List<double> diameterGroups, List<double> defaultDiameters)
        {
            this.InitializeComponent();
            LayoutMainControl(_mainPanel);

            this._okButton.Click += this.HandleOkButtonClick;
            this._dataGridView.AutoGenerateColumns = false;
            // Sorts the caller's list in place. This must happen before the min and max are read
            // from the first and last entries. An empty list throws at the index below.
            defaultDiameters.Sort();
            this._bindingList = DiameterGroup.MakeBindingList(diameterGroups);
            this.SetToolTip(this._buttonSetDefault, DiameterGroupsStrings.OpenStandardDiameter);
            this._defaultDiameters = defaultDiameters;
            this._minDiameter = this._defaultDiameters[0];
            this._maxDiameter = this._defaultDiameters[this._defaultDiameters.Count - 1];
        }

        // Datagridview related events
        private void DiameterGroupsDialog_Load(object sender, EventArgs e)
        {
            // Rows are never added by the user; they only come from RecalculateValues and the
            // default button. This also keeps grid row indexes equal to binding list indexes.
            this._bindingList.AllowNew = false;
            this._bindingList.AllowRemove = true;
            this._bindingList.AllowEdit = true;
            this._dataGridView.DataSource = this._bindingList;
            this._dataGridView.CellValidating += this._dataGridView_CellValidating;
            this._dataGridView.UserDeletedRow += this._dataGridView_UserDeletedRow;
            this._dataGridView.QuestionOnDeleteRows = true;
            this._dataGridView.QuestionStringOnDelete = Strings.DeleteThisRow;
            this._dataGridView.QuestionTitleOnDelete = Strings.Report;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable;
            this.SetAllComboBoxItems();
            this.SetSpecificCellColors();
        }

        private void _dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if(e.Control is ComboBox && this._dataGridView.CurrentCell.ColumnIndex == this._toColumn.Index)
            {
                (e.Control as ComboBox).DropDownStyle = ComboBoxStyle.DropDown;
            }
        }
        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Header cells have negative indexes, and From is read-only and set only by
            // recalculation.
            if(e.ColumnIndex < 0 || e.RowIndex < 0 || e.ColumnIndex == this._fromColumn.Index)
            {
                return;
            }
            double parsedValue;
            // Parses with the current culture, matching the ToString and double.Parse calls used
            // for From and To.
            if(!double.TryParse(e.FormattedValue.ToString(), out parsedValue))
            {
                NotifyDialog.ShowMessage(DiameterGroupsStrings.WrongInput, DiameterGroupsStrings.PleaseEnterNumber, NotifyButtonSet.Ok);
                e.Cancel = true;
                return;
            }
            // Wrong input
            if(parsedValue < this._minDiameter)
            {
                NotifyDialog.ShowMessage(DiameterGroupsStrings.NumberTooSmall, string.Format(DiameterGroupsStrings.PleaseEnterNumberBiggerEqualThan, _minDiameter), NotifyButtonSet.Ok);
                e.Cancel = true;
                return;
            }
            // A To equal to From is accepted, so a group may cover a single diameter.
            if(parsedValue < this._bindingList[e.RowIndex].GetFrom())
            {
                NotifyDialog.ShowMessage(DiameterGroupsStrings.WrongInput, string.Format(DiameterGroupsStrings.PleaseEnterNumberBiggerEqualThan, this._bindingList[e.RowIndex].GetFrom()), NotifyButtonSet.Ok);
                e.Cancel = true;
                return;
            }
            if(parsedValue > this._maxDiameter)
            {
                NotifyDialog.ShowMessage(DiameterGroupsStrings.NumberTooBig, string.Format(DiameterGroupsStrings.PleaseEnterNumberSmallerEqualThan, _maxDiameter), NotifyButtonSet.Ok);
                e.Cancel = true;
                return;
            }
            // Valid input
            if(this._dataGridView[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell)
            {
                // Writes To before the grid commits, so the refreshed item list already contains
                // the typed value. A cell value missing from Items would make the grid raise
                // DataError.
                this._bindingList[e.RowIndex].To = parsedValue.ToString();
                this.SetAllComboBoxItems(); // Refresh TO ComboBox items
                this._dataGridView.Invalidate();
            }
        }

        private void _dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            var dgvw = sender as System.Windows.Forms.DataGridView;
            // Recalculates only once no rows remain selected, so a delete that still leaves rows
            // selected does not rebuild the list yet.
            if(dgvw != null && dgvw.SelectedRows.Count == 0)
            {
                this.RecalculateValues();
            }
        }
        private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if(e.ColumnIndex == this._toColumn.Index)
            {
                // Only a changed To can shift the following groups, so From edits need no
                // recalculation.
                this.RecalculateValues();
            }
        }
        private void _dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        // Action button events 
        /// <summary>
        /// Event handler for when SetDefaultButton clicked, load all default diameters.
        /// </summary>
        private void _buttonSetDefault_Click(object sender, EventArgs e)
        {
            this._bindingList.Clear();
            // Pairs consecutive standard diameters into groups. An odd count ends with a
            // single-diameter group, e.g. {6, 8, 10} gives [6,8],[10,10].
            for(int i = 0; i < this._defaultDiameters.Count; i += 2)
            {
                this._bindingList.Add(new DiameterGroup(this._defaultDiameters[i], this._defaultDiameters[Math.Min(i + 1, this._defaultDiameters.Count - 1)]));
            }
            this.SetAllComboBoxItems();
            this.SetSpecificCellColors();
        }

        // OK&CANCEL button events
        /// <summary>
        /// Event handler for clicking OK button. Set the dialog result to OK.
        /// </summary>
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        
        // Private internal functions
        /// <summary>
        /// Set the TO ComboBox items for all cells.
        /// </summary>
        private void SetAllComboBoxItems()
        {
            for(int i = 0; i < this._dataGridView.Rows.Count; i++)
            {
                if(!this._dataGridView.Rows[i].IsNewRow)
                {
                    this.SetComboBoxItemsForCell(this._toColumn.Index, i);
                }
            }
        }
        /// <summary>
        /// Set the TO ComboBox items for a specific cell using the cell's column index and row index.
        /// </summary>
        private void SetComboBoxItemsForCell(int columnIndex, int rowIndex)
        {
            if (!(this._dataGridView[columnIndex, rowIndex] is DataGridViewComboBoxCell comboBoxCell)) return;
            var fromVal = this._bindingList[rowIndex].GetFrom();
            // The row's own To is added even when it is not a standard diameter, so a typed value
            // stays selectable.
            var toVal = this._bindingList[rowIndex].GetTo();
            var diameterValues = new List<double>();
            for(int i = 0; i < this._defaultDiameters.Count; i++) // Copy items from default diameters list, remove any less than this row's "From" value
            {
                if(fromVal <= this._defaultDiameters[i])
                    diameterValues.Add(this._defaultDiameters[i]);
            }
            if (!diameterValues.Contains(toVal)) // Add this row's value
                diameterValues.Add(toVal);
            diameterValues.Sort();
            comboBoxCell.Items.Clear();
            foreach(var val in diameterValues)
                comboBoxCell.Items.Add(FormatDiameter(val));
        }
        private void SetSpecificCellColors()
        {
            foreach(DataGridViewRow row in this._dataGridView.Rows)
            {
                this._dataGridView.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Standard, row.Cells[this._fromColumn.Index]);
            }
        }
        /// <summary>
        /// Recalculate all rows' "From" and "To" values, ensuring there is no gap between two adjacent diameter groups.
        /// </summary>
        private void RecalculateValues()
        {
            // Builds the new rows in a separate list so the bound list is cleared and refilled
            // once instead of changing under the grid row by row.
            var tempBindingList = new SortableBindingList<DiameterGroup>(); // avoid triggering binding list event while we are editing the list
            DiameterGroup prevValue = null;
            double nextFrom = 0.0d;
            // An emptied table is refilled with one group spanning the full allowed range.
            if(this._bindingList.Count == 0) // Data set has been cleared, add one valid protected row
            {
                tempBindingList.Add(new DiameterGroup(this._minDiameter, this._maxDiameter));
            }
            foreach(DiameterGroup val in this._bindingList)
            {
                if(prevValue == null) // First element
                {
                    // The first group always starts at the smallest standard diameter.
                    if(val.GetFrom() != this._minDiameter) // Replace with a row from the smallest diameter to this.To
                    {
                        prevValue = new DiameterGroup(this._minDiameter, val.GetTo()); 
                    }
                    else // No need to add anything before this.From
                    {
                        prevValue = val;
                    }
                    tempBindingList.Add(prevValue);
                }
                else // Midway Elements or Last Element
                {
                    //  If prevValue.TO is less than val.To, move val.From to the next default diameter after prevValue.TO and keep the row
                    nextFrom = this.GetNextDefaultDiameter(prevValue.GetTo());
                    if(prevValue.GetTo() < val.GetTo())
                    {
                        // Moves From up to the next standard diameter rather than to the previous
                        // To, so neighbouring groups never share a diameter.
                        val.From = this.GetNextDefaultDiameter(prevValue.GetTo()).ToString(); 
                        tempBindingList.Add(val); // Add this row
                        prevValue = val; // Set Previous Element to this row
                    }
                }
            }
            // If last element's TO is not at maxDiameter, add another row for [last's To, maxDiameter]
            if(tempBindingList[tempBindingList.Count - 1].GetTo() != this._maxDiameter)
            {
                nextFrom = this.GetNextDefaultDiameter(tempBindingList[tempBindingList.Count - 1].GetTo());
                tempBindingList.Add(new DiameterGroup(nextFrom, this._maxDiameter));
            }
            this._bindingList.Clear();
            foreach(var group in tempBindingList) // Assign tempBindingList back into this._bindingList
            {
                this._bindingList.Add(group);
            }
            this._dataGridView.Invalidate();
            this.SetAllComboBoxItems();
            // Rebuilt rows need the read-only style on their From cells applied again.
            this.SetSpecificCellColors();
        }
        /// <summary>
        /// Get the diameter that immediately exist after the given diameter.
        /// </summary>
        /// <param name="diameter">Given diameter</param>
        /// <returns>Immediate bigger diameter</returns>
        private double GetNextDefaultDiameter(double diameter)
        {
            for(int i = 0; i < this._defaultDiameters.Count; i++)
            {
                if(diameter < this._defaultDiameters[i])
                {
                    return this._defaultDiameters[i];
                }
            }
            return this._defaultDiameters[this._defaultDiameters.Count - 1];
        }

        /// <summary>
        /// Get the diameter from _bindingList in List&lt;double&gt; format
        /// </summary>
        /// <returns></returns>
        public List<double> GetDiameterGroups()
        {
            // Flattens the rows into from/to pairs, the same layout ShowDialog accepts. Rows
            // [6,8],[10,12] give {6, 8, 10, 12}.
            var result = new List<double>();
            foreach(var group in this._bindingList)
            {
                result.Add(group.GetFrom());
                result.Add(group.GetTo());
            }
            return result;
        }
        /// <summary>
        /// Format the diameter with one decimal
        /// </summary>
        private static string FormatDiameter(double diameter)
        {   
            // Digits beyond one decimal are only hidden: 12.34 shows as "12.3", while
            // GetDiameterGroups still returns 12.34.
            return $"{diameter:F1}";
        }


        /// <summary>
		/// Shows the diameter groups dialog that allows the user to change the given diameter groups.
		/// The helper function GetDiameterGroups could be used to get the user inputted values.
		/// </summary>
		/// <param name="diameterGroups">Diameter Groups in from to format(NOT double format)</param>
		/// <param name="defaultDiameters">Default Diameters in ascending order</param>
		/// <returns>Whether the user pressed OK or Cancel</returns>
        /// <example>    
        /// var groups = new List&lt;double&gt;(){1, 2.5, 2.5, 4}; // diameters with a range 1 to 2.5 and a range 2.5 to 4
        /// if(DiameterGroupsDialog.ShowDialog(ref groups, myDefaultDiameters))
        /// {
        ///   use groups...
        /// }
        /// </example>
        public static bool ShowDialog(ref List<double> diameterGroups, List<double> defaultDiameters)
		{
			var dialog = new DiameterGroupsDialog(diameterGroups, defaultDiameters);
			if (dialog.ShowDialog() == DialogResult.OK) 
			{
				// The caller's list is replaced only on OK. On cancel it keeps its values, but the
				// default list has still been sorted.
				diameterGroups = dialog.GetDiameterGroups();
				return true;
			}
			return false;
		}

        public class DiameterGroup
        {
            private double _from;
            private double _to;
            public string From // Used by DiameterGroupsDialog
            {
                get { return FormatDiameter(this._from); }
                // double.Parse throws on non-numeric text; CellValidating rejects such input
                // before it reaches this setter.
                set { this._from = double.Parse(value); }
            }
            public string To // Used by DiameterGroupsDialog
            {
                get { return FormatDiameter(this._to); }
                set { this._to = double.Parse(value); }
            }
            /// <summary>
            /// Constructor of DiameterGroup.
            /// </summary>
            public DiameterGroup() {
                this._from = 0;
                this._to = 0;
            }
            /// <summary>
            /// Constructor of DiameterGroup.
            /// </summary>
            /// <param name="from">From diameter</param>
            /// <param name="to">To diameter</param>
            public DiameterGroup(double from, double to)
            {
                this._from = from;
                this._to = to;
            }
            /// <summary>
            /// Helper function to get the _from value (Necessary)
            /// </summary>
            /// <returns></returns>
            public double GetFrom()
            {
                return _from;
            }
            /// <summary>
            /// Helper function to get the _to value (Necessary)
            /// </summary>
            /// <returns></returns>
            public double GetTo()
            {
                return _to;
            }
            /// <summary>
            /// Convert a collection of diameter groups to DiameterGroup SortableBindingList class.
            /// </summary>
            /// <param name="diameterGroups">Input diameter groups, .Count must be even since it should always be pairs of diameterGroups.</param>
            /// <returns>A sortable binding list conatining the converted diameter groups.</returns>
            public static SortableBindingList<DiameterGroup> MakeBindingList(List<double> diameterGroups)
            {
                var bindList = new SortableBindingList<DiameterGroup>();
                // An odd count yields an empty list without any error, and the dialog then starts
                // with no rows.
                if (diameterGroups.Count % 2 == 0)
                {
                    for (int i = 0; i < diameterGroups.Count; i += 2)
                    {
                        bindList.Add(new DiameterGroup(diameterGroups[i], diameterGroups[i + 1]));
                    }
                }
                return bindList;
            }
        }
    }
}
