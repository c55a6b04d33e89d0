/*
 * Saves a DataGridView's layout and a DataGridViewFilter's state into a named child section of a
 * Settings object, and restores them later. Each Save method has a Load method that reads the same
 * keys from the same section, so the two must change together. Widths are stored under the column
 * name plus "Width", and the sort under "SortedColumn" and "SortOrder". The filter mode is stored
 * under "FastFilter" and the chosen numbers under "FilterNumber0", "FilterNumber1" and so on. Both
 * Save and Load create the section on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using System.ComponentModel;
using DataGridView = System.Windows.Forms.DataGridView;

namespace Fensarex.DialogsBase
{
    public static class ControlSettings
    {
        public static void SaveGridSettings(Settings settings, string section, DataGridView grid)
        {
            Settings child = settings.GetOrCreateChild(section);
            // Widths are saved and loaded only when the user may resize columns, so a grid without
            // that permission writes and reads no width keys.
            if (grid.AllowUserToResizeColumns)
            {
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    child.SetInt(col.Name + "Width", col.Width);
                }
            }

            // When no column is sorted nothing is written, so sort keys stored earlier stay in the
            // section.
            if (grid.SortedColumn != null)
            {
                child.SetString("SortedColumn", grid.SortedColumn.Name);
                child.SetString("SortOrder", grid.SortOrder.ToString());
            }
        }
       
        public static void LoadGridSettings(Settings settings, string section, DataGridView grid)
        {
            Settings child = settings.GetOrCreateChild(section);
            if (grid.AllowUserToResizeColumns)
            {
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    // The current width is the fallback, so a column with no stored key keeps its
                    // size.
                    col.Width = child.GetInt(col.Name + "Width", col.Width);
                }
            }

            var sortedColumnName = child.GetString("SortedColumn", null);
            string order = child.GetString("SortOrder", "None");
            if (String.IsNullOrEmpty(sortedColumnName))
            {
                return;
            }
            DataGridViewColumn sortedColumn = grid.Columns[sortedColumnName];
            // An unbound grid is sorted directly, and a grid bound to an IBindingListView is
            // sorted through that source. A grid bound to any other source, or a null column,
            // leaves the sort as it is.
            if (sortedColumn != null && grid.DataSource == null)
            {
                ListSortDirection ListSortOrder;
                // Any stored order other than "Ascending", including the "None" default, gives
                // Descending.
                ListSortOrder = order == "Ascending" ? ListSortDirection.Ascending : ListSortDirection.Descending;
                grid.Sort(sortedColumn, ListSortOrder);
            }
            //if the data source is bound we have to use ApplySort. This overrides grid.Sort(..) to allow this functionality
            else if (sortedColumn != null
                && !String.IsNullOrEmpty(sortedColumn.DataPropertyName)
                && grid.DataSource != null && grid.DataSource is IBindingListView)
            {
                // The property is looked up among the data source's item properties (those of its
                // item type, or those that a binding source or data view gives). A column with no
                // matching property leaves the sort unchanged.
                var prop = ListBindingHelper.GetListItemProperties(grid.DataSource).Find(sortedColumn.DataPropertyName, false);
                if (prop == null)
                {
                    return;
                }
                var ListSortOrder = order == "Ascending" ? ListSortDirection.Ascending : ListSortDirection.Descending;
                (grid.DataSource as IBindingListView).ApplySort(prop, ListSortOrder);
            }
        }

        public static void SaveGridFilterSettings(Settings settings, string section, DataGridViewFilter filter)
        {
            Settings child = settings.GetOrCreateChild(section);
            child.SetBool("FastFilter", filter.FilterImmediately);
            // Old FilterNumber keys are collected first and removed in a second loop, so nothing
            // is removed while the enumerator is still walking the section. Clearing them first
            // also stops stale higher-numbered keys from surviving when fewer numbers are saved.
            IEnumerator<KeyValuePair<string, object>> en = child.GetEnumerator("FilterNumber", typeof(int));
            List<string> lstKeyStrings = new List<string>();
            while (en.MoveNext())
            {
                lstKeyStrings.Add(en.Current.Key);
            }
            List<int> list;
            foreach (string key in lstKeyStrings)
            {
                child.RemoveSetting(key);
            }
            list = new List<int>();
            // Duplicates are dropped before writing: selected numbers 3, 3, 5 become FilterNumber0
            // = 3 and FilterNumber1 = 5.
            list.AddRange(filter.GetSelectedFilterNumbers().Distinct());
            for (int i = 0; i < list.Count; i++)
            {
                child.SetInt("FilterNumber" + i, list[i]);
            }
        }
         public static void LoadGridFilterSettings(Settings settings, string section, DataGridViewFilter filter)
        {
             Settings child = settings.GetOrCreateChild(section);
             filter.FilterImmediately = child.GetBool("FastFilter", filter.FilterImmediately);
             List<int> list = new List<int>();
             IEnumerator<KeyValuePair<string, object>> en = child.GetEnumerator("FilterNumber", typeof(int));
             while (en.MoveNext())
             {
                 list.Add((int)en.Current.Value);
             }
             // With no stored numbers, a filter with nothing selected falls back to number 0, and
             // a filter with selections keeps its current SelectedFilterIndexes.
             if (list.Count == 0 && filter.SelectedFilterIndexes.Count == 0)
             {
                 list.Add(0);
             }
             else if (list.Count == 0 && filter.SelectedFilterIndexes.Count > 0)
             {
                 list.AddRange(filter.SelectedFilterIndexes);
             }
                 
             filter.SetSelectedFilterNumbers(list.Distinct().ToArray());
       
        }
    }
}
