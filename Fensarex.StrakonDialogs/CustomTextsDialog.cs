/*
 * Lets the user browse and edit the text catalogs of a Catalogs object through a combo box and a
 * two-column key/value grid. The constructor copies the catalog list and clones every catalog's
 * pairs into _entries, so the grid and the buttons work on those copies, and OnFormClosing writes
 * lists and selection back when the dialog closes with OK. Switching catalogs runs through
 * SelectedIndexChanged to ShowEntries, which first saves the grid of the previously shown catalog
 * with TakeEntries and then loads the new one. Any step that rebuilds the grid or reads _entries
 * must call TakeEntries first, or rows typed but not yet taken are lost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Edits the catalogs of custom texts (attribute groups): each catalog holds key/value pairs.
    /// Catalogs can be created, copied, renamed and deleted; with fixed symbol names the keys of
    /// a catalog cannot be changed. The edits go into the catalogs only on OK.
    /// </summary>
    public class CustomTextsDialog : Dialog
    {
        private readonly Catalogs _catalogs;
        /// <summary>
        /// Working copy of the catalog list; FillCatalogBox adds the names in this order, so a
        /// combo box index is also an index into this list.
        /// </summary>
        private readonly List<Catalog> _items;
        /// <summary>
        /// Working copy of each catalog's key/value pairs, filled from the grid by TakeEntries and
        /// written into the catalogs on OK.
        /// </summary>
        private readonly Dictionary<Catalog, List<StringPair>> _entries = new Dictionary<Catalog, List<StringPair>>();
        private readonly ComboBox _catalogBox = new ComboBox();
        private readonly System.Windows.Forms.DataGridView _grid = new System.Windows.Forms.DataGridView();
        /// <summary>
        /// Set by grid edits and by catalog actions; it only decides whether closing without OK
        /// asks first.
        /// </summary>
        private bool _edited;
        /// <summary>
        /// The catalog whose rows the grid currently holds, which lags behind SelectedCatalog while
        /// the combo box switches; TakeEntries saves into this one.
        /// </summary>
        private Catalog _shown;

        public CustomTextsDialog(Catalogs catalogs)
        {
            _catalogs = catalogs;
            // A copy of the list, so adding and deleting catalogs leaves the caller's list
            // untouched until OK.
            _items = catalogs._items.ToList();
            // Pairs are cloned so grid edits do not reach the original translations before OK.
            foreach (Catalog catalog in _items)
                _entries[catalog] = catalog._translations.Select(pair => pair.MakeClone()).ToList();

            Text = string.IsNullOrEmpty(catalogs._windowTitle) ? Strings.CustomTexts_DialogName : catalogs._windowTitle;
            FormBorderStyle = FormBorderStyle.Sizable;
            ButtonSet = StandardButtonSets.OkCancel;

            // Row 0 holds the catalog box and its buttons, row 1 the grid, which spans both
            // columns and takes the remaining height.
            TableLayoutPanel panel = new TableLayoutPanel();
            panel.Size = new System.Drawing.Size(520, 360);
            panel.ColumnCount = 2;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _catalogBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _catalogBox.Dock = DockStyle.Fill;
            _catalogBox.SelectedIndexChanged += (s, e) => ShowEntries();
            panel.Controls.Add(_catalogBox, 0, 0);
            FlowLayoutPanel catalogButtons = new FlowLayoutPanel();
            catalogButtons.AutoSize = true;
            catalogButtons.Controls.Add(NewButton(Strings.New, Strings.CustomTexts_Button_New, (s, e) => NewCatalog(null)));
            catalogButtons.Controls.Add(NewButton("+", Strings.CustomTexts_Button_Copy, (s, e) => NewCatalog(SelectedCatalog)));
            catalogButtons.Controls.Add(NewButton("...", Strings.CustomTexts_Button_Rename, (s, e) => RenameCatalog()));
            catalogButtons.Controls.Add(NewButton(Strings.Delete, Strings.CustomTexts_Button_Delete, (s, e) => DeleteCatalog()));
            panel.Controls.Add(catalogButtons, 1, 0);

            _grid.Dock = DockStyle.Fill;
            // Defaults only: ShowEntries sets both again each time a catalog is shown, depending
            // on fixed symbol names.
            _grid.AllowUserToAddRows = true;
            _grid.AllowUserToDeleteRows = true;
            _grid.Columns.Add("Key", Strings.CustomTexts_Key);
            _grid.Columns.Add("Value", Strings.CustomTexts_Value);
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Changed values and deleted rows mark the dialog as edited, which makes closing
            // without OK ask first.
            _grid.CellValueChanged += (s, e) => _edited = true;
            _grid.UserDeletedRow += (s, e) => _edited = true;
            _grid.CellValidating += Grid_CellValidating;
            panel.Controls.Add(_grid, 0, 1);
            panel.SetColumnSpan(_grid, 2);
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            LayoutMainControl(panel);

            // Preselects the caller's selected catalog, matched by name, or else the first one.
            FillCatalogBox(catalogs._selected);
        }

        private Button NewButton(string text, string toolTip, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            SetToolTip(button, toolTip);
            return button;
        }

        private Catalog SelectedCatalog
        {
            // An index of -1 means nothing is selected, as with an empty list.
            get { return _catalogBox.SelectedIndex < 0 ? null : _items[_catalogBox.SelectedIndex]; }
        }

        private void FillCatalogBox(Catalog select)
        {
            _catalogBox.Items.Clear();
            foreach (Catalog catalog in _items)
                _catalogBox.Items.Add(catalog._name);
            // Example: catalogs A, B, C and select B give index 1; select null, or a name not in
            // the list, gives -1, which becomes 0 as long as a catalog exists.
            int index = select == null ? -1 : _items.FindIndex(c => c._name == select._name);
            _catalogBox.SelectedIndex = index < 0 && _items.Count > 0 ? 0 : index;
            // Setting SelectedIndex raises SelectedIndexChanged and so ShowEntries; with no
            // catalogs the index stays -1, so ShowEntries is called directly to clear and disable
            // the grid.
            if (_items.Count == 0)
                ShowEntries();
        }

        private void ShowEntries()
        {
            // Must run before Rows.Clear: it saves the rows still showing for the previous
            // catalog, whose reference stays in _shown until the next lines replace it.
            TakeEntries();
            _grid.Rows.Clear();
            Catalog catalog = _shown = SelectedCatalog;
            _grid.Enabled = catalog != null;
            if (catalog == null)
                return;
            foreach (StringPair pair in _entries[catalog])
                _grid.Rows.Add(pair._key, pair._value);
            // Fixed symbol names: the keys are given, only the values may change.
            _grid.Columns[0].ReadOnly = _catalogs._fixedSymbolNames;
            _grid.AllowUserToAddRows = !_catalogs._fixedSymbolNames;
            _grid.AllowUserToDeleteRows = !_catalogs._fixedSymbolNames;
        }

        /// <summary>
        /// Writes the rows of the shown catalog back into its entry list.
        /// </summary>
        private void TakeEntries()
        {
            Catalog catalog = _shown;
            if (catalog == null)
                return;
            List<StringPair> entries = new List<StringPair>();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                // Skips the grid's empty placeholder row for new input.
                if (row.IsNewRow)
                    continue;
                // Convert.ToString turns a null cell into an empty string, so untouched cells
                // become empty keys or values.
                entries.Add(new StringPair(Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value)));
            }
            // Replaces the list rather than editing it, so rows deleted in the grid drop out of
            // the catalog.
            _entries[catalog] = entries;
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a new row left untyped is skipped: Mono still marks the row being typed into as the
            // new row, which .NET adds at the first keystroke.
            bool typed = _grid.EditingControl is IDataGridViewEditingControl editing && editing.EditingControlValueChanged;
            // Checks only the key column, and not at all when keys are read-only under fixed
            // symbol names.
            if (e.ColumnIndex != 0 || _grid.Rows[e.RowIndex].IsNewRow && !typed || _grid.Columns[0].ReadOnly)
                return;
            // The typed text is compared with the stored values of the other rows. Example: keys A
            // and B, typing A into the second row matches the first row and reports A as already
            // existing.
            string key = Convert.ToString(e.FormattedValue);
            string message = null;
            if (string.IsNullOrEmpty(key))
                message = Strings.CustomTexts_KeyEmptyNotAllowed;
            else if (_grid.Rows.Cast<DataGridViewRow>().Any(r => r.Index != e.RowIndex && !r.IsNewRow && Convert.ToString(r.Cells[0].Value) == key))
                message = Strings.CustomTexts_KeyAlreadyExists.Replace("%1", key);
            if (message != null)
            {
                NotifyDialog.ShowMessage(Text, message, NotifyButtonSet.Ok);
                // Cancelling keeps the cell in edit mode, so the key has to be corrected before
                // leaving it.
                e.Cancel = true;
            }
        }

        private bool AskCatalogName(string title, string question, string initValue, out string name)
        {
            name = initValue;
            // Returns false on cancel, on an empty or whitespace-only name and on a name any
            // catalog already has; the comparison is exact and includes the catalog being renamed.
            if (!OneRequest.ShowOneRequestDialog(title, question, initValue, null, ref name))
                return false;
            if (string.IsNullOrWhiteSpace(name))
            {
                NotifyDialog.ShowMessage(title, Strings.CustomTexts_NoNameEntered, NotifyButtonSet.Ok);
                return false;
            }
            // A local copy, because an out parameter cannot be used inside the lambda.
            string newName = name;
            if (_items.Any(c => c._name == newName))
            {
                NotifyDialog.ShowMessage(title, Strings.CustomTexts_CatalogAlreadyExists.Replace("%1", name), NotifyButtonSet.Ok);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates an empty catalog, or a copy of the given one.
        /// </summary>
        private void NewCatalog(Catalog source)
        {
            // Saves the grid first so a copy includes rows typed into the source catalog but not
            // yet taken.
            TakeEntries();
            string name;
            if (source == null)
            {
                if (!AskCatalogName(Strings.CustomTexts_NewCatalogTitle, Strings.CustomTexts_NewCatalogRequest, "", out name))
                    return;
            }
            else if (!AskCatalogName(Strings.CustomTexts_CopyCatalogTitle, Strings.CustomTexts_NewCatalogRequest,
                Strings.CustomTexts_CopyPrefix + " " + source._name, out name))
            {
                return;
            }
            Catalog catalog = new Catalog(name, true);
            _items.Add(catalog);
            // A copy gets its own list of cloned pairs, so later edits to one catalog do not show
            // in the other.
            _entries[catalog] = source == null ? new List<StringPair>() : _entries[source].Select(pair => pair.MakeClone()).ToList();
            _edited = true;
            // Selects the new catalog by name, which shows its entries.
            FillCatalogBox(catalog);
        }

        private void RenameCatalog()
        {
            Catalog catalog = SelectedCatalog;
            if (catalog == null)
            {
                NotifyDialog.ShowMessage(Text, Strings.CustomTexts_NoCatalogAvailable, NotifyButtonSet.Ok);
                return;
            }
            // Saves pending rows before FillCatalogBox reloads the grid.
            TakeEntries();
            string name;
            if (!AskCatalogName(Strings.CustomTexts_RenameCatalogTitle, Strings.CustomTexts_RenameCatalogRequest, catalog._name, out name))
                return;
            catalog._name = name;
            _edited = true;
            FillCatalogBox(catalog);
        }

        private void DeleteCatalog()
        {
            Catalog catalog = SelectedCatalog;
            if (catalog == null)
            {
                NotifyDialog.ShowMessage(Text, Strings.CustomTexts_NoCatalogAvailable, NotifyButtonSet.Ok);
                return;
            }
            if (NotifyDialog.ShowMessage(Strings.CustomTexts_DeleteCatalogTitle, Strings.CustomTexts_DeleteCatalogRequest, NotifyButtonSet.YesNo) != NotifyDialogResult.Yes)
                return;
            _items.Remove(catalog);
            _entries.Remove(catalog);
            _edited = true;
            // With no selection to keep, the first remaining catalog is shown, or the grid is
            // disabled when none is left.
            FillCatalogBox(null);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Rows of the shown catalog are only in the grid until taken, so they are flushed
                // once more before writing back.
                TakeEntries();
                foreach (Catalog catalog in _items)
                    catalog._translations = _entries[catalog];
                // The catalogs take over the working list and selection; the selection is null
                // when every catalog was deleted.
                _catalogs._items = _items;
                _catalogs._selected = SelectedCatalog;
            }
            else if (_edited && NotifyDialog.ShowMessage(Text, Strings.CustomTexts_ReallyQuit, NotifyButtonSet.YesNo) != NotifyDialogResult.Yes)
            {
                // Answering No keeps the dialog open.
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
