using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.Imagery;
using Button = System.Windows.Forms.Button;

namespace Fensarex.StrakonDialogs
{
    public class DataGridDialogController : UniversalDataSelectController
    {
        private DataGridViewModel _model;
        /// <summary>
        /// Looks up the form's AcceptButton on first use and caches it, so the grid must already be
        /// on a form. If the AcceptButton is not a Button, the result is null and the lookup runs
        /// again on the next call.
        /// </summary>
        public Button OkButton
        {
            get
            {
                if (_okButton == null)
                {
                    _okButton = DataGridView.FindForm().AcceptButton as Button;
                }
                return _okButton;
            }
        }

        public DataGridDialogController(DataGridViewModel model)
        {
            _model = model;
        }

        public override void InitializeDataGridView()
        {
            this.DataGridView.AutoGenerateColumns = true;
            this.DataGridView.DataSource = this._model.BindingList;
            this.DataGridView.ColumnAdded += this.DataGridView_ColumnAdded;
            this.DataGridView.CellValidating += this.DataGridView_CellValidating;

            this.DataGridView.CellMouseClick += this.DataGridView_CellMouseClick;
            this.DataGridView.CellMouseDoubleClick += this.DataGridView_CellMouseDoubleClick;


            // Lets the model ask for the current row selection without holding a reference to the
            // grid.
            _model.GetSelectedItemIndices = this.GetSelectedItemIndices;
        }

        private void DataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            _model.OnCellMouseDoubleClick(e);
        }

        private void DataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            _model.OnCellMouseClick(e);
        }



        /// <summary>
        /// Turns a cell selection into distinct row indices, so several cells in one row count
        /// once. For example, cells (row 2, col 0), (row 2, col 1) and (row 5, col 0) give {2, 5}.
        /// The order of the returned array is not guaranteed.
        /// </summary>
        private int[] GetSelectedItemIndices()
        {
            HashSet<int> selectedRows = new HashSet<int>();


            foreach (DataGridViewCell cell in DataGridView.SelectedCells)
            {
                selectedRows.Add(cell.RowIndex);
            }


            return selectedRows.ToArray();
        }

        /// <summary>
        /// Only int, float and double columns are checked; any other type always passes. The parse
        /// uses the current culture. The error text belongs to the whole row, so a valid cell
        /// clears an error shown for another cell in the same row. Setting Cancel keeps the user in
        /// the cell.
        /// </summary>
        private void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool success = true;
            string errorMessage = string.Empty;


            if (DataGridView.Columns[e.ColumnIndex].ValueType == typeof(int))
            {
                int newValue;

                success = Int32.TryParse(e.FormattedValue.ToString(), out newValue);
                errorMessage = success ? string.Empty : Strings.ValueIsNotNumber;
            }
            else if (DataGridView.Columns[e.ColumnIndex].ValueType == typeof(float))
            {
                float newValue;

                success = float.TryParse(e.FormattedValue.ToString(), out newValue);
                errorMessage = success ? string.Empty : Strings.ValueIsNotDecimalNumber;
            }
            else if (DataGridView.Columns[e.ColumnIndex].ValueType == typeof(double))
            {
                double newValue;

                success = double.TryParse(e.FormattedValue.ToString(), out newValue);
                errorMessage = success ? string.Empty : Strings.ValueIsNotDecimalNumber;
            }





            DataGridView.Rows[e.RowIndex].ErrorText = errorMessage;
            e.Cancel = !success;
        }

        private void DataGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Matches on the bound property name, not the header text, so renamed headers keep
            // their read-only state.
            e.Column.ReadOnly = _model.IsReadOnlyProperty(e.Column.DataPropertyName);
        }

        public bool WithFilter { get; set; }

        /// <summary>
        /// With a filter, each column is filtered by its header text and index; without one the
        /// filter bar is hidden.
        /// </summary>
        public override void SetFilters()
        {
            DataGridViewFilter.Visible = WithFilter;
            if (!WithFilter)
                return;
            DataGridViewFilter.SetDataGridViewAndRows(DataGridView, null);
            var gridFilterList = new List<GridFilter>();
            foreach (DataGridViewColumn c in DataGridView.Columns)
            {
                gridFilterList.Add(new GridFilter(c.HeaderText, c.HeaderText, new int[] { c.Index }));
            }
            DataGridViewFilter.SetFilters(gridFilterList);
            DataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        /// <summary>
        /// Left empty because option buttons are added in SetAdditionally.
        /// </summary>
        protected override void SetOptionButtons()
        {
        }

        public void SetAdditionally(DataGridDialogOptionButtonsHolder optionButtonsHolder, bool withFilter)
        {
            WithFilter = withFilter;
            int index = 0;
            foreach (var optionButton in optionButtonsHolder.OptionButtons())
            {
                int iconId = optionButton.IconId();
                // Any icon id that is not defined in IconId20X20 falls back to the info icon.
                if (!Enum.IsDefined(typeof(IconId20X20), iconId))
                    iconId = (int)IconId20X20.Icon914Info;

                OptionButtonsPanel.AddButton(
                    optionButton.Name(), 
                    (IconId20X20)iconId, 
                    optionButton.ToolTip(),
                    OptionButtonClickEH);
                // The index is the button's position in the holder's list. Two buttons with the
                // same name would make Dictionary.Add throw.
                _optionButtonsIndexMap.Add(optionButton.Name(), index);
                index++;
            }
            // With no option buttons, the panel is shrunk to zero and hidden so it takes no space.
            if (optionButtonsHolder.OptionButtons().Count == 0)
            {
                OptionButtonsPanel.Size = System.Drawing.Size.Empty;
                OptionButtonsPanel.Visible = false;
            }
            _optionButtonsCallback = optionButtonsHolder.InvokeOptionButtonsCallback;
        }

        private Action<int> _optionButtonsCallback;
        private void OptionButtonClickEH(object sender, System.EventArgs e)
        {
            // Uses the clicked control's Name to find the position that is sent to the holder's
            // callback.
            _optionButtonsCallback.Invoke(_optionButtonsIndexMap[(sender as Control).Name]);
        }

        private readonly Dictionary<string, int> _optionButtonsIndexMap = new Dictionary<string, int>();

        private Button _okButton;
    }
}
