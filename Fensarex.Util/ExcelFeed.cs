using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using IsolatedStorageExceptionWorkaround;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using System.Xml;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO.Packaging;
using Path = System.IO.Path;
using Font = DocumentFormat.OpenXml.Spreadsheet.Font;
using Fonts = DocumentFormat.OpenXml.Spreadsheet.Fonts;
using Text = DocumentFormat.OpenXml.Spreadsheet.Text;
using Fill = DocumentFormat.OpenXml.Spreadsheet.Fill;
using PatternFill = DocumentFormat.OpenXml.Spreadsheet.PatternFill;
using Border = DocumentFormat.OpenXml.Spreadsheet.Border;
using LeftBorder = DocumentFormat.OpenXml.Spreadsheet.LeftBorder;
using RightBorder = DocumentFormat.OpenXml.Spreadsheet.RightBorder;
using TopBorder = DocumentFormat.OpenXml.Spreadsheet.TopBorder;
using BottomBorder = DocumentFormat.OpenXml.Spreadsheet.BottomBorder;
using Picture = DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties;
using NonVisualPictureProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties;
using NonVisualPictureDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureDrawingProperties;
using BlipFill = DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill;
using FromMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker;

namespace Fensarex.Util
{
    public class ExcelFeed
    {
        private Dictionary<string, double> _maxDigitWidthCache = null; //lazy initialized

        //the following fields are used by the RegexEvaluation that replaces cell reference lines in formulas    
        private uint _swapFormulaLineNumber_startRowIndexRemove;
        private uint _swapFormulaLineNumber_endRowIndexRemove;        
        private uint _swapFormulaLineNumber_oldLineNumber;
        private uint _swapFormulaLineNumber_newLineNumber;

        private bool _removeCalculationChain;
        private bool useSharedString = true;

        static Regex _regexStartTag = new Regex("<(\\w+)>"); //returns for <foo> "foo"
        static Regex _regexEndTag = new Regex("</(\\w+)>");  //returns for </foo> "foo"
        static Regex _regexKey = new Regex("\\w+"); //returns for "<foo>" or "</foo>" "foo"
        static Regex _regexCellText = new Regex("(\\$[a-z_A-Z][a-zA-Z_0-9.]*)"); //returns everything starting with a $
        static Regex _regexColumnName = new Regex("[A-Za-z]+");//returns for "AC234" "AC"
        static Regex _regexRowIndex = new Regex("\\d+");//returns for "AC234" "234"
        // ReSharper disable once InconsistentNaming
        static Regex _regexCellReference = new Regex("\\b[A-Z]{1,2}[\\$]?[0-9]{1,7}\\b");//matches following expressions "A2" "A1" "A40" "E8" "AK456"   

        private string templateXlsFilename;
        private string resultXlsFilename;
        private SpreadsheetDocument _resultXls;
        private SpreadsheetDocument _template;

        public static void FeedExcelIsolatedStorageWorkaround(string templateXlsFilename, string dataXmlFilename, string resultXlsFilename, bool showExcel = false)
        {
            Program.ExcelFeed(templateXlsFilename, dataXmlFilename, resultXlsFilename, showExcel);
        }

        public static void FeedExcel(string templateXlsFilename, string dataXmlFilename, string resultXlsFilename, bool showExcel = false)
        {
            var tempTemplateFileName = Path.GetTempFileName();
            File.Copy(templateXlsFilename, tempTemplateFileName, true);
            var excelFeed = new ExcelFeed(tempTemplateFileName, resultXlsFilename);
            excelFeed.FillData(dataXmlFilename);
            excelFeed.Close();
            File.Delete(tempTemplateFileName);
            if (showExcel)
            {
                System.Diagnostics.Process.Start(resultXlsFilename);
            }
        }

        /// <summary>
        /// Parses the current cell innerText for the xml tags &lt;Header&gt; &lt;GroupHeader&gt; &lt;Row&gt; &lt;Body&gt; &lt;GroupFooter&gt; or &lt;Footer&gt;
        /// and consumes xml tags accordingly. If a new tag is beginning, inHeader, inGroupHeader etc will be set to true.
        /// If a tag is closed (end tag like &lt;/Header&gt;) these variables will be set to false.
        /// Moreover, skipRow is set to true if the tag was found, so that the calling code knows that it can safely
        /// skip the current row. E.g. &lt;Header&gt; tag found => set skipRow to true
        /// Following tags are searched for: Header, GroupHeader, Row, Body, GroupFooter, Footer
        /// </summary>
        /// <param name="inHeader">A state variable inside &lt;Header&gt; tags</param>
        /// <param name="inGroupHeader">A state variable inside &lt;GroupHeader&gt; tags</param>
        /// <param name="inRow">A state variable inside &lt;Row&gt; or &lt;Body&gt; tags</param>
        /// <param name="inGroupFooter">A state variable inside &lt;GroupFooter&gt; tags</param>
        /// <param name="inFooter">A state variable inside &lt;Footer&gt; tags</param>
        /// <param name="cellInnerText">Text that will be analyzed for above tags</param>
        /// <param name="skipRow"></param>
        /// <param name="currentGroup"></param>
        internal static void ProcessCellText(ref bool inHeader, ref bool inGroupHeader, ref bool inRow, ref bool inGroupFooter, ref bool inFooter,
            string cellInnerText, ref bool skipRow, ref int currentGroup)
        {
            //find xmlFragments
            var startTag = _regexStartTag.IsMatch(cellInnerText);
            var endTag = _regexEndTag.IsMatch(cellInnerText);

            // ReSharper disable once PossibleNullReferenceException
            var tagName = _regexKey.Match(cellInnerText).Value;

            //Start fragment
            if (startTag)
            {
                if (tagName == "Header")
                {
                    inHeader = true;
                    // A Header start resets the group counter to the header/footer value, so any
                    // group numbering that follows starts again from there.
                    currentGroup = RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP;
                }
                if (tagName == "GroupHeader")
                {
                    inGroupHeader = true;
                    // Every GroupHeader start opens the next group number, so template groups are
                    // numbered in order of their appearance.
                    currentGroup = currentGroup + 1;
                }
                if (tagName == "Row" || tagName == "Body")
                {
                    inRow = true;
                    // A Row or Body section that has no preceding GroupHeader still needs its own
                    // group number, so that its rows are distinct from header and footer rows.
                    if (currentGroup == RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP) currentGroup = currentGroup + 1;
                }
                if (tagName == "GroupFooter") inGroupFooter = true;
                if (tagName == "Footer") inFooter = true;
            }
            
            //End fragment
            if (endTag)
            {
                if (tagName == "Header") inHeader = false;
                if (tagName == "GroupHeader") inGroupHeader = false;
                if (tagName == "Row" || tagName == "Body") inRow = false;
                if (tagName == "GroupFooter") inGroupFooter = false;
                if (tagName == "Footer") inFooter = false;
            }

            //Determine whether skipping this row
            var nextTags = new string[] { "Header", "GroupHeader", "Row", "Body", "GroupFooter", "Footer" };
            // A row is dropped from the output only when it carries one of the known section tags.
            // Any other angle-bracket text is left as content.
            skipRow = (startTag || endTag) && nextTags.Contains(tagName);
        }


        /// <summary>
        /// replaces cellText with text from a data element, that is given by xml:
        /// eg. cellText: Hello $name, content on cellText is replaced by 
        ///     any node (from data) that contains the attribute "name", all other text remain unchanged
        /// </summary>
        /// <param name="cellInnerText"></param>
        /// <param name="data"></param>
        /// <returns>the resulting replaced string</returns>
        private static string ReplaceCellText(string cellInnerText, XmlNode data)
        {
            var tagCellText = cellInnerText;
            if (cellInnerText.Contains("$"))
            {
                XmlAttributeCollection dataAttributes = data.Attributes;
                //split all $param
                string[] splits = _regexCellText.Split(cellInnerText);
                var replaced = new List<string>();
                foreach (string str in splits)
                {
                    if (_regexCellText.IsMatch(str))
                    {
                        var attributeName = str.Substring(1);
                        // The placeholder name includes any dots allowed by the pattern; a "$a.b"
                        // therefore looks up an attribute literally named "a.b".
                        XmlNode attributeNode = dataAttributes.GetNamedItem(attributeName);
                        // A placeholder whose attribute is missing is dropped entirely, leaving an
                        // empty string rather than the literal "$name".
                        if (attributeNode != null)
                        {
                            replaced.Add(attributeNode.Value);
                        }
                    }
                    else
                    {
                        replaced.Add(str);
                    }
                }
                tagCellText = string.Join("", replaced);
            }
            return tagCellText;
        }

        public static Dictionary<string, object> XmlNodeAttributesToDict(XmlNode dataNode)
        {
            return new Dictionary<string, object>();
        }

        public void Close()
        {
            if (_resultXls != null)
                _resultXls.Dispose();
            if (_template != null)
                _template.Dispose();
        }

        /// <summary>
        /// Recursively checks whether suggestedSheetName already exists in XL document.
        /// If so, suggestedSheetName is appended by a postfix and it is checked again for uniqueness.
        /// Recursion is mandatory, for example because suggestedSheetName has already appended a postfix, yet new Sheet name still not unique.
        /// </summary>
        /// <param name="suggestedSheetName"></param>
        /// <param name="possiblePostfix"></param>
        /// <returns>suggestedSheetName postfix </returns>
        private string UniqueWorksheetName(string suggestedSheetName, string possiblePostfix)
        {
            if (_resultXls == null)
                throw new NullReferenceException(Strings.ExcelNoTargetDocument);

            if (_resultXls.WorkbookPart == null || _resultXls.WorkbookPart.Workbook == null)
                return suggestedSheetName;

            Sheet mySheet = (from s in _resultXls.WorkbookPart.Workbook.Descendants<Sheet>() where suggestedSheetName.Equals((string)s.Name) select s).FirstOrDefault();
            if (mySheet != null)
            {
                //worksheet already exists, append something to make it unique
                suggestedSheetName = UniqueWorksheetName(suggestedSheetName + possiblePostfix, "i");
            }
            return suggestedSheetName;
        }

