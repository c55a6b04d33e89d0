using Fensarex.StrakonInterfaces.Core;
using ListWrapperExtension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces
{
    /// <summary>
    /// Read-only view over a list of native-backed items; it exposes no members that change the
    /// list.
    /// </summary>
    public class ListWrapper<T> :   IEquatable<ListWrapper<T>>, IReadOnlyList<T> where T : class, IEquatable<T>, IHasSharedPtr
    {


        #region fields



        /// <summary>
        /// Holds the given list itself rather than a copy, so later changes to that list show
        /// through this wrapper.
        /// </summary>
        IReadOnlyList<T> _list;


        #endregion

        #region Properties
        public T this[int index] => _list[index];
        public int Count => _list.Count;

        

        public bool IsReadOnly => true;

        #endregion

        #region Functions

        public IEnumerator<T> GetEnumerator() => _list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();

        // Given a List<T> returns the implicit converted ListWrapper<T>
        public static implicit operator ListWrapper<T>(List<T> list) => new ListWrapper<T>(list);

        #region Constructors

        // Given a list of T, set the inner list
        public ListWrapper(IReadOnlyList<T> origList)
        {
            // A null source becomes an empty list, so Count and enumeration always work.
            if (origList == null)
            {
                _list = new List<T>();
                return;
            }
            _list = origList;
        }

        // Returns a copy of the inner list as List<T>
        public List<T> ToList()
        {
            return new List<T>(_list);
        }

        // Returns the index of the first element (or -1) for which the given search Predicate is true
        public int FindIndex(Predicate<T> match)
        {
            return _list.FindIndex(match);
        }

        // Returns the index of the first given element (or -1) if the given element was not found in the whole list
        public int IndexOf(T element)
        {
            return _list.IndexOf(element);
        }


        // Returns the first given element (or null) for which the given search Predicate is true
        public T Find(Predicate<T> match)
        {
            var findInd = FindIndex(x => match(x));
            // The upper bound check is extra, because FindIndex only returns -1 or a valid index.
            if (findInd != -1 && findInd <= this.Count - 1)
            {
                return this[findInd];
            }
            else
            {
                return null;
            }
        }

        // Checks if exists an instance of T in list for which the given search Predicate is true
        public bool Exists(Predicate<T> match) => !(this.FindIndex(match) == -1);


        #endregion


        #region Overrides and Equals

        /// <summary>
        /// Element-wise comparison in order using T's equality; other must not be null.
        /// </summary>
        public bool Equals(ListWrapper<T> other)
        {
            return this._list.SequenceEqual(other._list);
        }


        #endregion



        #endregion
    }
}
