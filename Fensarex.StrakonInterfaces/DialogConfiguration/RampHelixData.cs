/*
 * Wraps a native ramp-helix settings object held in dkse-x64.dll behind an IntPtr handle, and
 * exposes its twelve settings as properties that read and write straight through P/Invoke calls.
 * The handle is either created by the parameterless constructor or passed to the IntPtr
 * constructor, and in both cases this instance releases it in its finalizer. Cloning gets a new
 * native handle and wraps it in a new instance. The static helpers and CreateNonOwnedSharedPtr
 * return or take raw handles that no wrapper holds, so the caller must release those. Equality
 * compares setting values, not handles.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Only MakeClone, CreateNonOwnedSharedPtr and the finalizer check for a zero handle; every
    /// property passes _sharedPtr to native code as it is.
    /// </summary>
    [Serializable]
    public class RampHelixData : IEquatable<RampHelixData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle owned by this instance; IntPtr.Zero means no object, and the finalizer
        /// sets it back to zero after destroying it.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;
        /// <summary>
        /// The make functions return new handles; those wrapped by this class are released through
        /// DialogConfiguration_destroyRampHelixData in the finalizer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeRampHelixData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCopyRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCloneRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeEmptySharedPtrRampHelixData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_destroyRampHelixData(IntPtr ptr);
        /// <summary>
        /// String-valued settings come back through an ArrayFromC filled in by reference, not as a
        /// return value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_getOrientationRampHelixData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setOrientationRampHelixData(IntPtr ptr, ArrayFromC Orientation);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getCoilCountRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setCoilCountRampHelixData(IntPtr ptr, double CoilCount);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getTargetAngleRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setTargetAngleRampHelixData(IntPtr ptr, double TargetAngle);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getOuterRadiusRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setOuterRadiusRampHelixData(IntPtr ptr, double OuterRadius);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getInnerRadiusRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setInnerRadiusRampHelixData(IntPtr ptr, double InnerRadius);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getDatumLevelAccessRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setDatumLevelAccessRampHelixData(IntPtr ptr, double DatumLevelAccess);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getDatumLevelExitRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setDatumLevelExitRampHelixData(IntPtr ptr, double DatumLevelExit);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getRiseRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setRiseRampHelixData(IntPtr ptr, double Rise);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getThicknessRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setThicknessRampHelixData(IntPtr ptr, double Thickness);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_getCrossSlopeOrientationRampHelixData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setCrossSlopeOrientationRampHelixData(IntPtr ptr, ArrayFromC CrossSlopeOrientation);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getCrossSlopeRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setCrossSlopeRampHelixData(IntPtr ptr, double CrossSlope);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DialogConfiguration_getMaterialIdRampHelixData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setMaterialIdRampHelixData(IntPtr ptr, int MaterialId);
        /// <summary>
        /// Compares the twelve settings in declaration order and stops at the first mismatch, so
        /// every read is a native call on both handles and other must not be null. Doubles use
        /// exact double.Equals: CoilCount 2.0 against 2.0 matches, 0.1 + 0.2 against 0.3 does not,
        /// and NaN against NaN counts as equal.
        /// </summary>
        public bool Equals(RampHelixData other)
        {
            if (!Orientation.Equals(other.Orientation))
                return false;
            if (!CoilCount.Equals(other.CoilCount))
                return false;
            if (!TargetAngle.Equals(other.TargetAngle))
                return false;
            if (!OuterRadius.Equals(other.OuterRadius))
                return false;
            if (!InnerRadius.Equals(other.InnerRadius))
                return false;
            if (!DatumLevelAccess.Equals(other.DatumLevelAccess))
                return false;
            if (!DatumLevelExit.Equals(other.DatumLevelExit))
                return false;
            if (!Rise.Equals(other.Rise))
                return false;
            if (!Thickness.Equals(other.Thickness))
                return false;
            if (!CrossSlopeOrientation.Equals(other.CrossSlopeOrientation))
                return false;
            if (!CrossSlope.Equals(other.CrossSlope))
                return false;
            if (!MaterialId.Equals(other.MaterialId))
                return false;
            return true;
        }
        /// <summary>
        /// Returns a new wrapper that owns a native clone and releases it in its own finalizer;
        /// with no handle there is nothing to clone, so it returns null.
        /// </summary>
        public RampHelixData MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero)
                return null;
            return new RampHelixData(DialogConfiguration_makeCloneRampHelixData(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class, because a field-by-field copy
        /// would give two wrappers one handle and both finalizers would destroy it.
        /// </summary>
        object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// Like MakeClone, this returns null when the handle is zero.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is not wrapped, so no finalizer releases it. The caller passes it to
        /// DestroySharedPtr, or to the IntPtr constructor, which then takes over its release.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrRampHelixData();
        }
        public RampHelixData()
        {
            _sharedPtr = DialogConfiguration_makeRampHelixData();
            // Looks up a public method named DefaultRampHelixData on the runtime type, which may
            // be a subclass, and invokes it with no arguments. It runs after the handle is set, so
            // property writes inside it reach the new native object. If no such method is found,
            // the native defaults stay.
            System.Reflection.MethodInfo mf = this.GetType().GetMethod("DefaultRampHelixData");
            if (mf != null)
                mf.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of psharedptr without copying it, since this instance's finalizer
        /// destroys it. So one handle must not be wrapped twice or destroyed elsewhere. Zero gives
        /// a wrapper with no native object.
        /// </summary>
        public RampHelixData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Gets a new handle from the current one and returns it unwrapped, so the caller releases
        /// it with DestroySharedPtr. Returns zero when this wrapper holds no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyRampHelixData(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty without a native call; any other value goes to the native check.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrRampHelixData(psharedptr);
        }
        /// <summary>
        /// Zero is ignored, so a zero result from CreateNonOwnedSharedPtr can be passed back
        /// without a check.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyRampHelixData(psharedptr);
        }

        /// <summary>
        /// Within this class the owned handle is released only here, when the garbage collector
        /// finalizes the wrapper.
        /// </summary>
        ~RampHelixData()
        {
            // Locking makes the check, destroy and reset run as one step against other code that
            // locks on this instance; the reset to zero means a second run finds nothing to
            // destroy.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyRampHelixData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Returns the owned handle itself, not a copy. It stays valid only while this wrapper is
        /// alive and must not go to DestroySharedPtr, since the finalizer releases it.
        /// </summary>
        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }
        public string Orientation
        {
            get
            {
                // An empty ArrayFromC is filled in place by the native getter, and DataAsString
                // turns its contents into the returned string.
                ArrayFromC Orientation_AfC = new ArrayFromC(0);
                DialogConfiguration_getOrientationRampHelixData(ref Orientation_AfC, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Orientation_AfC, () => Orientation);
            }
            set
            {
                ArrayFromC Orientation_AfC = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Orientation_AfC, value);
                DialogConfiguration_setOrientationRampHelixData(_sharedPtr, Orientation_AfC);
                // Disposed only after the native setter has returned, so the buffer built from
                // value stays alive for the whole call.
                Orientation_AfC.Dispose();
            }
        }
        /// <summary>
        /// No value is cached. Each get and set is one native call, so a get returns whatever the
        /// native object holds at that moment.
        /// </summary>
        public double CoilCount
        {
            get
            {
                return DialogConfiguration_getCoilCountRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setCoilCountRampHelixData(_sharedPtr, value);
            }
        }
        public double TargetAngle
        {
            get
            {
                return DialogConfiguration_getTargetAngleRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setTargetAngleRampHelixData(_sharedPtr, value);
            }
        }
        public double OuterRadius
        {
            get
            {
                return DialogConfiguration_getOuterRadiusRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setOuterRadiusRampHelixData(_sharedPtr, value);
            }
        }
        public double InnerRadius
        {
            get
            {
                return DialogConfiguration_getInnerRadiusRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setInnerRadiusRampHelixData(_sharedPtr, value);
            }
        }
        public double DatumLevelAccess
        {
            get
            {
                return DialogConfiguration_getDatumLevelAccessRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setDatumLevelAccessRampHelixData(_sharedPtr, value);
            }
        }
        public double DatumLevelExit
        {
            get
            {
                return DialogConfiguration_getDatumLevelExitRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setDatumLevelExitRampHelixData(_sharedPtr, value);
            }
        }
        public double Rise
        {
            get
            {
                return DialogConfiguration_getRiseRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setRiseRampHelixData(_sharedPtr, value);
            }
        }
        public double Thickness
        {
            get
            {
                return DialogConfiguration_getThicknessRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setThicknessRampHelixData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Uses the same ArrayFromC round trip as Orientation, against the cross-slope orientation
        /// entry points.
        /// </summary>
        public string CrossSlopeOrientation
        {
            get
            {
                ArrayFromC CrossSlopeOrientation_AfC = new ArrayFromC(0);
                DialogConfiguration_getCrossSlopeOrientationRampHelixData(ref CrossSlopeOrientation_AfC, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(CrossSlopeOrientation_AfC, () => CrossSlopeOrientation);
            }
            set
            {
                ArrayFromC CrossSlopeOrientation_AfC = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref CrossSlopeOrientation_AfC, value);
                DialogConfiguration_setCrossSlopeOrientationRampHelixData(_sharedPtr, CrossSlopeOrientation_AfC);
                CrossSlopeOrientation_AfC.Dispose();
            }
        }
        public double CrossSlope
        {
            get
            {
                return DialogConfiguration_getCrossSlopeRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setCrossSlopeRampHelixData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// The only integer setting, passed to and from native code as a 32-bit int.
        /// </summary>
        public int MaterialId
        {
            get
            {
                return DialogConfiguration_getMaterialIdRampHelixData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setMaterialIdRampHelixData(_sharedPtr, value);
            }
        }
    }
}
