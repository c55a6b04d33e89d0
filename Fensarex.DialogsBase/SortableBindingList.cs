/*
 * A BindingList that adds sorting by one property, optional custom comparers per property, and
 * filtering from text through ListItemsFilter. Filtering removes non-matching items from the
 * backing Items list and keeps every item in UnfilteredList. While that list is non-empty, the
 * insert, set and remove overrides copy each change into it, so RemoveFilter can restore the full
 * set. Sorting and filtering raise begin and end events and finish with one Reset notification, so
 * bound controls reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Reflection;

namespace Fensarex.DialogsBase
{
    public class SortableBindingList<T> : BindingList<T>, IBindingListView, IRaiseListChangedEventsSwitch, ISpecialComparersContainer, INotifySortProcess, IFilterableBindingList
    {
        private ListSortDirection sortDirection;
        private PropertyDescriptor propertyDescriptor;
        private bool isSorted;
        private const int NO_ITEM_INDEX = -1;

        #region Added methods

        /// <summary>
        /// The full copy is emptied as well, so removing the filter later does not bring back the
        /// cleared items.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();

            if (UnfilteredList != null)
            {
                UnfilteredList.Clear();
            }
        }

        /// <summary>
        /// Keyed by property name; createComparer looks a comparer up by PropertyDescriptor.Name.
        /// </summary>
        private Dictionary<string, SpecialComparer> _specialComparers;
        public Dictionary<string, SpecialComparer> SpecialComparers
        {
            get { return _specialComparers; }
        }

        public SortableBindingList()
        {
            _specialComparers = new Dictionary<string, SpecialComparer>();
        }

        /// <summary>
        /// The base wraps the given list as Items. Sorting casts Items to List&lt;T&gt;, so the
        /// list passed here must be a List&lt;T&gt; for sorting to work.
        /// </summary>
        public SortableBindingList(IList<T> list)
            : base(list)
        {
            _specialComparers = new Dictionary<string, SpecialComparer>();
        }

        #endregion Added methods

        #region Overridden methods

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }


        protected override PropertyDescriptor SortPropertyCore
        {
            get { return propertyDescriptor; }
        }

        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        /// <summary>
        /// The sort state is recorded first, then SortBegin and SortEnd are raised around the sort.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor propertyDesciptor, ListSortDirection sortDirection)
        {
            isSorted = true;

            this.sortDirection = sortDirection;
            this.propertyDescriptor = propertyDesciptor;

            IComparer<T> comparer = createComparer(propertyDesciptor, sortDirection);

            if (SortBegin != null)
            {
                SortBegin(this, EventArgs.Empty);
            }

            sort(comparer);

            if (SortEnd != null)
            {
                SortEnd(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A linear search over the visible, possibly filtered, items. It returns the first index
        /// whose property value Equals the key, or -1.
        /// </summary>
        protected override int FindCore(PropertyDescriptor property, object key)
        {
            int count = this.Count;
            for (int i = 0; i < count; ++i)
            {
                T item = this[i];

                if (object.Equals(property.GetValue(item), key))
                {
                    return i;
                }
            }

            return SortableBindingList<T>.NO_ITEM_INDEX;
        }

        /// <summary>
        /// Only the state is reset. The items keep their current order, and a Reset tells bound
        /// controls to reload.
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortDirection = base.SortDirectionCore;
            propertyDescriptor = base.SortPropertyCore;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, NO_ITEM_INDEX));
        }

        #endregion Overridden methods

        #region Private methods

        /// <summary>
        /// The direction is set on the special comparer because PropertyDescriptorComparer passes
        /// its result through unchanged. The same comparer instance is reused on every sort of that
        /// property.
        /// </summary>
        protected virtual IComparer<T> createComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            // is it special comparer? 
            SpecialComparer comparer = _specialComparers.ContainsKey(property.Name) ? _specialComparers[property.Name] : null;

            if (comparer != null)
            {
                comparer.SortDirection = direction;
            }

            return new PropertyDescriptorComparer<T>(property, direction, comparer);
        }

        /// <summary>
        /// Sorting the backing list directly avoids one notification per moved item; a single Reset
        /// follows.
        /// </summary>
        private void sort(IComparer<T> comparer)
        {
            (Items as List<T>).Sort(comparer);

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, NO_ITEM_INDEX));
        }

        #endregion Private methods

        /// <summary>
        /// The property name is matched ignoring case, and an unknown name does nothing. Unlike
        /// ApplySortCore, this does not update the sort state or raise SortBegin and SortEnd.
        /// </summary>
        public void SortBy(string propertyName, ListSortDirection direction)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, true);

            if (property == null)
            {
                return;
            }

            IComparer<T> comparer = createComparer(property, direction);

            sort(comparer);
        }

        #region Events

        public event EventHandler SortBegin;
        public event EventHandler SortEnd;

        #endregion Events

        /// <summary>
        /// A non-empty UnfilteredList means a filter is active. The new item is appended to the
        /// full copy, whatever its position in the visible list.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            if ((UnfilteredList != null) && (UnfilteredList.Count > 0))
            {
                UnfilteredList.Add(item);
            }

            base.InsertItem(index, item);
        }

        /// <summary>
        /// The old item is found in the full copy by IndexOf, which uses Equals, and is replaced at
        /// that position.
        /// </summary>
        protected override void SetItem(int index, T item)
        {
            if ((UnfilteredList != null) && (UnfilteredList.Count > 0))
            {
                int unfilteredIndex = UnfilteredList.IndexOf(Items[index]);
                if (unfilteredIndex != NO_ITEM_INDEX)
                {
                    UnfilteredList[unfilteredIndex] = item;
                }
            }

            base.SetItem(index, item);
        }

        /// <summary>
        /// Remove takes out the first occurrence in the full copy that equals the item.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            if ((UnfilteredList != null) && (UnfilteredList.Count > 0))
            {
                T item = Items[index];
                UnfilteredList.Remove(item);
            }

            base.RemoveItem(index);
        }

        #region Implementation of IBindinggListView

        #region Nested types

        private enum ComparisonTypes
        {
            NotDefined,
            EqualTo,
            GreaterThan,
            GreaterThanOrEqualTo,
            LessThan,
            LessThanOrEqualTo,
            NotEqualTo,
            In,
            Like
        }

        #endregion Nested types

        #region Events

        public event EventHandler FilteringBegin;
        public event EventHandler FilteringEnd;

        #endregion Events

        #region Private fields

        /// <summary>
        /// The filter built by the last Filter set; cleared by RemoveFilter.
        /// </summary>
        private ListItemsFilter<T> _filterCore;
        private string _filter;

        #endregion Private fields

        #region IFilterableBindingList Members

        IList IFilterableBindingList.UnfilteredList
        {
            get { return UnfilteredList; }
        }

        public List<T> UnfilteredList { get; protected set; }

        #endregion IFilterableBindingList Members

        #region IBindingListView Members       

        /// <summary>
        /// Any earlier filter is removed first, so the new one runs over the full set. The
        /// ListItemsFilter works directly on this list's Items, so filtering happens in place while
        /// list change events are switched off. Its copy is then taken into UnfilteredList, and one
        /// Reset is raised.
        /// </summary>
        public string Filter
        {
            get { return _filter; }
            set
            {
                if (FilteringBegin != null)
                {
                    FilteringBegin(this, EventArgs.Empty);
                }

                RemoveFilter();

                bool raiseChangedButState = RaiseListChangedEvents;

                RaiseListChangedEvents = false;

                _filterCore = new ListItemsFilter<T>();

                _filterCore.CreateFromString(value);
                _filterCore.Items = Items;
                _filterCore.ApplyFilter();

                UnfilteredList = new List<T>();

                UnfilteredList.AddRange(_filterCore.UnfilteredItems);

                RaiseListChangedEvents = raiseChangedButState;                

                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, NO_ITEM_INDEX));

                _filter = value;

                if (FilteringEnd != null)
                {
                    FilteringEnd(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Restores the full set when there is a copy, then clears the filter state. The Reset is
        /// raised even when nothing was restored.
        /// </summary>
        public void RemoveFilter()
        {
            bool raiseChangedButState = RaiseListChangedEvents;

            RaiseListChangedEvents = false;

            if ((UnfilteredList != null) && (UnfilteredList.Count > 0))
            {
                Items.Clear();

                foreach (T item in UnfilteredList)
                {
                    Items.Add(item);
                }

                UnfilteredList = null;
            }

            RaiseListChangedEvents = raiseChangedButState;

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, NO_ITEM_INDEX));

            _filterCore = null;
            _filter = String.Empty;
        }

        /// <summary>
        /// Only sorting by one property is supported, as SupportsAdvancedSorting reports.
        /// </summary>
        public void ApplySort(ListSortDescriptionCollection sorts)
        {
            throw new NotSupportedException();
        }

        public ListSortDescriptionCollection SortDescriptions
        {
            get { return null; }
        }

        public bool SupportsAdvancedSorting
        {
            get { return false; }
        }

        public bool SupportsFiltering
        {
            get { return true; }
        }

        #endregion IBindingListView Members

        #endregion Implementation of IBindinggListView

        #region Implementation of IRaiseListChangedEventsSwitch

        /// <summary>
        /// ea is raised only when events are enabled after the change.
        /// </summary>
        public void SetRaiseListChangedEvents(bool newValue, ListChangedEventArgs ea)
        {
            RaiseListChangedEvents = newValue;
            if (ea != null && RaiseListChangedEvents)
            {
                OnListChanged(ea);
            }
        }

        /// <summary>
        /// Returns the previous setting so the caller can restore it later.
        /// </summary>
        public void SetRaiseListChangedEvents(bool newValue, out bool oldValue, ListChangedEventArgs ea)
        {
            oldValue = RaiseListChangedEvents;
            SetRaiseListChangedEvents(newValue, ea);
        }

        #endregion Implementation of IRaiseListChangedEventsSwitch
    }
}
