/*
 * Wraps a native object that holds pen, line-type and layer integers for element edges and for
 * several cube-view edge kinds, reached only through the handle in _sharedPtr. Each property
 * getter and setter forwards to a native export with that handle, so no value is cached in managed
 * memory and each read is a native call. An instance either asks the native side for a new object,
 * running an optional reflected default method, or adopts a handle given to it. MakeClone and
 * Clone ask the native side for a clone, Equals compares all 27 properties, and the finalizer
 * destroys any handle the instance still holds.
 */
using System;

using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class MaterialAndScaleData : IEquatable<MaterialAndScaleData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Walks the 27 properties in a fixed order, element edges first and then the cube-view
        /// groups, returning false at the first differing int and true only when all match. Both
        /// sides are read through native getters, so a full match costs 54 native calls.
        /// </summary>
        public bool Equals(MaterialAndScaleData other)
        {
            // Each check reads this object's value and other's value from their native objects.
            // Two wrappers around the same handle always pass every check.
            if (!ElementVisibleEdgesPen.Equals(other.ElementVisibleEdgesPen))
                return false;
            if (!ElementVisibleEdgesLineType.Equals(other.ElementVisibleEdgesLineType))
                return false;
            if (!ElementVisibleEdgesLayer.Equals(other.ElementVisibleEdgesLayer))
                return false;
            if (!ElementHiddenEdgesPen.Equals(other.ElementHiddenEdgesPen))
                return false;
            if (!ElementHiddenEdgesLineType.Equals(other.ElementHiddenEdgesLineType))
                return false;
            if (!ElementHiddenEdgesLayer.Equals(other.ElementHiddenEdgesLayer))
                return false;
            // Cube-view checks start here; the order of checks decides only how early a mismatch
            // ends the walk, not the result.
            if (!CubeViewCuttingEdgesPen.Equals(other.CubeViewCuttingEdgesPen))
                return false;
            if (!CubeViewCuttingEdgesLineType.Equals(other.CubeViewCuttingEdgesLineType))
                return false;
            if (!CubeViewCuttingEdgesLayer.Equals(other.CubeViewCuttingEdgesLayer))
                return false;
            if (!CubeViewVisibleEdgesPen.Equals(other.CubeViewVisibleEdgesPen))
                return false;
            if (!CubeViewVisibleEdgesLineType.Equals(other.CubeViewVisibleEdgesLineType))
                return false;
            if (!CubeViewVisibleEdgesLayer.Equals(other.CubeViewVisibleEdgesLayer))
                return false;
            if (!CubeViewHiddenEdgesPen.Equals(other.CubeViewHiddenEdgesPen))
                return false;
            if (!CubeViewHiddenEdgesLineType.Equals(other.CubeViewHiddenEdgesLineType))
                return false;
            if (!CubeViewHiddenEdgesLayer.Equals(other.CubeViewHiddenEdgesLayer))
                return false;
            if (!CubeViewCutBoundaryEdgesPen.Equals(other.CubeViewCutBoundaryEdgesPen))
                return false;
            if (!CubeViewCutBoundaryEdgesLineType.Equals(other.CubeViewCutBoundaryEdgesLineType))
                return false;
            if (!CubeViewCutBoundaryEdgesLayer.Equals(other.CubeViewCutBoundaryEdgesLayer))
                return false;
            if (!CubeViewVisBoundaryEdgesPen.Equals(other.CubeViewVisBoundaryEdgesPen))
                return false;
            if (!CubeViewVisBoundaryEdgesLineType.Equals(other.CubeViewVisBoundaryEdgesLineType))
                return false;
            if (!CubeViewVisBoundaryEdgesLayer.Equals(other.CubeViewVisBoundaryEdgesLayer))
                return false;
            if (!CubeViewHidBoundaryEdgesPen.Equals(other.CubeViewHidBoundaryEdgesPen))
                return false;
            if (!CubeViewHidBoundaryEdgesLineType.Equals(other.CubeViewHidBoundaryEdgesLineType))
                return false;
            if (!CubeViewHidBoundaryEdgesLayer.Equals(other.CubeViewHidBoundaryEdgesLayer))
                return false;
            if (!CubeViewHidEdgBehPlanePen.Equals(other.CubeViewHidEdgBehPlanePen))
                return false;
            if (!CubeViewHidEdgBehPlaneLineType.Equals(other.CubeViewHidEdgBehPlaneLineType))
                return false;
            if (!CubeViewHidEdgBehPlaneLayer.Equals(other.CubeViewHidEdgBehPlaneLayer))
                return false;


            // Reached only when all 27 pen, line-type and layer pairs were equal.
            return true;
        }

        /// <summary>
        /// Returns null, rather than throwing, when this wrapper holds no handle. Otherwise the
        /// native clone call returns a new handle, which the IntPtr constructor adopts, so the
        /// clone's own finalizer later destroys it.
        /// </summary>
        public MaterialAndScaleData MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero)
                return null;

            return new MaterialAndScaleData(DialogConfiguration_makeCloneMaterialAndScaleData(_sharedPtr));
        }

        /// <summary>
        /// A memberwise copy would copy _sharedPtr, leaving two wrappers whose finalizers would
        /// both destroy the same handle. Throwing here pushes callers to MakeClone, which gets a
        /// separate native handle.
        /// </summary>
        private Object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point that defers to MakeClone, so it can return null for a wrapper
        /// without a handle.
        /// </summary>
        public Object Clone()
        {
            return MakeClone();
        }








        #region managed specific

        /// <summary>
        /// Handle to the native object; zero means none. Properties pass it as it is, while
        /// MakeClone, CreateNonOwnedSharedPtr and the finalizer test it against zero first.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;

        #endregion


        #region native rest interface

        /// <summary>
        /// No EntryPoint is given, so each extern's method name must match the native export name
        /// exactly.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeMaterialAndScaleData();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrMaterialAndScaleData();

        /// <summary>
        /// The bool return uses the default P/Invoke marshalling for bool, a four-byte value where
        /// nonzero means true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyMaterialAndScaleData(IntPtr ptr);

        /// <summary>
        /// Returns whatever the native empty-handle factory yields. This class stores nothing from
        /// it, so no finalizer here will ever see that handle.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrMaterialAndScaleData();
        }

        /// <summary>
        /// Creates a fresh native object before anything else, so the reflected default method
        /// below already has a live handle to work on.
        /// </summary>
        public MaterialAndScaleData()
        {
            _sharedPtr = DialogConfiguration_makeMaterialAndScaleData();

            // GetType returns the runtime type, so a public parameterless
            // DefaultMaterialAndScaleData declared on a derived class is found too. When no such
            // method exists, mi is null and construction ends with the native defaults.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultMaterialAndScaleData");
            if (mi != null)
                mi.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the handle without a native call or check; passing zero gives a wrapper whose
        /// MakeClone returns null. From here on this instance's finalizer destroys the handle, so
        /// handing it over also hands over its release.
        /// </summary>
        public MaterialAndScaleData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// The handle from the native copy call goes back to the caller and is not kept in this
        /// object; nothing here destroys it. Returns zero when this wrapper has no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyMaterialAndScaleData(_sharedPtr);
  
            return IntPtr.Zero;
        }

        /// <summary>
        /// Zero counts as empty without a native call; any other value is passed to the native
        /// check, which decides.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero)
                return true;

            return DialogConfiguration_isEmptySharedPtrMaterialAndScaleData(psharedptr);
        }

        /// <summary>
        /// Zero is ignored; any other value goes to the native destroy call. The _sharedPtr of a
        /// wrapper holding the same value is not cleared by this.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyMaterialAndScaleData(psharedptr);
        }

        /// <summary>
        /// Runs on the finalizer thread, so the lock on this keeps it apart from other code that
        /// locks the same instance.
        /// </summary>
        ~MaterialAndScaleData()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyMaterialAndScaleData(_sharedPtr);
                    // Zeroing the field after destroy makes any later pass through this block skip
                    // the native call.
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Exposes the raw handle while ownership stays here. Once this instance is finalized, that
        /// value is destroyed, so it must not outlive the wrapper.
        /// </summary>
        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }

        /// <summary>
        /// Every property below uses one pattern: a getter export that takes the handle and returns
        /// an int, and a setter export that takes the handle and the new int.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getElementVisibleEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementVisibleEdgesPenMaterialAndScaleData(IntPtr ptr, int ElementVisibleEdgesPen);

        /// <summary>
        /// No managed field backs this value; each get and set crosses to the native object. Equals
        /// checks this property first.
        /// </summary>
        public int ElementVisibleEdgesPen
        {
            get { return DialogConfiguration_getElementVisibleEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setElementVisibleEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getElementVisibleEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementVisibleEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int ElementVisibleEdgesLineType);

        /// <summary>
        /// Second check in Equals, paired with the pen and layer for the same visible element
        /// edges.
        /// </summary>
        public int ElementVisibleEdgesLineType
        {
            get { return DialogConfiguration_getElementVisibleEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setElementVisibleEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getElementVisibleEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementVisibleEdgesLayerMaterialAndScaleData(IntPtr ptr, int ElementVisibleEdgesLayer);

        /// <summary>
        /// Third Equals check; any int is passed through unchanged, since no range is enforced on
        /// this side.
        /// </summary>
        public int ElementVisibleEdgesLayer
        {
            get { return DialogConfiguration_getElementVisibleEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setElementVisibleEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getElementHiddenEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementHiddenEdgesPenMaterialAndScaleData(IntPtr ptr, int ElementHiddenEdgesPen);

        /// <summary>
        /// Hidden element edges begin here; fourth check in Equals.
        /// </summary>
        public int ElementHiddenEdgesPen
        {
            get { return DialogConfiguration_getElementHiddenEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setElementHiddenEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getElementHiddenEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementHiddenEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int ElementHiddenEdgesLineType);

        /// <summary>
        /// Fifth Equals check; a set is seen at once by every wrapper holding the same handle.
        /// </summary>
        public int ElementHiddenEdgesLineType
        {
            get { return DialogConfiguration_getElementHiddenEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setElementHiddenEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getElementHiddenEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementHiddenEdgesLayerMaterialAndScaleData(IntPtr ptr, int ElementHiddenEdgesLayer);

        /// <summary>
        /// Sixth check, closing the element-edge properties before the cube-view groups.
        /// </summary>
        public int ElementHiddenEdgesLayer
        {
            get { return DialogConfiguration_getElementHiddenEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setElementHiddenEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewCuttingEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewCuttingEdgesPenMaterialAndScaleData(IntPtr ptr, int CubeViewCuttingEdgesPen);

        /// <summary>
        /// First cube-view property and seventh Equals check.
        /// </summary>
        public int CubeViewCuttingEdgesPen
        {
            get { return DialogConfiguration_getCubeViewCuttingEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewCuttingEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewCuttingEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewCuttingEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewCuttingEdgesLineType);

        /// <summary>
        /// Eighth Equals check; writes go straight to the native object, with no change
        /// notification on the managed side.
        /// </summary>
        public int CubeViewCuttingEdgesLineType
        {
            get { return DialogConfiguration_getCubeViewCuttingEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewCuttingEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewCuttingEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewCuttingEdgesLayerMaterialAndScaleData(IntPtr ptr, int CubeViewCuttingEdgesLayer);

        /// <summary>
        /// Ninth check, ending the cutting-edge triple of pen, line type and layer.
        /// </summary>
        public int CubeViewCuttingEdgesLayer
        {
            get { return DialogConfiguration_getCubeViewCuttingEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewCuttingEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewVisibleEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewVisibleEdgesPenMaterialAndScaleData(IntPtr ptr, int CubeViewVisibleEdgesPen);

        /// <summary>
        /// Visible cube-view edges start here; tenth Equals check.
        /// </summary>
        public int CubeViewVisibleEdgesPen
        {
            get { return DialogConfiguration_getCubeViewVisibleEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewVisibleEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewVisibleEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewVisibleEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewVisibleEdgesLineType);

        /// <summary>
        /// Eleventh check in Equals.
        /// </summary>
        public int CubeViewVisibleEdgesLineType
        {
            get { return DialogConfiguration_getCubeViewVisibleEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewVisibleEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewVisibleEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewVisibleEdgesLayerMaterialAndScaleData(IntPtr ptr, int CubeViewVisibleEdgesLayer);

        /// <summary>
        /// Twelfth check, last of the visible cube-view edge triple.
        /// </summary>
        public int CubeViewVisibleEdgesLayer
        {
            get { return DialogConfiguration_getCubeViewVisibleEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewVisibleEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHiddenEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHiddenEdgesPenMaterialAndScaleData(IntPtr ptr, int CubeViewHiddenEdgesPen);

        /// <summary>
        /// Hidden cube-view edges start here; thirteenth Equals check.
        /// </summary>
        public int CubeViewHiddenEdgesPen
        {
            get { return DialogConfiguration_getCubeViewHiddenEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHiddenEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHiddenEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHiddenEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewHiddenEdgesLineType);

        /// <summary>
        /// Fourteenth check; each read is a native call, so a caller reading it often in a loop may
        /// keep a local copy.
        /// </summary>
        public int CubeViewHiddenEdgesLineType
        {
            get { return DialogConfiguration_getCubeViewHiddenEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHiddenEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHiddenEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHiddenEdgesLayerMaterialAndScaleData(IntPtr ptr, int CubeViewHiddenEdgesLayer);

        /// <summary>
        /// Fifteenth check, closing the hidden cube-view edge triple.
        /// </summary>
        public int CubeViewHiddenEdgesLayer
        {
            get { return DialogConfiguration_getCubeViewHiddenEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHiddenEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewCutBoundaryEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewCutBoundaryEdgesPenMaterialAndScaleData(IntPtr ptr, int CubeViewCutBoundaryEdgesPen);

        /// <summary>
        /// The cut-boundary edge triple opens here; sixteenth Equals check.
        /// </summary>
        public int CubeViewCutBoundaryEdgesPen
        {
            get { return DialogConfiguration_getCubeViewCutBoundaryEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewCutBoundaryEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewCutBoundaryEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewCutBoundaryEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewCutBoundaryEdgesLineType);

        /// <summary>
        /// Seventeenth check in Equals.
        /// </summary>
        public int CubeViewCutBoundaryEdgesLineType
        {
            get { return DialogConfiguration_getCubeViewCutBoundaryEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewCutBoundaryEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewCutBoundaryEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewCutBoundaryEdgesLayerMaterialAndScaleData(IntPtr ptr, int CubeViewCutBoundaryEdgesLayer);

        /// <summary>
        /// Eighteenth check, last of the cut-boundary edges.
        /// </summary>
        public int CubeViewCutBoundaryEdgesLayer
        {
            get { return DialogConfiguration_getCubeViewCutBoundaryEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewCutBoundaryEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewVisBoundaryEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewVisBoundaryEdgesPenMaterialAndScaleData(IntPtr ptr, int CubeViewVisBoundaryEdgesPen);

        /// <summary>
        /// Visible boundary edges start here; nineteenth Equals check.
        /// </summary>
        public int CubeViewVisBoundaryEdgesPen
        {
            get { return DialogConfiguration_getCubeViewVisBoundaryEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewVisBoundaryEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewVisBoundaryEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewVisBoundaryEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewVisBoundaryEdgesLineType);

        /// <summary>
        /// Twentieth check in Equals.
        /// </summary>
        public int CubeViewVisBoundaryEdgesLineType
        {
            get { return DialogConfiguration_getCubeViewVisBoundaryEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewVisBoundaryEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewVisBoundaryEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewVisBoundaryEdgesLayerMaterialAndScaleData(IntPtr ptr, int CubeViewVisBoundaryEdgesLayer);

        /// <summary>
        /// Twenty-first check, closing the visible boundary edges.
        /// </summary>
        public int CubeViewVisBoundaryEdgesLayer
        {
            get { return DialogConfiguration_getCubeViewVisBoundaryEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewVisBoundaryEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHidBoundaryEdgesPenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHidBoundaryEdgesPenMaterialAndScaleData(IntPtr ptr, int CubeViewHidBoundaryEdgesPen);

        /// <summary>
        /// Hidden boundary edges open here; twenty-second Equals check.
        /// </summary>
        public int CubeViewHidBoundaryEdgesPen
        {
            get { return DialogConfiguration_getCubeViewHidBoundaryEdgesPenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHidBoundaryEdgesPenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHidBoundaryEdgesLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHidBoundaryEdgesLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewHidBoundaryEdgesLineType);

        /// <summary>
        /// Twenty-third check in Equals.
        /// </summary>
        public int CubeViewHidBoundaryEdgesLineType
        {
            get { return DialogConfiguration_getCubeViewHidBoundaryEdgesLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHidBoundaryEdgesLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHidBoundaryEdgesLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHidBoundaryEdgesLayerMaterialAndScaleData(IntPtr ptr, int CubeViewHidBoundaryEdgesLayer);

        /// <summary>
        /// Twenty-fourth check, last of the hidden boundary edges.
        /// </summary>
        public int CubeViewHidBoundaryEdgesLayer
        {
            get { return DialogConfiguration_getCubeViewHidBoundaryEdgesLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHidBoundaryEdgesLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHidEdgBehPlanePenMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHidEdgBehPlanePenMaterialAndScaleData(IntPtr ptr, int CubeViewHidEdgBehPlanePen);

        /// <summary>
        /// The final triple begins here; twenty-fifth Equals check.
        /// </summary>
        public int CubeViewHidEdgBehPlanePen
        {
            get { return DialogConfiguration_getCubeViewHidEdgBehPlanePenMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHidEdgBehPlanePenMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHidEdgBehPlaneLineTypeMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHidEdgBehPlaneLineTypeMaterialAndScaleData(IntPtr ptr, int CubeViewHidEdgBehPlaneLineType);

        /// <summary>
        /// Twenty-sixth check in Equals.
        /// </summary>
        public int CubeViewHidEdgBehPlaneLineType
        {
            get { return DialogConfiguration_getCubeViewHidEdgBehPlaneLineTypeMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHidEdgBehPlaneLineTypeMaterialAndScaleData(_sharedPtr, value); }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getCubeViewHidEdgBehPlaneLayerMaterialAndScaleData(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCubeViewHidEdgBehPlaneLayerMaterialAndScaleData(IntPtr ptr, int CubeViewHidEdgBehPlaneLayer);

        /// <summary>
        /// Last of the 27 properties and the last check in Equals; a new property would need its
        /// own extern pair, accessor and Equals check to be compared.
        /// </summary>
        public int CubeViewHidEdgBehPlaneLayer
        {
            get { return DialogConfiguration_getCubeViewHidEdgBehPlaneLayerMaterialAndScaleData(_sharedPtr); }
            set { DialogConfiguration_setCubeViewHidEdgBehPlaneLayerMaterialAndScaleData(_sharedPtr, value); }
        }

        #endregion
    }
}
