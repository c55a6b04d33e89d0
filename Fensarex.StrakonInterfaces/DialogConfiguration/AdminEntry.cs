/*
 * Wraps a native admin entry held through the opaque handle _sharedPtr and exposes its three text
 * values (Name, Description, Date) and two lists (Groups, Fields) as properties. Nothing is
 * cached: every getter asks the native library for a fresh ArrayFromC and converts it, and every
 * setter packs the managed value into an ArrayFromC, hands it over and disposes it. The handle is
 * either created by the default constructor or adopted by the IntPtr constructor, and the
 * finalizer destroys it. List getters build a new ListWrapper on each read, giving it a second
 * handle from CreateNonOwnedSharedPtr and the native add, clear, insert, remove and remove-at
 * entry points for that list.
 */
using System;
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// _sharedPtr is used throughout but not declared in this class, so it is inherited from
    /// Core.Object.
    /// </summary>
    [Serializable]
    public class AdminEntry : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<AdminEntry>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Compares in the order Name, Description, Date, Groups, Fields and returns at the first
        /// mismatch, so later properties are not fetched from native code once one differs. other
        /// must not be null, because other.Name is read unconditionally.
        /// </summary>
        public bool Equals(AdminEntry other)
        {
            // String.Equals(string) is ordinal and case-sensitive, so "Admin" and "admin" count as
            // different names.
            if (!this.Name.Equals(other.Name))
            {
                return false;
            }
            if (!this.Description.Equals(other.Description))
            {
                return false;
            }
            if (!this.Date.Equals(other.Date))
            {
                return false;
            }
            // Both sides are freshly built wrappers from the Groups getter, so the result depends
            // on how ListWrapper defines Equals.
            if (!this.Groups.Equals(other.Groups))
            {
                return false;
            }
            if (!this.Fields.Equals(other.Fields))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the handle is zero, for example after the finalizer has run. Otherwise
        /// the handle from the native clone call is adopted by a new AdminEntry, whose finalizer
        /// will destroy it.
        /// </summary>
        public AdminEntry MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry(
                         DialogConfiguration_makeCloneAdminEntry(_sharedPtr));
        }

		/// <summary>
		/// Calls to MemberwiseClone inside this class resolve to this private method and throw. A
		/// field copy would leave two wrappers with the same handle, and both finalizers would
		/// destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
		    throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// Satisfies ICloneable by returning MakeClone's result, so it can return null when this
		/// wrapper holds no handle.
		/// </summary>
		public object Clone()
		{
		    return MakeClone();
		}

		/// <summary>
		/// The returned handle is not wrapped, so nothing in this class destroys it; the caller
		/// must release it, for example through DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrAdminEntry();
		}

