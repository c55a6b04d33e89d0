/*
 * Exposes a native input-list dialog element from dkse-x64.dll as a managed object that holds only
 * a handle to it. Construction, cloning, handle helpers and finalization follow the same pattern
 * as the image window: one owned handle is created by the library, and every property call is
 * forwarded to a native getter or setter with that handle. Reads and writes therefore always reach
 * the native element directly, and text travels in ArrayFromC buffers. Besides placement and
 * visibility text, the list carries a column count, a second text value, and three further flags
 * or codes that are stored without interpretation here.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Serializable()]
    public class InputList : System.IEquatable<InputList>, IHasSharedPtr, ICloneable {
                
        /// <summary>
        /// Owned native handle, or zero for none. The finalizer releases it, and no property call
        /// works without it, because each one passes it to the library.
        /// </summary>
        protected System.IntPtr _sharedPtr;
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeInputList();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneInputList(System.IntPtr ptr);
               
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrInputList();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyInputList(System.IntPtr ptr);
        
        /// <summary>
        /// Text getters take an ArrayFromC by ref for the library to fill, while text setters pass
        /// one by value that the managed caller builds and later disposes.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_getNameInputList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setNameInputList(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Name);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_getInvisibleWhenInputList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setInvisibleWhenInputList(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InvisibleWhen);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double DialogConfiguration_getRowInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setRowInputList(System.IntPtr ptr, double Row);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double DialogConfiguration_getColumnInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setColumnInputList(System.IntPtr ptr, double Column);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int DialogConfiguration_getMasterColumnsInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setMasterColumnsInputList(System.IntPtr ptr, int MasterColumns);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_getNameForListInputList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setNameForListInputList(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC NameForList);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getNoHeaderInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setNoHeaderInputList(System.IntPtr ptr, bool NoHeader);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int DialogConfiguration_getTypeInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setTypeInputList(System.IntPtr ptr, int Type);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getReturnOnRowChangeInputList(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setReturnOnRowChangeInputList(System.IntPtr ptr, bool ReturnOnRowChange);	

        /// <summary>
        /// Compares all nine properties in declaration order and returns false at the first
        /// difference. Every property read is a native call, so a full match costs eighteen calls;
        /// the three text values are compared ordinally and case-sensitively.
        /// </summary>
        public bool Equals(InputList other) {
            if (!this.Name.Equals(other.Name))
                return false;
            if (!this.InvisibleWhen.Equals(other.InvisibleWhen))
                return false;
            if (!this.Row.Equals(other.Row))
                return false;
            // Row and Column use double.Equals, so NaN matches NaN and the comparison does not
            // fail on a pair of unset NaN positions the way == would.
            if (!this.Column.Equals(other.Column))
                return false;
            if (!MasterColumns.Equals(other.MasterColumns))
                return false;
            if (!this.NameForList.Equals(other.NameForList))
                return false;
            if (!this.NoHeader.Equals(other.NoHeader))
                return false;
            // Inside this class the simple name Type binds to the int property rather than
            // System.Type, so this line compares two integers.
            if (!Type.Equals(other.Type))
                return false;
            if (!ReturnOnRowChange.Equals(other.ReturnOnRowChange))
                return false;
            return true;
        }

        /// <summary>
        /// Returns a new owning wrapper around a library-made clone, or null when this instance has
        /// no handle to clone.
        /// </summary>
        public InputList MakeClone() {
            if (this._sharedPtr == System.IntPtr.Zero)
                return null;
            return new InputList(DialogConfiguration_makeCloneInputList(this._sharedPtr));
        }

        /// <summary>
        /// Hides object.MemberwiseClone within this class and throws. A field copy would share one
        /// handle between two instances whose finalizers would each destroy it.
        /// </summary>
        private object MemberwiseClone() {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Satisfies ICloneable by delegating to MakeClone, so it too can return null.
        /// </summary>
        public object Clone() {
            return MakeClone();
        }

        /// <summary>
        /// Produces an empty handle from the library that no wrapper owns; only DestroySharedPtr
        /// will release it.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr() {
            return DialogConfiguration_makeEmptySharedPtrInputList();
        }
        
        /// <summary>
        /// Allocates a fresh native input list, keeps its handle, then applies optional defaults.
        /// </summary>
        public InputList() {
            _sharedPtr = DialogConfiguration_makeInputList();
            // GetMethod looks on the runtime type for a public method named DefaultInputList, so a
            // subclass can provide one. Invoke passes no arguments, so the method must be
            // parameterless, and it runs after _sharedPtr is set so its writes reach the native
            // list.
            System.Reflection.MethodInfo setDefaultValueMethod = this.GetType().GetMethod("DefaultInputList");
            if(setDefaultValueMethod != null)
                setDefaultValueMethod.Invoke(this, null);
        }
        
        /// <summary>
        /// Wraps an existing handle and takes ownership of it. The finalizer will destroy it, so
        /// the handle must not be destroyed elsewhere or handed to another wrapper.
        /// </summary>
        public InputList(System.IntPtr psharedptr) {
            this._sharedPtr = psharedptr;
        }
        
        
        /// <summary>
        /// Makes a separate handle through the library's copy function, or returns zero when there
        /// is none. This instance does not keep it, so the caller must release it with
        /// DestroySharedPtr.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr() {
            if (this._sharedPtr != System.IntPtr.Zero)
                return DialogConfiguration_makeCopyInputList(this._sharedPtr);
            return System.IntPtr.Zero;
        }
        
        /// <summary>
        /// A zero handle is treated as empty without calling the library; any other value is
        /// checked natively.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
            return (psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrInputList(psharedptr));
        }
        
        /// <summary>
        /// Skips zero, so it is harmless to call on a zero result from CreateNonOwnedSharedPtr or
        /// CreateNonOwnedEmptySharedPtr.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr) {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyInputList(psharedptr);
        }
        
        ~InputList () {
            lock(this)
            {
				if (_sharedPtr != System.IntPtr.Zero) {
					DialogConfiguration_destroyInputList(this._sharedPtr);
					// Clearing the field after the native destroy call prevents a repeated
					// finalizer pass from releasing the same handle again.
					_sharedPtr = System.IntPtr.Zero;
				}
            }
        }
        
        /// <summary>
        /// Exposes the owned handle without copying it. Because the finalizer can destroy it once
        /// the wrapper is unreachable, callers hold a reference to the wrapper for as long as they
        /// use the handle.
        /// </summary>
        public System.IntPtr SharedPtr {
            get {
                return this._sharedPtr;
            }
        }

        public string Name
        {
            get
            {
                // An empty buffer is passed by ref for the native getter to fill with the current
                // name before it is converted to a string.
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getNameInputList(ref retVal, this._sharedPtr);
                return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => this.Name);
            }
            set
            {
                // Builds a temporary buffer from value, passes it to the native setter, and
                // disposes it right after the call returns.
                Fensarex.StrakonInterfaces.Core.ArrayFromC Name = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref Name, value);
                DialogConfiguration_setNameInputList(this._sharedPtr, Name);
                Name.Dispose();
            }
        }

        public string InvisibleWhen
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getInvisibleWhenInputList(ref retVal, this._sharedPtr);
                return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => this.InvisibleWhen);
            }
            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC InvisibleWhen = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref InvisibleWhen, value);
                DialogConfiguration_setInvisibleWhenInputList(this._sharedPtr, InvisibleWhen);
                InvisibleWhen.Dispose();
            }
        }

        public double Row
        {
            get
            {
                return DialogConfiguration_getRowInputList(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setRowInputList(this._sharedPtr, value);
            }
        }

        public double Column
        {
            get
            {
                return DialogConfiguration_getColumnInputList(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setColumnInputList(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// Stored and read back as a plain int; no range is enforced here, so zero or negative
        /// counts reach the library unchanged.
        /// </summary>
        public int MasterColumns
        {
            get
            {
                return DialogConfiguration_getMasterColumnsInputList(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setMasterColumnsInputList(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// Follows the same buffer round trip as Name, but uses its own native getter and setter,
        /// so it is stored separately from Name.
        /// </summary>
        public string NameForList
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getNameForListInputList(ref retVal, this._sharedPtr);
                return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => this.NameForList);
            }
            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC NameForList = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref NameForList, value);
                DialogConfiguration_setNameForListInputList(this._sharedPtr, NameForList);
                NameForList.Dispose();
            }
        }

        /// <summary>
        /// Passed as a bool in both directions with no managed-side default; the native element
        /// holds the value.
        /// </summary>
        public bool NoHeader
        {
            get
            {
                return DialogConfiguration_getNoHeaderInputList(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setNoHeaderInputList(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// An integer code forwarded unchanged. Its allowed values are not checked here, so any int
        /// reaches the native setter.
        /// </summary>
        public int Type
        {
            get
            {
                return DialogConfiguration_getTypeInputList(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setTypeInputList(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// Another flag forwarded directly to the library on every read and write, with no value
        /// cached in this wrapper.
        /// </summary>
        public bool ReturnOnRowChange
        {
            get
            {
                return DialogConfiguration_getReturnOnRowChangeInputList(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReturnOnRowChangeInputList(this._sharedPtr, value);
            }
        }
    }
}
