/*
 * Wraps a list of Data elements that lives in the native dkse-x64.dll library and is reached only
 * through an IntPtr handle passed to P/Invoke entry points. The parameterless constructor asks the
 * library for a new list and then runs an optional public DefaultDataList method found by
 * reflection. The IntPtr constructor adopts a handle supplied by the caller. In both cases the
 * finalizer later releases the handle. Items reads the elements out through an ArrayFromC buffer,
 * wrapping each returned pointer in a Data, and writes them back by collecting each element's
 * SharedPtr into a buffer.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData{
    [Serializable]
    public class DataList: IEquatable<DataList>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native list; every native call below receives it, zero means no native
        /// object, and the finalizer destroys whatever non-zero value is stored here.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeDataList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeDataList();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyDataList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyDataList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneDataList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneDataList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrDataList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrDataList();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrDataList", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_isEmptySharedPtrDataList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyDataList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_resizeItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsDataList(IntPtr ptr, int newSize);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_addItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_addItemsDataList(IntPtr ptr, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_clearItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_clearItemsDataList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_insertItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_insertItemsDataList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_removeItemsDataList", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_removeItemsDataList(IntPtr ptr, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_removeAtItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsDataList(IntPtr ptr, int idx);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getItemsDataList(ref ArrayFromC retVal, IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setItemsDataList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setItemsDataList(IntPtr ptr, ArrayFromC Items);
        
        #region Implement Interface
        /// <summary>
        /// Reads Items from both lists through the library and compares the two ListWrapper values;
        /// the result depends on how ListWrapper implements Equals.
        /// </summary>
        public Boolean Equals(DataList other)
        {
            if(!Items.Equals(other. Items)){
                return false;
            }
            return true;
        }

        /// <summary>
        /// A zero handle yields null rather than an exception; otherwise the native clone call
        /// returns a new handle that the new DataList adopts and will destroy in its own finalizer.
        /// </summary>
        public DataList MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero){
                return null;
            }
            return new DataList(DataList.DrawingData_makeCloneDataList(_sharedPtr));
        }
        
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class, so any call to it from here
        /// throws; a field copy would leave two wrappers whose finalizers destroy the same handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Returns the MakeClone result as object, so it is null when this wrapper has no native
        /// object.
        /// </summary>
        public object Clone()
        {
            return (MakeClone());
        }

        /// <summary>
        /// The returned handle belongs to no wrapper, so nothing releases it unless the caller
        /// passes it to DestroySharedPtr or to the IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DataList.DrawingData_makeEmptySharedPtrDataList();
        }

        #endregion
        #region Implement IHasSharedPtr
        /// <summary>
        /// The native object is created before the reflection lookup, so a DefaultDataList method
        /// can already read and set Items.
        /// </summary>
        public DataList()
        {
            _sharedPtr = DataList.DrawingData_makeDataList();
            var t = GetType();
            // GetMethod with only a name finds public methods on the runtime type, which lets a
            // subclass supply the defaults; the method is invoked with an empty argument array, so
            // it must take no parameters.
            System.Reflection.MethodInfo m = t.GetMethod("DefaultDataList");
            if (!(m is null)){
                m.Invoke(this,new object[]{});
            }
        }

        /// <summary>
        /// Takes ownership of psharedptr with no check: the finalizer destroys it, so the same
        /// handle must not be given to two wrappers or destroyed elsewhere.
        /// </summary>
        public DataList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Returns a second handle from the native copy call, or zero when this wrapper holds none;
        /// this wrapper's finalizer never destroys that handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero){
                return DataList.DrawingData_makeCopyDataList(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// A zero pointer counts as empty without any native call; only non-zero pointers are
        /// passed to the library.
        /// </summary>
        public static Boolean IsEmptySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                return DataList.DrawingData_isEmptySharedPtrDataList(psharedptr);
            } else {
                return true;
            }
        }

        /// <summary>
        /// Zero is ignored, so a handle from CreateNonOwnedSharedPtr on an empty wrapper can be
        /// passed here without a check.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                DataList.DrawingData_destroyDataList(psharedptr);
            }
        }
        /// <summary>
        /// Taking the lock and clearing the field after destroying the handle means a second pass
        /// finds zero and does not release the handle again.
        /// </summary>
        ~DataList()
        {
            lock(this)
            {
                if(_sharedPtr != IntPtr.Zero){
                    DataList.DrawingData_destroyDataList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr {
            get {return _sharedPtr;}
        }
        #endregion

        #region Implement Properties
        public ListWrapper<Data> Items { 
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                DataList.DrawingData_getItemsDataList(ref retVal, this._sharedPtr);
                // Each native pointer in the buffer becomes a Data through the delegate. The
                // returned wrapper receives a separate handle from CreateNonOwnedSharedPtr instead
                // of _sharedPtr, together with the destroy, add, clear, insert, remove and
                // removeAt entry points.
                return retVal.DataAsListStructPtr<Data>(delegate(IntPtr intptr){return new Data(intptr);},CreateNonOwnedSharedPtr(),DrawingData_destroyDataList, DrawingData_addItemsDataList, DrawingData_clearItemsDataList, DrawingData_insertItemsDataList, DrawingData_removeItemsDataList, DrawingData_removeAtItemsDataList);
            } 
            set {
                ArrayFromC itemsConverted = new ArrayFromC(0);
                // Only each element's SharedPtr is copied into the buffer; the Data objects keep
                // their own handles.
                itemsConverted.ReadFromListStructPtr<Data>(value, delegate(Data structPtr){ return structPtr.SharedPtr;});
                DataList.DrawingData_setItemsDataList(this._sharedPtr, itemsConverted);
                // The buffer is disposed only after the native set call has returned, because that
                // call receives the buffer by value and reads it during the call.
                itemsConverted.Dispose();
             }
        }
        /// <summary>
        /// newSize goes to the library unchecked; the managed side applies no range rule.
        /// </summary>
        public void ResizeItems(int newSize)
        {
            DataList.DrawingData_resizeItemsDataList(this._sharedPtr, newSize);
        }
        #endregion
    }

}
