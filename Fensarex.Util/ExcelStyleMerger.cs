/*
 * Rewrites the style indexes of cells, rows and columns taken from one workbook so that they point
 * at equivalent formats in a base stylesheet, adding formats there when none matches. Each Merge
 * method hands its source index to FindOrCreateCellFormatIndex, which compares the source
 * CellFormat with every base CellFormat by resolved content rather than by index. When nothing
 * matches, the font, fill, border and number format are each found or appended in the base first,
 * and then a new CellFormat that points at them is appended. The base stylesheet is the only
 * shared state. It grows across calls, so later merges reuse entries that earlier merges added.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Fensarex.Util
{
    class ExcelStyleMerger
    {
        /// <summary>
        /// The base stylesheet that every merge searches and appends to. It is the caller's own
        /// object, so its Fonts, Fills, Borders, NumberingFormats and CellFormats change in place.
        /// </summary>
        private Stylesheet _stylesheet;

        /// <summary>
        /// Only the reference is stored, and no collection is created here. The base must already
        /// hold Fonts, Fills, Borders and CellFormats, because the find-or-create methods enumerate
        /// and append to them without null checks.
        /// </summary>
        public ExcelStyleMerger(Stylesheet stylesheetBase)
        {
            _stylesheet = stylesheetBase;
        }

        /// <summary>
        /// Merges the style of a cell with the stylesheet. New font, border, fill, etc, will be added to the stylesheet, if needed.
        /// </summary>
        public bool MergeCellStyle(Cell cell, Stylesheet cellStylesheet)
        {
            // The cell must have a style index. Its Value is read and cast without a null check,
            // so a cell with no style attribute throws here.
            var srcStyleIndex = (int)cell.StyleIndex.Value;
            var properIndex = FindOrCreateCellFormatIndex(cellStylesheet, srcStyleIndex);
            // The existing attribute object is given the new value, so the cell now refers to a
            // CellFormat in the base stylesheet. The return value is always true, and failures
            // surface as exceptions.
            cell.StyleIndex.Value = (uint)properIndex;

            return true;
        }

        /// <summary>
        /// Follows the same steps as MergeCellStyle for a row's style index, which must also be
        /// present.
        /// </summary>
        public bool MergeRowStyle(Row row, Stylesheet rowStylesheet)
        {
            var srcStyleIndex = (int)row.StyleIndex.Value;
            var properIndex = FindOrCreateCellFormatIndex(rowStylesheet, srcStyleIndex);
            row.StyleIndex.Value = (uint)properIndex;
            return true;
        }

        /// <summary>
        /// For a column the style index is held in the Style attribute rather than StyleIndex, and
        /// it must be set.
        /// </summary>
        public bool MergeColumnStyle(Column column, Stylesheet columnStylesheet)
        {
            var srcStyleIndex = (int)column.Style.Value;
            var properIndex = FindOrCreateCellFormatIndex(columnStylesheet, srcStyleIndex);
            column.Style.Value = (uint)properIndex;
            return true;
        }

        /// <summary>
        /// Returns the position of a base CellFormat whose content equals the source format at
        /// styleIndex, and creates one when none exists. Positions are zero-based child positions
        /// in CellFormats, which is how a style index addresses a cell format.
        /// </summary>
        private int FindOrCreateCellFormatIndex(Stylesheet cellStylesheet, int styleIndex)
        {
            var destIndex = -1;
            // ElementAt throws when the index is past the last child. A child that exists but is
            // not a CellFormat raises the FormatException below instead.
            if (cellStylesheet.CellFormats.ElementAt(styleIndex).GetType() != typeof(CellFormat))
            {
                throw new FormatException("No CellFormat element at index. Style possibly incorrect");
            }
            var cellFormat = (CellFormat)cellStylesheet.CellFormats.ElementAt(styleIndex);

            // Counts positions during the scan. After the loop it holds the index of the last base
            // CellFormat, or -1 when CellFormats is empty.
            var highestIndexWb2 = -1;
            var formatSheet1 = _stylesheet;

            // The loop has no break, so when several base formats match, the last one wins.
            foreach (var element in _stylesheet.CellFormats)
            {
                // Each child is cast to CellFormat, so the base collection must hold only
                // CellFormat elements.
                var cf = (CellFormat)element;
                ++highestIndexWb2;

                if (CellFormatAreEqual(cellStylesheet, cellFormat, formatSheet1, cf))
                {
                    if (highestIndexWb2 < 0)
                    {
                        throw new IndexOutOfRangeException("StyleIndex less than 0!");
                    }

                    destIndex = highestIndexWb2;
                }
            }

            // No equal format exists. The parts are resolved first because each one may append to
            // a base collection, and the new CellFormat needs their final positions.
            if (destIndex < 0)
            {
                var fontIndex = FindOrCreateFontIndex(cellStylesheet, cellFormat);
                var fillIndex = FindOrCreateFillIndex(cellStylesheet, cellFormat);
                var borderIndex = FindOrCreateBorderIndex(cellStylesheet, cellFormat);
                var numberingFormatIndex = FindOrCreateNumberingFormatIndex(cellStylesheet, cellFormat);

                // The new format goes after the last existing one. For example, with four base
                // formats the scan leaves 3, this step gives 4, and Count becomes 5.
                ++highestIndexWb2;
                var cellFormats = _stylesheet.CellFormats;
                // FormatId is fixed at 0, so the new format refers to the base's first cell style
                // format rather than the source's own. Alignment and protection are deep-cloned so
                // that the source elements stay in the source stylesheet.
                var targetCellFormat = new CellFormat
                {
                    FontId = new UInt32Value((uint)(fontIndex < 0 ? 0 : fontIndex)),
                    FillId = new UInt32Value((uint)(fillIndex < 0 ? 0 : fillIndex)),
                    BorderId = new UInt32Value((uint)(borderIndex < 0 ? 0 : borderIndex)),
                    NumberFormatId = new UInt32Value((uint)(numberingFormatIndex < 0 ? 0 : numberingFormatIndex)),
                    FormatId = new UInt32Value(0U),

                    Alignment = (Alignment)(cellFormat.Alignment==null? null : cellFormat.Alignment.CloneNode(true)),
                    ApplyAlignment = cellFormat.ApplyAlignment?? null,
                    ApplyBorder = cellFormat.ApplyBorder?? null,
                    ApplyFill = cellFormat.ApplyFill?? null,
                    ApplyFont = cellFormat.ApplyFont?? null,
                    ApplyNumberFormat = cellFormat.ApplyNumberFormat?? null,
                    ApplyProtection = cellFormat.ApplyProtection?? null,
                    PivotButton = cellFormat.PivotButton?? null,
                    Protection = (Protection)(cellFormat.Protection==null? null : cellFormat.Protection.CloneNode(true)),
                    QuotePrefix = cellFormat.QuotePrefix?? null
                };
                cellFormats.AppendChild(targetCellFormat);

                // Count is rewritten to the new child total so that it matches the number of
                // formats.
                _stylesheet.CellFormats.Count = (UInt32Value)(uint)(highestIndexWb2 + 1);
                // Saving happens only on this path. The font, fill, border and number format
                // entries added above are children of the same stylesheet, so they are written
                // along with it.
                _stylesheet.Save();

                destIndex = highestIndexWb2;
            }

            return destIndex;
        }

        /// <summary>
        /// Returns the index of the first base Font whose children match the source font, and
        /// appends a clone when none matches. A missing FontId means font 0. A missing Fonts
        /// collection or an index past the end leaves srcFont null.
        /// </summary>
        private int FindOrCreateFontIndex(Stylesheet cellStylesheet, CellFormat cellFormat)
        {
            int destIndex = -1;
            var srcFontIndex = cellFormat.FontId != null ? (int)cellFormat.FontId.Value : 0;
            var srcFont = cellStylesheet.Fonts != null ? cellStylesheet.Fonts.ElementAtOrDefault(srcFontIndex) as Font : null;

            int dstIndex = -1;
            // The scan breaks at the first match, unlike the cell format scan, so the lowest equal
            // index is used.
            foreach (var element in _stylesheet.Fonts)
            {
                ++dstIndex;
                if (FontsAreEqual(element as Font, srcFont))
                {
                    destIndex = dstIndex;
                    break;
                }
            }

            if (destIndex < 0)
            {
                // After a full scan without a match, dstIndex is the last position, so one more
                // gives the index of the appended font. For example, with fonts at 0 to 2 and no
                // match, the new font goes to index 3 and Count is set to 4.
                ++dstIndex;
                destIndex = dstIndex;
                // Cloning leaves the source font in its own stylesheet. This step needs srcFont to
                // be non-null. It also needs a count attribute on the base Fonts, because its
                // Value is assigned directly.
                _stylesheet.Fonts.AppendChild(srcFont.CloneNode(true));
                _stylesheet.Fonts.Count.Value = (uint)(dstIndex + 1);
            }

            return destIndex;
        }

        /// <summary>
        /// Uses the same find-or-append steps as fonts, applied to fills through FillId. A missing
        /// FillId means fill 0.
        /// </summary>
        private int FindOrCreateFillIndex(Stylesheet cellStylesheet, CellFormat cellFormat)
        {
            int destIndex = -1;
            var srcFillIndex = cellFormat.FillId != null ? (int)cellFormat.FillId.Value : 0;
            var srcFill = cellStylesheet.Fills != null ? cellStylesheet.Fills.ElementAtOrDefault(srcFillIndex) as Fill : null;

            int dstIndex = -1;
            foreach (var element in _stylesheet.Fills)
            {
                ++dstIndex;
                if (FillsAreEqual(element as Fill, srcFill))
                {
                    destIndex = dstIndex;
                    break;
                }
            }

            if (destIndex < 0)
            {
                ++dstIndex;
                destIndex = dstIndex;
                // As with fonts, the source fill must exist and the base Fills needs a count
                // attribute.
                _stylesheet.Fills.AppendChild(srcFill.CloneNode(true));
                _stylesheet.Fills.Count.Value = (uint)(dstIndex + 1);
            }

            return destIndex;
        }

        /// <summary>
        /// Uses the same find-or-append steps for borders through BorderId. A missing BorderId
        /// means border 0.
        /// </summary>
        private int FindOrCreateBorderIndex(Stylesheet cellStylesheet, CellFormat cellFormat)
        {
            int destIndex = -1;
            var srcBorderIndex = cellFormat.BorderId != null ? (int)cellFormat.BorderId.Value : 0;
            var srcBorder = cellStylesheet.Borders != null ? cellStylesheet.Borders.ElementAtOrDefault(srcBorderIndex) as Border : null;

            int dstIndex = -1;
            foreach (var element in _stylesheet.Borders)
            {
                ++dstIndex;
                if (BordersAreEqual(element as Border, srcBorder))
                {
                    destIndex = dstIndex;
                    break;
                }
            }

            if (destIndex < 0)
            {
                ++dstIndex;
                destIndex = dstIndex;
                // Needs an existing source border and a count attribute on the base Borders.
                _stylesheet.Borders.AppendChild(srcBorder.CloneNode(true));
                _stylesheet.Borders.Count.Value = (uint)(dstIndex + 1);
            }

            return destIndex;
        }

        /// <summary>
        /// Returns a number format id, not a position, because number formats are addressed by
        /// NumberFormatId. A base custom format with the same format code is reused. A source id
        /// with no custom entry in the source is passed through. A custom source format with no
        /// match is copied under a new id.
        /// </summary>
        private int FindOrCreateNumberingFormatIndex(Stylesheet cellStylesheet, CellFormat cellFormat)
        {
            int destIndex = -1;
            // Holds the highest id seen in the base list and is used to choose a fresh id. It
            // covers the whole list only when the loop ends without a match.
            int dstHighestId = -1;
            var srcNumberingId = (uint)(cellFormat.NumberFormatId != null ? (int)cellFormat.NumberFormatId.Value : 0);

            if (_stylesheet.NumberingFormats != null)
            {
                foreach (var element in _stylesheet.NumberingFormats)
                {
                    dstHighestId = Math.Max(dstHighestId, (int)((NumberingFormat)element).NumberFormatId.Value);
                    // Each base entry is compared by format code through NumberingFormatsAreEqual.
                    // A source id below 164 matches only a base entry with the same id.
                    if (NumberingFormatsAreEqual(((NumberingFormat)element).NumberFormatId.Value, _stylesheet, srcNumberingId, cellStylesheet))
                    {
                        destIndex = (int)((NumberingFormat)element).NumberFormatId.Value;
                        break;
                    }
                }
            }

            if (destIndex < 0)
            {
                var srcNumberingFormat = (NumberingFormat)null;
                // With no match in the base, the source id is looked up in the source stylesheet's
                // own custom list.
                if (cellStylesheet.NumberingFormats != null)
                {
                    srcNumberingFormat = cellStylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.Value == srcNumberingId).FirstOrDefault();
                }

                // No source entry carries this id, so the id is used unchanged and nothing is
                // added to the base.
                if (srcNumberingFormat == null)
                {
                    destIndex = (int)srcNumberingId;
                }
                else
                {
                    // Custom number format ids start at 165 here, and ids below 164 are treated as
                    // built-in. The new id is one past the highest id seen, but never below 165.
                    // For example, existing ids 166 and 170 give 171, and no custom formats give
                    // 165. This branch runs only when the scan above found no match, so every base
                    // entry has been counted.
                    dstHighestId = Math.Max(dstHighestId + 1, 165);
                    destIndex = dstHighestId;

                    if (_stylesheet.NumberingFormats == null)
                    {
                        _stylesheet.NumberingFormats = new NumberingFormats();
                    }

                    // The clone gets the fresh id so that it cannot collide with any existing base
                    // id.
                    var clone = (NumberingFormat)srcNumberingFormat.CloneNode(true);
                    clone.NumberFormatId = (uint)dstHighestId;
                    _stylesheet.NumberingFormats.AppendChild(clone);

                    // A NumberingFormats element created just above has no count attribute, so one
                    // is created before it is set.
                    if (_stylesheet.NumberingFormats.Count == null)
                    {
                        _stylesheet.NumberingFormats.Count = new UInt32Value();
                    }

                    // Count is recomputed by counting children rather than by incrementing, so it
                    // is correct whether or not the collection is new. For example, two existing
                    // entries plus the clone give 3.
                    _stylesheet.NumberingFormats.Count.Value = 0;
                    foreach (var element in _stylesheet.NumberingFormats)
                    {
                        ++_stylesheet.NumberingFormats.Count.Value;
                    }
                }
            }

            return destIndex;
        }


        #region Compare Util
        /// <summary>
        /// Resolves each format's font, fill, border and number format through its own stylesheet
        /// and compares them by content. It then compares alignment, the apply flags, pivot button,
        /// protection and quote prefix. The raw font, fill and border indexes are not compared, so
        /// formats from different workbooks can match.
        /// </summary>
        private bool CellFormatAreEqual(Stylesheet stylesheet1, CellFormat cellFormat1, Stylesheet stylesheet2, CellFormat cellFormat2)
        {
            if (cellFormat1 == null && cellFormat2 == null)
            {
                return true;
            }

            if (cellFormat1 == null || cellFormat2 == null)
            {
                return false;
            }

            bool result = true;

            //font from stylesheet1
            int fontIndex1 = cellFormat1.FontId != null ? (int)cellFormat1.FontId.Value : 0;
            // A missing FontId defaults to index 0. A missing Fonts collection or an out-of-range
            // index gives null, and two nulls compare equal.
            Font font1 = null;
            if (stylesheet1.Fonts != null)
            {
                font1 = stylesheet1.Fonts.Elements<Font>().ElementAtOrDefault(fontIndex1);
            }

            //fill from stylesheet1
            int fillIndex1 = cellFormat1.FillId != null ? (int)cellFormat1.FillId.Value : 0;
            Fill fill1 = null;
            if (stylesheet1.Fills != null)
            {
                fill1 = stylesheet1.Fills.Elements<Fill>().ElementAtOrDefault(fillIndex1);
            }

            //border from stylesheet1
            int borderIndex1 = cellFormat1.BorderId != null ? (int)cellFormat1.BorderId.Value : 0;
            Border border1 = null;
            if (stylesheet1.Borders != null)
            {
                border1 = stylesheet1.Borders.Elements<Border>().ElementAtOrDefault(borderIndex1);
            }

            // Number formats are kept as ids here, and NumberingFormatsAreEqual resolves custom
            // ids against each stylesheet.
            uint numberingId1 = (uint)(cellFormat1.NumberFormatId != null ? (int)cellFormat1.NumberFormatId.Value : 0);

            int cellStyleFormatIndex1 = cellFormat1.FormatId != null ? (int)cellFormat1.FormatId.Value : -1;
            if (stylesheet1.CellStyleFormats != null && cellStyleFormatIndex1 != -1)
            {
                var cellStyleFormat1 = (CellFormat)stylesheet1.CellStyleFormats.ElementAtOrDefault(cellStyleFormatIndex1);
            }

            //font from stylesheet2
            int fontIndex2 = cellFormat2.FontId != null ? (int)cellFormat2.FontId.Value : 0;
            Font font2 = null;
            if (stylesheet2.Fonts != null)
            {
                font2 = stylesheet2.Fonts.ElementAtOrDefault(fontIndex2) as Font;
            }

            //fill from stylesheet2
            int fillIndex2 = cellFormat2.FillId != null ? (int)cellFormat2.FillId.Value : 0;
            Fill fill2 = null;
            if (stylesheet2.Fills != null)
            {
                fill2 = stylesheet2.Fills.ElementAtOrDefault(fillIndex2) as Fill;
            }

            //border from stylesheet2
            int borderIndex2 = cellFormat2.BorderId != null ? (int)cellFormat2.BorderId.Value : 0;
            Border border2 = null;
            if (stylesheet2.Borders != null)
            {
                border2 = stylesheet2.Borders.ElementAtOrDefault(borderIndex2) as Border;
            }

            uint numberingId2 = (uint)(cellFormat2.NumberFormatId != null ? (int)cellFormat2.NumberFormatId.Value : 0);

            int cellStyleFormatIndex2 = cellFormat2.FormatId != null ? (int)cellFormat2.FormatId.Value : -1;
            if (stylesheet2.CellStyleFormats != null && cellStyleFormatIndex2 != -1)
            {
                var cellStyleFormat2 = (CellFormat)stylesheet2.CellStyleFormats.ElementAtOrDefault(cellStyleFormatIndex2);
            }

            // Every check runs, and any mismatch makes the result false, so the order of the
            // checks does not affect the outcome.
            if (!FontsAreEqual(font2, font1))
            {
                result = false;
            }

            if (!FillsAreEqual(fill2, fill1))
            {
                result = false;
            }

            if (!BordersAreEqual(border2, border1))
            {
                result = false;
            }

            if (!NumberingFormatsAreEqual(numberingId2, stylesheet2, numberingId1, stylesheet1))
            {
                result = false;
            }

            // Alignment is compared attribute by attribute, not by its XML.
            if (!AreEqual(cellFormat2.Alignment, cellFormat1.Alignment))
            {
                result = false;
            }

            // Apply flags are compared by presence as well as by value, so an absent flag differs
            // from an explicit false.
            if (!AreEqual(cellFormat2.ApplyAlignment, cellFormat1.ApplyAlignment))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.ApplyBorder, cellFormat1.ApplyBorder))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.ApplyFill, cellFormat1.ApplyFill))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.ApplyFont, cellFormat1.ApplyFont))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.ApplyNumberFormat, cellFormat1.ApplyNumberFormat))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.ApplyProtection, cellFormat1.ApplyProtection))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.PivotButton, cellFormat1.PivotButton))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.Protection, cellFormat1.Protection))
            {
                result = false;
            }

            if (!AreEqual(cellFormat2.QuotePrefix, cellFormat1.QuotePrefix))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Two protections match when Hidden and Locked both match by presence and value.
        /// </summary>
        private bool AreEqual(Protection p1, Protection p2)
        {
            if (p1 == null && p2 == null)
            {
                return true;
            }

            if (p1 == null || p2 == null)
            {
                return false;
            }

            if (!AreEqual(p1.Hidden, p2.Hidden))
            {
                return false;
            }

            if (!AreEqual(p1.Locked, p2.Locked))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both null counts as equal, exactly one null counts as different, and otherwise the
        /// boolean values are compared. The same null rule opens every AreEqual overload.
        /// </summary>
        internal static bool AreEqual(BooleanValue b1, BooleanValue b2)
        {
            if (b1 == null && b2 == null)
            {
                return true;
            }

            if (b1 == null || b2 == null)
            {
                return false;
            }

            return b1.Value == b2.Value;
        }

        internal static bool AreEqual(UInt32Value u1, UInt32Value u2)
        {
            if (u1 == null && u2 == null)
            {
                return true;
            }

            if (u1 == null || u2 == null)
            {
                return false;
            }

            return u1.Value == u2.Value;
        }

        /// <summary>
        /// Horizontal and Vertical are enum values compared with object.Equals, which also treats
        /// two nulls as equal. The other attributes go through the typed overloads.
        /// </summary>
        internal static bool AreEqual(Alignment a1, Alignment a2)
        {
            if (a1 == null && a2 == null)
            {
                return true;
            }

            if (a1 == null || a2 == null)
            {
                return false;
            }

            if (!object.Equals(a1.Horizontal, a2.Horizontal))
            {
                return false;
            }

            if (!AreEqual(a1.Indent, a2.Indent))
            {
                return false;
            }

            if (!AreEqual(a1.JustifyLastLine, a2.JustifyLastLine))
            {
                return false;
            }

            if (!AreEqual(a1.MergeCell, a2.MergeCell))
            {
                return false;
            }

            if (!AreEqual(a1.ReadingOrder, a2.ReadingOrder))
            {
                return false;
            }

            if (!AreEqual(a1.RelativeIndent, a2.RelativeIndent))
            {
                return false;
            }

            if (!AreEqual(a1.ShrinkToFit, a2.ShrinkToFit))
            {
                return false;
            }

            if (!AreEqual(a1.TextRotation, a2.TextRotation))
            {
                return false;
            }

            if (!object.Equals(a1.Vertical, a2.Vertical))
            {
                return false;
            }

            if (!AreEqual(a1.WrapText, a2.WrapText))
            {
                return false;
            }

            return true;
        }

        private static bool AreEqual(Int32Value i1, Int32Value i2)
        {
            if (i1 == null && i2 == null)
            {
                return true;
            }

            if (i1 == null || i2 == null)
            {
                return false;
            }

            return i1.Value == i2.Value;
        }

        /// <summary>
        /// Compares the strings with ordinal ==, so differences in case or whitespace make the
        /// values unequal.
        /// </summary>
        public static bool AreEqual(StringValue s1, StringValue s2)
        {
            if (s1 == null && s2 == null)
            {
                return true;
            }

            if (s1 == null || s2 == null)
            {
                return false;
            }

            return s1.Value == s2.Value;
        }

        /// <summary>
        /// Fonts, fills and borders are compared by their child elements only. Attributes on the
        /// Font, Fill or Border element itself do not take part.
        /// </summary>
        internal static bool FontsAreEqual(Font font1, Font font2)
        {
            if (font1 == null && font2 == null)
            {
                return true;
            }

            if (font1 == null || font2 == null)
            {
                return false;
            }

            return ChildrenAreEqual(font1, font2);
        }

        public static bool FillsAreEqual(Fill obj1, Fill obj2)
        {
            if (obj1 == null && obj2 == null)
            {
                return true;
            }

            if (obj1 == null || obj2 == null)
            {
                return false;
            }

            return ChildrenAreEqual(obj1, obj2);
        }

        public static bool BordersAreEqual(Border obj1, Border obj2)
        {
            if (obj1 == null && obj2 == null)
            {
                return true;
            }

            if (obj1 == null || obj2 == null)
            {
                return false;
            }

            return ChildrenAreEqual(obj1, obj2);
        }

        /// <summary>
        /// Treats the two child lists as sets of OuterXml strings, so each child must have a child
        /// with identical XML on the other side. Order and repeats are ignored, so children A, A, B
        /// equal children B, A. Two elements with no children are equal.
        /// </summary>
        static bool ChildrenAreEqual(OpenXmlElement obj1, OpenXmlElement obj2)
        {
            foreach (var element1 in obj1.ChildElements)
            {
                bool found = false;
                foreach (var element2 in obj2.ChildElements)
                {
                    if (element1.OuterXml == element2.OuterXml)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return false;
                }
            }

            // The reverse pass catches children that exist only in obj2, which the first pass
            // cannot detect.
            foreach (var element1 in obj2.ChildElements)
            {
                bool found = false;
                foreach (var element2 in obj1.ChildElements)
                {
                    if (element1.OuterXml == element2.OuterXml)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Custom ids are looked up in their own stylesheets. Equal ids in different workbooks can
        /// therefore name different formats, and different ids can match.
        /// </summary>
        public static bool NumberingFormatsAreEqual(uint numberingFormatId1, Stylesheet stylesheet1, uint numberingFormatId2, Stylesheet stylesheet2)
        {
            // Ids below 164 compare by id alone. A built-in id never matches a custom one, even if
            // the format codes render the same.
            if (numberingFormatId1 < 164 || numberingFormatId2 < 164)
            {
                return numberingFormatId1 == numberingFormatId2;
            }

            // Both stylesheets need a NumberingFormats list to resolve custom ids. Without one the
            // result is false.
            if (stylesheet1.NumberingFormats == null || stylesheet2.NumberingFormats == null)
            {
                return false;
            }

            var num1 = stylesheet1.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.Value == numberingFormatId1).FirstOrDefault();
            var num2 = stylesheet2.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.Value == numberingFormatId2).FirstOrDefault();

            // If neither id names an entry, the two count as equal. If only one does, they differ.
            if (num1 == null && num2 == null)
            {
                return true;
            }

            if (num1 == null || num2 == null)
            {
                return false;
            }

            // Only the format code is compared, so the ids themselves may differ.
            var x = num1.FormatCode;
            var y = num2.FormatCode;

            if (!ExcelStyleMerger.AreEqual(x, y))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
