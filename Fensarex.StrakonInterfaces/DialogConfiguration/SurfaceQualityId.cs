/*
 * Wraps a native SurfaceQualityId object that carries a single int Id. The Id is read and written
 * by native calls on _sharedPtr each time, with no managed copy. Construction runs
 * DefaultSurfaceQualityId by reflection to start Id at 0. Cloning, handle copies and finalization
 * follow the same ownership rules as the list classes that hold these objects as elements.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Automatically generated wrapper for C++ class SurfaceQualityId
    /// </summary>
    [Serializable]
    public partial class SurfaceQualityId: IEquatable<SurfaceQualityId>, IHasSharedPtr, ICloneable
    {


        /// <summary>
        /// Native handle. Zero means no object, and the finalizer destroys the handle at most once.
        /// </summary>
        protected System.IntPtr _sharedPtr = new System.IntPtr();

        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeSurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeSurfaceQualityId();
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeCopySurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeCopySurfaceQualityId(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeCloneSurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeCloneSurfaceQualityId(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeEmptySharedPtrSurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrSurfaceQualityId();
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_isEmptySharedPtrSurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrSurfaceQualityId(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_destroySurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_destroySurfaceQualityId(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_getIdSurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern int DialogConfiguration_getIdSurfaceQualityId (System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_setIdSurfaceQualityId
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_setIdSurfaceQualityId(System.IntPtr ptr, int Id);
        /// <summary>
        /// Located by name via reflection in the parameterless constructor. It writes 0 into the
        /// native object through the Id setter.
        /// </summary>
        public void DefaultSurfaceQualityId()
        {
            Id = 0;
        }

        /// <summary>
        /// Compares the two Ids as ints, each read from native code. For example, Ids 3 and 3
        /// compare equal even when the handles differ. other must be non-null.
        /// </summary>
        public bool Equals(SurfaceQualityId other) { 
            if(!this.Id.Equals(other.Id))
            {
                return false;
            }
            return true; 
        }


        /// <summary>
        /// Null for a zero handle. Otherwise the new object owns the handle produced by the native
        /// clone call.
        /// </summary>
        public SurfaceQualityId MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new SurfaceQualityId (DialogConfiguration_makeCloneSurfaceQualityId (_sharedPtr));
        }

        /// <summary>
        /// Throws, so no field copy can share _sharedPtr and lead to two finalizers destroying the
        /// same handle.
        /// </summary>
        private object MemberwiseClone() { throw new Exception ("Can not memberwise clone! Use MakeClone instead."); }
        /// <summary>
        /// Returns MakeClone's result, which may be null.
        /// </summary>
        public object Clone () { return MakeClone(); }
        /// <summary>
        /// Hands back an unwrapped native handle that the caller must release.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DialogConfiguration_makeEmptySharedPtrSurfaceQualityId();
        }
        /// <summary>
        /// The handle must exist before the Default method's setter writes Id.
        /// </summary>
        public SurfaceQualityId() { 
            this._sharedPtr = DialogConfiguration_makeSurfaceQualityId();
            var defMethod = GetType().GetMethod("DefaultSurfaceQualityId");
            if (defMethod != null)
                defMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts psharedptr without copying it. This is the constructor the list getters use for
        /// each element, so every element wrapper's finalizer destroys its own pointer.
        /// </summary>
        public SurfaceQualityId(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns a fresh native copy of the handle, or Zero. The caller, not this object, is
        /// responsible for destroying it.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopySurfaceQualityId (_sharedPtr);
            return IntPtr.Zero;
        }
	    /// <summary>
	    /// Short-circuits on zero, so the native check is only reached for non-zero handles.
	    /// </summary>
	    public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrSurfaceQualityId (psharedptr));
        }
        /// <summary>
        /// No-op for zero. Any other handle is released, so it must not be used afterwards.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroySurfaceQualityId (psharedptr);
        }
        /// <summary>
        /// The only place this class releases its native object.
        /// </summary>
        ~SurfaceQualityId() {
            lock(this) {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroySurfaceQualityId (_sharedPtr);
                    // Reset so the destroy call is not repeated.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		/// <summary>
		/// The raw handle, which the owning lists' setters read when passing elements to native
		/// code.
		/// </summary>
		public IntPtr SharedPtr { get { return _sharedPtr; } }
        public int Id {
            get {
                // Each read is a native call, so two reads can differ if the native object changes
                // in between.
                return DialogConfiguration_getIdSurfaceQualityId (_sharedPtr);
            }
            set {
                DialogConfiguration_setIdSurfaceQualityId (_sharedPtr, value);
            }
        }

    }
}
