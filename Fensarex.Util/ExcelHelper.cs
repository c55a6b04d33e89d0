/*
 * Holds small Open XML spreadsheet helpers that share no state with each other. Image pixel sizes
 * are turned into EMUs using the bitmap's own DPI. A unit converter maps between EMUs and cm, mm,
 * inches, points and twips. The static routines count shared strings, rewrite shared-string cells
 * as inline text, and order column letters by length and then by character.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;

namespace Fensarex.Util
{
    class RowHolderAndGroupCounter
    {
        /// <summary>
        /// Sentinel group number for header or footer rows; inGroupNumber(HEADER_OR_FOOTER_GROUP)
        /// is true only for holders built with -1.
        /// </summary>
        public static readonly int HEADER_OR_FOOTER_GROUP = -1;

        private Row _row;
        private int _groupNumber;
        /// <summary>
        /// Row gap to the preceding row, stored as given by the caller; this class never computes
        /// it.
        /// </summary>
        private uint _diffToPreceedingRow;

        public Row Row { get => _row; }

        /// <summary>
        /// Exact equality on the stored group number.
        /// </summary>
        public bool inGroupNumber(int askingGroupNumber)
        {
            bool retval = false;
            if (_groupNumber == askingGroupNumber)
            {
                retval = true;
            }
            return retval;
        }

        public uint DiffToPreceedingRow { get => _diffToPreceedingRow; }

        public RowHolderAndGroupCounter(Row row, int groupNumber, uint diffToPreceedingRow)
        {
            _row = row;
            _groupNumber = groupNumber;
            _diffToPreceedingRow = diffToPreceedingRow;
        }
    }

    /// <summary>
    /// Reads an image file once and reports its pixel size, plus caller-given limits and offsets,
    /// in EMUs.
    /// </summary>
    class ImagePositioningEMU
    {
        readonly long _maxWidth;
        readonly long _maxHeight;
        readonly long _width;
        readonly long _height;
        readonly long _offsetX;
        readonly long _offsetY;
        readonly float _verticalResolution;
        readonly float _horizontalResolution;


        /// <summary>
        /// Max sizes and offsets are caller pixel values, yet they are converted with the image's
        /// DPI, so the same pixel limit gives different EMU sizes for images of different
        /// resolution.
        /// </summary>
        public long MaxWidth { get => ConvertToEmu(_maxWidth, _horizontalResolution); }
        public long MaxHeight { get => ConvertToEmu(_maxHeight, _verticalResolution); }

        public long Width { get => ConvertToEmu(_width, _horizontalResolution); }
        public long Height { get => ConvertToEmu(_height, _verticalResolution); }

        public long OffsetX { get => ConvertToEmu(_offsetX, _horizontalResolution); }
        public long OffsetY { get => ConvertToEmu(_offsetY, _verticalResolution); }


        /// <summary>
        /// Pixels divided by DPI give inches, and each inch is 914400 EMU; the cast truncates.
        /// Example: 150 px at 96 DPI is 1.5625 in, which is 1428750 EMU.
        /// </summary>
        private long ConvertToEmu(long pixels, float resolution)
        {
            double valueInches = pixels / resolution;
            return (long)(914400.0 * valueInches);
        }


        public ImagePositioningEMU(string fileName, long maxWidth, long maxHeight, long offsetX, long offsetY)
        {
            _maxWidth = maxWidth;
            _maxHeight = maxHeight;
            _offsetX = offsetX;
            _offsetY = offsetY;

            // The bitmap is disposed right after size and DPI are read, releasing the file; a
            // missing or non-image file throws here.
            using (System.Drawing.Bitmap im = new System.Drawing.Bitmap(fileName))
            {
                _width = im.Width;
                _height = im.Height;
                _horizontalResolution = im.HorizontalResolution;
                _verticalResolution = im.VerticalResolution;
            }
        }
    }

    class OfficeOpenXmlUnitConverter
    {
        private static readonly long emuInInch = 914400L;
        private static readonly long emuInCm = 360000L;

        public enum UnitsOfMeasurement { cm, mm, inch, pt, dxa };

        /// <summary>
        /// All methods assumes only conversion from IMPERIAL (Inch or point-based) to METRIC and back
        /// </summary>
        public static long ToEmu(long value, UnitsOfMeasurement units)
        {
            // Each case multiplies before it divides, and 360000 and 914400 divide evenly by 10,
            // 72 and 20, so results are exact: 1 mm = 36000, 1 pt = 12700, 1 dxa = 635 EMU. Very
            // large values can overflow long.
            switch (units)
            {
                case UnitsOfMeasurement.cm:
                    return value * emuInCm;
                case UnitsOfMeasurement.mm:
                    return ToEmu(value, UnitsOfMeasurement.cm) / 10L;
                case UnitsOfMeasurement.inch:
                    return value * emuInInch;
                case UnitsOfMeasurement.pt:
                    return ToEmu(value, UnitsOfMeasurement.inch) / 72L; // 72 pt in a inch
                case UnitsOfMeasurement.dxa:
                    return ToEmu(value, UnitsOfMeasurement.pt) / 20L; // 20 twips (dxa) in a pt
                // Reached only by enum values cast from integers outside the five members.
                default:
                    throw new System.Collections.Generic.KeyNotFoundException("KeyNotFoundException. OfficeOpenXmlUnitConverter: Requested unit value not in [cm,mm,inch,pt,dxa].");
            }
        }

        public static double FromEmu(long value, UnitsOfMeasurement units)
        {
            // The sub-unit factor is applied before the double division. For example, 635 EMU as
            // dxa becomes 12700 as pt, then 914400 as inch, then divides to 1.0.
            switch (units)
            {
                case UnitsOfMeasurement.cm:
                    return (double)value / emuInCm;
                case UnitsOfMeasurement.mm:
                    return FromEmu(value * 10L, UnitsOfMeasurement.cm);
                case UnitsOfMeasurement.inch:
                    return (double)value / emuInInch;
                case UnitsOfMeasurement.pt:
                    return FromEmu(value * 72L, UnitsOfMeasurement.inch);
                case UnitsOfMeasurement.dxa:
                    return FromEmu(value * 20L, UnitsOfMeasurement.pt);
                default:
                    throw new System.Collections.Generic.KeyNotFoundException("KeyNotFoundException. OfficeOpenXmlUnitConverter: Requested unit value not in [cm,mm,inch,pt,dxa].");
            }
        }
    }


    class ExcelHelper
    {
        /// <summary>
        /// Count the number of item in the shared string table.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fixValueInTable"></param>
        /// <returns></returns>
        public static uint CountItemsInSharedStringTable(SharedStringTable table, bool fixValueInTable)
        {
            uint result = 0;
            // Counts every child of the table; the cast requires each child to be a
            // SharedStringItem.
            foreach (var item in table)
            {
                SharedStringItem SStringItem = (SharedStringItem)item;
                result++;
            }

            // When requested, Count and UniqueCount are both overwritten with the counted total,
            // so a table of 3 items gets Count=3 and UniqueCount=3.
            if (fixValueInTable)
            {
                // Rerwrite the attribut Count="5538" UniqueCount="5538"
                table.Count.Value = result;
                table.UniqueCount.Value = result;
            }

            return result;
        }

        /// <summary>
        /// Replace the shared strings in the xlsx with inline strings.
        /// </summary>
        /// <param name="sDoc"></param>
        public static void ClearSharedStringTable(SpreadsheetDocument sDoc)
        {

            SharedStringTablePart SSTPart = sDoc.WorkbookPart.SharedStringTablePart;
            foreach (WorksheetPart WSPart in sDoc.WorkbookPart.WorksheetParts)
            {
                foreach (Cell WCell in WSPart.Worksheet.Descendants<Cell>())
                {
                    // Each shared-string cell is rebuilt as an inline string holding only the
                    // item's plain text. Rich-text runs, which have no direct Text child, are
                    // joined into plain text and lose their formatting.
                    if (WCell.DataType == "s")
                    {
                        // A shared-string cell's value is the zero-based position of its item in
                        // the table. A non-numeric value throws FormatException, and an
                        // out-of-range position throws ArgumentOutOfRangeException.
                        int index = int.Parse(WCell.CellValue.Text);
                        SharedStringItem SSItem = SSTPart.SharedStringTable.Elements<SharedStringItem>().ElementAt(index);
                        // Clears the old CellValue and any other children, so the cell holds only
                        // the new inline string.
                        WCell.RemoveAllChildren();
                        WCell.DataType = CellValues.InlineString;
                        WCell.Append(new InlineString(new Text(SSItem.Text != null ? SSItem.Text.Text : string.Concat(SSItem.Elements<Run>().Select(r => r.Text?.Text)))));
                    }
                }
                // Each worksheet is saved after its cells are rewritten; the shared string part
                // stays in the package unchanged.
                WSPart.Worksheet.Save();
            }

            sDoc.WorkbookPart.Workbook.Save();
        }

        /// <summary>
        /// Compare two column and word character.
        /// </summary>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        public static int CompareColumnNames(string strA, string strB)
        {
            int _retval = -1;
            int _EqualRetval = 0;
            int _IfLargerRetval = 1;
            // Trimmed length decides first, so shorter names sort before longer ones: "Z" comes
            // before "AA", as in column order.
            if (strA.Trim().Length < strB.Trim().Length)
            {
                return _retval;

            }
            else if (strA.Trim().Length > strB.Trim().Length)
            {
                return _IfLargerRetval;
            }

            //-Compare char by char
            for (int i = 0; i < strA.Trim().Length; i++)
            {
                // For names of equal length, characters are compared one at a time,
                // case-insensitively, with culture-aware string.Compare. The first difference
                // returns that comparison's result, so "AC" against "ab" is positive.
                int _resultcompare = string.Compare(strA.Trim(), i, strB.Trim(), i, length: 1, ignoreCase: true);
                if (_resultcompare != _EqualRetval)
                {
                    return _resultcompare;
                }
            }
            //Equal base on char,ignore upper lower
            return _EqualRetval;
        }
    }
}
