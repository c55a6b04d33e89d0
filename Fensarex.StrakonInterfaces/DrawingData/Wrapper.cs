/*
 * Wraps three native drawing records (a line, a circle with centre, start and end angle and
 * radius, and a vertex record) as managed classes. Each class holds only a native handle and
 * forwards every property read and write through P/Invoke. A wrapper gets its handle either from
 * the native make function in its parameterless constructor or from a pointer the caller supplies.
 * Its finalizer releases that handle through the native destroy function. Nested points and
 * attributes come back as fresh wrappers around returned handles, and strings cross the boundary
 * in ArrayFromC buffers. Copies come from native clone and copy functions, and equality compares
 * property values read back from native memory.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Fensarex.StrakonInterfaces.Geometry2D;
    using Fensarex.StrakonInterfaces.Core;

    /// <summary>
    /// Managed face of a native line record: all state lives behind _sharedPtr, so every property
    /// access is a native call and nothing is cached on the managed side.
    /// </summary>
    [Serializable]
    public class Line : System.IEquatable<Line>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native object; IntPtr.Zero means the wrapper is empty or already
        /// finalized, and every method that would touch native memory for an empty handle checks
        /// for that first.
        /// </summary>
        protected IntPtr _sharedPtr;
        #region P/Invoke
        /// <summary>
        /// Entry points of the native library; each takes the handle as its first or only pointer
        /// argument, and the make, copy and clone entries return a new handle that the receiving
        /// wrapper then owns.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeLine ();
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCopyLine (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCloneLine (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeEmptySharedPtrLine ();
        /// <summary>
        /// The managed bool return uses the default marshaling, which reads a 4-byte Win32 BOOL
        /// rather than a 1-byte C++ bool.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static bool DrawingData_isEmptySharedPtrLine (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_destroyLine (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getPoint1Line", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_getPoint1Line (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setPoint1Line", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setPoint1Line (IntPtr ptr, IntPtr Point1);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getPoint2Line", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_getPoint2Line (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setPoint2Line", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setPoint2Line (IntPtr ptr, IntPtr Point2);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getAttribLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_getAttribLine (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setAttribLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setAttribLine (IntPtr ptr, IntPtr Attrib);
        /// <summary>
        /// The string getter returns through a ref ArrayFromC that the native side fills, instead
        /// of through a return value.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getIdLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_getIdLine (ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setIdLine", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setIdLine (IntPtr ptr, ArrayFromC Id);
        #endregion
        /// <summary>
        /// Compares the two lines field by field and stops at the first difference: for each
        /// reference property, differing null-ness fails first, then two non-null values must be
        /// equal by their own Equals. For example, if this Point1 is null and the other's is set,
        /// the method returns false before Point2 is read. Each property read creates a new
        /// wrapper, so reference equality would never match here.
        /// </summary>
        public bool Equals(Line other)
        {

            if ((this.Point1 == null) != (other.Point1 == null))
                return false;
            if (this.Point1 != null && other.Point1 != null && !this.Point1.Equals(other.Point1))
                return false;
            if ((this.Point2 == null) != (other.Point2 == null))
                return false;
            if (this.Point2 != null && other.Point2 != null && !this.Point2.Equals(other.Point2))
                return false;
            if ((this.Attrib == null) != (other.Attrib == null))
                return false;
            if (this.Attrib != null && other.Attrib != null && !this.Attrib.Equals(other.Attrib))
                return false;
            // Id is a string, so this is an ordinal value comparison of the two native
            // identifiers.
            if (!this.Id.Equals(other.Id))
                return false;
            return true;
        }
        /*! Creates a clone (deep copy) of this instance. */
        public Line MakeClone ()
        {
            // An empty wrapper has nothing native to clone, so null is returned rather than a
            // wrapper around a zero handle.
            if (this._sharedPtr == IntPtr.Zero) // empty
                return null;
            // The native clone call yields a new, independent handle, and the new Line takes
            // ownership of it, so its finalizer destroys the clone separately from this instance.
            return new Line(DrawingData_makeCloneLine(this._sharedPtr));
        }
        /*! Protect member from being called, because the deep copy behaviour of the presented memberwise clone was not matching what programmer might have expected. */
        private System.Object MemberwiseClone ()
        {
            // Declared private with the same name, this method hides Object.MemberwiseClone inside
            // the class; a bitwise copy would duplicate the handle and let two finalizers destroy
            // the same native object.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point that routes to MakeClone, so it also returns null for an empty
        /// wrapper.
        /// </summary>
        public System.Object Clone ()
        {
            return MakeClone();
        }
        /// <summary>
        /// Returns a fresh native handle that holds no object, for callers that must pass an empty
        /// value to native code; no managed wrapper takes ownership of it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr ()
        {
            return DrawingData_makeEmptySharedPtrLine ();
        }
        #region Constant and default behaviour
        /*! Default, non destroyed constructor */
        public Line (
			)
        {
            // The native object is created before the reflection step, so any default hook found
            // below can already set properties on it.
            this._sharedPtr = DrawingData_makeLine();
            // GetType() gives the runtime type, so a public parameterless DefaultLine declared on
            // a derived or partial class is found too; when none exists the lookup returns null
            // and the constructor leaves the native defaults untouched.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultLine");
            if (mi != null) {
                // Invoke with a null argument array suits only a parameterless method; a
                // DefaultLine with parameters would make this call throw.
                mi.Invoke(this, null);
            }
            
        }
        #endregion
        /*! Creates this instance from given shared ptr which is known by the calling (native code) entity. That means the ptr must identify a valid instance in native code. */
        public Line (IntPtr psharedptr)
        {
            // The wrapper takes ownership of the given handle and destroys it when finalized, so
            // each handle must be handed to only one wrapper.
            this._sharedPtr = psharedptr;
        }
        /*! Creates a shared ptr (type struct shared_ptr in VC80, layout for native array type must be compatible) which is owned by the calling (native code) entity, therefore it may not be destroyed! */
        public IntPtr CreateNonOwnedSharedPtr ()
        {
            // Asks native code for another handle to the same object rather than a deep copy
            // (compare MakeClone); an empty wrapper yields IntPtr.Zero instead.
            if (this._sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyLine(this._sharedPtr);
            return IntPtr.Zero;
        }
        // static method, cause instance methods may not be called by caller if the shared ptr is zero, which is what shared_ptr.reset() does in contrast to DestroySharedPtr ()
        public static bool IsEmptySharedPtr (IntPtr psharedptr)
        {
            // A zero pointer counts as empty without a native call; any other pointer is checked
            // by native code, which can report a non-zero handle as empty too.
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrLine(psharedptr);
        }
        public static void DestroySharedPtr (IntPtr psharedptr)
        {
            // A zero pointer is ignored, so this can be called on a result of
            // CreateNonOwnedSharedPtr even when that result is IntPtr.Zero.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyLine(psharedptr);
        }
        /*! Destructor to delete memory data owned by the associated shared ptr. */
        ~Line ()
        {
            // The lock serialises the check and reset on this instance, so the destroy call runs
            // at most once for it.
            lock(this)
            {
                if (this._sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyLine(this._sharedPtr);
                    // Clearing the field after destroying means any later pass sees an empty
                    // wrapper and skips the native call.
                    this._sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Exposes the raw handle to property setters of other wrappers, which pass it to native
        /// code; the handle stays owned by this wrapper.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        #region Wrapper properties
        /// <summary>
        /// First end point; the getter returns a new Point2D wrapper around the handle native code
        /// hands back, so two reads give distinct objects that compare equal only through Equals.
        /// </summary>
        public global::Fensarex.StrakonInterfaces.Geometry2D.Point2D Point1
        {
            get
            { var retVal = DrawingData_getPoint1Line(_sharedPtr);
                // A zero handle from native code means the end point is unset, and it is surfaced
                // as null.
                if (retVal == IntPtr.Zero)
                    return null;
                return new global::Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
            }
            set
            {
                // A null value is passed to native code as a zero handle to clear the end point.
                if (value == null) {
                    DrawingData_setPoint1Line(this._sharedPtr, IntPtr.Zero);
                    return;
                }
                DrawingData_setPoint1Line(this._sharedPtr, value.SharedPtr);
            }
        }
        

        /// <summary>
        /// Second end point, read and written the same way as Point1: zero maps to null on read,
        /// and null maps to zero on write.
        /// </summary>
        public global::Fensarex.StrakonInterfaces.Geometry2D.Point2D Point2
        {
            get
            { var retVal = DrawingData_getPoint2Line(_sharedPtr);
                if (retVal == IntPtr.Zero)
                    return null;
                return new global::Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
            }
            set
            {
                if (value == null) {
                    DrawingData_setPoint2Line(this._sharedPtr, IntPtr.Zero);
                    return;
                }
                DrawingData_setPoint2Line(this._sharedPtr, value.SharedPtr);
            }
        }
        

        /// <summary>
        /// Line attribute record wrapped as LineAttrib; null and zero handles map to each other in
        /// both directions, as with the points.
        /// </summary>
        public global::Fensarex.StrakonInterfaces.DrawingData.LineAttrib Attrib
        {
            get
            { var retVal = DrawingData_getAttribLine(_sharedPtr);
                if (retVal == IntPtr.Zero)
                    return null;
                return new global::Fensarex.StrakonInterfaces.DrawingData.LineAttrib(retVal);
            }
            set
            {
                if (value == null) {
                    DrawingData_setAttribLine(this._sharedPtr, IntPtr.Zero);
                    return;
                }
                DrawingData_setAttribLine(this._sharedPtr, value.SharedPtr);
            }
        }
        

        /// <summary>
        /// Identifier string stored natively; each read goes through a temporary ArrayFromC that
        /// native code fills.
        /// </summary>
        public string Id
        {
            get
            { ArrayFromC retVal = new ArrayFromC(0); DrawingData_getIdLine(/*out*/ ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Id);
            }
            set
            {
                // The string is copied into a temporary ArrayFromC, passed by value to native
                // code, and disposed right after the call, so the buffer exists only for that
                // call.
                ArrayFromC ArrayFromC_1 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref ArrayFromC_1, value); DrawingData_setIdLine(this._sharedPtr, ArrayFromC_1); ArrayFromC_1.Dispose();
            }
        }
        

        #endregion
    }
} // end namespace Fensarex.StrakonInterfaces.DrawingData
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Fensarex.StrakonInterfaces.Geometry2D;
    using Fensarex.StrakonInterfaces.Core;

    /// <summary>
    /// Managed face of a native circle record with a centre, two angles, a radius, an attribute and
    /// an identifier, handled with the same ownership rules as Line.
    /// </summary>
    [Serializable]
    public class Circle : System.IEquatable<Circle>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle; IntPtr.Zero marks an empty or finalized wrapper, and the clone, copy and
        /// finalizer paths check it before calling native code.
        /// </summary>
        protected IntPtr _sharedPtr;
        #region P/Invoke
        /// <summary>
        /// Native entry points for the circle; the double getters and setters pass values directly,
        /// without a wrapper or buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCircle ();
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCopyCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCloneCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeEmptySharedPtrCircle ();
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static bool DrawingData_isEmptySharedPtrCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_destroyCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getCenterCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_getCenterCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setCenterCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setCenterCircle (IntPtr ptr, IntPtr Center);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getStartAngleCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static double DrawingData_getStartAngleCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setStartAngleCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setStartAngleCircle (IntPtr ptr, double StartAngle);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getEndAngleCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static double DrawingData_getEndAngleCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setEndAngleCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setEndAngleCircle (IntPtr ptr, double EndAngle);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getRadiusCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static double DrawingData_getRadiusCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setRadiusCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setRadiusCircle (IntPtr ptr, double Radius);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getAttribCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_getAttribCircle (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setAttribCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setAttribCircle (IntPtr ptr, IntPtr Attrib);
        /// <summary>
        /// As with Line, the identifier getter returns its string through a ref ArrayFromC filled
        /// by native code.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getIdCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_getIdCircle (ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setIdCircle", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setIdCircle (IntPtr ptr, ArrayFromC Id);
        #endregion
        /// <summary>
        /// Stops at the first difference. Centre and Attrib are checked for null-ness and then by
        /// value. The three doubles use double.Equals, under which NaN equals NaN and 0.0 equals
        /// -0.0, and the identifiers are compared as strings. For example, two circles that differ
        /// only in Radius 2.0 against 2.5 fail at the Radius check.
        /// </summary>
        public bool Equals(Circle other)
        {

            if ((this.Center == null) != (other.Center == null))
                return false;
            if (this.Center != null && other.Center != null && !this.Center.Equals(other.Center))
                return false;
            if (!this.StartAngle.Equals(other.StartAngle))
                return false;
            if (!this.EndAngle.Equals(other.EndAngle))
                return false;
            if (!this.Radius.Equals(other.Radius))
                return false;
            if ((this.Attrib == null) != (other.Attrib == null))
                return false;
            if (this.Attrib != null && other.Attrib != null && !this.Attrib.Equals(other.Attrib))
                return false;
            if (!this.Id.Equals(other.Id))
                return false;
            return true;
        }
        /*! Creates a clone (deep copy) of this instance. */
        public Circle MakeClone ()
        {
            // An empty wrapper yields null rather than a wrapper around a zero handle.
            if (this._sharedPtr == IntPtr.Zero) // empty
                return null;
            // The cloned handle belongs to the new Circle, whose finalizer destroys it
            // independently of this one.
            return new Circle(DrawingData_makeCloneCircle(this._sharedPtr));
        }
        /*! Protect member from being called, because the deep copy behaviour of the presented memberwise clone was not matching what programmer might have expected. */
        private System.Object MemberwiseClone ()
        {
            // Hides Object.MemberwiseClone so that the handle is never duplicated bitwise into a
            // second owning wrapper.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public System.Object Clone ()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr ()
        {
            // Produces a native handle that refers to no object; it is returned raw and not owned
            // by any wrapper.
            return DrawingData_makeEmptySharedPtrCircle ();
        }
        #region Constant and default behaviour
        /*! Default, non destroyed constructor */
        public Circle (
			)
        {
            this._sharedPtr = DrawingData_makeCircle();
            // Looks up an optional public parameterless DefaultCircle on the runtime type and runs
            // it after the native object exists; no such method means no extra initialisation.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultCircle");
            if (mi != null) {
                mi.Invoke(this, null);
            }
            
        }
        #endregion
        /*! Creates this instance from given shared ptr which is known by the calling (native code) entity. That means the ptr must identify a valid instance in native code. */
        public Circle (IntPtr psharedptr)
        {
            // Takes ownership of the given handle; the finalizer destroys it, so two wrappers over
            // one handle would both try to release it.
            this._sharedPtr = psharedptr;
        }
        /*! Creates a shared ptr (type struct shared_ptr in VC80, layout for native array type must be compatible) which is owned by the calling (native code) entity, therefore it may not be destroyed! */
        public IntPtr CreateNonOwnedSharedPtr ()
        {
            // Returns an additional native handle to the same circle, or IntPtr.Zero when this
            // wrapper is empty.
            if (this._sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyCircle(this._sharedPtr);
            return IntPtr.Zero;
        }
        // static method, cause instance methods may not be called by caller if the shared ptr is zero, which is what shared_ptr.reset() does in contrast to DestroySharedPtr ()
        public static bool IsEmptySharedPtr (IntPtr psharedptr)
        {
            // Zero short-circuits to true; otherwise native code decides whether the handle refers
            // to an object.
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrCircle(psharedptr);
        }
        public static void DestroySharedPtr (IntPtr psharedptr)
        {
            // Zero pointers are skipped, so the call is harmless on an empty result.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyCircle(psharedptr);
        }
        /*! Destructor to delete memory data owned by the associated shared ptr. */
        ~Circle ()
        {
            // Check, destroy and reset run under one lock, so the native destroy call is made at
            // most once per instance.
            lock(this)
            {
                if (this._sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyCircle(this._sharedPtr);
                    this._sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Raw handle for passing this circle into other native setters; ownership stays here.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        #region Wrapper properties
        /// <summary>
        /// Centre point; each read wraps the returned handle in a new Point2D, and zero reads as
        /// null.
        /// </summary>
        public global::Fensarex.StrakonInterfaces.Geometry2D.Point2D Center
        {
            get
            { var retVal = DrawingData_getCenterCircle(_sharedPtr);
                if (retVal == IntPtr.Zero)
                    return null;
                return new global::Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
            }
            set
            {
                // Null clears the centre by sending a zero handle to native code.
                if (value == null) {
                    DrawingData_setCenterCircle(this._sharedPtr, IntPtr.Zero);
                    return;
                }
                DrawingData_setCenterCircle(this._sharedPtr, value.SharedPtr);
            }
        }
        

        /// <summary>
        /// Start angle stored natively as a double; the value is passed through unchanged, with no
        /// range check or unit conversion here.
        /// </summary>
        public double StartAngle
        {
            get
            {  return DrawingData_getStartAngleCircle(_sharedPtr); }
            set
            {  DrawingData_setStartAngleCircle(this._sharedPtr, value); }
        }

        /// <summary>
        /// End angle, a plain double pass-through like StartAngle.
        /// </summary>
        public double EndAngle
        {
            get
            {  return DrawingData_getEndAngleCircle(_sharedPtr); }
            set
            {  DrawingData_setEndAngleCircle(this._sharedPtr, value); }
        }

        /// <summary>
        /// Radius, a plain double pass-through; negative or zero values are not rejected on the
        /// managed side.
        /// </summary>
        public double Radius
        {
            get
            {  return DrawingData_getRadiusCircle(_sharedPtr); }
            set
            {  DrawingData_setRadiusCircle(this._sharedPtr, value); }
        }

        /// <summary>
        /// Line attribute of the circle; zero and null map to each other as for Center.
        /// </summary>
        public global::Fensarex.StrakonInterfaces.DrawingData.LineAttrib Attrib
        {
            get
            { var retVal = DrawingData_getAttribCircle(_sharedPtr);
                if (retVal == IntPtr.Zero)
                    return null;
                return new global::Fensarex.StrakonInterfaces.DrawingData.LineAttrib(retVal);
            }
            set
            {
                if (value == null) {
                    DrawingData_setAttribCircle(this._sharedPtr, IntPtr.Zero);
                    return;
                }
                DrawingData_setAttribCircle(this._sharedPtr, value.SharedPtr);
            }
        }
        

        /// <summary>
        /// Circle identifier, marshalled through a temporary ArrayFromC in both directions.
        /// </summary>
        public string Id
        {
            get
            { ArrayFromC retVal = new ArrayFromC(0); DrawingData_getIdCircle(/*out*/ ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Id);
            }
            set
            {
                // The temporary buffer built from the string is disposed as soon as the native
                // setter returns.
                ArrayFromC ArrayFromC_1 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref ArrayFromC_1, value); DrawingData_setIdCircle(this._sharedPtr, ArrayFromC_1); ArrayFromC_1.Dispose();
            }
        }
        

        #endregion
    }
} // end namespace Fensarex.StrakonInterfaces.DrawingData
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Fensarex.StrakonInterfaces.Geometry2D;
    using Fensarex.StrakonInterfaces.Core;

    /// <summary>
    /// Vertex record that derives from Core.Object and inherits its _sharedPtr field. Members
    /// declared with new hide the base members of the same name, so calls through a Core.Object
    /// reference reach the base versions instead.
    /// </summary>
    [Serializable]
    public class VertexInfo : global::Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<VertexInfo>, IHasSharedPtr, ICloneable
    {
        #region P/Invoke
        /// <summary>
        /// Native entry points for the vertex record; CoordId and Type travel as int and Z as
        /// double, while VertexId uses an ArrayFromC buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeVertexInfo ();
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCopyVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeCloneVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_makeEmptySharedPtrVertexInfo ();
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static bool DrawingData_isEmptySharedPtrVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_destroyVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getCoordIdVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static int DrawingData_getCoordIdVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setCoordIdVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setCoordIdVertexInfo (IntPtr ptr, int CoordId);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getPointVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static IntPtr DrawingData_getPointVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setPointVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setPointVertexInfo (IntPtr ptr, IntPtr Point);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getVertexIdVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_getVertexIdVertexInfo (ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setVertexIdVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setVertexIdVertexInfo (IntPtr ptr, ArrayFromC VertexId);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getZVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static double DrawingData_getZVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setZVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setZVertexInfo (IntPtr ptr, double Z);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getTypeVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static int DrawingData_getTypeVertexInfo (IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setTypeVertexInfo", CharSet=System.Runtime.InteropServices.CharSet.Unicode )] extern private static void DrawingData_setTypeVertexInfo (IntPtr ptr, int Type);
        #endregion
        /// <summary>
        /// Compares the five vertex properties in order and returns false at the first mismatch.
        /// Point is checked for null-ness first and then by value. Z uses double.Equals, so two NaN
        /// values count as equal. For example, two vertices that differ only in Type 1 against 2
        /// pass every earlier check and then fail at the last one.
        /// </summary>
        public bool Equals(VertexInfo other)
        {

            if (!this.CoordId.Equals(other.CoordId))
                return false;
            if ((this.Point == null) != (other.Point == null))
                return false;
            if (this.Point != null && other.Point != null && !this.Point.Equals(other.Point))
                return false;
            if (!this.VertexId.Equals(other.VertexId))
                return false;
            if (!this.Z.Equals(other.Z))
                return false;
            if (!this.Type.Equals(other.Type))
                return false;
            return true;
        }
        /*! Creates a clone (deep copy) of this instance. */
        public new VertexInfo MakeClone ()
        {
            // An empty wrapper gives null instead of cloning a zero handle.
            if (this._sharedPtr == IntPtr.Zero) // empty
                return null;
            // The native clone becomes the sole handle of the new VertexInfo and is destroyed by
            // that object's finalizer.
            return new VertexInfo(DrawingData_makeCloneVertexInfo(this._sharedPtr));
        }
        /*! Protect member from being called, because the deep copy behaviour of the presented memberwise clone was not matching what programmer might have expected. */
        private System.Object MemberwiseClone ()
        {
            // Hides the inherited MemberwiseClone so the handle cannot be copied bitwise into a
            // second owner.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// Declared new, so this replaces the inherited Clone only when called through a VertexInfo
        /// reference.
        /// </summary>
        public new System.Object Clone ()
        {
            return MakeClone();
        }
        public static new IntPtr CreateNonOwnedEmptySharedPtr ()
        {
            // Returns an empty native vertex handle that no wrapper owns.
            return DrawingData_makeEmptySharedPtrVertexInfo ();
        }
        #region Constant and default behaviour
        /*! Default, non destroyed constructor */
        public VertexInfo (
			)
        {
            // Stores the new native vertex in the field inherited from Core.Object before any
            // default hook runs.
            this._sharedPtr = DrawingData_makeVertexInfo();
            // Two optional hooks run in order, DefaultObject first and then DefaultVertexInfo, so
            // vertex-specific defaults can override values set for the base part; either may be
            // absent.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultObject");
            if (mi != null) {
                mi.Invoke(this, null);
            }
            
            mi = this.GetType().GetMethod("DefaultVertexInfo");
            if (mi != null) {
                mi.Invoke(this, null);
            }
            
        }
        #endregion
        /*! Creates this instance from given shared ptr which is known by the calling (native code) entity. That means the ptr must identify a valid instance in native code. */
        public VertexInfo (IntPtr psharedptr)
        {
            // Takes ownership of the given handle, which the finalizer below destroys with the
            // vertex-specific destroy function.
            this._sharedPtr = psharedptr;
        }
        /*! Creates a shared ptr (type struct shared_ptr in VC80, layout for native array type must be compatible) which is owned by the calling (native code) entity, therefore it may not be destroyed! */
        public new IntPtr CreateNonOwnedSharedPtr ()
        {
            // Returns another native handle to the same vertex, or IntPtr.Zero for an empty
            // wrapper.
            if (this._sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyVertexInfo(this._sharedPtr);
            return IntPtr.Zero;
        }
        // static method, cause instance methods may not be called by caller if the shared ptr is zero, which is what shared_ptr.reset() does in contrast to DestroySharedPtr ()
        public new static bool IsEmptySharedPtr (IntPtr psharedptr)
        {
            // Zero is empty without a native call; otherwise the vertex-specific native check
            // decides.
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrVertexInfo(psharedptr);
        }
        public new static void DestroySharedPtr (IntPtr psharedptr)
        {
            // Zero pointers are ignored; any other pointer is released with the vertex destroy
            // function.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyVertexInfo(psharedptr);
        }
        /*! Destructor to delete memory data owned by the associated shared ptr. */
        ~VertexInfo ()
        {
            // Resets the inherited field under the lock after destroying, so a later pass sees an
            // empty wrapper and makes no second native call.
            lock(this)
            {
                if (this._sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyVertexInfo(this._sharedPtr);
                    this._sharedPtr = IntPtr.Zero;
                }
            }
        }
        #region Wrapper properties
        /// <summary>
        /// Coordinate identifier stored natively as an int and passed through unchanged.
        /// </summary>
        public int CoordId
        {
            get
            {  return DrawingData_getCoordIdVertexInfo(_sharedPtr); }
            set
            {  DrawingData_setCoordIdVertexInfo(this._sharedPtr, value); }
        }

        /// <summary>
        /// Vertex position; each read wraps the returned handle in a new Point2D, with zero read as
        /// null.
        /// </summary>
        public global::Fensarex.StrakonInterfaces.Geometry2D.Point2D Point
        {
            get
            { var retVal = DrawingData_getPointVertexInfo(_sharedPtr);
                if (retVal == IntPtr.Zero)
                    return null;
                return new global::Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
            }
            set
            {
                // Null is written as a zero handle, which clears the point in native memory.
                if (value == null) {
                    DrawingData_setPointVertexInfo(this._sharedPtr, IntPtr.Zero);
                    return;
                }
                DrawingData_setPointVertexInfo(this._sharedPtr, value.SharedPtr);
            }
        }
        

        /// <summary>
        /// Vertex identifier string, read and written through a temporary ArrayFromC buffer.
        /// </summary>
        public string VertexId
        {
            get
            { ArrayFromC retVal = new ArrayFromC(0); DrawingData_getVertexIdVertexInfo(/*out*/ ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => VertexId);
            }
            set
            {
                // The buffer is filled from the string, handed to native code by value, and
                // disposed immediately afterwards.
                ArrayFromC ArrayFromC_1 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref ArrayFromC_1, value); DrawingData_setVertexIdVertexInfo(this._sharedPtr, ArrayFromC_1); ArrayFromC_1.Dispose();
            }
        }
        

        /// <summary>
        /// Z value stored natively as a double, separate from the two-dimensional Point.
        /// </summary>
        public double Z
        {
            get
            {  return DrawingData_getZVertexInfo(_sharedPtr); }
            set
            {  DrawingData_setZVertexInfo(this._sharedPtr, value); }
        }

        /// <summary>
        /// Vertex type as a raw int; the managed side applies no enumeration or range check.
        /// </summary>
        public int Type
        {
            get
            {  return DrawingData_getTypeVertexInfo(_sharedPtr); }
            set
            {  DrawingData_setTypeVertexInfo(this._sharedPtr, value); }
        }

        #endregion
    }
} // end namespace Fensarex.StrakonInterfaces.DrawingData