#region std
        /// <summary>
        /// Every entry point comes from dkse-x64.dll with Unicode character marshalling.
        /// makeAdminEntry returns the handle of a newly created native object and is used only by
        /// the default constructor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeAdminEntry")]
        static private extern IntPtr DialogConfiguration_makeAdminEntry();
        /// <summary>
        /// makeCopy backs CreateNonOwnedSharedPtr and makeClone backs MakeClone; both return a new
        /// handle that the caller must eventually destroy.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCopyAdminEntry")]
        static private extern IntPtr DialogConfiguration_makeCopyAdminEntry(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCloneAdminEntry")]
        static private extern IntPtr DialogConfiguration_makeCloneAdminEntry(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeEmptySharedPtrAdminEntry")]
        static private extern IntPtr DialogConfiguration_makeEmptySharedPtrAdminEntry();
        /// <summary>
        /// UnmanagedType.I1 reads the native boolean as one byte rather than the default four-byte
        /// Win32 BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_isEmptySharedPtrAdminEntry")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_isEmptySharedPtrAdminEntry(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_destroyAdminEntry")]
        static private extern void DialogConfiguration_destroyAdminEntry(IntPtr ptr );
        /// <summary>
        /// Getters write into the ArrayFromC passed by ref; the matching setters take an ArrayFromC
        /// by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getNameAdminEntry")]
        static private extern void DialogConfiguration_getNameAdminEntry(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setNameAdminEntry")]
        static private extern void DialogConfiguration_setNameAdminEntry(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Name);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getDescriptionAdminEntry")]
        static private extern void DialogConfiguration_getDescriptionAdminEntry(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setDescriptionAdminEntry")]
        static private extern void DialogConfiguration_setDescriptionAdminEntry(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Description);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getDateAdminEntry")]
        static private extern void DialogConfiguration_getDateAdminEntry(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setDateAdminEntry")]
        static private extern void DialogConfiguration_setDateAdminEntry(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Date);
        /// <summary>
        /// The Groups list operations: resize takes a count, add and insert take an element handle,
        /// remove takes an element handle and reports success as a bool, and removeAt takes an
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_resizeGroupsAdminEntry")]
        static private extern void DialogConfiguration_resizeGroupsAdminEntry(IntPtr ptr , int newSize);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_addGroupsAdminEntry")]
        static private extern void DialogConfiguration_addGroupsAdminEntry(IntPtr ptr , IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_clearGroupsAdminEntry")]
        static private extern void DialogConfiguration_clearGroupsAdminEntry(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_insertGroupsAdminEntry")]
        static private extern void DialogConfiguration_insertGroupsAdminEntry(IntPtr ptr , int idx, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_removeGroupsAdminEntry")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_removeGroupsAdminEntry(IntPtr ptr , IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_removeAtGroupsAdminEntry")]
        static private extern void DialogConfiguration_removeAtGroupsAdminEntry(IntPtr ptr , int idx);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getGroupsAdminEntry")]
        static private extern void DialogConfiguration_getGroupsAdminEntry(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setGroupsAdminEntry")]
        static private extern void DialogConfiguration_setGroupsAdminEntry(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Groups);
        /// <summary>
        /// The same set of list operations, applied to Fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_resizeFieldsAdminEntry")]
        static private extern void DialogConfiguration_resizeFieldsAdminEntry(IntPtr ptr , int newSize);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_addFieldsAdminEntry")]
        static private extern void DialogConfiguration_addFieldsAdminEntry(IntPtr ptr , IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_clearFieldsAdminEntry")]
        static private extern void DialogConfiguration_clearFieldsAdminEntry(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_insertFieldsAdminEntry")]
        static private extern void DialogConfiguration_insertFieldsAdminEntry(IntPtr ptr , int idx, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_removeFieldsAdminEntry")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_removeFieldsAdminEntry(IntPtr ptr , IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_removeAtFieldsAdminEntry")]
        static private extern void DialogConfiguration_removeAtFieldsAdminEntry(IntPtr ptr , int idx);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getFieldsAdminEntry")]
        static private extern void DialogConfiguration_getFieldsAdminEntry(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setFieldsAdminEntry")]
        static private extern void DialogConfiguration_setFieldsAdminEntry(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Fields);

        /// Default constructor for AdminEntry.
        public AdminEntry() : base()
        {
            // The native object is created before the reflection hooks run, so a hook can already
            // read and set properties.
            _sharedPtr = DialogConfiguration_makeAdminEntry();
            // GetMethod(string) searches only public members of the runtime type, so a public
            // DefaultObject declared on a subclass is found. Invoke passes no arguments, so the
            // hook must take no parameters. An overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultObject");
            if (method != null) {
                method.Invoke(this, null);
            }
            // DefaultAdminEntry runs after DefaultObject, so defaults specific to this type
            // overwrite general ones.
            System.Reflection.MethodInfo method_AdminEntry = this.GetType().GetMethod("DefaultAdminEntry");
            if(method_AdminEntry != null)
            {
                method_AdminEntry.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adopts the handle as given, without copying it. From now on this wrapper's finalizer
        /// destroys it, so the caller must not destroy it as well. A zero handle is accepted;
        /// MakeClone then returns null and CreateNonOwnedSharedPtr returns zero.
        /// </summary>
        public AdminEntry(IntPtr psharedptr) : base()
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a new handle from the native copy call that the caller owns and must destroy.
        /// Returns IntPtr.Zero when this wrapper holds no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyAdminEntry(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// A zero pointer counts as empty without a native call; any other pointer is checked by
        /// the native library.
        /// </summary>
        static public bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
            {
                return true;
            }
            return DialogConfiguration_isEmptySharedPtrAdminEntry(psharedptr);
        }

        /// <summary>
        /// `new` hides the base class's static method of the same name. Zero is ignored. A handle
        /// still held by a live wrapper must not be passed here, because that wrapper's finalizer
        /// will destroy it again.
        /// </summary>
        static public new void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyAdminEntry(psharedptr);
            }
        }


        /// \brief destructor of AdminEntry 
        ~AdminEntry() // destructor
        {
            // The handle is checked and set to zero under the lock, so it is destroyed at most
            // once by this wrapper.
            lock(this) {
                if(_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyAdminEntry(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public System.String Name
        {
            get
            {
                // Starts with an empty ArrayFromC that the native getter fills.
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getNameAdminEntry(ref retVal, _sharedPtr);
                // DataAsString turns the filled array into a managed string; it is also given a
                // lambda that reads this same property.
                return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
            }

            set
            {
                // The setter packs the string into a new ArrayFromC, passes it to native code,
                // then disposes it. Dispose comes only after the native set call has returned.
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref arrayFromCValue, value);
                DialogConfiguration_setNameAdminEntry(_sharedPtr, arrayFromCValue);
                arrayFromCValue.Dispose();
            }
        }

        public System.String Description
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getDescriptionAdminEntry(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Description);
            }

            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref arrayFromCValue, value);
                DialogConfiguration_setDescriptionAdminEntry(_sharedPtr, arrayFromCValue);
                arrayFromCValue.Dispose();
            }
        }

        public System.String Date
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getDateAdminEntry(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Date);
            }

            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref arrayFromCValue, value);
                DialogConfiguration_setDateAdminEntry(_sharedPtr, arrayFromCValue);
                arrayFromCValue.Dispose();
            }
        }

        /// <summary>
        /// Each read builds a new ListWrapper over the current native list, so two reads return two
        /// separate wrapper objects.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.TextManagement.StringStruct> Groups
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getGroupsAdminEntry(ref retVal, _sharedPtr);
                // Each element handle becomes a StringStruct. The wrapper receives a fresh handle
                // to this entry from CreateNonOwnedSharedPtr, paired with destroyAdminEntry as the
                // function matching that handle's type, plus the Groups entry points.
                return ArrayFromCSpecialization.DataAsListStructPtr(
                        retVal,
                        intptr => new Fensarex.StrakonInterfaces.TextManagement.StringStruct(intptr),
                        this.CreateNonOwnedSharedPtr(),
                        DialogConfiguration_destroyAdminEntry,
                        DialogConfiguration_addGroupsAdminEntry,
                        DialogConfiguration_clearGroupsAdminEntry,
                        DialogConfiguration_insertGroupsAdminEntry,
                        DialogConfiguration_removeGroupsAdminEntry,
                        DialogConfiguration_removeAtGroupsAdminEntry
                       );
            }

            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Takes each element's SharedPtr, packs the handles into the array and replaces
                // the whole native Groups list in one call.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref arrayFromCValue,
                                       value,
                                       structPtr => structPtr.SharedPtr);
                DialogConfiguration_setGroupsAdminEntry(_sharedPtr, arrayFromCValue );
                arrayFromCValue.Dispose();
            }
        }

        /// <summary>
        /// newSize is passed to native code unchecked; no range validation happens here.
        /// </summary>
        public void ResizeGroups(int newSize)
        {
            DialogConfiguration_resizeGroupsAdminEntry(_sharedPtr , newSize);
        }

        /// <summary>
        /// The same list pattern as Groups, but with StringPair elements.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.TextManagement.StringPair> Fields
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getFieldsAdminEntry(ref retVal, _sharedPtr);
                // Each element handle is wrapped as a StringPair. The fresh entry handle and
                // destroyAdminEntry are passed alongside the Fields entry points.
                return ArrayFromCSpecialization.DataAsListStructPtr(
                        retVal,
                        intptr => new Fensarex.StrakonInterfaces.TextManagement.StringPair(intptr),
                        this.CreateNonOwnedSharedPtr(),
                        DialogConfiguration_destroyAdminEntry,
                        DialogConfiguration_addFieldsAdminEntry,
                        DialogConfiguration_clearFieldsAdminEntry,
                        DialogConfiguration_insertFieldsAdminEntry,
                        DialogConfiguration_removeFieldsAdminEntry,
                        DialogConfiguration_removeAtFieldsAdminEntry
                       );
            }

            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Replaces the whole native Fields list with the handles taken from each element's
                // SharedPtr.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref arrayFromCValue,
                                       value,
                                       structPtr => structPtr.SharedPtr);
                DialogConfiguration_setFieldsAdminEntry(_sharedPtr, arrayFromCValue );
                arrayFromCValue.Dispose();
            }
        }

        /// <summary>
        /// Like ResizeGroups, passes newSize straight to native code.
        /// </summary>
        public void ResizeFields(int newSize)
        {
            DialogConfiguration_resizeFieldsAdminEntry(_sharedPtr , newSize);
        }

#endregion
    }
}