        /// <summary>
        /// renames a Sheet from oldName to newName
        /// </summary>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        private bool RenameSheet(string oldName, string newName)
        {
            if (_resultXls == null)
                throw new NullReferenceException(Strings.ExcelNoTargetDocument);
            if (_resultXls.WorkbookPart == null || _resultXls.WorkbookPart.Workbook == null)
                return false;
            // First() throws when no sheet has oldName, so the null check below is never reached
            // on that path.
            Sheet theSheet = (from s in _resultXls.WorkbookPart.Workbook.Descendants<Sheet>() where s.Name == oldName select s).First();
            if (theSheet != null)
            {
                theSheet.Name = newName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches the result document for a sheet with the given SheetName
        /// </summary>
        /// <param name="sheetName"></param>
        /// <param name="overwriteSheet">If sheet exists and overwriteSheet == true, the existing sheet is returned, otherwise a new sheet is inserted</param>
        /// <returns>WorksheetPart with given Sheetname, creates worksheet if nonexistent and updates workbook</returns>
        public WorksheetPart GetWorksheetPart(string sheetName, bool overwriteSheet = true)
        {
            if (_resultXls == null)
                throw new NullReferenceException(Strings.ExcelNoTargetDocument);

            //no Sheets yet?
            if (_resultXls.WorkbookPart == null || _resultXls.WorkbookPart.Workbook == null)
                return InsertWorksheet(sheetName);

            //Find a sheet with wanted sheetName
            Sheet mySheet = (from s in _resultXls.WorkbookPart.Workbook.Descendants<Sheet>() where sheetName.Equals((string)s.Name) select s).FirstOrDefault();

            if (mySheet == null)
                return InsertWorksheet(sheetName); //no sheet with wanted SheetName
                
            //Reuse existing sheet?
            if (overwriteSheet)
            {
                string relationshipId = (string)mySheet.Id;
                return (WorksheetPart)_resultXls.WorkbookPart.GetPartById(relationshipId);
            }
            return InsertWorksheet(sheetName);

        }

        /// <summary>
        /// Inserts an empty Worksheet with &lt;sheetName&gt; with (new) next higher sheetId
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns>The newly created WorksheetPart</returns>
        public WorksheetPart InsertWorksheet(string sheetName)
        {
            if (_resultXls == null)
                throw new NullReferenceException(Strings.ExcelNoTargetDocument);

            // check and create WorkbookPart (if not exists) from document root
            if (_resultXls.WorkbookPart == null)
                _resultXls.AddWorkbookPart();

            // check and create Workbook (if not exists) from WorkbookPart
            if (_resultXls.WorkbookPart.Workbook == null)
                _resultXls.WorkbookPart.Workbook = new Workbook();

            // add new WorkSheetPart to workbook
            WorksheetPart newWorksheetPart = _resultXls.WorkbookPart.AddNewPart<WorksheetPart>();
            newWorksheetPart.Worksheet = new Worksheet(new SheetData());
            Sheets currentSheets = _resultXls.WorkbookPart.Workbook.GetFirstChild<Sheets>();
            if (currentSheets == null)
            {
                currentSheets = _resultXls.WorkbookPart.Workbook.AppendChild(new Sheets());
            }
            string relationshipId = _resultXls.WorkbookPart.GetIdOfPart(newWorksheetPart);

            uint sheetId = 1;
            if (currentSheets.Elements<Sheet>().Count() > 0)
            {
                // A new sheet gets the highest existing SheetId plus one. Ids freed by deleted
                // sheets are not reused.
                sheetId = currentSheets.Elements<Sheet>().Select(s => s.SheetId.Value).Max() + 1;
            }

            // The sheetId is always appended, even to a name that is already unique. Example:
            // "Report" becomes "Report 3" when the highest existing id is 2.
            sheetName = sheetName + " " + sheetId;//1st time is not unique since TemplateSheet still in Document

            Sheet sheet = new Sheet() { Id = relationshipId, SheetId = sheetId, Name = sheetName };
            currentSheets.Append(sheet);

            return newWorksheetPart;
        }

        /// <summary>
        /// Inserts text in Excel Sheet with sheetName at &lt;cellReference. e.g.D2&gt;.,
        /// uses SharedStringTablePart for same text occurrencies
        /// </summary>
        /// <param name="text"></param>
        /// <param name="columnName"></param>
        /// <param name="rowIndex"></param>
        /// <param name="worksheetPart"></param>
        public void InsertText(string text, string columnName, uint rowIndex, WorksheetPart worksheetPart)
        {
            // If the part does not exist, create it.
            SharedStringTablePart stringTablePart = GetSharedStringTablePart();

            // Insert the text into the SharedStringTablePart.
            int stringIndex = InsertSharedStringItem(text, stringTablePart);
            Cell cell = GetCellInWorksheet(columnName, rowIndex, worksheetPart);
            // For shared strings, CellValue holds the index into the table, not the text itself.
            cell.CellValue = new CellValue(stringIndex.ToString()); //setting Index to SharedStringTable, learn: CellValue contains SharedStringTablePart-Index and no whole stringtext ;-)
            cell.DataType = new EnumValue<CellValues>(CellValues.SharedString); //just learn how to use EnumValues 
            ExcelHelper.CountItemsInSharedStringTable(stringTablePart.SharedStringTable, true);
            worksheetPart.Worksheet.Save();
        }

        /// <summary>
        /// Extracts only letters from e.g. "AF128" => In this case "AF"
        /// </summary>
        /// <param name="cellReference"></param>
        /// <returns>Returns column name like "A", "AC", "AD"</returns>
        public static string GetColumnName(string cellReference)
        {
            return _regexColumnName.Match(cellReference).Value;
        }

        /// <summary>
        /// Returns column-index for given column name: e.g. in -&gt; A, AC, DE, ZZ, out -&gt; 1, 29, 109 702
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns>column-index without preceding '0'</returns>
        public static uint GetColumnIndexFromColumnName(string columnName)
        {
            int[] digits = new int[columnName.Length];
            for (int i = 0; i < columnName.Length; ++i)
            {
                // Each letter becomes its 1-based alphabet position ('A' is 65 in ASCII). Only
                // uppercase input gives correct results: "AC" is 1*26 + 3 = 29.
                digits[i] = Convert.ToInt32(columnName[i]) - 64;  // ASCII 'A' = 65
            }

            int mul = 1;

            int res = 0;
            for (int pos = digits.Length - 1; pos >= 0; --pos)
            {
                res += digits[pos] * mul;
                mul *= 26;
            }
            return (uint)res;
        }

        //utility function
        /// <summary>
        /// Converts Columnindex to ColumnName, e.g. 2-&gt; "B", or 28 -&gt; AC.
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static string GetColumnNameFromColumnIndex(uint columnIndex)
        {
            if (columnIndex < 1)
                throw new IndexOutOfRangeException(String.Format(Strings.ExcelColumnNumberInvalid, columnIndex));
            // The two-letter limit is 26 + 26*26 = 702, which is "ZZ".
            if (columnIndex > 702) //just for maintenance reasons - ZZ should be enough...
                throw new IndexOutOfRangeException(String.Format(Strings.ExcelColumnNumberTooLarge, columnIndex));

            const uint asciiVariance = 64; //A = 65 ASCII minus 1 => A=1, B=2 ...
            if (columnIndex <= 26)//single column name
            {
                char c = (char)(columnIndex + asciiVariance);
                return c.ToString();
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // Multiples of 26 have no zero digit in the letter system, so the first letter is
                // lowered by one and the second becomes 'Z'. Example: 52 gives (2-1)->'A' and
                // 0+26->'Z', so "AZ".
                if (columnIndex % 26 == 0 && columnIndex > 26)
                {
                    sb.Append((char)(columnIndex / 26 + asciiVariance - 1));
                    sb.Append((char)(columnIndex % 26 + asciiVariance + 26));
                }
                else
                {
                    // Example: 28 gives 28/26 = 1 -> 'A' and 28%26 = 2 -> 'B', so "AB".
                    sb.Append((char)(columnIndex / 26 + asciiVariance));
                    sb.Append((char)(columnIndex % 26 + asciiVariance));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Getter to determine Font-Info of "normal" Excel cell
        /// </summary>
        /// <param name="sDoc"></param>
        /// <param name="fontFamilyName"></param>
        /// <param name="fontSize"></param>
        private static void GetNormalFontInfo(SpreadsheetDocument sDoc, out string fontFamilyName, out string fontSize)
        {
            fontFamilyName = null;
            fontSize = null;
            WorkbookStylesPart workbooksStylesPart = GetWorkbookStylesPart(sDoc);
            //First try to find the basic "Currency" element
            CellStyle normalStyle = null;
            foreach (CellStyle cs in workbooksStylesPart.Stylesheet.CellStyles.Elements<CellStyle>())
            {
                // The first cell style is the fallback. A style named "Currency" is preferred when
                // one exists, and it ends the search.
                if (normalStyle == null) normalStyle = cs;
                if (cs.Name == "Currency")
                {
                    normalStyle = cs;
                    break;
                }
            }
            UInt32Value formatId = null;
            if (normalStyle != null)
            {
                UInt32Value xfId = normalStyle.FormatId;
                CellFormat normalCellFormat = workbooksStylesPart.Stylesheet.CellStyleFormats.Elements<CellFormat>().ElementAtOrDefault((int)xfId.Value);
                if (normalCellFormat != null)
                {
                    formatId = normalCellFormat.FontId;
                }
            }
            if (formatId != null)
            {
                // The font found here is used as the "normal" font for all width measurements. If
                // its element is not a Font, both outputs stay null and the callers' float.Parse
                // fails.
                OpenXmlElement normalFont = workbooksStylesPart.Stylesheet.Fonts.ChildElements[(int)formatId.Value];
                if (normalFont.GetType() == typeof(Font))
                {
                    Font xlsNormalFont = (Font)normalFont;
                    fontFamilyName = xlsNormalFont.FontName.Val.ToString();
                    fontSize = xlsNormalFont.FontSize.Val.ToString();
                }

            }
        }

        /// <summary>
        /// Retrieve WorkbookStylesPart from parametrized SpreadsheetDocument.
        /// If Document has no WorkbookStylesPart, basic cellFormat objects are created.
        /// </summary>
        /// <param name="sDoc"></param>
        /// <returns></returns>
        /// <exception cref="System.NullReferenceException">If sDoc param is null</exception>
        private static WorkbookStylesPart GetWorkbookStylesPart(SpreadsheetDocument sDoc)
        {
            if (sDoc == null)
                throw new NullReferenceException(Strings.ExcelNoTargetDocument);

            // check and create WorkbookPart (if not exists) from document root
            if (sDoc.WorkbookPart == null)
                sDoc.AddWorkbookPart();

            // check and create Workbook (if not exists) from WorkbookPart
            if (sDoc.WorkbookPart.Workbook == null)
                sDoc.WorkbookPart.Workbook = new Workbook();

            WorkbookStylesPart stylePart = sDoc.WorkbookPart.WorkbookStylesPart;
            if (stylePart == null)
            {
                stylePart = sDoc.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                stylePart.Stylesheet = new Stylesheet();
                AddBasicStyles(sDoc);
                stylePart.Stylesheet.Save();
            }
            return stylePart;
        }

        private static bool AddBasicStyles(SpreadsheetDocument spreadsheet)
        {
            Stylesheet style = spreadsheet.WorkbookPart.WorkbookStylesPart.Stylesheet;
            //numberingformats
            style.InsertAt(new NumberingFormats(), 0);
            style.GetFirstChild<NumberingFormats>().InsertAt(new NumberingFormat()
            {
                NumberFormatId = 164,
                FormatCode = "#,##0.00\\ \"" + System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.CurrencySymbol + "\""
            }, 0);
            //fonts
            style.InsertAt(new Fonts(), 1);
            style.GetFirstChild<Fonts>().InsertAt(new Font()
            {
                FontSize = new FontSize() { Val = 11 },
                FontName = new FontName() { Val = "Calibri" }
            }, 0);
            //fills
            style.InsertAt(new Fills(), 2);
            style.GetFirstChild<Fills>().InsertAt(new Fill()
            {
                PatternFill = new PatternFill()
                {
                    PatternType = new EnumValue<PatternValues> { Value = PatternValues.None }
                }
            }, 0);
            //borders
            style.InsertAt(new Borders(), 3);
            style.GetFirstChild<Borders>().InsertAt(new Border()
            {
                LeftBorder = new LeftBorder(),
                RightBorder = new RightBorder(),
                TopBorder = new TopBorder(),
                BottomBorder = new BottomBorder(),
                DiagonalBorder = new DiagonalBorder()
            }, 0);
            //cellstyleformat
            style.InsertAt(new CellStyleFormats(), 4);
            style.GetFirstChild<CellStyleFormats>().InsertAt(new CellFormat()
            {
                NumberFormatId = 0,
                FontId = 0,
                FillId = 0,
                BorderId = 0
            }, 0);
            //cellformat
            style.InsertAt(new CellFormats(), 5);
            style.GetFirstChild<CellFormats>().InsertAt(new CellFormat()
            {
                FormatId = 0,
                NumberFormatId = 0
            }, 0);
            // The positions in CellFormats are style indices: 1 is date/time, 2 is currency
            // (format 164), 3 is percent. Cells refer to these by StyleIndex, so reordering them
            // changes the meaning of existing cells.
            style.GetFirstChild<CellFormats>().InsertAt(new CellFormat()
            {
                ApplyNumberFormat = true,
                FormatId = 0,
                NumberFormatId = 22, //m/d/yy h:mm
                FontId = 0,
                FillId = 0,
                BorderId = 0
            }, 1);
            style.GetFirstChild<CellFormats>().InsertAt(new CellFormat()
            {
                ApplyNumberFormat = true,
                FormatId = 0,
                NumberFormatId = 164, //currency
                FontId = 0,
                FillId = 0,
                BorderId = 0
            }, 2);
            style.GetFirstChild<CellFormats>().InsertAt(new CellFormat()
            {
                ApplyNumberFormat = true,
                FormatId = 0,
                NumberFormatId = 10, //0.00%
                FontId = 0,
                FillId = 0,
                BorderId = 0
            }, 3);
            //cellstyle
            CellStyles cellStyles = new CellStyles() { Count = 1 };
            CellStyle cs = new CellStyle()
            {
                Name = "Standard",
                FormatId = 0,
                BuiltinId = 0
            };
            cellStyles.Append(cs);
            style.Append(cellStyles);

            style.Save();
            return true;
        }

        private static uint GetColumnWidthInPixels(SpreadsheetDocument sDoc, WorksheetPart worksheetPart, uint nColumn)
        {
            GetColumnWidthInCharacters(sDoc, worksheetPart, nColumn, out float digitWidth, out double nColumnWidthCharacters);
            // This is the pixel formula from the Open XML column width definition:
            // Truncate(((chars*256 + Truncate(128/digit))/256)*digit). Example with digit 7 and
            // 8.43 chars: (2158 + 18)/256*7 = 59.5, which truncates to 59 px.
            long nColumnWidthPixels = (long)(Math.Truncate((((nColumnWidthCharacters * 256) + (float)Math.Truncate(128 / digitWidth)) / 256) * digitWidth));
            return (uint)nColumnWidthPixels;
        }

        /// <summary>
        /// Returns Column width in characters in the worksheet
        /// </summary>
        /// <param name="sDoc"></param>
        /// <param name="worksheetPart"></param>
        /// <param name="nColumn"></param>
        /// <param name="digitWidth"></param>
        /// <param name="columnCharacterWidth"></param>
        private static void GetColumnWidthInCharacters(SpreadsheetDocument sDoc, WorksheetPart worksheetPart, uint nColumn, out float digitWidth, out double columnCharacterWidth)
        {
            //According to http://technet.microsoft.com/en-us/library/dd773232.aspx, Maximum Digit Width in Pixels = Truncate(((256 * Character width Pixels + Truncate(128/Character width Pixels)/256)) * Character width Pixels)

            GetNormalFontInfo(sDoc, out string fontFamilyName, out string fontSize);

            float fontSizeInFloat = float.Parse(fontSize);
            var font = new System.Drawing.Font(fontFamilyName, fontSizeInFloat, GraphicsUnit.Point);

            //Calculate maximum width of digits
            digitWidth = 0;
            int dpi = 96;

            var bitmap = new Bitmap(10, 10);
            bitmap.SetResolution(dpi, dpi);

            Graphics graphics = Graphics.FromImage(bitmap);
            SizeF size = graphics.MeasureString("0", font, Int32.MaxValue, StringFormat.GenericTypographic);
            // Only "0" is measured here, and it is truncated to whole pixels.
            // CalculateMaximumDigitWidth, by contrast, takes the widest of all ten digits.
            digitWidth = (int)size.Width;
            graphics.Dispose();

            DoubleValue defaultcolumnCharacterWidth = null;

            if (worksheetPart.Worksheet.SheetFormatProperties == null || worksheetPart.Worksheet.SheetFormatProperties.DefaultColumnWidth == null)
            {
                //Default column width is 8.43.
                //Max. Digit Width = 8.43; Number of 8PX characters = 8; padding = 5px 
                int totalPixels = (int)((8 * digitWidth) + 5);
                //Pixels in Excel is not accurate, how pixel calculated is different from how excel calculates internally. Number of pixels acceptable will be multiple of 8.
                defaultcolumnCharacterWidth = (int)(((totalPixels + (8 - (totalPixels % 8))) / digitWidth) * 256) / 256f;
            }
            else
            {
                defaultcolumnCharacterWidth = worksheetPart.Worksheet.SheetFormatProperties.DefaultColumnWidth;
            }

            //Column Character spaces will partially fill pixel //last 3 ex: 11- 256 => 0.0429
            //Colum width character 8.7 = int(8 + 0.94921875) = where 94(is percentage) and 921875 is ( (128/Max.Digit width) /256) = ((128/7) / 256 )
            //=> truncate([{8*7 + 5} / 7 * 256] / 256 * 7
            //bellow code is to get all column definitions not define, width will be excel default width
            List<DoubleValue> columnCharacterWidthList = new List<DoubleValue>();
            //Column width's setting.
            foreach (Column col in worksheetPart.Worksheet.Descendants<Column>())
            {
                DoubleValue columnwidth = null;
                if (col.Width != null)
                {
                    columnwidth = col.Width;
                }
                else
                {
                    columnwidth = defaultcolumnCharacterWidth;
                }

                // Each column in a Min..Max span adds one list entry. The list index therefore
                // equals column number minus 1 only when the column definitions are contiguous
                // from column 1 and sorted.
                for (uint i = col.Min.Value; i <= col.Max.Value; i++)
                {
                    columnCharacterWidthList.Add(columnwidth);
                }
            }

            //default all below
            while (columnCharacterWidthList.Count < nColumn)
            {
                columnCharacterWidthList.Add(defaultcolumnCharacterWidth);
            }

            // nColumn is 1-based. A value of 0 would wrap to uint.MaxValue in the loop above.
            columnCharacterWidth = columnCharacterWidthList[(int)nColumn - 1];
        }

        /// <summary>
        /// Given a text and testfont name and size, this method will create an excel cell without formating (eg. cell 
        /// containing For "Hello World" and Verdana 12 point as text and font, method will return excel column width in units)
        /// Be aware, that function is quite demanding, recommendation to use function wisely, e.g. retrieve csv-import-
        /// file from some external point, calculate width for (only) the longest text in column,
        /// so result of this function can be set fpr column width without formating...
        /// Know bugs: formating (not height or width) is ignored, e.g. more then one line etc is not taken into
        /// account, same with fonttypes like fett, italic etc.         
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public double CalculateColumnWidth(string text)
        {
            GetNormalFontInfo(_resultXls, out string fontFamilyName, out string fontSize);
            float fontSizeInFloat = float.Parse(fontSize);
            var font = new System.Drawing.Font(fontFamilyName, fontSizeInFloat, GraphicsUnit.Point);
            const int dpi = 96;

            var bitmap = new Bitmap(10, 10);
            bitmap.SetResolution(dpi, dpi);

            Graphics graphics = Graphics.FromImage(bitmap);
            SizeF size = graphics.MeasureString(text, font, Int32.MaxValue, StringFormat.GenericTypographic);
            double textWidth = size.Width;
            double digitWidth = CalculateMaximumDigitWidth();
            graphics.Dispose();


            //see technet for calculation description
            double numberOfCharacters = textWidth / digitWidth;
            //number of truncated digits in a excel column...
            double truncateValue = Math.Truncate((10 / digitWidth) * 100 + 0.5) / 100; //Fancy Roundup numbers without decimal points
            //see technet for roundup description
            double columnWidthInCharacters = numberOfCharacters + truncateValue;

            return columnWidthInCharacters;
        }

        /// <summary>
        /// Gets max width of digits for normal font
        /// </summary>
        /// <returns></returns>
        public double CalculateMaximumDigitWidth()
        {
            if (_maxDigitWidthCache == null) _maxDigitWidthCache = new Dictionary<string, double>();

            GetNormalFontInfo(_resultXls, out string fontFamilyName, out string fontSize);

            // The key is the family name joined directly with the size, e.g. "Calibri11". Each
            // font and size pair is measured only once per instance.
            if (_maxDigitWidthCache.ContainsKey(fontFamilyName + fontSize))
                return _maxDigitWidthCache[fontFamilyName + fontSize];

            float fontSizeInFloat = float.Parse(fontSize);
            var font = new System.Drawing.Font(fontFamilyName, fontSizeInFloat, GraphicsUnit.Point);

            //Calculate maximum width of digits
            int dpi = 96;

            var bitmap = new Bitmap(10, 10);
            bitmap.SetResolution(dpi, dpi);

            Graphics graphics = Graphics.FromImage(bitmap);
            double maxWidth = 0;
            for (int i = 0; i < 10; i++)
            {
                SizeF size = graphics.MeasureString(i.ToString(), font, Int32.MaxValue, StringFormat.GenericTypographic);
                maxWidth = Math.Max(maxWidth, size.Width);
            }
            graphics.Dispose();

            _maxDigitWidthCache[fontFamilyName + fontSize] = Math.Truncate(maxWidth); //Maximum width of any character in a font.ref :http://www.ecma-international.org/publications/files/ECMA-ST/Office%20Open%20XML%20Part%204%20-%20Markup%20Language%20Reference.pdf - 3.3.1.13 col(Column Width&Formatting)
            return _maxDigitWidthCache[fontFamilyName + fontSize];
        }

        /// <summary>
        /// Replace column with colIndex with width
        /// </summary>
        /// <param name="worksheet"></param>
        /// <param name="columnIndex"></param>
        /// <param name="width"></param>
        public void SetColumnWidth(Worksheet worksheet, uint columnIndex, double width)
        {
            DoubleValue lDblw = new DoubleValue(width);

            Columns columns = worksheet.GetFirstChild<Columns>();
            if (columns != null)
            {
                //Find existing column
                IEnumerable<Column> excelColumns = columns.Elements<Column>().Where(r => (UInt32)r.Min == columnIndex).Where(r => (UInt32)r.Max == columnIndex);

                //Yes: change existing col
                if (excelColumns.Count() > 0)
                {
                    excelColumns.First().Width = lDblw;
                }
                //No: Insert new element
                else
                {
                    Column excelColumn = new Column()
                    {
                        Min = columnIndex,
                        Max = columnIndex,
                        Width = lDblw,
                        CustomWidth = true
                    };
                    columns.Append(excelColumn);
                }
            }
            else
            {
                columns = new Columns();
                Column excelColumn = new Column()
                {
                    Min = columnIndex,
                    Max = columnIndex,
                    Width = lDblw,
                    CustomWidth = true
                };
                columns.Append(excelColumn);
                // The cols element must directly follow sheetFormatPr; if that element is missing,
                // InsertAfter with a null reference does not place it there.
                worksheet.InsertAfter(columns, worksheet.GetFirstChild<SheetFormatProperties>());
            }
        }

        private static int GetRowHeightInPixels(WorksheetPart worksheetPart, uint nRow)
        {
            double nRowHeightPoints = GetRowHeightInPoints(worksheetPart, nRow);
            int dpi = 96;
            // The cast binds before the multiplication, so the height is truncated to whole points
            // first: 15.75 pt becomes 15 * 96 / 72 = 20 px.
            return (int)nRowHeightPoints * dpi / 72;
        }

        /// <summary>
        /// Calculates the height of a given normal font
        /// </summary>
        private static double GetRowHeightInPoints(WorksheetPart worksheetPart, uint nRow)
        {
            //Refer: 18.3.1.13 col (Column Width & Formatting), sheetFormatPr(Sheet Format Properties), row (Row) and 18.18.73 ST_UnsignedInt (Unsigned Integer)
            //<sheetFormatPr> (Sheet Format Properties)This element specifies sheet formatting properties.This element contains default sheet formatting information, including the default column width and default row height. This element also governs the display of unallocated rows and columns on screen and in print.
            //defaultRowHeight attribute Specifies the height of rows which do not have a specified height. 
            //defaultColumnWidth attribute Specifies the column width of columns which do not have a specified width(expressed as the number of characters in the maximum digit width of the normal font). 
            //<row r="a"> (Row) This element defines a row in the SpreadsheetML sheet. 
            //ht attribute Row height, e.g (<row r="20" ht="35.25" customHeight="1">),
            //r attribute Row Reference r attribute contains the range of cell reference for row. 
            //customHeight attribute Specifies that the row height has been custom set by the user. (e.g customHeight = 1)
            //1. By default: row height use sheetFormatPr.defaultRowHeight and col width use sheetFormatPr.defaultColumnWidth.
            //2. If worksheet define row height(row.customHeight), row height use row.height, others use sheetFormatPr.defaultRowHeight.

            double ht = 15; //Excel default row height is 15.
            if (worksheetPart.Worksheet != null && worksheetPart.Worksheet.SheetFormatProperties != null && worksheetPart.Worksheet.SheetFormatProperties.DefaultRowHeight != null)
            {
                ht = worksheetPart.Worksheet.SheetFormatProperties.DefaultRowHeight.Value;
            }

            // This call creates and appends an empty row when none exists, so a height lookup
            // alone can add rows to the sheet.
            Row row = GetRowInWorksheet(nRow, worksheetPart);
            double nRowHeightPoints = ht;
            // Row.Height counts only when CustomHeight is set; otherwise the sheet default, or 15,
            // applies.
            if (row.CustomHeight != null && row.CustomHeight.Value && row.Height != null)
            {
                nRowHeightPoints = row.Height.Value;
            }

            return nRowHeightPoints;
        }

        /// <summary>
        /// Convert a cell reference, e.g. AB120, to the row index number, e.g. 120
        /// </summary>
        /// <param name="cellReference">The cell reference to convert. It must be in full reference format such as A1, not a relative reference format such as R1C1.</param>
        /// <returns></returns>
        public static uint GetRowIndex(string cellReference)
        {
            // Only the first run of digits is taken, so "$A$5" gives 5. Text without digits throws
            // FormatException.
            return uint.Parse(_regexRowIndex.Match(cellReference).Value);
        }

        /// <summary>
        /// Equals first cell reference given by cellReferenceRange
        /// </summary>
        /// <param name="cellReferenceRange"></param>
        /// <returns>cell reference, e.g. cellReferenceRange= "A1:D1" => GetRangeStart() returns "A1"</returns>
        public static string GetRangeStart(string cellReferenceRange)
        {
            if (cellReferenceRange.Contains(':'))
            {
                return cellReferenceRange.Split(':').First();
            }
            return cellReferenceRange;
        }

        /// <summary>
        /// Equals second cell reference given by cellReferenceRange
        /// </summary>
        /// <param name="cellReferenceRange"></param>
        /// <returns>cell reference, e.g. cellReferenceRange= "A1:D1" => GetRangeEnd() returns "D1"</returns>
        public static string GetRangeEnd(string cellReferenceRange)
        {
            if (cellReferenceRange.Contains(':'))
            {
                return cellReferenceRange.Split(':').Last();
            }
            return cellReferenceRange;
        }

        /// <summary>
        /// Returns existing SharedString table or creates new SST. 
        /// SST is used to save the String value of a Cell only once in the file. 
        /// Advantage is that String value is returned as int Id when get- or set-Accessors are called...
        /// e.g. such String ids are then used in the Workbook.SharedStringTablePart.SharedStringTable
        /// </summary>
        /// <returns></returns>
        internal SharedStringTablePart GetSharedStringTablePart()
        {
            SharedStringTablePart shareStringPart;
            if (_resultXls.WorkbookPart.GetPartsOfType<SharedStringTablePart>().Count() > 0)
            {
                shareStringPart = _resultXls.WorkbookPart.GetPartsOfType<SharedStringTablePart>().First();
            }
            else
            {
                shareStringPart = _resultXls.WorkbookPart.AddNewPart<SharedStringTablePart>();
                _resultXls.WorkbookPart.SharedStringTablePart.SharedStringTable = new SharedStringTable();
                _resultXls.WorkbookPart.SharedStringTablePart.SharedStringTable.Save();
                _resultXls.WorkbookPart.Workbook.Save();
            }
            return shareStringPart;
        }


        /// <summary>
        /// Adds a string-text into the SharedStringTable, if not existing
        /// </summary>
        /// <param name="text"></param>
        /// <param name="shareStringPart"></param>
        /// <returns>Index i from [0,...,n-1], twin: UserText1 - UserText1, index are both zero</returns>
        internal static int InsertSharedStringItem(string text, SharedStringTablePart shareStringPart)
        {
            // If the part does not contain a SharedStringTable, create one.
            if (shareStringPart.SharedStringTable == null)
            {
                shareStringPart.SharedStringTable = new SharedStringTable();
            }

            int i = 0;

            // Iterate through all the items in the SharedStringTable. If the text already exists, return its index.
            foreach (SharedStringItem item in shareStringPart.SharedStringTable.Elements<SharedStringItem>())
            {
                // The lookup is linear over the whole table, so each insert costs O(n). Equal
                // texts always share the first matching index.
                if (item.InnerText == text)
                {
                    return i;
                }
                i++;
            }

            // The text does not exist in the part. 
            shareStringPart.SharedStringTable.AppendChild(new SharedStringItem(new Text(text)));

            // Return the index of the new item.
            return i;
        }

        /// <summary>
        /// Gets an existing Cell by its column name and row number
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="rowIndex"></param>
        /// <param name="worksheetPart"></param>
        /// <returns></returns>
        private Cell GetCellInWorksheet(string columnName, uint rowIndex, WorksheetPart worksheetPart)
        {
            Worksheet worksheet = worksheetPart.Worksheet;
            Row row = GetRowInWorksheet(rowIndex, worksheetPart);
            return GetCellInRow(columnName, row, worksheet);
        }

        /// <summary>
        /// Gets an existing Cell by its row instance and column name
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="row"></param>
        /// <param name="worksheet"></param>
        /// <returns></returns>
        private static Cell GetCellInRow(string columnName, Row row, Worksheet worksheet)
        {
            var rowIndex = row.RowIndex.Value;
            string cellReference = columnName + rowIndex;
            Cell cell;

            // If  Cell exists, return it
            if (row.Elements<Cell>().Where(c => c.CellReference.Value == columnName + rowIndex).Count() > 0)
            {
                cell = row.Elements<Cell>().Where(c => c.CellReference.Value == cellReference).First();
            }
            else // A cell does not exist at the specified row index and column name, insert a new cell, retaining column order:
            {
                Cell refCell = null;
                foreach (Cell cell1 in row.Elements<Cell>())
                {
                    // Cell order within a row is kept by inserting the new cell before the first
                    // existing cell with a larger column. When no such cell exists, InsertBefore
                    // with null appends at the end.
                    if (ExcelHelper.CompareColumnNames(cell1.CellReference.Value, cellReference) > 0)
                    {
                        refCell = cell1;
                        break;
                    }
                }

                Cell newCell = new Cell() { CellReference = cellReference };
                cell = newCell;
                row.InsertBefore(newCell, refCell);
            }
            return cell;
        }



        /// <summary>
        /// Get an existing Row by its unique RowIndex No or creates and inserts new Row
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="worksheetPart"></param>
        /// <returns></returns>
        internal static Row GetRowInWorksheet(uint rowIndex, WorksheetPart worksheetPart)
        {
            SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();

            Row row;
            if (sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
            {
                row = sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            }
            else
            {
                row = new Row() { RowIndex = rowIndex };
                // A new row is appended at the end of SheetData without regard to order. Callers
                // that write in ascending row order keep SheetData sorted.
                sheetData.Append(row);
            }
            return row;
        }

        /// <summary>
        /// Sets height for the given rowIndex in Worksheet part. If Row doesn't exists it will be created.
        /// </summary>
        /// <param name="heightInPoints"></param>
        /// <param name="rowIndex"></param>
        /// <param name="worksheetPart"></param>
        private static void SetRowHeight(double heightInPoints, uint rowIndex, WorksheetPart worksheetPart)
        {
            Row row = GetRowInWorksheet(rowIndex, worksheetPart);
            row.Height = heightInPoints;
            row.CustomHeight = true;
        }

        /// <summary>
        /// Toggles wether columns with/without custom width definition are allowed to fit its content width
        /// </summary>
        /// <param name="worksheetPart"></param>
        public static void SetColumnWidthsBestFit(WorksheetPart worksheetPart)
        {
            foreach (Column col in worksheetPart.Worksheet.Descendants<Column>())
            {
                if (col.Width != null)
                {
                    col.Width = null;
                    col.CustomWidth = false;
                }
                col.BestFit = true;
            }
        }

        private static void InsertImage(WorksheetPart worksheetPart, string imageFileName, uint colNumber, uint rowNumber, long maxWidth, long maxHeight, long offsetX, long offsetY)
        {
            bool adjustRowHeight = false;
            // A maxHeight below 1 means no height limit. The row is then grown to fit the image
            // instead.
            if (maxHeight < 1)
            {
                adjustRowHeight = true;
                maxHeight = -1L;
            }

            if (worksheetPart.DrawingsPart == null)
            {
                worksheetPart.AddNewPart<DocumentFormat.OpenXml.Packaging.DrawingsPart>();
            }
            var drawingsPart = worksheetPart.DrawingsPart;

            DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing worksheetDrawing;
            // A worksheet may hold only one drawing element. When a legacyDrawing exists, the
            // drawing must come before it to keep the schema order.
            if (worksheetPart.Worksheet.ChildElements.OfType<Drawing>().Any() == false)
            {
                var drawing = new Drawing();
                drawing.Id = worksheetPart.GetIdOfPart(drawingsPart);

                if (worksheetPart.Worksheet.ChildElements.OfType<LegacyDrawingType>().Any() == false)
                {
                    worksheetPart.Worksheet.Append(drawing);
                }
                else
                {
                    worksheetPart.Worksheet.InsertBefore(drawing, worksheetPart.Worksheet.ChildElements.OfType<LegacyDrawingType>().First());
                }
            }
            if (drawingsPart.WorksheetDrawing == null)
            {
                worksheetDrawing = new DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing();
                // The namespace prefixes are declared on the root so that the child elements
                // serialize with the r, xdr and a prefixes.
                worksheetDrawing.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                worksheetDrawing.AddNamespaceDeclaration("xdr", "http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing");
                worksheetDrawing.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
                drawingsPart.WorksheetDrawing = worksheetDrawing;
            }
            worksheetDrawing = drawingsPart.WorksheetDrawing;

            ImagePart imagePart = GetImagePartForType(worksheetPart, drawingsPart, imageFileName);

            using (FileStream stream = new FileStream(imageFileName, FileMode.Open))
            {
                imagePart.FeedData(stream);
            }

            ImagePositioningEMU imagePositioning = new ImagePositioningEMU(imageFileName, maxWidth, maxHeight, offsetX, offsetY);
            long imageWidth = imagePositioning.Width;
            long imageHeight = imagePositioning.Height;
            long maxWidthEmu = imagePositioning.MaxWidth;
            long maxHeightEmu = imagePositioning.MaxHeight;

            // Scaling by the larger of the two ratios keeps the aspect ratio, and the image then
            // fits both limits. Example: 2000x1000 into 1000x1000 gives ratios 2 and 1, so the
            // result is 1000x500.
            if (imageHeight > maxHeightEmu || imageWidth > maxWidthEmu)
            {
                //adapt imageHeight, adapt imageWidth => divide by greater ratio..
                double ratioWidth = ((double)imageWidth / maxWidthEmu);
                double ratioHeight = ((double)imageHeight / maxHeightEmu);
                double ratio = Math.Max(ratioWidth, ratioHeight);
                imageWidth = (long)(imageWidth / ratio);
                imageHeight = (long)(imageHeight / ratio);
            }
            long imageOffsetX = imagePositioning.OffsetX;
            long imageOffsetY = imagePositioning.OffsetY;

            // Drawing ids must be unique within the drawing. New ids continue after the current
            // maximum and start at 128 when the drawing is empty.
            uint id = (worksheetDrawing.Descendants<NonVisualDrawingProperties>().Count() > 0) ?
                worksheetDrawing.Descendants<NonVisualDrawingProperties>().Max(p => p.Id.Value) + 1 : 128;

            OneCellAnchor oneCellAnchor = new OneCellAnchor(
              new FromMarker
              {
                  ColumnId = new ColumnId((colNumber - 1).ToString()),
                  RowId = new RowId((rowNumber - 1).ToString()),
                  ColumnOffset = new ColumnOffset(imageOffsetX.ToString()),
                  RowOffset = new RowOffset(imageOffsetY.ToString())
              },
              new Extent() { Cx = imageWidth, Cy = imageHeight },
              new Picture(
                new NonVisualPictureProperties(
                  new NonVisualDrawingProperties() { Id = id, Name = "Picture " + id, Description = imageFileName },
                  new NonVisualPictureDrawingProperties(new PictureLocks() { NoChangeAspect = true })
                  ),
                new BlipFill(
                  new Blip() { Embed = drawingsPart.GetIdOfPart(imagePart), CompressionState = BlipCompressionValues.Print },
                  new Stretch(new FillRectangle())
                  ),
                new DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties(
                  new Transform2D(
                    new Offset() { X = 0, Y = 0 },
                    new Extents() { Cx = imageWidth, Cy = imageHeight }),
                    new PresetGeometry() { Preset = ShapeTypeValues.Rectangle }
                  )

              ),
              new ClientData());

            worksheetDrawing.Append(oneCellAnchor);

            if (adjustRowHeight)
            {
                double heightInPoints = OfficeOpenXmlUnitConverter.FromEmu(imageHeight,OfficeOpenXmlUnitConverter.UnitsOfMeasurement.pt);
                if (GetRowHeightInPoints(worksheetPart, rowNumber) < heightInPoints)
                {
                    SetRowHeight(heightInPoints, rowNumber, worksheetPart);
                }
            }

            worksheetDrawing.Save(drawingsPart);

        }

        private static PartTypeInfo GetImagePartTypeForExtension(string imagePath)
        {
            var extension = Path.GetExtension(imagePath).ToLowerInvariant();
            switch (extension)
            {
                case ".bmp": return ImagePartType.Bmp;
                case ".gif": return ImagePartType.Gif;
                case ".png": return ImagePartType.Png;
                case ".tiff": return ImagePartType.Tiff;
                case ".ico": return ImagePartType.Icon;
                case ".pcx": return ImagePartType.Pcx;
                case ".jpg":
                case ".jpeg":
                    return ImagePartType.Jpeg;
                case ".emf": return ImagePartType.Emf;
                case ".wmf": return ImagePartType.Wmf;
                // Unknown extensions are stored as a BMP part, whatever the actual file content.
                default: return ImagePartType.Bmp; // if we don't know, give it a chance..
            }
        }

        private static ImagePart GetImagePartForType(WorksheetPart worksheetPart, DrawingsPart drawingsPart, string imagePath)
        {
            var imagePartType = GetImagePartTypeForExtension(imagePath);
            var imagePart = drawingsPart.AddImagePart(imagePartType);
            drawingsPart.CreateRelationshipToPart(imagePart);
            return imagePart;
        }

        private static DrawingsPart GetDrawingsPart(WorksheetPart worksheetPart)
        {
            DrawingsPart drawingsPart = null;
            if (worksheetPart.DrawingsPart != null)
            {
                drawingsPart = worksheetPart.DrawingsPart;
            }
            else
            {
                drawingsPart = worksheetPart.AddNewPart<DrawingsPart>();
            }
            return drawingsPart;
        }

        private void FillData(string dataXmlFilename)
        {
            var tempResultCompression = _resultXls.CompressionOption;
            // Writing uncompressed speeds up the save; the original option is read above but is
            // not restored afterwards.
            _resultXls.CompressionOption = CompressionOption.NotCompressed; //saves about 25% of time
            // Reset before processing; the formula rewriting sets it to true, and
            // CheckCalculationChain reads it at the end.
            _removeCalculationChain = false;

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(dataXmlFilename);
            XmlElement root = xmlDocument.DocumentElement; //by design "Document"		

            foreach (IdPartPair pair in _template.Parts)
            {
                OpenXmlPart part = pair.OpenXmlPart;
                string relId = pair.RelationshipId;
                if (part.GetType() == typeof(WorkbookPart))
                {
                    bool inHeader = false;
                    bool inGroupHeader = false;
                    bool inRow = false;
                    bool inGroupFooter = false;
                    bool inFooter = false;

                    WorkbookPart workbookPartTemplate = (WorkbookPart)part;
                    WorkbookPart workbookPartOutput = _resultXls.WorkbookPart;

                    foreach (IdPartPair pair2 in workbookPartTemplate.Parts)
                    {
                        if (pair2.OpenXmlPart.GetType() == typeof(WorksheetPart))
                        {
                            WorksheetPart targetWorksheetPart = null;

                            WorksheetPart sourceWorksheetPart = (WorksheetPart)pair2.OpenXmlPart;
                            SheetData sourceSheetData = sourceWorksheetPart.Worksheet.Elements<SheetData>().First();
                            string sourcePartRelationshipId = workbookPartTemplate.GetIdOfPart(sourceWorksheetPart);
                            // The sheet name is matched through the relationship id that links the
                            // workbook's sheet entry to this worksheet part.
                            string worksheetName = workbookPartTemplate.Workbook.Sheets.Elements<Sheet>().Where(s => s.Id.ToString() == sourcePartRelationshipId).First().Name;

                            // With overwriteSheet at its default of true, this returns the
                            // existing copy of the template sheet in the result file, which was
                            // copied from the template in the constructor. It does not create a
                            // new sheet.
                            targetWorksheetPart = GetWorksheetPart(worksheetName);//returns the sheet copied from the template


                            //If SheetName contains illegal letters they are automatically replaced 
                            string sheetName = ValidateWorksheetName(ReplaceCellText("$worksheetname", root));
                            if (sheetName.Length > 0)
                            {
                                RenameSheet(worksheetName, sheetName);//only Template sheets will be renamed in this method
                            }

                            SheetData targetSheetData = targetWorksheetPart.Worksheet.Elements<SheetData>().First();

                            //sheetdimension element is wrongly inserted in ExcelTemplate.xlsx
                            //workaround is to add this element programmmatically in the appropriate position
                            if (targetWorksheetPart.Worksheet.SheetDimension == null || targetWorksheetPart.Worksheet.SheetDimension.Reference == null)
                            {
                                AdjustSheetDimensionCellReferenceRange(targetWorksheetPart.Worksheet);
                            }

                            string sheetDimension = targetWorksheetPart.Worksheet.SheetDimension.Reference.Value;

                            uint startRowIndex = GetRowIndex(GetRangeStart(sheetDimension));
                            uint endRowIndex = GetRowIndex(GetRangeEnd(sheetDimension));

                            uint prevRowIndex = 0;//Das Excel-Template steht auf keinen Fall über 1 Million!
                            List<RowHolderAndGroupCounter> headerRows = new List<RowHolderAndGroupCounter>();
                            List<RowHolderAndGroupCounter> groupHeaderRows = new List<RowHolderAndGroupCounter>();
                            List<RowHolderAndGroupCounter> itemRows = new List<RowHolderAndGroupCounter>();
                            List<RowHolderAndGroupCounter> groupFooterRows = new List<RowHolderAndGroupCounter>();
                            List<RowHolderAndGroupCounter> footerRows = new List<RowHolderAndGroupCounter>();
                            List<uint> removeRowsList = new List<uint>(); //Tracks row index from with a row was removed

                            int currentGroup = RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP;
                            bool foundEmptyRows = false;
                            foreach (Row row in sourceSheetData.Elements<Row>())
                            {
                                // look in all the cellval for a specific Template element(Header, GroupHeader, Row, Body, GroupFooter, Footer)
                                bool skipRow = false;
                                foreach (Cell cell in row.Elements<Cell>())
                                {
                                    if (cell.CellValue != null && cell.DataType != null)
                                    {
                                        //a: Rows in template that contain an indicator-string (IndicatorRow)
                                        //b: Rows in template that not contain an indicator-string (e.g. style informing rows or type/structure volume information records)
                                        if (cell.DataType.Value.Equals(CellValues.InlineString) || cell.DataType.Value.Equals(CellValues.String))
                                        {
                                            ProcessCellText(ref inHeader, ref inGroupHeader, ref inRow, ref inGroupFooter, ref inFooter, cell.CellValue.InnerText, ref skipRow, ref currentGroup);
                                        }
                                        else if (cell.DataType.Value.Equals(CellValues.SharedString))
                                        {
                                            //value to store in shared table is the index
                                            string tagValueIndex = cell.CellValue.InnerText;
                                            SharedStringTablePart part1 = workbookPartTemplate.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                                            string tagValueReal = tagValueIndex;
                                            if (part1 != null)
                                            {
                                                // Shared-string cells hold only an index, so the tag
                                                // text has to be fetched from the template's own
                                                // string table.
                                                tagValueReal = part1.SharedStringTable.ElementAt(int.Parse(tagValueIndex)).InnerText;
                                            }
                                            //Process Template elements like Header, GroupHeader, Row, Body, GroupFooter and Footer
                                            ProcessCellText(ref inHeader, ref inGroupHeader, ref inRow, ref inGroupFooter, ref inFooter, tagValueReal, ref skipRow, ref currentGroup);
                                        }
                                        if (skipRow)
                                            break; //stop for loop, skip row and proceed with next row
                                    }
                                }
                                //do not write the template row, e.g. containing &lt;Header&gt; or &lt;/Header&gt; from output
                                uint rowIndexDiff = row.RowIndex.Value - prevRowIndex; //count of how often was written last time....

                                bool isEmptyRow = !inHeader && !inGroupHeader && !inRow && !inGroupFooter && !inFooter;
                                // The flag becomes true once any row lies inside a section. A
                                // template with no section tags at all is then left untouched,
                                // with no rows removed and no data written.
                                foundEmptyRows = foundEmptyRows || !isEmptyRow;
                                if (skipRow || isEmptyRow)
                                {
                                    // Gaps between template rows, meaning rows absent from
                                    // SheetData, are queued for removal too. Otherwise their
                                    // height would stay as blank space in the output.
                                    for (uint index = prevRowIndex + 1; index < row.RowIndex.Value; index++)
                                    {
                                        removeRowsList.Add(index);
                                    }
                                    removeRowsList.Add(row.RowIndex.Value);
                                }
                                else if (inHeader)
                                {
                                    headerRows.Add(new RowHolderAndGroupCounter(row, RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP, rowIndexDiff));
                                }
                                else if (inGroupHeader)
                                {
                                    groupHeaderRows.Add(new RowHolderAndGroupCounter(row, currentGroup, rowIndexDiff));
                                }
                                else if (inRow)
                                {
                                    itemRows.Add(new RowHolderAndGroupCounter(row, currentGroup, rowIndexDiff));
                                }
                                else if (inGroupFooter)
                                {
                                    groupFooterRows.Add(new RowHolderAndGroupCounter(row, currentGroup, rowIndexDiff));
                                }
                                else if (inFooter)
                                {
                                    footerRows.Add(new RowHolderAndGroupCounter(row, RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP, rowIndexDiff));
                                }
                                prevRowIndex = row.RowIndex.Value;
                            }

                            if (foundEmptyRows)
                            {
                                // Rows are removed bottom to top, so each removal only shifts rows
                                // below it, and the indices still waiting in the list keep
                                // pointing at the same template rows.
                                removeRowsList.Sort();
                                removeRowsList.Reverse();
                                //Remove unused empty rows from bottom to top 
                                foreach (uint removeRowIndex in removeRowsList)
                                {
                                    RemoveRows(removeRowIndex, removeRowIndex, targetWorksheetPart, false, true);
                                    endRowIndex--;
                                }
                                // The loop above decrements endRowIndex once per removed row as an
                                // unsigned value; if more rows are removed than endRowIndex held,
                                // it wraps to a value near uint.MaxValue. Anything above one
                                // million is read as that wrap and reset to 0, so writing then
                                // starts at the top of the sheet.
                                if (endRowIndex > 1000000) endRowIndex = 0; //endRowIndex is unsigned int, being cut off somewhere, so if no rows are left, endRowIndex is something above 1 million or even max uint.

                                // insertInRow is a running cursor that every WriteRows call
                                // advances by each written row's gap to its predecessor. The call
                                // order below (header, group header, rows, group footer, footer)
                                // is therefore the vertical order in the output.
                                uint insertInRow = endRowIndex;
                                WriteRows(root, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, headerRows, RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP); //nColumns = 1

                                XmlNodeList familyNodes = root.SelectNodes("Group");
                                if (familyNodes.Count > 0)
                                {
                                    int familyHeaderCounter = 0; //familyHeaderCounter contains depth of nesting
                                    foreach (XmlNode familyNode in familyNodes)
                                    {
                                        // Each Group is written as header, then its Row children,
                                        // then footer. familyHeaderCounter selects which group
                                        // number's template rows apply, so the first Group uses
                                        // group 0.
                                        WriteRows(familyNode, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, groupHeaderRows, familyHeaderCounter);

                                        XmlNodeList itemNodes = familyNode.SelectNodes("Row");
                                        foreach (XmlNode itemNode in itemNodes)
                                        {
                                            WriteRows(itemNode, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, itemRows, familyHeaderCounter);
                                        }
                                        WriteRows(familyNode, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, groupFooterRows, familyHeaderCounter);
                                        // The counter goes up with each Group but is capped at the
                                        // last group number found in the template. Any further
                                        // Groups keep reusing the last template group.
                                        familyHeaderCounter = Math.Min(currentGroup, familyHeaderCounter + 1);
                                    }
                                }
                                else
                                {
                                    int familyHeaderCounter = 0; //familyHeaderCounter contains depth of nesting
                                    var bodyNodes = root.SelectNodes("Body");
                                    if (bodyNodes.Count > 0)
                                    {
                                        foreach (var bodyNode in bodyNodes)
                                        {
                                            foreach (XmlNode itemNode in ((XmlNode)bodyNode).SelectNodes("Row"))
                                            {
                                                WriteRows(itemNode, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, itemRows, familyHeaderCounter);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //no Group Nodes, only one level
                                        foreach (XmlNode itemNode1 in root.SelectNodes("Row"))
                                        {
                                            WriteRows(itemNode1, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, itemRows, familyHeaderCounter);
                                        }
                                    }
                                }
                                WriteRows(root, ref insertInRow, workbookPartTemplate, sourceWorksheetPart, targetWorksheetPart, footerRows, RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP); //nColumns = 1

                                //Save sheet for testing purpose and filereopening (check whether sheet and retrieved sheetpart are the same...)
                                targetWorksheetPart.Worksheet.Save();

                                //both before as after removeRows are needed, otherwise sheetDimensions get boggled...
                                RemoveRows(startRowIndex, endRowIndex, targetWorksheetPart, true, true); //both is good...
                                ReplaceHeaderFooterText(targetWorksheetPart, root);

                                targetWorksheetPart.Worksheet.Save();
                            }
                        }
                    }
                    workbookPartOutput.Workbook.Save();
                }
            }

            CheckCalculationChain(_resultXls.WorkbookPart);

        }

        private void CheckCalculationChain(WorkbookPart workbookPart)
        {
            // Once any formula text has been rewritten, the stored calculation chain no longer
            // matches. It is deleted and a full recalculation is forced when the file is opened.
            if (_removeCalculationChain) //because formulas may have been changed. calculation chain is then invalid
            {
                if (workbookPart.CalculationChainPart != null)
                    workbookPart.DeletePart(workbookPart.CalculationChainPart); //invalid, workbook will be recalculated on load => Set some flags below... nesting, nach aelterem if, is valid code...
                if (workbookPart.Workbook.CalculationProperties == null)
                    workbookPart.Workbook.CalculationProperties = new CalculationProperties();
                workbookPart.Workbook.CalculationProperties.FullCalculationOnLoad = true;
                workbookPart.Workbook.CalculationProperties.ForceFullCalculation = true;
            }

        }

        /// <summary>
        /// Takes a given cell and parses its value, which could be a SharedString-Item. 
        /// In this case, it looks up the value in the Text cache part, and returns the 
        /// text stored there.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="sharedStringTablePart"></param>
        /// <returns></returns>
        internal static string GetCellValueAsString(Cell cell, SharedStringTablePart sharedStringTablePart)
        {
            string value = "";
            if (cell.DataType.Value.Equals(CellValues.InlineString) || cell.DataType.Value.Equals(CellValues.String))
            {
                value = cell.CellValue.InnerText;
            }
            else if (cell.DataType.Value.Equals(CellValues.SharedString))
            {
                string tag_value_index = cell.CellValue.InnerText;
                SharedStringTablePart part = sharedStringTablePart;
                if (part != null)
                {
                    value = part.SharedStringTable.ElementAt(int.Parse(tag_value_index)).InnerText;
                }
            }
            return value;
        }

        /// <summary>
        /// Cuts sheetname to designer demands (max 31 characters). 
        /// Letters :\/?*[] are replaced with _
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static string ValidateWorksheetName(string sheetName)
        {
            StringBuilder safeSheetName = new StringBuilder(sheetName.Length < 32 ? sheetName : sheetName.Substring(0, 31));
            for (int i = 0; i < safeSheetName.Length; i++)
            {
                if (safeSheetName[i] == ':'
                    || safeSheetName[i] == '\\'
                     || safeSheetName[i] == '/'
                         || safeSheetName[i] == '?'
                         || safeSheetName[i] == '*'
                         || safeSheetName[i] == '['
                         || safeSheetName[i] == ']')
                {
                    safeSheetName[i] = '_';
                }
            }
            return safeSheetName.ToString();
        
        }

        /// <summary>
        /// Replace XML tags in header and footer
        /// </summary>
        /// <param name="targetWorksheetPart"></param>
        /// <param name="data"></param>
        private void ReplaceHeaderFooterText(WorksheetPart targetWorksheetPart, XmlNode data)
        {
            HeaderFooter hFooter = targetWorksheetPart.Worksheet.GetFirstChild<HeaderFooter>();
            if (hFooter == null)
            {
                return; //happens if no header and footer is in worksheet, eg. if only inline valuesare used...
            }
            if (hFooter.OddHeader != null)
            {
                string text = hFooter.OddHeader.Text;
                string newText = ReplaceCellText(text, data);
                hFooter.OddHeader.Text = newText;
            }

            if (hFooter.OddFooter != null)
            {
                string text = hFooter.OddFooter.Text;
                string newText = ReplaceCellText(text, data);
                hFooter.OddFooter.Text = newText;
            }

            if (hFooter.EvenHeader != null)
            {
                string text = hFooter.EvenHeader.Text;
                string newText = ReplaceCellText(text, data);
                hFooter.EvenHeader.Text = newText;
            }

            if (hFooter.EvenFooter != null)
            {
                string text = hFooter.EvenFooter.Text;
                string newText = ReplaceCellText(text, data);
                hFooter.EvenFooter.Text = newText;
            }

            if (hFooter.FirstHeader != null)
            {
                string text = hFooter.FirstHeader.Text;
                string newText = ReplaceCellText(text, data);
                hFooter.FirstHeader.Text = newText;
            }

            if (hFooter.FirstFooter != null)
            {
                string text = hFooter.FirstFooter.Text;
                string newText = ReplaceCellText(text, data);
                hFooter.FirstFooter.Text = newText;
            }
        }

        /// <summary>
        /// Removes rows in an Excelsheet. Styles are kept for the next row
        /// </summary>
        /// <param name="startRowIndexRemove"></param>
        /// <param name="endRowIndexRemove"></param>
        /// <param name="worksheetPart"></param>
        /// <param name="adjustImages">Moves anchors of images below the removed region up. Images are not removed. </param>
        /// <param name="adjustFormulas">Changes formulas that are before start of rows &lt;startRowIndexRemove&gt;, keeps formular after endRowIndexRemove the same. when startRowIndex=1,endRowIndex=5 and removal is between that interval, numbers are changed. </param>
        private void RemoveRows(uint startRowIndexRemove, uint endRowIndexRemove, WorksheetPart worksheetPart, bool adjustImages, bool adjustFormulas)
        {
            SheetData sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            //calculate how many rows must be moved up. this value is stored in diff
            uint diff = endRowIndexRemove + 1 - startRowIndexRemove;

            //Step 1: calculate maxRowCount for this worksheetPart
            uint endSheetRowIndex = 0;
            foreach (var cell in worksheetPart.Worksheet.Descendants<Cell>())
            {
                uint cellRowIndex = GetRowIndex(cell.CellReference);
                endSheetRowIndex = Math.Max(endSheetRowIndex, cellRowIndex);
            }

            //Step 2: Remove Row
            var removeRows = new List<Row>();
            foreach (Row row in sheetData.Elements<Row>())
            {
                if (row.RowIndex >= startRowIndexRemove && row.RowIndex <= endRowIndexRemove)
                {
                    removeRows.Add(row);
                }
            }
            foreach (Row r in removeRows)
            {
                sheetData.RemoveChild(r);
            }

            //Step 3: cut all rows above endrowIndex by diff in up direction
            for (uint index = endRowIndexRemove + 1; index <= endSheetRowIndex; index++)
            {
                Row row = worksheetPart.Worksheet.Descendants<Row>().Where(r => r.RowIndex == index).FirstOrDefault();
                if (row != null)
                {
                    uint newRowIndex = row.RowIndex.Value - diff;
                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        cell.CellReference.Value = GetColumnName(cell.CellReference.Value) + newRowIndex;
                    }
                    row.RowIndex.Value = newRowIndex;
                }
            }

            AdjustMergedCellsForRemovedRows(startRowIndexRemove, endRowIndexRemove, worksheetPart);
            if (adjustImages)
            {
                AdjustImageAnchorsForRemovedRows(startRowIndexRemove, endRowIndexRemove, worksheetPart);
            }

            if (adjustFormulas)
            {
                AdjustFormulasForRemovedRows(startRowIndexRemove, endRowIndexRemove, worksheetPart);
            }

            AdjustSheetDimensionCellReferenceRange(worksheetPart.Worksheet);

        }

        /// <summary>
        /// Adjusts all formular lines in a worksheet, that refer to a row above startRowIndexRemove 
        ///  (when same row is contained in startRowIndexRemove and endRowIndexRemove you have to decrement this row number by 1 (startRowIndexRemove-&gt; endRowIndexRemove+1)
        /// </summary>
        /// <param name="startRowIndexRemove"></param>
        /// <param name="endRowIndexRemove"></param>
        /// <param name="worksheetPart"></param>
        private void AdjustFormulasForRemovedRows(uint startRowIndexRemove, uint endRowIndexRemove, WorksheetPart worksheetPart)
        {
            //Used in _swap
            _swapFormulaLineNumber_startRowIndexRemove = startRowIndexRemove;
            _swapFormulaLineNumber_endRowIndexRemove = endRowIndexRemove;


            //Step1: get all cell elements from worksheetPart.Worksheet...
            foreach (Cell cell in worksheetPart.Worksheet.Descendants<Cell>().Where(c => c.CellFormula != null))
            {
                string textWithAdjustedReferenceLines = _regexCellReference.Replace(cell.CellFormula.Text, new MatchEvaluator(_swapFormulaLineNumberForRemovedRows));
                cell.CellFormula.Text = textWithAdjustedReferenceLines;
                // Set whenever any formula cell is visited, even when the replacement leaves the
                // text unchanged.
                _removeCalculationChain = true; //because cell references were manipulated, calculation chain is obsolete (works also without removing the file)
            }
        }

        /// <summary>
        /// Used by AdjustFormulasForRemovedRows
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        private string _swapFormulaLineNumberForRemovedRows(Match match)
        {
            //decrements cell references by specific value that was given to RemoveRows
            uint cellRowIndex = GetRowIndex(match.Value);
            // The comparison uses endRowIndexRemove with >=, so a reference to the last removed
            // row itself is shifted as well.
            if (cellRowIndex >= _swapFormulaLineNumber_endRowIndexRemove)
            {
                _removeCalculationChain = true;//because cell references were manipulated, calculation chain is obsolete (works also without removing the file)
                // diff counts the removed rows inclusively: removing rows 3..5 gives 5 + 1 - 3 =
                // 3. A row index smaller than diff is clamped to 0 instead of wrapping around,
                // since the arithmetic is unsigned.
                uint diff = _swapFormulaLineNumber_endRowIndexRemove + 1 - _swapFormulaLineNumber_startRowIndexRemove;
                var newCellRowIndex = (cellRowIndex >= diff) ? cellRowIndex - diff : (uint)0;
                // String.Replace swaps every occurrence of the row digits inside the match, so it
                // relies on the column letters never containing digits. "AB12" with row 12 and
                // diff 3 becomes "AB9".
                return match.Value.Replace(cellRowIndex.ToString(), newCellRowIndex.ToString());
            }
            return match.Value;
        }

        private void AdjustImageAnchorsForRemovedRows(uint startRowIndexRemove, uint endRowIndexRemove, WorksheetPart worksheetPart)
        {
            if (worksheetPart.DrawingsPart == null || worksheetPart.DrawingsPart.WorksheetDrawing == null) return;
            uint diff = endRowIndexRemove + 1 - startRowIndexRemove;
            List<OpenXmlElement> removeLinkedImageDrawings = new List<OpenXmlElement>();
            foreach (OpenXmlElement anchor in worksheetPart.DrawingsPart.WorksheetDrawing.Elements())
            {
                if (anchor.GetType() == typeof(OneCellAnchor))
                {
                    OneCellAnchor oneCellAnchor = (OneCellAnchor)anchor;
                    uint cellRowIndex = UInt32.Parse((oneCellAnchor.FromMarker.RowId).Text); //0-based, but read out value to be counted by rowcount+1
                    // The 0-based anchor row is compared directly with the 1-based removal start.
                    // Anchors at or below startRowIndexRemove move up by diff and clamp at 0.
                    if (cellRowIndex >= startRowIndexRemove)
                    {
                        var newCellRowIndex = (cellRowIndex >= diff) ? cellRowIndex - diff : (uint)0;
                        oneCellAnchor.FromMarker.RowId.Text = newCellRowIndex.ToString();
                    }
                    // i think, we cannot remove images, just them the next row up. Anyway, the Image Link has been removed, so the image is obsolte.
                }
                if (anchor.GetType() == typeof(TwoCellAnchor))
                {
                    TwoCellAnchor twoCellAnchor = (TwoCellAnchor)anchor;
                    uint fromCellRowIndex = UInt32.Parse((twoCellAnchor.FromMarker.RowId).Text);//0-based, but read out value to be counted by rowcount+1
                    uint toCellRowIndex = UInt32.Parse((twoCellAnchor.ToMarker.RowId).Text);//0-based, but read out value to be counted by rowcount+1
                    uint toCellRowIndexDiff = diff;
                    if (fromCellRowIndex >= startRowIndexRemove)
                    {
                        uint fromNewCellRowIndex = (fromCellRowIndex >= diff) ? fromCellRowIndex - diff : (uint)0;
                        // The to-marker moves up by exactly the amount the from-marker moved. A
                        // clamped from-marker therefore keeps the image's original height.
                        toCellRowIndexDiff = fromCellRowIndex - fromNewCellRowIndex;//could be zero, one or more, depending on occurencies of two markers
                        twoCellAnchor.FromMarker.RowId.Text = fromNewCellRowIndex.ToString();
                    }
                    if (toCellRowIndex >= startRowIndexRemove)
                    {
                        var toNewCellRowIndex = (toCellRowIndex >= toCellRowIndexDiff) ? toCellRowIndex - toCellRowIndexDiff : (uint)0;
                        twoCellAnchor.ToMarker.RowId.Text = toNewCellRowIndex.ToString();
                    }
                }
            }
            foreach (OpenXmlElement el in removeLinkedImageDrawings)
            {
                el.Remove();
            }
        }

        /// <summary>
        /// Recalculates the Sheetdimension attribute from the cells of the worksheet,
        /// e.g. old Range is "A1:D5" and cells now cover "A2:D5". Sets the new range to Worksheet.SheetDimension.
        /// Attribute handling, since OpenXMLValueClasses couldn't be instantiated but Property Reference references the underlying attribute          
        /// </summary>        
        /// <param name="worksheet">worksheet in which sheetdimensions refer to. Must be initialized. If the worksheet has no cells, range falls back to A1</param>
        /// <exception cref="System.FormatException">When at least one originalcellrange cannot be parsed to a valid uint value (all rows reference values are inspected)</exception>
        private void AdjustSheetDimensionCellReferenceRange(Worksheet worksheet)
        {

            if (worksheet.SheetDimension== null )
            {
                worksheet.SheetDimension = new SheetDimension();
            }
            if (worksheet.SheetDimension.Reference == null)
            {
                worksheet.SheetDimension.Reference = "A1";
            }

            string oldRange = worksheet.SheetDimension.Reference.Value;

            uint startRowIndex = uint.MaxValue;
            uint endRowIndex = 0;
            uint startColumnIndex = uint.MaxValue;
            uint endColumnIndex = 0;
            bool isEmpty = true;
            foreach (var cell in worksheet.Descendants<Cell>())
            {
                uint cellRowIndex = GetRowIndex(cell.CellReference);
                uint cellColumnIndex = GetColumnIndexFromColumnName(GetColumnName(cell.CellReference));
                startRowIndex = Math.Min(startRowIndex, cellRowIndex);
                endRowIndex = Math.Max(endRowIndex, cellRowIndex);
                startColumnIndex = Math.Min(startColumnIndex, cellColumnIndex);
                endColumnIndex = Math.Max(endColumnIndex, cellColumnIndex);
                isEmpty = false;
            }
            if (isEmpty)
            {
                worksheet.SheetDimension.Reference = "A1";
            }
            else { 
                // The range is rebuilt as the bounding box of all cells; start and end can differ
                // in both row and column.
                StringBuilder newRange = new StringBuilder(GetColumnNameFromColumnIndex(startColumnIndex));
                newRange.Append(startRowIndex);
                newRange.Append(":");
                newRange.Append(GetColumnNameFromColumnIndex(endColumnIndex));
                newRange.Append(endRowIndex);
                worksheet.SheetDimension.Reference = newRange.ToString();
            }
        }

        /// <summary>
        /// Determines whether the given cellReference is part of a mergeCellReferenceRange on a given Worksheetpart        
        /// Moreover, it determines whether the given cell is the start cell of the mergedCells. 
        /// e.g. cell A5 in mergedCell range A5:A7 would return true, but A6 would return false (also if function return value is true!)
        /// Hint: Merging takes place vertically AND horizontally        
        /// </summary>
        /// <param name="cellReference"></param>
        /// <param name="worksheetPart"></param>
        /// <param name="contentCell"></param>
        /// <param name="mergeCellReferenceRange"></param>
        /// <returns></returns>
        private bool IsCellMerged(string cellReference, WorksheetPart worksheetPart, out bool contentCell, out string mergeCellReferenceRange)
        {
            uint rowIndex = GetRowIndex(cellReference);

            foreach (MergeCell mc in worksheetPart.Worksheet.Descendants<MergeCell>().ToList())
            {
                string startMergeCellRef = GetRangeStart(mc.Reference.Value);
                string endMergeCellRef = GetRangeEnd(mc.Reference.Value);

                uint startMergeRowIndex = GetRowIndex(startMergeCellRef);
                uint endMergeRowIndex = GetRowIndex(endMergeCellRef);
                //first checkup: Are we in the right row?
                if (rowIndex >= startMergeRowIndex && rowIndex <= endMergeRowIndex)
                {
                    //seconds checkup: Are we in the right column? Are we in the start cell of a mergecell range?
                    uint columnIndex = GetColumnIndexFromColumnName(GetColumnName(cellReference));
                    uint startMergeColumnIndex = GetColumnIndexFromColumnName(GetColumnName(startMergeCellRef));
                    uint endMergeColumnIndex = GetColumnIndexFromColumnName(GetColumnName(endMergeCellRef));
                    if (startMergeColumnIndex <= columnIndex && columnIndex <= endMergeColumnIndex)
                    {
                        // Only the top-left cell of a merge counts as its content cell. The other
                        // cells in the range report true with contentCell false.
                        contentCell = cellReference.Equals(startMergeCellRef);
                        mergeCellReferenceRange = mc.Reference.Value;
                        return true;
                    }
                }
            }
            contentCell = false;
            mergeCellReferenceRange = string.Empty;
            return false;
        }

        /// <summary>
        /// After a row is removed by RemoveRows() method e.g when you call RemoveRows(1,2,worksheetpart) from template
        ///  A 5,A6:C6, B10, A12:E13
        /// A1
        /// A2
        /// A3 hello
        /// A4
        /// A5
        /// A6 hello
        /// A7 hello
        /// A8
        /// A9
        /// A10 hallo2
        /// A11
        /// A12 hello3
        /// A13 
        /// A14  
        /// =>
        /// A 3,A2:C2, B6, A8:E9
        /// A1 hello
        /// A2 hello
        /// A3 hallo2
        /// A4 hello3
        /// A5
        /// A6
        /// A7
        /// A8
        /// A9 
        /// </summary>
        /// <param name="startRowIndexRemove">Uint value, where mergedCellsRange must start string "A") can not appropriately handled</param>
        /// <param name="endRowIndexRemove">Uint value, where mergedCellsRange must end (start string "B") can not handled properly</param>
        /// <param name="worksheetPart"></param>
        private void AdjustMergedCellsForRemovedRows(uint startRowIndexRemove, uint endRowIndexRemove, WorksheetPart worksheetPart)
        {
            //Step 1: Find mergedCells which effected by deletion
            List<MergeCell> mergeCellList =
               (from mc in worksheetPart.Worksheet.Descendants<MergeCell>().ToList()
                where
                //Are we inside of range?
                (GetRowIndex(GetRangeStart(mc.Reference.Value)) > startRowIndexRemove) ||
                //Are we below removed cellrange?
                !(GetRowIndex(GetRangeEnd(mc.Reference.Value)) < startRowIndexRemove)
                select mc).ToList();
            //Step2:Change the Merged CellRange
            uint diff = endRowIndexRemove + 1 - startRowIndexRemove;
            foreach (MergeCell mergeCell in mergeCellList)
            {
                string mergeCellRefStart = GetRangeStart(mergeCell.Reference.Value);
                string mergeCellRefEnd = GetRangeEnd(mergeCell.Reference.Value);
                uint mergeRowIndexStart = GetRowIndex(mergeCellRefStart);
                uint mergeRowIndexEnd = GetRowIndex(mergeCellRefEnd);

                //remove completely merged cells...
                if (mergeRowIndexStart >= startRowIndexRemove && mergeRowIndexEnd <= endRowIndexRemove)
                {
                    // A merge that lies wholly inside the removed rows is dropped, since none of
                    // its rows remain.
                    mergeCell.Remove();
                    continue; //ignore further processing of the merge...
                }

                //Step: Move to up for diff
                if (mergeRowIndexStart > startRowIndexRemove)
                {
                    // A merge starting below the removed block moves up by diff. A merge that
                    // straddles the start keeps its start and only has its end shortened.
                    mergeCellRefStart = GetColumnName(mergeCellRefStart) + (mergeRowIndexStart - diff);
                }
                if (mergeRowIndexEnd >= startRowIndexRemove)
                {
                    mergeCellRefEnd = GetColumnName(mergeCellRefEnd) + (mergeRowIndexEnd - diff);
                }


                mergeCell.Reference.Value = mergeCellRefStart + ":" + mergeCellRefEnd;
            }
            worksheetPart.Worksheet.Save();
        }

        /// <summary>
        /// Sets new CellReferenceRange e.g. A2:D2 to Merged Cells
        /// </summary>
        /// <param name="targetWorksheetPart"></param>
        /// <param name="rangeCellReference">splits cellreferenceRange by collon, e.g "A5:G7" => range begins with 5 and ends with 7 inclusively</param>
        /// <exception cref="System.FormatException">Range is not splittable by "cellReference:cellReference"</exception>
        private void SetMergeCell(WorksheetPart targetWorksheetPart, string rangeCellReference)
        {
            if (!rangeCellReference.Contains(":"))
            {
                throw new FormatException("CellReference for MergeCell must contain two cell addresses separated by a colon, example 'E3:E5'");
            }
            Worksheet worksheet = targetWorksheetPart.Worksheet;

            MergeCells mergeCells;
            if (worksheet.Elements<MergeCells>().Count() > 0)
            {
                mergeCells = worksheet.Elements<MergeCells>().First();
            }
            else
            {
                mergeCells = new MergeCells();

                //we have to make sure that we follow the CT_Worksheet order(http://msdn.microsoft.com/en-us/library/documentformat.openxml.spreadsheet.mergecells%28v=office.14%29.aspx)          
                if (worksheet.Elements<CustomSheetView>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<CustomSheetView>().First());
                }
                else if (worksheet.Elements<DataConsolidate>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<DataConsolidate>().First());
                }
                else if (worksheet.Elements<SortState>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<SortState>().First());
                }
                else if (worksheet.Elements<AutoFilter>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<AutoFilter>().First());
                }
                else if (worksheet.Elements<Scenarios>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<Scenarios>().First());
                }
                else if (worksheet.Elements<ProtectedRanges>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<ProtectedRanges>().First());
                }
                else if (worksheet.Elements<SheetProtection>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<SheetProtection>().First());
                }
                else if (worksheet.Elements<SheetCalculationProperties>().Count() > 0)
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<SheetCalculationProperties>().First());
                }
                else
                {
                    worksheet.InsertAfter(mergeCells, worksheet.Elements<SheetData>().First());
                }
            }

