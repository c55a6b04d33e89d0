/*
 * Wraps a native graphic-representations object from dkse-x64.dll, reached through an opaque
 * handle kept in _sharedPtr. No slot values are stored in managed memory: each property reads or
 * writes through a P/Invoke call on that handle. Each of the five representation slots is read as
 * a new GraphicRepresentation wrapper and is set from another wrapper's SharedPtr. The instance
 * owns its handle and destroys it in the finalizer, so a handle given to the IntPtr constructor is
 * adopted. CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr return handles this instance
 * never tracks.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class GraphicRepresentations : IEquatable<GraphicRepresentations>, IHasSharedPtr, ICloneable {

        /// <summary>
        /// Opaque native handle owned by this instance, passed as the first argument to every
        /// native getter and setter. IntPtr.Zero means there is none, either after finalization or
        /// when the IntPtr constructor was given zero.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeGraphicRepresentations();
            
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeCopyGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeCloneGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeEmptySharedPtrGraphicRepresentations();

        /// <summary>
        /// The native result is marshalled as a single byte, and that byte alone decides true or
        /// false.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean DrawingData_isEmptySharedPtrGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_destroyGraphicRepresentations(IntPtr ptr);
        
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_getRepresentationFreeGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setRepresentationFreeGraphicRepresentations(IntPtr ptr, IntPtr RepresentationFree);
        
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_getRepresentationXYGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setRepresentationXYGraphicRepresentations(IntPtr ptr, IntPtr RepresentationXY);
        
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_getRepresentationXZGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setRepresentationXZGraphicRepresentations(IntPtr ptr, IntPtr RepresentationXZ);
        
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_getRepresentationYZGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setRepresentationYZGraphicRepresentations(IntPtr ptr, IntPtr RepresentationYZ);
        
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_getRepresentationUTGraphicRepresentations(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setRepresentationUTGraphicRepresentations(IntPtr ptr, IntPtr RepresentationUT);

        /// <summary>
        /// Checks the slots in a fixed order (Free, XY, XZ, YZ, UT) and returns false at the first
        /// difference. A slot differs if exactly one side is null, or if both are set and
        /// GraphicRepresentation.Equals rejects them. For example, a null XY here against a set XY
        /// in other returns false before XZ is read. other must be non-null, because its properties
        /// are read without a check.
        /// </summary>
        public Boolean Equals(GraphicRepresentations other) {
            if (RepresentationFree==null && other.RepresentationFree!=null || RepresentationFree!=null && other.RepresentationFree==null) {
                return false;
            }
            // Reached only when both are null or both are set. When both are null, the comparison
            // moves on to the next slot.
            if (RepresentationFree != null && other.RepresentationFree!=null && !RepresentationFree.Equals(other.RepresentationFree)) {
                return false;
            }
            if (RepresentationXY==null && other.RepresentationXY!=null || RepresentationXY!=null && other.RepresentationXY==null) {
                return false;
            }
            if (RepresentationXY != null && other.RepresentationXY!=null && !RepresentationXY.Equals(other.RepresentationXY)) {
                return false;
            }
            if (RepresentationXZ==null && other.RepresentationXZ!=null || RepresentationXZ!=null && other.RepresentationXZ==null) {
                return false;
            }
            if (RepresentationXZ != null && other.RepresentationXZ!=null && !RepresentationXZ.Equals(other.RepresentationXZ)) {
                return false;
            }
            if (RepresentationYZ==null && other.RepresentationYZ!=null || RepresentationYZ!=null && other.RepresentationYZ==null) {
                return false;
            }
            if (RepresentationYZ != null && other.RepresentationYZ!=null && !RepresentationYZ.Equals(other.RepresentationYZ)) {
                return false;
            }
            if (RepresentationUT==null && other.RepresentationUT!=null || RepresentationUT!=null && other.RepresentationUT==null) {
                return false;
            }
            if (RepresentationUT != null && other.RepresentationUT!=null && !RepresentationUT.Equals(other.RepresentationUT)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when there is no handle. Otherwise the handle from the native clone call is
        /// wrapped in a new instance, which owns it and destroys it on finalization.
        /// </summary>
        public GraphicRepresentations MakeClone() {
            if (_sharedPtr == IntPtr.Zero) {
                return null;
            }
            return new GraphicRepresentations(DrawingData_makeCloneGraphicRepresentations(_sharedPtr));
        }

        //Clone not possible w/o sharedPtr copy - use deep copy of representation
        private object MemberwiseClone()
        {
            // This private method hides object.MemberwiseClone inside the class. A shallow copy
            // would put the same handle into two instances that each destroy it when finalized, so
            // it throws instead.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        //Use MakeClone to clone
        public object Clone()
        {
            // Implements ICloneable through MakeClone, so it returns null when the handle is zero.
            return this.MakeClone();
        }

        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            // The returned handle is not stored anywhere in this class and nothing here destroys
            // it, so the caller must release it, for instance with DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrGraphicRepresentations();
        }

        public GraphicRepresentations() {
            _sharedPtr = DrawingData_makeGraphicRepresentations();

            //call any extra default constructor code
            System.Reflection.MethodInfo extra = this.GetType().GetMethod("DefaultGraphicRepresentations");
            // GetMethod finds a public method with this exact name on the runtime type, so a
            // derived class can supply one. Invoke passes no arguments, so that method must take
            // no parameters.
            if (extra != null) {
                extra.Invoke(this,null);
            }
    
        }

        public GraphicRepresentations(IntPtr psharedptr) {
            // Adopts the handle without copying it, and this instance destroys it when finalized.
            // The caller must not destroy it as well or give the same handle to a second wrapper.
            _sharedPtr = psharedptr;
        }

        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero) {
                // Returns a second handle from the native copy call. It is not tracked by this
                // instance, so whoever holds it must release it.
                return DrawingData_makeCopyGraphicRepresentations(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        public static Boolean IsEmptySharedPtr(IntPtr psharedptr) {
            // Zero counts as empty without calling native code, so the native check only ever
            // receives non-zero handles.
            if (psharedptr == IntPtr.Zero) {
                return true;
            }
            return DrawingData_isEmptySharedPtrGraphicRepresentations(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr) {
            // Ignores zero, which is what CreateNonOwnedSharedPtr returns when there is no handle.
            if (psharedptr != IntPtr.Zero) {
                DrawingData_destroyGraphicRepresentations(psharedptr);
            }
        }


        ~GraphicRepresentations() {
            // Destroys the owned handle at most once, because setting it to zero after the call
            // makes any later run skip the native destroy.
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    DrawingData_destroyGraphicRepresentations(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Exposes the raw handle without giving up ownership. The handle is destroyed when this
        /// instance is finalized, so anyone using it must keep this instance reachable.
        /// </summary>
        public IntPtr SharedPtr {
            get {
                return _sharedPtr;
            }
        }

        public GraphicRepresentation RepresentationFree {
            get {
                // A zero handle from the native getter reads as a null slot. Any other handle is
                // wrapped in a new GraphicRepresentation on every read, so two reads return
                // distinct objects.
                IntPtr RepresentationFree_shared = DrawingData_getRepresentationFreeGraphicRepresentations(_sharedPtr);
                if (RepresentationFree_shared == IntPtr.Zero) { //empty shared representation for null return
                    return null;
                }
                return new GraphicRepresentation(RepresentationFree_shared);
            }
            set {
                // Null is sent as IntPtr.Zero, the same value the getter maps back to null. A
                // non-null value passes its own handle, and the value keeps ownership of it.
                if (value == null) {
                    DrawingData_setRepresentationFreeGraphicRepresentations(_sharedPtr,IntPtr.Zero);
                    return;
                }
                DrawingData_setRepresentationFreeGraphicRepresentations(_sharedPtr,value.SharedPtr);
            }
        }

        public GraphicRepresentation RepresentationXY {
            get {
                // Uses the same zero-to-null mapping and setter rules as RepresentationFree, for
                // the XY slot.
                IntPtr RepresentationXY_shared = DrawingData_getRepresentationXYGraphicRepresentations(_sharedPtr);
                if (RepresentationXY_shared == IntPtr.Zero) { //empty shared representation for null return
                    return null;
                }
                return new GraphicRepresentation(RepresentationXY_shared);
            }
            set {
                if (value == null) {
                    DrawingData_setRepresentationXYGraphicRepresentations(_sharedPtr,IntPtr.Zero);
                    return;
                }
                DrawingData_setRepresentationXYGraphicRepresentations(_sharedPtr,value.SharedPtr);
            }
        }

        public GraphicRepresentation RepresentationXZ {
            get {
                IntPtr RepresentationXZ_shared = DrawingData_getRepresentationXZGraphicRepresentations(_sharedPtr);
                if (RepresentationXZ_shared == IntPtr.Zero) { //empty shared representation for null return
                    return null;
                }
                return new GraphicRepresentation(RepresentationXZ_shared);
            }
            set {
                if (value == null) {
                    DrawingData_setRepresentationXZGraphicRepresentations(_sharedPtr,IntPtr.Zero);
                    return;
                }
                DrawingData_setRepresentationXZGraphicRepresentations(_sharedPtr,value.SharedPtr);
            }
        }

        public GraphicRepresentation RepresentationYZ {
            get {
                IntPtr RepresentationYZ_shared = DrawingData_getRepresentationYZGraphicRepresentations(_sharedPtr);
                if (RepresentationYZ_shared == IntPtr.Zero) { //empty shared representation for null return
                    return null;
                }
                return new GraphicRepresentation(RepresentationYZ_shared);
            }
            set {
                if (value == null) {
                    DrawingData_setRepresentationYZGraphicRepresentations(_sharedPtr,IntPtr.Zero);
                    return;
                }
                DrawingData_setRepresentationYZGraphicRepresentations(_sharedPtr,value.SharedPtr);
            }
        }

        public GraphicRepresentation RepresentationUT {
            get {
                IntPtr RepresentationUT_shared = DrawingData_getRepresentationUTGraphicRepresentations(_sharedPtr);
                if (RepresentationUT_shared == IntPtr.Zero) { //empty shared representation for null return
                    return null;
                }
                return new GraphicRepresentation(RepresentationUT_shared);
            }
            set {
                if (value == null) {
                    DrawingData_setRepresentationUTGraphicRepresentations(_sharedPtr,IntPtr.Zero);
                    return;
                }
                DrawingData_setRepresentationUTGraphicRepresentations(_sharedPtr,value.SharedPtr);
            }
        }

    };
}
