/*
 * Manages a native list of Layer objects kept in dkse-x64.dll through a handle, plus an integer
 * IndexInputLayer stored on the same native object. On read, Items wraps each returned pointer
 * with the Layer IntPtr constructor and hands the resulting ListWrapper a separate copied handle
 * and the native list-editing entry points. On write, Items gathers each Layer's SharedPtr into an
 * ArrayFromC buffer, passes it to the native setter and disposes it afterwards. Construction
 * creates a native list and runs an optional public DefaultLayerList method, or adopts a given
 * handle, and the finalizer releases the handle held. Equality covers both the items and
 * IndexInputLayer.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData{
    [Serializable]
    public class LayerList: IEquatable<LayerList>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native layer list; zero means none, and any non-zero value is released by
        /// the finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeLayerList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeLayerList();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyLayerList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyLayerList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneLayerList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneLayerList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrLayerList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrLayerList();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrLayerList", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_isEmptySharedPtrLayerList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyLayerList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_resizeItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsLayerList(IntPtr ptr, int newSize);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_addItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_addItemsLayerList(IntPtr ptr, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_clearItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_clearItemsLayerList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_insertItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_insertItemsLayerList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_removeItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_removeItemsLayerList(IntPtr ptr, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_removeAtItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsLayerList(IntPtr ptr, int idx);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getItemsLayerList(ref ArrayFromC retVal, IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setItemsLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setItemsLayerList(IntPtr ptr, ArrayFromC Items);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getIndexInputLayerLayerList", CharSet=CharSet.Unicode)]
        private static extern int DrawingData_getIndexInputLayerLayerList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setIndexInputLayerLayerList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setIndexInputLayerLayerList(IntPtr ptr, int IndexInputLayer);
        
        #region Implement Interface
        /// <summary>
        /// Items are compared first, each fetched fresh from the library, then IndexInputLayer; the
        /// first difference returns false.
        /// </summary>
        public Boolean Equals(LayerList other)
        {
            if(!Items.Equals(other. Items)){
                return false;
            }
            if(!IndexInputLayer.Equals(other. IndexInputLayer)){
                return false;
            }
            return true;
        }

        /// <summary>
        /// A zero handle gives null; otherwise the new LayerList adopts the handle returned by the
        /// native clone call.
        /// </summary>
        public LayerList MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero){
                return null;
            }
            return new LayerList(LayerList.DrawingData_makeCloneLayerList(_sharedPtr));
        }
        
        /// <summary>
        /// Inside this class MemberwiseClone resolves to this method and throws, so two wrappers
        /// never end up owning one handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable form of MakeClone, returning null when there is no native list.
        /// </summary>
        public object Clone()
        {
            return (MakeClone());
        }

        /// <summary>
        /// The new handle is owned by no wrapper; unless adopted through the IntPtr constructor it
        /// must be released with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return LayerList.DrawingData_makeEmptySharedPtrLayerList();
        }

        #endregion
        #region Implement IHasSharedPtr
        /// <summary>
        /// Creating the native list first lets DefaultLayerList fill Items or set IndexInputLayer.
        /// </summary>
        public LayerList()
        {
            _sharedPtr = LayerList.DrawingData_makeLayerList();
            var t = GetType();
            // Only a public, parameterless method of this name on the runtime type is invoked;
            // when none exists the object keeps the native defaults.
            System.Reflection.MethodInfo m = t.GetMethod("DefaultLayerList");
            if (!(m is null)){
                m.Invoke(this,new object[]{});
            }
        }

        /// <summary>
        /// Ownership passes to this wrapper: the finalizer destroys psharedptr, so it must not also
        /// be destroyed elsewhere.
        /// </summary>
        public LayerList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Gives out a fresh handle from the native copy call, or zero when this wrapper has none;
        /// releasing it is left to whoever receives it.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero){
                return LayerList.DrawingData_makeCopyLayerList(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Zero is reported empty directly; other pointers are checked by the library.
        /// </summary>
        public static Boolean IsEmptySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                return LayerList.DrawingData_isEmptySharedPtrLayerList(psharedptr);
            } else {
                return true;
            }
        }

        /// <summary>
        /// Skips zero; any other handle is released through the native destroy call.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                LayerList.DrawingData_destroyLayerList(psharedptr);
            }
        }
        /// <summary>
        /// Destroys the handle under the lock, then zeroes the field so the handle is released no
        /// more than once.
        /// </summary>
        ~LayerList()
        {
            lock(this)
            {
                if(_sharedPtr != IntPtr.Zero){
                    LayerList.DrawingData_destroyLayerList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr {
            get {return _sharedPtr;}
        }
        #endregion

        #region Implement Properties
        public ListWrapper<Layer> Items { 
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                LayerList.DrawingData_getItemsLayerList(ref retVal, this._sharedPtr);
                // Each native pointer becomes a Layer that adopts it. The ListWrapper receives a
                // copied handle from CreateNonOwnedSharedPtr, not _sharedPtr, along with the
                // destroy, add, clear, insert, remove and removeAt functions.
                return retVal.DataAsListStructPtr<Layer>(delegate(IntPtr intptr){return new Layer(intptr);},CreateNonOwnedSharedPtr(),DrawingData_destroyLayerList, DrawingData_addItemsLayerList, DrawingData_clearItemsLayerList, DrawingData_insertItemsLayerList, DrawingData_removeItemsLayerList, DrawingData_removeAtItemsLayerList);
            } 
            set {
                ArrayFromC itemsConverted = new ArrayFromC(0);
                // Each Layer contributes only its SharedPtr, so the layers passed in keep their
                // own handles.
                itemsConverted.ReadFromListStructPtr<Layer>(value, delegate(Layer structPtr){ return structPtr.SharedPtr;});
                LayerList.DrawingData_setItemsLayerList(this._sharedPtr, itemsConverted);
                // The buffer lives until the native setter returns, since the setter reads it
                // during the call.
                itemsConverted.Dispose();
             }
        }
        /// <summary>
        /// newSize is handed to the library unchanged; no range check is made on the managed side.
        /// </summary>
        public void ResizeItems(int newSize)
        {
            LayerList.DrawingData_resizeItemsLayerList(this._sharedPtr, newSize);
        }
        /// <summary>
        /// The value is stored on the native list and read back on every access; setting it does
        /// not check it against the number of items.
        /// </summary>
        public int IndexInputLayer { 
            get {return LayerList.DrawingData_getIndexInputLayerLayerList(this._sharedPtr);} 
            set {LayerList.DrawingData_setIndexInputLayerLayerList(this._sharedPtr, value);}
        }
        #endregion
    }

}
