/*
 * Compares two items of T by one property, read through a PropertyDescriptor. It uses a given
 * IComparer, or Comparer<PropertyType>.Default when none is given. SpecialComparer subclasses
 * decide the result on their own, while other comparers have the sort direction applied as a sign
 * here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Fensarex.DialogsBase
{
    public class PropertyDescriptorComparer<T> : IComparer<T>
    {
        private const int ASCENDING = 1;
        private const int DESCENDING = -1;

        private int _sortDirectionKey;
        private PropertyDescriptor _propertyDescriptor;
        private System.Collections.IComparer _comparer;

        public PropertyDescriptorComparer(PropertyDescriptor propertyDescriptor, ListSortDirection sortDirection, System.Collections.IComparer comparer)
        {
            _propertyDescriptor = propertyDescriptor;
            _comparer = comparer == null ? getComparerFromDescriptor() : comparer;

            _sortDirectionKey = sortDirection == ListSortDirection.Ascending ? ASCENDING : DESCENDING;
        }

        /// <summary>
        /// The property type is known only at run time, so the generic Comparer is built by
        /// reflection. Example: an int property yields Comparer&lt;int&gt;.Default.
        /// </summary>
        private System.Collections.IComparer getComparerFromDescriptor()
        {
            var ObjectComparerType = typeof(Comparer<>)
              .MakeGenericType(
                new Type[] 
                { 
                  _propertyDescriptor.PropertyType
                });

            var result = (System.Collections.IComparer)ObjectComparerType
              .InvokeMember("Default", BindingFlags.Static | 
                BindingFlags.Public | BindingFlags.GetProperty, null, null, 
                  null);

            return result;
        }

        public int Compare(T x, T y)
        {
            // A null item yields a null value instead of reading the property.
            object xValue = x != null ? _propertyDescriptor.GetValue(x) : null;
            object yValue = y != null ? _propertyDescriptor.GetValue(y) : null;

            // is it special comparer? 
            if ((_comparer is SpecialComparer) && !(_comparer is MultipropComparer))
            {
                return _comparer.Compare(xValue, yValue);
            }

            // is it special multi-property comparer?
            if ((_comparer is SpecialComparer) && (_comparer is MultipropComparer))
            {
                return _comparer.Compare(x, y);
            }

            // Example of the direction sign: descending uses a key of -1, so Compare(3, 5) turns
            // -1 into 1 and 5 sorts before 3. When either value is null or not IComparable, the
            // items count as equal.
            if ((xValue is IComparable) && (yValue is IComparable))
            {
                return _sortDirectionKey * _comparer.Compare(xValue, yValue);
            }

            return 0;
        }
    }
}
