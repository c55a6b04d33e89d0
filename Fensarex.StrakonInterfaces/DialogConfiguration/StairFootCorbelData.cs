/*
 * Holds a native stair-foot record of fifteen values, five boolean flags and ten doubles, behind a
 * handle, and forwards every property read and write to the native library. The handle's lifetime
 * is tied to the wrapper: the parameterless constructor creates it, the IntPtr constructor adopts
 * it, and the finalizer destroys it and zeroes the field. MakeClone and Clone produce a separate
 * native object in a new wrapper. CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr return
 * bare handles that callers free with DestroySharedPtr. Equals compares all fifteen values through
 * the getters.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable()]
    public class StairFootCorbelData : IEquatable<StairFootCorbelData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The handle this wrapper owns. All property accessors read through it, and it is reset to
        /// IntPtr.Zero after destruction in the finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Native create, copy, clone, empty-handle, emptiness-test and destroy functions. The
        /// public methods below wrap them and skip the call for a zero handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeStairFootCorbelData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairFootCorbelData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairFootCorbelData(IntPtr ptr);
        /// <summary>
        /// Accessor pairs for the fifteen values. Flags (EnterWidth, EnterHeight,
        /// EnterCorbelHeight, EnterUndersideLandingLength) and the doubles cross the boundary as
        /// plain bool and double.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnterWidthStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnterWidthStairFootCorbelData(IntPtr ptr, bool EnterWidth);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getWidthStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setWidthStairFootCorbelData(IntPtr ptr, double Width);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnterHeightStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnterHeightStairFootCorbelData(IntPtr ptr, bool EnterHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getHeightStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setHeightStairFootCorbelData(IntPtr ptr, double Height);
        /// <summary>
        /// EnterCorbelHeight and its CorbelHeight value, followed by CorbelNotchHeight and
        /// CorbelWidth, which have no flag of their own.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnterCorbelHeightStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnterCorbelHeightStairFootCorbelData(IntPtr ptr, bool EnterCorbelHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getCorbelHeightStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setCorbelHeightStairFootCorbelData(IntPtr ptr, double CorbelHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getCorbelNotchHeightStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setCorbelNotchHeightStairFootCorbelData(IntPtr ptr, double CorbelNotchHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getCorbelWidthStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setCorbelWidthStairFootCorbelData(IntPtr ptr, double CorbelWidth);
        /// <summary>
        /// EnterUndersideLandingLength is the last boolean pair; the six gap values after it are
        /// all doubles.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnterUndersideLandingLengthStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnterUndersideLandingLengthStairFootCorbelData(IntPtr ptr, bool EnterUndersideLandingLength);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getUndersideLandingLengthStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setUndersideLandingLengthStairFootCorbelData(IntPtr ptr, double UndersideLandingLength);
        /// <summary>
        /// The three numbered gaps precede the unnumbered Gap_Left and Gap_Right, and Equals checks
        /// them in that same order.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap1_VerticalUpperStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap1_VerticalUpperStairFootCorbelData(IntPtr ptr, double Gap1_VerticalUpper);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap2_HorizontalStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap2_HorizontalStairFootCorbelData(IntPtr ptr, double Gap2_Horizontal);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap3_VerticalLowerStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap3_VerticalLowerStairFootCorbelData(IntPtr ptr, double Gap3_VerticalLower);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap_LeftStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap_LeftStairFootCorbelData(IntPtr ptr, double Gap_Left);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap_RightStairFootCorbelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap_RightStairFootCorbelData(IntPtr ptr, double Gap_Right);

        /// <summary>
        /// Each of the fifteen values costs two native reads, one per object, and the method stops
        /// at the first difference. A mismatch in EnterWidth therefore returns false after two
        /// calls. other must not be null.
        /// </summary>
        public bool Equals(StairFootCorbelData other)
        {
            if (this.EnterWidth != other.EnterWidth) return false;
            // double.Equals is used here, so NaN matches NaN, and 0.0 and -0.0 also match.
            if (!this.Width.Equals(other.Width)) return false;
            if (this.EnterHeight != other.EnterHeight) return false;
            if (!this.Height.Equals(other.Height)) return false;
            // The flag is compared before its value. Two objects with the same CorbelHeight but
            // different EnterCorbelHeight are still unequal.
            if (this.EnterCorbelHeight != other.EnterCorbelHeight) return false;
            if (!this.CorbelHeight.Equals(other.CorbelHeight)) return false;
            if (!this.CorbelNotchHeight.Equals(other.CorbelNotchHeight)) return false;
            if (!this.CorbelWidth.Equals(other.CorbelWidth)) return false;
            if (this.EnterUndersideLandingLength != other.EnterUndersideLandingLength) return false;
            if (!this.UndersideLandingLength.Equals(other.UndersideLandingLength)) return false;
            if (!this.Gap1_VerticalUpper.Equals(other.Gap1_VerticalUpper)) return false;
            if (!this.Gap2_Horizontal.Equals(other.Gap2_Horizontal)) return false;
            // Gap3_VerticalLower, Gap_Left and Gap_Right close the chain; reaching the final
            // return means all fifteen matched.
            if (!this.Gap3_VerticalLower.Equals(other.Gap3_VerticalLower)) return false;
            if (!this.Gap_Left.Equals(other.Gap_Left)) return false;
            if (!this.Gap_Right.Equals(other.Gap_Right)) return false;

            return true;
        }
        /// <summary>
        /// A wrapper whose handle was already cleared yields null. Otherwise the clone handle from
        /// the native side gets its own owner, so the two objects can be changed and finalized
        /// independently.
        /// </summary>
        public StairFootCorbelData MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero) return null;
            return new StairFootCorbelData(DialogConfiguration_makeCloneStairFootCorbelData(_sharedPtr));
        }
        /// <summary>
        /// Blocks field-by-field copying within this class, because a copied _sharedPtr would be
        /// destroyed twice by two finalizers.
        /// </summary>
        private object MemberwiseClone() { throw (new System.Exception("Can not memberwise clone! Use MakeClone instead.")); }
        /// <summary>
        /// The ICloneable form of MakeClone, returning object and passing a null result through
        /// unchanged.
        /// </summary>
        public object Clone() {
            return MakeClone();
        }
        /// <summary>
        /// Produces a handle that no wrapper owns. It is released only through DestroySharedPtr, or
        /// by handing it to the IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() { return DialogConfiguration_makeEmptySharedPtrStairFootCorbelData(); }
        /// <summary>
        /// After the native record exists, a public parameterless method named
        /// DefaultStairFootCorbelData on the runtime type, if present, is run to adjust the values
        /// through the setters.
        /// </summary>
        public StairFootCorbelData()
        {
            _sharedPtr = DialogConfiguration_makeStairFootCorbelData();
            MethodInfo mi = this.GetType().GetMethod("DefaultStairFootCorbelData");
            // Invoke passes no arguments, so a hook declaring parameters would throw here instead
            // of being called.
            if (mi != null) mi.Invoke(this, null);
        }
        /// <summary>
        /// The wrapper takes over the given handle as is; its finalizer will destroy it. Wrapping
        /// one handle in two instances would destroy it twice.
        /// </summary>
        public StairFootCorbelData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Hands out a native copy that this wrapper does not track or free. It returns Zero
        /// instead of calling native code when there is nothing to copy.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (this._sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyStairFootCorbelData(this._sharedPtr);
            return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // The zero check spares a native call, so IsEmptySharedPtr(IntPtr.Zero) is true.
            if (psharedptr == IntPtr.Zero) return true;
            return DialogConfiguration_isEmptySharedPtrStairFootCorbelData(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Safe to call with Zero. Intended for the bare handles from CreateNonOwnedSharedPtr
            // and CreateNonOwnedEmptySharedPtr, not for SharedPtr of a live wrapper.
            if (psharedptr != IntPtr.Zero) DialogConfiguration_destroyStairFootCorbelData(psharedptr);
        }
        ~StairFootCorbelData()
        {
            // Locking on the instance keeps the destroy-and-reset step from interleaving with
            // other code that locks on this object.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairFootCorbelData(_sharedPtr);
                    // Because the field is zeroed, a second pass through the finalizer does
                    // nothing, and MakeClone afterwards returns null.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Returns the owned handle itself. A caller that needs an independent handle should use
        /// CreateNonOwnedSharedPtr.
        /// </summary>
        public IntPtr SharedPtr { get {return _sharedPtr; } }
        /// <summary>
        /// Properties hold no managed state. Each access is one native call on _sharedPtr, so
        /// values set here are visible to any other code reading the same native record.
        /// </summary>
        public System.Boolean EnterWidth { get { return DialogConfiguration_getEnterWidthStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setEnterWidthStairFootCorbelData(_sharedPtr, value); } }
        public System.Double Width { get { return DialogConfiguration_getWidthStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setWidthStairFootCorbelData(_sharedPtr, value); } }
        public System.Boolean EnterHeight { get { return DialogConfiguration_getEnterHeightStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setEnterHeightStairFootCorbelData(_sharedPtr, value); } }
        public System.Double Height { get { return DialogConfiguration_getHeightStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setHeightStairFootCorbelData(_sharedPtr, value); } }
        public System.Boolean EnterCorbelHeight { get { return DialogConfiguration_getEnterCorbelHeightStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setEnterCorbelHeightStairFootCorbelData(_sharedPtr, value); } }
        public System.Double CorbelHeight { get { return DialogConfiguration_getCorbelHeightStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setCorbelHeightStairFootCorbelData(_sharedPtr, value); } }
        public System.Double CorbelNotchHeight { get { return DialogConfiguration_getCorbelNotchHeightStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setCorbelNotchHeightStairFootCorbelData(_sharedPtr, value); } }
        public System.Double CorbelWidth { get { return DialogConfiguration_getCorbelWidthStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setCorbelWidthStairFootCorbelData(_sharedPtr, value); } }
        /// <summary>
        /// As with the other flags, the boolean and its length are stored separately, and setting
        /// one does not change the other on this side.
        /// </summary>
        public System.Boolean EnterUndersideLandingLength { get { return DialogConfiguration_getEnterUndersideLandingLengthStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setEnterUndersideLandingLengthStairFootCorbelData(_sharedPtr, value); } }
        public System.Double UndersideLandingLength { get { return DialogConfiguration_getUndersideLandingLengthStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setUndersideLandingLengthStairFootCorbelData(_sharedPtr, value); } }
        public System.Double Gap1_VerticalUpper { get { return DialogConfiguration_getGap1_VerticalUpperStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setGap1_VerticalUpperStairFootCorbelData(_sharedPtr, value); } }
        public System.Double Gap2_Horizontal { get { return DialogConfiguration_getGap2_HorizontalStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setGap2_HorizontalStairFootCorbelData(_sharedPtr, value); } }
        public System.Double Gap3_VerticalLower { get { return DialogConfiguration_getGap3_VerticalLowerStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setGap3_VerticalLowerStairFootCorbelData(_sharedPtr, value); } }
        public System.Double Gap_Left { get { return DialogConfiguration_getGap_LeftStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setGap_LeftStairFootCorbelData(_sharedPtr, value); } }
        /// <summary>
        /// The last value; it is included in Equals, so changing it makes otherwise identical
        /// objects unequal.
        /// </summary>
        public System.Double Gap_Right { get { return DialogConfiguration_getGap_RightStairFootCorbelData(_sharedPtr); } set { DialogConfiguration_setGap_RightStairFootCorbelData(_sharedPtr, value); } }
    }
} // end namespace Fensarex.StrakonInterfaces.DialogConfiguration
