/*
 * Wraps a native list of VertexInfo items behind an opaque handle, with the same create, adopt,
 * clone and finalize handling as the other drawing-data wrappers. The Items getter copies the
 * native items into an ArrayFromC and turns it into a ListWrapper. That wrapper is built from
 * per-item VertexInfo wrappers, a separate list handle and the native edit functions. The setter
 * goes the other way: it collects each item's handle into an ArrayFromC and passes it to the
 * native setter. ResizeItems changes the item count directly on the native side.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class VertexInfoList : Core.Object, IEquatable<VertexInfoList>,  IHasSharedPtr, ICloneable
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeVertexInfoList();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeCopyVertexInfoList  (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeCloneVertexInfoList (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeEmptySharedPtrVertexInfoList();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern bool   DrawingData_isEmptySharedPtrVertexInfoList(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_destroyVertexInfoList (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_resizeItemsVertexInfoList(IntPtr ptr, int newSize);
        /// <summary>
        /// The add, clear, insert, remove and removeAt imports on this line and the next are never
        /// called directly in this class. The Items getter hands them to the ListWrapper together
        /// with the destroy function.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_addItemsVertexInfoList(IntPtr ptr, IntPtr objSharedPtr);    [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_clearItemsVertexInfoList(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_insertItemsVertexInfoList(IntPtr ptr, int idx, IntPtr objSharedPtr);    [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern bool   DrawingData_removeItemsVertexInfoList(IntPtr ptr, IntPtr objSharedPtr);    [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_removeAtItemsVertexInfoList(IntPtr ptr, int idx);
        /// <summary>
        /// retVal is filled in by the native side through the ref parameter rather than returned.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_getItemsVertexInfoList(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setItemsVertexInfoList(IntPtr ptr, ArrayFromC Items);

        /// <summary>
        /// Builds the item list for each side through the Items getter, so every call fetches both
        /// native lists anew and creates a new list handle per side. The comparison itself is left
        /// to ListWrapper.Equals.
        /// </summary>
        public bool Equals(VertexInfoList other)
        {
            if (!this.Items.Equals(other.Items)) { return false; }
            return true;
        }
        /// <summary>
        /// Returns null for a zero handle. Otherwise it wraps a new native list made by the clone
        /// function.
        /// </summary>
        public VertexInfoList MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) { return null; }
            return new VertexInfoList(DrawingData_makeCloneVertexInfoList(_sharedPtr));
        }
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
           return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrVertexInfoList();
        }
        /// <summary>
        /// The native list exists before DefaultObject and then DefaultVertexInfoList are looked up
        /// by name. Each runs with no arguments, and only when present.
        /// </summary>
        public VertexInfoList() : base()
        {
            _sharedPtr = DrawingData_makeVertexInfoList();
            {
                System.Reflection.MethodInfo the_Method = this.GetType().GetMethod("DefaultObject");
                if (the_Method != null) the_Method.Invoke(this, null);
            }
            {
                System.Reflection.MethodInfo the_Method = this.GetType().GetMethod("DefaultVertexInfoList");
                if (the_Method != null) the_Method.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adopts the handle without copying it, and the finalizer will destroy it, so it must have
        /// no other owner.
        /// </summary>
        public VertexInfoList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a handle that this wrapper does not keep. The Items getter asks for one on every
        /// read.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) { return DrawingData_makeCopyVertexInfoList(_sharedPtr); }
            return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero) || (DrawingData_isEmptySharedPtrVertexInfoList(psharedptr));
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) { DrawingData_destroyVertexInfoList(psharedptr); }
        }

        /// <summary>
        /// Zeroing after the release keeps a second pass from destroying the list again.
        /// </summary>
        ~VertexInfoList()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyVertexInfoList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        public ListWrapper<VertexInfo> Items
        {
            get
            {
                // Starts from an empty ArrayFromC, which the native call then fills in.
                ArrayFromC tempArray = new ArrayFromC(0);
                DrawingData_getItemsVertexInfoList(ref tempArray, _sharedPtr);
                // Every native item handle becomes its own VertexInfo wrapper. The list gets a
                // separate handle from CreateNonOwnedSharedPtr instead of this wrapper's own, so
                // each read of Items creates one more native handle, which is passed along with
                // the destroy function.
                return tempArray.DataAsListStructPtr<VertexInfo>((intptr) => { return new VertexInfo(intptr); }, CreateNonOwnedSharedPtr(),
                                                                 DrawingData_destroyVertexInfoList, DrawingData_addItemsVertexInfoList, DrawingData_clearItemsVertexInfoList, DrawingData_insertItemsVertexInfoList, DrawingData_removeItemsVertexInfoList, DrawingData_removeAtItemsVertexInfoList);
            }
            set
            {
                ArrayFromC tempArray = new ArrayFromC(0);
                // Only each item's SharedPtr goes into the array, not the managed wrapper itself.
                tempArray.ReadFromListStructPtr(value, (structPtr) => { return structPtr.SharedPtr; });
                DrawingData_setItemsVertexInfoList(_sharedPtr, tempArray);
                // Disposed only after the native setter returns, because the array is passed into
                // that call and has to stay valid while it runs.
                tempArray.Dispose();
            }
        }
        /// <summary>
        /// Goes straight to the native list. newSize is not checked here, so a negative value
        /// reaches the native code as it is.
        /// </summary>
        public void ResizeItems(int newSize)
        {
            DrawingData_resizeItemsVertexInfoList(_sharedPtr, newSize);
        }
    }
}
