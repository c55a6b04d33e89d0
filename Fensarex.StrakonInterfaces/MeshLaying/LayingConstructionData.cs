/*
 * Wraps two native records from dkse-x64.dll. RowConstructionData holds two doubles.
 * LayingConstructionData holds scalar settings next to a list of RowConstructionData and an
 * optional Point3D. Both classes keep only a native handle in _sharedPtr and forward every
 * property access to exported functions, so values are never cached in managed memory. Each
 * wrapper releases its own handle in its finalizer, while handles made by CreateNonOwnedSharedPtr
 * are left to whoever receives them. The RowConstruction list travels as an ArrayFromC: the getter
 * wraps each element handle in a new RowConstructionData, and the setter gathers the elements'
 * handles back into an ArrayFromC for native code.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;
namespace Fensarex.StrakonInterfaces.MeshLaying {
    /// <summary>
    /// One entry of the RowConstruction list of LayingConstructionData. Its native record holds
    /// LapLengthBearing and StartRowLength.
    /// </summary>
    [Serializable]
    public class RowConstructionData : System.IEquatable<RowConstructionData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Handle to the native record. Zero means none, in which case MakeClone returns null and
        /// CreateNonOwnedSharedPtr returns Zero.
        /// </summary>
        protected System.IntPtr _sharedPtr = System.IntPtr.Zero;

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeRowConstructionData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeCopyRowConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeCloneRowConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeEmptySharedPtrRowConstructionData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool MeshLaying_isEmptySharedPtrRowConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_destroyRowConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getLapLengthBearingRowConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setLapLengthBearingRowConstructionData(System.IntPtr ptr,double LapLengthBearing);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getStartRowLengthRowConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setStartRowLengthRowConstructionData(System.IntPtr ptr,double StartRowLength);

/// <summary>
/// Both doubles are compared exactly with double.Equals. A value computed as 0.1 + 0.2 on one side
/// and 0.3 on the other counts as different, while NaN on both sides counts as equal.
/// </summary>
public bool Equals(RowConstructionData other) {
            if (!LapLengthBearing.Equals(other.LapLengthBearing))
                return false;
            if (!StartRowLength.Equals(other.StartRowLength))
                return false;
                return true;
        }
        public RowConstructionData MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The new wrapper owns the handle from the native clone function and releases it in
            // its finalizer.
            return new RowConstructionData(MeshLaying_makeCloneRowConstructionData(_sharedPtr));
        }
        /// <summary>
        /// Shadows object.MemberwiseClone in this class, because a field copy would leave two
        /// wrappers that both destroy the same handle.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone() {
            return MakeClone();
        }

        /// <summary>
        /// Nothing keeps the returned handle, so the caller decides when to pass it to
        /// DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshLaying_makeEmptySharedPtrRowConstructionData();
        }

        /// <summary>
        ///  construct McRowConstructionData and hold shared pointer to C structure
        /// </summary>
          public RowConstructionData()
        {
            _sharedPtr = MeshLaying_makeRowConstructionData();
            // Looks up a public DefaultRowConstructionData method on the runtime type, so a
            // derived class can set starting values once the native record exists. If none is
            // found, the native defaults remain.
            var defaultmethod = this.GetType().GetMethod("DefaultRowConstructionData");
            if(defaultmethod != null)
                defaultmethod.Invoke(this, null);
        }

        /// <summary>
        /// Provide shared pointer to an existing RowConstructionData structure 
        /// </summary>
        public RowConstructionData(IntPtr psharedptr)
        {
            // Takes ownership, so this wrapper's finalizer destroys the given handle. The
            // RowConstruction getter wraps its list elements through this constructor.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Create copy of this structure (by calling the copy constructor in C) and provide shared pointer to the copied structure
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns a second handle that this wrapper does not track. Zero in gives Zero out.
            if (_sharedPtr != IntPtr.Zero)
                return MeshLaying_makeCopyRowConstructionData(_sharedPtr);
            else return IntPtr.Zero;
        }

        /// <summary>
        /// Check if the shared pointer is valid
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero counts as empty without a native call.
            if (psharedptr != IntPtr.Zero)
                return MeshLaying_isEmptySharedPtrRowConstructionData(psharedptr);
            else return true;
        }

        /// <summary>
        /// Destroy the C structure referenced by the shared pointer
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // A Zero handle is skipped.
            if (psharedptr != IntPtr.Zero)
                MeshLaying_destroyRowConstructionData(psharedptr);
        }
        ~RowConstructionData()
        {
            // After the native release the field is set to Zero, so this object cannot destroy the
            // handle twice.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    MeshLaying_destroyRowConstructionData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Direct backup of shared pointer (use with care)
        /// </summary>
        public IntPtr SharedPtr => _sharedPtr;

        /// <summary> wraps C++ RowConstructionData::LapLengthBearing and can get and set the value</summary>
        public double LapLengthBearing
        {
            // Each access is a native call with nothing cached, so a value set through one wrapper
            // shows up in any other wrapper of the same handle.
            get { return MeshLaying_getLapLengthBearingRowConstructionData(_sharedPtr); }
            set { MeshLaying_setLapLengthBearingRowConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ RowConstructionData::StartRowLength and can get and set the value</summary>
        public double StartRowLength
        {
            // StartRowLength is the second and last value that Equals compares for this type.
            get { return MeshLaying_getStartRowLengthRowConstructionData(_sharedPtr); }
            set { MeshLaying_setStartRowLengthRowConstructionData(_sharedPtr,value); }
        }

    }
}
namespace Fensarex.StrakonInterfaces.MeshLaying {
    /// <summary>
    /// Native record for a laying: scalar settings, the RowConstruction list and an optional
    /// StartPointLaying. Its handle lifetime follows the same rules as RowConstructionData.
    /// </summary>
    [Serializable]
    public class LayingConstructionData : System.IEquatable<LayingConstructionData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Handle to the native record, where Zero means none. Every property, including the list
        /// and the point, passes it to native code.
        /// </summary>
        protected System.IntPtr _sharedPtr = System.IntPtr.Zero;

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeLayingConstructionData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeCopyLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeCloneLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeEmptySharedPtrLayingConstructionData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool MeshLaying_isEmptySharedPtrLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_destroyLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getSwitchRowConstructionLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setSwitchRowConstructionLayingConstructionData(System.IntPtr ptr,int SwitchRowConstruction);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getStartRowMaxWidthLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setStartRowMaxWidthLayingConstructionData(System.IntPtr ptr,double StartRowMaxWidth);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getStartRowWidthLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setStartRowWidthLayingConstructionData(System.IntPtr ptr,double StartRowWidth);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getAuxDirectionMathPosLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setAuxDirectionMathPosLayingConstructionData(System.IntPtr ptr,double AuxDirectionMathPos);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getLapLengthAuxiliaryLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setLapLengthAuxiliaryLayingConstructionData(System.IntPtr ptr,double LapLengthAuxiliary);

        /// <summary>
        /// These functions work on the RowConstruction container. Resize is called by
        /// ResizeRowConstruction. Add, clear, insert, remove and removeAt are not called directly
        /// but are passed to the list wrapper that the RowConstruction getter builds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_resizeRowConstructionLayingConstructionData(System.IntPtr ptr, int newSize);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_addRowConstructionLayingConstructionData(System.IntPtr ptr, System.IntPtr objSharedPtr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_clearRowConstructionLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_insertRowConstructionLayingConstructionData(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool MeshLaying_removeRowConstructionLayingConstructionData(System.IntPtr ptr, System.IntPtr objSharedPtr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_removeAtRowConstructionLayingConstructionData(System.IntPtr ptr, int idx);

        /// <summary>
        /// The list getter fills a caller-supplied ArrayFromC through ref. The setter receives an
        /// ArrayFromC by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_getRowConstructionLayingConstructionData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setRowConstructionLayingConstructionData(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC RowConstruction);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getBearingAngleLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setBearingAngleLayingConstructionData(System.IntPtr ptr,double BearingAngle);

        /// <summary>
        /// The getter returns a raw Point3D handle, and Zero stands for no start point. The setter
        /// receives Zero when the managed value is null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_getStartPointLayingLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setStartPointLayingLayingConstructionData(System.IntPtr ptr,IntPtr StartPointLaying);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getRecordLayingOutlinesLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setRecordLayingOutlinesLayingConstructionData(System.IntPtr ptr,int RecordLayingOutlines);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getCoordNumberBearingLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setCoordNumberBearingLayingConstructionData(System.IntPtr ptr,int CoordNumberBearing);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getDiffAngleLayingConstructionData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setDiffAngleLayingConstructionData(System.IntPtr ptr,double DiffAngle);

/// <summary>
/// Compares eleven values in declaration order and returns false at the first difference. Doubles
/// use exact double.Equals, so a BearingAngle of 90.0 against 90.0000001 is a mismatch.
/// </summary>
public bool Equals(LayingConstructionData other) {
            if (!SwitchRowConstruction.Equals(other.SwitchRowConstruction))
                return false;
            if (!StartRowMaxWidth.Equals(other.StartRowMaxWidth))
                return false;
            if (!StartRowWidth.Equals(other.StartRowWidth))
                return false;
            if (!AuxDirectionMathPos.Equals(other.AuxDirectionMathPos))
                return false;
            if (!LapLengthAuxiliary.Equals(other.LapLengthAuxiliary))
                return false;
                // Each side builds a fresh ListWrapper through the getter, each with its own
                // native copy of the record, and ListWrapper.Equals decides the result.
                if (!RowConstruction.Equals(other.RowConstruction))
                    return false;
            if (!BearingAngle.Equals(other.BearingAngle))
                return false;
            // Exactly one side without a start point makes the records unequal. Both without one
            // moves on to the next check.
            if ((StartPointLaying == null) != (other.StartPointLaying == null))
                return false;
            // When both points exist, Point3D.Equals decides. The null tests keep it from being
            // called on null.
            if (StartPointLaying != null && other.StartPointLaying != null && !StartPointLaying.Equals(other.StartPointLaying))
                return false;
            if (!RecordLayingOutlines.Equals(other.RecordLayingOutlines))
                return false;
            if (!CoordNumberBearing.Equals(other.CoordNumberBearing))
                return false;
            if (!DiffAngle.Equals(other.DiffAngle))
                return false;
                return true;
        }
        /// <summary>
        /// Wraps the native clone's handle in a new owner. A Zero handle gives null.
        /// </summary>
        public LayingConstructionData MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new LayingConstructionData(MeshLaying_makeCloneLayingConstructionData(_sharedPtr));
        }
        /// <summary>
        /// Blocks a field copy, which would share one handle between two finalizers.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone() {
            return MakeClone();
        }

        /// <summary>
        /// The returned handle is not stored, so the caller must release it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshLaying_makeEmptySharedPtrLayingConstructionData();
        }

        /// <summary>
        ///  construct McLayingConstructionData and hold shared pointer to C structure
        /// </summary>
          public LayingConstructionData()
        {
            _sharedPtr = MeshLaying_makeLayingConstructionData();
            // If the runtime type has a public DefaultLayingConstructionData method, it runs after
            // the native record is made.
            var defaultmethod = this.GetType().GetMethod("DefaultLayingConstructionData");
            if(defaultmethod != null)
                defaultmethod.Invoke(this, null);
        }

        /// <summary>
        /// Provide shared pointer to an existing LayingConstructionData structure 
        /// </summary>
        public LayingConstructionData(IntPtr psharedptr)
        {
            // The wrapper takes over the handle and destroys it in its finalizer.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Create copy of this structure (by calling the copy constructor in C) and provide shared pointer to the copied structure
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The RowConstruction getter calls this to give its list wrapper a separate handle to
            // this record. Each call yields a new copy that this object does not track.
            if (_sharedPtr != IntPtr.Zero)
                return MeshLaying_makeCopyLayingConstructionData(_sharedPtr);
            else return IntPtr.Zero;
        }

        /// <summary>
        /// Check if the shared pointer is valid
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is reported as empty without a native call.
            if (psharedptr != IntPtr.Zero)
                return MeshLaying_isEmptySharedPtrLayingConstructionData(psharedptr);
            else return true;
        }

        /// <summary>
        /// Destroy the C structure referenced by the shared pointer
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is skipped.
            if (psharedptr != IntPtr.Zero)
                MeshLaying_destroyLayingConstructionData(psharedptr);
        }
        ~LayingConstructionData()
        {
            // Locks the instance, releases the handle once and zeroes the field.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    MeshLaying_destroyLayingConstructionData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Direct backup of shared pointer (use with care)
        /// </summary>
        public IntPtr SharedPtr => _sharedPtr;

        /// <summary> wraps C++ LayingConstructionData::SwitchRowConstruction and can get and set the value</summary>
        public int SwitchRowConstruction
        {
            // Passed through as a plain int, and this code places no limit on its values.
            get { return MeshLaying_getSwitchRowConstructionLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setSwitchRowConstructionLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ LayingConstructionData::StartRowMaxWidth and can get and set the value</summary>
        public double StartRowMaxWidth
        {
            get { return MeshLaying_getStartRowMaxWidthLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setStartRowMaxWidthLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ LayingConstructionData::StartRowWidth and can get and set the value</summary>
        public double StartRowWidth
        {
            get { return MeshLaying_getStartRowWidthLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setStartRowWidthLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ LayingConstructionData::AuxDirectionMathPos and can get and set the value</summary>
        public double AuxDirectionMathPos
        {
            get { return MeshLaying_getAuxDirectionMathPosLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setAuxDirectionMathPosLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ LayingConstructionData::LapLengthAuxiliary and can get and set the value</summary>
        public double LapLengthAuxiliary
        {
            get { return MeshLaying_getLapLengthAuxiliaryLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setLapLengthAuxiliaryLayingConstructionData(_sharedPtr,value); }
        }

         ///<summary> wraps C++ LayingConstructionData::RowConstruction and can get and set the value</summary>
        public ListWrapper<RowConstructionData> RowConstruction
        {
            get 
            { 
                // Starts with an empty ArrayFromC of size zero, which the native getter fills
                // through ref.
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                MeshLaying_getRowConstructionLayingConstructionData(ref retVal,_sharedPtr);

                // Builds the list from the filled array. The lambda wraps each element handle, and
                // the other arguments give the wrapper a fresh handle to this record plus the
                // destroy, add, clear, insert, remove and removeAt functions. Because every read
                // makes that copy, reading the property inside a loop creates a native copy on
                // each pass.
                return retVal.DataAsListStructPtr<RowConstructionData>((intptr) =>
            {
				// RowConstructionData(IntPtr) takes ownership of intptr, so that element's
				// finalizer later destroys it.
				return new RowConstructionData(intptr);
			},

                
                this.CreateNonOwnedSharedPtr(),  MeshLaying_destroyLayingConstructionData, MeshLaying_addRowConstructionLayingConstructionData, MeshLaying_clearRowConstructionLayingConstructionData, MeshLaying_insertRowConstructionLayingConstructionData, MeshLaying_removeRowConstructionLayingConstructionData, MeshLaying_removeAtRowConstructionLayingConstructionData
            ); 

                }
            set {  
                

                // Fresh array that collects one handle per element of value. The lambda below
                // hands over each element's own SharedPtr, not one from CreateNonOwnedSharedPtr.
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // read data from ListWrapper class into data object
                retVal.ReadFromListStructPtr<RowConstructionData>(value,
                    (structPtr) => structPtr.SharedPtr);
                
                MeshLaying_setRowConstructionLayingConstructionData(_sharedPtr,retVal);
                // Disposal comes only after the native setter has returned, because that call
                // reads retVal.
                retVal.Dispose();


                }
        }

/// <summary> resizes the container data structure, adding or deleting elements as required</summary>
        public void ResizeRowConstruction(int newSize)
        {
            // Works on the native container through this record's handle without building a
            // ListWrapper.
            MeshLaying_resizeRowConstructionLayingConstructionData(_sharedPtr, newSize);
        }

        /// <summary> wraps C++ LayingConstructionData::BearingAngle and can get and set the value</summary>
        public double BearingAngle
        {
            // Passed through as a double, leaving units and range to the native side.
            get { return MeshLaying_getBearingAngleLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setBearingAngleLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> Point3D StartPointLaying in LayingConstructionData</summary>

        public Point3D StartPointLaying
        {
            get { 
                // A Zero handle from native code means there is no start point and yields null.
                var ptr = MeshLaying_getStartPointLayingLayingConstructionData(_sharedPtr);
                // Otherwise a new Point3D is created on every read, so two reads return two
                // different Point3D instances.
                if (ptr != System.IntPtr.Zero)
                    return new Point3D(ptr);
                else
                    return null;
            }
            set { 
                // null is sent as Zero. A non-null point passes its own SharedPtr, not one from
                // CreateNonOwnedSharedPtr.
                if (value == null)
                    MeshLaying_setStartPointLayingLayingConstructionData(_sharedPtr, System.IntPtr.Zero);
                else 
                    MeshLaying_setStartPointLayingLayingConstructionData(_sharedPtr, value.SharedPtr);
            }
        }  

        /// <summary> wraps C++ LayingConstructionData::RecordLayingOutlines and can get and set the value</summary>
        public int RecordLayingOutlines
        {
            // RecordLayingOutlines and CoordNumberBearing are plain ints that reach native code
            // without checks here.
            get { return MeshLaying_getRecordLayingOutlinesLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setRecordLayingOutlinesLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ LayingConstructionData::CoordNumberBearing and can get and set the value</summary>
        public int CoordNumberBearing
        {
            get { return MeshLaying_getCoordNumberBearingLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setCoordNumberBearingLayingConstructionData(_sharedPtr,value); }
        }

        /// <summary> wraps C++ LayingConstructionData::DiffAngle and can get and set the value</summary>
        public double DiffAngle
        {
            // DiffAngle is the last value that Equals compares, so it is read only when every
            // earlier value matched.
            get { return MeshLaying_getDiffAngleLayingConstructionData(_sharedPtr); }
            set { MeshLaying_setDiffAngleLayingConstructionData(_sharedPtr,value); }
        }

    }
}
