using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// GraphicRepresentation class. DO NOT MODIFY!
    /// </summary>
    [Serializable]
    public class GraphicRepresentation : IEquatable<GraphicRepresentation>, IHasSharedPtr, ICloneable
    {
        // Link to C++ Object
        protected IntPtr _sharedPtr = IntPtr.Zero;


        // C Wrapper Imports
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeGraphicRepresentation();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrGraphicRepresentation();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyGraphicRepresentation(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setObjectRepresentationGraphicRepresentation(IntPtr ptr, int ObjectRepresentation);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getObjectRepresentationGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setExtraDetailsGraphicRepresentation(IntPtr ptr, int ExtraDetails);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getExtraDetailsGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setWithDetailObjectsGraphicRepresentation(IntPtr ptr, bool WithDetailObjects);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getWithDetailObjectsGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setRepresentationSizeGraphicRepresentation(IntPtr ptr, int RepresentationSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getRepresentationSizeGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setSizeGraphicRepresentation(IntPtr ptr, double Size);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DrawingData_getSizeGraphicRepresentation(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setHasPathGraphicRepresentation(IntPtr ptr, bool HasPath);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getHasPathGraphicRepresentation(IntPtr ptr);
        #region Equality things
		
        /// <summary>
        /// Deep Equality
        /// </summary>
        public bool Equals(GraphicRepresentation other)
        {
            // Each comparison reads both values through native calls; the first difference stops
            // the checks, and a null argument throws.
            if (!ObjectRepresentation.Equals(other.ObjectRepresentation))
                return false;
            if (!ExtraDetails.Equals(other.ExtraDetails))
                return false;
            if (!WithDetailObjects.Equals(other.WithDetailObjects))
                return false;
            if (!RepresentationSize.Equals(other.RepresentationSize))
                return false;
            // Doubles are compared exactly, so two sizes that differ only by rounding count as
            // unequal.
            if (!Size.Equals(other.Size))
                return false;
            if (!HasPath.Equals(other.HasPath))
                return false;
            return true;
        }

        /// <summary>
        /// Have C++ Object clone itself
        /// </summary>
        public GraphicRepresentation MakeClone()
        {
            // With a zero handle there is nothing to clone, so null is returned.
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The native side makes an independent copy; the new wrapper owns the returned handle.
            IntPtr clonePtr = DrawingData_makeCloneGraphicRepresentation(_sharedPtr);
            return new GraphicRepresentation(clonePtr);
        }
        /// <summary>
        /// Use MakeClone Instead!
        /// </summary>
        /// <returns></returns>
        private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }

        /// <summary>
        /// Have C++ Object clone itself without owner ship
        /// </summary>
        public object Clone()
        {
            // Returns the same result as MakeClone, including null for a released wrapper.
            return MakeClone();
        }

        #endregion
        #region Create and destroy for the interop layer

        /// <summary>
        /// Create an empty shared pointer with no owner ship
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The caller owns the returned handle and must free it with DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrGraphicRepresentation();
        }

        /// <summary>
        /// Create and allocates the memory for the corresponding C++ object and then gives you ownership of the c++ object.
        /// </summary>
        public GraphicRepresentation()
        {

            // The handle is created before the default hook runs so that its setters write to a
            // live native object.
            _sharedPtr = DrawingData_makeGraphicRepresentation();
            // An optional public method found by name; when it is absent, the values set by the
            // native constructor remain.
            var defaultMethod = this.GetType().GetMethod("DefaultGraphicRepresentation");
            if (defaultMethod != null)
                defaultMethod.Invoke(this, null);
        }

        /// <summary>
        /// Creates a c# wrapper to the C++ object without ownership
        /// Do not use outside of the auto generated code!
        /// </summary>
        public GraphicRepresentation(IntPtr psharedptr)
        {
            // The wrapper adopts the handle and frees it at finalization, so a handle must not be
            // wrapped twice.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Have C++ Object clone itself without owner ship
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Adds a second handle to the same native object rather than copying it; a zero handle
            // gives zero.
            if(_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyGraphicRepresentation(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// Checks whether the shared pointer is empty
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero short-circuits, so the native check never receives a null handle.
            if (psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrGraphicRepresentation(psharedptr))
                return true;
            return false;
        }

        /// <summary>
        /// Used to delete the pointer in custom code
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // A zero handle is ignored.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyGraphicRepresentation(psharedptr);
        }

        /// <summary>
        /// Destroys the C++ object, after the C# object is destroyed by garbage collection
        /// </summary>
        ~GraphicRepresentation()
        {
            // The lock stops a release from overlapping another use of the handle under the same
            // lock.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    // Released once; clearing the field afterwards makes a repeated run a no-op.
                    DrawingData_destroyGraphicRepresentation(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion
        /// <summary>
        /// Verify if the C++ Object was destroyed!
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Wrapps and Enum
        /// </summary>
        public int ObjectRepresentation
        {
            // The value is passed through as a plain int with no range check here, so any range
            // rules come from the native side.
            set { DrawingData_setObjectRepresentationGraphicRepresentation(_sharedPtr, value); }
            get { return DrawingData_getObjectRepresentationGraphicRepresentation(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and Enum
        /// </summary>
        public int ExtraDetails
        {
            set { DrawingData_setExtraDetailsGraphicRepresentation(_sharedPtr, value); }
            get { return DrawingData_getExtraDetailsGraphicRepresentation(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and Boolean
        /// </summary>
        public bool WithDetailObjects
        {
            set { DrawingData_setWithDetailObjectsGraphicRepresentation(_sharedPtr, value); }
            get { return DrawingData_getWithDetailObjectsGraphicRepresentation(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and Enum
        /// </summary>
        public int RepresentationSize
        {
            set { DrawingData_setRepresentationSizeGraphicRepresentation(_sharedPtr, value); }
            get { return DrawingData_getRepresentationSizeGraphicRepresentation(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and double
        /// </summary>
        public double Size
        {
            // Stored and returned as a double with no checks on this side.
            set { DrawingData_setSizeGraphicRepresentation(_sharedPtr, value); }
            get { return DrawingData_getSizeGraphicRepresentation(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and Boolean
        /// </summary>
        public bool HasPath
        {
            set { DrawingData_setHasPathGraphicRepresentation(_sharedPtr, value); }
            get { return DrawingData_getHasPathGraphicRepresentation(_sharedPtr); }
        }
    }

}
