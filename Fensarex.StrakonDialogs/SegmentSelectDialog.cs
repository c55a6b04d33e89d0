/*
 * Opens a selection dialog from Exports that lets the user pick one or several segments from a
 * SegmentList. Both public entry points copy the list items and call GetSegmentSelection. That
 * method builds a three-column table of number, name and scale text, sets flags for cancel and
 * multi-select, and passes the segment numbers as the value of each row. The single-select wrapper
 * preselects the given segment and returns the first number chosen.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;
using System.Linq;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Row = Fensarex.StrakonInterfaces.DialogConfiguration.Row;
using Table = Fensarex.StrakonInterfaces.DialogConfiguration.Table;
namespace Fensarex.StrakonDialogs
{
    public class SegmentSelectDialog : Dialog
    {
        /// <summary>
        /// Returns false and sets selectedSegment to 0 when the dialog returns false or the
        /// selection is empty.
        /// </summary>
        public static bool ShowSegmentSelectDialog(string title, int segment, SegmentList SegmentList, bool cancelAllowed, out int selectedSegment)
        {
            var segments = new List<Segment>();
            foreach (Segment s in SegmentList.Items) segments.Add(s);
            int[] segments2 = new[] { segment };
            bool res = GetSegmentSelection(title, segments, true, cancelAllowed, ref segments2);
            if (res && segments2.Length > 0)
            {
                selectedSegment = segments2[0]; 
                return true;
            }
            else
            {
                selectedSegment = 0;
                return false;
            }
        }

        /// <summary>
        /// On entry selectedSegments holds the preselected numbers. It is overwritten only when the
        /// dialog succeeds.
        /// </summary>
        public static bool ShowSegmentMultiSelectDialog(string title, SegmentList SegmentList, bool cancelAllowed, ref int[] selectedSegments)
        {
            var segments = new List<Segment>();
            foreach (Segment s in SegmentList.Items) segments.Add(s);
            return GetSegmentSelection(title, segments, false, cancelAllowed, ref selectedSegments);
        }

        
        // allows showing segment candidates and making multiple selection
        public static bool GetSegmentSelection(string title, List<Segment> segments, bool single, bool cancelAllowed, ref int[] selectedSegments) 
        {
            var table = new Fensarex.StrakonInterfaces.DialogConfiguration.Table();
            var rows = new List<Row>();
            var segmentNumbers = new List<int>();
            foreach (var segment in segments)
            {
                var row = new Row();
                // Scale is shown as a ratio; for example, a scale of 50 appears as "1:50".
                row.Cells = new List<Cell>
                                              {new Cell { Value = segment.Number.ToString() }
                                             , new Cell { Value = segment.Name }
                                             , new Cell { Value = "1:" + segment.Scale.ToString() }
                                          };

                rows.Add(row);
                segmentNumbers.Add(segment.Number);
            }
            table.Rows = rows;
            var flags = StringSelectionFlags.Null|StringSelectionFlags.Null|StringSelectionFlags.Null;
            // Without CancelNotAllowed the user may cancel. MultiSelect is added only when single
            // is false.
            if (!cancelAllowed) flags |= StringSelectionFlags.CancelNotAllowed;
            if (!single) flags |= StringSelectionFlags.MultiSelect;
            // Relative column widths, in this order: number, name, scale.
            var columnratios = new double[] { 12, 73, 15 };
            var inout = selectedSegments;
            var out2 = new int[0];
            bool res = Exports.ShowStringSelectValueIDialog2Col(title, "SegmentSelection", segmentNumbers.ToArray(), table
                , columnratios, (int)flags, ref inout, ref out2);
            // If the dialog returns false, selectedSegments keeps the caller's original array.
            if (res)
            {
                selectedSegments = inout;
            }
            return res;
        }
    }
}
