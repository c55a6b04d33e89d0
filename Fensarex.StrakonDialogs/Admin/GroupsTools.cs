/*
 * Manages group (catalog) names for a list of items, using the item list and the shared catalog
 * entries of a DisplayGroupsViewModel. UpdateCatalogEntries rebuilds the shared entries from the
 * items' groups. AssignReplace and AssignAdd show a CatalogSelectDialog for the items at the given
 * indexes, with entries preselected when all those items share one group set, and write the chosen
 * names back to them. SelectCatalogs lets the user pick which shared entries are selected. Every
 * dialog path first sorts the shared entries by Name, which requires CatalogEntries to be a
 * SortableBindingList<CatalogEntry>.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonDialogs;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Admin {
    /// <summary>
    /// For generic entities what should be treeted like library items - i.e., items sensitive about go
    /// to library
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GroupsTools<T> {
        /// <summary>
        /// Shared view model whose CatalogEntries, DisplayAll and Text are read and rewritten by
        /// every public method.
        /// </summary>
        DisplayGroupsViewModel _displayGroups = null; 
        /// <summary>
        /// Items addressed by the index arrays passed to AssignReplace, AssignAdd and
        /// CreateCatalogEntries, so each index must be valid for this list.
        /// </summary>
        IList<T> _items = null;
        string _title = null;
        Func<T, string> _getterGroupsFormattedView = null;
        Action<T, string> _setterGroupsFormattedView = null;
        /// <summary>
        /// Reads an item's groups as StringStruct values; only their Text is used, as the group
        /// name.
        /// </summary>
        Func<T, List<StringStruct>> _getterGroups;
        Action<T, List<StringStruct>> _setterGroups;
        public GroupsTools(string title, 
            DisplayGroupsViewModel displayGroups, 
            IList<T> items,
            Func<T, string> getterGroupsFormattedView, 
            Action<T, string> setterGroupsFormattedView,
            Func<T, List<StringStruct>> getterGroups,
            Action<T, List<StringStruct>> setterGroups) {
            _displayGroups = displayGroups;
            _items = items;
            _title = title;
            _getterGroupsFormattedView = getterGroupsFormattedView;
            _setterGroupsFormattedView = setterGroupsFormattedView;
            _getterGroups = getterGroups;
            _setterGroups = setterGroups;
            
        }

        public void AssignReplace(int [] indexes) {
            CatalogSelectDialog languageSelectDialog = new CatalogSelectDialog();
            (_displayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);
            string text;
            bool originalDisplayAll = _displayGroups.DisplayAll;
            List<CatalogEntry> availableLanguages = CreateCatalogEntries(indexes, true);
            languageSelectDialog.ShowCatalogSelectDialog(
                    true,
                    availableLanguages,
                    _title,
                    out text);
            // Builds a comma-prefixed list such as ",A,B" from the ticked entries and adds any new
            // name to the shared entries.
            string assignText = string.Empty;
            foreach (CatalogEntry entry in availableLanguages) {
                if (entry.Selected) {
                    if (_displayGroups.CatalogEntries.FirstOrDefault(v => v.Name == entry.Name) == null) {
                        _displayGroups.CatalogEntries.Add(new CatalogEntry() { Name = entry.Name });
                    }
                    assignText = string.Format("{0},{1}", assignText, entry.Name);
                }
            }
            // Strips the leading separator, so ",A,B" becomes "A,B"; with nothing ticked the text
            // stays empty.
            if (assignText.Length > 1 && assignText[0] == ',') assignText = assignText.Remove(0, 1);
            
            List<T> items = new List<T>(); 
            foreach (int i in indexes) {
                items.Add(_items[i]);
            }
            foreach (T item in items) {
                // Replaces each item's formatted group text with the same string, whatever groups
                // it had before.
                _setterGroupsFormattedView(item, assignText);
            }
            // Forces DisplayAll on when the view model has nothing selected; otherwise restores
            // the value read before the dialog.
            _displayGroups.DisplayAll = _displayGroups.HasSelected == false ? true : originalDisplayAll;

        }
        public void AssignAdd(int [] indexes) {
            CatalogSelectDialog languageSelectDialog = new CatalogSelectDialog();

            (_displayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);

            string text;
            bool originalDisplayAll = _displayGroups.DisplayAll;
            List<CatalogEntry> availableLanguages = CreateCatalogEntries(indexes, true);
            languageSelectDialog.ShowCatalogSelectDialog(
                    true,
                    availableLanguages,
                    _title,
                    out text);
            string assignText = string.Empty;
            foreach (CatalogEntry entry in availableLanguages) {
                if (entry.Selected) {
                    if (_displayGroups.CatalogEntries.FirstOrDefault(v => v.Name == entry.Name) == null) {
                        _displayGroups.CatalogEntries.Add(new CatalogEntry() { Name = entry.Name });
                    }
                    assignText = string.Format("{0},{1}", assignText, entry.Name);
                }
            }
            List<T> items = new List<T>();
            foreach (int i in indexes) {
                items.Add(_items[i]);
            }
            // Catalogs is bound at run time, so each item must expose a writable string Catalogs
            // property or the call throws.
            foreach (dynamic item in items) {
                if (!string.IsNullOrEmpty(item.Catalogs)) {
                    // The leading comma of assignText serves as the separator here: "X" plus ",A"
                    // gives "X,A"; names the item already has are not checked, so ",X" gives
                    // "X,X".
                    item.Catalogs += assignText;
                }
                else {
                    // An empty Catalogs gets the list without its leading comma, so ",A,B" becomes
                    // "A,B".
                    item.Catalogs = assignText.Length > 0 && assignText[0] == ',' ? assignText.Remove(0, 1) : assignText;
                }
            }

            _displayGroups.DisplayAll = _displayGroups.HasSelected == false ? true : originalDisplayAll;
        }

        public bool SelectCatalogs() {

            // Ensures at least one entry is ticked before the dialog opens by selecting the first
            // shared entry.
            if (_displayGroups.CatalogEntries.Where(ce => ce.Selected).Count() == 0) {
                _displayGroups.CatalogEntries[0].Selected = true;
            }
            CatalogSelectDialog languageSelectDialog = new CatalogSelectDialog();

            (_displayGroups.CatalogEntries as SortableBindingList<CatalogEntry>).SortBy("Name", System.ComponentModel.ListSortDirection.Ascending);
            string text;
            // ToList copies only the list, so ticking in the dialog changes the shared
            // CatalogEntry objects themselves.
            List<CatalogEntry> availableLanguages = _displayGroups.CatalogEntries.ToList<CatalogEntry>(); 
            languageSelectDialog.ShowCatalogSelectDialog(
                    true,
                    availableLanguages,
                    _title,
                    out text,
                    false);
            // Non-empty dialog text is taken as confirmation: the same entries are re-added to the
            // shared list, DisplayAll is turned off and the text is stored; otherwise nothing else
            // changes and false is returned.
            if (!string.IsNullOrEmpty(text)) {
                _displayGroups.CatalogEntries.Clear();
                _displayGroups.DisplayAll = false;
                foreach (CatalogEntry entry in availableLanguages) {
                    _displayGroups.CatalogEntries.Add(entry);
                }
                _displayGroups.Text = text;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the order of the groups, one name per StringStruct.
        /// </summary>
        string[] Groups2Names(List<StringStruct> groups) {
            List<string> lines = new List<string>();
            foreach (StringStruct ss in groups) {
                lines.Add(ss.Text);
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Finds one group set shared by all indexed items: the first item's names are the
        /// candidate, and any later item with a different count or an unknown name clears it.
        /// Example: {A,B}, {B,A} keeps {A,B}; adding {A} clears it.
        /// </summary>
        List<CatalogEntry> CreateCatalogEntries(int[] indexes, bool selectIfAllGroupsSame) {
            List<string> commonCatalog = new List<string>();
            for (int i = 0; i < indexes.Length; i++) {
                string[] catalogs = Groups2Names(_getterGroups(_items[indexes[i]]));
                // An empty first item leaves the candidate empty, so no entry is preselected.
                if (i == 0 && commonCatalog.Count == 0) {
                    commonCatalog.AddRange(catalogs);
                    continue;
                }
                if (i > 0 && commonCatalog.Count != catalogs.Length) {
                    commonCatalog.Clear();
                    break;
                }
                if (i > 0 && commonCatalog.Count == catalogs.Length) {
                    foreach (string cat in catalogs) {
                        if (!commonCatalog.Contains(cat)) {
                            commonCatalog.Clear();
                            break;
                        }
                    }
                    if (commonCatalog.Count == 0) break;
                }
            }
            List<CatalogEntry> availableLanguages = new List<CatalogEntry>();
            // Returns fresh entries, one per shared entry, so the dialog edits copies; an entry is
            // preselected only if the common set is non-empty, selectIfAllGroupsSame is true and
            // the set contains its name.
            foreach (CatalogEntry ce in _displayGroups.CatalogEntries) {
                var selected = commonCatalog.Count > 0 && (selectIfAllGroupsSame == true ? commonCatalog.Contains(ce.Name) : false);
                CatalogEntry newEntry = new CatalogEntry() { Name = ce.Name, Selected = selected };
                availableLanguages.Add(newEntry);
            }
            return availableLanguages;
        }

        /// <summary>
        /// Rebuilds the shared entries as the distinct group names of the items, in first-seen
        /// order; with no argument it uses the constructor's list.
        /// </summary>
        public void UpdateCatalogEntries(IList<T> items = null) {
            if (items == null) {
                items = _items; 
            }
            List<string> catalogs = new List<string>();
            _displayGroups.CatalogEntries.Clear();
            foreach (T item in items) {
                foreach (string cat in Groups2Names(_getterGroups(item))) {
                    if (!catalogs.Contains(cat)) {
                        catalogs.Add(cat);
                        _displayGroups.CatalogEntries.Add(new CatalogEntry() { Name = cat });
                    }
                }
            }
        }

    } // class
}
