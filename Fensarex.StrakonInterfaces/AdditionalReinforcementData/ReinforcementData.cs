/*
 * Wraps a native reinforcement-data record, held through the handle in the inherited _sharedPtr
 * field, and reaches every piece of data through calls into the native library. The default
 * constructor creates a fresh native object and then runs optional default-setting methods found
 * by reflection. The pointer constructor adopts an existing handle. Properties read and write
 * straight through the native calls on each access, with no cached copy on the managed side. The
 * finalizer destroys the owned handle, while CreateNonOwnedSharedPtr and MakeClone give out
 * further handles made by the native copy and clone functions.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.AdditionalReinforcementData {
    [System.Serializable]
    /// <summary>
    /// class based on original C header file AdditionalReinforcementData.hpp
    /// </summary>
    public class ReinforcementData: Core.Object,IEquatable<ReinforcementData>, IHasSharedPtr, System.ICloneable
    {
        #region externalFunctionCallsToOriginal_C_library
        /// <summary>
        /// Every native entry point that works on an existing object takes the handle as its first
        /// pointer argument. The string property crosses the boundary in an ArrayFromC buffer, not
        /// as a managed string.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr AdditionalReinforcementData_makeReinforcementData();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr AdditionalReinforcementData_makeCopyReinforcementData(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr AdditionalReinforcementData_makeCloneReinforcementData(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr AdditionalReinforcementData_makeEmptySharedPtrReinforcementData();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool AdditionalReinforcementData_isEmptySharedPtrReinforcementData(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void AdditionalReinforcementData_destroyReinforcementData(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr AdditionalReinforcementData_getPosCountDataReinforcementData(System.IntPtr ptr); //0 :refClass=CountData
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void AdditionalReinforcementData_setPosCountDataReinforcementData(System.IntPtr ptr, System.IntPtr PosCountData); //1 :refClass=CountData
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void AdditionalReinforcementData_getBew3dIdReinforcementData(ref  ArrayFromC retVal, System.IntPtr ptr); //2 :refClass=ArrayFromC_String
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void AdditionalReinforcementData_setBew3dIdReinforcementData(System.IntPtr ptr, ArrayFromC Bew3dId); //3 :refClass=ArrayFromC_String
        #endregion
        #region IEquatable<ReinforcementData>
        /// <summary>
        /// Compares field by field, asking the native side again for every value. For PosCountData,
        /// two nulls count as equal and exactly one null as unequal; only two non-null values go on
        /// to CountData.Equals.
        /// </summary>
        public bool Equals(ReinforcementData other)
        {
            if(PosCountData == null != (other.PosCountData == null)) return false;
            if((PosCountData != null) && (other.PosCountData != null))
            {
                if(!PosCountData.Equals(other.PosCountData)) return false;
            }
            // This uses ordinal string equality, so "A1" and "a1" differ, and a null Bew3dId on
            // this side would throw here.
            if(!Bew3dId.Equals(other.Bew3dId)) return false;
            return true;
        }
        #endregion
        #region ICloneable
        /// <summary>
        /// Returns null, not an exception, once the handle is zero, for example after construction
        /// with IntPtr.Zero. Otherwise the new wrapper takes ownership of the handle that the
        /// native clone call returns.
        /// </summary>
        public ReinforcementData MakeClone()
        {
            if(_sharedPtr == System.IntPtr.Zero) return null;
            return new ReinforcementData(AdditionalReinforcementData_makeCloneReinforcementData(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited member for calls made inside the class. A field-by-field copy would
        /// share one handle between two wrappers, and both finalizers would then destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        #endregion
        #region IHasSharedPtr
        /// <summary>
        /// Static, so a caller can get an empty native handle without an instance; the returned
        /// handle is not tracked by any wrapper.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
            return AdditionalReinforcementData_makeEmptySharedPtrReinforcementData();
        }
        #endregion
        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public ReinforcementData()
        {
            _sharedPtr = AdditionalReinforcementData_makeReinforcementData();
            // GetMethod looks up a public method of the runtime type by name. A partial or derived
            // class can therefore supply DefaultObject and then DefaultReinforcementData, run in
            // that order, to set initial values after the native object exists. If neither exists,
            // the native defaults stay.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultObject");
            if(method != null) method.Invoke(this, null);
            System.Reflection.MethodInfo methoddefault = this.GetType().GetMethod("DefaultReinforcementData");
            if(methoddefault != null) methoddefault.Invoke(this, null);
        }
        /// <summary>
        /// constructor with pointer to internal objects in unmanaged address space
        /// </summary>
        /// <param name="psharedptr">pointer pointing to internal objects in unmanaged address space</param>
        public ReinforcementData(nint psharedptr)
        {
            // No copy is made: this wrapper now owns psharedptr, and its finalizer will destroy
            // it, so the same handle must not be handed to a second wrapper.
            _sharedPtr = psharedptr;
        }
        public nint CreateNonOwnedSharedPtr()
        {
            // The returned handle comes from the native copy call and is not tracked here, so the
            // caller must release it, for example with DestroySharedPtr.
            if(_sharedPtr != System.IntPtr.Zero) return AdditionalReinforcementData_makeCopyReinforcementData(_sharedPtr);
            return System.IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            // A zero handle counts as empty without calling native code; only non-zero handles are
            // checked by the library.
            return (psharedptr==System.IntPtr.Zero) || AdditionalReinforcementData_isEmptySharedPtrReinforcementData(psharedptr);
        }
        public static void DestroySharedPtr(nint psharedptr)
        {
            if(psharedptr != System.IntPtr.Zero) AdditionalReinforcementData_destroyReinforcementData(psharedptr);
        }
        #endregion
        #region destructors
        /// <summary>
        /// The handle is zeroed after it is destroyed, so a second pass through this block cannot
        /// destroy it twice.
        /// </summary>
        ~ReinforcementData()  // finalizer
        {
            try
            {
                lock(this)
                {
                    if(_sharedPtr != System.IntPtr.Zero)
                    {
                        AdditionalReinforcementData_destroyReinforcementData(_sharedPtr);
                        _sharedPtr = System.IntPtr.Zero;
                    }
                }
            }
            finally {}
        }
        #endregion
        #region properties
        public CountData PosCountData
        {
            get
            {
                // Every get builds a new CountData wrapper around the returned pointer, so two
                // reads give two distinct managed objects.
                var retVal = AdditionalReinforcementData_getPosCountDataReinforcementData(_sharedPtr); //7
                if(retVal == System.IntPtr.Zero) return null;
                else return new CountData(retVal);
            }
            set
            {
                // A null value is passed on as IntPtr.Zero, which stores an empty reference
                // natively. Otherwise only the handle of the given object is passed.
                if (value == null)  AdditionalReinforcementData_setPosCountDataReinforcementData(_sharedPtr, System.IntPtr.Zero);
                else AdditionalReinforcementData_setPosCountDataReinforcementData(_sharedPtr, value.SharedPtr);	        
            }
        } 
        public string Bew3dId
        {
            get
            {
                // The buffer starts empty, and the native getter fills it through the ref
                // parameter before it is turned into a string.
                var retVal = new ArrayFromC(0);
                AdditionalReinforcementData_getBew3dIdReinforcementData(ref retVal, _sharedPtr); //8
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>Bew3dId);
            }
            set
            {
                var Bew3dId = new ArrayFromC(0);
                // The string is converted into a temporary buffer that lives only for this one
                // native call and is disposed right after it.
                ArrayFromCSpecialization.ReadFrom(ref Bew3dId, value);
                AdditionalReinforcementData_setBew3dIdReinforcementData(_sharedPtr, Bew3dId);
                Bew3dId.Dispose();
            }
        } 
        #endregion
        #region methods
        #endregion
    }
}
