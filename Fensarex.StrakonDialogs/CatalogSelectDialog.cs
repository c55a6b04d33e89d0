/*
 * Converts between lists of CatalogEntry objects and the parallel arrays that
 * Exports.ShowStringSelectValueIDialog takes, shows that dialog, and turns its result back into
 * entries and a summary text. The arrays are row values, names, selected row indexes and deleted
 * row indexes. The list-based ShowCatalogSelectDialog overloads fill the arrays with
 * CatalogEntriesToArrays, while the string-array overload builds them from a per-row flag array.
 * After the dialog, the later overloads rewrite the caller's flags or refill the caller's list
 * through ArraysToCatalogEntries. The last summary text is kept in one field shared by all
 * overloads and read through DisplayText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Row of a catalog selection list; lists of these sort by Name through CompareTo.
    /// </summary>
    public class CatalogEntry : IComparable
    {
        private bool _selected;
        public bool Selected { get { return _selected; } set { _selected = value; } }

        private string _name;
        public string Name { get { return _name; } set { _name = value; } }

        //1 indicates first row (=New Catalog / Empty Model)
        private int _id;
        /// <summary>
        /// Read-only after construction: the parameterless constructor leaves it at 0, and the
        /// other constructor accepts only 1 or more.
        /// </summary>
        public int Id { get { return _id; } }


        public CatalogEntry()
        {
            _id = 0;
            _selected = false;
            _name = "";
        }

        public CatalogEntry(int id, bool selected, string name)
        {
            // Rejects 0 and negatives, so only the parameterless constructor can produce an Id
            // below 1.
            if (id < 1)
            {
                throw new FormatException("Id with value < 1 reserved for internal purposes (i.e. user created CatalogEntry)");
            }
            _id = id;
            _selected = selected;
            _name = name;
        }

        /// <summary>
        /// Orders by Name with string.CompareTo, which is culture-sensitive. Anything that is not a
        /// CatalogEntry, null included, makes the as-cast yield null and throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            CatalogEntry other = obj as CatalogEntry;
            if(other != null)
            {
                return Name.CompareTo(other.Name);
            }
            else
            {
                throw new ArgumentException("Object is not a CatalogEntry");
            }
        }

        /// <summary>
        /// Matches by Id only, ignoring name and selection, and returns the same entry objects from
        /// original in their original order. Example: original Ids 1, 2, 3 and changed Ids 1, 3
        /// give the entry with Id 2.
        /// </summary>
        public static List<CatalogEntry> DifferenceDeletedEntries(List<CatalogEntry> original, List<CatalogEntry> changed)
        {
            List<CatalogEntry> result = new List<CatalogEntry>();
            foreach (var odm in original)
            {
                bool stillExists = false;
                foreach (CatalogEntry ce in changed)
                {
                    if (ce.Id == odm.Id)
                    {
                        //dite model still exists (no deletion)
                        stillExists = true;
                        break;
                    }
                }

                if (!stillExists)
                {
                    result.Add(odm);
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Helper class to allow C programs to select catalogs
    /// </summary>
    public class CatalogSelectDialog
    {
        private string _displayText;
        /// <summary>
        /// Only an empty field is mapped to the NoneSelected text; joined names and single names
        /// are returned unchanged.
        /// </summary>
        public string DisplayText { get { return _displayText == "" ? CatalogDataDialogStrings.NoneSelected : _displayText; } }

        /// <summary>
        /// to select a single catalog
        /// </summary>
        /// <param name="catalogs"></param>
        /// <returns></returns>
        public string ShowCatalogSelectDialog(List<CatalogEntry> catalogs)
        {
            int[] values;
            string[] names;
            int[] selected;

            int[] deleted = new int[] { };

            // Rows get values 0..n-1, and selected receives the row indexes of entries whose
            // Selected is true.
            CatalogEntriesToArrays(catalogs, out values, out names, out selected);

            StringSelectionFlags flags = StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            flags |= StringSelectionFlags.NoButtons;

            Exports.ShowStringSelectValueIDialog(CatalogDataDialogStrings.SingleSelectCatalog, "CatalogSelectDialog", values, names, (int)flags, ref selected, ref deleted);

            // The summary is built from the same names array the dialog was given, so the returned
            // indexes line up with it.
            _displayText = DisplaytextFromSelection(names, selected);
            // The first selected index is used without checking the dialog result; an empty
            // selection returns an empty string.
            return selected != null && selected.Length > 0 ? names[selected[0]] : string.Empty;
        }

        /// <summary>
        /// Chooses the multi- or single-select title and forwards to the overload that takes an
        /// explicit title.
        /// </summary>
        public void ShowCatalogSelectDialog(bool multiselect, string[] names, ref int[] selected, out string displayText)
        {
            string title = null;
            if (multiselect)
            {
                title = CatalogDataDialogStrings.MultiSelectCatalog;
            }
            else
            {
                title = CatalogDataDialogStrings.SingleSelectCatalog;
            }

            ShowCatalogSelectDialog(multiselect, names, ref selected, title, out displayText);
        }

        public void ShowCatalogSelectDialog(bool multiselect, string[] names, ref int[] selected, string title, out string displaytext)
        {
            StringSelectionFlags flags = StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            flags |= multiselect ? StringSelectionFlags.MultiSelect : StringSelectionFlags.NoButtons;
            flags |= StringSelectionFlags.MultiSelect;

            // Row values are simply the row positions 0..n-1.
            int[] values = new int[names.Length];
            // Sized by counting positive flags. Example: selected {0, 1, 1} gives a two-slot array
            // that the loop below fills with {1, 2}.
            int[] selectedPreviously = new int[selected.Where((v) => { return v > 0; }).Count()];

            int[] deleted = new int[] { };

            int i = 0, j = 0;
            for (; i < names.Length; i++)
            {
                values[i] = i;
                // A flag array shorter than names is accepted; rows past its end count as
                // unselected.
                if(i < selected.Length && selected[i] > 0)
                {
                    selectedPreviously[j] = i;
                    j++;
                }
            }

            if (Exports.ShowStringSelectValueIDialog(title, "CatalogSelectDialog", values, names, (int)flags, ref selectedPreviously, ref deleted))
            {
                // Turns returned indexes back into 1/0 flags, only for rows inside the caller's
                // array. Example: a dialog result of {2} turns {0, 1, 1} into {0, 0, 1}.
                for (i = 0; i < selected.Length; i++)
                {
                    selected[i] = selectedPreviously.Contains(i) ? 1 : 0;
                }
                _displayText = DisplaytextFromSelection(names, selectedPreviously);
            }
            else
            {
                // On a false dialog result the caller's flags stay as they were, and the empty
                // text reads as NoneSelected through DisplayText.
                _displayText = "";
            }

            displaytext = _displayText;
        }

        /// <summary>
        /// Multiselect with just Ok Button - for Item Addition or Deletion (returns replaced list of catalogs due to possible deletion of entries)
        /// </summary>
        /// <param name="multiselect"></param>
        /// <param name="catalogs"></param>
        /// <param name="title"></param>
        /// <param name="displaytext"></param>
        /// <param name="rowDeleteAllowed"></param>
        public void ShowCatalogSelectDialog(bool multiselect, List<CatalogEntry> catalogs, string title, out string displaytext, bool rowDeleteAllowed = false)
        {
            // CancelNotAllowed is always set here; RowDeleteAllowed lets the dialog hand back
            // removed row indexes in deleted.
            StringSelectionFlags flags = StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            flags |= multiselect ? StringSelectionFlags.MultiSelect : StringSelectionFlags.NoButtons;
            flags |= StringSelectionFlags.CancelNotAllowed;
            
            if (rowDeleteAllowed)
            {
                flags |= StringSelectionFlags.RowDeleteAllowed;
            }

            flags |= StringSelectionFlags.MultiSelect;

            int[] values;
            string[] names;
            int[] selectedPreviously;
            // Entries become rows 0..n-1, and entries already marked Selected become their row
            // indexes.
            CatalogEntriesToArrays(catalogs, out values, out names, out selectedPreviously);

            int[] deleted = new int[] { };

            if (Exports.ShowStringSelectValueIDialog(title, "CatalogSelectDialog", values, names, (int)flags, ref selectedPreviously, ref deleted))
            {
                List<CatalogEntry> resultList;
                // Rows listed in deleted are dropped, and the rest get new Ids of 1 plus their row
                // position. Example: after deleting row 1 of three, the Ids are 1 and 3.
                ArraysToCatalogEntries(values, selectedPreviously, names, deleted, out resultList);
                // The caller's list object is emptied and refilled rather than replaced, so other
                // references to it see the rebuilt entries; the former entry objects and their Ids
                // are no longer in it.
                catalogs.Clear();
                catalogs.AddRange(resultList);
                // The summary uses the full names array, deleted rows included, indexed by the
                // returned selection.
                _displayText = DisplaytextFromSelection(names, selectedPreviously);
            }
            else
            {
                _displayText = "";
            }

            displaytext = _displayText;
        }
        
        /// <summary>
        /// Multiselect with just Ok Button - for Item Addition or Deletion(returns replaced list of catalogs due to possible deletion of entries)
        /// First row can be customized with custom value and enforcement of selection or forbidding of selection of first row
        /// </summary>
        /// <param name="multiselect"></param>
        /// <param name="catalogs"></param>
        /// <param name="title"></param>
        /// <param name="displaytext"></param>
        /// <param name="firstRowState"></param>
        /// <param name="firstRowValue"></param>
        /// <param name="noButtonsIfSingleSelect"></param>
        public void ShowCatalogSelectDialog(bool multiselect, List<CatalogEntry> catalogs, string title, out string displaytext, FirstRowStates firstRowState, string firstRowValue = "", bool noButtonsIfSingleSelect = true)
        {
            StringSelectionFlags flags = StringSelectionFlags.Null;
            flags |= StringSelectionFlags.Null;
            if (multiselect)
            {
                flags |= StringSelectionFlags.MultiSelect;
            }

            if(noButtonsIfSingleSelect)
            {
                flags |= StringSelectionFlags.NoButtons;
            }

            flags |= StringSelectionFlags.CancelNotAllowed;

            flags |= StringSelectionFlags.MultiSelect;

            int[] values;
            string[] names;
            int[] selectedPreviously;

            int[] deleted = new int[] { };

            // ReadyToEdit without text falls back to the NewCatalog caption.
            if (string.IsNullOrEmpty(firstRowValue) && firstRowState == FirstRowStates.ReadyToEdit)
            {
                firstRowValue = CatalogDataDialogStrings.NewCatalog;
            }

            // With any state but Normal, an extra row is put in front of the catalogs, shifting
            // every row index by one.
            CatalogEntriesToArrays(catalogs, out values, out names, out selectedPreviously, firstRowState, firstRowValue);

            // firstRowState is passed by ref, so the state the dialog hands back decides below
            // whether the first row is kept.
            if (Exports.ShowStringSelectValueIDialog(title, "CatalogSelectDialog", values, names, (int)flags, ref selectedPreviously, ref deleted, ref firstRowState))
            {
                List<CatalogEntry> resultList;
                // No deleted indexes are passed on, so every row is rebuilt: the extra first row
                // gets Id 1 and the catalogs get 2 onwards.
                ArraysToCatalogEntries(values, selectedPreviously, names, out resultList, firstRowState);
                catalogs.Clear();
                catalogs.AddRange(resultList);
                _displayText = DisplaytextFromSelection(names, selectedPreviously);
            }
            else
            {
                _displayText = "";
            }

            displaytext = _displayText;
        }

        /// <summary>
        /// Lighter variant that returns only selected row indexes and names, without row values.
        /// </summary>
        public static void CatalogEntriesToArrays(List<CatalogEntry> catalogs, out int[] selected, out string[] names)
        {
            List<int> _selected = new List<int>();
            List<string> _names = new List<string>();
            for (int i = 0; i < catalogs.Count; i++)
            {
                var ce = catalogs[i];
                if (ce.Selected)
                {
                    _selected.Add(i);
                }
                _names.Add(ce.Name);
            }

            selected = _selected.ToArray();
            names = _names.ToArray();
        }

        /// <summary>
        /// Can be used for Additem/Deleteitem (without customizing first row)
        /// </summary>
        /// <param name="catalogs"></param>
        /// <param name="values"></param>
        /// <param name="names"></param>
        /// <param name="selectedValues"></param>
        public static void CatalogEntriesToArrays(List<CatalogEntry> catalogs, out int[] values, out string[] names, out int[] selectedValues)
        {
            List<int> _values = new List<int>();
            List<string> _names = new List<string>();
            List<int> _selected = new List<int>();
            // Row value and row index are the same number, so selectedValues serves as both.
            for (int i = 0; i < catalogs.Count; i++)
            {
                var ce = catalogs[i];
                if (ce.Selected)
                {
                    _selected.Add(i);
                }
                _names.Add(ce.Name);
                _values.Add(i);
            }

            values = _values.ToArray();
            names = _names.ToArray();
            selectedValues = _selected.ToArray();
        }

        /// <summary>
        /// Can be used for Additem/Deleteitem (customizing first row (only visual))
        /// </summary>
        /// <param name="catalogs"></param>
        /// <param name="values"></param>
        /// <param name="names"></param>
        /// <param name="selectedValues"></param>
        public static void CatalogEntriesToArrays(List<CatalogEntry> catalogs, out int[] values, out string[] names, out int[] selectedValues, FirstRowStates firstRowState, string firstRowValue)
        {
            // Builds the plain arrays first; Normal returns them untouched.
            CatalogEntriesToArrays(catalogs, out values, out names, out selectedValues);

            if(firstRowState == FirstRowStates.Normal)
            {
                return;
            }

            List<string> _names = new List<string>(names);
            // Example: catalogs A and B with B selected give names {A, B}, values {0, 1} and
            // selected {1}. After this step they are names {first, A, B}, values {0, 1, 2} and
            // selected {2}.
            _names.Insert(0, firstRowValue);
            names = _names.ToArray();

            List<int> _values = new List<int>(values);
            // Appends the next number rather than shifting, so values stay 0..n in order.
            _values.Add(_values.Count);
            values = _values.ToArray();
            
            if (selectedValues != null)
            {
                //increment all selected values
                for (int i = 0; i < selectedValues.Length; i++)
                {
                    selectedValues[i]++;
                }
            }
        }

        /// <summary>
        /// Can be used for Additem/Deleteitem
        /// </summary>
        /// <param name="values"></param>
        /// <param name="selectedValues"></param>
        /// <param name="names"></param>
        /// <param name="deletedValues"></param>
        /// <param name="catalogs"></param>
        public static void ArraysToCatalogEntries(int[] values, int[] selectedValues, string[] names, int[] deletedValues, out List<CatalogEntry> catalogs)
        {
            // values supplies only the row count. Id is 1 plus the row position, and Selected is
            // true when that row index appears in selectedValues.
            catalogs = new List<CatalogEntry>();
            for (int i = 0; i < values.Length; i++)
            {
                // Skipped rows leave gaps in the Ids, so each Id stays tied to its row position.
                if(deletedValues.Contains(i))
                {
                    //deleted
                    continue;
                }

                catalogs.Add(new CatalogEntry(1 + i, selectedValues.Contains(i), names[i]));
            }
        }

        /// <summary>
        /// Can be used for Additem/Deleteitem (customized first row)
        /// </summary>
        /// <param name="values"></param>
        /// <param name="selectedValues"></param>
        /// <param name="names"></param>
        /// <param name="catalogs"></param>
        /// <param name="firstRowState"></param>
        public static void ArraysToCatalogEntries(int[] values, int[] selectedValues, string[] names, out List<CatalogEntry> catalogs, FirstRowStates firstRowState)
        {
            // Rebuilds every row, the first row included, with nothing treated as deleted.
            ArraysToCatalogEntries(values, selectedValues, names, new int[0],out catalogs);
            
            // Normal and ReadyToEdit keep entry 0. With Normal it is a real catalog; with
            // ReadyToEdit it is the first-row entry with Id 1. Any other state drops it.
            if(firstRowState == FirstRowStates.Normal || 
                firstRowState == FirstRowStates.ReadyToEdit)
            {
                return;
            }

            //Remove first entry (not relevant for list)
            catalogs.RemoveAt(0);
        }

        /// <summary>
        /// Indexes in selected point into catalogs. One index gives that name, as many indexes as
        /// names give AllSelected, none gives NoneSelected, and anything else joins the names.
        /// </summary>
        public static string DisplaytextFromSelection(string[] catalogs, int[] selected)
        {
            if (selected.Length == 1)
            {
                return catalogs[selected[0]];
            }
            else if (selected.Length == catalogs.Length && selected.Length != 0)
            {
                return CatalogDataDialogStrings.AllSelected;
            }
            else if (selected.Length == 0)
            {
                return CatalogDataDialogStrings.NoneSelected;
            }
            else
            {
                string result = string.Empty;
                foreach (var i in selected)
                {
                    // TrimEnd strips every trailing comma and space, which removes the final
                    // separator along with any such characters at the end of the last name.
                    result += catalogs[i] + ", ";
                }

                //Remove last separation char
                result = result.TrimEnd(", ".ToCharArray());
                return result;
            }
        }

        /// <summary>
        /// Same rules as the array version, but reads Selected from the entries and joins with a
        /// bare comma.
        /// </summary>
        public static string DisplaytextFromSelection(List<CatalogEntry> catalogs)
        {
            // Lazy query, evaluated again by each Count() call and by the loop.
            var _set = catalogs.Where((ce) => { return ce.Selected; });
            if (_set.Count() == 1)
            {
                return _set.First().Name;
            }
            else if (_set.Count() == catalogs.Count && catalogs.Count > 0)
            {
                return CatalogDataDialogStrings.AllSelected;
            }
            else if (_set.Count() == catalogs.Count && catalogs.Count == 0)
            {
                return CatalogDataDialogStrings.NoneSelected;
            }
            else if (_set.Count() == 0)
            {
                return CatalogDataDialogStrings.NoneSelected;
            }
            else
            {
                string result = string.Empty;
                foreach (var ce in _set)
                {
                    result += ce.Name + ",";
                }

                //Remove last separation char
                result = result.TrimEnd(",".ToCharArray());
                return result;
            }
        }
    }
}
