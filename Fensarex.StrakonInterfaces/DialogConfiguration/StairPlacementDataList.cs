/*
 * Wraps a native list of stair placement records held behind an opaque handle in dkse-x64.dll.
 * Reading PlacementData builds a ListWrapper from the native element handles. That wrapper also
 * receives callbacks for add, clear, insert, remove and removeAt, plus its own copy of the list
 * handle, so it can call back into this native list. Assigning PlacementData replaces the native
 * contents with the handles of the given records. Construction, cloning and release follow the
 * same handle pattern as the single-record wrapper, and the finalizer destroys the handle the
 * object owns.
 */
using System;
using System.Collections.Generic;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class StairPlacementDataList : IEquatable<StairPlacementDataList>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Owned native handle. Zero means there is no list, which makes MakeClone return null and
        /// CreateNonOwnedSharedPtr return zero.
        /// </summary>
        protected System.IntPtr _sharedPtr;

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeStairPlacementDataList ();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeCopyStairPlacementDataList (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeCloneStairPlacementDataList (System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairPlacementDataList ();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_isEmptySharedPtrStairPlacementDataList (System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_destroyStairPlacementDataList (System.IntPtr ptr);

        /// <summary>
        /// Element operations take the list handle and, where needed, an index or the handle of a
        /// record.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_resizePlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_resizePlacementDataStairPlacementDataList (System.IntPtr ptr, System.Int32 newSize);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_addPlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_addPlacementDataStairPlacementDataList (System.IntPtr ptr, System.IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_clearPlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_clearPlacementDataStairPlacementDataList (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_insertPlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_insertPlacementDataStairPlacementDataList (System.IntPtr ptr, System.Int32 idx, System.IntPtr objSharedPtr);
        /// <summary>
        /// The native remove result is marshalled as a one-byte bool.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_removePlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_removePlacementDataStairPlacementDataList (System.IntPtr ptr, System.IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_removeAtPlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_removeAtPlacementDataStairPlacementDataList (System.IntPtr ptr, System.Int32 idx);
        /// <summary>
        /// The whole-list transfer uses an ArrayFromC of element handles in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getPlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_getPlacementDataStairPlacementDataList (ref ArrayFromC retVal, System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setPlacementDataStairPlacementDataList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_setPlacementDataStairPlacementDataList (System.IntPtr ptr, ArrayFromC PlacementData);

/// <summary>
/// Runs by reflection after the native list is created, and assigns an empty list through the
/// PlacementData setter.
/// </summary>
public void DefaultStairPlacementDataList ()
{
    	PlacementData = (ListWrapper<StairPlacementData>)new List<StairPlacementData>();

}



        /// <summary>
        /// Compares only PlacementData, leaving how elements are matched to ListWrapper.Equals.
        /// Each side's getter builds a fresh wrapper for the comparison.
        /// </summary>
        public bool Equals(StairPlacementDataList other)
        {
            if (!this.PlacementData.Equals(other.PlacementData))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps the native clone in a new owner; a zero handle gives null.
        /// </summary>
        public StairPlacementDataList MakeClone ()
        {
            return _sharedPtr == System.IntPtr.Zero ? null : new StairPlacementDataList(DialogConfiguration_makeCloneStairPlacementDataList(_sharedPtr));
        }
        /// <summary>
        /// Blocks field-by-field copies, which would leave two finalizers destroying one handle.
        /// </summary>
        private object MemberwiseClone ()//prohibit use of ICloneable version
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point that returns MakeClone's result, null included.
        /// </summary>
        public object Clone ()
        {
            return MakeClone();
        }


        /// <summary>
        /// Returns an empty native handle held by no wrapper; the caller must keep track of it.
        /// </summary>
        static public System.IntPtr CreateNonOwnedEmptySharedPtr ()
            { return DialogConfiguration_makeEmptySharedPtrStairPlacementDataList(); }

        /// <summary>
        /// The handle is created before the default method runs, because that method writes through
        /// the PlacementData setter.
        /// </summary>
        public StairPlacementDataList () {
            this._sharedPtr = DialogConfiguration_makeStairPlacementDataList();
            var meth = this.GetType().GetMethod("DefaultStairPlacementDataList");
            if (meth != null)
                meth.Invoke(this, null);
        }

        /// <summary>
        /// Takes ownership of the handle, which the finalizer will destroy, so it must not be
        /// handed to a second wrapper.
        /// </summary>
        public StairPlacementDataList (System.IntPtr psharedptr) { this._sharedPtr = psharedptr; }

        /// <summary>
        /// Returns a native-side copy of the handle that this object does not keep. The
        /// PlacementData getter hands one such copy to each ListWrapper it builds, together with
        /// the destroy function.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr ()
        {
            return _sharedPtr == System.IntPtr.Zero ? System.IntPtr.Zero : DialogConfiguration_makeCopyStairPlacementDataList(_sharedPtr);
        }

        /// <summary>
        /// Zero counts as empty without a native call.
        /// </summary>
        static public bool IsEmptySharedPtr (System.IntPtr psharedptr) { return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairPlacementDataList(psharedptr); }

        /// <summary>
        /// Releases a handle that no wrapper owns; zero is ignored.
        /// </summary>
        static public void DestroySharedPtr (System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyStairPlacementDataList(psharedptr);
        }

        ~StairPlacementDataList ()
        {
            // Zeroing the field after destroying keeps a released handle from being used again by
            // this object.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairPlacementDataList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        public System.IntPtr SharedPtr { get { return _sharedPtr; } }


        /// <summary>
        /// Each read builds a new list. Element handles become StairPlacementData wrappers through
        /// the lambda, and the native callbacks plus a fresh handle copy from
        /// CreateNonOwnedSharedPtr tie the list to this native object. Two reads therefore give two
        /// separate ListWrapper instances over the same native list.
        /// </summary>
        public ListWrapper<StairPlacementData> PlacementData { get {
            ArrayFromC retVal = new ArrayFromC(0);
            DialogConfiguration_getPlacementDataStairPlacementDataList(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsListStructPtr<StairPlacementData>(retVal, (intptr) => new StairPlacementData(intptr), CreateNonOwnedSharedPtr(), DialogConfiguration_destroyStairPlacementDataList, DialogConfiguration_addPlacementDataStairPlacementDataList, DialogConfiguration_clearPlacementDataStairPlacementDataList, DialogConfiguration_insertPlacementDataStairPlacementDataList, DialogConfiguration_removePlacementDataStairPlacementDataList, DialogConfiguration_removeAtPlacementDataStairPlacementDataList);
        } set {
            // Each element contributes its SharedPtr to the buffer, which is disposed once the
            // native setter has returned.
            ArrayFromC PlacementData = new ArrayFromC(0);
            PlacementData.ReadFromListStructPtr<StairPlacementData>(value, (structPtr) => structPtr.SharedPtr);
            DialogConfiguration_setPlacementDataStairPlacementDataList(_sharedPtr, PlacementData);
            PlacementData.Dispose();
        } }

        /// <summary>
        /// Forwards the requested size to the native resize; the managed side makes no range check.
        /// </summary>
        public void ResizePlacementData (Int32 newSize)
        {
            DialogConfiguration_resizePlacementDataStairPlacementDataList(_sharedPtr, newSize);
        }

    }
}
