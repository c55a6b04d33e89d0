/*
 * Wraps a native border object reached through an opaque handle. Every property read and write
 * goes straight to an export of dkse-x64.dll, so nothing is cached on the managed side. The
 * parameterless constructor creates a new native object and then runs optional default methods
 * found by reflection, while the IntPtr constructor adopts a handle it is given. The finalizer
 * releases the handle once. MakeClone, Clone and CreateNonOwnedSharedPtr each obtain a new handle
 * instead of sharing the wrapper's own. Equals compares the ten property values, not handle
 * identity.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class Border : Core.Object, IEquatable<Border>,  IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Each getter and setter pair below backs the property of the same name and takes the
        /// handle as its first argument. The int and double values cross the boundary unchanged,
        /// with no range checks on the managed side, so any validation is left to the native code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeBorder();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeCopyBorder  (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeCloneBorder (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeEmptySharedPtrBorder();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern bool   DrawingData_isEmptySharedPtrBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_destroyBorder (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getTypeBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setTypeBorder(IntPtr ptr, int Type);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getPenBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setPenBorder(IntPtr ptr, int Pen);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getLineTypeBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setLineTypeBorder(IntPtr ptr, int LineType);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getReferencePointBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setReferencePointBorder(IntPtr ptr, int ReferencePoint);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern double DrawingData_getAngleBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setAngleBorder(IntPtr ptr, double Angle);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern double DrawingData_getDistanceBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setDistanceBorder(IntPtr ptr, double Distance);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern double DrawingData_getWidthBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setWidthBorder(IntPtr ptr, double Width);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern double DrawingData_getHeightBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setHeightBorder(IntPtr ptr, double Height);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getBackgroundTypeBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setBackgroundTypeBorder(IntPtr ptr, int BackgroundType);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getBackgroundColorBorder(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setBackgroundColorBorder(IntPtr ptr, int BackgroundColor);

        /// <summary>
        /// Reads each property from both native objects in turn and returns false at the first
        /// difference, so a mismatch in Type stops before any later native call. Doubles are
        /// compared exactly with double.Equals: an Angle of 90.0 against 90.0000001 gives false,
        /// while two NaN values count as equal.
        /// </summary>
        public bool Equals(Border other)
        {
            // A null argument gives false instead of a NullReferenceException from reading
            // other.Type.
            if (ReferenceEquals(other, null)) { return false; }
            if (!this.Type.Equals(other.Type)) { return false; }
            if (!this.Pen.Equals(other.Pen)) { return false; }
            if (!this.LineType.Equals(other.LineType)) { return false; }
            if (!this.ReferencePoint.Equals(other.ReferencePoint)) { return false; }
            if (!this.Angle.Equals(other.Angle)) { return false; }
            if (!this.Distance.Equals(other.Distance)) { return false; }
            if (!this.Width.Equals(other.Width)) { return false; }
            if (!this.Height.Equals(other.Height)) { return false; }
            if (!this.BackgroundType.Equals(other.BackgroundType)) { return false; }
            if (!this.BackgroundColor.Equals(other.BackgroundColor)) { return false; }
            return true;
        }
        /// <summary>
        /// Asks the native side for a new object with the same contents and wraps that new handle,
        /// so changes to the clone do not reach this border. Returns null once the handle is zero,
        /// as it is after the finalizer has run.
        /// </summary>
        public Border MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) { return null; }
            return new Border(DrawingData_makeCloneBorder(_sharedPtr));
        }
        /// <summary>
        /// Hides object.MemberwiseClone inside this class. A field-by-field copy would leave two
        /// wrappers holding one handle, and each would destroy it in its finalizer.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point. It returns exactly what MakeClone returns, including null for a
        /// zero handle.
        /// </summary>
        public object Clone()
        {
           return MakeClone();
        }
        /// <summary>
        /// The returned handle is neither wrapped nor tracked here, so the caller decides when to
        /// release it, for example with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrBorder();
        }
        /// <summary>
        /// The native object is created first, so any default method found next already has a live
        /// handle to work on.
        /// </summary>
        public Border() : base()
        {
            _sharedPtr = DrawingData_makeBorder();
            {
                // GetMethod looks up a public method by name on the runtime type, so a subclass
                // can supply DefaultObject. Invoke passes no arguments, so a method found here has
                // to be parameterless. When no such method exists, this step is skipped.
                System.Reflection.MethodInfo the_Method = this.GetType().GetMethod("DefaultObject");
                if (the_Method != null) the_Method.Invoke(this, null);
            }
            {
                // Runs after DefaultObject, so values it sets replace the general defaults.
                System.Reflection.MethodInfo the_Method = this.GetType().GetMethod("DefaultBorder");
                if (the_Method != null) the_Method.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adopts the handle as it is, without copying it. This wrapper's finalizer will destroy
        /// it, so the same handle must not be given to a second owner. No default methods run on
        /// this path.
        /// </summary>
        public Border(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Unlike MakeClone, this calls the copy function, not the clone function. The new handle
        /// is not stored in this wrapper, and the result is IntPtr.Zero when the wrapper has no
        /// handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) { return DrawingData_makeCopyBorder(_sharedPtr); }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero is checked first, so the native check is never called with a null handle.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero) || (DrawingData_isEmptySharedPtrBorder(psharedptr));
        }
        /// <summary>
        /// Zero is ignored, so passing the IntPtr.Zero that CreateNonOwnedSharedPtr returns for an
        /// empty wrapper does nothing.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) { DrawingData_destroyBorder(psharedptr); }
        }

        /// <summary>
        /// Runs on the finalizer thread. Zeroing the handle after destroying it keeps a repeated
        /// pass from releasing the same native object twice, and any later MakeClone then returns
        /// null.
        /// </summary>
        ~Border()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyBorder(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Each read or write is a separate native call on the current handle, so two reads of one
        /// property may differ if the native object changes in between.
        /// </summary>
        public int Type
        {
            get { return DrawingData_getTypeBorder(_sharedPtr); }
            set { DrawingData_setTypeBorder(_sharedPtr, value); }
        }
        public int Pen
        {
            get { return DrawingData_getPenBorder(_sharedPtr); }
            set { DrawingData_setPenBorder(_sharedPtr, value); }
        }
        public int LineType
        {
            get { return DrawingData_getLineTypeBorder(_sharedPtr); }
            set { DrawingData_setLineTypeBorder(_sharedPtr, value); }
        }
        public int ReferencePoint
        {
            get { return DrawingData_getReferencePointBorder(_sharedPtr); }
            set { DrawingData_setReferencePointBorder(_sharedPtr, value); }
        }
        public double Angle
        {
            get { return DrawingData_getAngleBorder(_sharedPtr); }
            set { DrawingData_setAngleBorder(_sharedPtr, value); }
        }
        public double Distance
        {
            get { return DrawingData_getDistanceBorder(_sharedPtr); }
            set { DrawingData_setDistanceBorder(_sharedPtr, value); }
        }
        public double Width
        {
            get { return DrawingData_getWidthBorder(_sharedPtr); }
            set { DrawingData_setWidthBorder(_sharedPtr, value); }
        }
        public double Height
        {
            get { return DrawingData_getHeightBorder(_sharedPtr); }
            set { DrawingData_setHeightBorder(_sharedPtr, value); }
        }
        public int BackgroundType
        {
            get { return DrawingData_getBackgroundTypeBorder(_sharedPtr); }
            set { DrawingData_setBackgroundTypeBorder(_sharedPtr, value); }
        }
        public int BackgroundColor
        {
            get { return DrawingData_getBackgroundColorBorder(_sharedPtr); }
            set { DrawingData_setBackgroundColorBorder(_sharedPtr, value); }
        }
    }
}
