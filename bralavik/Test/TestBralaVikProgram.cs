/*
 * Runs BralaVikProgram.Main end to end on workbooks built with the Open XML SDK in a temporary
 * folder made for each test. The --feed tests fill a template sheet of marker rows and
 * $-placeholders with attributes taken from a data XML file, and the -m tests merge the workbooks
 * named in a list file. WriteWorkbook builds every input from shared-string cells. ReadWorkbook
 * flattens any result into a map from sheet name to row texts, and every content assertion
 * compares against that map.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using NUnit.Framework;

namespace bralavik.Test
{
    [TestFixture]
    public class TestBralaVikProgram
    {
        private string _dir;

        [SetUp]
        public void SetUp()
        {
            // GetRandomFileName adds a random name, so each test works in its own folder; NUnit
            // runs TearDown after each test, including a failed one, and it removes the folder
            // with everything in it.
            _dir = Path.Combine(Path.GetTempPath(), "bralavik" + Path.GetRandomFileName());
            Directory.CreateDirectory(_dir);
        }

        [TearDown]
        public void TearDown()
        {
            Directory.Delete(_dir, true);
        }

        [Test]
        public void TestFeed()
        {
            string template = Path.Combine(_dir, "template.xlsx");
            // The template rows are <Header>, <Row> and <Footer> marker pairs around content rows;
            // the row block holds two placeholder cells, which land in columns A and B.
            WriteWorkbook(template, "Template", new[] {
                new[] { "<Header>" }, new[] { "Title $title" }, new[] { "</Header>" },
                new[] { "<Row>" }, new[] { "$name", "$val" }, new[] { "</Row>" },
                new[] { "<Footer>" }, new[] { "End $title" }, new[] { "</Footer>" } });
            string data = Path.Combine(_dir, "data.xml");
            // The test expects the root's title attribute to fill $title, worksheetname to name
            // the output sheet, and each Row element to supply $name and $val for one copy of the
            // row block.
            File.WriteAllText(data, "<Data title=\"T1\" worksheetname=\"Out\"><Row name=\"a\" val=\"x1\"/><Row name=\"b\" val=\"x2\"/></Data>");
            string result = Path.Combine(_dir, "result.xlsx");

            Assert.AreEqual(0, BralaVikProgram.Main(new[] { "--feed", result, data, template }));

            Dictionary<string, List<string>> sheets = ReadWorkbook(result);
            // Only "Out" is expected, so the template sheet must not survive under its own name.
            // Marker rows are absent from the expected list, but ReadWorkbook drops rows whose
            // cells are all empty, so this check cannot tell whether they remain as blank rows.
            CollectionAssert.AreEqual(new[] { "Out" }, sheets.Keys);
            CollectionAssert.AreEqual(new[] { "Title T1", "a|x1", "b|x2", "End T1" }, sheets["Out"]);
        }

        [Test]
        public void TestFeedWritesTextIntoStringAndInlineTemplateCells()
        {
            string template = Path.Combine(_dir, "template.xlsx");
            WriteWorkbook(template, "Template", new[] { new[] { "<Row>" }, new[] { "$name", "x" }, new[] { "</Row>" } });
            // The document is opened as editable, so the changed cells are written back when it is
            // disposed, before Main reads the file.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(template, true))
            {
                // The row's cells typed as a plain string and as an inline string.
                Cell[] cells = doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Row>().ElementAt(1).Elements<Cell>().ToArray();
                // The placeholder moves out of the shared string table into the cell itself; the
                // table still holds the entries that are no longer used.
                cells[0].DataType = CellValues.String;
                cells[0].CellValue = new CellValue("$name");
                cells[1].DataType = CellValues.InlineString;
                // Without a CellValue, the inline string is the cell's only text, which
                // ReadWorkbook then reads through InlineString.
                cells[1].CellValue = null;
                cells[1].InlineString = new InlineString(new Text("x"));
            }
            string data = Path.Combine(_dir, "data.xml");
            File.WriteAllText(data, "<Data worksheetname=\"Out\"><Row name=\"a\"/><Row name=\"b\"/></Data>");
            string result = Path.Combine(_dir, "result.xlsx");

            Assert.AreEqual(0, BralaVikProgram.Main(new[] { "--feed", result, data, template }));

            // The String cell is expected to receive each Row's name, while the inline cell keeps
            // "x" unchanged.
            CollectionAssert.AreEqual(new[] { "a|x", "b|x" }, ReadWorkbook(result)["Out"]);
        }

        [Test]
        public void TestMerge()
        {
            string first = Path.Combine(_dir, "first.xlsx");
            string second = Path.Combine(_dir, "second.xlsx");
            WriteWorkbook(first, "Out", new[] { new[] { "one" } });
            // Both input workbooks name their only sheet "Out".
            WriteWorkbook(second, "Out", new[] { new[] { "two", "2b" } });
            string list = Path.Combine(_dir, "list.txt");
            File.WriteAllLines(list, new[] { first, second });
            string result = Path.Combine(_dir, "merged.xlsx");

            Assert.AreEqual(0, BralaVikProgram.Main(new[] { "-m", result, list }));

            Dictionary<string, List<string>> sheets = ReadWorkbook(result);
            Assert.AreEqual(2, sheets.Count);
            // Two sheets are expected, not one combined sheet, and their order is not asserted.
            // ReadWorkbook adds each sheet name with Dictionary.Add, which throws on a repeated
            // name, so the merged sheet names must also differ.
            CollectionAssert.AreEquivalent(new[] { "one", "two|2b" }, sheets.Values.SelectMany(rows => rows));
        }

        [Test]
        public void TestMergeKeepsSheetIdsAndNamesUnique()
        {
            string first = Path.Combine(_dir, "first.xlsx");
            string second = Path.Combine(_dir, "second.xlsx");
            WriteWorkbook(first, "Data", new[] { new[] { "one" } });
            // The two names differ only in letter case, which the later check treats as the same
            // name.
            WriteWorkbook(second, "data", new[] { new[] { "two" } });
            // The first sheet has id 2, as it does once a sheet before it has been deleted.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(first, true))
                doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().First().SheetId = 2;
            string list = Path.Combine(_dir, "list.txt");
            File.WriteAllLines(list, new[] { first, second });
            string result = Path.Combine(_dir, "merged.xlsx");

            Assert.AreEqual(0, BralaVikProgram.Main(new[] { "-m", result, list }));

            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(result, false))
            {
                Sheet[] sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().ToArray();
                // The first sheet keeps id 2, so a second id taken as the sheet count plus one
                // (also 2) would repeat it; the check only requires the two ids to differ.
                Assert.AreEqual(2, sheets.Select(s => s.SheetId.Value).Distinct().Count());
                // Upper-casing with the invariant culture makes "Data" and "data" equal, so the
                // merged names must differ in more than case.
                Assert.AreEqual(2, sheets.Select(s => s.Name.Value.ToUpperInvariant()).Distinct().Count());
            }
        }

        [Test]
        public void TestMergeWithoutListFile()
        {
            string result = Path.Combine(_dir, "merged.xlsx");
            // A missing list file is expected to give exit code 1 without any output file being
            // created.
            Assert.AreEqual(1, BralaVikProgram.Main(new[] { "-m", result, Path.Combine(_dir, "missing.txt") }));
            Assert.IsFalse(File.Exists(result));
        }

        /// <summary>
        /// A workbook of one sheet whose cells are shared strings, one string array per row.
        /// </summary>
        private static void WriteWorkbook(string path, string sheetName, string[][] rows)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = doc.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                // Each cell appends its own item, and equal texts are never reused, so a cell's
                // index is the table size minus one: rows {"a"} and {"b","c"} give A1→0, A2→1,
                // B2→2.
                SharedStringTable strings = new SharedStringTable();
                SheetData sheetData = new SheetData();
                for (int r = 0; r < rows.Length; r++)
                {
                    // Rows and cell references are 1-based, so rows[r][c] lands at column letter
                    // 'A'+c in row r+1; this letter arithmetic only covers 26 columns.
                    Row row = new Row { RowIndex = (uint)(r + 1) };
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        strings.AppendChild(new SharedStringItem(new Text(rows[r][c])));
                        row.AppendChild(new Cell
                        {
                            CellReference = (char)('A' + c) + (r + 1).ToString(),
                            DataType = CellValues.SharedString,
                            CellValue = new CellValue((strings.ChildElements.Count - 1).ToString())
                        });
                    }
                    sheetData.AppendChild(row);
                }
                // Since no entry is shared, the total count and the unique count both equal the
                // item count.
                strings.Count = strings.UniqueCount = (uint)strings.ChildElements.Count;
                workbookPart.AddNewPart<SharedStringTablePart>().SharedStringTable = strings;
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(
                    new SheetDimension { Reference = "A1:B" + rows.Length }, sheetData);
                // The single sheet is linked to its worksheet part by relationship id and given
                // SheetId 1; disposing the created document saves the package.
                workbookPart.Workbook.AppendChild(new Sheets(new Sheet
                {
                    Id = workbookPart.GetIdOfPart(worksheetPart),
                    SheetId = 1,
                    Name = sheetName
                }));
            }
        }

        /// <summary>
        /// Sheet name to its non-empty rows, each row's cell texts joined with '|'.
        /// </summary>
        private static Dictionary<string, List<string>> ReadWorkbook(string path)
        {
            var result = new Dictionary<string, List<string>>();
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart workbookPart = doc.WorkbookPart;
                SharedStringTablePart strings = workbookPart.SharedStringTablePart;
                foreach (Sheet sheet in workbookPart.Workbook.Sheets.Elements<Sheet>())
                {
                    // Sheet.Id is a relationship id, resolved here to the worksheet part it points
                    // at.
                    var worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                    var rows = new List<string>();
                    foreach (Row row in worksheetPart.Worksheet.Descendants<Row>())
                    {
                        // A shared-string cell is looked up by its index and an inline string
                        // gives its own text. Any other cell gives its raw CellValue text, or ""
                        // when it has none, with no number format applied.
                        var texts = row.Elements<Cell>().Select(cell =>
                            cell.DataType != null && cell.DataType.Value == CellValues.SharedString
                                ? strings.SharedStringTable.ElementAt(int.Parse(cell.CellValue.Text)).InnerText
                                : cell.DataType != null && cell.DataType.Value == CellValues.InlineString
                                    ? cell.InlineString.InnerText
                                    : cell.CellValue == null ? "" : cell.CellValue.Text).ToList();
                        // Rows whose cells are all empty are left out. Cells are joined in stored
                        // order with no padding for skipped columns, so "a|x1" does not show which
                        // columns the texts came from.
                        if (texts.Any(t => t.Length > 0))
                        {
                            rows.Add(string.Join("|", texts));
                        }
                    }
                    result.Add(sheet.Name, rows);
                }
            }
            return result;
        }
    }
}
