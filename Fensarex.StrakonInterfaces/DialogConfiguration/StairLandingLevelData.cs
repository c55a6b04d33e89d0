/*
 * Wraps a native stair landing level record of four doubles (raw and finished floor datums, screed
 * thickness and slab thickness) behind the _sharedPtr handle. Every property access calls into
 * dkse-x64.dll, so no value lives in managed fields. The default constructor allocates the native
 * record and applies DefaultStairLandingLevelData through reflection. The pointer constructor
 * adopts an existing handle instead, and the finalizer destroys whichever handle the instance
 * holds.
 */
using Fensarex.StrakonInterfaces.Core;

using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Unlike the winder geometry type, it has no base class and declares its own handle field and
    /// SharedPtr accessor.
    /// </summary>
    [Serializable]
    public class StairLandingLevelData : IEquatable<StairLandingLevelData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The one native handle. Zero means no record, and MakeClone and CreateNonOwnedSharedPtr
        /// check for zero before calling native code. It is protected, so derived types can reach
        /// it.
        /// </summary>
        protected IntPtr _sharedPtr;

        #region External

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeStairLandingLevelData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCopyStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCloneStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairLandingLevelData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_destroyStairLandingLevelData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getDatumRawFloorStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setDatumRawFloorStairLandingLevelData(IntPtr ptr, Double DatumRawFloor);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getDatumFinishedFloorStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setDatumFinishedFloorStairLandingLevelData(IntPtr ptr, Double DatumFinishedFloor);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getScreedThicknessStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setScreedThicknessStairLandingLevelData(IntPtr ptr, Double ScreedThickness);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getSlabThicknessStairLandingLevelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setSlabThicknessStairLandingLevelData(IntPtr ptr, Double SlabThickness);

        #endregion

        #region Construction and initialization
        /// <summary>
        /// Must stay public for the constructor's GetMethod lookup, which finds only public
        /// methods. After it runs, every value is 0.0 except SlabThickness, which is 0.2. This
        /// class does not derive the two datums from each other, so each is set on its own.
        /// </summary>
        public void DefaultStairLandingLevelData()
        {
            DatumFinishedFloor = 0.0;
            DatumRawFloor = 0.0;
            ScreedThickness = 0.0;
            SlabThickness = 0.2;
        }

        /// <summary>
        /// Overwrites this record's four values with other's and leaves both handles as they were;
        /// unlike MakeClone, it keeps this instance's own native record.
        /// </summary>
        public void SimpleCopy(StairLandingLevelData other)
        {
            DatumRawFloor = other.DatumRawFloor;
            DatumFinishedFloor = other.DatumFinishedFloor;
            ScreedThickness = other.ScreedThickness;
            SlabThickness = other.SlabThickness;
        }
        #endregion

        /// <summary>
        /// Compares the four doubles in order with Double.Equals and stops at the first difference.
        /// Matching is exact: a SlabThickness of 0.3 and one computed as 0.1 + 0.2 differ.
        /// </summary>
        public bool Equals(StairLandingLevelData other)
        {
            if (!DatumRawFloor.Equals(other.DatumRawFloor))
                return false;
            if (!DatumFinishedFloor.Equals(other.DatumFinishedFloor))
                return false;
            if (!ScreedThickness.Equals(other.ScreedThickness))
                return false;
            if (!SlabThickness.Equals(other.SlabThickness))
                return false;
            return true;
        }
        /// <summary>
        /// Returns null for a zero handle; otherwise it wraps a native clone in a new instance that
        /// owns that handle and later destroys it.
        /// </summary>
        public StairLandingLevelData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new StairLandingLevelData(DialogConfiguration_makeCloneStairLandingLevelData(_sharedPtr));
        }
        /// <summary>
        /// Hides Object.MemberwiseClone in this class, because a field copy would share _sharedPtr
        /// between two finalizers.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is owned by no wrapper; release it with DestroySharedPtr or pass it
        /// to the pointer constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairLandingLevelData();
        }
        /// <summary>
        /// Allocates the native record before applying defaults, since the property setters need
        /// the handle; if the Default method is not found, that step is skipped.
        /// </summary>
        public StairLandingLevelData() // default constructor
        {
            _sharedPtr = DialogConfiguration_makeStairLandingLevelData();
            MethodInfo minfo = GetType().GetMethod("DefaultStairLandingLevelData");
            if (minfo != null)
                minfo.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the handle without copying it; this instance's finalizer destroys it later, so
        /// the caller must not destroy it too.
        /// </summary>
        public StairLandingLevelData(System.IntPtr psharedptr) // by pointer
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// A zero handle gives IntPtr.Zero; otherwise it returns a new handle made from this one,
        /// which this instance does not own.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyStairLandingLevelData(_sharedPtr);
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty without a native call; any other handle is checked by the native
        /// side.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DialogConfiguration_isEmptySharedPtrStairLandingLevelData(psharedptr);
        }
        /// <summary>
        /// Zero is ignored; any other handle is released once per call.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyStairLandingLevelData(psharedptr);
            }
        }
        /// <summary>
        /// Destroys the owned handle and zeroes it so this instance never destroys it twice.
        /// </summary>
        ~StairLandingLevelData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairLandingLevelData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        #region Member access
        /// <summary>
        /// Exposes the raw handle without handing over ownership. The instance still destroys it
        /// when finalized, so callers must not destroy it or keep using it past this instance's
        /// lifetime.
        /// </summary>
        public System.IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }
        public Double DatumRawFloor
        {
            get
            {
                return DialogConfiguration_getDatumRawFloorStairLandingLevelData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setDatumRawFloorStairLandingLevelData(this._sharedPtr, value);
            }
        }
        public Double DatumFinishedFloor
        {
            get
            {
                return DialogConfiguration_getDatumFinishedFloorStairLandingLevelData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setDatumFinishedFloorStairLandingLevelData(this._sharedPtr, value);
            }
        }
        public Double ScreedThickness
        {
            get
            {
                return DialogConfiguration_getScreedThicknessStairLandingLevelData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setScreedThicknessStairLandingLevelData(this._sharedPtr, value);
            }
        }
        /// <summary>
        /// The only member with a non-zero default, 0.2; like the others, it is read from and
        /// written to the native record on each access.
        /// </summary>
        public Double SlabThickness
        {
            get
            {
                return DialogConfiguration_getSlabThicknessStairLandingLevelData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setSlabThicknessStairLandingLevelData(this._sharedPtr, value);
            }
        }
        #endregion
    }
}
