/*
 * Shows a modal grid where the user toggles a visibility flag for each layer in a bound list. A
 * static entry point builds a checkbox column and a read-only name column, then opens the dialog
 * through a nested controller. The controller hooks the grid's checkbox clicks so that a click
 * flips one row, or every selected row at once, and repaints a row whenever its source item
 * changes.
 */
using Fensarex.DialogsBase.Controls;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;

namespace Fensarex.StrakonDialogs
{
    public partial class EntityLayersDialog
    {
        /// <summary>
        /// Returns true only when the dialog closes with OK; other results, such as Cancel, return
        /// false. Edits made to the bound list stay in the list either way.
        /// </summary>
        public static bool ShowEntityLayersDialog(string title, DataGridViewModel dataGridViewModel)
        {
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[] {
                new DataGridViewCheckBoxColumn()
                {
                    // This column must stay first, because the click handler and the cell reads
                    // below address the checkbox by column index 0.
                    Name = "Visibility",
                    DataPropertyName = "Visibility", 
                    HeaderText = Strings.Visibility,
                    Resizable = DataGridViewTriState.False,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader
                },
                new DataGridViewTextBoxColumn()
                {
                    Name = "LayerName",
                    DataPropertyName = "LayerName", 
                    HeaderText = Strings.Layer,
                    FillWeight = 100,
                    ReadOnly = true,
                    Resizable = DataGridViewTriState.True
                }
            };
            // The bound list has to be a generic type whose element has a Visibility property, or
            // the constructor's reflection lookup fails.
            var controller = new EntityLayersController("SketchEntityLayers", Strings.ExistingLayers, dataGridViewModel.BindingList, dataGridViewColumns, false, null);
            var dialog = UniversalDataSelectDialog.ActivateDialog(controller);
            var res = dialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        public partial class EntityLayersController : DynamicDataSelectController
        {
            PropertyInfo _visibilityProp;
            
            /// <summary>
            /// Session controller for an entity layer dialog
            /// </summary>
            /// <param name="dialogId">Unique identifier for dialog subset</param>
            /// <param name="title">Name of the session controller</param>
            /// <param name="dataSource">DataSource for the session controller</param>
            /// <param name="columns">Columns</param>
            /// <param name="allowUserToAddRow">Can the user add rows to source (for dynamic datasource only)</param>
            /// <param name="optionButtons">Any buttons to add</param>
            public EntityLayersController(string dialogId, string title, IBindingList dataSource, DataGridViewColumn[] columns, bool allowUserToAddRow, Editor.Dynabar.Button[] optionButtons) : base(dialogId, title, dataSource, columns, allowUserToAddRow, optionButtons)
            {
                _dataSource.ListChanged += _dataSource_ListChanged;
                // Takes the element type from the first generic argument of the data source's
                // runtime type, and caches its Visibility setter for SetVisibility.
                _visibilityProp = _dataSource.GetType().GetGenericArguments()[0].GetProperty("Visibility");
            }

            Button _okButton;
            /// <summary>
            /// Found lazily on first use and then cached, so the grid must already sit on a form
            /// before this is read.
            /// </summary>
            Button OkButton => _okButton = _okButton ?? (DataGridView.FindForm().AcceptButton as Button);

            internal override Fensarex.DialogsBase.Controls.DataGridView DataGridView
            {
                get => base.DataGridView;
                // Moves the click handler from the old grid to the new one, so a replaced grid
                // never keeps a stale subscription.
                set
                {
                    if (base.DataGridView is not null)
                    {
                        base.DataGridView.CellContentClick -= DataGridView_CellContentClick;
                    }
                    base.DataGridView = value;
                    if (base.DataGridView is not null)
                    {
                        base.DataGridView.CellContentClick += DataGridView_CellContentClick;
                        base.DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    }
                }
            }

            private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
            {
                // A RowIndex of -1 is a header click and is ignored.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    // The cast needs the cell to hold a bool, and this value is read before any
                    // cell is changed.
                    var checkVal = (bool)DataGridView[0, e.RowIndex].Value;
                    if (!base.DataGridView.MultiselectPrep(e.RowIndex))
                    {                        
                        DataGridView[0,e.RowIndex].Value = !checkVal;
                    }
                    else
                    {
                        // Every selected checkbox gets the negation of the clicked cell's old
                        // value. For example, if the clicked row was checked, selected rows that
                        // were checked or unchecked all end up unchecked.
                        foreach (DataGridViewRow row in DataGridView.Rows)
                        {
                            if (row.Cells[0].Selected)
                            {
                                row.Cells[0].Value = !checkVal;
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// A visibility changed in the source (for several rows at once) is repainted at once.
            /// </summary>
            private void _dataSource_ListChanged(object sender, ListChangedEventArgs e)
            {
                // The row-count check skips source items that have no grid row yet.
                if (e.ListChangedType == ListChangedType.ItemChanged && DataGridView != null && e.NewIndex < DataGridView.RowCount)
                    DataGridView.InvalidateRow(e.NewIndex);
            }
            /// <summary>
            /// Each index must be valid in the data source, and the value is written through
            /// reflection rather than through the grid.
            /// </summary>
            private void SetVisibility(int[] idxs, bool visible)
            {
                foreach (var idx in idxs)
                {
                    _visibilityProp.SetValue(_dataSource[idx], visible);
                }
            }
        }
    }
}
