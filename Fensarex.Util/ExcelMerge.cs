using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


namespace Fensarex.Util
{
    // Merges the worksheets in the source excel files into one new
    // target excel file. The new file will contain all the worksheets
    // in the source files, with unique names.
    public class ExcelMerge
    {
        // Merges all the worksheets in the source excel files into the result file.
        public static void MergeExcel(string resultXlsFilename, string[] sourceWorkbookFilenames, bool showExcel = false)
        {
            WorkbookPart mergedWorkbookPart = null;
            WorksheetPart sourceWorksheetPart = null;
            WorksheetPart mergedWorksheetPart = null;
            Sheets mergedWorkbookSheets = null;
            Sheet mergedWorkbookSheet = null;
            SharedStringTablePart resultSharedStringTablePart = null;
            SharedStringTablePart sourceSharedStringTablePart = null;
            bool firstFile = true;

            // Create a new result excel file based on the first file in the list
            File.Copy(sourceWorkbookFilenames.First(), resultXlsFilename, true);

            using (SpreadsheetDocument resultDoc = SpreadsheetDocument.Open(resultXlsFilename, true))
            {
                // Loop through all source excel files
                foreach (string filename in sourceWorkbookFilenames)
                {
                    // Initialize the target excel file with the first sheet
                    if (firstFile) // For the first file we copied from we just need to get info
                    {
                        mergedWorkbookPart = resultDoc.WorkbookPart;
                        mergedWorkbookSheets = mergedWorkbookPart.Workbook.Sheets;

                        // Get the Sheets element of the generated workbook
                        if (mergedWorkbookSheets == null)
                        {
                            mergedWorkbookSheets = mergedWorkbookPart.Workbook.GetFirstChild<Sheets>();
                        }

                        resultSharedStringTablePart = mergedWorkbookPart.SharedStringTablePart;
                        // If no SharedStringTablePart then create one
                        if (resultSharedStringTablePart == null)
                        {
                            resultSharedStringTablePart = mergedWorkbookPart.AddNewPart<SharedStringTablePart>();
                            CreateSharedStringTable().Save(resultSharedStringTablePart);
                        }

                        firstFile = false;
                    }
                    else // If we aren't on the first file then we need to copy worksheets from it
                    {
                        // Each later source is opened read-only. Its parts are copied into the
                        // result before it is closed.
                        using (SpreadsheetDocument sourceWorkbook = SpreadsheetDocument.Open(filename, false))
                        {
                            Sheets sourceWorkbookSheets = sourceWorkbook.WorkbookPart.Workbook.GetFirstChild<Sheets>();
                            sourceSharedStringTablePart = sourceWorkbook.WorkbookPart.SharedStringTablePart;

                            foreach (Sheet sheet in sourceWorkbookSheets)
                            {
                                // Copy Worksheet
                                sourceWorksheetPart = (WorksheetPart)sourceWorkbook.WorkbookPart.GetPartById(sheet.Id);
                                // AddPart copies the worksheet part into the result package. Cells
                                // in it still point at the source's string and style indexes until
                                // they are rewritten below.
                                mergedWorksheetPart = mergedWorkbookPart.AddPart(sourceWorksheetPart);

                                // This is not necessary, but is important to do as there should
                                // be exactly one view of each worksheet in the entire workbook.
                                OnlyOneView(mergedWorksheetPart);

                                // Set Sheet
                                mergedWorkbookSheet = new Sheet();
                                // The name is checked against every sheet already appended,
                                // including the ones merged from earlier files.
                                mergedWorkbookSheet.Name = UniqueWorksheetName(mergedWorkbookSheets, sheet.Name.Value);
                                mergedWorkbookSheet.Id = mergedWorkbookPart.GetIdOfPart(mergedWorksheetPart);
                                // SheetId is one more than the highest id already in use.
                                mergedWorkbookSheet.SheetId = mergedWorkbookSheets.Elements<Sheet>().Select(s => s.SheetId.Value).DefaultIfEmpty(0u).Max() + 1;
                                mergedWorkbookSheets.Append(mergedWorkbookSheet);

                                // Check each worksheet merged for resources to copy
                                foreach (var row in mergedWorksheetPart.Worksheet.GetFirstChild<SheetData>().Elements<Row>())
                                {
                                    foreach (Cell wrkShtCell in row.Elements<Cell>())
                                    {
                                        // Check if this cell has a shared string and hence is an item in the sharedStringTable
                                        if (wrkShtCell.DataType != null && wrkShtCell.DataType.Value == CellValues.SharedString)//-- Check when Cell.DataType is "s"
                                        {
                                            // Shared-string indexes must be remapped before the
                                            // worksheet is used, because the result table has a
                                            // different order than the source table.
                                            TransferCellSharedString(mergedWorksheetPart, wrkShtCell, resultSharedStringTablePart, sourceSharedStringTablePart);
                                        }

                                        //copy cell style
                                        if (wrkShtCell.StyleIndex != null)
                                        {
                                            TransferCellStyeSheetInformation(mergedWorkbookPart, wrkShtCell, sourceWorkbook.WorkbookPart.WorkbookStylesPart);
                                        }
                                    }
                                    // The row style is handled after its cells, and column styles
                                    // after all rows. Each of these calls builds a new merger on
                                    // the result stylesheet.
                                    TransferRowStyeSheetInformation(mergedWorkbookPart, row, sourceWorkbook.WorkbookPart.WorkbookStylesPart);
                                }


                                var columns = mergedWorksheetPart.Worksheet.GetFirstChild<Columns>();
                                if (columns != null)
                                {

                                    foreach (var column in columns)
                                    {
                                        TransferColumnStyeSheetInformation(mergedWorkbookPart, (Column)column, sourceWorkbook.WorkbookPart.WorkbookStylesPart);
                                    }
                                }
                            }
                        }

                    }
                }
                // The workbook is saved once more at the end, so that the newly appended Sheet
                // entries are kept.
                mergedWorkbookPart.Workbook.Save();
            }

            // Open Excel File
            if (showExcel)
            {
                System.Diagnostics.Process.Start(resultXlsFilename);
            }
        }

