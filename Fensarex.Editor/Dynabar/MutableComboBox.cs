/*
 * A combo box control that holds an editable list of strings, a selected index, an insert mode and
 * a suffix. Items are added either at the end or at their culture-sorted place without duplicates,
 * and sorted insertion shifts the stored index so it keeps naming the same item. Selection changes
 * come in through OnSelectedItemIndexChanged, which raises SelectedItemIndexChanged only when the
 * index really changes. items() hands out the internal list itself, so changes made through it
 * alter the control directly.
 */
using System;
using System.Collections.Generic;




#pragma warning disable CA1401



namespace Fensarex.Editor.Dynabar

{
    public class MutableComboBox : Control

    {

        /// <summary>
        /// Repl, Append and Sort are aliases that share the values of the first three names.
        /// </summary>
        public enum InsertMode { DoNotInsert, InsertAtEnd, InsertSorted, Repl = DoNotInsert, Append = InsertAtEnd, Sort = InsertSorted };

        private readonly List<string> _items;
        private readonly InsertMode _insertMode;
        private readonly string _suffix;
        private int _selectedItemIndex;

        public event EventHandler SelectedItemIndexChanged;

        public MutableComboBox(IEnumerable<string> items, int selectedItemIndex, InsertMode insertMode, string toolTip = "", string suffix = "", bool enabled = true)
            : base(toolTip, enabled)
        {
            // A null sequence gives an empty list, and the items are copied into a new list.
            _items = new List<string>(items ?? new string[0]);
            // Stored as given, without any check against the item count.
            _selectedItemIndex = selectedItemIndex;
            _insertMode = insertMode;
            _suffix = suffix ?? "";
        }

        public List<string> items() { return _items; }

        public InsertMode GetInsertMode() { return _insertMode; }

        public string Suffix() { return _suffix; }

        public int SelectedItemIndex() { return _selectedItemIndex; }

        /// <summary>
        /// Adds the text as last item and returns its index.
        /// </summary>
        public int AppendItem(string text)
        {
            _items.Add(text);
            // Appending never moves the selection. With three items, the new item's index is 3.
            return _items.Count - 1;
        }

        /// <summary>
        /// Inserts the text at its sorted place and returns that index, or -1 when the list holds it already.
        /// The selected item stays the same item.
        /// </summary>
        public int InsertUniqueItemSorted(string text)
        {
            // The duplicate check uses exact string equality, while the order below uses
            // current-culture comparison.
            if (_items.Contains(text))
                return -1;
            int i = 0;
            // Stops at the first item that does not sort before text. With ["b","d"], inserting
            // "c" stops at 1.
            while (i < _items.Count && String.Compare(_items[i], text, StringComparison.CurrentCulture) < 0)
                i++;
            _items.Insert(i, text);
            // A selection at or after the insert point moves up by one, so in the example a
            // selection of 1 ("d") becomes 2; -1 stays -1.
            if (_selectedItemIndex >= i)
                _selectedItemIndex++;
            return i;
        }

        public void OnGotFocus()
        {
        }

        public void OnLostFocus()
        {
        }

        public void OnSelectedItemIndexChanged(int index)
        {
            // Repeating the same index changes nothing and raises no event.
            if (index == _selectedItemIndex)
                return;
            _selectedItemIndex = index;
            if (SelectedItemIndexChanged != null)
                SelectedItemIndexChanged(this, EventArgs.Empty);
        }

    }

}
