using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Settings for dimension BIP, as selected by designer via a list (or drop down) like names in a drop-down list
    /// </summary>
    [Serializable]
    public class BipDimensionSettings : IEquatable<BipDimensionSettings>, IHasSharedPtr, ICloneable
    {
        // Link to C++ Object
        protected IntPtr _sharedPtr = IntPtr.Zero;


        // C Wrapper Imports
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeBipDimensionSettings();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrBipDimensionSettings();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyBipDimensionSettings(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setNameBipDimensionSettings(IntPtr ptr, ArrayFromC Name);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getNameBipDimensionSettings(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setDimensioningPointBipDimensionSettings(IntPtr ptr, int DimensioningPoint);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getDimensioningPointBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setHorizontalDimensionBipDimensionSettings(IntPtr ptr, bool HorizontalDimension);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getHorizontalDimensionBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setVerticalDimensionBipDimensionSettings(IntPtr ptr, bool VerticalDimension);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getVerticalDimensionBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setDimensioningFromElementEdgeBipDimensionSettings(IntPtr ptr, bool DimensioningFromElementEdge);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getDimensioningFromElementEdgeBipDimensionSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setDimensioningFromDividingWallBipDimensionSettings(IntPtr ptr, bool DimensioningFromDividingWall);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getDimensioningFromDividingWallBipDimensionSettings(IntPtr ptr);
        #region Equality things
		
        /// <summary>
        /// Deep Equality
        /// </summary>
        public bool Equals(BipDimensionSettings other)
        {
            // Name is built as a new string for each side, so string equality compares the text; a
            // null argument throws.
            if (!Name.Equals(other.Name))
                return false;
            // The checks stop at the first field that differs, and every read is a native call.
            if (!DimensioningPoint.Equals(other.DimensioningPoint))
                return false;
            if (!HorizontalDimension.Equals(other.HorizontalDimension))
                return false;
            if (!VerticalDimension.Equals(other.VerticalDimension))
                return false;
            if (!DimensioningFromElementEdge.Equals(other.DimensioningFromElementEdge))
                return false;
            if (!DimensioningFromDividingWall.Equals(other.DimensioningFromDividingWall))
                return false;
            return true;
        }

        /// <summary>
        /// Have C++ Object clone itself
        /// </summary>
        public BipDimensionSettings MakeClone()
        {
            // A released wrapper cannot be cloned, so null is returned.
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The native object copies itself; the returned wrapper owns the copy and releases it
            // independently.
            IntPtr clonePtr = DrawingData_makeCloneBipDimensionSettings(_sharedPtr);
            return new BipDimensionSettings(clonePtr);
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
            // Returns the same result as MakeClone, including null for a zero handle.
            return MakeClone();
        }

        #endregion
        #region Create and destroy for the interop layer

        /// <summary>
        /// Create an empty shared pointer with no owner ship
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The returned handle has no wrapper attached, so the caller must release it with
            // DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrBipDimensionSettings();
        }

        /// <summary>
        /// Create and allocates the memory for the corresponding C++ object and then gives you ownership of the c++ object.
        /// </summary>
        public BipDimensionSettings()
        {

            // The native object must exist before the default hook runs, because the hook's
            // setters write through this handle.
            _sharedPtr = DrawingData_makeBipDimensionSettings();
            // The hook is found by reflection and is optional; without it, the native defaults are
            // kept.
            var defaultMethod = this.GetType().GetMethod("DefaultBipDimensionSettings");
            if (defaultMethod != null)
                defaultMethod.Invoke(this, null);
        }

        /// <summary>
        /// Creates a c# wrapper to the C++ object without ownership
        /// Do not use outside of the auto generated code!
        /// </summary>
        public BipDimensionSettings(IntPtr psharedptr)
        {
            // The handle is adopted rather than copied, and freed in this wrapper's finalizer;
            // wrapping the same handle twice would destroy it twice.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Have C++ Object clone itself without owner ship
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Shares the existing native object under a new handle; a zero handle gives zero
            // without a native call.
            if(_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyBipDimensionSettings(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// Checks whether the shared pointer is empty
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is checked first so the native query only ever sees a real handle.
            if (psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrBipDimensionSettings(psharedptr))
                return true;
            return false;
        }

        /// <summary>
        /// Used to delete the pointer in custom code
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is skipped, so this is harmless on a handle that was never assigned.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyBipDimensionSettings(psharedptr);
        }

        /// <summary>
        /// Destroys the C++ object, after the C# object is destroyed by garbage collection
        /// </summary>
        ~BipDimensionSettings()
        {
            // The instance lock keeps the release from overlapping other code that holds the same
            // lock.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    // Freed only while nonzero and zeroed afterwards, so the native object is
                    // never destroyed twice through this field.
                    DrawingData_destroyBipDimensionSettings(_sharedPtr);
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
        /// std::wstring
        /// </summary>
        public string Name
        {
            set
            {
                // The string is packed into a temporary native array; the setter receives a
                // pointer to that buffer, not the string itself.
                ArrayFromC array = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref array, value);
                DrawingData_setNameBipDimensionSettings(_sharedPtr, array);
                // The buffer is released only after the native side has read it.
                array.Dispose();
            }
            get
            {
                // Zero capacity; the native getter fills in the text.
                ArrayFromC retVal = new ArrayFromC(0);
                DrawingData_getNameBipDimensionSettings(ref retVal, _sharedPtr);
                // The delegate reads Name again, so DataAsString can fetch the text anew when it
                // needs to.
                return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
            }
        }
        /// <summary>
        /// Wrapps and int
        /// </summary>
        public int DimensioningPoint
        {
            // Any int is passed through with no range check on this side.
            set { DrawingData_setDimensioningPointBipDimensionSettings(_sharedPtr, value); }
            get { return DrawingData_getDimensioningPointBipDimensionSettings(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and bool
        /// </summary>
        public bool HorizontalDimension
        {
            set { DrawingData_setHorizontalDimensionBipDimensionSettings(_sharedPtr, value); }
            get { return DrawingData_getHorizontalDimensionBipDimensionSettings(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and bool
        /// </summary>
        public bool VerticalDimension
        {
            set { DrawingData_setVerticalDimensionBipDimensionSettings(_sharedPtr, value); }
            get { return DrawingData_getVerticalDimensionBipDimensionSettings(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and bool
        /// </summary>
        public bool DimensioningFromElementEdge
        {
            set { DrawingData_setDimensioningFromElementEdgeBipDimensionSettings(_sharedPtr, value); }
            get { return DrawingData_getDimensioningFromElementEdgeBipDimensionSettings(_sharedPtr); }
        }
        /// <summary>
        /// Wrapps and bool
        /// </summary>
        public bool DimensioningFromDividingWall
        {
            set { DrawingData_setDimensioningFromDividingWallBipDimensionSettings(_sharedPtr, value); }
            get { return DrawingData_getDimensioningFromDividingWallBipDimensionSettings(_sharedPtr); }
        }
    }

}
