/*
 * Wraps a native world-coordinate-system record, held as an opaque handle in _sharedPtr, and
 * exposes its fourteen fields as properties. Each property reads and writes straight through
 * dkse-x64.dll on every access, with no managed copy. The fields are a segment number, a system
 * number, a zero point and an angle, two reference points given in both drawing and world
 * coordinates, and a global CRS name passed as an ArrayFromC buffer. Lifetime follows the
 * dimension-data wrappers: the parameterless constructor creates the native object and runs
 * DefaultWorldCoordinateSystemData if it exists, the IntPtr constructor adopts a handle, and the
 * finalizer destroys it.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using System.Reflection;
using System.Linq.Expressions;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Unlike the dimension classes, this class has no base class, so it declares its own handle
    /// field and SharedPtr accessor.
    /// </summary>
    [Serializable]
    public class WorldCoordinateSystemData : IEquatable<WorldCoordinateSystemData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The field is non-zero while this wrapper owns a native object. Only the finalizer sets
        /// it back to zero.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Each of the fourteen fields is fetched twice through native getters, one call per side,
        /// and the comparison stops at the first difference.
        /// </summary>
        public bool Equals(WorldCoordinateSystemData other)
        {
            if (!this.Segment.Equals(other.Segment))
                return false;
            if (!this.WorldCoordinateSystem.Equals(other.WorldCoordinateSystem))
                return false;
            // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So two records
            // whose ZeroPointX are both NaN pass this step, unlike with ==.
            if (!this.ZeroPointX.Equals(other.ZeroPointX))
                return false;
            if (!this.ZeroPointY.Equals(other.ZeroPointY))
                return false;
            if (!this.Angle.Equals(other.Angle))
                return false;
            if (!this.ReferencePoint1DrawingX.Equals(other.ReferencePoint1DrawingX))
                return false;
            if (!this.ReferencePoint1DrawingY.Equals(other.ReferencePoint1DrawingY))
                return false;
            if (!this.ReferencePoint2DrawingX.Equals(other.ReferencePoint2DrawingX))
                return false;
            if (!this.ReferencePoint2DrawingY.Equals(other.ReferencePoint2DrawingY))
                return false;
            if (!this.ReferencePoint1WorldX.Equals(other.ReferencePoint1WorldX))
                return false;
            if (!this.ReferencePoint1WorldY.Equals(other.ReferencePoint1WorldY))
                return false;
            if (!this.ReferencePoint2WorldX.Equals(other.ReferencePoint2WorldX))
                return false;
            if (!this.ReferencePoint2WorldY.Equals(other.ReferencePoint2WorldY))
                return false;
            // Both names are built freshly from native buffers by the NameOfGlobalCRS getter and
            // compared with string.Equals, which is ordinal and case-sensitive.
            if (!this.NameOfGlobalCRS.Equals(other.NameOfGlobalCRS))
                return false;
            return true;
        }
        /// <summary>
        /// Returns null when there is no handle. Otherwise a new wrapper adopts the handle returned
        /// by the native clone call.
        /// </summary>
        public WorldCoordinateSystemData MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero)
                return null;
            return new WorldCoordinateSystemData(DialogConfiguration_makeCloneWorldCoordinateSystemData(this._sharedPtr));
        }
        /// <summary>
        /// Blocks field-by-field copying inside this class, because two wrappers sharing one handle
        /// would both destroy it when finalized.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable goes through MakeClone, so it returns null for a wrapper without a handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeWorldCoordinateSystemData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneWorldCoordinateSystemData(IntPtr ptr);
        /// <summary>
        /// The returned handle is not wrapped here, so the caller must release it or give it to the
        /// IntPtr constructor.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrWorldCoordinateSystemData();
        /// <summary>
        /// The bool result is marshaled as a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyWorldCoordinateSystemData(IntPtr ptr);
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrWorldCoordinateSystemData();
        }

        /// <summary>
        /// The handle is assigned before DefaultWorldCoordinateSystemData is looked up, because
        /// that method would reach the native object through these properties.
        /// </summary>
        public WorldCoordinateSystemData()
        {
            this._sharedPtr = DialogConfiguration_makeWorldCoordinateSystemData();

            // Only a public, parameterless method with this name on the runtime type can be
            // invoked here. If none exists, the object keeps whatever the native constructor set.
            MethodInfo defaultMethod = this.GetType().GetMethod("DefaultWorldCoordinateSystemData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

        }
        /// <summary>
        /// Ownership of psharedptr passes to this wrapper and its finalizer.
        /// </summary>
        public WorldCoordinateSystemData(IntPtr psharedptr)
        {
            this._sharedPtr = psharedptr;
        }
        /// <summary>
        /// Yields a second handle that this wrapper does not track, or IntPtr.Zero when there is no
        /// handle to copy.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyWorldCoordinateSystemData(this._sharedPtr);
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Exposes the owned handle itself rather than a copy. It stays valid only while this
        /// wrapper is alive, and callers must not destroy it.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// A zero handle is empty without any native call, and a non-zero one is checked by the
        /// library.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrWorldCoordinateSystemData(psharedptr);
        }

        /// <summary>
        /// Silently skips IntPtr.Zero.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyWorldCoordinateSystemData(psharedptr);
            }
        }
        /// <summary>
        /// The finalizer releases the owned native object.
        /// </summary>
        ~WorldCoordinateSystemData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyWorldCoordinateSystemData(_sharedPtr);
                    // Zeroing the field prevents a repeated destroy of the same handle.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Each field has a getter that takes the handle and a setter that takes the handle plus
        /// the new value. The numeric fields pass int or double by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getSegmentWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setSegmentWorldCoordinateSystemData(IntPtr ptr, int Segment);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getWorldCoordinateSystemWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWorldCoordinateSystemWorldCoordinateSystemData(IntPtr ptr, int WorldCoordinateSystem);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getZeroPointXWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setZeroPointXWorldCoordinateSystemData(IntPtr ptr, double ZeroPointX);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getZeroPointYWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setZeroPointYWorldCoordinateSystemData(IntPtr ptr, double ZeroPointY);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getAngleWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setAngleWorldCoordinateSystemData(IntPtr ptr, double Angle);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint1DrawingXWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint1DrawingXWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint1DrawingX);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint1DrawingYWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint1DrawingYWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint1DrawingY);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint2DrawingXWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint2DrawingXWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint2DrawingX);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint2DrawingYWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint2DrawingYWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint2DrawingY);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint1WorldXWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint1WorldXWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint1WorldX);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint1WorldYWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint1WorldYWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint1WorldY);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint2WorldXWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint2WorldXWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint2WorldX);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getReferencePoint2WorldYWorldCoordinateSystemData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePoint2WorldYWorldCoordinateSystemData(IntPtr ptr, double ReferencePoint2WorldY);
        /// <summary>
        /// The string field comes back through a caller-supplied ArrayFromC passed by ref, with the
        /// result parameter placed before the handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getNameOfGlobalCRSWorldCoordinateSystemData(ref ArrayFromC retVal, IntPtr ptr);
        /// <summary>
        /// The setter receives the ArrayFromC buffer by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setNameOfGlobalCRSWorldCoordinateSystemData(IntPtr ptr, ArrayFromC NameOfGlobalCRS);

        /// <summary>
        /// Like every property below, this reads and writes the native record on each access, so
        /// two reads may differ if the record changes in between.
        /// </summary>
        public int Segment
        {
            get
            {
                return DialogConfiguration_getSegmentWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setSegmentWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// The value is passed through as a plain int in both directions.
        /// </summary>
        public int WorldCoordinateSystem
        {
            get
            {
                return DialogConfiguration_getWorldCoordinateSystemWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setWorldCoordinateSystemWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// ZeroPointX and ZeroPointY together with Angle are stored as doubles exactly as given; no
        /// conversion happens on this side.
        /// </summary>
        public double ZeroPointX
        {
            get
            {
                return DialogConfiguration_getZeroPointXWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setZeroPointXWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ZeroPointY
        {
            get
            {
                return DialogConfiguration_getZeroPointYWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setZeroPointYWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double Angle
        {
            get
            {
                return DialogConfiguration_getAngleWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setAngleWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// The four Drawing properties hold the two reference points in drawing coordinates.
        /// </summary>
        public double ReferencePoint1DrawingX
        {
            get
            {
                return DialogConfiguration_getReferencePoint1DrawingXWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint1DrawingXWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ReferencePoint1DrawingY
        {
            get
            {
                return DialogConfiguration_getReferencePoint1DrawingYWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint1DrawingYWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ReferencePoint2DrawingX
        {
            get
            {
                return DialogConfiguration_getReferencePoint2DrawingXWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint2DrawingXWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ReferencePoint2DrawingY
        {
            get
            {
                return DialogConfiguration_getReferencePoint2DrawingYWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint2DrawingYWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// The four World properties hold the same two reference points in world coordinates,
        /// stored independently of the drawing ones.
        /// </summary>
        public double ReferencePoint1WorldX
        {
            get
            {
                return DialogConfiguration_getReferencePoint1WorldXWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint1WorldXWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ReferencePoint1WorldY
        {
            get
            {
                return DialogConfiguration_getReferencePoint1WorldYWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint1WorldYWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ReferencePoint2WorldX
        {
            get
            {
                return DialogConfiguration_getReferencePoint2WorldXWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint2WorldXWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        public double ReferencePoint2WorldY
        {
            get
            {
                return DialogConfiguration_getReferencePoint2WorldYWorldCoordinateSystemData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setReferencePoint2WorldYWorldCoordinateSystemData(this._sharedPtr, value);
            }
        }

        /// <summary>
        /// Unlike the numeric properties, this one converts between a managed string and an
        /// ArrayFromC buffer on every access.
        /// </summary>
        public string NameOfGlobalCRS
        {
            get
            {
                // An empty buffer is created for the native call to fill.
                var result = new ArrayFromC(0);
                // The handle goes second because the result buffer comes first in this native
                // signature.
                DialogConfiguration_getNameOfGlobalCRSWorldCoordinateSystemData(ref result, this._sharedPtr);
                // Converts the filled buffer to a string and passes a delegate that reads
                // NameOfGlobalCRS again.
                return ArrayFromCSpecialization.DataAsString(result, () => NameOfGlobalCRS);
            }
            set
            {
                // A fresh buffer is created for the outgoing value.
                var result = new ArrayFromC(0);
                // Fills the buffer from the managed string.
                ArrayFromCSpecialization.ReadFrom(ref result, value);
                // The native setter gets the buffer while it is still alive.
                DialogConfiguration_setNameOfGlobalCRSWorldCoordinateSystemData(this._sharedPtr, result);
                // The buffer is released only after the native call returns, so the library can
                // read it for the length of the call.
                result.Dispose();
            }
        }
    }
}
