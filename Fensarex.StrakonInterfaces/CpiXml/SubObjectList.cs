/*
 * Wraps a native list of sub-objects behind an opaque handle, following the same lifetime pattern
 * as SubObject: create or adopt the handle, pass it to the library on every access, and destroy it
 * in the finalizer. Items is the main path: reading it builds a ListWrapper of SubObject from the
 * native array, and assigning it sends the handles of the given objects to the library's setter.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.Generic;

namespace Fensarex.StrakonInterfaces.CpiXml
{
    /// <summary>
    /// Sub Object List (wrapper around List[SubObject])
    /// </summary>
    [Serializable]
    public class SubObjectList : IEquatable<SubObjectList>,IHasSharedPtr , ICloneable
    {
		protected IntPtr _sharedPtr = IntPtr.Zero;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeSubObjectList ();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeCopySubObjectList (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeCloneSubObjectList (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeEmptySharedPtrSubObjectList ();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static bool CpiXml_isEmptySharedPtrSubObjectList (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_destroySubObjectList (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_resizeItemsSubObjectList (IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_addItemsSubObjectList (IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_clearItemsSubObjectList (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_insertItemsSubObjectList (IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static bool CpiXml_removeItemsSubObjectList (IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_removeAtItemsSubObjectList (IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_getItemsSubObjectList (ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_setItemsSubObjectList (IntPtr ptr, ArrayFromC Items);

        /// <summary>
        /// Equality rests wholly on ListWrapper.Equals over the two Items results, each freshly
        /// read from the library.
        /// </summary>
        public bool Equals(SubObjectList other)
        {
            if(!this.Items.Equals(other.Items)) return false;
            return true;
        }

        /// <summary>
        /// Returns null when there is no handle; otherwise the returned list owns the library's
        /// clone of the native list.
        /// </summary>
        public SubObjectList MakeClone ()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new SubObjectList (CpiXml_makeCloneSubObjectList (_sharedPtr));
        }

        private object MemberwiseClone ()
        {
            throw new Exception ("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone ()
        {
            return MakeClone ();
        }

		public static IntPtr CreateNonOwnedEmptySharedPtr () {

			return CpiXml_makeEmptySharedPtrSubObjectList();
		}
		
		/// <summary>
		/// Creates the native list, then runs a public parameterless DefaultSubObjectList method,
		/// found by reflection on the runtime type, if a derived class declares one.
		/// </summary>
		public SubObjectList ()
		{
            _sharedPtr = CpiXml_makeSubObjectList ();

			{
                MethodInfo defaultConstructor = this.GetType().GetMethod("DefaultSubObjectList");
                if (defaultConstructor != null)
                {
                    defaultConstructor.Invoke(this, null);
                }
			}

		}
		
		/// <summary>
		/// Adopts the handle; the finalizer destroys it later, so ownership passes to this object.
		/// </summary>
		public SubObjectList (IntPtr psharedptr)
		{
            _sharedPtr = psharedptr;

		}

		/// <summary>
		/// Returns an extra handle to the native list that this object neither keeps nor destroys;
		/// returns zero when it has none.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr () {
			if (_sharedPtr != IntPtr.Zero) {
				return CpiXml_makeCopySubObjectList (_sharedPtr);
			} else {
				return IntPtr.Zero;
			}
		}
		
		public static bool IsEmptySharedPtr (IntPtr psharedptr) {
			return (psharedptr == IntPtr.Zero ? true : CpiXml_isEmptySharedPtrSubObjectList(psharedptr));
		}
		
		public static void DestroySharedPtr (IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				CpiXml_destroySubObjectList (psharedptr);
			}
		}
		

        /// <summary>
        /// Destroys and zeroes the handle under a lock, so a second run does nothing.
        /// </summary>
        ~SubObjectList ()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    CpiXml_destroySubObjectList (_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		public IntPtr SharedPtr {
			get {return _sharedPtr;}
		}
		

		/// <summary>
		/// The getter passes several things to DataAsListStructPtr: the native array, a factory
		/// that wraps each element pointer in an owning SubObject, a fresh handle from
		/// CreateNonOwnedSharedPtr, and the library's destroy, add, clear, insert, remove and
		/// removeAt entry points. As a result, the ListWrapper holds its own handle to this list.
		/// The setter turns each SubObject into its SharedPtr, passes the buffer to the library and
		/// disposes it after the call.
		/// </summary>
		[ToStringDisplay]
		public ListWrapper<SubObject> Items { 
			get {
                ArrayFromC ret = new ArrayFromC(0);
				CpiXml_getItemsSubObjectList (ref ret, _sharedPtr);

				return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsListStructPtr<SubObject> (ret, 
				          intptr => {return new SubObject(intptr); }, CreateNonOwnedSharedPtr (), CpiXml_destroySubObjectList, CpiXml_addItemsSubObjectList, CpiXml_clearItemsSubObjectList, CpiXml_insertItemsSubObjectList, CpiXml_removeItemsSubObjectList, CpiXml_removeAtItemsSubObjectList);
			}
			set
			{
                ArrayFromC ret = new ArrayFromC(0);
				Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFromListStructPtr<SubObject> (ref ret, value, structPtr => {return structPtr.SharedPtr; });
				CpiXml_setItemsSubObjectList (_sharedPtr, ret);
                ret.Dispose();
			}
		}
		

		/// <summary>
		/// newSize reaches the library with no range check on the managed side.
		/// </summary>
		public void ResizeItems (int newSize) {
			CpiXml_resizeItemsSubObjectList (_sharedPtr, newSize);
		}
    }
}
