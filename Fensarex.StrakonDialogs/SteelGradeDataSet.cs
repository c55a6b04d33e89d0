/*
 * Builds a typed DataSet by hand instead of from a schema file. The constructor creates the three
 * tables, each of which adds its own columns plus hidden int id columns, and then joins them with
 * two nested relations. TypedTable gives every table a row count, a typed indexer and typed
 * enumeration. Each table overrides NewRowFromBuilder, so NewRow hands back that table's own row
 * class, whose properties read and write the columns by name. To fill the set, add a parent row
 * first, then set the child's id column to that parent's id before adding the child.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// The steel grade file (sdbstb.dat) as a data set: one SteelGradeSet row with the set-wide
    /// settings, its SteelGrade rows, and each grade's Diameter rows. The XML nests them in that
    /// order; the _Id columns only link the rows and are not written.
    /// </summary>
    public class SteelGradeDataSet : DataSet
    {
        public SteelGradeDataSet()
        {
            // DataSetName is the name of the root element when the set is written as XML.
            DataSetName = "SteelGradeDataSet";
            SteelGradeSet = new SteelGradeSetDataTable();
            SteelGrade = new SteelGradeDataTable();
            Diameter = new DiameterDataTable();
            // The tables must be in Tables before the relations below are added, since both ends
            // of a DataRelation have to belong to this set.
            Tables.Add(SteelGradeSet);
            Tables.Add(SteelGrade);
            Tables.Add(Diameter);
            // Nested makes WriteXml put each child row inside its parent's element. Adding the
            // relation through Relations.Add also creates a unique constraint on the parent column
            // and a foreign key on the child column, so a child id with no matching parent row
            // fails on add.
            Relations.Add(new DataRelation("SteelGradeSet_SteelGrade",
                SteelGradeSet.Columns["SteelGradeSet_Id"], SteelGrade.Columns["SteelGradeSet_Id"]) { Nested = true });
            Relations.Add(new DataRelation("SteelGrade_Diameter",
                SteelGrade.Columns["SteelGrade_Id"], Diameter.Columns["SteelGrade_Id"]) { Nested = true });
        }

        public SteelGradeSetDataTable SteelGradeSet { get; private set; }

        public SteelGradeDataTable SteelGrade { get; private set; }

        public DiameterDataTable Diameter { get; private set; }

        /// <summary>
        /// Adds one column of the given type for each name, in the order given, so the column order
        /// follows the argument lists. A repeated name throws DuplicateNameException.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        private static void AddIdColumn(DataTable table, string name, bool autoIncrement)
        {
            // MappingType.Hidden keeps the id out of the XML, so the link between rows shows only
            // through nesting.
            DataColumn column = table.Columns.Add(name, typeof(int));
            column.ColumnMapping = MappingType.Hidden;
            // Only the parent key is auto-numbered, starting at 0 with step 1, so the first row
            // gets 0 and the next 1. Child link columns stay plain and nullable so they can be set
            // by hand.
            if (autoIncrement)
            {
                column.AutoIncrement = true;
                column.AutoIncrementSeed = 0;
                column.AutoIncrementStep = 1;
                column.AllowDBNull = false;
                column.Unique = true;
            }
        }

        /// <summary>A table whose rows can be listed and indexed as TRow.</summary>
        public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Count and the indexer pass straight through to Rows.
            /// </summary>
            protected TypedTable(string name) : base(name)
            {
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Casts the stored row to TRow. The cast holds because NewRowFromBuilder and
            /// GetRowType in each subclass make every row a TRow. An index out of range throws from
            /// Rows.
            /// </summary>
            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            /// <summary>
            /// Tells DataTable which row class this table holds, to match the rows that
            /// NewRowFromBuilder creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Yields the rows lazily, in their order in Rows, with each one cast to TRow.
            /// </summary>
            public IEnumerator<TRow> GetEnumerator()
            {
                foreach (DataRow row in Rows)
                    yield return (TRow)row;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public class SteelGradeSetDataTable : TypedTable<SteelGradeSetRow>
        {
            public SteelGradeSetDataTable() : base("SteelGradeSet")
            {
                // These columns define the table's column order. The id column goes last.
                AddColumns(this, typeof(double), "ColStirupHooks", "StdStirupHooks", "OtherHooks", "ZeroDegHooks");
                AddColumns(this, typeof(string), "Standard");
                AddColumns(this, typeof(int), "HookFormula", "NumDiameterGroups");
                AddColumns(this, typeof(string), "DiameterGroups1", "DiameterGroups2");
                AddColumns(this, typeof(int), "PrioritizedSteelGrade");
                AddIdColumn(this, "SteelGradeSet_Id", true);
            }

            /// <summary>
            /// NewRow calls this, which is why the casts in NewSteelGradeSetRow and the indexer
            /// succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SteelGradeSetRow(builder);
            }

            /// <summary>
            /// The returned row is detached and already holds its auto-numbered id. It joins the
            /// table only through AddSteelGradeSetRow.
            /// </summary>
            public SteelGradeSetRow NewSteelGradeSetRow()
            {
                return (SteelGradeSetRow)NewRow();
            }

            public void AddSteelGradeSetRow(SteelGradeSetRow row)
            {
                Rows.Add(row);
            }
        }

        public class SteelGradeDataTable : TypedTable<SteelGradeRow>
        {
            /// <summary>
            /// SteelGrade_Id is this row's own key. SteelGradeSet_Id links it to its parent set
            /// row.
            /// </summary>
            public SteelGradeDataTable() : base("SteelGrade")
            {
                AddColumns(this, typeof(string), "Name");
                AddColumns(this, typeof(bool), "PrestrSteel");
                AddColumns(this, typeof(string), "ShortText");
                AddIdColumn(this, "SteelGrade_Id", true);
                // Left nullable. A grade without a parent passes the foreign key, but it is then
                // not nested under any set.
                AddIdColumn(this, "SteelGradeSet_Id", false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SteelGradeRow(builder);
            }

            public SteelGradeRow NewSteelGradeRow()
            {
                return (SteelGradeRow)NewRow();
            }

            public void AddSteelGradeRow(SteelGradeRow row)
            {
                Rows.Add(row);
            }
        }

        public class DiameterDataTable : TypedTable<DiameterRow>
        {
            /// <summary>
            /// Every measure and cost column is a double. SteelGrade_Id links each diameter to its
            /// grade.
            /// </summary>
            public DiameterDataTable() : base("Diameter")
            {
                AddColumns(this, typeof(double), "NomDS", "Weight", "Length", "MandrelDiameter",
                    "ColStirupHooksN", "ColStirupHooksC", "StdStirupHooksN", "StdStirupHooksC",
                    "OtherHooksN1", "OtherHooksC1", "OtherHooksN2", "OtherHooksC2",
                    "ZeroDegHooksN", "ZeroDegHooksC", "RealDS", "MinLegLength",
                    "CostsPerKilo", "CostsPerLaying", "CostsPerBending", "MinLegLength2");
                AddIdColumn(this, "SteelGrade_Id", false);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DiameterRow(builder);
            }

            /// <summary>
            /// As with the other tables, the row stays detached until AddDiameterRow. Its
            /// SteelGrade_Id must be set to the grade's id before that call.
            /// </summary>
            public DiameterRow NewDiameterRow()
            {
                return (DiameterRow)NewRow();
            }

            public void AddDiameterRow(DiameterRow row)
            {
                Rows.Add(row);
            }
        }

        public class SteelGradeSetRow : DataRow
        {
            internal SteelGradeSetRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The value-type getters unbox, so reading a column that still holds DBNull throws
            /// InvalidCastException rather than returning 0.
            /// </summary>
            public double ColStirupHooks { get { return (double)this["ColStirupHooks"]; } set { this["ColStirupHooks"] = value; } }
            public double StdStirupHooks { get { return (double)this["StdStirupHooks"]; } set { this["StdStirupHooks"] = value; } }
            public double OtherHooks { get { return (double)this["OtherHooks"]; } set { this["OtherHooks"] = value; } }
            public double ZeroDegHooks { get { return (double)this["ZeroDegHooks"]; } set { this["ZeroDegHooks"] = value; } }
            /// <summary>
            /// The string getter uses as, so DBNull comes back as null instead of throwing.
            /// </summary>
            public string Standard { get { return this["Standard"] as string; } set { this["Standard"] = value; } }
            public int HookFormula { get { return (int)this["HookFormula"]; } set { this["HookFormula"] = value; } }
            public int PrioritizedSteelGrade { get { return (int)this["PrioritizedSteelGrade"]; } set { this["PrioritizedSteelGrade"] = value; } }
        }

        public class SteelGradeRow : DataRow
        {
            internal SteelGradeRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public string ShortText { get { return this["ShortText"] as string; } set { this["ShortText"] = value; } }
            /// <summary>
            /// SteelGrade_Id is auto-numbered when the row is created. Setting it by hand must keep
            /// it unique in the table.
            /// </summary>
            public int SteelGrade_Id { get { return (int)this["SteelGrade_Id"]; } set { this["SteelGrade_Id"] = value; } }
            public int SteelGradeSet_Id { get { return (int)this["SteelGradeSet_Id"]; } set { this["SteelGradeSet_Id"] = value; } }

            /// <summary>
            /// Follows the SteelGrade_Diameter relation by name, so the result holds only diameters
            /// whose SteelGrade_Id equals this row's id. A grade with no diameters gets an empty
            /// array.
            /// </summary>
            public DiameterRow[] GetDiameterRows()
            {
                return Array.ConvertAll(GetChildRows("SteelGrade_Diameter"), row => (DiameterRow)row);
            }
        }

        public class DiameterRow : DataRow
        {
            internal DiameterRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Unboxes the column as double. DBNull throws InvalidCastException, and so does any
            /// column that is not of type double.
            /// </summary>
            private double Get(string column) { return (double)this[column]; }

            public int SteelGrade_Id { get { return (int)this["SteelGrade_Id"]; } set { this["SteelGrade_Id"] = value; } }
            public double NomDS { get { return Get("NomDS"); } set { this["NomDS"] = value; } }
            public double Weight { get { return Get("Weight"); } set { this["Weight"] = value; } }
            public double Length { get { return Get("Length"); } set { this["Length"] = value; } }
            public double MandrelDiameter { get { return Get("MandrelDiameter"); } set { this["MandrelDiameter"] = value; } }
            public double ColStirupHooksN { get { return Get("ColStirupHooksN"); } set { this["ColStirupHooksN"] = value; } }
            public double ColStirupHooksC { get { return Get("ColStirupHooksC"); } set { this["ColStirupHooksC"] = value; } }
            public double StdStirupHooksN { get { return Get("StdStirupHooksN"); } set { this["StdStirupHooksN"] = value; } }
            public double StdStirupHooksC { get { return Get("StdStirupHooksC"); } set { this["StdStirupHooksC"] = value; } }
            public double OtherHooksN1 { get { return Get("OtherHooksN1"); } set { this["OtherHooksN1"] = value; } }
            public double OtherHooksC1 { get { return Get("OtherHooksC1"); } set { this["OtherHooksC1"] = value; } }
            public double OtherHooksN2 { get { return Get("OtherHooksN2"); } set { this["OtherHooksN2"] = value; } }
            public double OtherHooksC2 { get { return Get("OtherHooksC2"); } set { this["OtherHooksC2"] = value; } }
            public double ZeroDegHooksN { get { return Get("ZeroDegHooksN"); } set { this["ZeroDegHooksN"] = value; } }
            public double ZeroDegHooksC { get { return Get("ZeroDegHooksC"); } set { this["ZeroDegHooksC"] = value; } }
            public double RealDS { get { return Get("RealDS"); } set { this["RealDS"] = value; } }
            public double MinLegLength { get { return Get("MinLegLength"); } set { this["MinLegLength"] = value; } }
            public double MinLegLength2 { get { return Get("MinLegLength2"); } set { this["MinLegLength2"] = value; } }
            public double CostsPerKilo { get { return Get("CostsPerKilo"); } set { this["CostsPerKilo"] = value; } }
            public double CostsPerLaying { get { return Get("CostsPerLaying"); } set { this["CostsPerLaying"] = value; } }
            public double CostsPerBending { get { return Get("CostsPerBending"); } set { this["CostsPerBending"] = value; } }
        }
    }
}
