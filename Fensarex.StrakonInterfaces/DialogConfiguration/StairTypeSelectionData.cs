/*
 * Wraps a native stair-type selection object in dkse-x64.dll, held through a shared-pointer
 * handle, and exposes its three strings and four per-variant stair data objects as properties.
 * Each property read or write is a P/Invoke call on that handle, so the managed object stores
 * nothing but the handle. The parameterless constructor allocates a native object and then runs
 * DefaultStairTypeSelectionData by reflection to fill it. The IntPtr constructor adopts an
 * existing handle instead. The finalizer destroys whichever handle the wrapper holds, and cloning
 * and handle copies go through dedicated native entry points.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class StairTypeSelectionData : IEquatable<StairTypeSelectionData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle for this wrapper; zero means no native object. The finalizer destroys it,
        /// but the property accessors pass it to native code without checking for zero.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Reached from the parameterless constructor through reflection. It selects
        /// "straightStair" and sets empty strings. Each variant gets a freshly constructed wrapper,
        /// and the setters below pass that wrapper's handle to the native object.
        /// </summary>
        public void DefaultStairTypeSelectionData()
        {
            StairSelection = "straightStair";
            StairName = "";
            StairItemDescriptor = "";
            StraightStairData = new StairStraightData();
            SingleWinderStairData = new StairSingleWinderData();
            DoubleWinderStairData = new StairDoubleWinderData();
            EmptyStairData = new StairEmptyData();
        }

        /// <summary>
        /// Writes one finished-floor datum into the lower landing of all four variants. The raw
        /// floor is derived per variant by subtracting that variant's screed thickness: with okFFB
        /// 3.00 and screed 0.07, DatumRawFloor becomes 2.93. If any variant getter returns null,
        /// the chained access throws NullReferenceException.
        /// </summary>
        internal void SetLowerLevelHeights(double okFFB)
        {
            StraightStairData.LowerLandingLevel.DatumFinishedFloor = okFFB;
            StraightStairData.LowerLandingLevel.DatumRawFloor = okFFB - StraightStairData.LowerLandingLevel.ScreedThickness;

            SingleWinderStairData.LowerLandingLevel.DatumFinishedFloor = okFFB;
            SingleWinderStairData.LowerLandingLevel.DatumRawFloor = okFFB - SingleWinderStairData.LowerLandingLevel.ScreedThickness;

            DoubleWinderStairData.LowerLandingLevel.DatumFinishedFloor = okFFB;
            DoubleWinderStairData.LowerLandingLevel.DatumRawFloor = okFFB - DoubleWinderStairData.LowerLandingLevel.ScreedThickness;

            EmptyStairData.LowerLandingLevel.DatumFinishedFloor = okFFB;
            EmptyStairData.LowerLandingLevel.DatumRawFloor = okFFB - EmptyStairData.LowerLandingLevel.ScreedThickness;
        }

        /// <summary>
        /// Mirror of SetLowerLevelHeights for the upper landing. Each variant's raw floor is okFFB
        /// minus its own UpperLandingLevel screed thickness.
        /// </summary>
        internal void SetUpperLevelHeights(double okFFB)
        {
            StraightStairData.UpperLandingLevel.DatumFinishedFloor = okFFB;
            StraightStairData.UpperLandingLevel.DatumRawFloor = okFFB - StraightStairData.UpperLandingLevel.ScreedThickness;

            SingleWinderStairData.UpperLandingLevel.DatumFinishedFloor = okFFB;
            SingleWinderStairData.UpperLandingLevel.DatumRawFloor = okFFB - SingleWinderStairData.UpperLandingLevel.ScreedThickness;

            DoubleWinderStairData.UpperLandingLevel.DatumFinishedFloor = okFFB;
            DoubleWinderStairData.UpperLandingLevel.DatumRawFloor = okFFB - DoubleWinderStairData.UpperLandingLevel.ScreedThickness;

            EmptyStairData.UpperLandingLevel.DatumFinishedFloor = okFFB;
            EmptyStairData.UpperLandingLevel.DatumRawFloor = okFFB - EmptyStairData.UpperLandingLevel.ScreedThickness;
        }

        /// <summary>
        /// Compares the three strings first, then each variant, and returns false at the first
        /// mismatch. other must not be null, since its properties are read without a check. Every
        /// property read is a native call that builds a new wrapper, so one Equals call can read
        /// each variant up to four times.
        /// </summary>
        public bool Equals(StairTypeSelectionData other)
        {
            if (!StairSelection.Equals(other.StairSelection))
                return false;

            if (!StairName.Equals(other.StairName))
                return false;

            if (!StairItemDescriptor.Equals(other.StairItemDescriptor))
                return false;

            // Parses as (A == null) != (B == null), which is true when exactly one side lacks this
            // variant. When both are null the pair counts as equal and the following deep
            // comparison is skipped.
            if (StraightStairData == null != (other.StraightStairData == null))
                return false;

            if (StraightStairData != null && other.StraightStairData != null && !StraightStairData.Equals(other.StraightStairData))
                return false;

            if (SingleWinderStairData == null != (other.SingleWinderStairData == null))
                return false;

            if (SingleWinderStairData != null && other.SingleWinderStairData != null && !SingleWinderStairData.Equals(other.SingleWinderStairData))
                return false;

            if (DoubleWinderStairData == null != (other.DoubleWinderStairData == null))
                return false;

            if (DoubleWinderStairData != null && other.DoubleWinderStairData != null && !DoubleWinderStairData.Equals(other.DoubleWinderStairData))
                return false;

            if (EmptyStairData == null != (other.EmptyStairData == null))
                return false;

            if (EmptyStairData != null && other.EmptyStairData != null && !EmptyStairData.Equals(other.EmptyStairData))
                return false;

            return true;
        }

        /// <summary>
        /// Returns null when this wrapper has no handle. Otherwise it asks the native side for a
        /// clone and wraps the new handle. That new wrapper's finalizer then destroys the handle.
        /// </summary>
        public StairTypeSelectionData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new StairTypeSelectionData(DialogConfiguration_makeCloneStairTypeSelectionData(_sharedPtr));
        }
        /// <summary>
        /// Hides object.MemberwiseClone inside this class. A field copy would leave two wrappers
        /// holding the same handle, and both finalizers would then destroy it.
        /// </summary>
        new private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point; it returns MakeClone's result, including null when there is no
        /// handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }


        /// <summary>
        /// Returns a raw native handle that no wrapper owns, so it is not released by any
        /// finalizer. The caller has to pass it to DestroySharedPtr.
        /// </summary>
        static public IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairTypeSelectionData();
        }


        /// <summary>
        /// Allocates the native object first, because DefaultStairTypeSelectionData writes through
        /// _sharedPtr. The method is looked up by name on the runtime type and is skipped if the
        /// lookup returns null.
        /// </summary>
        public StairTypeSelectionData()
        {
            _sharedPtr = DialogConfiguration_makeStairTypeSelectionData();
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultStairTypeSelectionData");
            if (method != null)
                method.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of the given handle without running defaults. The finalizer will destroy
        /// it, so the caller must not destroy the same handle elsewhere.
        /// </summary>
        public StairTypeSelectionData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Produces an additional handle from the native copy call, which this wrapper does not
        /// track. Zero is returned when this wrapper has no handle; otherwise the caller releases
        /// the result with DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyStairTypeSelectionData(_sharedPtr);
            else
                return IntPtr.Zero;
        }
        /// <summary>
        /// Zero is treated as empty without a native call. Any other handle is checked by the
        /// native side.
        /// </summary>
        static public bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairTypeSelectionData(psharedptr));
        }
        /// <summary>
        /// Ignores zero. Any other handle is destroyed unconditionally, so it must not be one still
        /// held by a live wrapper.
        /// </summary>
        static public void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyStairTypeSelectionData(psharedptr);
        }
        /// <summary>
        /// The handle is released only here, when the garbage collector finalizes the wrapper.
        /// Zeroing it afterwards under the lock keeps a repeated run from destroying the handle
        /// twice.
        /// </summary>
        ~StairTypeSelectionData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairTypeSelectionData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }
        /// <summary>
        /// Every native entry point lives in dkse-x64.dll with Unicode marshalling. All take the
        /// object handle, and the make functions return new handles.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeStairTypeSelectionData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairTypeSelectionData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairTypeSelectionData(IntPtr ptr);
        /// <summary>
        /// String getters fill an ArrayFromC passed by ref. The matching setters take one by value,
        /// and the managed side disposes it after the call.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getStairSelectionStairTypeSelectionData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStairSelectionStairTypeSelectionData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC StairSelection);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getStairNameStairTypeSelectionData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStairNameStairTypeSelectionData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC StairName);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getStairItemDescriptorStairTypeSelectionData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStairItemDescriptorStairTypeSelectionData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC StairItemDescriptor);
        /// <summary>
        /// Variant getters return a handle, with zero meaning the variant is absent. The setters
        /// accept a handle, with zero clearing the variant.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getStraightStairDataStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStraightStairDataStairTypeSelectionData(IntPtr ptr, IntPtr StraightStairData);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getSingleWinderStairDataStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setSingleWinderStairDataStairTypeSelectionData(IntPtr ptr, IntPtr SingleWinderStairData);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getDoubleWinderStairDataStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setDoubleWinderStairDataStairTypeSelectionData(IntPtr ptr, IntPtr DoubleWinderStairData);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getEmptyStairDataStairTypeSelectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEmptyStairDataStairTypeSelectionData(IntPtr ptr, IntPtr EmptyStairData);
        public string StairSelection
        {
            // The getter starts from an empty ArrayFromC(0), lets native code fill it and converts
            // it with DataAsString. The setter builds a temporary buffer from the string and
            // disposes it only after the native setter has returned.
            get { var tmp = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); DialogConfiguration_getStairSelectionStairTypeSelectionData(ref tmp, _sharedPtr); return ArrayFromCSpecialization.DataAsString(tmp, () => StairSelection); }
            set { var tmp = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref tmp, value); DialogConfiguration_setStairSelectionStairTypeSelectionData(_sharedPtr, tmp); tmp.Dispose(); }
        }
        public string StairName
        {
            get { var tmp = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); DialogConfiguration_getStairNameStairTypeSelectionData(ref tmp, _sharedPtr); return ArrayFromCSpecialization.DataAsString(tmp, () => StairName); }
            set { var tmp = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref tmp, value); DialogConfiguration_setStairNameStairTypeSelectionData(_sharedPtr, tmp); tmp.Dispose(); }
        }
        public string StairItemDescriptor
        {
            get { var tmp = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); DialogConfiguration_getStairItemDescriptorStairTypeSelectionData(ref tmp, _sharedPtr); return ArrayFromCSpecialization.DataAsString(tmp, () => StairItemDescriptor); }
            set { var tmp = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref tmp, value); DialogConfiguration_setStairItemDescriptorStairTypeSelectionData(_sharedPtr, tmp); tmp.Dispose(); }
        }
        public StairStraightData StraightStairData
        {
            // Each read wraps the returned handle in a new StairStraightData, so two reads give
            // distinct objects and only Equals can compare them. Assigning null sends a zero
            // handle. A non-null value passes its handle while keeping its own wrapper.
            get { var _handle_cs = DialogConfiguration_getStraightStairDataStairTypeSelectionData(_sharedPtr); return _handle_cs == IntPtr.Zero ? null : new StairStraightData(_handle_cs); }
            set { if (value == null) DialogConfiguration_setStraightStairDataStairTypeSelectionData(_sharedPtr, IntPtr.Zero); else DialogConfiguration_setStraightStairDataStairTypeSelectionData(_sharedPtr, value.SharedPtr); }
        }
        public StairSingleWinderData SingleWinderStairData
        {
            // Same pattern as StraightStairData: zero maps to null, and each read creates a new
            // wrapper.
            get { var _handle_cs = DialogConfiguration_getSingleWinderStairDataStairTypeSelectionData(_sharedPtr); return _handle_cs == IntPtr.Zero ? null : new StairSingleWinderData(_handle_cs); }
            set { if (value == null) DialogConfiguration_setSingleWinderStairDataStairTypeSelectionData(_sharedPtr, IntPtr.Zero); else DialogConfiguration_setSingleWinderStairDataStairTypeSelectionData(_sharedPtr, value.SharedPtr); }
        }
        public StairDoubleWinderData DoubleWinderStairData
        {
            // Same pattern as StraightStairData; assigning null sends a zero handle to clear the
            // double-winder data.
            get { var _handle_cs = DialogConfiguration_getDoubleWinderStairDataStairTypeSelectionData(_sharedPtr); return _handle_cs == IntPtr.Zero ? null : new StairDoubleWinderData(_handle_cs); }
            set { if (value == null) DialogConfiguration_setDoubleWinderStairDataStairTypeSelectionData(_sharedPtr, IntPtr.Zero); else DialogConfiguration_setDoubleWinderStairDataStairTypeSelectionData(_sharedPtr, value.SharedPtr); }
        }
        public StairEmptyData EmptyStairData
        {
            // Same pattern as StraightStairData, applied to the empty-stair variant.
            get { var _handle_cs = DialogConfiguration_getEmptyStairDataStairTypeSelectionData(_sharedPtr); return _handle_cs == IntPtr.Zero ? null : new StairEmptyData(_handle_cs); }
            set { if (value == null) DialogConfiguration_setEmptyStairDataStairTypeSelectionData(_sharedPtr, IntPtr.Zero); else DialogConfiguration_setEmptyStairDataStairTypeSelectionData(_sharedPtr, value.SharedPtr); }
        }
    }
}
