/*
 * Lets the user pick view models from a table for removal. ViewModelRemoveDialog.ShowDialog turns
 * each table row into a ViewModelV whose Idx is the row's position. It then builds a controller
 * with the rows to preselect, hooks Load and FormClosing, and shows the dialog. On Load the
 * preselection is applied. When the dialog closes with OK, selected views without related plans
 * are collected for deletion, and the rest are listed in a report message. The caller receives the
 * collected Idx values, or null if the dialog was not confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using DataGridViewFilter = Fensarex.DialogsBase.Controls.DataGridViewFilter;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using GridFilter = Fensarex.DialogsBase.Controls.GridFilter;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Configures the shared data-select dialog as a read-only, multi-select grid over the view
    /// models. Rows with related plans are shown in gray.
    /// </summary>
    public class ViewModelRemoveController : UniversalDataSelectController
    {
        /// <summary>
        /// The color is captured from the grid's default cell style in InitializeDataGridView, so
        /// it is only valid after that call.
        /// </summary>
        private Color _foreColorForEnabled;
        private Color _foreColorForDisabled;

        /// <summary>
        /// This list is bound as the grid's DataSource. Grid row indices are looked up in it by
        /// position.
        /// </summary>
        private SortableBindingList<ViewModelV> _items = new SortableBindingList<ViewModelV>();
        /// <summary>
        /// Holds the Idx values accepted for deletion, filled when the dialog closes with OK and
        /// read through DeletedIndicies.
        /// </summary>
        private List<int> _deletedIdxs = new List<int>();
        /// <summary>
        /// Holds the Idx values that DialogLoad selects when the dialog opens.
        /// </summary>
        private List<int> _selectedIdxs = new List<int>();

        public ViewModelRemoveController(IList<ViewModelV> views, List<int> selectedRowIndices) 
            : base() 
        {
            _items.AddRange(views);
            Title.Text = ViewModelStrings.ViewModelRemoveDialogTitle;
            // Each entry is a position in views and is translated to that view's Idx. With
            // TableToViews as the source the two are equal, so position 3 gives Idx 3.
            foreach (var row in selectedRowIndices)
            {
                _selectedIdxs.Add(views[row].Idx);
            }
        }

        /// <summary>
        /// Cleared first so the result reflects only the final selection. Each selected grid row is
        /// mapped to its item by row index. Views with zero related plans are accepted. Every other
        /// view is reported as "Name: RelatedPlans" in a message with an OK button, but this does
        /// not keep the dialog open.
        /// </summary>
        private void GetIdxForDelete()
        {
            List<ViewModelV> failed = new List<ViewModelV>();
            _deletedIdxs.Clear();
            foreach (DataGridViewRow row in DataGridView.SelectedRows)
            {
                ViewModelV view = _items[row.Index];
                if (view.RelatedPlansCount==0)
                {
                    _deletedIdxs.Add(view.Idx);
                }
                else
                {
                    failed.Add(view);
                }
            }
            if (failed.Count>0)
            {
                string dialogName = "CubeViewFailedToDeleteMessageDialog";

                List<string> itemsToShow = new List<string>();
                foreach (var f in failed)
                {
                    itemsToShow.Add(String.Format("{0}: {1}", f.Name, f.RelatedPlans));
                }
                EditorDialogs.InternalShowReportDialogWithMessage(dialogName, itemsToShow.ToArray(), ViewModelStrings.FollowingViewModelsNotDeleted, (int)NotifyButtonSet.Ok);
            }
        }

        private void DeleteViews()
        {
            _items.RaiseListChangedEvents = false;

            List<ViewModelV> failed = new List<ViewModelV>();
            DataGridViewRow[] selectedRows = new DataGridViewRow[DataGridView.SelectedRows.Count];
            DataGridView.SelectedRows.CopyTo(selectedRows, 0);
            var rowIndicies = selectedRows.Select(v => v.Index).ToArray();
            var views = _items.Where(v => rowIndicies.Contains(v.Idx)).ToArray();
            foreach (var v in views)
            {
                if (v.RelatedPlansCount == 0)
                {
                    _deletedIdxs.Add(v.Idx);
                    _items.Remove(v);
                }
                else
                {
                    failed.Add(v);
                }
            }
            if (failed.Count > 0)
            {
                string dialogName = "CubeViewFailedToDeleteMessageDialog";

                List<string> itemsToShow = new List<string>();
                foreach (var f in failed)
                {
                    itemsToShow.Add(String.Format("{0}: {1}", f.Name, f.RelatedPlans));
                }
                EditorDialogs.InternalShowReportDialogWithMessage(dialogName, itemsToShow.ToArray(), ViewModelStrings.FollowingViewModelsNotDeleted, (int)NotifyButtonSet.Ok);
            }
            _items.RaiseListChangedEvents = true;
            _items.SetRaiseListChangedEvents(true, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public override void InitializeDataGridView()
        {
            // With automatic column generation turned off, only the five read-only columns below
            // appear. Each is bound through DataPropertyName to a ViewModelV property of the same
            // name.
            DataGridView.AutoGenerateColumns = false;
            DataGridView.Columns.Clear();
            DataGridView.ColumnHeadersVisible = true;

            DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
            colName.Name = @"ColName";
            colName.HeaderText = Strings.Name;
            colName.DataPropertyName = @"Name";
            colName.ReadOnly = true;
            colName.AutoSizeMode =  DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewTextBoxColumn colScale = new DataGridViewTextBoxColumn();
            colScale.Name = @"ColScale";
            colScale.HeaderText = Strings.Scale;
            colScale.DataPropertyName = @"Scale";
            colScale.ReadOnly = true;
            colScale.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewTextBoxColumn colDescription = new DataGridViewTextBoxColumn();
            colDescription.Name = @"ColDescription";
            colDescription.HeaderText = Strings.Description;
            colDescription.DataPropertyName = @"Description";
            colDescription.ReadOnly = true;
            colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewTextBoxColumn colGroup = new DataGridViewTextBoxColumn();            
            colGroup.Name = @"ColGroup";
            colGroup.HeaderText = Strings.Folder;
            colGroup.DataPropertyName = @"Group";
            colGroup.ReadOnly = true;
            colGroup.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewTextBoxColumn colRelatedPlans = new DataGridViewTextBoxColumn();
            colRelatedPlans.Name = @"ColRelatedPlans";
            colRelatedPlans.HeaderText = ViewModelStrings.RelatedPlans;
            colRelatedPlans.DataPropertyName = @"RelatedPlans";
            colRelatedPlans.ReadOnly = true;
            colRelatedPlans.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            DataGridView.Columns.Add(colName);
            DataGridView.Columns.Add(colScale);
            DataGridView.Columns.Add(colDescription);
            DataGridView.Columns.Add(colGroup);
            DataGridView.Columns.Add(colRelatedPlans);

            
            DataGridView.AllowUserToAddRows = false;
            DataGridView.AllowUserToDeleteRows = false;
            DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView.MultiSelect = true;
            DataGridView.DataSource = _items;
            DataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            
            // This handler colors rows as they are added, so that views with related plans look
            // disabled.
            DataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
            DataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(DataGridView_CellMouseClick);
            _foreColorForEnabled = DataGridView.DefaultCellStyle.ForeColor;
            _foreColorForDisabled = System.Drawing.Color.Gray;
        }

        void DataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The loop covers each newly added row. For example, RowIndex 2 with RowCount 3
            // handles rows 2, 3 and 4, reading the item at the same position in the bound list.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
            {
                if ((DataGridView.DataSource as SortableBindingList<ViewModelV>)[i].RelatedPlansCount > 0)
                {
                    DataGridView.Rows[i].DefaultCellStyle.ForeColor = _foreColorForDisabled;
                }
                else
                {
                    DataGridView.Rows[i].DefaultCellStyle.ForeColor = _foreColorForEnabled;
                }
            }
        }

        public override void SetFilters()
        {
            // The filter offers a single entry, on the view name.
            DataGridViewFilter.SetDataGridViewAndRows(DataGridView,null);
            List<GridFilter> Filters = new List<GridFilter>();
            Filters.Add(new GridFilter(Strings.Name, Strings.Name, new int[1]));

            DataGridViewFilter.SetFilters(Filters);

            DataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        protected override void SetOptionButtons()
        {
            // The option buttons panel is hidden, because this dialog has no options to choose
            // from.
            OptionButtonsPanel.Visible = false;
        }

        public void FormClosing(object sender, FormClosingEventArgs e)
        {
            // Deletions are collected only when the dialog closes with OK and at least one row is
            // selected. Otherwise _deletedIdxs stays empty.
            if ((sender as Dialog).DialogResult == DialogResult.OK)
            {
                if (DataGridView.SelectedRows.Count > 0)
                {
                    GetIdxForDelete();
                }
            }
        }

        public void DialogLoad(object sender, EventArgs e)
        {
            // Any selection the grid applied by itself is cleared first, so that only the
            // requested rows end up selected.
            foreach (DataGridViewRow dvr in DataGridView.Rows)
            {
                dvr.Selected = false;
            }
            if (_selectedIdxs != null)
            {
                foreach (DataGridViewRow dvr in DataGridView.Rows)
                {
                    if (_selectedIdxs.Contains(_items[dvr.Index].Idx))
                    {
                        dvr.Selected = true;
                    }                    
                }
            }
        }

        public int[] DeletedIndicies
        {
            // A copy is returned, so callers cannot change the internal list.
            get { return _deletedIdxs.ToArray(); }
        }
    }

    public class ViewModelRemoveDialog
    {       
        /// <summary>
        /// deletedRowIndices works both ways. On entry it holds the row positions to preselect. On
        /// return it holds the accepted Idx values when the dialog closed with OK, and null
        /// otherwise. For example, if rows [1, 3] are passed in, the user confirms, and row 3 has
        /// related plans, the result is [1].
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowDialog(Table table, ref List<int> deletedRowIndices)
        {
            var c = new ViewModelRemoveController(TableToViews(table), deletedRowIndices);
            c.DialogId = "ViewModelRemoveDialog";

            UniversalDataSelectDialog dlg = UniversalDataSelectDialog.ActivateDialog(c);
            // The handlers are attached before ShowDialog so that Load runs before the dialog is
            // shown and FormClosing runs before the result is read.
            dlg.FormClosing += new FormClosingEventHandler(c.FormClosing);
            dlg.Load += new EventHandler(c.DialogLoad);

            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                deletedRowIndices = c.DeletedIndicies.ToList();
                return res;
            }
            else
            {
                deletedRowIndices = null;
                return res;
            }
        }

        /// <summary>
        /// Each row must have exactly six cells, or ArgumentException is thrown. Int32.Parse throws
        /// FormatException if the fifth cell is not an integer. rowIdx counts rows from zero, so
        /// each view's Idx equals its row position in the table.
        /// </summary>
        private static IList<ViewModelV> TableToViews(Table table)
        {
            SortableBindingList<ViewModelV> views = new SortableBindingList<ViewModelV>();
            int rowIdx = 0;
            foreach (var r in table.Rows)
            {
                if (r.Cells.Count() != 6)
                {
                    throw new ArgumentException("Count of cells is not correct");
                }
 
                ListWrapper<Cell> c = r.Cells;
                ViewModelV v = new ViewModelV(rowIdx, c[0].Value, c[1].Value, c[2].Value, c[3].Value, Int32.Parse(c[4].Value), c[5].Value);
                views.Add(v);
                rowIdx++;
            }
            return views;
        }
        private static Table ViewsToTable(IList<ViewModelV> views)
        {
            return null;
        }
    }
}
