/*
 * Wraps a stair placement record that lives in native memory behind an opaque handle. Every
 * property read and write is forwarded to dkse-x64.dll, so the only managed state is the handle
 * itself. The parameterless constructor asks the native side for a new record and then applies
 * DefaultStairPlacementData through reflection; the IntPtr constructor adopts an existing handle
 * instead. Copies come from the native clone call, and the finalizer releases the handle this
 * object owns. Equals compares exactly, while isEqual, hasSimilarName and doesRotationMatchTarget
 * are looser checks built on the same property getters.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class StairPlacementData : IEquatable<StairPlacementData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle owned by this wrapper. Zero means there is no native object, in which case
        /// MakeClone returns null and CreateNonOwnedSharedPtr returns zero; the property accessors
        /// pass it on without checking.
        /// </summary>
        protected System.IntPtr _sharedPtr;

        /// <summary>
        /// Entry points in dkse-x64.dll. Those acting on an existing record take its handle as ptr,
        /// and the two make functions without arguments return a fresh handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeStairPlacementData ();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeCopyStairPlacementData (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeCloneStairPlacementData (System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairPlacementData ();
        /// <summary>
        /// The native bool is marshalled as a single byte.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
        static private extern bool DialogConfiguration_isEmptySharedPtrStairPlacementData (System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_destroyStairPlacementData (System.IntPtr ptr);

        /// <summary>
        /// Strings cross the boundary as ArrayFromC buffers: the getter fills one passed by ref,
        /// and the setter receives one built on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getNameStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_getNameStairPlacementData (ref ArrayFromC retVal, System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setNameStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_setNameStairPlacementData (System.IntPtr ptr, ArrayFromC Name);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getRotationAngleStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.Double DialogConfiguration_getRotationAngleStairPlacementData (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setRotationAngleStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_setRotationAngleStairPlacementData (System.IntPtr ptr, System.Double RotationAngle);

        /// <summary>
        /// Points cross the boundary as handles: the getter returns one, possibly zero, and the
        /// setter takes a Point2D handle or zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getOffsetStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_getOffsetStairPlacementData (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setOffsetStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_setOffsetStairPlacementData (System.IntPtr ptr, System.IntPtr Offset);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getTargetVectorStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.IntPtr DialogConfiguration_getTargetVectorStairPlacementData (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setTargetVectorStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_setTargetVectorStairPlacementData (System.IntPtr ptr, System.IntPtr TargetVector);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getDistanceFromCornerStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern System.Double DialogConfiguration_getDistanceFromCornerStairPlacementData (System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setDistanceFromCornerStairPlacementData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static private extern void DialogConfiguration_setDistanceFromCornerStairPlacementData (System.IntPtr ptr, System.Double DistanceFromCorner);

/// <summary>
/// Called by reflection from the parameterless constructor, so it runs after the native record
/// exists and each assignment goes through a property setter into native memory. Both points start
/// at the origin, and DistanceFromCorner starts at the most negative double.
/// </summary>
public void DefaultStairPlacementData ()
{
    	Name = "";
	RotationAngle = 0.0;
	Offset = new Point2D() { X = 0.0, Y = 0.0 };
	TargetVector = new Point2D() { X = 0.0, Y = 0.0 };
	DistanceFromCorner = double.MinValue;

}


        /// <summary>
        /// Tolerant comparison. Name must match exactly, while RotationAngle, Offset.X, Offset.Y
        /// and DistanceFromCorner may each differ by at most 1e-8; TargetVector is not compared.
        /// For example, angles 10.0 and 10.000000005 differ by 5e-9 and still count as equal.
        /// </summary>
        public bool isEqual(StairPlacementData other)
        {
            if (this.Name != other.Name)
                return false;
            if (Math.Abs(this.RotationAngle - other.RotationAngle) > 1e-8)
                return false;
            if (Math.Abs(this.Offset.X - other.Offset.X) > 1e-8)
                return false;
            if (Math.Abs(this.Offset.Y - other.Offset.Y) > 1e-8)
                return false;
            if (Math.Abs(this.DistanceFromCorner - other.DistanceFromCorner) > 1e-8)
                return false;
            return true;
        }

        /// <summary>
        /// True when either name contains the other, so "Stair" and "Stair A" match, and an empty
        /// name matches any name.
        /// </summary>
        public bool hasSimilarName(StairPlacementData other)
        {
            return this.Name.Contains(other.Name) || other.Name.Contains(this.Name);
        }

        /// <summary>
        /// Turns TargetVector into a direction in degrees and tests it against RotationAngle with
        /// exact equality, so values that differ only by rounding do not match. A zero vector has
        /// no direction and yields false.
        /// </summary>
        public bool doesRotationMatchTarget ()
        {
            double projectVectorLength = TargetVector.X;
            if (projectVectorLength.Equals(0))
            {
                if (TargetVector.Y.Equals(0))
                {
                    return false;
                }
            }

            // Math.Atan2 returns radians in (-π, π], which gives degrees in (-180, 180]. A vector
            // (0, -1) gives -90, so a RotationAngle of 270 never matches it.
            double angleAsRad = Math.Atan2(TargetVector.Y, projectVectorLength);
            double angleAsDeg = (180.0 / Math.PI) * angleAsRad;
            return angleAsDeg.Equals(RotationAngle);
        }

        /// <summary>
        /// Strict comparison. Name, RotationAngle and DistanceFromCorner use Equals without
        /// tolerance, and each point must be null on both sides or non-null on both sides and then
        /// equal by Point2D.Equals.
        /// </summary>
        public bool Equals(StairPlacementData other)
        {
            if (!this.Name.Equals(other.Name))
            {
                return false;
            }

            if (!this.RotationAngle.Equals(other.RotationAngle))
            {
                return false;
            }

            // A point that is null on only one side makes the records differ; when both are null,
            // the value test below is skipped.
            if ((this.Offset == null) != (other.Offset == null))
            {
                return false;
            }
            if (this.Offset != null && other.Offset != null && !this.Offset.Equals(other.Offset))
            {
                return false;
            }

            if ((this.TargetVector == null) != (other.TargetVector == null))
            {
                return false;
            }
            if (this.TargetVector != null && other.TargetVector != null && !this.TargetVector.Equals(other.TargetVector))
            {
                return false;
            }

            if (!this.DistanceFromCorner.Equals(other.DistanceFromCorner))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the native side for a clone and wraps the new handle, which the returned object
        /// then owns. A wrapper with a zero handle clones to null.
        /// </summary>
        public StairPlacementData MakeClone ()
        {
            return _sharedPtr == System.IntPtr.Zero ? null : new StairPlacementData(DialogConfiguration_makeCloneStairPlacementData(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. A field-by-field copy would share
        /// _sharedPtr, and both finalizers would then destroy the same handle.
        /// </summary>
        private object MemberwiseClone ()//prohibit use of ICloneable version
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point that returns MakeClone's result, null included.
        /// </summary>
        public object Clone ()
        {
            return MakeClone();
        }


        /// <summary>
        /// Returns an empty native handle that no wrapper holds, so the caller must keep track of
        /// it.
        /// </summary>
        static public System.IntPtr CreateNonOwnedEmptySharedPtr ()
            { return DialogConfiguration_makeEmptySharedPtrStairPlacementData(); }

        /// <summary>
        /// The native record is created first, because DefaultStairPlacementData writes through the
        /// property setters and needs a valid handle.
        /// </summary>
        public StairPlacementData () {
            this._sharedPtr = DialogConfiguration_makeStairPlacementData();
            var meth = this.GetType().GetMethod("DefaultStairPlacementData");
            if (meth != null)
                meth.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the handle as it is. The finalizer will destroy it, so it must not be destroyed
        /// elsewhere or given to a second wrapper.
        /// </summary>
        public StairPlacementData (System.IntPtr psharedptr) { this._sharedPtr = psharedptr; }

        /// <summary>
        /// Returns a new handle copied on the native side. This wrapper neither stores nor releases
        /// it; it can be passed to DestroySharedPtr once it is no longer needed.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr ()
        {
            return _sharedPtr == System.IntPtr.Zero ? System.IntPtr.Zero : DialogConfiguration_makeCopyStairPlacementData(_sharedPtr);
        }

        /// <summary>
        /// Zero counts as empty without calling into native code.
        /// </summary>
        static public bool IsEmptySharedPtr (System.IntPtr psharedptr) { return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairPlacementData(psharedptr); }

        /// <summary>
        /// Releases a handle that no wrapper owns; zero is ignored.
        /// </summary>
        static public void DestroySharedPtr (System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyStairPlacementData(psharedptr);
        }

        ~StairPlacementData ()
        {
            // The field is cleared after destroying, so a later check sees zero instead of a
            // released handle.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairPlacementData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        public System.IntPtr SharedPtr { get { return _sharedPtr; } }

        /// <summary>
        /// Reads the name into a native-filled buffer and converts it with
        /// ArrayFromCSpecialization.DataAsString.
        /// </summary>
        public string Name { get {
            ArrayFromC retVal = new ArrayFromC(0);
            DialogConfiguration_getNameStairPlacementData(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
        } set {
            // The managed value is copied into a temporary buffer, which is disposed right after
            // the native call returns.
            ArrayFromC Name = new ArrayFromC(0);
            Name.ReadFrom(value);
            DialogConfiguration_setNameStairPlacementData(_sharedPtr, Name);
            Name.Dispose();
        } }

        public double RotationAngle { get {
            return DialogConfiguration_getRotationAngleStairPlacementData(_sharedPtr);
        } set {
            DialogConfiguration_setRotationAngleStairPlacementData(_sharedPtr, value);
        } }

        /// <summary>
        /// Each read builds a new Point2D around the returned handle, or returns null when that
        /// handle is zero.
        /// </summary>
        public Point2D Offset { get {
            System.IntPtr retVal = DialogConfiguration_getOffsetStairPlacementData(_sharedPtr);
            return retVal == System.IntPtr.Zero ? null : new Point2D(retVal);
        } set {
            // Null is sent as a zero handle; otherwise the point's own handle is passed.
            if (value == null)
                DialogConfiguration_setOffsetStairPlacementData(_sharedPtr, System.IntPtr.Zero);
            else
                DialogConfiguration_setOffsetStairPlacementData(_sharedPtr, value.SharedPtr);
        } }

        /// <summary>
        /// Works like Offset: each read gives a new wrapper or null, and each write passes the
        /// point's handle or zero.
        /// </summary>
        public Point2D TargetVector { get {
            System.IntPtr retVal = DialogConfiguration_getTargetVectorStairPlacementData(_sharedPtr);
            return retVal == System.IntPtr.Zero ? null : new Point2D(retVal);
        } set {
            if (value == null)
                DialogConfiguration_setTargetVectorStairPlacementData(_sharedPtr, System.IntPtr.Zero);
            else
                DialogConfiguration_setTargetVectorStairPlacementData(_sharedPtr, value.SharedPtr);
        } }

        /// <summary>
        /// Read and written directly in native memory; the default value is the most negative
        /// double.
        /// </summary>
        public double DistanceFromCorner { get {
            return DialogConfiguration_getDistanceFromCornerStairPlacementData(_sharedPtr);
        } set {
            DialogConfiguration_setDistanceFromCornerStairPlacementData(_sharedPtr, value);
        } }
    }
}
