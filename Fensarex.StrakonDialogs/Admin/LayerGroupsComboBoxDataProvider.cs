/*
 * Supplies the layer-group list behind an extendable combo box, reading group names from the
 * Strakon host either for a drawing or for a layer-set file, depending on which constructor was
 * used. InitData fills the list directly. UpdateData first lets the user select or drop entries in
 * a catalog dialog, then rebuilds the list without the dropped names and, outside layer-set
 * editing, removes them from the host as well. AddItem and DeleteItem change only the local list
 * and match names case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Fensarex.DialogsBase.Controls;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.Admin
{
    public class LayerGroupsComboBoxDataProvider : ExtendableComboBoxDataProvider
    {
        /// <summary>
        /// Chooses the source in GetLayerGroups: FORLAYERSETEDIT reads by _layerSetFileName, and
        /// every other mode reads by _drawingIndex.
        /// </summary>
        LayerAdminModel.LayerModelMode _mode;
        string _layerSetFileName = String.Empty;
        int _drawingIndex;

        /// <summary>
        /// REGULAR mode leaves _drawingIndex at 0, so groups are read for drawing index 0.
        /// </summary>
        public LayerGroupsComboBoxDataProvider()
        {
            AllowRaisePropertyChanged = false;
            _mode = LayerAdminModel.LayerModelMode.REGULAR;
        }

        /// <summary>
        /// In layer-set mode, groups dropped in the dialog stay in the host, because UpdateData
        /// calls RemoveLayerGroup only outside this mode.
        /// </summary>
        public LayerGroupsComboBoxDataProvider(string layerSetFileName)
        {
            AllowRaisePropertyChanged = false;

            _mode = LayerAdminModel.LayerModelMode.FORLAYERSETEDIT;
            _layerSetFileName = layerSetFileName;
        }

        public LayerGroupsComboBoxDataProvider(int drawingIndex)
        {
            AllowRaisePropertyChanged = false;
            _mode = LayerAdminModel.LayerModelMode.FORPRINT;
            _layerSetFileName = String.Empty;
            _drawingIndex = drawingIndex;
        }

        protected override IBindingList ActivateItems()
        {
            return new BindingList<Item>();
        }

        /// <summary>
        /// Drops the host list's first entry and shifts the active index to match. For example,
        /// ["x","A","B"] with actIndex 2 gives ["A","B"] and 1. With one entry or none, the result
        /// is empty and actIndex is -1.
        /// </summary>
        private string[] GetLayerGroups(out int actIndex)
        {
            string[] layerGroupsArray = null;
            string[] layerGroupsStrakon;
            if (_mode == LayerAdminModel.LayerModelMode.FORLAYERSETEDIT)
            {
                layerGroupsStrakon = Strakon.GetLayerGroupsForSet(_layerSetFileName, out actIndex);
            }
            else
            {
                layerGroupsStrakon = Strakon.GetLayerGroups(_drawingIndex, out actIndex);
            }

            int layerCount = layerGroupsStrakon.Length;
            if (layerCount > 1)
            {
                layerGroupsArray = new string[layerCount - 1];
                Array.Copy(layerGroupsStrakon, 1, layerGroupsArray, 0, layerCount - 1);
                actIndex = actIndex - 1;
            }
            else
            {
                layerGroupsArray = new string[0];
                actIndex = -1;
            }

            return layerGroupsArray;
        }

        public override string[] GetComboBoxItems()
        {
            string[] result = new string[Items.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                result[i] = (Items[i] as Item).LayerGroupName;
            }
            return result;
        }

        /// <summary>
        /// Shows the catalog dialog over the current items, numbered from 1 and all unselected. It
        /// reports which names end up selected and which were dropped.
        /// </summary>
        private void SelectGroupNames(out string[] selectedNames, out string[] namesForDelete)
        {
            List<string> resultList = new List<string>();
            string dialogTitle = AdminControlStrings.LayerGroups;
            CatalogSelectDialog selectDlg = new CatalogSelectDialog();
            string selectOut;
            List<CatalogEntry> boundEntriesBefore = new List<CatalogEntry>();
            List<CatalogEntry> activeEntriesBefore = new List<CatalogEntry>();
            for (int i = 0; i < Items.Count; i++)
                activeEntriesBefore.Add(new CatalogEntry(i + 1, false, (Items[i] as Item).LayerGroupName));
            // A separate list holding the same entries keeps the state from before the dialog, so
            // DifferenceDeletedEntries can compare it with what remains in activeEntriesBefore
            // afterwards.
            boundEntriesBefore.AddRange(activeEntriesBefore);
            selectDlg.ShowCatalogSelectDialog(true, activeEntriesBefore, dialogTitle, out selectOut, true);
            List<CatalogEntry> boundEntriesForDeletion = CatalogEntry.DifferenceDeletedEntries(boundEntriesBefore, activeEntriesBefore);
            foreach (CatalogEntry entry in activeEntriesBefore)
                if (entry.Selected)
                    resultList.Add(entry.Name);
            selectedNames = resultList.ToArray();
            resultList.Clear();
            foreach (CatalogEntry entry in boundEntriesForDeletion)
                resultList.Add(entry.Name);
            namesForDelete = resultList.ToArray();
        }

        /// <summary>
        /// Rebuilds from the host's group list, read before the dialog opens, not from the current
        /// Items, so earlier local AddItem or DeleteItem changes are replaced here.
        /// </summary>
        public override void UpdateData()
        {
            int index;
            string[] layerGroupsStrakon = GetLayerGroups(out index);
            string[] layerGroupsStrakonSelected;
            string[] layerGroupsStrakonDelete;
            SelectGroupNames(out layerGroupsStrakonSelected, out layerGroupsStrakonDelete);
            // Notifications stay off while Items and ActiveIndex change, and a single Items change
            // is raised at the end.
            AllowRaisePropertyChanged = false;
            ActiveIndex = -1;
            Items.Clear();

            for (int i = 0; i < layerGroupsStrakon.Length; i++)
            {
                // Contains compares exactly, so a dropped name must match the host's name in case
                // as well.
                if (!layerGroupsStrakonDelete.Contains(layerGroupsStrakon[i]))
                {
                    Items.Add(new Item { LayerGroupName = layerGroupsStrakon[i] });
                }
                else
                {
                    if (_mode != LayerAdminModel.LayerModelMode.FORLAYERSETEDIT)
                    {
                        Strakon.RemoveLayerGroup(layerGroupsStrakon[i]);
                    }
                }
            }

            // Worked case: three host groups with index 2, and one dropped, leave two items. Since
            // 2 is not below the count, ActiveIndex becomes 1. If only one item is left and index
            // is too high, it falls to 0.
            if (Items.Count == 0)
            {
                ActiveIndex = -1;
            }
            else if (Items.Count > index)
            {
                ActiveIndex = index;
            }
            else if (Items.Count > 1 && Items.Count <= index)
            {
                ActiveIndex = 1;
            }
            else
            {
                ActiveIndex = 0;
            }

            AllowRaisePropertyChanged = true;
            OnPropertyChanged("Items");
        }

        public void InitData(int mode)
        {
            int index;
            string[] layerGroupsStrakon = GetLayerGroups(out index);

            // Mode 1 means no preselection. The value -1 passes the check below because Count > -2
            // always holds, so ActiveIndex stays -1.
            if (mode == 1)
                index = -1;
            AllowRaisePropertyChanged = false;
            ActiveIndex = -1;
            Items.Clear();

            for (int i = 0; i < layerGroupsStrakon.Length; i++)
            {
                Items.Add(new Item { LayerGroupName = layerGroupsStrakon[i] });
            }

            // Any index up to Items.Count is kept, and only a larger one falls back to 0.
            if (Items.Count > index - 1)
            {
                ActiveIndex = index;
            }
            else
            {
                ActiveIndex = 0;
            }

            AllowRaisePropertyChanged = true;
            OnPropertyChanged("Items");
        }

        public override object GetItem(int index)
        {
            // Negative indexes, such as the -1 used here for no selection, return null.
            if (index < 0)
                return null;

            return Items[index];
        }

        /// <summary>
        /// Returns the position of an existing group matched case-insensitively through ToUpper.
        /// Otherwise it appends a new Item and returns the index that Items.Add reports. No host
        /// call is made.
        /// </summary>
        public override int AddItem(object item)
        {
            string text = item as string;
            int index = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                if ((Items[i] as Item).LayerGroupName.ToUpper() == text.ToUpper())
                {
                    index = i;
                    break;
                }
            }
            index = index == -1 ? Items.Add(new Item { LayerGroupName = text }) : index;
            return index;
        }

        /// <summary>
        /// Removes the group with this name from the list; UpdateData removes it from the host.
        /// </summary>
        public override void DeleteItem(object item)
        {
            string text = item as string;
            for (int i = 0; i < Items.Count; i++)
            {
                if ((Items[i] as Item).LayerGroupName.ToUpper() == text.ToUpper())
                {
                    Items.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the names in list order into a new array, the same content GetComboBoxItems
        /// returns.
        /// </summary>
        public void GetArrays(out string[] layerGroupNames)
        {
            layerGroupNames = new string[Items.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                layerGroupNames[i] = (Items[i] as Item).LayerGroupName;
            }
        }

        public override void SetTooltip(Button button)
        {
            if (button != null)
            {
                _toolTip.SetToolTip(button, AdminControlStrings.AdminLayerGroups);
            }
        }

        public override void SetTooltip(ComboBox comboBox)
        {
            _toolTip.SetToolTip(comboBox, AdminControlStrings.ChangeLayerGroup);
        }

        /// <summary>
        /// Wraps a group name so the BindingList holds objects that GetItem and the loops cast back
        /// to Item.
        /// </summary>
        public class Item
        {
            public string LayerGroupName { get; set; }
        }
    }
}
