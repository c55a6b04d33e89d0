/*
 * Writes tabular data to an .xlsx file. Grid controls are first read into string headers and a
 * string cell matrix wrapped in GridData. QueryFileNameAndExport asks for a target path, deletes
 * any file already there, passes the data to ExportGridData and then opens the written file. The
 * dialog-configuration Table takes a parallel path through ExportTable and is not opened
 * afterwards. Both writers put the header row first, widen each column to its widest text through
 * ExcelFeed, set landscape orientation and close the feed.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using Table = Fensarex.StrakonInterfaces.DialogConfiguration.Table;
using ColumnHeader = Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader;
using Row = Fensarex.StrakonInterfaces.DialogConfiguration.Row;
using Cell = Fensarex.StrakonInterfaces.DialogConfiguration.Cell;

namespace Fensarex.DialogsBase
{
    public static class ExcelExporter
    {
        /// <summary>
        /// Headers come from the grid's first table style, so the grid needs at least one.
        /// alternateHeaders maps a zero-based column index to text that replaces that header in the
        /// file.
        /// </summary>
        public static void ExportDataGrid(DataGrid grid, string sheetName, Dictionary<int, string> alternateHeaders)
        {
            QueryFileNameAndExport(new GridData(sheetName, GetHeadersFromGrid(grid), GetCellsFromGrid(grid), alternateHeaders));
        }

        public static void ExportDataGridView(DataGridView grid, string sheetName, Dictionary<int, string> alternateHeader)
        {
            QueryFileNameAndExport(new GridData(sheetName, GetHeadersFromGridView(grid), GetCellsFromGridView(grid), alternateHeader));
        }

        public static void QueryFileNameAndExport(GridData data)
        {
            // The default name is only a suggestion in the save dialog. Its extension also becomes
            // the dialog's default extension, and the user's choice is written back into filepath.
            string filter = Strings.OpenXML;
            string filepath = "exports.xlsx";

            if (FileDialogUtils.ShowSaveFileDialog(filter, ref filepath))
            {
                if (File.Exists(filepath))
                {
                    try
                    {
                        // The old file is deleted so the new workbook starts empty. An
                        // IOException, as when another program holds the file open, shows a
                        // message and ends the export without writing.
                        File.Delete(filepath);
                    }

                    catch (IOException)
                    {
                        MessageBox.Show(Strings.FileOpen, Strings.Information);
                        return;
                    }
                }
                
                ExportGridData(filepath, data);

                // Process.Start on a document path opens it with the program the shell associates
                // with its extension.
                Process.Start(filepath);
            }
        }

        public static void QueryFileNameAndExport(Table table)
        {
            string filter = Strings.OpenXML;
            string filepath = "exports.xlsx";

            if (FileDialogUtils.ShowSaveFileDialog(filter, ref filepath))
            {
                if (File.Exists(filepath))
                {
                    try
                    {
                        File.Delete(filepath);
                    }

                    catch (IOException)
                    {
                        // Unlike the grid path, this one reports through NotifyDialog and does not
                        // open the written file.
                        NotifyDialog.ShowMessage(Strings.FileOpen, Strings.Information, NotifyButtonSet.Ok);
                        return;
                    }
                }
                
                ExportTable(filepath, table);
            }
        }

        /// <summary>
        /// Holder for one export: the sheet name before cleaning, the header texts, a row-by-column
        /// cell matrix and optional header overrides, which may be null.
        /// </summary>
        public class GridData
        {
            private string _sheetName;
            private string[] _headers;
            private string[,] _cells;
            private Dictionary<int, string> _alternateHeaders;

            public GridData(string sheetName, string[] headers, string[,] cells, Dictionary<int, string> alternateHeaders)
            {
                _sheetName = sheetName;
                _headers = headers;
                _cells = cells;
                _alternateHeaders = alternateHeaders;
            }

            public string SheetName
            {
                get { return _sheetName; } 
            }

            public string[] Headers
            {
                get { return _headers; }
            }

            public string[,] Cells
            {
                get { return _cells; } 
            }

            public Dictionary<int, string> AlternateHeaders
            {
                get { return _alternateHeaders; }
            }
        }

        private static string[] GetHeadersFromGrid(DataGrid grid)
        {
            GridColumnStylesCollection gridStyles = grid.TableStyles[0].GridColumnStyles;
            string[] headers = new string[gridStyles.Count];

            for (int i = 0; i < headers.Length; i++)
            {
                string headerText = gridStyles[i].HeaderText.ToString();
                headers[i] = RemoveBadCharsFromHeader(headerText);
            }

            return headers;
        }

        private static string[,] GetCellsFromGrid(DataGrid grid)
        {
            int rowCount = NumberOfRowsInDataGrid(grid);
            // Columns are probed only when there is a row, because the probe reads row 0. An empty
            // grid yields a 0 by 0 matrix.
            int colCount = rowCount > 0 ? NumberOfColsInDataGrid(grid) : 0;
            string[,] cells = new string[rowCount, colCount];

            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < colCount; j++)
                {
                    // DataGrid's indexer takes the row first, then the column.
                    cells[i, j] = grid[i, j].ToString();
                }
            }

            return cells;
        }

        private static string[] GetHeadersFromGridView(DataGridView grid)
        {
            string[] headers = new string[grid.ColumnCount];

            for (int i = 0; i < headers.Length; i++)
            {
                string headerText = grid.Columns[i].HeaderText.ToString();
                headers[i] = RemoveBadCharsFromHeader(headerText);
            }

            return headers;
        }

        private static string[,] GetCellsFromGridView(DataGridView grid)
        {
            int rowCount = grid.RowCount;
            int colCount = grid.ColumnCount;
            string[,] cells = new string[rowCount, colCount];

            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < colCount; j++)
                {
                    // DataGridView's indexer takes the column first, then the row, hence [j, i].
                    // Convert.ToString turns a null cell value into an empty string.
                    cells[i, j] = Convert.ToString(grid[j, i].Value);
                }
            }

            return cells;
        }

        public static void ExportGridData(string fileName, GridData data)
        {
            ExcelFeed feed = new ExcelFeed(fileName);

            List<string> headerValues = new List<string>();
            List<double> colWidths = new List<double>();

            // Widths start from the header texts, so each column is at least as wide as its
            // header.
            for (int i = 0; i < data.Headers.Length; i++)
            {
                string headerValue = data.Headers[i];

                if (data.AlternateHeaders != null && data.AlternateHeaders.ContainsKey(i))
                {
                    headerValue = data.AlternateHeaders[i];
                }

                headerValues.Add(headerValue);
                colWidths.Add(feed.CalculateColumnWidth(headerValue));
            }

            string sheetName = RemoveBadCharsFromSheetName(data.SheetName);
            WorksheetPart worksheetPart = feed.GetWorksheetPart(sheetName, true);
            uint rowIndex = 1;

            // Row indices are 1-based: the header goes to row 1 and data rows follow from row 2.
            feed.InsertRowUnformatted(worksheetPart, rowIndex++, headerValues);

            // GetUpperBound returns -1 for an empty dimension, so a matrix with no rows writes
            // only the header. The matrix must not have more columns than there are headers,
            // because colWidths is indexed by column.
            for (int i = 0; i <= data.Cells.GetUpperBound(0); i++)
            {
                List<string> rowValues = new List<string>();

                for (int j = 0; j <= data.Cells.GetUpperBound(1); j++)
                {
                    string cellValue = data.Cells[i, j];
                    rowValues.Add(cellValue);
                    colWidths[j] = Math.Max(colWidths[j], feed.CalculateColumnWidth(cellValue));
                }

                feed.InsertRowUnformatted(worksheetPart, rowIndex++, rowValues);
            }

            feed.SetPageOrientation(worksheetPart, OrientationValues.Landscape);

            for(int id=0; id<colWidths.Count; id++)
            {
                // Spreadsheet columns are numbered from 1, so list entry 0 sets column 1.
                feed.SetColumnWidth(worksheetPart.Worksheet, Convert.ToUInt32(id + 1), colWidths[id]);
            }

            feed.Close();
        }

        public static void ExportTable(string fileName, Table table)
        {
            ExcelFeed feed = new ExcelFeed(fileName);

            List<string> headerValues = new List<string>();
            List<double> colWidths = new List<double>();

            foreach(ColumnHeader colHeader in table.ColumnHeaders)
            {
                string headerValue = colHeader.Value;

                headerValues.Add(headerValue);
                colWidths.Add(feed.CalculateColumnWidth(headerValue));
            }

            string sheetName = RemoveBadCharsFromSheetName(Strings.ExcelSheet);
            WorksheetPart worksheetPart = feed.GetWorksheetPart(sheetName, false);
            uint rowIndex = 1;

            // A table without column headers writes no header row, so its data start in row 1.
            if (table.ColumnHeaders.Count > 0)
            {
                feed.InsertRowUnformatted(worksheetPart, rowIndex++, headerValues);
            }

            foreach(Row row in table.Rows)
            {
                List<string> rowValues = new List<string>();
                int id = 0;

                foreach(Cell cell in row.Cells)
                {
                    rowValues.Add(cell.Value);
                    
                    // With no headers colWidths is empty, so each cell of the first row appends a
                    // width. For three cells the counts seen are 0, 1 and 2, all below 3. Later
                    // rows of that length keep the larger of the stored and new width per column.
                    if(colWidths.Count<row.Cells.Count)
                    {
                        colWidths.Add(feed.CalculateColumnWidth(cell.Value));
                    }
                    else
                    {
                        colWidths[id] = Math.Max(colWidths[id], feed.CalculateColumnWidth(cell.Value));
                    }
                    
                    id++;
                }

                feed.InsertRowUnformatted(worksheetPart, rowIndex++, rowValues);
            }

            feed.SetPageOrientation(worksheetPart, OrientationValues.Landscape);

            for (int id = 0; id < colWidths.Count; id++)
            {
                feed.SetColumnWidth(worksheetPart.Worksheet, Convert.ToUInt32(id + 1), colWidths[id]);
            }

            feed.Close();
        }

        private static string GetQuotedValuesString(List<string> values)
        {
            // Doubles each single quote and wraps every value in quotes, joined by ", ". For
            // example, a and it's become 'a', 'it''s'.
            List<string> processedValues = values.ConvertAll(s => s.Replace("\'", "\'\'"));
            string valueStr = String.Join("', '", processedValues.ToArray());
            return "'" + valueStr + "'";
        }

        private static void CreateTable(DbConnection conn, string sheetName, string columnTypes)
        {
            // Puts the sheet name in square brackets as the table name. For sheet Data and column
            // text A text the command reads Create Table [Data](A text).
            string cmdcreateSheet =
              "Create Table " +
              "[" + sheetName + "]" +
              "(" +
              columnTypes +
              ")";

            ExecuteSqlCommand(conn, cmdcreateSheet);
        }

        private static void AddTableRow(string sheetName, DbConnection conn, string colNames, string values)
        {
            // Joins a bracketed sheet name, a column list and a values list as given, such as the
            // output of GetQuotedValuesString, adding no quoting of its own.
            string cmdinsertRow = "INSERT INTO " +
               " [" + sheetName + "]" +
               "(" + colNames + ")" +
               "VALUES" +
               "(" + values + ")";

            ExecuteSqlCommand(conn, cmdinsertRow);
        }

        /// <summary>
        /// Replaces characters step by step in this order. "Length (mm)" followed by CR LF becomes
        /// "Length -mm ": CR is removed, LF turns into a space, "(" into "-" and ")" is dropped.
        /// </summary>
        public static string RemoveBadCharsFromHeader(string header)
        {
            header = header.Replace("\r", "");
            header = header.Replace("\n", " ");
            header = header.Replace("\\", " ");
            header = header.Replace("[", "");
            header = header.Replace("]", "");
            header = header.Replace(".", " ");
            header = header.Replace("(", "-");
            header = header.Replace(")", "");

            return header;
        }

        private static string RemoveBadCharsFromSheetName(string sheetName)
        {
            // Every character in this list is removed and spaces are kept, so "Sheet-1 (A)"
            // becomes "Sheet1 A".
            string badChars = "!@~#$%^&*()-_+=|\\[];:'<>?/,.\"";
            char[] charsToRemove = badChars.ToCharArray();

            for (int i = 0; i < badChars.Length; i++)
            {
                if (sheetName.Contains(charsToRemove[i].ToString()))
                {
                    sheetName = sheetName.Replace(charsToRemove[i].ToString(), "");
                }
            }

            return sheetName;
        }

        private static void ExecuteSqlCommand(DbConnection conn, string queryString)
        {
            DbCommand createCommand = conn.CreateCommand();
            createCommand.CommandText = queryString;
            createCommand.Connection = conn;
            // ExecuteNonQuery runs the command without reading rows, and the connection has to be
            // open beforehand.
            createCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Counts rows by reading column 0 of successive rows until the indexer throws
        /// IndexOutOfRangeException. A grid with N rows costs N + 1 reads.
        /// </summary>
        private static int NumberOfRowsInDataGrid(DataGrid grid)
        {
            int rows = 0;
            object something;

            while (true)
            {
                try
                {
                    something = grid[rows, 0];
                }
                catch (IndexOutOfRangeException)
                {
                    break;
                }

                rows++;
            }

            return rows;
        }

        /// <summary>
        /// Counts columns the same way along row 0, stopping at ArgumentOutOfRangeException. It
        /// needs at least one row, which GetCellsFromGrid checks first.
        /// </summary>
        private static int NumberOfColsInDataGrid(DataGrid grid)
        {
            int cols = 0;
            object something;

            while (true)
            {
                try
                {
                    something = grid[0, cols];
                }
                catch (ArgumentOutOfRangeException)
                {
                    break;
                }

                cols++;
            }

            return cols;
        }
    }
}
