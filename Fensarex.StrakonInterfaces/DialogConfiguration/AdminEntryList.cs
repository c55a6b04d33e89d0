/*
 * Wraps a native list of admin entries behind the handle _sharedPtr and exposes it as the single
 * Items property. It follows the same pattern as AdminEntry: native creation or adoption of a
 * handle, destruction in the finalizer, conversion through ArrayFromC on every access, and cloning
 * through a native call. Items returns a new ListWrapper on each read, and every element in it is
 * an AdminEntry that adopts its own element handle.
 */
using System;
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// _sharedPtr is used here but not declared, so it is inherited from Core.Object.
    /// </summary>
    [Serializable]
    public class AdminEntryList : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<AdminEntryList>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Equality rests entirely on ListWrapper.Equals applied to two freshly built Items
        /// wrappers. other must not be null.
        /// </summary>
        public bool Equals(AdminEntryList other)
        {
            if (!this.Items.Equals(other.Items))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a zero handle; otherwise a new AdminEntryList adopts the handle
        /// returned by the native clone call.
        /// </summary>
        public AdminEntryList MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntryList(
                         DialogConfiguration_makeCloneAdminEntryList(_sharedPtr));
        }

		/// <summary>
		/// Throws instead of copying fields, because two wrappers sharing one handle would both
		/// destroy it in their finalizers.
		/// </summary>
		private object MemberwiseClone()
		{
		    throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
		    return MakeClone();
		}

		/// <summary>
		/// The returned empty handle is not owned by any wrapper, so the caller must destroy it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrAdminEntryList();
		}

#region std
        /// <summary>
        /// Every entry point comes from dkse-x64.dll; makeAdminEntryList gives the default
        /// constructor its handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeAdminEntryList")]
        static private extern IntPtr DialogConfiguration_makeAdminEntryList();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCopyAdminEntryList")]
        static private extern IntPtr DialogConfiguration_makeCopyAdminEntryList(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCloneAdminEntryList")]
        static private extern IntPtr DialogConfiguration_makeCloneAdminEntryList(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeEmptySharedPtrAdminEntryList")]
        static private extern IntPtr DialogConfiguration_makeEmptySharedPtrAdminEntryList();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_isEmptySharedPtrAdminEntryList")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_isEmptySharedPtrAdminEntryList(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_destroyAdminEntryList")]
        static private extern void DialogConfiguration_destroyAdminEntryList(IntPtr ptr );
        /// <summary>
        /// The Items list operations: resize by count, add, insert and remove by element handle
        /// (remove returns a bool), and removeAt by index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_resizeItemsAdminEntryList")]
        static private extern void DialogConfiguration_resizeItemsAdminEntryList(IntPtr ptr , int newSize);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_addItemsAdminEntryList")]
        static private extern void DialogConfiguration_addItemsAdminEntryList(IntPtr ptr , IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_clearItemsAdminEntryList")]
        static private extern void DialogConfiguration_clearItemsAdminEntryList(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_insertItemsAdminEntryList")]
        static private extern void DialogConfiguration_insertItemsAdminEntryList(IntPtr ptr , int idx, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_removeItemsAdminEntryList")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_removeItemsAdminEntryList(IntPtr ptr , IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_removeAtItemsAdminEntryList")]
        static private extern void DialogConfiguration_removeAtItemsAdminEntryList(IntPtr ptr , int idx);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getItemsAdminEntryList")]
        static private extern void DialogConfiguration_getItemsAdminEntryList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setItemsAdminEntryList")]
        static private extern void DialogConfiguration_setItemsAdminEntryList(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Items);

        /// Default constructor for AdminEntryList.
        public AdminEntryList() : base()
        {
            // The native list exists before either hook runs.
            _sharedPtr = DialogConfiguration_makeAdminEntryList();
            // Looks up public, parameterless DefaultObject and then DefaultAdminEntryList on the
            // runtime type, and runs each only if it is found.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultObject");
            if (method != null) {
                method.Invoke(this, null);
            }
            System.Reflection.MethodInfo method_AdminEntryList = this.GetType().GetMethod("DefaultAdminEntryList");
            if(method_AdminEntryList != null)
            {
                method_AdminEntryList.Invoke(this, null);
            }
        }

        /// <summary>
        /// Takes ownership of the handle without copying; the finalizer will destroy it.
        /// </summary>
        public AdminEntryList(IntPtr psharedptr) : base()
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// The handle from the native copy call belongs to the caller; zero is returned when this
        /// wrapper has none.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyAdminEntryList(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Zero is treated as empty without calling native code.
        /// </summary>
        static public bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
            {
                return true;
            }
            return DialogConfiguration_isEmptySharedPtrAdminEntryList(psharedptr);
        }

        /// <summary>
        /// Hides the base class's static method; zero is a no-op.
        /// </summary>
        static public new void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyAdminEntryList(psharedptr);
            }
        }


        /// \brief destructor of AdminEntryList 
        ~AdminEntryList() // destructor
        {
            // Checking and then zeroing the handle under the lock keeps this wrapper from
            // destroying it twice.
            lock(this) {
                if(_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyAdminEntryList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Each element handle is wrapped by AdminEntry's IntPtr constructor, so each element's
        /// finalizer destroys its own handle.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry> Items
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getItemsAdminEntryList(ref retVal, _sharedPtr);
                // A fresh list handle from CreateNonOwnedSharedPtr goes to the wrapper together
                // with destroyAdminEntryList and the Items entry points.
                return ArrayFromCSpecialization.DataAsListStructPtr(
                        retVal,
                        intptr => new Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry(intptr),
                        this.CreateNonOwnedSharedPtr(),
                        DialogConfiguration_destroyAdminEntryList,
                        DialogConfiguration_addItemsAdminEntryList,
                        DialogConfiguration_clearItemsAdminEntryList,
                        DialogConfiguration_insertItemsAdminEntryList,
                        DialogConfiguration_removeItemsAdminEntryList,
                        DialogConfiguration_removeAtItemsAdminEntryList
                       );
            }

            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Replaces the whole native list with the handles read from each entry's
                // SharedPtr; the array is disposed only after the native set call.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref arrayFromCValue,
                                       value,
                                       structPtr => structPtr.SharedPtr);
                DialogConfiguration_setItemsAdminEntryList(_sharedPtr, arrayFromCValue );
                arrayFromCValue.Dispose();
            }
        }

        /// <summary>
        /// newSize is passed to native code without validation.
        /// </summary>
        public void ResizeItems(int newSize)
        {
            DialogConfiguration_resizeItemsAdminEntryList(_sharedPtr , newSize);
        }

#endregion
    }
}
