/*
 * Shows a list of global guiding curves in a StringSelectDialog and returns the index of the
 * chosen one. Each input item becomes one table row of name, description and a built-in check,
 * keyed by its position in the list, so the key the dialog hands back is an index into the
 * caller's list. The ref result goes in with the incoming key and comes back as the chosen key, or
 * as 0 with false when the user cancels or picks nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Editor.Bridge;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;

namespace Fensarex.StrakonDialogs
{
    public class GlobalGuidingCurveListDialog
    {
        /// <summary>
        /// Returns true only when the dialog closes with OK and yields at least one selected value;
        /// result then holds the first of them.
        /// </summary>
        public static bool ShowGlobalGuidingCurveListDialog(List<GlobalGuidingCurveDialogData> globalGuidingCurveDialogData, ref int result, string title)
        {
            StringSelectionFlags flags = StringSelectionFlags.Null;

            // The incoming result reaches SetTextsAndValues in this array, and after the dialog
            // the same variable receives the selection.
            int[] tmpResults = new int[] { result };
            flags |= StringSelectionFlags.Null;

            Table tbl = new Table();

            List<ColumnHeader> header = new List<ColumnHeader>();

            header.Add(new ColumnHeader { Type = (int)StringSelectDialog.ColumnType.Text, Value = Strings.Name });
            header.Add(new ColumnHeader { Type = (int)StringSelectDialog.ColumnType.Text, Value = Strings.Description });
            header.Add(new ColumnHeader { Type = (int)StringSelectDialog.ColumnType.Check, Value = Strings.BuiltIn });

            tbl.ColumnHeaders = header;

            // Filled by PrepareDataGridViewLayout through ref, then passed with the layout to
            // SetTextsAndValues.
            double[] c = new double[3];
            List<int> keys = new List<int>();
            // Keys run 0, 1, 2 in input order, so with three curves a returned 1 means the second
            // curve.
            int key = 0;

            List<Row> dataRows = new List<Row>();
            foreach (GlobalGuidingCurveDialogData data in globalGuidingCurveDialogData)
            {
                Row newRow = new Row();
                List<Cell> newCells = new List<Cell>();
                newCells.Add(new Cell() { Value = data.Name });
                newCells.Add(new Cell() { Value = data.Description });
                // The check column receives the flag as the text "True" or "False".
                newCells.Add(new Cell() { Value = data.IsBridgeMember ? "True" : "False" });
                newRow.Cells = newCells;
                dataRows.Add(newRow);
                keys.Add(key);
                key++;
            }
            tbl.Rows = dataRows;

            // A null or empty title falls back to the guiding-curves heading string.
            StringSelectDialog diag = new StringSelectDialog(string.IsNullOrEmpty(title) ? Strings.GlobaleGuidingCurves : title, "GlobalGuidingCurveListDialog", flags);
            StringSelectDialog.ColumnsLayout layout = StringSelectDialog.PrepareDataGridViewLayout(ref c);

            diag.SetTextsAndValues(keys.ToArray(), tbl, layout, c, tmpResults, -1);

            if (diag.ShowDialog() != DialogResult.OK)
            {
                result = 0;
                return false;
            }

            // The as cast gives null if the dialog returns anything other than an int array, which
            // the next check treats like an empty selection.
            tmpResults = diag.GetSelectedValues() as int[];

            if (tmpResults == null || tmpResults.Length == 0)
            {
                result = 0;
                return false;
            }

            result = tmpResults[0];
            return true;
        }
    }
}
