/*
 * Wraps a native FaceIdSurfaceQuality object, reached through a handle in _sharedPtr, that pairs a
 * string FaceId with a list of SurfaceQualityId elements. Every property read or write goes
 * straight to a native call on that handle, and nothing is cached on the managed side. The
 * parameterless constructor creates the native object and then runs DefaultFaceIdSurfaceQuality by
 * reflection to set starting values. The copy, clone, empty-check and destroy helpers deal in raw
 * handles, and a caller must release any handle this class hands out. The finalizer releases the
 * handle this object holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Automatically generated wrapper for C++ class FaceIdSurfaceQuality
    /// </summary>
    [Serializable]
    public partial class FaceIdSurfaceQuality: IEquatable<FaceIdSurfaceQuality>, IHasSharedPtr, ICloneable
    {


        /// <summary>
        /// Native handle for this instance. Zero means no native object. The constructors set it,
        /// and the finalizer passes it to the destroy call once and then zeroes it.
        /// </summary>
        protected System.IntPtr _sharedPtr = new System.IntPtr();

        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeFaceIdSurfaceQuality();
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeCopyFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeCopyFaceIdSurfaceQuality(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeCloneFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeCloneFaceIdSurfaceQuality(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeEmptySharedPtrFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrFaceIdSurfaceQuality();
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_isEmptySharedPtrFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrFaceIdSurfaceQuality(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_destroyFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_destroyFaceIdSurfaceQuality(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_getFaceIdFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_getFaceIdFaceIdSurfaceQuality (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_setFaceIdFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_setFaceIdFaceIdSurfaceQuality(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC FaceId);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_resizeSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_resizeSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr, int newSize);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_addSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_addSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr, System.IntPtr objSharedPtr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_clearSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_clearSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_insertSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_insertSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_removeSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern bool DialogConfiguration_removeSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr, System.IntPtr objSharedPtr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_removeAtSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_removeAtSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr, int idx);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_getSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_getSurfaceQualityIdsFaceIdSurfaceQuality (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_setSurfaceQualityIdsFaceIdSurfaceQuality
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_setSurfaceQualityIdsFaceIdSurfaceQuality(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC SurfaceQualityIds);
        /// <summary>
        /// Runs from the parameterless constructor through reflection, so it must stay public for
        /// GetMethod to find it by name. It sets FaceId to "" and the list to empty. Both
        /// assignments go through the property setters and so write into the native object.
        /// </summary>
        public void DefaultFaceIdSurfaceQuality()
        {
            FaceId = "";
            SurfaceQualityIds = new List<SurfaceQualityId>();
        }

        /// <summary>
        /// Each comparison re-reads both objects through native getters. other must not be null,
        /// because other.FaceId is read without a check.
        /// </summary>
        public bool Equals(FaceIdSurfaceQuality other) { 
            // string.Equals is an ordinal value comparison, so "A" and "a" count as different
            // FaceIds.
            if(!this.FaceId.Equals(other.FaceId))
            {
                return false;
            }
            // Uses whatever Equals the ListWrapper type provides for the two freshly built list
            // wrappers.
            if(!this.SurfaceQualityIds.Equals(other.SurfaceQualityIds))
            {
                return false;
            }
            return true; 
        }


        /// <summary>
        /// Returns null rather than calling native code when there is no handle. Otherwise the new
        /// wrapper adopts the handle returned by the native clone call, and its own finalizer will
        /// destroy that handle.
        /// </summary>
        public FaceIdSurfaceQuality MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new FaceIdSurfaceQuality (DialogConfiguration_makeCloneFaceIdSurfaceQuality (_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. Calling it throws instead of
        /// producing a second object that holds the same _sharedPtr, which the finalizers of both
        /// objects would then pass to the destroy call.
        /// </summary>
        private object MemberwiseClone() { throw new Exception ("Can not memberwise clone! Use MakeClone instead."); }
        /// <summary>
        /// ICloneable entry point. Like MakeClone, it can return null.
        /// </summary>
        public object Clone () { return MakeClone(); }
        /// <summary>
        /// Returns a handle from the native library without wrapping it. Nothing here destroys it,
        /// so the caller owns it and can pass it to DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DialogConfiguration_makeEmptySharedPtrFaceIdSurfaceQuality();
        }
        /// <summary>
        /// The native object is created before the Default method runs, because that method's
        /// property setters need a valid _sharedPtr.
        /// </summary>
        public FaceIdSurfaceQuality() { 
            this._sharedPtr = DialogConfiguration_makeFaceIdSurfaceQuality();
            // GetType() returns the runtime type, so the method is looked up by name on the actual
            // class of this instance.
            var defMethod = GetType().GetMethod("DefaultFaceIdSurfaceQuality");
            if (defMethod != null)
                defMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the given handle without copying it. This object's finalizer will destroy it, so
        /// the caller must not destroy the same handle elsewhere.
        /// </summary>
        public FaceIdSurfaceQuality(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns a new handle from the native copy call, or Zero when this object has none. The
        /// result is not stored, so this object's finalizer never releases it and the receiver must
        /// do so.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyFaceIdSurfaceQuality (_sharedPtr);
            return IntPtr.Zero;
        }
	    /// <summary>
	    /// The zero test short-circuits, so the native check is never called with a zero handle.
	    /// </summary>
	    public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrFaceIdSurfaceQuality (psharedptr));
        }
        /// <summary>
        /// Zero is ignored. Any other handle is passed to the native destroy call, so each handle
        /// must go through here at most once.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyFaceIdSurfaceQuality (psharedptr);
        }
        /// <summary>
        /// The native object is released only here. The class has no Dispose method, so release
        /// waits for garbage collection.
        /// </summary>
        ~FaceIdSurfaceQuality() {
            lock(this) {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyFaceIdSurfaceQuality (_sharedPtr);
                    // Zeroing after the destroy call means a second pass through this block skips
                    // it.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		/// <summary>
		/// Exposes the raw handle without copying it. A caller that keeps or destroys it must stay
		/// within this object's lifetime, because the finalizer destroys the same handle.
		/// </summary>
		public IntPtr SharedPtr { get { return _sharedPtr; } }
        public string FaceId {
            get {
                // An empty ArrayFromC is passed by ref, and the native getter fills it with the
                // string data.
                Fensarex.StrakonInterfaces.Core.ArrayFromC returnValue_ = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getFaceIdFaceIdSurfaceQuality (ref returnValue_, _sharedPtr);
                // DataAsString is given a callback that reads this same property again.
                return returnValue_.DataAsString(() => FaceId);
            }
            set {
                Fensarex.StrakonInterfaces.Core.ArrayFromC value_ = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Marshals the managed string into a native-compatible buffer. The buffer is
                // disposed only after the native setter has returned.
                value_.ReadFrom(value);
                DialogConfiguration_setFaceIdFaceIdSurfaceQuality (_sharedPtr, value_);
                value_.Dispose();
            }
        }
        public ListWrapper<Fensarex.StrakonInterfaces.DialogConfiguration.SurfaceQualityId> SurfaceQualityIds {
            get {
                // As with FaceId, an empty ArrayFromC is filled by the native getter. Each read
                // builds a new wrapper.
                Fensarex.StrakonInterfaces.Core.ArrayFromC returnValue_ = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getSurfaceQualityIdsFaceIdSurfaceQuality (ref returnValue_, _sharedPtr);
                // The factory wraps each element pointer with the IntPtr constructor, so each
                // SurfaceQualityId adopts its pointer. The wrapper also receives a new copy of
                // this object's handle from CreateNonOwnedSharedPtr, and callbacks that route
                // destroy, add, clear, insert, remove and removeAt to native calls on that owner
                // handle. The destroy callback matches this owner type, not the element type.
                return returnValue_.DataAsListStructPtr((intptr) => { return new  Fensarex.StrakonInterfaces.DialogConfiguration.SurfaceQualityId(intptr); }, CreateNonOwnedSharedPtr(), (psharedptr) => { DialogConfiguration_destroyFaceIdSurfaceQuality(psharedptr); }, (psharedptr, objSharedPtr) => { DialogConfiguration_addSurfaceQualityIdsFaceIdSurfaceQuality(psharedptr, objSharedPtr); }, (psharedptr) => { DialogConfiguration_clearSurfaceQualityIdsFaceIdSurfaceQuality(psharedptr); }, (psharedptr, idx, objSharedPtr) => { DialogConfiguration_insertSurfaceQualityIdsFaceIdSurfaceQuality(psharedptr, idx, objSharedPtr); }, (psharedptr, objSharedPtr) => { return DialogConfiguration_removeSurfaceQualityIdsFaceIdSurfaceQuality(psharedptr, objSharedPtr); }, (psharedptr, idx) => { DialogConfiguration_removeAtSurfaceQualityIdsFaceIdSurfaceQuality(psharedptr, idx); });
            }
            set {
                Fensarex.StrakonInterfaces.Core.ArrayFromC value_ = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Each element contributes its own SharedPtr through the lambda, and this step
                // makes no copies. The elements must therefore still hold valid handles when the
                // native setter runs.
                value_.ReadFromListStructPtr(value, (structPtr) => { return structPtr.SharedPtr; });
                DialogConfiguration_setSurfaceQualityIdsFaceIdSurfaceQuality (_sharedPtr, value_);
                value_.Dispose();
            }
        }
        /// <summary>
        /// Forwards newSize to the native resize without any range check on this side.
        /// </summary>
        public void ResizeSurfaceQualityIds(int newSize) { DialogConfiguration_resizeSurfaceQualityIdsFaceIdSurfaceQuality (_sharedPtr, newSize); }

    }
}
