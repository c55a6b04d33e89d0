/*
 * Backs a data grid whose columns are defined at run time. AddItemProperty registers each column
 * with a DynamicViewBuilder. AddNewItem builds a DynamicView row from it and appends it to a
 * sortable binding list that is created with the first row. Values are read and written by row
 * index and column name through the builder. List changes and cell clicks are re-raised with this
 * model as sender, and the selection comes from a delegate the view supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Editor;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    public class DataGridViewModel:IDataGridViewModel
    {
        /// event fasades
        public event EventHandler<ListChangedEventArgs> ListChanged;
        public event EventHandler<System.Windows.Forms.DataGridViewCellMouseEventArgs> CellMouseClick;
        public event EventHandler<System.Windows.Forms.DataGridViewCellMouseEventArgs> CellMouseDoubleClick;
        /// <summary>
        /// Lets the grid side re-raise a cell click with this model as sender; does nothing when
        /// there are no subscribers.
        /// </summary>
        public void OnCellMouseClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseClick != null)
                CellMouseClick(this, e);
        }
        public void OnCellMouseDoubleClick(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseDoubleClick != null)
                CellMouseDoubleClick(this, e);
        }
        
        /// forwarding
        private void _bindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (ListChanged != null)
                ListChanged(this, e);
        }
        
        /// elementary functionality
        public void AddItemProperty(string propertyName, ref int propertyType,
                             ref bool readOnly, string displayName, ref bool browsable, ref int order)
        {
            Type type = null;
            switch (propertyType)
            {
                case 0: type = typeof(bool); break;
                case 1: type = typeof(int); break;
                case 2: type = typeof(float); break;
                case 3: type = typeof(double); break;
                case 4: type = typeof(string); break;
                default:
                    break;
            }
            if (type == null)
                throw new Exception();
            _builder.AddProperty(propertyName, type, readOnly, displayName, order, browsable);
        }
        /// <summary>
        /// Creates the list on the first call as SortableBindingList&lt;DynamicView&gt; and
        /// subscribes to its ListChanged once, at creation; returns the index that IBindingList.Add
        /// reports for the new row.
        /// </summary>
        public int AddNewItem()
        {
            if (_bindingList == null)
            {
                Type genericBindingListType = typeof(SortableBindingList<>).MakeGenericType(new Type[] { typeof(DynamicView) });
                _bindingList = (IBindingList)Activator.CreateInstance(genericBindingListType);

                _bindingList.ListChanged += _bindingList_ListChanged;
            }

            DynamicView item = _builder.BuildNew();
            return _bindingList.Add(item);
        }

        public int Size()
        {
            // Returns zero while no row exists.
            if (_bindingList == null)
                return 0;
            return _bindingList.Count;
        }

        /// <summary>
        /// Returns null while there are no rows or when the row is not a DynamicView; otherwise the
        /// builder reads the value.
        /// </summary>
        public object GetPropertyValue(int itemIndex, string propertyName)
        {
            if (_bindingList == null || _bindingList.Count == 0)
                return null;
            DynamicView item = _bindingList[itemIndex] as DynamicView;
            if (item == null)
                return null;
            return _builder.GetPropertyValue(item, propertyName);
        }
        /// <summary>
        /// Unlike the getter, this throws: NullReferenceException before the first row, and
        /// ArgumentOutOfRangeException for an index outside 0 to Count-1.
        /// </summary>
        public void SetPropertyValue(int itemIndex, string propertyName, object value)
        {
            if (_bindingList == null)
                throw new NullReferenceException();
            if (_bindingList.Count == 0 || itemIndex < 0 || itemIndex >= _bindingList.Count)
                throw new ArgumentOutOfRangeException("itemIndex");


            DynamicView item = _bindingList[itemIndex] as DynamicView;
            if (item == null)
                throw new NullReferenceException();
            _builder.SetPropertyValue(item, propertyName, value);
        }

        public IBindingList BindingList
        {
            get { return _bindingList; }
        }

        public string[] PropertyNames
        {
            get
            {
                return _builder.PropertyNames;
            }
        }
        
        public bool IsReadOnlyProperty(string propertyName)
        {
            return _builder.IsReadOnlyProperty(propertyName);
        }
        /// <summary>
        /// Set by the view; while it is unset, SelectedItemIndicies returns an empty array.
        /// </summary>
        public Func<int[]> GetSelectedItemIndices { get; set; }
        public int[] SelectedItemIndicies()
        {
            if (GetSelectedItemIndices == null)
                return new int[0];
            return GetSelectedItemIndices();
        }



        #region variables
        private IBindingList _bindingList;
        private Type _listType;
        
        
        private DynamicViewBuilder _builder = new DynamicViewBuilder();
        #endregion
    }
}
