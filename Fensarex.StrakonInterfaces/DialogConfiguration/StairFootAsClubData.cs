/*
 * Wraps a handle to a native object that holds eight stair-foot values, two boolean flags and six
 * doubles. Each value is exposed as a property whose getter and setter call straight into the
 * native library, so nothing is cached on the managed side. An instance owns its handle: a
 * constructor creates or adopts it, and the finalizer destroys it and clears the field. Cloning
 * asks the native side for a new handle rather than copying the field. Raw handles can also be
 * handed out unowned, and their release is then left to the caller through DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable()]
    public class StairFootAsClubData : IEquatable<StairFootAsClubData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The handle this instance owns. Every accessor below passes it as the first native
        /// argument, and it becomes IntPtr.Zero once the finalizer has destroyed it.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Lifecycle entry points: create, copy, clone, create empty, test for empty and destroy.
        /// They are paired with the managed methods further down, which add the IntPtr.Zero guards.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeStairFootAsClubData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairFootAsClubData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairFootAsClubData(IntPtr ptr);
        /// <summary>
        /// One getter/setter pair per property, each taking the handle first. EnterWidth and
        /// EnterHeight are the only boolean values; the rest are doubles.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnterWidthStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnterWidthStairFootAsClubData(IntPtr ptr, bool EnterWidth);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getWidthStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setWidthStairFootAsClubData(IntPtr ptr, double Width);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnterHeightStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnterHeightStairFootAsClubData(IntPtr ptr, bool EnterHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getHeightStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setHeightStairFootAsClubData(IntPtr ptr, double Height);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getBackHeightStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setBackHeightStairFootAsClubData(IntPtr ptr, double BackHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap_HorizontalStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap_HorizontalStairFootAsClubData(IntPtr ptr, double Gap_Horizontal);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap_LeftStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap_LeftStairFootAsClubData(IntPtr ptr, double Gap_Left);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getGap_RightStairFootAsClubData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setGap_RightStairFootAsClubData(IntPtr ptr, double Gap_Right);

        /// <summary>
        /// Compares the eight values one by one, each read through a native getter, and returns
        /// false at the first mismatch. other must be non-null. double.Equals treats NaN as equal
        /// to NaN, unlike ==, so two objects that both hold NaN in Width still compare equal.
        /// </summary>
        public bool Equals(StairFootAsClubData other)
        {
            if (this.EnterWidth != other.EnterWidth) return false;
            if (!this.Width.Equals(other.Width)) return false;
            if (this.EnterHeight != other.EnterHeight) return false;
            if (!this.Height.Equals(other.Height)) return false;
            if (!this.BackHeight.Equals(other.BackHeight)) return false;
            if (!this.Gap_Horizontal.Equals(other.Gap_Horizontal)) return false;
            if (!this.Gap_Left.Equals(other.Gap_Left)) return false;
            if (!this.Gap_Right.Equals(other.Gap_Right)) return false;

            return true;
        }
        /// <summary>
        /// Returns null for an instance whose handle is already zero. Otherwise the native clone
        /// result is adopted by a new wrapper, whose own finalizer will destroy it.
        /// </summary>
        public StairFootAsClubData MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero) return null;
            return new StairFootAsClubData(DialogConfiguration_makeCloneStairFootAsClubData(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. A field copy would give two
        /// objects the same handle, and both finalizers would then destroy it.
        /// </summary>
        private object MemberwiseClone() { throw (new System.Exception("Can not memberwise clone! Use MakeClone instead.")); }
        /// <summary>
        /// Satisfies ICloneable by delegating, so it can return null in the same case as MakeClone.
        /// </summary>
        public object Clone() {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle belongs to no instance, so the caller must release it with
        /// DestroySharedPtr or pass it to the IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() { return DialogConfiguration_makeEmptySharedPtrStairFootAsClubData(); }
        /// <summary>
        /// The native object is created first, so the optional default hook below can already use
        /// the property setters.
        /// </summary>
        public StairFootAsClubData()
        {
            _sharedPtr = DialogConfiguration_makeStairFootAsClubData();
            // GetMethod finds a public method of that name on the runtime type. When none exists,
            // nothing further happens. When one exists, it is invoked without arguments, so it
            // must be parameterless.
            MethodInfo mi = this.GetType().GetMethod("DefaultStairFootAsClubData");
            if (mi != null) mi.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the handle without copying it, so the finalizer will destroy it. A handle should
        /// be given to at most one instance.
        /// </summary>
        public StairFootAsClubData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// The copy comes from the native copy function and is not tracked by this object, so the
        /// caller frees it through DestroySharedPtr. When this instance has no handle, Zero is
        /// returned.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (this._sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyStairFootAsClubData(this._sharedPtr);
            return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero counts as empty without a native call; any other handle is checked by the
            // native side.
            if (psharedptr == IntPtr.Zero) return true;
            return DialogConfiguration_isEmptySharedPtrStairFootAsClubData(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is ignored, so a handle returned as Zero by CreateNonOwnedSharedPtr can be
            // passed here unchanged.
            if (psharedptr != IntPtr.Zero) DialogConfiguration_destroyStairFootAsClubData(psharedptr);
        }
        ~StairFootAsClubData()
        {
            // The lock serializes the check, destroy and reset against other code that locks on
            // this instance.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairFootAsClubData(_sharedPtr);
                    // Clearing the field means a repeated run skips the destroy. MakeClone then
                    // returns null and CreateNonOwnedSharedPtr returns Zero.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Exposes the owned handle without copying it, so holders of this value must not destroy
        /// it.
        /// </summary>
        public IntPtr SharedPtr { get {return _sharedPtr; } }
        /// <summary>
        /// Every get and set is a native call on _sharedPtr. A value set here is read back from the
        /// native object, not from a managed field.
        /// </summary>
        public System.Boolean EnterWidth { get { return DialogConfiguration_getEnterWidthStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setEnterWidthStairFootAsClubData(_sharedPtr, value); } }
        public System.Double Width { get { return DialogConfiguration_getWidthStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setWidthStairFootAsClubData(_sharedPtr, value); } }
        public System.Boolean EnterHeight { get { return DialogConfiguration_getEnterHeightStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setEnterHeightStairFootAsClubData(_sharedPtr, value); } }
        public System.Double Height { get { return DialogConfiguration_getHeightStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setHeightStairFootAsClubData(_sharedPtr, value); } }
        public System.Double BackHeight { get { return DialogConfiguration_getBackHeightStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setBackHeightStairFootAsClubData(_sharedPtr, value); } }
        public System.Double Gap_Horizontal { get { return DialogConfiguration_getGap_HorizontalStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setGap_HorizontalStairFootAsClubData(_sharedPtr, value); } }
        public System.Double Gap_Left { get { return DialogConfiguration_getGap_LeftStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setGap_LeftStairFootAsClubData(_sharedPtr, value); } }
        public System.Double Gap_Right { get { return DialogConfiguration_getGap_RightStairFootAsClubData(_sharedPtr); } set { DialogConfiguration_setGap_RightStairFootAsClubData(_sharedPtr, value); } }
    }
} // end namespace Fensarex.StrakonInterfaces.DialogConfiguration
