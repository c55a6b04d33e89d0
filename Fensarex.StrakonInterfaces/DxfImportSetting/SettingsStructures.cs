/*
 * Two wrapper classes each hold one IntPtr handle to a native C++ shared pointer in dkse-x64.dll
 * and forward every property read and write to it through P/Invoke, so the settings themselves
 * live only on the native side. The default constructor asks the native library for a fresh object
 * and then, by reflection, runs a public parameterless DefaultElementFlags or DefaultLayerFlags
 * method if the runtime type declares one. The IntPtr constructor adopts a handle the caller
 * already holds, and the finalizer releases the owned handle once. MakeClone and Clone wrap a
 * handle from the native clone function in a new owning wrapper. CreateNonOwnedSharedPtr and
 * CreateNonOwnedEmptySharedPtr return bare handles that the caller must release with
 * DestroySharedPtr or hand to the IntPtr constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using NUnit.Framework;

namespace Fensarex.StrakonInterfaces.DxfImportSetting
{
    /// <summary>
    /// Wraps one native ElementFlags object with ten settings, seven bool and three int, each read
    /// and written through its own native get/set pair.
    /// </summary>
    [Serializable()]
    public class ElementFlags : IEquatable<ElementFlags>, IHasSharedPtr, ICloneable
    {
        // Data
        // reference to C++ shared ptr object of this class
        protected IntPtr _sharedPtr = IntPtr.Zero;

        // Methods
        // P/Invokes to create, destroy and inspect shared ptr objects pontentially storing
        // objects of this class
        // auto generated functions
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeElementFlags();

        /// <summary>
        /// Used only by CreateNonOwnedSharedPtr; the extra handle it returns is not tracked by this
        /// wrapper.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCopyElementFlags(IntPtr ptr);

        /// <summary>
        /// Used only by MakeClone, whose result is adopted by the IntPtr constructor.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCloneElementFlags(IntPtr ptr);

        /// <summary>
        /// Used only by CreateNonOwnedEmptySharedPtr, which passes the result to the caller
        /// unwrapped.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeEmptySharedPtrElementFlags();

        /// <summary>
        /// No MarshalAs attribute is given, so this and every other bool in these P/Invokes use the
        /// default four-byte Win32 BOOL marshalling.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_isEmptySharedPtrElementFlags(IntPtr ptr);

        /// <summary>
        /// Called from two places: the finalizer for the owned handle, and DestroySharedPtr for
        /// handles the caller passes in.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_destroyElementFlags(IntPtr ptr);
        
        // P/Invokes to read/write values from/to the unmanaged c++-object
        // referenced by this object.
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getImportSplinesElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setImportSplinesElementFlags(IntPtr ptr, bool ImportSplines);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getConvertDimToMaszElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setConvertDimToMaszElementFlags(IntPtr ptr, bool ConvertDimToMasz);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getImportHatchesElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setImportHatchesElementFlags(IntPtr ptr, bool ImportHatches);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getImportSolidHatchesElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setImportSolidHatchesElementFlags(IntPtr ptr, bool ImportSolidHatches);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getImportSolidsElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setImportSolidsElementFlags(IntPtr ptr, bool ImportSolids);

        /// <summary>
        /// The int settings SelDimBlockIndex, DecimalPlace and DimensionTextPosition pass through
        /// unchanged, with no range check on the managed side.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DxfImportSetting_getSelDimBlockIndexElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setSelDimBlockIndexElementFlags(IntPtr ptr, int SelDimBlockIndex);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DxfImportSetting_getDecimalPlaceElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setDecimalPlaceElementFlags(IntPtr ptr, int DecimalPlace);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getExplodeProxysElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setExplodeProxysElementFlags(IntPtr ptr, bool ExplodeProxys);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DxfImportSetting_getDimensionTextPositionElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setDimensionTextPositionElementFlags(IntPtr ptr, int DimensionTextPosition);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getClipBlockReferenceElementFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setClipBlockReferenceElementFlags(IntPtr ptr, bool ClipBlockReference);

        // Equals method
        public bool Equals(ElementFlags other)
        {
            // Compares the ten settings in declaration order and stops at the first mismatch, so
            // one call makes up to twenty native getter calls. The handles themselves are not
            // compared, so two distinct native objects with equal settings count as equal. other
            // must not be null, because the first read of other.ImportSplines would throw
            // NullReferenceException.
            if (ImportSplines.Equals(other.ImportSplines) == false)
                return false;
            if (ConvertDimToMasz.Equals(other.ConvertDimToMasz) == false)
                return false;
            if (ImportHatches.Equals(other.ImportHatches) == false)
                return false;
            if (ImportSolidHatches.Equals(other.ImportSolidHatches) == false)
                return false;
            if (ImportSolids.Equals(other.ImportSolids) == false)
                return false;
            if (SelDimBlockIndex.Equals(other.SelDimBlockIndex) == false)
                return false;
            if (DecimalPlace.Equals(other.DecimalPlace) == false)
                return false;
            if (ExplodeProxys.Equals(other.ExplodeProxys) == false)
                return false;
            if (DimensionTextPosition.Equals(other.DimensionTextPosition) == false)
                return false;
            if (ClipBlockReference.Equals(other.ClipBlockReference) == false)
                return false;
            return true;
        }

        public ElementFlags MakeClone()
        {
            // A wrapper built with IntPtr.Zero returns null here instead of calling native code.
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The clone handle goes straight into the adopting constructor, so the new wrapper
            // owns it and its own finalizer releases it.
            return new ElementFlags(DxfImportSetting_makeCloneElementFlags(_sharedPtr));
        }

		// clone implementation: use MakeClone
		private object MemberwiseClone()
		{
			// This private method hides Object.MemberwiseClone for calls written inside this
			// class. Such a call throws instead of copying _sharedPtr, which would leave two
			// wrappers whose finalizers both destroy the same handle.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			// Returns the MakeClone result typed as object, so it is null when the handle is zero.
			return MakeClone();
		}
		
		public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The returned handle is not wrapped, so the caller owns it and must release it with
            // DestroySharedPtr or pass it to the IntPtr constructor.
            return DxfImportSetting_makeEmptySharedPtrElementFlags();
        }

		// standard constructor instantiates new object in c++
		public ElementFlags()
        {
            // The native object is created before the reflective lookup, so a DefaultElementFlags
            // method can already set properties through _sharedPtr.
            _sharedPtr = DxfImportSetting_makeElementFlags();
            // GetType gives the runtime type, so a subclass's public DefaultElementFlags is found.
            // GetMethod with only a name throws AmbiguousMatchException if overloads exist. If
            // none is found, the object keeps whatever the native make function produced.
            MethodInfo methodInfo = this.GetType().GetMethod("DefaultElementFlags");
            if (methodInfo != null)
            {
                // Invoked with no arguments. An exception thrown inside it reaches the caller
                // wrapped in TargetInvocationException.
                methodInfo.Invoke(this, null);
            }
        }

        // constructor takes a given reference to shared ptr (this assumes ownership)
        public ElementFlags(IntPtr psharedptr)
        {
            // No native copy is made and this wrapper now destroys psharedptr in its finalizer, so
            // the caller must not destroy it or give it to a second wrapper.
            _sharedPtr = psharedptr;
        }

		// create a new copy of the shared ptr to *this*
        public IntPtr CreateNonOwnedSharedPtr()
        {
			// The native copy function returns a second handle while this wrapper keeps its own;
			// the caller owns the returned one. A zero handle yields IntPtr.Zero without a native
			// call.
			if (_sharedPtr != IntPtr.Zero)
				return DxfImportSetting_makeCopyElementFlags(_sharedPtr);
			return IntPtr.Zero;
        }

        // check whether a shared ptr has a NULL ref underneath
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // The || short-circuits, so IntPtr.Zero counts as empty without calling native code;
            // only a non-zero handle is asked whether its reference is empty.
            return ((psharedptr == IntPtr.Zero) || DxfImportSetting_isEmptySharedPtrElementFlags(psharedptr));
        }

        // destroy shared ptr
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Passing IntPtr.Zero does nothing. A handle still held by a live wrapper must not be
            // passed here, since that wrapper's finalizer would destroy it again.
            if (psharedptr != IntPtr.Zero)
                DxfImportSetting_destroyElementFlags(psharedptr);
        }

        // destructor destroys in c++
        ~ElementFlags()
        {
            // Locking on the instance serialises this check-and-reset with any other code that
            // locks the same wrapper.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DxfImportSetting_destroyElementFlags(_sharedPtr);
                    // make sure not to destroy double
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		// get the IntPtr to shared ptr
        public IntPtr SharedPtr
        {
            // The handle stays owned by this wrapper and is destroyed when it is finalized. Code
            // that must keep a handle beyond that should take its own from
            // CreateNonOwnedSharedPtr.
            get { return _sharedPtr; }
        }
        
        // Properties

        // auto generated properties
        public bool ImportSplines
        {
            // No property keeps a managed copy: every get and set is a native call on the current
            // _sharedPtr, so a read returns the native object's value at that moment.
            get { return DxfImportSetting_getImportSplinesElementFlags(_sharedPtr); }
            set { DxfImportSetting_setImportSplinesElementFlags(_sharedPtr, value); }
        }

        public bool ConvertDimToMasz
        {
            get { return DxfImportSetting_getConvertDimToMaszElementFlags(_sharedPtr); }
            set { DxfImportSetting_setConvertDimToMaszElementFlags(_sharedPtr, value); }
        }

        public bool ImportHatches
        {
            get { return DxfImportSetting_getImportHatchesElementFlags(_sharedPtr); }
            set { DxfImportSetting_setImportHatchesElementFlags(_sharedPtr, value); }
        }

        public bool ImportSolidHatches
        {
            get { return DxfImportSetting_getImportSolidHatchesElementFlags(_sharedPtr); }
            set { DxfImportSetting_setImportSolidHatchesElementFlags(_sharedPtr, value); }
        }

        public bool ImportSolids
        {
            get { return DxfImportSetting_getImportSolidsElementFlags(_sharedPtr); }
            set { DxfImportSetting_setImportSolidsElementFlags(_sharedPtr, value); }
        }

        /// <summary>
        /// Stored as a plain int, read and written without a range check here.
        /// </summary>
        public int SelDimBlockIndex
        {
            get { return DxfImportSetting_getSelDimBlockIndexElementFlags(_sharedPtr); }
            set { DxfImportSetting_setSelDimBlockIndexElementFlags(_sharedPtr, value); }
        }

        public int DecimalPlace
        {
            get { return DxfImportSetting_getDecimalPlaceElementFlags(_sharedPtr); }
            set { DxfImportSetting_setDecimalPlaceElementFlags(_sharedPtr, value); }
        }

        public bool ExplodeProxys
        {
            get { return DxfImportSetting_getExplodeProxysElementFlags(_sharedPtr); }
            set { DxfImportSetting_setExplodeProxysElementFlags(_sharedPtr, value); }
        }

        public int DimensionTextPosition
        {
            get { return DxfImportSetting_getDimensionTextPositionElementFlags(_sharedPtr); }
            set { DxfImportSetting_setDimensionTextPositionElementFlags(_sharedPtr, value); }
        }

        public bool ClipBlockReference
        {
            get { return DxfImportSetting_getClipBlockReferenceElementFlags(_sharedPtr); }
            set { DxfImportSetting_setClipBlockReferenceElementFlags(_sharedPtr, value); }
        }
    }

    /// <summary>
    /// Same wrapper pattern as ElementFlags, for the native LayerFlags object with four bool
    /// settings and the int Plane.
    /// </summary>
    [Serializable()]
    public class LayerFlags : IEquatable<LayerFlags>, IHasSharedPtr, ICloneable
    {
        // Data
        // reference to C++ shared ptr object of this class
        protected IntPtr _sharedPtr = IntPtr.Zero;

        // Methods
        // P/Invokes to create, destroy and inspect shared ptr objects pontentially storing
        // objects of this class
        // auto generated functions
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeLayerFlags();

        /// <summary>
        /// Used only by CreateNonOwnedSharedPtr; the returned handle belongs to the caller.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCopyLayerFlags(IntPtr ptr);

        /// <summary>
        /// Used only by MakeClone, which wraps the result in an owning LayerFlags.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCloneLayerFlags(IntPtr ptr);

        /// <summary>
        /// Used only by CreateNonOwnedEmptySharedPtr.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeEmptySharedPtrLayerFlags();

        /// <summary>
        /// Reached only through IsEmptySharedPtr, and only for a non-zero handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_isEmptySharedPtrLayerFlags(IntPtr ptr);

        /// <summary>
        /// Called by the finalizer and by DestroySharedPtr.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_destroyLayerFlags(IntPtr ptr);
        
        // P/Invokes to read/write values from/to the unmanaged c++-object
        // referenced by this object.
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getOnlyExistingLayerLayerFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setOnlyExistingLayerLayerFlags(IntPtr ptr, bool OnlyExistingLayer);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getOnlyVisibleLayerLayerFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setOnlyVisibleLayerLayerFlags(IntPtr ptr, bool OnlyVisibleLayer);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getDeactivateLockedLayerLayerFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setDeactivateLockedLayerLayerFlags(IntPtr ptr, bool DeactivateLockedLayer);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_getAllLayerOnOnePlaneLayerFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setAllLayerOnOnePlaneLayerFlags(IntPtr ptr, bool AllLayerOnOnePlane);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DxfImportSetting_getPlaneLayerFlags(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setPlaneLayerFlags(IntPtr ptr, int Plane);

        // Equals method
        public bool Equals(LayerFlags other)
        {
            // Checks the five settings in order and returns false at the first difference. For
            // example, two objects that agree on all four bools but have Plane 2 and Plane 3 make
            // all ten getter calls before returning false. A null other throws on the first read.
            if (OnlyExistingLayer.Equals(other.OnlyExistingLayer) == false)
                return false;
            if (OnlyVisibleLayer.Equals(other.OnlyVisibleLayer) == false)
                return false;
            if (DeactivateLockedLayer.Equals(other.DeactivateLockedLayer) == false)
                return false;
            if (AllLayerOnOnePlane.Equals(other.AllLayerOnOnePlane) == false)
                return false;
            if (Plane.Equals(other.Plane) == false)
                return false;
            return true;
        }

        public LayerFlags MakeClone()
        {
            // A zero handle gives null rather than a wrapper.
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The new LayerFlags adopts the clone handle and releases it in its own finalizer.
            return new LayerFlags(DxfImportSetting_makeCloneLayerFlags(_sharedPtr));
        }

		// clone implementation: use MakeClone
		private object MemberwiseClone()
		{
			// Hides Object.MemberwiseClone inside this class so no call here can copy _sharedPtr
			// into a second wrapper that would destroy it too.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			// Null when this wrapper's handle is zero, like MakeClone.
			return MakeClone();
		}
		
		public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The caller owns this handle and must release it with DestroySharedPtr or adopt it
            // with the IntPtr constructor.
            return DxfImportSetting_makeEmptySharedPtrLayerFlags();
        }

		// standard constructor instantiates new object in c++
		public LayerFlags()
        {
            // Created first so that a DefaultLayerFlags method found below can write settings
            // through _sharedPtr.
            _sharedPtr = DxfImportSetting_makeLayerFlags();
            // Looked up on the runtime type, so a subclass can supply DefaultLayerFlags. When none
            // exists, the native defaults stand.
            MethodInfo methodInfo = this.GetType().GetMethod("DefaultLayerFlags");
            if (methodInfo != null)
            {
                // Any exception it throws arrives wrapped in TargetInvocationException.
                methodInfo.Invoke(this, null);
            }
        }

        // constructor takes a given reference to shared ptr (this assumes ownership)
        public LayerFlags(IntPtr psharedptr)
        {
            // The wrapper takes ownership, so psharedptr must not be destroyed elsewhere or
            // adopted twice.
            _sharedPtr = psharedptr;
        }

		// create a new copy of the shared ptr to *this*
        public IntPtr CreateNonOwnedSharedPtr()
        {
			// The caller owns the returned handle, and this wrapper still owns its own; zero gives
			// IntPtr.Zero.
			if (_sharedPtr != IntPtr.Zero)
				return DxfImportSetting_makeCopyLayerFlags(_sharedPtr);
			return IntPtr.Zero;
        }

        // check whether a shared ptr has a NULL ref underneath
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // A zero handle is reported empty without a native call.
            return ((psharedptr == IntPtr.Zero) || DxfImportSetting_isEmptySharedPtrLayerFlags(psharedptr));
        }

        // destroy shared ptr
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // A zero handle is ignored. Handles owned by a live wrapper must not be passed here.
            if (psharedptr != IntPtr.Zero)
                DxfImportSetting_destroyLayerFlags(psharedptr);
        }

        // destructor destroys in c++
        ~LayerFlags()
        {
            // The check and the reset happen under the lock, so a second run inside the same lock
            // sees zero and skips the native call.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DxfImportSetting_destroyLayerFlags(_sharedPtr);
                    // make sure not to destroy double
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

		// get the IntPtr to shared ptr
        public IntPtr SharedPtr
        {
            // Still owned by this wrapper; callers that need their own handle use
            // CreateNonOwnedSharedPtr.
            get { return _sharedPtr; }
        }
        
        // Properties

        // auto generated properties
        public bool OnlyExistingLayer
        {
            // Each access is a native call on _sharedPtr, so nothing is cached and reads always
            // reflect the native object.
            get { return DxfImportSetting_getOnlyExistingLayerLayerFlags(_sharedPtr); }
            set { DxfImportSetting_setOnlyExistingLayerLayerFlags(_sharedPtr, value); }
        }

        public bool OnlyVisibleLayer
        {
            get { return DxfImportSetting_getOnlyVisibleLayerLayerFlags(_sharedPtr); }
            set { DxfImportSetting_setOnlyVisibleLayerLayerFlags(_sharedPtr, value); }
        }

        public bool DeactivateLockedLayer
        {
            get { return DxfImportSetting_getDeactivateLockedLayerLayerFlags(_sharedPtr); }
            set { DxfImportSetting_setDeactivateLockedLayerLayerFlags(_sharedPtr, value); }
        }

        public bool AllLayerOnOnePlane
        {
            get { return DxfImportSetting_getAllLayerOnOnePlaneLayerFlags(_sharedPtr); }
            set { DxfImportSetting_setAllLayerOnOnePlaneLayerFlags(_sharedPtr, value); }
        }

        /// <summary>
        /// Plane is a plain int, passed through with no range check here.
        /// </summary>
        public int Plane
        {
            get { return DxfImportSetting_getPlaneLayerFlags(_sharedPtr); }
            set { DxfImportSetting_setPlaneLayerFlags(_sharedPtr, value); }
        }
    }
}
