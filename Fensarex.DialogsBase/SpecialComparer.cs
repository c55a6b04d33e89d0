/*
 * Base types for custom comparers that SortableBindingList uses by property name, plus two
 * comparers for string values. A SpecialComparer applies its own SortDirection, because
 * PropertyDescriptorComparer returns its result unchanged. Single-property comparers receive
 * property values; MultipropComparer subclasses receive whole items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Fensarex.Util;

namespace Fensarex.DialogsBase
{
    public abstract class SpecialComparer : System.Collections.IComparer
    {
        public abstract ListSortDirection SortDirection { get; set; }
        public abstract int Compare(object x, object y);
    }

    /// <summary>
    /// Stores the descriptors so that subclasses can read several properties of each item.
    /// </summary>
    public abstract class MultipropComparer : SpecialComparer
    {
        protected PropertyDescriptor[] _properties;

        public MultipropComparer(params PropertyDescriptor[] properties)
        {
            _properties = properties;
        }
    }

    /// <summary>
    /// Orders strings as dates, parsed with the date format of the given culture.
    /// </summary>
    public class StringDateComparer : SpecialComparer
    {
        private const int ASCENDING = 1;
        private const int DESCENDING = -1;

        private int _sortDirectionKey;
        private Comparer<DateTime> _comparer;
        private CultureInfo _cultureInfo;

        public StringDateComparer(CultureInfo cultureInfo) : base()
        {
            _sortDirectionKey = ASCENDING;
            _comparer = Comparer<DateTime>.Default;
            this._cultureInfo = cultureInfo;
        }

        public override ListSortDirection SortDirection
        {
            get
            {
                return _sortDirectionKey == ASCENDING ? ListSortDirection.Ascending : ListSortDirection.Descending;
            }
            set
            {
                // Any value other than Ascending selects descending.
                _sortDirectionKey = value == ListSortDirection.Ascending ? ASCENDING : DESCENDING;
            }
        }

        public override int Compare(object x, object y)
        {
            DateTime xDateTime, yDateTime;

            // A failed parse, a null value or a value that is not a string leaves
            // DateTime.MinValue, so such values sort first in ascending order.
            DateTime.TryParse(x as string, _cultureInfo.DateTimeFormat, DateTimeStyles.None, out xDateTime);
            DateTime.TryParse(y as string, _cultureInfo.DateTimeFormat, DateTimeStyles.None, out yDateTime);

            // Example: descending with dates x earlier than y gives -1 * -1 = 1, so y sorts before
            // x.
            return _sortDirectionKey * _comparer.Compare(xDateTime, yDateTime);
        }
    }

    public class StringDigitsComparer : SpecialComparer
    {
        private const int ASCENDING = 1;
        private const int DESCENDING = -1;

        private int _sortDirectionKey;
        private CultureInfo _cultureInfo;

        public StringDigitsComparer(CultureInfo cultureInfo)
            : base()
        {
            _sortDirectionKey = ASCENDING;
            this._cultureInfo = cultureInfo;
        }

        #region Properties

        public override ListSortDirection SortDirection
        {
            get
            {
                return _sortDirectionKey == ASCENDING ? ListSortDirection.Ascending : ListSortDirection.Descending;
            }
            set
            {
                _sortDirectionKey = value == ListSortDirection.Ascending ? ASCENDING : DESCENDING;
            }
        }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Values that are not strings reach StringTool.StringCompareLogical as null; the result is
        /// multiplied by the direction key.
        /// </summary>
        public override int Compare(object x, object y)
        {
            return StringTool.StringCompareLogical(x as string, y as string) * _sortDirectionKey;
        }

        #endregion Methods

    }
}
