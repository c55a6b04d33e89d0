/*
 * Wraps a native CpiXml sub-object reached through an opaque handle: constructors create or adopt
 * the handle, every property accessor passes it straight to dkse-x64.dll, and the finalizer
 * destroys it. Strings travel as ArrayFromC buffers, and Properties comes back as a PropertiesBase
 * built around a handle from the library. MakeClone yields a new owning wrapper, while
 * CreateNonOwnedSharedPtr yields a raw handle that this object does not track.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.CpiXml
{
    /// <summary>
    /// Sub Object containing additional 'stupid' data for CPIInfo
    /// </summary>
    [Serializable]
    public class SubObject : IEquatable<SubObject>,IHasSharedPtr , ICloneable
    {
		/// <summary>
		/// IntPtr.Zero means there is no native object; MakeClone and CreateNonOwnedSharedPtr check
		/// for it, and the finalizer resets the field to it.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeSubObject ();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeCopySubObject (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeCloneSubObject (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_makeEmptySharedPtrSubObject ();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static bool CpiXml_isEmptySharedPtrSubObject (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_destroySubObject (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_getIdSubObject (ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_setIdSubObject (IntPtr ptr, ArrayFromC Id);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_getNameSubObject (ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_setNameSubObject (IntPtr ptr, ArrayFromC Name);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr CpiXml_getPropertiesSubObject (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void CpiXml_setPropertiesSubObject (IntPtr ptr, IntPtr Properties);

        /// <summary>
        /// Compares Id and Name, read from the library, with ordinal string equality. Properties
        /// match when both are null and differ when only one is; otherwise the comparison defers to
        /// PropertiesBase.Equals. Example: if both objects have Id "A", Name "B" and no properties,
        /// the result is true.
        /// </summary>
        public bool Equals(SubObject other)
        {
            if (!this.Id.Equals(other.Id)) return false;
            if (!this.Name.Equals(other.Name)) return false;
            if ((this.Properties == null) != (other.Properties == null)) return false;
            if (this.Properties != null && other.Properties != null && !this.Properties.Equals(other.Properties)) return false;
            return true;
        }

        /// <summary>
        /// Returns null when there is no handle; otherwise the cloned native object belongs to the
        /// returned SubObject, whose finalizer destroys it.
        /// </summary>
        public SubObject MakeClone ()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new SubObject (CpiXml_makeCloneSubObject (_sharedPtr));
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

			return CpiXml_makeEmptySharedPtrSubObject();
		}
		
		/// <summary>
		/// After creating the native object, reflection looks for a public method named
		/// DefaultSubObject on the runtime type and calls it with no arguments, so a derived class
		/// can set defaults; if there is no such method, nothing more runs.
		/// </summary>
		public SubObject ()
		{
            _sharedPtr = CpiXml_makeSubObject ();

			{
                MethodInfo defaultConstructor = this.GetType().GetMethod("DefaultSubObject");
                if (defaultConstructor != null)
                {
                    defaultConstructor.Invoke(this, null);
                }
			}

		}
		
		/// <summary>
		/// Adopts the handle as is; the finalizer destroys whatever is passed here, so this object
		/// takes over releasing it.
		/// </summary>
		public SubObject (IntPtr psharedptr)
		{
            _sharedPtr = psharedptr;

		}

		/// <summary>
		/// The extra handle is returned, not stored, so this object's finalizer never destroys it;
		/// DestroySharedPtr releases such raw handles. Returns zero when this object has no handle.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr () {
			if (_sharedPtr != IntPtr.Zero) {
				return CpiXml_makeCopySubObject (_sharedPtr);
			} else {
				return IntPtr.Zero;
			}
		}
		
		/// <summary>
		/// Zero counts as empty without a native call; any other handle is checked by the library.
		/// </summary>
		public static bool IsEmptySharedPtr (IntPtr psharedptr) {
			return (psharedptr == IntPtr.Zero ? true : CpiXml_isEmptySharedPtrSubObject(psharedptr));
		}
		
		public static void DestroySharedPtr (IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				CpiXml_destroySubObject (psharedptr);
			}
		}
		

        /// <summary>
        /// Destroys the handle under a lock and zeroes the field, so a repeated run skips the
        /// native call.
        /// </summary>
        ~SubObject ()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    CpiXml_destroySubObject (_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		public IntPtr SharedPtr {
			get {return _sharedPtr;}
		}
		

		/// <summary>
		/// A read copies the native string into an ArrayFromC and converts it; a write builds a
		/// buffer from the value, hands it to the library and disposes it once the call returns.
		/// </summary>
		[ToStringDisplay]
		public string Id { 
			get {
                ArrayFromC ret = new ArrayFromC(0);
				CpiXml_getIdSubObject (ref ret, _sharedPtr);

				return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString (ret, () => this.Id);
			}
			set
			{
                ArrayFromC ret = new ArrayFromC(0);
				Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom (ref ret, value);
				CpiXml_setIdSubObject (_sharedPtr, ret);
                ret.Dispose();
			}
		}
		
		[ToStringDisplay]
		public string Name { 
			get {
                ArrayFromC ret = new ArrayFromC(0);
				CpiXml_getNameSubObject (ref ret, _sharedPtr);

				return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString (ret, () => this.Name);
			}
			set
			{
                ArrayFromC ret = new ArrayFromC(0);
				Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom (ref ret, value);
				CpiXml_setNameSubObject (_sharedPtr, ret);
                ret.Dispose();
			}
		}
		
		/// <summary>
		/// The getter returns null when the library returns no handle and otherwise wraps the
		/// handle in a new PropertiesBase. The setter sends IntPtr.Zero for null and otherwise the
		/// value's own handle, not a copy made here.
		/// </summary>
		[ToStringDisplay]
		public PropertiesBase Properties { 
			get {
				IntPtr ret = CpiXml_getPropertiesSubObject (_sharedPtr);
				if (ret == IntPtr.Zero) {
					return null;
				}
				return new PropertiesBase (ret);

			}
			set
			{
				if (value == null) {
					CpiXml_setPropertiesSubObject (_sharedPtr, IntPtr.Zero);
				} else {
				CpiXml_setPropertiesSubObject (_sharedPtr, value.SharedPtr);
				}
			}
		}
    }
}
