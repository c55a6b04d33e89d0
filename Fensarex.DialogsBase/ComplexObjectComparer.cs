using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;

namespace Fensarex.DialogsBase
{
    /// <summary>
    /// This class could be used to compare complex object.
    /// An instance of this comparer has to be created for each class.
    /// </summary>
    /// <typeparam name="T">Type of the complex object</typeparam>
    public class ComplexObjectComparer<T> : SpecialComparer
    {
        /// <summary>
        /// Directions are stored as sign factors and multiplied into the property comparer's
        /// result, so descending only flips the sign.
        /// </summary>
        private const int ASCENDING = 1;

        private const int DESCENDING = -1;
        
        private int _sortDirectionKey;
        private CultureInfo _cultureInfo;
        private PropertyInfo _propertyInfo;
        private SpecialComparer _propertyComparer;

        #region Construction

        /// <summary>
        /// Constructs a <c>ComplexObjectComparer</c> and defines the sort order by the properties.
        /// </summary>
        /// <param name="cultureInfo"><c>CultureInfo</c> stored with the comparer</param>
        /// <param name="propertyName">Property name of comlpex object.</param>
        /// <param name="propertyComparer">Comparer used for comparing the property values</param>
        public ComplexObjectComparer(CultureInfo cultureInfo, string propertyName, SpecialComparer propertyComparer)
        {
            _sortDirectionKey = ASCENDING;

            _cultureInfo = cultureInfo;

            // Get the PropertyInfo.
            this._propertyInfo = typeof(T).GetProperty(propertyName);
            // An unknown or non-public property name fails here, at construction, not on the first
            // Compare call.
            if (_propertyInfo == null)
            {
                throw new ArgumentException();
            }
            _propertyComparer = propertyComparer;
        }

        #endregion
      
        #region Properties

        #region SortDirection

        /// <summary>
        /// Gets or sets the <c>ComplexObjectComparer</c> sort direction.
        /// </summary>
        public override ListSortDirection SortDirection
        {
            get
            {
                return (_sortDirectionKey == ASCENDING ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
            set
            {
                // Every value other than Ascending maps to descending.
                _sortDirectionKey = value == ListSortDirection.Ascending ? ASCENDING : DESCENDING;
            }
        }

        #endregion

        #endregion

        #region Methods

        #region Comare(T x, T y)

        /// <summary>
        /// Implements the <c>IComparer.Compare()</c> method for <c>ComplexObjectComparer</c>.
        /// </summary>
        /// <param name="x">The x object to compare</param>
        /// <param name="y">The y object to compare</param>
        /// <returns>An integer indicates which object is greater (or smaller).</returns>
        public override int Compare(object x, object y)
        {
             // x and y must be non-null instances that declare the property, and the property must
             // not be an indexer, since no index arguments are passed.
             object xVal = _propertyInfo.GetValue(x, null);
             object yVal = _propertyInfo.GetValue(y, null);

            // Example: if the property comparer returns 3, a descending sort returns -3.
            return _propertyComparer.Compare(xVal, yVal) * _sortDirectionKey;
        }

        #endregion
        #endregion
    }
}
