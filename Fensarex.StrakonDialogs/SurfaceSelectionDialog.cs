/*
 * Lets the user pick one or more surfaces from a two-column list of name and color, returning
 * their ids. ShowDialog builds the table through CategoriesToTable, pairs each row with the Id of
 * the surface at the same index, and passes both to the exported string-select dialog, which
 * writes the chosen ids back into the ref array. When that call reports failure, the array is
 * replaced by a single -2.
 */
using System.Collections.Generic;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
    class SurfaceSelectionDialog
    {
        public SurfaceSelectionDialog(){}

        public bool ShowDialog(ref int[] select, IList<SimpleSurface> simplesurfaces, bool multiselect)
        {
            Table table = CategoriesToTable(simplesurfaces);

            // Row i comes from simplesurfaces[i], so data[i] is that surface's Id and a selection
            // maps back by id, not by position.
            int[] data = new int[table.Rows.Count];
            for (int i=0; i<table.Rows.Count; i++) {
                data[i] = simplesurfaces[i].Id;
            }

            int[] select2 = new int[0];
            double[] columns = new double[] { 20, 50, 15, 15 };
            // The two flag values differ only in bit 0x01, which is set when multiselect is true.
            int flags = multiselect ? 0x47 : 0x46;

            bool origResult = Exports.ShowStringSelectValueIDialog2Col(
                Strings.SurfaceSelection,
                "ReinforcementCaterorySelect",
                data,
                table,
                columns,
                flags,
                ref select,
                ref select2);

            // On failure select holds {-2} rather than whatever the dialog left in it.
            if (!origResult) {
                select = new int[1] { -2 };
            }

            return origResult;
        }

        private static Table CategoriesToTable(IList<SimpleSurface> simplesurfaces)
        {
            Table tbl = new Table();
            List<ColumnHeader> h = new List<ColumnHeader>();
            ColumnHeader hh = new ColumnHeader();
            hh.Value = Strings.Name;
            h.Add(hh);
            hh = new ColumnHeader();
            hh.Value = Strings.Color;
            hh.Type = (int)StringSelectDialog.ColumnType.Color;
            h.Add(hh);
            tbl.ColumnHeaders = h;
            Row r;
            Cell c;
            List<Row> rows = new List<Row>();
            foreach (var simplesurface in simplesurfaces) {
                r = new Row();
                c = new Cell();
                List<Cell> cells = new List<Cell>();
                c.Value = simplesurface.Name;
                cells.Add(c);
                c = new Cell();
                // The int color is stored as its decimal text for the Color-typed column.
                c.Value = simplesurface.Color.ToString();
                cells.Add(c);
                r.Cells = cells;
                rows.Add(r);
            }
            tbl.Rows = rows;
            return tbl;
        }

        public class SimpleSurface {
            public int Id { get; set; }
            public string Name { get; set; }
            public int Color { get; set; }
        }
    }
}