            MergeCell mergeCell = new MergeCell() { Reference = new StringValue(rangeCellReference) };
            mergeCells.Append(mergeCell);
            worksheet.Save();
        }

        /// <summary>
        /// Adjusts a given cellreferencerange: If range starts (before ":"-char) with A5, and newStartRowIndex is 7,
        ///  the range is changed to A7:D7
        /// </summary>
        /// <param name="originalCellReferenceRange"></param>
        /// <param name="newStartRowIndex"></param>
        /// <returns></returns>
        public static string AdjustCellReferenceRangeForStartRowIndex(string originalCellReferenceRange, uint newStartRowIndex)
        {
            string startBackup = GetRangeStart(originalCellReferenceRange);
            string end = GetRangeEnd(originalCellReferenceRange);
            uint oldStartRowIndex = GetRowIndex(startBackup);
            // The shift is unsigned: a newStartRowIndex below the old start wraps around, although
            // the end row then still wraps back to the correct result when added modulo 2^32.
            uint diff = newStartRowIndex - oldStartRowIndex;

            StringBuilder newCellRange = new StringBuilder(GetColumnName(startBackup));
            newCellRange.Append(newStartRowIndex);
            newCellRange.Append(":");
            newCellRange.Append(GetColumnName(end));
            // The end row keeps its distance from the start, so A5:D7 moved to row 12 gives
            // A12:D14.
            newCellRange.Append(GetRowIndex(end) + diff);

            return newCellRange.ToString();
        }

        public void SetPageOrientation(WorksheetPart worksheetPart, OrientationValues orientation)
        {
            PageSetup orientationValue = worksheetPart.Worksheet.Descendants<PageSetup>().FirstOrDefault();
            if (orientationValue == null)
            {
                orientationValue = new PageSetup();
                worksheetPart.Worksheet.AppendChild(orientationValue);
            }
            if (orientationValue != null)
            {
                orientationValue.Orientation = orientation;
            }
            worksheetPart.Worksheet.Save();
        }

        /// <summary>
        /// Adds given XML Rows including cells from sourceworkbook to Excel TargetWorksheet
        /// </summary>
        /// <param name="dataNode">consists of tuples from data-xml that are inserted in $var (e.g. "aFunction" => 1500.00)</param>
        /// <param name="inRow">row in excel worksheet, where data is inserted</param>
        /// <param name="sourceWorkbookPart"></param>
        /// <param name="sourceWorksheetPart"></param>
        /// <param name="targetWorksheetPart"></param>
        /// <param name="sourceRows">Cells with Rows that have to be written</param>
        /// <param name="currentGroup">Specifies the group for which rows are written, e.g. RowHolderAndGroupCounter.HEADER_OR_FOOTER_GROUP.
        /// Those Rows are only Header/Footer-Rows, all other values are handled as regular normal non-footer non-header rows, single row detail values</param>
        private void WriteRows(XmlNode dataNode, ref uint inRow, WorkbookPart sourceWorkbookPart, WorksheetPart sourceWorksheetPart, WorksheetPart targetWorksheetPart, List<RowHolderAndGroupCounter> sourceRows, int currentGroup)
        {
            //Check all rows, whether each of them are in the given group...
            foreach (RowHolderAndGroupCounter currentRowObject in sourceRows)
            {
                //...if so, write this row to excel.
                if (currentRowObject.inGroupNumber(currentGroup))
                {
                    Row sourceRow = currentRowObject.Row;
                    inRow = inRow + currentRowObject.DiffToPreceedingRow;
                    Row targetRow = GetRowInWorksheet(inRow, targetWorksheetPart);
                    // Row-level formatting, including height and outline, is copied so that each
                    // written row looks like its template row.
                    targetRow.Collapsed = sourceRow.Collapsed;
                    targetRow.CustomFormat = sourceRow.CustomFormat;
                    targetRow.CustomHeight = sourceRow.CustomHeight;
                    targetRow.Height = sourceRow.Height;
                    targetRow.OutlineLevel = sourceRow.OutlineLevel;
                    targetRow.ShowPhonetic = sourceRow.ShowPhonetic;
                    targetRow.StyleIndex = sourceRow.StyleIndex;
                    targetRow.ThickBot = sourceRow.ThickBot;
                    targetRow.ThickTop = sourceRow.ThickTop;

                    foreach (Cell cell in sourceRow.Elements<Cell>())
                    {
                        //Check if the current cell is a merged cell. Only manipulate target-mergecell on worksheet, when we are processing the anker/startCell of the merge
                        //E.g. merge the first 3 cells in first line A1:C1, then process
                        //A1 ("isContentCell:true"), adjust worksheetMergeCell from A1:C1 to <a new range>:C1 
                        //C1 ("isContentCell:false"), autoadjust worksheetMergeCell from C1 to something like E1:G1, etc...
                        if (IsCellMerged(cell.CellReference.Value, sourceWorksheetPart, out bool contentCell, out string mergeCellReferenceRange))
                        {
                            if (contentCell)
                            {
                                // The merge is recreated only once, from its content cell; the
                                // other cells in the source merge would otherwise add duplicate
                                // merge entries.
                                string newMergeCellReferenceRange = AdjustCellReferenceRangeForStartRowIndex(mergeCellReferenceRange, targetRow.RowIndex.Value);

                                SetMergeCell(targetWorksheetPart, newMergeCellReferenceRange);
                            }
                        }

                        Cell targetCell = GetCellInRow(GetColumnName(cell.CellReference.Value), targetRow, targetWorksheetPart.Worksheet);
                        // The value passed is null, so the source value, type and style are copied
                        // first. ReplaceCellValue then overwrites the value with the substituted
                        // text.
                        CopyCellContents(cell, ref targetCell, null, CellValues.String, targetCell.CellReference.Value);

                        if (cell.CellValue != null)
                        {
                            ReplaceCellValue(dataNode, sourceWorkbookPart, sourceWorksheetPart, cell, targetCell, targetWorksheetPart);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the given XML nodename occurrencies from template Excel in XML output 
        /// </summary>
        /// <param name="dataNode"></param>
        /// <param name="sourceWorkbookPart"></param>
        /// <param name="sourceWorksheetPart"></param>
        /// <param name="sourceCell"></param>
        /// <param name="targetCell"></param>
        /// <param name="targetWorksheetPart"></param>
        private void ReplaceCellValue(XmlNode dataNode, WorkbookPart sourceWorkbookPart, WorksheetPart sourceWorksheetPart, Cell sourceCell, Cell targetCell, WorksheetPart targetWorksheetPart)
        {
            //get Celltext, 
            //create Celltext (replace stuff in cell content)
            //set results                

            string cellText = null;
            var containsRef = false;

            var type = sourceCell.DataType == null ? CellValues.Number : sourceCell.DataType.Value;
            if (type.Equals(CellValues.InlineString) || type.Equals(CellValues.String))
            {
                // A cell is an image cell when its template text contains "$image". Its
                // substituted text is then used as a file path.
                containsRef = sourceCell.InnerText.Contains("$image");
                cellText = ReplaceCellText(sourceCell.InnerText, dataNode);
            }
            else if (type.Equals(CellValues.SharedString))
            {
                var value = sourceCell.CellValue.InnerText;
                SharedStringTablePart part = sourceWorkbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                if (part != null)
                {
                    value = part.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
                }
                containsRef = value.Contains("$image"); //Only images are handles as such, at the moment
                cellText = ReplaceCellText(value, dataNode);
            }

            if (cellText != null)
            {
                // The image is inserted only when the substituted path exists; otherwise the path
                // stays in the cell as plain text.
                if (containsRef && File.Exists(cellText))
                {
                    uint columnIndex = GetColumnIndexFromColumnName(GetColumnName(targetCell.CellReference));
                    var columnWidth = GetColumnWidthInPixels(_resultXls, targetWorksheetPart, columnIndex);
                    if (IsCellMerged(sourceCell.CellReference, sourceWorksheetPart, out bool contentCell, out string mergeCellReferenceRange))
                    {
                        //await merge cells => calculate sum of merged column
                        uint leftCellNumber = GetColumnIndexFromColumnName(GetColumnName(GetRangeStart(mergeCellReferenceRange)));
                        uint rightCellNumber = GetColumnIndexFromColumnName(GetColumnName(GetRangeEnd(mergeCellReferenceRange)));
                        //overwrite predefined with in pixels ...
                        columnWidth = 0;
                        for (uint i = leftCellNumber; i <= rightCellNumber; i++)
                        {
                            columnWidth += GetColumnWidthInPixels(_resultXls, targetWorksheetPart, i);
                        }
                    }

                    // The width limit is the column's pixel width, or the sum of the merged
                    // columns. A height of 0 lets the row grow, and the image is offset 1 EMU from
                    // the cell corner.
                    InsertImage(targetWorksheetPart, cellText, columnIndex, GetRowIndex(targetCell.CellReference), columnWidth, 0, 1, 1);
                    cellText = "";//makes no sense to output name of image in file...

                }

                InsertCellValueSetDataType(targetCell, cellText);
            }
        }

        /// <summary>
        /// Inserts value in a cell and determines style according to cellcontent
        /// </summary>
        /// <param name="targetCell"></param>
        /// <param name="newCellText"></param>
        private void InsertCellValueSetDataType(Cell targetCell, string newCellText)
        {
            bool isNumberWithoutLeadingZeros = IsNumberWithoutLeadingZeros(newCellText);

            // new cellvalue-text is actually not 0.19a or "a0.15" or something like that, but a whole number like "3" or "5.701" or  we found a $var that's numeric value will fit into
            bool isTargetCellTypeNull = targetCell.DataType == null;
            bool isTargetCellTypeNumber = targetCell.DataType != null && (CellValues)targetCell.DataType == CellValues.Number;
            bool styleIndexIsNumber = CellHasNumberFormatStyle(targetCell);

            // A numeric-looking text becomes a number when the cell is untyped or has a numeric
            // style. A cell already typed Number always receives the text as a number, even when
            // that text is not numeric.
            if ((isNumberWithoutLeadingZeros && isTargetCellTypeNull) || isTargetCellTypeNumber || (isNumberWithoutLeadingZeros && styleIndexIsNumber))
            {
                //replace with string value as double type.
                CellValue cellValue = new CellValue(newCellText);
                targetCell.CellValue = cellValue;
                if (isTargetCellTypeNull || !isTargetCellTypeNumber)
                {
                    //type the newly inserted value as number
                    targetCell.DataType = CellValues.Number;
                }
            }
            else if (useSharedString)
            {
                // Insert SharedString CellValue 
                int stringIndex = InsertSharedStringItem(newCellText, GetSharedStringTablePart());
                CellValue cellValue = new CellValue(stringIndex.ToString());
                targetCell.CellValue = cellValue;
                // The type is always set to SharedString, since the value now holds a
                // shared-string index.
                targetCell.DataType = CellValues.SharedString;
            }
            else
            {
                // Insert String CellValue                 
                targetCell.DataType = CellValues.InlineString;
                targetCell.Append(new InlineString() { Text = new Text(newCellText) });
            }
        }

        /// <summary>
        /// Determines whether the given cell has a numberformatstyle. Integer or double is marked as styles, strings or timestamps are not
        /// </summary>
        /// <param name="targetCell"></param>
        /// <returns></returns>
        private bool CellHasNumberFormatStyle(Cell targetCell)
        {
            bool styleIndexIsNumber = false;
            if (targetCell.StyleIndex != null && targetCell.StyleIndex.HasValue)
            {
                WorkbookStylesPart wbsp = GetWorkbookStylesPart(_resultXls);
                OpenXmlElement xe = wbsp.Stylesheet.CellFormats.ElementAt((int)targetCell.StyleIndex.Value);
                if (xe.GetType() != typeof(CellFormat))
                {
                    throw new FormatException("No CellFormat element at index. Style possibly incorrect");
                }
                CellFormat cf = (CellFormat)xe;
                if (cf.ApplyNumberFormat != null && cf.ApplyNumberFormat.HasValue && cf.ApplyNumberFormat.Value)
                {
                    //Have a look at http://msdn.microsoft.com/en-us/library/documentformat.openxml.spreadsheet.cellformat.numberformatid.aspx
                    UInt32Value[] in_values = new UInt32Value[]{
                        1, //0
                        2, //0.00
                        3, //#,##0
                        4, //#,##0.00
                        9, //0%
                        10, //0.00%
                        11, //0.00E+00
                        12, //# ?/?
                        13, //# ??/??
                        37, //#,##0 ;(#,##0)
                        38, //#,##0 ;[Red](#,##0)
                        39, //#,##0.00;(#,##0.00)
                        40, //#,##0.00;[Red](#,##0.00)
                        48 //##0.0E+0
                        };


                    // The built-in ids listed are the numeric formats; date and time ids are left
                    // out, so those cells keep text values.
                    if (in_values.Contains(cf.NumberFormatId, new UInt32ValueNumberingFormatIdEqualityComparer()))
                    {
                        //0 | General
                        //1 | 0
                        //2 | 0.00
                        //3 | #,##0
                        //4 | #,##0.00
                        //5 | $#,##0_);($#,##0)
                        //6 | $#,##0_);[Red]($#,##0)
                        //7 | $#,##0.00;($#,##0.00)
                        //8 | $#,##0.00;[Red]($#,##0.00)
                        //9 | 0%
                        //10 | 0.00%
                        //11 | 0.00E+00
                        //12 | # ?/?
                        //13 | # ??/??
                        //14 | mm-dd-yy
                        //15 | d-mmm-yy
                        //16 | d-mmm
                        //17 | mmm-yy
                        //18 | h:mm AM/PM
                        //19 | h:mm:ss AM/PM
                        //20 | h:mm
                        //21 | h:mm:ss
                        //22 | m/d/yy h:mm

                        //refer: http://schema.partcommunity.com/open_xml_schema/(_2006_final)/dml-main.xsd/t_ST_TextFontSize.htm  docx-documentation                     
                        //Excel number format built-in ids

                        styleIndexIsNumber = true;
                    }
                    else
                    {
                        NumberingFormat nf = null;
                        if (wbsp.Stylesheet.NumberingFormats != null)
                        {
                            nf = wbsp.Stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.Value == cf.NumberFormatId.Value).FirstOrDefault();
                        }
                        if (nf != null)
                        {
                            string nfString = nf.FormatCode;
                            //if vice versa (there is a format (d/MM.y) that does not contain one of those letters, its not a number, that cant be
                            if (nfString.Contains('0') || nfString.Contains('#') || nfString.Contains('?'))
                            {
                                //688- "[$€-1]#,##0.00;([$€1]#,##0.00)" describes a currency style 9.95-
                                styleIndexIsNumber = true;
                            }
                        }
                    }
                }
            }

            return styleIndexIsNumber;
        }

        /// <summary>
        /// Checks whether string can be parsed into a neccessary representible number, which is:
        /// - "134",
        /// - not "0123"
        /// - "-13.14"
        /// - "+1.01"
        /// -  not "+.1234"
        /// </summary>
        /// <param name="newCellText"></param>
        /// <returns>true or false</returns>
        public static bool IsNumberWithoutLeadingZeros(string newCellText)
        {
            bool result = double.TryParse(newCellText,
            // ReSharper disable once RedundantNameQualifier
            System.Globalization.NumberStyles.AllowLeadingWhite |
                    // ReSharper disable once RedundantNameQualifier
                    System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowLeadingSign |
                    // ReSharper disable once RedundantNameQualifier
                    System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture,
                out double result2);
            string unsignedText = newCellText.Trim().Trim("+-".ToCharArray());
            // A leading zero is rejected unless it stands alone or is directly followed by the
            // decimal point: "0123" is rejected, while "0" and "0.5" are accepted. Signs and outer
            // whitespace are stripped before the check.
            bool containsBadCharacters = unsignedText.StartsWith("0") && unsignedText.Length > 1 && !unsignedText.IndexOf(".").Equals(1);
            return result && !containsBadCharacters;
        }

        private void CopyCellContents(Cell source, ref Cell target, CellValue value, CellValues dataType, String cellReference)
        {
            //Content
            if (value != null)
            {
                target.CellValue = value;
                target.DataType = dataType;
            }
            else if (source.CellValue != null)
            {
                //copy .. operator = is not overloaded by openxml - element
                target.CellValue = new CellValue(source.CellValue.InnerXml);
                target.DataType = source.DataType;
            }
            else//must be a cell with formula
            {
                target.CellValue = null;
                target.DataType = null;
            }

            //Reference int
            if (cellReference != null)
            {
                target.CellReference = cellReference;
            }
            else
            {
                target.CellReference = source.CellReference;
            }

            //set formula
            if (source.CellFormula != null)
            {
                // Only references to the source row itself are rewritten to the target row; other
                // references in the formula stay as they are.
                target.CellFormula = AdjustFormulaCellReferenceLine(source.CellFormula, source.CellReference, cellReference);
            }
            //set inline string - xlsx or mix xlsx/xls only supports inlinestrings...
            if (source.InlineString != null)
            {
                target.InlineString = (InlineString)source.InlineString.CloneNode(true);
                target.DataType = CellValues.InlineString;
            }

            //set option style- index
            if (source.StyleIndex != null)
            {
                target.StyleIndex = source.StyleIndex;
            }
        }

        /// <summary>
        /// Method to adjust formulalinenumber to new lineNumber
        /// </summary>
        /// <param name="sourceCellFormula"></param>
        /// <param name="oldCellReference"></param>
        /// <param name="newCellReference"></param>
        /// <returns></returns>
        private CellFormula AdjustFormulaCellReferenceLine(CellFormula sourceCellFormula, StringValue oldCellReference, StringValue newCellReference)
        {
            // The clone keeps the formula's attributes, and only the text is replaced.
            CellFormula cf = (CellFormula)sourceCellFormula.CloneNode(true);

            //fetch sourceline from current cell
            _swapFormulaLineNumber_oldLineNumber = GetRowIndex(oldCellReference);

            //inserti targetline to swap into master function
            _swapFormulaLineNumber_newLineNumber = GetRowIndex(newCellReference);

            string textWithAdjustedReferenceLines = _regexCellReference.Replace(sourceCellFormula.Text, new MatchEvaluator(_swapFormulaLineNumber));

            cf.Text = textWithAdjustedReferenceLines;

            return cf;
        }

        /// <summary>
        /// callbackmethod used by regex
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        private string _swapFormulaLineNumber(Match match)
        {
            uint cellRowIndex = GetRowIndex(match.Value);
            // These fields are shared by both regex callbacks, so AdjustFormulaCellReferenceLine
            // must set them before each Replace call.
            if (cellRowIndex == _swapFormulaLineNumber_oldLineNumber)
            {
                _removeCalculationChain = true; //because cell references were manipulated, calculation chain is obsolete (works also without removing the file)
                return match.Value.Replace(cellRowIndex.ToString(), _swapFormulaLineNumber_newLineNumber.ToString());
            }
            return match.Value;
        }

        public ExcelFeed(string templateXlsFilename, string resultXlsFilename)
        {
            this.templateXlsFilename = templateXlsFilename;
            this.resultXlsFilename = resultXlsFilename;
            // The result starts as a byte copy of the template, and the template is then opened
            // read-only as the row source.
            File.Copy(templateXlsFilename, resultXlsFilename, true);
            _template = SpreadsheetDocument.Open(templateXlsFilename, false);
            _resultXls = SpreadsheetDocument.Open(resultXlsFilename, true);
            if (!useSharedString)
            {
                ExcelHelper.ClearSharedStringTable(_resultXls);
            }
        }

        /// <summary>
        /// create an excelfile from scratch
        /// </summary>
        /// <param name="resultXlsFilename"></param>
        public ExcelFeed(string resultXlsFilename)
        {
            this.templateXlsFilename = "";
            this.resultXlsFilename = resultXlsFilename;
            if (File.Exists(resultXlsFilename))
            {
                _resultXls = SpreadsheetDocument.Open(resultXlsFilename, true);
            }
            else
            {
                _resultXls = SpreadsheetDocument.Create(resultXlsFilename, SpreadsheetDocumentType.Workbook, true);
            }
        }

        /// <summary>
        /// Inserts a row with actual values otherwise as keys "$var" into a Worksheet 
        /// Do NOT uses the Intersected region (rows are simply intersected at bottom
        /// and overwrites the excel template)
        /// use tempalted version with care.
        /// </summary>
        /// <param name="worksheetPart"></param>
        /// <param name="rowNumber"></param>
        /// <param name="values"></param>
        public void InsertRowUnformatted(WorksheetPart worksheetPart, uint rowNumber, List<string> values)
        {
            uint i = 1;
            foreach (string value in values)
            {
                Cell cell = GetCellInWorksheet(GetColumnNameFromColumnIndex(i++), rowNumber, worksheetPart);
                InsertCellValueSetDataType(cell, value);
            }
        }

        private class UInt32ValueNumberingFormatIdEqualityComparer : IEqualityComparer<UInt32Value>
        {
            public bool Equals(UInt32Value v1, UInt32Value v2)
            {
                // Comparison is by numeric value, so the built-in list above matches any
                // UInt32Value with the same id.
                return v1.Value == v2.Value;
            }

            public int GetHashCode(UInt32Value v)
            {
                // GetHashCode is not value-based, but Enumerable.Contains with a comparer calls
                // only Equals.
                return v.GetHashCode();
            }
        }
    }
}
