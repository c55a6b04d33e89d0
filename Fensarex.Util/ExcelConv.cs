/*
 * Scans an .xlsx workbook read-only and writes every "$name" placeholder in its cell texts to an
 * XML data map. ConvertExcel walks sheets, rows and cells in document order. GetText turns each
 * cell into text, the regex picks out the names, and a label is carried along the row from cell to
 * cell. The XML is saved only after the workbook is closed, so a failure while reading leaves no
 * map file.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Fensarex.Util
{
    public static class ExcelConv
    {
        static Regex _regexVariable = new Regex("\\$([a-z_A-Z][a-zA-Z_0-9.]*)"); //returns for "$foo" "foo", as ExcelFeed replaces it

        /// <summary>
        /// Writes an XML map of the variables ("$name" placeholders) in the cells of every sheet:
        /// per variable its name, sheet, cell, the cell's text and, as label, the text of the cell
        /// to its left (the layout ExcelExpand writes).
        /// </summary>
        public static void ConvertExcel(string sourceXlsxFilename, string resultDatMapFilename)
        {
            var xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = xml.CreateElement("DataMap");
            xml.AppendChild(root);

            using (SpreadsheetDocument document = SpreadsheetDocument.Open(sourceXlsxFilename, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                foreach (Sheet sheet in workbookPart.Workbook.Descendants<Sheet>())
                {
                    // The sheet's relationship id resolves to its part; the cast requires each
                    // sheet entry to be a worksheet.
                    var worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                    foreach (Row row in worksheetPart.Worksheet.Descendants<Row>())
                    {
                        // Reset for each row, so a label never comes from the previous row.
                        string label = "";
                        foreach (Cell cell in row.Elements<Cell>())
                        {
                            string text = GetText(cell, workbookPart.SharedStringTablePart);
                            MatchCollection matches = _regexVariable.Matches(text);
                            // A cell with several placeholders gives one Variable for each, all
                            // sharing that cell's label and full text.
                            foreach (Match match in matches)
                            {
                                XmlElement variable = xml.CreateElement("Variable");
                                variable.SetAttribute("Name", match.Groups[1].Value);
                                variable.SetAttribute("Label", label);
                                variable.SetAttribute("Sheet", sheet.Name);
                                variable.SetAttribute("Cell", cell.CellReference);
                                variable.SetAttribute("Text", text);
                                root.AppendChild(variable);
                            }
                            // Only a cell without placeholders can label the next one. With
                            // "Customer" | "$customer", customer gets the label "Customer"; with
                            // "$a" | "$b", b gets an empty label. Cells not stored in the row are
                            // skipped, so a label can come from further left.
                            label = matches.Count == 0 ? text : "";
                        }
                    }
                }
            }
            xml.Save(resultDatMapFilename);
        }

        private static string GetText(Cell cell, SharedStringTablePart sharedStringTablePart)
        {
            // Cells without a data type give empty text, so they never yield variables and they
            // clear the label.
            if (cell.DataType == null)
                return "";
            if (cell.DataType.Value == CellValues.InlineString && cell.InlineString != null)
                return cell.InlineString.InnerText;
            if (cell.CellValue == null)
                return "";
            return ExcelFeed.GetCellValueAsString(cell, sharedStringTablePart);
        }
    }
}
