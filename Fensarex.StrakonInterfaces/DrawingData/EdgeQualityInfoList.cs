/*
 * Wraps a native list of EdgeQualityInfo objects, which callers reach through the Items property.
 * Reading Items fills an ArrayFromC from native code. DataAsListStructPtr then turns it into a
 * ListWrapper, and receives a fresh non-owned handle to this list together with the destroy, add,
 * clear, insert, remove and removeAt exports. Writing Items collects each element's SharedPtr into
 * a temporary ArrayFromC, passes it to the set export and disposes the buffer. Construction,
 * cloning, handle copies and finalization follow the same scheme as the single-item
 * EdgeQualityInfo wrapper.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class EdgeQualityInfoList : Fensarex.StrakonInterfaces.Core.Object, IEquatable<EdgeQualityInfoList>, IHasSharedPtr, ICloneable
    {

        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEdgeQualityInfoList();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyEdgeQualityInfoList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneEdgeQualityInfoList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrEdgeQualityInfoList();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrEdgeQualityInfoList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyEdgeQualityInfoList(IntPtr ptr);
        #region p/Invoke member declarations

        //fensarex.StrakonInterfaces.Core
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsEdgeQualityInfoList(IntPtr ptr, int newSize);
        /// <summary>
        /// None of these editing exports is called directly in this class; they are handed as
        /// delegates to the ListWrapper that the Items getter builds.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_addItemsEdgeQualityInfoList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_clearItemsEdgeQualityInfoList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_insertItemsEdgeQualityInfoList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_removeItemsEdgeQualityInfoList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsEdgeQualityInfoList(IntPtr ptr, int idx);
        /// <summary>
        /// The getter fills an ArrayFromC passed by reference; the setter takes one by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_getItemsEdgeQualityInfoList(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setItemsEdgeQualityInfoList(IntPtr ptr, ArrayFromC Items);
        #endregion

        #region IEquatable

        /// <summary>
        /// Items is fetched from native code on both sides before the comparison, so the result
        /// depends on how ListWrapper implements Equals. A null other is not checked for.
        /// </summary>
        public bool Equals(EdgeQualityInfoList other)
        {
            if (!Items .Equals(other.Items)) return false;
            return true;
        }

        #endregion
        #region ICloneable
        public EdgeQualityInfoList MakeClone()
        {
            // A zero handle gives null; otherwise the new list wrapper owns the handle returned by
            // the clone export.
            if (_sharedPtr == System.IntPtr.Zero)  return null;
            return new EdgeQualityInfoList(DrawingData_makeCloneEdgeQualityInfoList(_sharedPtr) );
        }
        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        #endregion
        #region Non parameter constructor
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The handle is returned unwrapped; the caller is responsible for releasing it.
            return DrawingData_makeEmptySharedPtrEdgeQualityInfoList();
        }

        /// <summary> Create a EdgeQualityInfoList with default parameter values</summary>
        public EdgeQualityInfoList() 
        {
            // The native list exists before the reflection-found DefaultObject and
            // DefaultEdgeQualityInfoList methods run, in that order, so that they can set Items.
            _sharedPtr = DrawingData_makeEdgeQualityInfoList();
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultObject");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
            defaultMethod = GetType().GetMethod("DefaultEdgeQualityInfoList");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
        }
        #endregion

        #region Parameter constructor
        /// <summary>
        /// This is an internal constructor. You may not call this constructor from outside of this library.
        /// </summary>
        public EdgeQualityInfoList(IntPtr psharedptr)
        {
            // Takes ownership of the handle; this wrapper's finalizer will destroy it.
            _sharedPtr = psharedptr;
        }
		#endregion


        #region Generic methods for IHasSharedPtr

        /// <summary>
        /// Creates a new shared pointer based on the shared pointer of this instance
        /// </summary>
        /// <returns>Shared pointer that has to be destroyed manually</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The copy is independent of _sharedPtr, and the caller must destroy it; the Items
            // getter passes such a copy to its ListWrapper.
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return DrawingData_makeCopyEdgeQualityInfoList(_sharedPtr);
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero) return true;
            return DrawingData_isEmptySharedPtrEdgeQualityInfoList(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                DrawingData_destroyEdgeQualityInfoList(psharedptr);
            }
        }

        #endregion

        #region Finalizer
        /// <summary>
        /// Zeroing the handle after destroy means a repeated pass skips the native call.
        /// </summary>
        ~EdgeQualityInfoList()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyEdgeQualityInfoList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        #endregion

        #region Public properties

        public ListWrapper<EdgeQualityInfo> Items
        {
            get {
                // Starts from an empty buffer of size 0, which the native getter fills.
                ArrayFromC retVal = new ArrayFromC(0);
                DrawingData_getItemsEdgeQualityInfoList(ref retVal, _sharedPtr);
                // The lambda wraps each element handle in a new EdgeQualityInfo. The ListWrapper
                // receives its own copied handle to this list together with the destroy export for
                // it, so it does not depend on this instance's handle.
                return retVal.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.EdgeQualityInfo>((IntPtr intptr) => { return new Fensarex.StrakonInterfaces.DrawingData.EdgeQualityInfo(intptr);  }, CreateNonOwnedSharedPtr(), 				DrawingData_destroyEdgeQualityInfoList, DrawingData_addItemsEdgeQualityInfoList, DrawingData_clearItemsEdgeQualityInfoList, DrawingData_insertItemsEdgeQualityInfoList, DrawingData_removeItemsEdgeQualityInfoList, DrawingData_removeAtItemsEdgeQualityInfoList);
            }
            set {
                 // Each element contributes its SharedPtr. The buffer is disposed right after the
                 // set call, so its contents are only available to native code during that call.
                 ArrayFromC valueC = new ArrayFromC(0);
                 valueC.ReadFromListStructPtr(value, (Fensarex.StrakonInterfaces.DrawingData.EdgeQualityInfo structPtr) => { return structPtr.SharedPtr; });
                 DrawingData_setItemsEdgeQualityInfoList(_sharedPtr, valueC);
                 valueC.Dispose();
            }
        }

        /// <summary>
        /// newSize is passed to the native resize export as given, with no managed range check.
        /// </summary>
        public void ResizeItems( int newSize)
        {
            DrawingData_resizeItemsEdgeQualityInfoList(_sharedPtr , newSize);
        }
        #endregion

    }

}
