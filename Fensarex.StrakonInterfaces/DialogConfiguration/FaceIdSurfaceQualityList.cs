/*
 * Wraps a native FaceIdSurfaceQualityList object, whose single property is a list of
 * FaceIdSurfaceQuality items held by the native object behind _sharedPtr. The getter returns a
 * ListWrapper whose element factory and mutation callbacks point back at this list's native
 * functions. The setter passes the handles of the given items to the native side in one call.
 * Construction, cloning, handle copying and finalization follow the same handle-ownership pattern
 * as the item class.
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
    /// Automatically generated wrapper for C++ class FaceIdSurfaceQualityList
    /// </summary>
    [Serializable]
    public partial class FaceIdSurfaceQualityList: IEquatable<FaceIdSurfaceQualityList>, IHasSharedPtr, ICloneable
    {


        /// <summary>
        /// Handle to the native list object. Zero means none. The finalizer destroys it and then
        /// resets it to zero.
        /// </summary>
        protected System.IntPtr _sharedPtr = new System.IntPtr();

        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeFaceIdSurfaceQualityList();
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeCopyFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeCopyFaceIdSurfaceQualityList(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeCloneFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeCloneFaceIdSurfaceQualityList(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_makeEmptySharedPtrFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrFaceIdSurfaceQualityList();
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_isEmptySharedPtrFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrFaceIdSurfaceQualityList(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_destroyFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_destroyFaceIdSurfaceQualityList(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_resizeFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_resizeFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr, int newSize);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_addFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_addFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_clearFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_clearFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_insertFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_insertFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_removeFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern bool DialogConfiguration_removeFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_removeAtFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_removeAtFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr, int idx);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_getFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_getFaceSurfaceQualityItemsFaceIdSurfaceQualityList (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        /// <summary>
        /// Automatically generated wrapper for C function DialogConfiguration_setFaceSurfaceQualityItemsFaceIdSurfaceQualityList
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
        static extern void DialogConfiguration_setFaceSurfaceQualityItemsFaceIdSurfaceQualityList(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC FaceSurfaceQualityItems);
        /// <summary>
        /// Found by name through reflection in the parameterless constructor, so its name and
        /// public visibility must not change. It starts the native list empty through the setter.
        /// </summary>
        public void DefaultFaceIdSurfaceQualityList()
        {
            FaceSurfaceQualityItems = new List<FaceIdSurfaceQuality>();
        }

        /// <summary>
        /// Equality depends only on the item list, which is fetched afresh from native code for
        /// both sides. A null other throws when its property is read.
        /// </summary>
        public bool Equals(FaceIdSurfaceQualityList other) { 
            if(!this.FaceSurfaceQualityItems.Equals(other.FaceSurfaceQualityItems))
            {
                return false;
            }
            return true; 
        }


        /// <summary>
        /// Gives null for a zero handle. Otherwise the result owns a handle from the native clone
        /// call.
        /// </summary>
        public FaceIdSurfaceQualityList MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new FaceIdSurfaceQualityList (DialogConfiguration_makeCloneFaceIdSurfaceQualityList (_sharedPtr));
        }

        /// <summary>
        /// Throws, so code in this class cannot make a field copy that would share _sharedPtr and
        /// have it destroyed twice by two finalizers.
        /// </summary>
        private object MemberwiseClone() { throw new Exception ("Can not memberwise clone! Use MakeClone instead."); }
        /// <summary>
        /// May return null, through MakeClone.
        /// </summary>
        public object Clone () { return MakeClone(); }
        /// <summary>
        /// The returned handle is not wrapped or tracked here. Releasing it is the caller's job.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DialogConfiguration_makeEmptySharedPtrFaceIdSurfaceQualityList();
        }
        /// <summary>
        /// The native list is created first so that the Default method's setter has a handle to
        /// write to.
        /// </summary>
        public FaceIdSurfaceQualityList() { 
            this._sharedPtr = DialogConfiguration_makeFaceIdSurfaceQualityList();
            var defMethod = GetType().GetMethod("DefaultFaceIdSurfaceQualityList");
            if (defMethod != null)
                defMethod.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of psharedptr as given. The finalizer will pass it to the destroy call,
        /// so the same handle must not be adopted twice.
        /// </summary>
        public FaceIdSurfaceQualityList(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Each call yields a separate native copy, or Zero if there is no handle. The caller must
        /// release it, because this object never does.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyFaceIdSurfaceQualityList (_sharedPtr);
            return IntPtr.Zero;
        }
	    /// <summary>
	    /// A zero handle counts as empty without any native call.
	    /// </summary>
	    public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrFaceIdSurfaceQualityList (psharedptr));
        }
        /// <summary>
        /// A guarded release for handles obtained from the copy or empty-handle helpers. Zero is a
        /// no-op.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyFaceIdSurfaceQualityList (psharedptr);
        }
        /// <summary>
        /// Runs on the finalizer thread. Nothing else in this class releases the native list.
        /// </summary>
        ~FaceIdSurfaceQualityList() {
            lock(this) {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyFaceIdSurfaceQualityList (_sharedPtr);
                    // Prevents a repeat destroy if this block runs again.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		/// <summary>
		/// The raw handle, not a copy. It is what the item and list setters read from each element.
		/// </summary>
		public IntPtr SharedPtr { get { return _sharedPtr; } }
        public ListWrapper<Fensarex.StrakonInterfaces.DialogConfiguration.FaceIdSurfaceQuality> FaceSurfaceQualityItems {
            get {
                Fensarex.StrakonInterfaces.Core.ArrayFromC returnValue_ = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // The native getter writes the item data into the ref buffer.
                DialogConfiguration_getFaceSurfaceQualityItemsFaceIdSurfaceQualityList (ref returnValue_, _sharedPtr);
                // Each native element pointer becomes a FaceIdSurfaceQuality through its IntPtr
                // constructor and is owned by that wrapper. The owner handle comes from
                // CreateNonOwnedSharedPtr, so it is a new copy for each read. The add, clear,
                // insert, remove and removeAt callbacks forward to the matching native list calls
                // on it, and the destroy callback releases it with this list type's destroy
                // function.
                return returnValue_.DataAsListStructPtr((intptr) => { return new  Fensarex.StrakonInterfaces.DialogConfiguration.FaceIdSurfaceQuality(intptr); }, CreateNonOwnedSharedPtr(), (psharedptr) => { DialogConfiguration_destroyFaceIdSurfaceQualityList(psharedptr); }, (psharedptr, objSharedPtr) => { DialogConfiguration_addFaceSurfaceQualityItemsFaceIdSurfaceQualityList(psharedptr, objSharedPtr); }, (psharedptr) => { DialogConfiguration_clearFaceSurfaceQualityItemsFaceIdSurfaceQualityList(psharedptr); }, (psharedptr, idx, objSharedPtr) => { DialogConfiguration_insertFaceSurfaceQualityItemsFaceIdSurfaceQualityList(psharedptr, idx, objSharedPtr); }, (psharedptr, objSharedPtr) => { return DialogConfiguration_removeFaceSurfaceQualityItemsFaceIdSurfaceQualityList(psharedptr, objSharedPtr); }, (psharedptr, idx) => { DialogConfiguration_removeAtFaceSurfaceQualityItemsFaceIdSurfaceQualityList(psharedptr, idx); });
            }
            set {
                Fensarex.StrakonInterfaces.Core.ArrayFromC value_ = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Collects each item's own SharedPtr without copying it, so the items must still
                // be alive when the native setter runs.
                value_.ReadFromListStructPtr(value, (structPtr) => { return structPtr.SharedPtr; });
                DialogConfiguration_setFaceSurfaceQualityItemsFaceIdSurfaceQualityList (_sharedPtr, value_);
                // The temporary buffer is disposed only after the native setter has consumed it.
                value_.Dispose();
            }
        }
        /// <summary>
        /// No validation of newSize happens here. The native resize receives it as given.
        /// </summary>
        public void ResizeFaceSurfaceQualityItems(int newSize) { DialogConfiguration_resizeFaceSurfaceQualityItemsFaceIdSurfaceQualityList (_sharedPtr, newSize); }

    }
}
