/*
 * Lets the user edit a list of catalog entries in a one-column grid and reports whether OK closed
 * the dialog. ShowCatalogDataDialog must be called first: it stores the protected names, the
 * standard name and the length limit, then shows the form. On load, the grid is bound and
 * protected names are locked. Name edits pass CellValidating (trim, length, empty and duplicate
 * checks) and then CellValidated, which stores the trimmed text. UserDeletingRow can stop a row
 * from being deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs {

    public partial class CatalogDataDialog : Dialog
    {
        /// <summary>
        /// Wraps the list passed to ShowCatalogDataDialog instead of copying it, so edits, new rows
        /// and deletions in the grid change the caller's list directly, whether or not OK is
        /// pressed.
        /// </summary>
        private BindingList<CatalogEntry> _catalogList;
        private List<String> _protectedCatalogNames;
        private string _standardCatalogName;
        /// <summary>
        /// A value of 0 or 1 turns the length check in CellValidating off; only limits of 2 and
        /// above are enforced.
        /// </summary>
        private int _maxLengthCatalogName;

        public CatalogDataDialog(){
            InitializeComponent();
            ButtonSet = StandardButtonSets.OkCancel;
            _buttonStyle = ButtonStyle.Vertical;
            _okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_dataGridView);
        }

        /// <summary>
        /// The caller's list is sorted in place before it is shown, so the caller sees the new
        /// order too. protectedCatalogs must not be null, because Contains is called on it on load
        /// and on every delete.
        /// </summary>
        public bool ShowCatalogDataDialog(List<CatalogEntry> catalogs, List<String> protectedCatalogs, string standardCatalogName, int maxLengthCatalogName){
            catalogs.Sort();
            _standardCatalogName = standardCatalogName;
            _maxLengthCatalogName = maxLengthCatalogName;

            _protectedCatalogNames = protectedCatalogs;
            var newBindingList= new BindingList<CatalogEntry>(catalogs);
            newBindingList.AllowEdit = true; ;
            newBindingList.AllowNew = true; ;
            newBindingList.AllowRemove = true;
            _catalogList = newBindingList;
            return ShowDialog() == DialogResult.OK;
        }

        private void HandleOkButtonClick(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        private void CatalogDataDialog_Load(object sender, EventArgs e) {
            // Replaces the designer's BindingSource with the list built in ShowCatalogDataDialog;
            // the loop below needs this binding to find any rows.
            _dataGridView.DataSource = _catalogList;

            // Sperrt den Namen eines geschützten Katalogs für änderung 
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                DataGridViewCell cell = row.Cells[_catalogNameColumn.Index];
                if (cell != null && cell.Value != null)
                {
                    string catalogName = cell.Value.ToString();
                    // List.Contains compares exactly and case-sensitively, so "Main" does not lock
                    // "main". Rows are checked only here, once, on load.
                    if (_protectedCatalogNames.Contains(catalogName))
                    {
                        cell.ReadOnly = true;
                    }
                }
            }
        }

        
        /// <summary>
        /// Checks run in this order: standard name, protected name, then the entry's Selected flag.
        /// The first match shows its message and cancels the deletion. The row index can be used on
        /// _catalogList directly because the grid is bound to it.
        /// </summary>
        private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // aktiver Katalog wird immer angelegt und soll auch nicht gelöscht werden
            string catalogName = _catalogList[e.Row.Index].Name;
            if (catalogName == _standardCatalogName)
            {
                MessageBox.Show(string.Format(CatalogDataDialogStrings.CannotDeleteStandard, _standardCatalogName));
                e.Cancel = true;
                return;
            }
            if (_protectedCatalogNames.Contains(catalogName))
            {
                MessageBox.Show(string.Format(CatalogDataDialogStrings.CannotDeleteUsed, catalogName));
                e.Cancel = true;
                return;
            }
            if (_catalogList[e.Row.Index].Selected)
            {
                MessageBox.Show(string.Format(CatalogDataDialogStrings.CannotDeleteActive, catalogName));
                e.Cancel = true;
                return;
            }
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Clears any error left on this row by an earlier failed attempt.
            _dataGridView.Rows[e.RowIndex].ErrorText = null;

            // The placeholder row for new entries and cells in other columns are not checked.
            if (_dataGridView.Rows[e.RowIndex].IsNewRow) { return; }
            if (e.ColumnIndex != _catalogNameColumn.Index) { return; }

            string catalogName = e.FormattedValue.ToString();
            catalogName = catalogName.Trim();
            // Example: with a limit of 10, "  Katalog-Nord-2 " trims to 14 characters and is
            // rejected; the message gets the limit 10 and the excess 4.
            if (_maxLengthCatalogName > 1 && catalogName.Length > _maxLengthCatalogName)
            {
                e.Cancel = true;
                _dataGridView.Rows[e.RowIndex].ErrorText = string.Format(CatalogDataDialogStrings.EntryTooLong, _maxLengthCatalogName, catalogName.Length-_maxLengthCatalogName) ;
                return;
            }
            if (catalogName.Length < 1)
            {
                e.Cancel = true;
                _dataGridView.Rows[e.RowIndex].ErrorText = CatalogDataDialogStrings.EntryTooShort;
                return;
            }

            // Compares the trimmed input with every other row's stored value in upper case, so
            // "Nord" is rejected when "NORD" already exists. The edited row itself is skipped, so
            // keeping a name unchanged passes.
            for (int i = 0; i < _dataGridView.Rows.Count; i++)
            {
                if (i != e.RowIndex && _dataGridView.Rows[i].Cells[_catalogNameColumn.Index].Value != null)
                {
                    string value = _dataGridView.Rows[i].Cells[_catalogNameColumn.Index].Value.ToString();
                    if (catalogName.ToUpper() == value.ToUpper())
                    {
                        e.Cancel = true;
                        _dataGridView.Rows[e.RowIndex].ErrorText = CatalogDataDialogStrings.EntryAlreadyExists;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a value has been accepted and stores its trimmed form, so "  Nord " is saved
        /// as "Nord". Convert.ToString turns a null cell into an empty string, which needs no
        /// change.
        /// </summary>
        private void _dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            _dataGridView.Rows[e.RowIndex].ErrorText = null;
            if (_dataGridView.Rows[e.RowIndex].IsNewRow) { return; }
            string name = Convert.ToString(_dataGridView.Rows[e.RowIndex].Cells[_catalogNameColumn.Index].Value);
            string trimmedName = name.Trim();
            if (trimmedName.Length < name.Length)
            {
                _dataGridView.Rows[e.RowIndex].Cells[_catalogNameColumn.Index].Value = trimmedName;
            }
        }
    }
}