        #region Helpers
        // Creates a new workbook with just the Sheets
        private static Workbook CreateWorkbookWithSheets()
        {
            return new Workbook(new Sheets());
        }

        public static SharedStringTable CreateSharedStringTable()
        {
            return new SharedStringTable() { Count = 0, UniqueCount = 0 };
        }

        // There should be only one view for each worksheet. If there are
        // more than one actively selected sheets, Excel will not open the file.
        private static void OnlyOneView(WorksheetPart worksheetPart)
        {
            var views = worksheetPart.Worksheet.GetFirstChild<SheetViews>();

            if (views != null)
            {
                views.Remove();
            }
        }

        // Checks that the sheet name isn't in use and auto-generates
        // a new one.
        private static string UniqueWorksheetName(Sheets usedWorkbookSheets, string sheetNameSuggestion)
        {
            int count = 0;
            var sheetName = ExcelFeed.ValidateWorksheetName(sheetNameSuggestion);

            while (IsSheetNameInUse(usedWorkbookSheets, sheetName))
            {
                count++;
                if (sheetNameSuggestion.Length >= 28 - Places(count))
                {
                    sheetName = sheetNameSuggestion.Substring(0, 28 - Places(count));
                }
                else
                {
                    sheetName = sheetNameSuggestion;
                }
                sheetName = sheetName + "(" + count.ToString() + ")";
            }

            return sheetName.ToString();
        }

