/*
 * Wraps a native list of part records through an opaque pointer and exposes its elements as a
 * ListWrapper of PartInfo objects. The Items getter gives the wrapper a fresh native copy of this
 * list's pointer and the native add, clear, insert, remove and destroy entry points. The setter
 * replaces the whole native list from the pointers of the given PartInfo objects. The instance
 * owns and finalizes its own pointer.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class PartInfoList : IEquatable<PartInfoList>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Owned pointer to the native list; zero means there is no list.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makePartInfoList();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyPartInfoList(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeClonePartInfoList(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrPartInfoList();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrPartInfoList(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyPartInfoList(IntPtr ptr);

        /// <summary>
        /// Resizes the native list to newSize; ResizeItems passes its argument here unchecked.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsPartInfoList(IntPtr ptr, int newSize);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addItemsPartInfoList(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearItemsPartInfoList(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertItemsPartInfoList(IntPtr ptr, int idx, IntPtr objSharedPtr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeItemsPartInfoList(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsPartInfoList(IntPtr ptr, int idx);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getItemsPartInfoList(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setItemsPartInfoList(IntPtr ptr, ArrayFromC Items);


	    /// <summary>
	    /// Compares the two ListWrapper objects returned by Items using their Equals; each side is
	    /// built afresh from a native read, so no cached state takes part.
	    /// </summary>
	    public bool Equals(PartInfoList other)
        {
            if (!this.Items.Equals(other.Items)) return false;

            return true;
        }

        /// <summary>
        /// Null when nothing is held; otherwise a new owning PartInfoList around the native clone.
        /// </summary>
        public PartInfoList MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;

            return new PartInfoList(DrawingData_makeClonePartInfoList(_sharedPtr));
        }

        /// <summary>
        /// Throws so that no memberwise copy can leave two wrappers destroying one native list.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone()
        {
            return this.MakeClone();
        }


        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrPartInfoList();
        }

        /// <summary>
        /// After creating the native list, a public method named DefaultPartInfoList on the runtime
        /// type, if present, is invoked with no arguments.
        /// </summary>
        public PartInfoList()
        {
            _sharedPtr = DrawingData_makePartInfoList();

            MethodInfo method = GetType().GetMethod("DefaultPartInfoList");
			if (method != null)
       			method.Invoke(this, null);
        }

        /// <summary>
        /// The given pointer is adopted without a copy, and this instance's finalizer will destroy
        /// it.
        /// </summary>
        public PartInfoList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// A fresh native copy with no owning wrapper, or zero when nothing is held; the Items
        /// getter calls this on every read.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyPartInfoList(_sharedPtr);

            return IntPtr.Zero;
	    }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrPartInfoList(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            	DrawingData_destroyPartInfoList(psharedptr);
        }

        /// <summary>
        /// Zeroes the field after destroying, so this instance never releases the same pointer
        /// twice.
        /// </summary>
        ~PartInfoList()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyPartInfoList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get { return _sharedPtr; } }


	    /// <summary>
	    /// Each element pointer in the native array is wrapped by the PartInfo IntPtr constructor,
	    /// so every wrapper owns its element pointer. The destroy function handed over matches the
	    /// type of the list copy from CreateNonOwnedSharedPtr. The setter reads SharedPtr from each
	    /// item, so it passes the items' own pointers rather than copies, and it disposes the
	    /// temporary array once the native set returns.
	    /// </summary>
	    public ListWrapper<PartInfo> Items { get { var _tempArr = new ArrayFromC(0); DrawingData_getItemsPartInfoList(ref _tempArr, _sharedPtr); return _tempArr.DataAsListStructPtr<PartInfo>((intptr) => new PartInfo(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyPartInfoList, DrawingData_addItemsPartInfoList, DrawingData_clearItemsPartInfoList, DrawingData_insertItemsPartInfoList, DrawingData_removeItemsPartInfoList, DrawingData_removeAtItemsPartInfoList); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFromListStructPtr<PartInfo>(value, (structPtr) => structPtr.SharedPtr); DrawingData_setItemsPartInfoList(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

    	/// <summary>
    	/// The size is passed straight to native code, and Items reflects the new length on its
    	/// next read.
    	/// </summary>
    	public void ResizeItems(int newSize)
        {
            DrawingData_resizeItemsPartInfoList(_sharedPtr, newSize);
        }
    }
}
