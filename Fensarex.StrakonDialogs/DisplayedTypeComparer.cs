/*
 * Sorts MaterialData rows by their displayed material group and, where groups tie, by name, using
 * StringTool.StringCompareLogical for both. The constructor gives the MultipropComparer base the
 * DisplayedType and Name property descriptors of MeshAdminControlDataViewModel and keeps them.
 * Compare reads the values directly from MaterialData. The sort direction is kept as a factor of 1
 * or -1 that multiplies each comparison result.
 */
using System.ComponentModel;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    public class DisplayedTypeComparer : MultipropComparer
    {
        private const int ASCENDING = 1;
        private const int DESCENDING = -1;
        /// <summary>
        /// Holds ASCENDING (1) or DESCENDING (-1) and is applied as a multiplier to both comparison
        /// results, so changing direction needs no other state.
        /// </summary>
        private int _sortDirectionKey;

        PropertyDescriptor _pdDisplayedType, _pdName;

        public DisplayedTypeComparer() :
            base(new PropertyDescriptor[]
                { TypeDescriptor.GetProperties(typeof(MeshAdminControlDataViewModel)).Find("DisplayedType", false),
                  TypeDescriptor.GetProperties(typeof(MeshAdminControlDataViewModel)).Find("Name", false)})
        {
            // Index 0 is DisplayedType and index 1 is Name, matching the order of the array passed
            // to the base constructor.
            _pdDisplayedType = _properties[0];
            _pdName = _properties[1];
            _sortDirectionKey = ASCENDING;
        }

        public override ListSortDirection SortDirection {
            get
            {
                if (_sortDirectionKey == ASCENDING)
                    return ListSortDirection.Ascending;
                else
                    return ListSortDirection.Descending;
            }
            set
            {
                _sortDirectionKey = value == ListSortDirection.Ascending ? ASCENDING : DESCENDING;
            }
        }

        public override int Compare(object x, object y)
        {
            // Both arguments are expected to be MaterialData instances.
            var xDisplayedType = (x as MaterialData).DisplayedType;
            var yDisplayedType = (y as MaterialData).DisplayedType;
            var xName = (x as MaterialData).Name;
            var yName = (y as MaterialData).Name;
            // The factor flips both results, so descending reverses group and name order together.
            // For example, group "B" against "A" compares positive, and descending turns it
            // negative.
            var resT = StringTool.StringCompareLogical(xDisplayedType, yDisplayedType) * _sortDirectionKey;
            var resN = StringTool.StringCompareLogical(xName, yName) * _sortDirectionKey;

            // Name decides only when the groups are equal, and the result is reduced to -1, 0 or
            // 1.
            if (resT == 0)
            {
                if (resN == 0)
                    return 0;
                else if (resN >= 1)
                    return 1;
                else if (resN < 0)
                    return -1;
                else
                    return 0;

            }
            else if (resT >= 1)
                return 1;
            else if (resT < 0)
                return -1;
            else
                return 0;

        }
    }
}