        // Checks inSheetnames (list of sheets already used in workbook)
        // to see whether newSheetName has been used.
        private static bool IsSheetNameInUse(Sheets usedWorkbookSheets, string sheetName)
        {
            foreach (var usedSheet in usedWorkbookSheets)
            {
                // The comparison is ordinal and case-insensitive, so "Data" and "data" count
                // as the same name.
                if (((Sheet)usedSheet).Name.Value.Equals(sheetName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        // Simple helper method for determining string length of a given int
        // E.g. 100 has a length of 3, 10 a length of 2 and 1 have a length of 1.
        private static int Places(int number)
        {
            if (number == 0)
                return 1;
            int digits = 0;
            for (; number > 0; number /= 10)
                digits++;
            return digits;
        }
        #endregion

        /// <summary>
        /// Finds an item in the result table whose XML is identical and reuses its index. If there
        /// is none, the item is cloned and appended, and its index is the old item count k. Count
        /// goes up only when an item is added, and UniqueCount is set to the new total. The search
        /// is linear, so merging grows with cells times table size.
        /// </summary>
        public static void TransferCellSharedString(WorksheetPart targetMergedWorksheetPart, Cell cell, SharedStringTablePart targetMergedSharedStringTablePart, SharedStringTablePart sourceSharedStringTablePart)
        {
            int i = -1;
            int k = 0;

            int index = int.Parse(cell.CellValue.Text);
            SharedStringItem s = sourceSharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(index);
            SharedStringItem cloneSharedStringItem = null;

            //search in target shared string table
            foreach (SharedStringItem item in targetMergedSharedStringTablePart.SharedStringTable)
            {
                if (s.OuterXml == item.OuterXml)
                {
                    i = k;
                    break;
                }
                k++;
            }

            if (i != -1)
            {
                cell.CellValue.Text = i.ToString();
            }
            else
            {
                cell.CellValue.Text = k.ToString();
                cloneSharedStringItem = (SharedStringItem)s.Clone();
                targetMergedSharedStringTablePart.SharedStringTable.AppendChild(cloneSharedStringItem);
                targetMergedSharedStringTablePart.SharedStringTable.Count++;
                targetMergedSharedStringTablePart.SharedStringTable.UniqueCount = (uint)k + 1;
                targetMergedSharedStringTablePart.SharedStringTable.Save();
            }
            targetMergedWorksheetPart.Worksheet.Save();
        }

        /// <summary>
        /// If the result has no stylesheet, it starts as a clone of the source's stylesheet. The
        /// cell is then merged against it anyway, so the merger is always run.
        /// </summary>
        public static void TransferCellStyeSheetInformation(WorkbookPart targetMergedWorkbookPart, Cell cell, WorkbookStylesPart sourceWorkbookStylesPart)
        {

            if (cell.StyleIndex != null)
            {
                if (targetMergedWorkbookPart.WorkbookStylesPart == null)
                {
                    targetMergedWorkbookPart.AddNewPart<WorkbookStylesPart>();
                }

                if (targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet == null)
                {
                    targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet = (Stylesheet)sourceWorkbookStylesPart.Stylesheet.CloneNode(true);
                }

                var merger = new ExcelStyleMerger(targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet);
                merger.MergeCellStyle(cell, sourceWorkbookStylesPart.Stylesheet);
            }

            // The workbook is saved after every cell, even when nothing changed.
            targetMergedWorkbookPart.Workbook.Save();
        }



        public static void TransferRowStyeSheetInformation(WorkbookPart targetMergedWorkbookPart, Row row, WorkbookStylesPart sourceWorkbookStylesPart)
        {
            if (row.StyleIndex != null)
            {
                if (targetMergedWorkbookPart.WorkbookStylesPart == null)
                {
                    targetMergedWorkbookPart.AddNewPart<WorkbookStylesPart>();
                }

                if (targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet == null)
                {
                    targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet = (Stylesheet)sourceWorkbookStylesPart.Stylesheet.CloneNode(true);
                }

                var merger = new ExcelStyleMerger(targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet);
                merger.MergeRowStyle(row, sourceWorkbookStylesPart.Stylesheet);
            }
            targetMergedWorkbookPart.Workbook.Save();
        }

        public static void TransferColumnStyeSheetInformation(WorkbookPart targetMergedWorkbookPart, Column column, WorkbookStylesPart sourceWorkbookStylesPart)
        {
            if (column.Style != null)
            {
                if (targetMergedWorkbookPart.WorkbookStylesPart == null)
                {
                    targetMergedWorkbookPart.AddNewPart<WorkbookStylesPart>();
                }

                if (targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet == null)
                {
                    targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet = (Stylesheet)sourceWorkbookStylesPart.Stylesheet.CloneNode(true);
                }

                var merger = new ExcelStyleMerger(targetMergedWorkbookPart.WorkbookStylesPart.Stylesheet);
                merger.MergeColumnStyle(column, sourceWorkbookStylesPart.Stylesheet);
            }
            targetMergedWorkbookPart.Workbook.Save();
        }

    }
}
