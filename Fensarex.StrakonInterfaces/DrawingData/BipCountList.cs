using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Auto Generated Class BipCountList. DO NOT MODIFY!
    /// </summary>
    [Serializable]
    public class BipCountList : IEquatable<BipCountList>, IHasSharedPtr, ICloneable
    {
        // Link to C++ Object
        protected IntPtr _sharedPtr = IntPtr.Zero;


        // C Wrapper Imports
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeBipCountList();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyBipCountList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneBipCountList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrBipCountList();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrBipCountList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyBipCountList(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsBipCountList(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addItemsBipCountList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearItemsBipCountList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertItemsBipCountList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeItemsBipCountList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsBipCountList(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getItemsBipCountList(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setItemsBipCountList(IntPtr ptr, ArrayFromC Items);
        #region Equality things
		
        /// <summary>
        /// Deep Equality
        /// </summary>
        public bool Equals(BipCountList other)
        {
            // Compares through the Items getter, so each side fetches a fresh list from the native
            // object; a null argument throws here rather than returning false.
            if (!Items.Equals(other.Items))
                return false;
            return true;
        }

        /// <summary>
        /// Have C++ Object clone itself
        /// </summary>
        public BipCountList MakeClone()
        {
            // A wrapper whose handle was already released by the finalizer has nothing to clone,
            // so callers get null instead of a wrapper around a zero handle.
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The native side makes an independent copy of the object, so later changes to the
            // clone never show through this instance.
            IntPtr clonePtr = DrawingData_makeCloneBipCountList(_sharedPtr);
            // The new wrapper takes the returned handle and frees it in its own finalizer.
            return new BipCountList(clonePtr);
        }
        /// <summary>
        /// Use MakeClone Instead!
        /// </summary>
        /// <returns></returns>
        private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }

        /// <summary>
        /// Have C++ Object clone itself without owner ship
        /// </summary>
        public object Clone()
        {
            // Returns the same result as MakeClone, including null when the handle is zero.
            return MakeClone();
        }

        #endregion
        #region Create and destroy for the interop layer

        /// <summary>
        /// Create an empty shared pointer with no owner ship
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The returned handle is not stored in any wrapper, so whoever receives it must
            // release it with DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrBipCountList();
        }

        /// <summary>
        /// Create and allocates the memory for the corresponding C++ object and then gives you ownership of the c++ object.
        /// </summary>
        public BipCountList()
        {
            // The native object must exist before the default hook runs, since any setter it calls
            // goes through this handle.
            _sharedPtr = DrawingData_makeBipCountList();
            // Looked up by name through reflection so that a derived or partial class can supply
            // defaults; with no such public method, the native defaults stay as they are.
            var defaultMethod = this.GetType().GetMethod("DefaultBipCountList");
            if (defaultMethod != null)
                defaultMethod.Invoke(this, null);
        }

        /// <summary>
        /// Creates a c# wrapper to the C++ object without ownership
        /// Do not use outside of the auto generated code!
        /// </summary>
        public BipCountList(IntPtr psharedptr)
        {
            // No new native object is made; this wrapper adopts the handle and destroys it in its
            // finalizer, so the same handle must not be given to two wrappers.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Have C++ Object clone itself without owner ship
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Yields a second handle to the same native object, not a copy of its data; a zero
            // handle gives zero so no native call is made.
            if(_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyBipCountList(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// Checks whether the shared pointer is empty
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is treated as empty without calling native code, which would otherwise read
            // through a null pointer.
            if (psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrBipCountList(psharedptr))
                return true;
            return false;
        }

        /// <summary>
        /// Used to delete the pointer in custom code
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is skipped so that destroying an unassigned handle is harmless.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyBipCountList(psharedptr);
        }

        /// <summary>
        /// Destroys the C++ object, after the C# object is destroyed by garbage collection
        /// </summary>
        ~BipCountList()
        {
            // Locks on the instance so a concurrent use of the handle cannot run while it is being
            // released.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    // Runs only while the handle is nonzero and clears it afterwards, so the
                    // native object is released once.
                    DrawingData_destroyBipCountList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion

        /// <summary>
        /// Verify if the C++ Object was destroyed!
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
		
        /// <summary>
        /// std::vector
        /// </summary>
        public ListWrapper<BipCount> Items
        {
            get
            {
                // Zero capacity; the native getter fills in the data.
                ArrayFromC items = new ArrayFromC(0);
                DrawingData_getItemsBipCountList(ref items, _sharedPtr);
                // The list passes edits straight to the native vector through the add, clear,
                // insert and remove callbacks, so changes made on it reach this object.
                return ArrayFromCSpecialization.DataAsListStructPtr<BipCount>(items,
                    delegate (IntPtr intptr) { // Convert to another wrapper "object", in this case a shared ptr to new shared ptr
                        // Each element handle is adopted by a BipCount wrapper, which then owns
                        // it.
                        return new BipCount(intptr);
                    }, CreateNonOwnedSharedPtr(), DrawingData_destroyBipCountList, DrawingData_addItemsBipCountList, DrawingData_clearItemsBipCountList, DrawingData_insertItemsBipCountList, DrawingData_removeItemsBipCountList, DrawingData_removeAtItemsBipCountList);
            }
            // Replaces the whole native vector with the given items; only their handles are
            // passed, not copies of their data.
            set
            {
                ArrayFromC array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<BipCount>(ref array, value, delegate (BipCount structPtr) {
                    return structPtr.SharedPtr;
                });
                DrawingData_setItemsBipCountList(_sharedPtr, array);
                // The temporary array is released only after the native setter has finished with
                // it.
                array.Dispose();
            }
        }

        /// <summary>
        /// resize items to new size
        /// </summary>
        public void ResizeItems(int newSize)
        {
            // Resizes the native vector directly, without going through Items.
            DrawingData_resizeItemsBipCountList(_sharedPtr, newSize);
        }
    }
}
