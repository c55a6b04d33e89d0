/*
 * Wraps a native drawing-data object, reached through an opaque handle, in a managed class that
 * exposes four collections: Items, Lines, Centroids and Circles. Every collection follows one
 * pattern: its getter asks the native library for an element array, and its setter sends a managed
 * list back as an array of element handles. Each getter's list is also given a private copy of the
 * container handle plus native add, clear, insert, remove and removeAt functions. The constructors
 * create or adopt the handle, the finalizer destroys it, and the static helpers work on raw
 * handles the caller still owns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>Implementation for class EPAViewContainer</summary>
    /// <remarks>auto generated from builtin description.\nCollection "List&lt;EPAView&gt;"</remarks>
    [Serializable]  public class EPAViewContainer : IEquatable<EPAViewContainer>, IHasSharedPtr, ICloneable {
        /// <summary>
        /// Native handle used by every instance call; IntPtr.Zero means no object is held. The
        /// instance owns it, and the finalizer destroys it once and then zeroes it.
        /// </summary>
        protected IntPtr _sharedPtr;
        #region API
        #region imports
        /// <summary>
        /// Six lifecycle imports come first (make, copy, clone, empty, empty-check, destroy), then
        /// eight per collection: resize, add, clear, insert, remove, removeAt, get and set.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeEPAViewContainer();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeCopyEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeCloneEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeEmptySharedPtrEPAViewContainer();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_isEmptySharedPtrEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_destroyEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_resizeItemsEPAViewContainer(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_addItemsEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_clearItemsEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_insertItemsEPAViewContainer(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_removeItemsEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_removeAtItemsEPAViewContainer(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getItemsEPAViewContainer(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setItemsEPAViewContainer(IntPtr ptr, ArrayFromC Items);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_resizeLinesEPAViewContainer(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_addLinesEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_clearLinesEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_insertLinesEPAViewContainer(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_removeLinesEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_removeAtLinesEPAViewContainer(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getLinesEPAViewContainer(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setLinesEPAViewContainer(IntPtr ptr, ArrayFromC Lines);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_resizeCentroidsEPAViewContainer(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_addCentroidsEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_clearCentroidsEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_insertCentroidsEPAViewContainer(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_removeCentroidsEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_removeAtCentroidsEPAViewContainer(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getCentroidsEPAViewContainer(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setCentroidsEPAViewContainer(IntPtr ptr, ArrayFromC Centroids);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_resizeCirclesEPAViewContainer(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_addCirclesEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_clearCirclesEPAViewContainer(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_insertCirclesEPAViewContainer(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_removeCirclesEPAViewContainer(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_removeAtCirclesEPAViewContainer(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getCirclesEPAViewContainer(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setCirclesEPAViewContainer(IntPtr ptr, ArrayFromC Circles);
        #endregion // imports
        #region ops

        /// <summary>
        /// Compares the four collections in a fixed order and stops at the first mismatch. Each
        /// property read calls the native getter and makes a new container handle copy, so one full
        /// comparison does four fetches per side.
        /// </summary>
        public bool Equals(EPAViewContainer other)
        {
            if (!Items.Equals(other.Items)) return false;
            if (!Lines.Equals(other.Lines)) return false;
            if (!Centroids.Equals(other.Centroids)) return false;
            if (!Circles.Equals(other.Circles)) return false;
            return true;
        }


        /// <summary>
        /// Returns null when no handle is held; otherwise it wraps the handle produced by the
        /// native clone function. CreateNonOwnedSharedPtr uses the native copy function instead.
        /// </summary>
        public EPAViewContainer MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new EPAViewContainer(DrawingData_makeCloneEPAViewContainer(_sharedPtr));
        }
        /**********  Not possible to clone via Memberwise Cloning! Do not touch this  **********/
        private object MemberwiseClone()
        {
            // A memberwise copy would duplicate _sharedPtr, so two finalizers would destroy the
            // same handle; throwing keeps MakeClone as the only copy path.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            // Like MakeClone, this returns null for an instance without a handle.
            return MakeClone();
        }
        #endregion // ops
        #region Static object
        /// <summary>
        /// The returned handle is not wrapped, so the caller must either adopt it through the
        /// IntPtr constructor or release it with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrEPAViewContainer();
        }
        #endregion // static

        #region Constructors
        /// <summary>
        /// After creating the native object, this uses reflection to look for a public method named
        /// DefaultEPAViewContainer and invokes it without arguments if one exists. Overloads of
        /// that name would make GetMethod throw, and a method with parameters would make Invoke
        /// throw.
        /// </summary>
        public EPAViewContainer()
        {
            _sharedPtr = DrawingData_makeEPAViewContainer();
            var method = this.GetType().GetMethod("DefaultEPAViewContainer");
            if (method != null) method.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of the given handle, because the finalizer will destroy it. The same
        /// handle must not be given to a second wrapper or destroyed elsewhere. Zero is accepted,
        /// and MakeClone then returns null.
        /// </summary>
        public EPAViewContainer(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Each call yields a new handle that the caller owns, or Zero when this instance holds
        /// none. Collection getters hand this copy to their list together with the destroy
        /// function.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DrawingData_makeCopyEPAViewContainer(_sharedPtr);
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// The short-circuit treats Zero as empty without calling into the native library.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrEPAViewContainer(psharedptr));
        }
        /// <summary>
        /// Zero is ignored, so calling this on an unset handle is harmless.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DrawingData_destroyEPAViewContainer(psharedptr); // make C++ shared ptr own object again
            }
        }

        ~EPAViewContainer()
        {
            // Zeroing after destroy inside the lock means a second run of this body skips the
            // native call.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyEPAViewContainer(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion

        #region Access
        /// <summary>
        /// Exposes the raw handle without transferring ownership; the collection setters read
        /// element handles this way.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        public ListWrapper<EPAView> Items
        {
            get
            {
                // The native call fills tmp. DataAsListStructPtr then wraps each element pointer
                // as an EPAView through the delegate and binds the Items add, clear, insert,
                // remove and removeAt functions, in that order, to a fresh container handle copy.
                ArrayFromC tmp = new ArrayFromC(0);
                DrawingData_getItemsEPAViewContainer(ref tmp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr(tmp, delegate(IntPtr intptr){return new EPAView(intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyEPAViewContainer,DrawingData_addItemsEPAViewContainer,DrawingData_clearItemsEPAViewContainer,DrawingData_insertItemsEPAViewContainer,DrawingData_removeItemsEPAViewContainer,DrawingData_removeAtItemsEPAViewContainer);
            }
            set
            {
	            ArrayFromC tmp = new ArrayFromC(0);
                // Collects each element's SharedPtr into tmp, passes the array to the native
                // setter, and only then disposes tmp, so the buffer stays valid during the call.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref tmp, value,delegate(EPAView structPtr){return structPtr.SharedPtr;});
                DrawingData_setItemsEPAViewContainer(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        public void ResizeItems(int newSize)
        {
            // newSize is passed through unchecked, so values such as negatives are handled only by
            // the native side.
            DrawingData_resizeItemsEPAViewContainer(_sharedPtr, newSize);
        }

        public ListWrapper<LineList> Lines
        {
            get
            {
                ArrayFromC tmp = new ArrayFromC(0);
                DrawingData_getLinesEPAViewContainer(ref tmp, _sharedPtr);
                // Same scheme as Items, with LineList elements and the Lines native functions.
                return ArrayFromCSpecialization.DataAsListStructPtr(tmp, delegate(IntPtr intptr){return new LineList(intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyEPAViewContainer,DrawingData_addLinesEPAViewContainer,DrawingData_clearLinesEPAViewContainer,DrawingData_insertLinesEPAViewContainer,DrawingData_removeLinesEPAViewContainer,DrawingData_removeAtLinesEPAViewContainer);
            }
            set
            {
	            ArrayFromC tmp = new ArrayFromC(0);
                // Element handles are borrowed from each LineList; ownership stays with the
                // managed elements.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref tmp, value,delegate(LineList structPtr){return structPtr.SharedPtr;});
                DrawingData_setLinesEPAViewContainer(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        public void ResizeLines(int newSize)
        {
            DrawingData_resizeLinesEPAViewContainer(_sharedPtr, newSize);
        }

        /// <summary>
        /// Centroids are Point2D values, but they are still exchanged as per-element handles, not
        /// copied coordinates.
        /// </summary>
        public ListWrapper<Point2D> Centroids
        {
            get
            {
                ArrayFromC tmp = new ArrayFromC(0);
                DrawingData_getCentroidsEPAViewContainer(ref tmp, _sharedPtr);
                // Each read of Centroids builds a new list and a new container handle copy, so
                // repeated access in a loop repeats the native fetch.
                return ArrayFromCSpecialization.DataAsListStructPtr(tmp, delegate(IntPtr intptr){return new Point2D(intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyEPAViewContainer,DrawingData_addCentroidsEPAViewContainer,DrawingData_clearCentroidsEPAViewContainer,DrawingData_insertCentroidsEPAViewContainer,DrawingData_removeCentroidsEPAViewContainer,DrawingData_removeAtCentroidsEPAViewContainer);
            }
            set
            {
	            ArrayFromC tmp = new ArrayFromC(0);
                // Every Point2D in the assigned list contributes its SharedPtr; the setter does
                // not check for null elements.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref tmp, value,delegate(Point2D structPtr){return structPtr.SharedPtr;});
                DrawingData_setCentroidsEPAViewContainer(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        public void ResizeCentroids(int newSize)
        {
            // Forwards directly to the native resize for Centroids, with no managed bookkeeping.
            DrawingData_resizeCentroidsEPAViewContainer(_sharedPtr, newSize);
        }

        public ListWrapper<CircleList> Circles
        {
            get
            {
                ArrayFromC tmp = new ArrayFromC(0);
                DrawingData_getCirclesEPAViewContainer(ref tmp, _sharedPtr);
                // Same wrapping as the other getters, producing CircleList elements bound to the
                // Circles native functions.
                return ArrayFromCSpecialization.DataAsListStructPtr(tmp, delegate(IntPtr intptr){return new CircleList(intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyEPAViewContainer,DrawingData_addCirclesEPAViewContainer,DrawingData_clearCirclesEPAViewContainer,DrawingData_insertCirclesEPAViewContainer,DrawingData_removeCirclesEPAViewContainer,DrawingData_removeAtCirclesEPAViewContainer);
            }
            set
            {
	            ArrayFromC tmp = new ArrayFromC(0);
                // The array is built from CircleList handles and released after the native set
                // returns.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref tmp, value,delegate(CircleList structPtr){return structPtr.SharedPtr;});
                DrawingData_setCirclesEPAViewContainer(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        public void ResizeCircles(int newSize)
        {
            // Like the other Resize methods, this acts on the native collection only, so lists
            // obtained earlier are not refreshed by this call.
            DrawingData_resizeCirclesEPAViewContainer(_sharedPtr, newSize);
        }


        #endregion
        #endregion // API
    }
}
