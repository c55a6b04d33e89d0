/*
 * Extends a grid dialog controller: the last column fills the spare width, and clicks on the first
 * column toggle its bool value. When several rows are selected, the toggle applies to all of them.
 * Rows changed in the bound list are repainted. Attach needs the grid's DataSource to be an
 * IBindingList, so it must run after the controller has bound the grid.
 */
using Fensarex.DialogsBase.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataGridView = System.Windows.Forms.DataGridView;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Adds functionality to SketchEntityLayers dialog.
    /// </summary>
    public partial class SketchEntityLayersAddOn : IControllerAddOn
    {
        public void Attach(DataGridDialogController controller)
        {
            _controller = controller;


            // Assumes the grid already has at least one column; on an empty column collection the
            // index would be -1.
            _controller.DataGridView.Columns[controller.DataGridView.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _controller.DataGridView.CellContentClick += this.DataGridView_CellContentClick;

            (_controller.DataGridView.DataSource as IBindingList).ListChanged += GridDataSource_ListChanged;
        }

        /// <summary>
        /// Every selected row gets the inverse of the clicked cell's value, so mixed rows end up
        /// the same. If the clicked row is true and rows 1 and 3 are selected, both become false.
        /// The selection is collected before MultiselectPrep is called. When that call returns
        /// false, only the clicked row is toggled.
        /// </summary>
        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = (sender as Fensarex.DialogsBase.Controls.DataGridView);

            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && dataGridView != null)
            {
                bool currentValue = (bool)((DataGridView)dataGridView)[e.ColumnIndex, e.RowIndex].Value;

                HashSet<int> selectedRows = new HashSet<int>();


                foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                {
                    selectedRows.Add(cell.RowIndex);
                }

                if (!dataGridView.MultiselectPrep(e.RowIndex))
                {
                    ((DataGridView)dataGridView)[e.ColumnIndex, e.RowIndex].Value = !currentValue;
                    return;
                }

                foreach (int i in selectedRows)
                {
                    ((DataGridView)dataGridView)[e.ColumnIndex, i].Value = !currentValue;
                }
            }
        }

        /// <summary>
        /// A visibility changed in the source (for several rows at once) is repainted at once.
        /// </summary>
        private void GridDataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            var dataGridView = (DataGridView)_controller.DataGridView;
            // The bound check skips changes reported for indexes that have no grid row.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex < dataGridView.RowCount)
                dataGridView.InvalidateRow(e.NewIndex);
        }

        private DataGridDialogController _controller;
    }
}
