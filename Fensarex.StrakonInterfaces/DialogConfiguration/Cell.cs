/*
 * Wraps a native cell holding one text Value behind the handle _sharedPtr. Because it does not
 * derive from Core.Object, it declares _sharedPtr and SharedPtr itself and looks up only the
 * DefaultCell hook. In every other respect it follows the same handle pattern: native creation or
 * adoption, destruction in the finalizer, and ArrayFromC conversion on each access.
 */
using System;
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Implements IHasSharedPtr directly, with no base class other than object.
    /// </summary>
    [Serializable]
    public class Cell : System.IEquatable<Cell>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Equal when the two Value strings match ordinally; other must not be null.
        /// </summary>
        public bool Equals(Cell other)
        {
            if (!this.Value.Equals(other.Value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A zero handle gives null; otherwise a new Cell adopts the handle returned by the native
        /// clone call.
        /// </summary>
        public Cell MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new Fensarex.StrakonInterfaces.DialogConfiguration.Cell(
                         DialogConfiguration_makeCloneCell(_sharedPtr));
        }

		/// <summary>
		/// Throws so that no two Cell wrappers end up holding, and later destroying, the same
		/// handle.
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
		/// The caller owns the returned empty handle and must destroy it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrCell();
		}

#region std
        /// <summary>
        /// makeCell supplies the handle for the default constructor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCell")]
        static private extern IntPtr DialogConfiguration_makeCell();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCopyCell")]
        static private extern IntPtr DialogConfiguration_makeCopyCell(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeCloneCell")]
        static private extern IntPtr DialogConfiguration_makeCloneCell(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_makeEmptySharedPtrCell")]
        static private extern IntPtr DialogConfiguration_makeEmptySharedPtrCell();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_isEmptySharedPtrCell")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_isEmptySharedPtrCell(IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_destroyCell")]
        static private extern void DialogConfiguration_destroyCell(IntPtr ptr );
        /// <summary>
        /// The getter fills retVal by ref; the setter receives an ArrayFromC by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_getValueCell")]
        static private extern void DialogConfiguration_getValueCell(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DialogConfiguration_setValueCell")]
        static private extern void DialogConfiguration_setValueCell(IntPtr ptr , Fensarex.StrakonInterfaces.Core.ArrayFromC Value);

        /// Default constructor for Cell.
        public Cell() : base()
        {
            // The native cell is created before the DefaultCell hook runs.
            _sharedPtr = DialogConfiguration_makeCell();
            // Only a public, parameterless DefaultCell is looked up; DefaultObject is not, since
            // Cell does not derive from Core.Object.
            System.Reflection.MethodInfo method_Cell = this.GetType().GetMethod("DefaultCell");
            if(method_Cell != null)
            {
                method_Cell.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adopts the handle; this Cell's finalizer destroys it.
        /// </summary>
        public Cell(IntPtr psharedptr) : base()
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a caller-owned copy handle from the native library, or zero when this Cell holds
        /// none.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyCell(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        static public bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
            {
                return true;
            }
            return DialogConfiguration_isEmptySharedPtrCell(psharedptr);
        }

        /// <summary>
        /// Needs no `new` modifier because Cell has no base method of this name to hide. Zero is
        /// ignored.
        /// </summary>
        static public void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyCell(psharedptr);
            }
        }


        /// \brief destructor of Cell 
        ~Cell() // destructor
        {
            // Destroys the handle at most once and leaves zero behind.
            lock(this) {
                if(_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyCell(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Protected, so subclasses can read and replace the handle directly.
        /// </summary>
        protected IntPtr _sharedPtr;
		/// <summary>
		/// The list setters read element handles through this property when they pack them into an
		/// ArrayFromC.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}

        public System.String Value
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

                DialogConfiguration_getValueCell(ref retVal, _sharedPtr);
                // DataAsString converts the filled array to a string and is also given a lambda
                // that reads Value.
                return ArrayFromCSpecialization.DataAsString(retVal, () => Value);
            }

            set
            {
                // Packs the string into a new ArrayFromC, sets it natively, then disposes the
                // array.
                Fensarex.StrakonInterfaces.Core.ArrayFromC arrayFromCValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref arrayFromCValue, value);
                DialogConfiguration_setValueCell(_sharedPtr, arrayFromCValue);
                arrayFromCValue.Dispose();
            }
        }

#endregion
    }
}
