/*
 * Wraps a native marking object through an opaque handle in the same way as Border: each property
 * goes directly to a dkse-x64.dll export, creation and release follow the same adopt-and-finalize
 * pattern, and clones get their own native object. Besides a flag and int codes, it exposes its
 * points as a Polygon2D, and every read of Points wraps the native handle in a new Polygon2D.
 * Equals compares five scalar properties and then the polygon, treating two null polygons as
 * equal.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class Marking : Core.Object, IEquatable<Marking>,  IHasSharedPtr, ICloneable
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeMarking();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeCopyMarking  (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeCloneMarking (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_makeEmptySharedPtrMarking();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern bool   DrawingData_isEmptySharedPtrMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_destroyMarking (IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern bool   DrawingData_getEnabledMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setEnabledMarking(IntPtr ptr, bool Enabled);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getTypeMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setTypeMarking(IntPtr ptr, int Type);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getEndTypeMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setEndTypeMarking(IntPtr ptr, int EndType);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getPenMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setPenMarking(IntPtr ptr, int Pen);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern int    DrawingData_getLineTypeMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setLineTypeMarking(IntPtr ptr, int LineType);
        /// <summary>
        /// The points are exchanged as a Polygon2D handle, and zero stands for no polygon in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern IntPtr DrawingData_getPointsMarking(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll")]    private static extern void   DrawingData_setPointsMarking(IntPtr ptr, IntPtr Points);

        /// <summary>
        /// Compares property by property and stops at the first difference. Each comparison reads
        /// both native objects afresh.
        /// </summary>
        public bool Equals(Marking other)
        {

            if (!this.Enabled.Equals(other.Enabled)) { return false; }
            if (!this.Type.Equals(other.Type)) { return false; }
            if (!this.EndType.Equals(other.EndType)) { return false; }
            if (!this.Pen.Equals(other.Pen)) { return false; }
            if (!this.LineType.Equals(other.LineType)) { return false; }
            // Both null counts as equal and exactly one null as unequal. When both are present,
            // Polygon2D.Equals decides. Across this line and the next, each side's Points is read
            // up to three times, and every read makes a native call and builds a fresh Polygon2D
            // wrapper.
            if ((this.Points == null) != (other.Points == null)) { return false; }
            if (this.Points != null && other.Points != null && !this.Points.Equals(other.Points)) { return false; }
            return true;
        }
        /// <summary>
        /// Returns a wrapper over a new native copy, or null when the handle is already zero.
        /// </summary>
        public Marking MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) { return null; }
            return new Marking(DrawingData_makeCloneMarking(_sharedPtr));
        }
        /// <summary>
        /// Keeps a field-by-field copy from producing two wrappers that would both destroy the same
        /// handle in their finalizers.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
           return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrMarking();
        }
        /// <summary>
        /// The native object is created before any default method runs. DefaultObject runs before
        /// DefaultMarking, and both are looked up by name on the runtime type, skipped when absent
        /// and invoked with no arguments.
        /// </summary>
        public Marking() : base()
        {
            _sharedPtr = DrawingData_makeMarking();
            {
                System.Reflection.MethodInfo the_Method = this.GetType().GetMethod("DefaultObject");
                if (the_Method != null) the_Method.Invoke(this, null);
            }
            {
                System.Reflection.MethodInfo the_Method = this.GetType().GetMethod("DefaultMarking");
                if (the_Method != null) the_Method.Invoke(this, null);
            }
        }

        /// <summary>
        /// Takes over the given handle without copying it. The finalizer below will destroy it, so
        /// no other owner may release it as well.
        /// </summary>
        public Marking(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Hands out a second handle from the copy function without storing it. An empty wrapper
        /// yields IntPtr.Zero.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) { return DrawingData_makeCopyMarking(_sharedPtr); }
            return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero) || (DrawingData_isEmptySharedPtrMarking(psharedptr));
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) { DrawingData_destroyMarking(psharedptr); }
        }

        /// <summary>
        /// The handle is zeroed after release, so a second pass does nothing and MakeClone then
        /// returns null.
        /// </summary>
        ~Marking()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyMarking(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public bool Enabled
        {
            get { return DrawingData_getEnabledMarking(_sharedPtr); }
            set { DrawingData_setEnabledMarking(_sharedPtr, value); }
        }
        public int Type
        {
            get { return DrawingData_getTypeMarking(_sharedPtr); }
            set { DrawingData_setTypeMarking(_sharedPtr, value); }
        }
        public int EndType
        {
            get { return DrawingData_getEndTypeMarking(_sharedPtr); }
            set { DrawingData_setEndTypeMarking(_sharedPtr, value); }
        }
        public int Pen
        {
            get { return DrawingData_getPenMarking(_sharedPtr); }
            set { DrawingData_setPenMarking(_sharedPtr, value); }
        }
        public int LineType
        {
            get { return DrawingData_getLineTypeMarking(_sharedPtr); }
            set { DrawingData_setLineTypeMarking(_sharedPtr, value); }
        }
        /// <summary>
        /// Setting null sends IntPtr.Zero rather than dereferencing value. A non-null value passes
        /// its own SharedPtr, not a copy made here.
        /// </summary>
        public Geometry2D.Polygon2D Points
        {
            get { IntPtr intptr = DrawingData_getPointsMarking(_sharedPtr); if (intptr == IntPtr.Zero) return null; return new Geometry2D.Polygon2D(intptr); }
            set { if (value == null) { DrawingData_setPointsMarking(_sharedPtr, IntPtr.Zero); return; } DrawingData_setPointsMarking(_sharedPtr, value.SharedPtr); }
        }
    }
}
