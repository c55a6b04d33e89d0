/*
 * Copies a workbook and appends one label and placeholder row per variable below the last used row
 * of the copy's first sheet. The first sheet's name is read through a read-only Open XML handle,
 * which is disposed before ExcelFeed opens the same file. ExcelFeed then supplies the worksheet
 * part and inserts the rows. ExcelFeed is closed in the finally block even when an insert throws.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Fensarex.Util
{
    public static class ExcelExpand
    {
        /// <summary>
        /// Copies the source workbook to the target and appends one row per variable to its first
        /// sheet: the label in column A, the placeholder "$name" in column B, as ExcelFeed fills it.
        /// </summary>
        public static void ExpandExcel(string sourceXlsxFilename, string[] varNames, string[] varLabelNames, string targetXlsxFileName)
        {
            File.Copy(sourceXlsxFilename, targetXlsxFileName, true);
            string firstSheetName;
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(targetXlsxFileName, false))
            {
                firstSheetName = document.WorkbookPart.Workbook.Descendants<Sheet>().First().Name;
            }
            var excelFeed = new ExcelFeed(targetXlsxFileName);
            try
            {
                WorksheetPart worksheetPart = excelFeed.GetWorksheetPart(firstSheetName);
                SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
                // Highest existing row index, or 0 for an empty sheet; if the rows end at 12, the
                // new rows become 13, 14 and so on.
                uint rowNumber = sheetData.Elements<Row>().Select(r => r.RowIndex.Value).DefaultIfEmpty(0U).Max();
                for (int i = 0; i < varNames.Length; i++)
                {
                    // There may be fewer labels than names; the missing ones become empty text.
                    string label = i < varLabelNames.Length ? varLabelNames[i] : "";
                    // A name that already starts with "$" is kept as it is, so "Len" and "$Len"
                    // both give "$Len".
                    string placeholder = varNames[i].StartsWith("$") ? varNames[i] : "$" + varNames[i];
                    excelFeed.InsertRowUnformatted(worksheetPart, ++rowNumber, new List<string> { label, placeholder });
                }
                worksheetPart.Worksheet.Save();
            }
            finally
            {
                excelFeed.Close();
            }
        }
    }
}
