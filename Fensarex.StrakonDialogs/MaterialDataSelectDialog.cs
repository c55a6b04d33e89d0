/*
 * Lets the user choose materials in modal row-selection dialogs. Selections go in and out as row
 * indices into the given list. One path sends name and description strings to
 * Exports.ShowStringSelectRowDialog. The other builds a four-column table of group, name,
 * description and 3D color for StringSelectDialog, sorting its first column by group and then
 * name. SelectMaterial turns a material id into the preselected row and returns the first chosen
 * material; the int overload of ShowMaterialDataSelectDialog loads the groups before calling it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;

namespace Fensarex.StrakonDialogs
{
    public class MaterialDataSelectDialog : Dialog
    {
        /// <summary>
        /// Shows the list with multiple selection allowed and discards the result.
        /// </summary>
        public static void ShowMaterialDataSelectDialog(List<MaterialData> datas)
        {
            List<int> dummy = new List<int>();

            GetMaterialSelection(datas, false, ref dummy);
        }

        public static void ShowMaterialDataSelectDialog(MaterialList materialList)
        {
            List<int> dummy = new List<int>();

            GetMaterialSelection(MaterialData.List(materialList), false, ref dummy);
        }

        /// <summary>
        /// Loads the groups first because the table shows DisplayedType. selectedMaterial is null
        /// when the dialog is cancelled or nothing is chosen.
        /// </summary>
        public static bool ShowMaterialDataSelectDialog(int materialId, MaterialList materialList, out Material selectedMaterial)
        {
            MaterialData.GetGroups();
            MaterialData data = SelectMaterial(materialId, MaterialData.List(materialList));

            selectedMaterial = null;
            if (data != null)
            {
                selectedMaterial = data.Material;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns null for an empty list or a cancelled dialog. An id of -1 is passed through as
        /// the preselection -1. Otherwise every row whose Id matches is preselected, and only the
        /// first chosen row is returned.
        /// </summary>
        public static MaterialData SelectMaterial(int materialId, List<MaterialData> dataList)
        {
            if (dataList.Count <= 0)
                return null;
            List<int> selection = new List<int>();

            if (materialId == -1)
                selection.Add(-1);
            else
            {
                int index = 0;
                foreach (MaterialData m in dataList)
                {
                    if (materialId == m.Id)
                        selection.Add(index);
                    ++index;
                }
            }
            if (GetMaterialSelection(dataList, ref selection))
            {
                // Selection entries are positions in dataList. For example, with three materials
                // whose row values are [0, 1, 2], picking the third gives [2] and returns
                // dataList[2].
                if (selection.Count > 0)
                    return dataList[selection[0]];
            }
            return null;
        }

        /// <summary>
        /// Passing single as false allows multiple selection. With nothing preselected, s stays
        /// null. The list is replaced only when the dialog returns true.
        /// </summary>
        public static bool GetMaterialSelection(List<MaterialData> dataList, bool single, ref List<int> selectedMaterials)
        {
            List<string[]> dataStrList = new List<string[]>();

            foreach (MaterialData data in dataList)
            {
                string[] dataStr = { data.Name, data.Description };
                dataStrList.Add(dataStr);
            }

            int[] s = null;
            if (selectedMaterials.Count > 0)
                s = selectedMaterials.ToArray();

            bool ret = Exports.ShowStringSelectRowDialog(MaterialDataStrings.Materials, "MaterialSelection",
                !single, true, new double[0], dataStrList.ToArray(), ref s);

            if (ret)
            {
                selectedMaterials.Clear();
                selectedMaterials.AddRange(s);
            }

            return ret;
        }

        public static bool GetMaterialSelection(List<MaterialData> dataList, ref List<int> selectedMaterials)
        {
            StringSelectionFlags flags = 0;

            flags |= StringSelectionFlags.Null | StringSelectionFlags.Null | StringSelectionFlags.Null;

            Table table = new Table();
            List<Row> rows = new List<Row>();

            table.ColumnHeaders = new List<ColumnHeader> {
                new ColumnHeader { Value = Strings.MaterialGroup },
                new ColumnHeader { Value = Strings.Name},
                new ColumnHeader { Value = Strings.Description },
                new ColumnHeader { Value = Strings.Color, Type = 1}
            };
            // Filled by PrepareDataGridViewLayout through its ref parameter before being passed to
            // the dialog.
            double[] weights = new double[3];

            // Each row's value is its position in dataList, which is how the chosen values map
            // back to materials.
            List<int> dummy = new List<int>();

            int i = 0;

            foreach (MaterialData data in dataList)
            {
                Row r = new Row
                {
                    Cells = new List<Cell>
                    {
                        new Cell { Value = data.DisplayedType},
                        new Cell { Value = data.Name},
                        new Cell { Value = data.Description},
                        new Cell { Value = data.Color3d.ToString()}
                    }
                };
                rows.Add(r);
                dummy.Add(i);

                ++i;
            }

            table.Rows = rows;

            int[] s = null;
            if (selectedMaterials.Count > 0)
                s = selectedMaterials.ToArray();

            StringSelectDialog sd = new StringSelectDialog(MaterialDataStrings.Materials, "MaterialSelection", flags);
            StringSelectDialog.ColumnsLayout l = StringSelectDialog.PrepareDataGridViewLayout(ref weights);

            sd.SetTextsAndValues(dummy.ToArray(), table, l, weights, s, -1);

            // Column 0 sorts by group and then name instead of by the group text alone.
            sd.AddComparer(0, new TypeColumnComparer());

            bool ret = (sd.ShowDialog() == DialogResult.OK);

            if (ret)
            {
                // These are the row values from dummy, that is, indices into dataList.
                s = (int[])sd.GetSelectedValues();
                selectedMaterials.Clear();
                selectedMaterials.AddRange(s);
            }

            return ret;
        }

        /// <summary>
        /// Does the same group-then-name comparison as DisplayedTypeComparer, reading the group and
        /// name from cells 0 and 1 of DataGridViewRow objects.
        /// </summary>
        private class TypeColumnComparer : SpecialComparer
        {
            public override System.ComponentModel.ListSortDirection SortDirection
            {
                get
                {
                    // Only 1 and -1 are ever stored; any other value reads as Ascending.
                    switch (_directionFactor)
                    {
                        case 1:
                            return System.ComponentModel.ListSortDirection.Ascending;

                        case -1:
                            return System.ComponentModel.ListSortDirection.Descending;
                    }
                    return System.ComponentModel.ListSortDirection.Ascending;
                }
                set
                {
                    const int ASCENDING = 1;
                    const int DESCENDING = -1;

                    switch (value)
                    {
                        case System.ComponentModel.ListSortDirection.Ascending:
                            _directionFactor = ASCENDING;
                            break;

                        case System.ComponentModel.ListSortDirection.Descending:
                            _directionFactor = DESCENDING;
                            break;
                    }
                }
            }
            private int _directionFactor = 1;

            public TypeColumnComparer() : base() { }

            public override int Compare(object x, object y)
            {
                string typeX = (string)((x as DataGridViewRow).Cells[0].Value);
                string typeY = (string)((y as DataGridViewRow).Cells[0].Value);
                string nameX = (string)((x as DataGridViewRow).Cells[1].Value);
                string nameY = (string)((y as DataGridViewRow).Cells[1].Value);

                // The factor flips both results. For example, group "A" against "B" compares
                // negative, and descending makes it positive, so "B" sorts first.
                int resT = StringTool.StringCompareLogical(typeX, typeY) * _directionFactor;
                int resN = StringTool.StringCompareLogical(nameX, nameY) * _directionFactor;

                if (resT == 0)
                {
                    if (resN == 0)
                        return 0;
                    if (resN >= 1)
                        return 1;
                    if (resN < 0)
                        return -1;
                    return 0;
                }
                if (resT >= 1)
                    return 1;
                if (resT < 0)
                    return -1;
                return 0;
            }

        }
    }
}
