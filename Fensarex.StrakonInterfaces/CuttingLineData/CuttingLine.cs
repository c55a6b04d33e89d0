/*
 * Wraps a cutting-line object that lives in a native library behind a managed class, and every
 * property read or write goes through a P/Invoke export with the `_sharedPtr` handle. A new
 * instance either asks the native side to create an object and then runs optional default hooks
 * found by reflection, or it adopts a handle passed in. The finalizer destroys whatever handle the
 * wrapper still holds. Cloning and handle copying are done by native exports. Equality reads back
 * and compares every property of both objects. The string and segment-id properties go through
 * helper types instead of plain values.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.CuttingLineData
{
    using LObject = Fensarex.StrakonInterfaces.Core.Object;


    /// <summary>
    /// Holds no property values of its own: each property getter and setter is a native round trip
    /// on `_sharedPtr`. That means nothing is cached, and two reads of the same property make two
    /// native calls.
    /// </summary>
    [Serializable]
    public class CuttingLine : LObject, IEquatable<CuttingLine>, IHasSharedPtr, System.ICloneable {
        #region DllImports
        /// <summary>
        /// Every export takes the native handle as its first argument, except the description
        /// getter, whose first argument is the `ref` return buffer. Exports returning or taking
        /// `bool` have no `MarshalAs`, so the default P/Invoke marshalling of `bool` as a 4-byte
        /// Win32 BOOL applies.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CuttingLineData_makeCuttingLine();

        /// <summary>
        /// Produces a further handle from an existing one. `CreateNonOwnedSharedPtr` returns it to
        /// the caller without wrapping it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CuttingLineData_makeCopyCuttingLine(IntPtr ptr);

        /// <summary>
        /// Produces a handle from an existing one. `MakeClone` gives that handle to a new wrapper,
        /// which from then on owns it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CuttingLineData_makeCloneCuttingLine(IntPtr ptr);

        /// <summary>
        /// Backs `CreateNonOwnedEmptySharedPtr`, which hands the raw result to the caller.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CuttingLineData_makeEmptySharedPtrCuttingLine();

        /// <summary>
        /// Only reached from `IsEmptySharedPtr` when the handle is non-zero, because the managed
        /// side tests for zero first.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool CuttingLineData_isEmptySharedPtrCuttingLine(IntPtr ptr);

        /// <summary>
        /// Called both by the finalizer and by `DestroySharedPtr`. Each handle should reach it
        /// once.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_destroyCuttingLine(IntPtr ptr);

        /// <summary>
        /// Getter and setter pairs like this one back the simple value properties below; ints,
        /// doubles and bools pass by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getCuttingLinePenCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setCuttingLinePenCuttingLine(IntPtr ptr, int CuttingLinePen);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getCuttingLineLinetypeCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setCuttingLineLinetypeCuttingLine(IntPtr ptr, int CuttingLineLinetype);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool CuttingLineData_getCuttingLineInterruptedCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setCuttingLineInterruptedCuttingLine(IntPtr ptr, bool CuttingLineInterrupted);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double CuttingLineData_getEndLengthCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setEndLengthCuttingLine(IntPtr ptr, double EndLength);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double CuttingLineData_getChangingDirectionLengthCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setChangingDirectionLengthCuttingLine(IntPtr ptr, double ChangingDirectionLength);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getChangingDirectionPenCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setChangingDirectionPenCuttingLine(IntPtr ptr, int ChangingDirectionPen);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getChangingDirectionLinetypeCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setChangingDirectionLinetypeCuttingLine(IntPtr ptr, int ChangingDirectionLinetype);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getViewingDirectionTypeCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setViewingDirectionTypeCuttingLine(IntPtr ptr, int ViewingDirectionType);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double CuttingLineData_getTriangleBaseLengthCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setTriangleBaseLengthCuttingLine(IntPtr ptr, double TriangleBaseLength);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double CuttingLineData_getTriangleCuttingLineDistanceCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setTriangleCuttingLineDistanceCuttingLine(IntPtr ptr, double TriangleCuttingLineDistance);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool CuttingLineData_getTriangleDrawHatchCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setTriangleDrawHatchCuttingLine(IntPtr ptr, bool TriangleDrawHatch);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getTriangleHatchColorCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setTriangleHatchColorCuttingLine(IntPtr ptr, int TriangleHatchColor);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double CuttingLineData_getStrokeLengthCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setStrokeLengthCuttingLine(IntPtr ptr, double StrokeLength);

        /// <summary>
        /// Writes its result into a caller-supplied `ArrayFromC` instead of returning it. The
        /// `Description` getter allocates that buffer empty first.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_getDescriptionCuttingLine(ref Fensarex.StrakonInterfaces.Core.ArrayFromC  retVal, IntPtr ptr);
        /// <summary>
        /// Receives the wrapped string by value. The `Description` setter disposes the wrapper only
        /// after this call has returned.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setDescriptionCuttingLine(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Description);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getLabelFontCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setLabelFontCuttingLine(IntPtr ptr, int LabelFont);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getLabelPenCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setLabelPenCuttingLine(IntPtr ptr, int LabelPen);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double CuttingLineData_getLabelHeightCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setLabelHeightCuttingLine(IntPtr ptr, double LabelHeight);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getLabelPositionCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setLabelPositionCuttingLine(IntPtr ptr, int LabelPosition);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool CuttingLineData_getCuttingDepthCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setCuttingDepthCuttingLine(IntPtr ptr, bool CuttingDepth);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getCuttingDepthPenCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setCuttingDepthPenCuttingLine(IntPtr ptr, int CuttingDepthPen);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int CuttingLineData_getCuttingDepthLinetypeCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setCuttingDepthLinetypeCuttingLine(IntPtr ptr, int CuttingDepthLinetype);

        /// <summary>
        /// Returns a raw segment-id handle, and zero stands for no segment. The
        /// `IdOfTheInstallationSegment` getter maps zero to null.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr CuttingLineData_getIdOfTheInstallationSegmentCuttingLine(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void CuttingLineData_setIdOfTheInstallationSegmentCuttingLine(IntPtr ptr, IntPtr IdOfTheInstallationSegment);

        #endregion

        /// <summary>
        /// Compares every property in declaration order and returns false at the first mismatch, so
        /// each comparison costs two native reads, one per object. Doubles use `Double.Equals`,
        /// under which NaN equals NaN and 0.0 equals -0.0. For example, two lines whose `EndLength`
        /// values are both NaN still pass that step. A null `other` throws `NullReferenceException`
        /// at the first property access.
        /// </summary>
        public bool Equals(CuttingLine other) {
            if (!CuttingLinePen.Equals(other.CuttingLinePen)) return false;
            if (!CuttingLineLinetype.Equals(other.CuttingLineLinetype)) return false;
            if (!CuttingLineInterrupted.Equals(other.CuttingLineInterrupted)) return false;
            if (!EndLength.Equals(other.EndLength)) return false;
            if (!ChangingDirectionLength.Equals(other.ChangingDirectionLength)) return false;
            if (!ChangingDirectionPen.Equals(other.ChangingDirectionPen)) return false;
            if (!ChangingDirectionLinetype.Equals(other.ChangingDirectionLinetype)) return false;
            if (!ViewingDirectionType.Equals(other.ViewingDirectionType)) return false;
            if (!TriangleBaseLength.Equals(other.TriangleBaseLength)) return false;
            if (!TriangleCuttingLineDistance.Equals(other.TriangleCuttingLineDistance)) return false;
            if (!TriangleDrawHatch.Equals(other.TriangleDrawHatch)) return false;
            if (!TriangleHatchColor.Equals(other.TriangleHatchColor)) return false;
            if (!StrokeLength.Equals(other.StrokeLength)) return false;
            if (!Description.Equals(other.Description)) return false;
            if (!LabelFont.Equals(other.LabelFont)) return false;
            if (!LabelPen.Equals(other.LabelPen)) return false;
            if (!LabelHeight.Equals(other.LabelHeight)) return false;
            if (!LabelPosition.Equals(other.LabelPosition)) return false;
            if (!CuttingDepth.Equals(other.CuttingDepth)) return false;
            if (!CuttingDepthPen.Equals(other.CuttingDepthPen)) return false;
            if (!CuttingDepthLinetype.Equals(other.CuttingDepthLinetype)) return false;
			// Rejects the case where exactly one side has a segment id. If both are null, this
			// step and the next both pass.
			if ((IdOfTheInstallationSegment == null) != (other.IdOfTheInstallationSegment == null)) return false;
            // Runs only when both ids exist, and the comparison is left to `SegmentID`'s own
            // `Equals`.
            if (IdOfTheInstallationSegment != null && other.IdOfTheInstallationSegment != null && !IdOfTheInstallationSegment.Equals(other.IdOfTheInstallationSegment)) return false;
            return true;
        }

        /// <summary>
        /// Returns null when this wrapper holds no handle. Otherwise the new wrapper owns the
        /// cloned handle, and its own finalizer destroys it independently of this one.
        /// </summary>
        public CuttingLine MakeClone() {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new CuttingLine(CuttingLineData_makeCloneCuttingLine(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited field-by-field copy, which would give two wrappers the same handle.
        /// Each of their finalizers would then pass that handle to the destroy export.
        /// </summary>
        object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }

        /// <summary>
        /// Goes through `MakeClone`, so the result is null for a wrapper without a handle.
        /// </summary>
        public object Clone() { return MakeClone(); }

        /// <summary>
        /// The returned handle has no wrapper and therefore no finalizer. Pass it to
        /// `DestroySharedPtr`, or to the handle-adopting constructor, for it to be released.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return CuttingLineData_makeEmptySharedPtrCuttingLine();
        }

        /// <summary>
        /// After creating the native object, it looks up public methods named `DefaultObject` and
        /// then `DefaultCuttingLine` on the runtime type, and invokes each one that exists with no
        /// arguments. Because `DefaultCuttingLine` runs second, its writes win over
        /// `DefaultObject`'s for any property both set. `GetMethod` by name throws
        /// `AmbiguousMatchException` if either name has overloads.
        /// </summary>
        public CuttingLine() {
            _sharedPtr = CuttingLineData_makeCuttingLine();
            var m1 = GetType().GetMethod("DefaultObject");
            if (m1 != null) m1.Invoke(this, null);
            var m2 = GetType().GetMethod("DefaultCuttingLine");
            if (m2 != null) m2.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the handle as is, without calling the copy export, so this wrapper's finalizer
        /// will destroy it. A caller passing a handle in must not destroy it separately.
        /// `IntPtr.Zero` is accepted: `MakeClone` then returns null and the finalizer skips the
        /// destroy call.
        /// </summary>
        public CuttingLine(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Gives the caller a separate handle from the copy export, which this wrapper does not
        /// track or release. It returns zero when the wrapper holds no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return CuttingLineData_makeCopyCuttingLine(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// Treats zero as empty without a native call, and any other handle is judged by the native
        /// export.
        /// </summary>
        static public bool IsEmptySharedPtr(IntPtr psharedptr) {
            return psharedptr == IntPtr.Zero || CuttingLineData_isEmptySharedPtrCuttingLine(psharedptr);
        }

        /// <summary>
        /// Ignores zero, so it is harmless to call on a handle that `CreateNonOwnedSharedPtr`
        /// returned as zero.
        /// </summary>
        static public void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                CuttingLineData_destroyCuttingLine(psharedptr);
        }

        /// <summary>
        /// Runs only on the finalizer thread. The lock plus resetting the field to zero make sure a
        /// handle that has already been released is not passed to the destroy export again.
        /// </summary>
        ~CuttingLine() {
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    CuttingLineData_destroyCuttingLine(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// This property and the other value properties pass straight through to native code, and
        /// any range or validation rules are whatever the native setter applies.
        /// </summary>
        public Int32 CuttingLinePen {
            get { return CuttingLineData_getCuttingLinePenCuttingLine(_sharedPtr); }
            set { CuttingLineData_setCuttingLinePenCuttingLine(_sharedPtr, value); }
        }

        public Int32 CuttingLineLinetype {
            get { return CuttingLineData_getCuttingLineLinetypeCuttingLine(_sharedPtr); }
            set { CuttingLineData_setCuttingLineLinetypeCuttingLine(_sharedPtr, value); }
        }

        public bool CuttingLineInterrupted {
            get { return CuttingLineData_getCuttingLineInterruptedCuttingLine(_sharedPtr); }
            set { CuttingLineData_setCuttingLineInterruptedCuttingLine(_sharedPtr, value); }
        }

        public Double EndLength {
            get { return CuttingLineData_getEndLengthCuttingLine(_sharedPtr); }
            set { CuttingLineData_setEndLengthCuttingLine(_sharedPtr, value); }
        }

        public Double ChangingDirectionLength {
            get { return CuttingLineData_getChangingDirectionLengthCuttingLine(_sharedPtr); }
            set { CuttingLineData_setChangingDirectionLengthCuttingLine(_sharedPtr, value); }
        }

        public Int32 ChangingDirectionPen {
            get { return CuttingLineData_getChangingDirectionPenCuttingLine(_sharedPtr); }
            set { CuttingLineData_setChangingDirectionPenCuttingLine(_sharedPtr, value); }
        }

        public Int32 ChangingDirectionLinetype {
            get { return CuttingLineData_getChangingDirectionLinetypeCuttingLine(_sharedPtr); }
            set { CuttingLineData_setChangingDirectionLinetypeCuttingLine(_sharedPtr, value); }
        }

        public Int32 ViewingDirectionType {
            get { return CuttingLineData_getViewingDirectionTypeCuttingLine(_sharedPtr); }
            set { CuttingLineData_setViewingDirectionTypeCuttingLine(_sharedPtr, value); }
        }

        public Double TriangleBaseLength {
            get { return CuttingLineData_getTriangleBaseLengthCuttingLine(_sharedPtr); }
            set { CuttingLineData_setTriangleBaseLengthCuttingLine(_sharedPtr, value); }
        }

        public Double TriangleCuttingLineDistance {
            get { return CuttingLineData_getTriangleCuttingLineDistanceCuttingLine(_sharedPtr); }
            set { CuttingLineData_setTriangleCuttingLineDistanceCuttingLine(_sharedPtr, value); }
        }

        public bool TriangleDrawHatch {
            get { return CuttingLineData_getTriangleDrawHatchCuttingLine(_sharedPtr); }
            set { CuttingLineData_setTriangleDrawHatchCuttingLine(_sharedPtr, value); }
        }

        public Int32 TriangleHatchColor {
            get { return CuttingLineData_getTriangleHatchColorCuttingLine(_sharedPtr); }
            set { CuttingLineData_setTriangleHatchColorCuttingLine(_sharedPtr, value); }
        }

        public Double StrokeLength {
            get { return CuttingLineData_getStrokeLengthCuttingLine(_sharedPtr); }
            set { CuttingLineData_setStrokeLengthCuttingLine(_sharedPtr, value); }
        }

        /// <summary>
        /// The getter starts from an empty `ArrayFromC(0)`, lets the native export fill it, and
        /// converts the result with `ArrayFromCSpecialization.DataAsString`. A delegate that
        /// re-reads this same property is passed along with the data.
        /// </summary>
        public System.String Description {
            get {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Core.ArrayFromC(0);
                CuttingLineData_getDescriptionCuttingLine(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Description);
            }
            // The setter copies the managed string into an `ArrayFromC`, hands it to native code,
            // and then disposes the wrapper. The order matters: the buffer must stay alive until
            // the native setter has returned.
            set {
                Core.ArrayFromC wrappedValue = new Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref wrappedValue, value);
                CuttingLineData_setDescriptionCuttingLine(_sharedPtr, wrappedValue);
                wrappedValue.Dispose();
            }
        }

        public Int32 LabelFont {
            get { return CuttingLineData_getLabelFontCuttingLine(_sharedPtr); }
            set { CuttingLineData_setLabelFontCuttingLine(_sharedPtr, value); }
        }

        public Int32 LabelPen {
            get { return CuttingLineData_getLabelPenCuttingLine(_sharedPtr); }
            set { CuttingLineData_setLabelPenCuttingLine(_sharedPtr, value); }
        }

        public Double LabelHeight {
            get { return CuttingLineData_getLabelHeightCuttingLine(_sharedPtr); }
            set { CuttingLineData_setLabelHeightCuttingLine(_sharedPtr, value); }
        }

        public Int32 LabelPosition {
            get { return CuttingLineData_getLabelPositionCuttingLine(_sharedPtr); }
            set { CuttingLineData_setLabelPositionCuttingLine(_sharedPtr, value); }
        }

        public bool CuttingDepth {
            get { return CuttingLineData_getCuttingDepthCuttingLine(_sharedPtr); }
            set { CuttingLineData_setCuttingDepthCuttingLine(_sharedPtr, value); }
        }

        public Int32 CuttingDepthPen {
            get { return CuttingLineData_getCuttingDepthPenCuttingLine(_sharedPtr); }
            set { CuttingLineData_setCuttingDepthPenCuttingLine(_sharedPtr, value); }
        }

        public Int32 CuttingDepthLinetype {
            get { return CuttingLineData_getCuttingDepthLinetypeCuttingLine(_sharedPtr); }
            set { CuttingLineData_setCuttingDepthLinetypeCuttingLine(_sharedPtr, value); }
        }

        /// <summary>
        /// The getter builds a new `SegmentID` around each non-zero handle, so two reads give two
        /// distinct objects. Compare them with `Equals` rather than by reference. The setter sends
        /// zero for null, and otherwise passes `value.SharedPtr`.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.SegmentID IdOfTheInstallationSegment {
            get { var x = CuttingLineData_getIdOfTheInstallationSegmentCuttingLine(_sharedPtr); return x == IntPtr.Zero ? null : new DrawingData.SegmentID( x );  }
            set { if (value == null) CuttingLineData_setIdOfTheInstallationSegmentCuttingLine(_sharedPtr, IntPtr.Zero); else CuttingLineData_setIdOfTheInstallationSegmentCuttingLine(_sharedPtr, value.SharedPtr); }
        }

    }
}
