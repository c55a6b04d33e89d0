/*
 * Shows a list of manufacturers in a one-column, read-only grid inside the shared data-select
 * dialog and reports the id of the row the user picks. The constructor fills the bound list.
 * InitializeDataGridView binds that list to the grid and wires the double-click. FormClosing turns
 * the selected row into SelectedIds, which the caller reads once the dialog returns OK.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using Fensarex.StrakonDialogs.Admin.WebApi;
using System.Windows.Forms;
namespace Fensarex.StrakonDialogs.Admin
{
    public class FlexBuiltInPartsManufacturerSelectionController : UniversalDataSelectController
    {
        /// <summary>
        /// Bound as the grid's DataSource; FormClosing looks up each selected row's index in this
        /// list to get its id.
        /// </summary>
        private SortableBindingList<Manufacturer> _items = new SortableBindingList<Manufacturer>();

        public FlexBuiltInPartsManufacturerSelectionController( IList<Manufacturer> manufacturers)
        {
            _items.AddRange(manufacturers);
            Title.Text = AdminModelStrings.SelectionManufacturer;
        }  
        public override void InitializeDataGridView()
        {
            DataGridView.AutoGenerateColumns = false;
            DataGridView.Columns.Clear();
            DataGridView.ColumnHeadersVisible = true;
            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.Name = "ColName";
            colName.HeaderText = Strings.Name;
            // Binds to the property "name" of Manufacturer; this is column index 0, which
            // SetFilters refers to.
            colName.DataPropertyName = "name";
            colName.ReadOnly = true;
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DataGridView.Columns.Add(colName);
            DataGridView.AllowUserToAddRows = false;
            DataGridView.AllowUserToDeleteRows = false;
            DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView.MultiSelect = false;
            DataGridView.DataSource = _items;
            DataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            DataGridView.CellMouseDoubleClick += DataGridView_CellMouseDoubleClick;
        }
        private void DataGridView_CellMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex or ColumnIndex of -1 means a header was hit, so no item is chosen there.
            if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                return;     
            // Closing with OK on a left double-click lets the FormClosing handler pick up the
            // clicked row as the selection.
            if (e.Button == MouseButtons.Left)
                CloseDialog.Invoke(DialogResult.OK);
          }
        public override void SetFilters()
        {
            DataGridViewFilter.SetDataGridViewAndRows(DataGridView, null);
            List<GridFilter> filters = new List<GridFilter>();
            // Filters on column index 0, the only column, which holds the manufacturer name.
            filters.Add( new GridFilter(Strings.Name, Strings.Name, new int[] {0}));
            DataGridViewFilter.SetFilters(filters);
            DataGridViewFilter.UpdateMenuItemsCheckedState();
        }
        protected override void SetOptionButtons()
        {
            OptionButtonsPanel.Visible = false;
        }
        public int[] SelectedIds { get; private set; }
        public void FormClosing(object sender, FormClosingEventArgs e)
        {
            // With nothing selected, SelectedIds keeps its previous value, so it can still be null
            // after an OK close.
            if (DataGridView.SelectedRows.Count == 0)
                return;
            List<int> ids = new List<int>();
            foreach (DataGridViewRow row in DataGridView.SelectedRows)
            {
                // MultiSelect is off, so this loop adds at most one id.
                ids.Add(_items[row.Index].id);
            }
            SelectedIds = ids.ToArray();
        }
    }
}
