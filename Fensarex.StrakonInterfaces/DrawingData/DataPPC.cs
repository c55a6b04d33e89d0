/*
 * Wraps one object held by a native library behind a managed class. The class reaches that object
 * only through an opaque handle kept in _sharedPtr, which it passes to every imported
 * DrawingData_* function. The constructors either ask the library for a new object or adopt a
 * handle they are given, and the finalizer hands that handle back to the library's destroy
 * function. Number and text properties read and write straight through to the native object on
 * every access, with text carried in ArrayFromC buffers. The two address lists come back as
 * ListWrapper objects whose edits are routed back through callbacks, and equality and cloning are
 * built on those same reads and on native copy and clone calls.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;


using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Holds no field values of its own: every property get or set is a native call, so two reads
    /// of the same property can differ if the native object is changed through another handle in
    /// between.
    /// </summary>
    [Serializable]
    public class DataPPC : IEquatable<DataPPC>,IHasSharedPtr,ICloneable
    {
        #region native imports
        /// <summary>
        /// Each entry point takes the object handle as its first or only pointer argument. Getters
        /// receive an ArrayFromC by ref for the library to fill, and setters take one by value that
        /// the managed side builds and disposes.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeDataPPC();
        /// <summary>
        /// The copy entry point backs CreateNonOwnedSharedPtr and, through it, both list getters;
        /// the clone entry point below backs MakeClone.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeCopyDataPPC(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeCloneDataPPC(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeEmptySharedPtrDataPPC();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_isEmptySharedPtrDataPPC(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_destroyDataPPC(IntPtr ptr);

        /// <summary>
        /// Quantity is the only property marshalled as a plain int; every other value goes through
        /// an ArrayFromC.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DrawingData_getQuantityDataPPC(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setQuantityDataPPC(IntPtr ptr, int Quantity);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getPositionDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPositionDataPPC(IntPtr ptr, ArrayFromC Position);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getDescriptionDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setDescriptionDataPPC(IntPtr ptr, ArrayFromC Description);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getItemNumberDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setItemNumberDataPPC(IntPtr ptr, ArrayFromC ItemNumber);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getTypeDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setTypeDataPPC(IntPtr ptr, ArrayFromC Type);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getComponentTypeDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setComponentTypeDataPPC(IntPtr ptr, ArrayFromC ComponentType);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getConcreteDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setConcreteDataPPC(IntPtr ptr, ArrayFromC Concrete);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getCoverDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setCoverDataPPC(IntPtr ptr, ArrayFromC Cover);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getSteelDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setSteelDataPPC(IntPtr ptr, ArrayFromC Steel);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getPrestressDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPrestressDataPPC(IntPtr ptr, ArrayFromC Prestress);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getLengthDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setLengthDataPPC(IntPtr ptr, ArrayFromC Length);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getWidthDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setWidthDataPPC(IntPtr ptr, ArrayFromC Width);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getThicknessDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setThicknessDataPPC(IntPtr ptr, ArrayFromC Thickness);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getAreaDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setAreaDataPPC(IntPtr ptr, ArrayFromC Area);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getVolumeDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setVolumeDataPPC(IntPtr ptr, ArrayFromC Volume);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getWeightDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setWeightDataPPC(IntPtr ptr, ArrayFromC Weight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getDateDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setDateDataPPC(IntPtr ptr, ArrayFromC Date);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getSchedulingDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setSchedulingDataPPC(IntPtr ptr, ArrayFromC Scheduling);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getLocationDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setLocationDataPPC(IntPtr ptr, ArrayFromC Location);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getTransportDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setTransportDataPPC(IntPtr ptr, ArrayFromC Transport);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getLvposDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setLvposDataPPC(IntPtr ptr, ArrayFromC Lvpos);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getCostCenterDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setCostCenterDataPPC(IntPtr ptr, ArrayFromC CostCenter);
        /// <summary>
        /// The resize, add, clear, insert, remove and removeAt entry points for InvoiceAddress are
        /// called as callbacks from the ListWrapper returned by the InvoiceAddress getter, except
        /// resize, which only ResizeInvoiceAddress calls. The remove-by-pointer call returns
        /// whether anything was removed.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_resizeInvoiceAddressDataPPC(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_addInvoiceAddressDataPPC(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_clearInvoiceAddressDataPPC(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_insertInvoiceAddressDataPPC(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_removeInvoiceAddressDataPPC(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_removeAtInvoiceAddressDataPPC(IntPtr ptr, int idx);
        /// <summary>
        /// Reads and replaces the whole InvoiceAddress list at once, as opposed to the element-wise
        /// calls above.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getInvoiceAddressDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setInvoiceAddressDataPPC(IntPtr ptr, ArrayFromC InvoiceAddress);
        /// <summary>
        /// Same set of list entry points as for InvoiceAddress, but aimed at CompanyAddress; the
        /// two groups are kept separate so a list edit never reaches the other list.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_resizeCompanyAddressDataPPC(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_addCompanyAddressDataPPC(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_clearCompanyAddressDataPPC(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_insertCompanyAddressDataPPC(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_removeCompanyAddressDataPPC(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_removeAtCompanyAddressDataPPC(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getCompanyAddressDataPPC(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setCompanyAddressDataPPC(IntPtr ptr, ArrayFromC CompanyAddress);
        #endregion native imports
        #region inherited methods and fields
        /// <summary>
        /// Compares all 24 properties in declaration order and returns false at the first mismatch.
        /// Each comparison reads both objects through the native getters, so a full match costs two
        /// native reads per property, and each list read also creates a fresh copy handle. Text is
        /// compared with String.Equals, which is exact and case-sensitive. The lists are compared
        /// by ListWrapper's own Equals. The caller must pass a non-null argument, because the first
        /// line reads other.Quantity straight away.
        /// </summary>
        public bool Equals(DataPPC other)
        {
			// Quantity is compared first, as a cheap int check, before any text buffer is built.
			if(!this.Quantity.Equals(other.Quantity)) { return false; } 
			if(!this.Position.Equals(other.Position)) { return false; } 
			if(!this.Description.Equals(other.Description)) { return false; } 
			if(!this.ItemNumber.Equals(other.ItemNumber)) { return false; } 
			if(!this.Type.Equals(other.Type)) { return false; } 
			if(!this.ComponentType.Equals(other.ComponentType)) { return false; } 
			if(!this.Concrete.Equals(other.Concrete)) { return false; } 
			if(!this.Cover.Equals(other.Cover)) { return false; } 
			if(!this.Steel.Equals(other.Steel)) { return false; } 
			if(!this.Prestress.Equals(other.Prestress)) { return false; } 
			if(!this.Length.Equals(other.Length)) { return false; } 
			if(!this.Width.Equals(other.Width)) { return false; } 
			if(!this.Thickness.Equals(other.Thickness)) { return false; } 
			if(!this.Area.Equals(other.Area)) { return false; } 
			if(!this.Volume.Equals(other.Volume)) { return false; } 
			if(!this.Weight.Equals(other.Weight)) { return false; } 
			if(!this.Date.Equals(other.Date)) { return false; } 
			if(!this.Scheduling.Equals(other.Scheduling)) { return false; } 
			if(!this.Location.Equals(other.Location)) { return false; } 
			if(!this.Transport.Equals(other.Transport)) { return false; } 
			if(!this.Lvpos.Equals(other.Lvpos)) { return false; } 
			if(!this.CostCenter.Equals(other.CostCenter)) { return false; } 
			// The two list comparisons come last, so they only run when every scalar and text
			// field already matches.
			if(!this.InvoiceAddress.Equals(other.InvoiceAddress)) { return false; } 
			if(!this.CompanyAddress.Equals(other.CompanyAddress)) { return false; } 
			return true;
        }

        /// <summary>
        /// Returns null when this wrapper has no handle. Otherwise it asks the library for a clone
        /// and wraps the result with the adopting constructor, so the new wrapper owns, and will
        /// later destroy, its own handle.
        /// </summary>
        public DataPPC MakeClone()
        {
            if(this._sharedPtr==IntPtr.Zero) return null;
            return new DataPPC(DrawingData_makeCloneDataPPC(_sharedPtr));
        }
        /// <summary>
        /// This private method hides object.MemberwiseClone inside this class. A field-by-field
        /// copy would leave two wrappers holding the same _sharedPtr, and both finalizers would
        /// then pass it to the destroy function.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// Fulfils ICloneable by returning MakeClone's result, so it too yields null for a wrapper
        /// with a zero handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Returns a raw handle that no DataPPC wrapper owns. The caller must release it with
        /// DestroySharedPtr or pass it to code that does.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrDataPPC();
        }
        #endregion inherited methods and fields
        /// <summary>
        /// The only state of the wrapper. Zero means there is no native object: MakeClone and
        /// CreateNonOwnedSharedPtr test for it, and the finalizer sets it after destroying the
        /// object.
        /// </summary>
        protected IntPtr _sharedPtr;
        #region constructor declarations
        /// <summary>
        /// Creates a fresh native object and adopts it through the pointer constructor. Then,
        /// because GetType returns the runtime type, it looks up a public method named
        /// DefaultDataPPC on this class or a derived one. If one exists it is invoked with no
        /// arguments to fill in starting values; if none exists the object keeps whatever the
        /// library gave it. The method must take no parameters for Invoke with a null argument list
        /// to succeed.
        /// </summary>
        public DataPPC():this(DrawingData_makeDataPPC())
        {
        //we are a new one --> need to set a few defaults
            MethodInfo m = this.GetType().GetMethod("DefaultDataPPC");

            if (m != null)
            {
                m.Invoke(this, null);
            }
        }
        /// <summary>
        /// Adopts the handle: from now on this wrapper's finalizer will destroy it. Do not pass a
        /// handle that another wrapper already owns or that the caller will still release itself. A
        /// zero handle is accepted and is skipped by the finalizer.
        /// </summary>
        public DataPPC(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
    
        /// <summary>
        /// Asks the library for a second handle to this object's data and returns it unwrapped. The
        /// caller must release it with DestroySharedPtr or hand it to something that does. Each
        /// list getter hands it to its ListWrapper together with a destroy callback. If this
        /// wrapper has no handle, zero comes back and nothing is allocated.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr!=IntPtr.Zero)
            return DrawingData_makeCopyDataPPC(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// The zero test short-circuits, so a zero pointer never reaches the native call and counts
        /// as empty.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr==IntPtr.Zero) || DrawingData_isEmptySharedPtrDataPPC(psharedptr);
        }

        /// <summary>
        /// Releases a handle obtained from CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr,
        /// and ignores zero. It must not be used on the SharedPtr of a live wrapper, since that
        /// wrapper's finalizer would then destroy the same handle a second time.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr!=IntPtr.Zero)
            {
                DrawingData_destroyDataPPC(psharedptr);
            }
        }
        #endregion constructor declarations

        #region destructor declaration
        /// <summary>
        /// The handle is released only here, when the garbage collector finalizes the wrapper; no
        /// other member of this class frees _sharedPtr. Resetting the field to zero after the
        /// destroy call means a second pass over this code does nothing.
        /// </summary>
        ~DataPPC()
        {
            lock(this)
            {
                if(_sharedPtr!=IntPtr.Zero)
                {
                    DrawingData_destroyDataPPC(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion destructor declaration

        #region access to members
		/// <summary>
		/// Exposes the handle without handing over ownership. It stays valid only while this
		/// wrapper has not been finalized.
		/// </summary>
		public IntPtr SharedPtr {
			get {
				return _sharedPtr;
			}
		}
    
		/// <summary>
		/// Reads and writes the native int directly, with no buffer and no conversion.
		/// </summary>
		public int Quantity
		{ 
			get
			{ 
				return DrawingData_getQuantityDataPPC(_sharedPtr);
            }
			set
			{
				DrawingData_setQuantityDataPPC(_sharedPtr,value);
			}
		}

		/// <summary>
		/// Getter: starts from an empty ArrayFromC, lets the library fill it, and turns it into a
		/// string through DataAsString, which is also given a lambda that reads this same property.
		/// Setter: copies the string into a new buffer with ReadFrom, passes it by value, then
		/// disposes it right away. The library has to be done with that buffer when the call
		/// returns. Every text property below, down to CostCenter, repeats this pattern, so a
		/// change to the marshalling has to be made in each of them.
		/// </summary>
		public string Position
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getPositionDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Position);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setPositionDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Every read builds and fills a new buffer, so a caller that needs the value several times
		/// should keep it in a local variable.
		/// </summary>
		public string Description
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getDescriptionDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Description);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setDescriptionDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// A new string is sent as a full replacement; this class never edits the native value in
		/// place.
		/// </summary>
		public string ItemNumber
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getItemNumberDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.ItemNumber);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setItemNumberDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// This property's name hides nothing at run time: GetType still returns the System.Type of
		/// the wrapper, as used in the default constructor.
		/// </summary>
		public string Type
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getTypeDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Type);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setTypeDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string ComponentType
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getComponentTypeDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.ComponentType);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setComponentTypeDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Read as text only; this class does not check or convert the contents.
		/// </summary>
		public string Concrete
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getConcreteDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Concrete);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setConcreteDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Cover
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getCoverDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Cover);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setCoverDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// As with every text property, Equals compares this value by exact string match.
		/// </summary>
		public string Steel
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getSteelDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Steel);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setSteelDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Prestress
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getPrestressDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Prestress);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setPrestressDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Length, Width, Thickness, Area, Volume and Weight are strings rather than numbers, so
		/// Equals compares them as text. If one object holds "2.50" and the other "2.5", Equals
		/// reports them unequal even though the numbers match.
		/// </summary>
		public string Length
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getLengthDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Length);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setLengthDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Width
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getWidthDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Width);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setWidthDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// No unit or number format is applied here; the text is passed on exactly as given.
		/// </summary>
		public string Thickness
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getThicknessDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Thickness);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setThicknessDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Area
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getAreaDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Area);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setAreaDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Like the other measure fields, this is a string and is compared as text in Equals.
		/// </summary>
		public string Volume
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getVolumeDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Volume);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setVolumeDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Weight
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getWeightDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Weight);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setWeightDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Held as plain text; nothing here parses it or checks its format.
		/// </summary>
		public string Date
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getDateDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Date);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setDateDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Scheduling
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getSchedulingDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Scheduling);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setSchedulingDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Same buffer round trip as every text property: one fill per read and one built and
		/// disposed buffer per write.
		/// </summary>
		public string Location
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getLocationDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Location);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setLocationDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		public string Transport
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getTransportDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Transport);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setTransportDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// The name is used as it stands; the value is an ordinary string passed through the shared
		/// buffer pattern.
		/// </summary>
		public string Lvpos
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getLvposDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.Lvpos);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setLvposDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// The last of the text properties compared in Equals before the two lists.
		/// </summary>
		public string CostCenter
		{ 
			get
			{ 
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getCostCenterDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsString(()=>this.CostCenter);
			}
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val,value);
				DrawingData_setCostCenterDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}

		/// <summary>
		/// Each read fetches the current elements and wraps each element pointer in a new
		/// StringStruct. It then builds a ListWrapper around a fresh copy handle of this object,
		/// taken from CreateNonOwnedSharedPtr. The wrapper's destroy callback releases that copy
		/// handle, and its add, clear, insert, remove and removeAt callbacks send edits to the
		/// native InvoiceAddress list through it. Every get therefore allocates one more handle,
		/// and that handle lives as long as the returned wrapper keeps it.
		/// </summary>
		public ListWrapper<StringStruct> InvoiceAddress		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getInvoiceAddressDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsListStructPtr(intptr => new StringStruct(intptr),
                                                  CreateNonOwnedSharedPtr(),
                                                  (i) => {DrawingData_destroyDataPPC(i);},
                                                  (i,ptr) => {DrawingData_addInvoiceAddressDataPPC(i,ptr);},
                                                  (i) => {DrawingData_clearInvoiceAddressDataPPC(i);},
                                                  (i,idx,ptr) => {DrawingData_insertInvoiceAddressDataPPC(i,idx,ptr);},
                                                  (i,ptr) => {return DrawingData_removeInvoiceAddressDataPPC(i,ptr);},                                                  
                                                  (i,idx) => {DrawingData_removeAtInvoiceAddressDataPPC(i,idx);}
                                                 );
			}
			// Builds a buffer from the SharedPtr of each StringStruct in the given list and passes
			// it for the library to replace the whole list, then disposes the buffer. The
			// StringStruct objects keep owning their own handles.
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr(ref val,value,structPtr => structPtr.SharedPtr);
				DrawingData_setInvoiceAddressDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}
        /// <summary>
        /// Changes the native list length directly. A ListWrapper fetched earlier is not rebuilt
        /// here, so fetch InvoiceAddress again to see the new contents.
        /// </summary>
        public void ResizeInvoiceAddress(int newSize)
        {
            DrawingData_resizeInvoiceAddressDataPPC(_sharedPtr,newSize);
        }
		/// <summary>
		/// Mirror image of InvoiceAddress, wired only to the CompanyAddress entry points. A
		/// callback that pointed at the other list's functions would make edits through this
		/// wrapper change InvoiceAddress instead.
		/// </summary>
		public ListWrapper<StringStruct> CompanyAddress		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getCompanyAddressDataPPC(ref retVal,_sharedPtr);
                return retVal.DataAsListStructPtr(intptr => new StringStruct(intptr),
                                                  CreateNonOwnedSharedPtr(),
                                                  (i) => {DrawingData_destroyDataPPC(i);},
                                                  (i,ptr) => {DrawingData_addCompanyAddressDataPPC(i,ptr);},
                                                  (i) => {DrawingData_clearCompanyAddressDataPPC(i);},
                                                  (i,idx,ptr) => {DrawingData_insertCompanyAddressDataPPC(i,idx,ptr);},
                                                  (i,ptr) => {return DrawingData_removeCompanyAddressDataPPC(i,ptr);},                                                  
                                                  (i,idx) => {DrawingData_removeAtCompanyAddressDataPPC(i,idx);}
                                                 );
			}
			// Replaces the whole company list with the handles of the given elements. The
			// temporary buffer is disposed once the library call returns.
			set
			{
				ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr(ref val,value,structPtr => structPtr.SharedPtr);
				DrawingData_setCompanyAddressDataPPC(_sharedPtr,val);
                val.Dispose();
			}
		}
        /// <summary>
        /// Resizes the native company list in place. A wrapper obtained from the getter before this
        /// call does not reflect the change until the property is read again.
        /// </summary>
        public void ResizeCompanyAddress(int newSize)
        {
            DrawingData_resizeCompanyAddressDataPPC(_sharedPtr,newSize);
        }
        #endregion access to members
    }
}
