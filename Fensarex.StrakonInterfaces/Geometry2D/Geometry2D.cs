/*
 * Wraps three native 2D geometry types as managed classes: a circular arc (Circle2D), a loop of
 * curve segments (CurveLoop2D) and a polygon made of loops (CurvePolygon2D). Each holds one
 * handle, _sharedPtr, into dkse-x64.dll and forwards its data property reads and writes to
 * exported functions. Every class has the same lifecycle: the parameterless constructor asks the
 * library for a new object, the IntPtr constructor adopts an existing handle, and the finalizer
 * destroys the held handle and zeroes it. Containment runs downward, with a polygon listing loops
 * and a loop listing segments, and each list is rebuilt from a native array on every read.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Geometry2D {
    [Serializable]
    public class Circle2D : CurveSegment2D, System.IEquatable<Circle2D>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Compares only the four Circle2D properties, and each one is read from native memory on
        /// both sides. other is dereferenced directly, so it must not be null. Doubles are compared
        /// with double.Equals, which has no tolerance: 0.1 + 0.2 and 0.3 differ. It treats two NaN
        /// values as equal.
        /// </summary>
        public bool Equals(Circle2D other) 
        {
            // Two null centers count as equal; exactly one null center makes the circles differ.
            if((Center == null) != (other.Center == null)) return false;
            // Each Center read builds a fresh Point2D wrapper, so this relies on Point2D.Equals
            // rather than on reference identity.
            if((Center != null) && (other.Center != null) && (!Center.Equals(other.Center))) return false;
            if(!StartAngle.Equals(other.StartAngle)) return false;
            if(!EndAngle.Equals(other.EndAngle)) return false;
            if(!Radius.Equals(other.Radius)) return false;
            return true;
        }

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCircle2D();

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCopyCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCloneCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeEmptySharedPtrCircle2D();

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool Geometry2D_isEmptySharedPtrCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_destroyCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_getCenterCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_setCenterCircle2D(System.IntPtr ptr,System.IntPtr Center);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double Geometry2D_getStartAngleCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_setStartAngleCircle2D(System.IntPtr ptr,double StartAngle);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double Geometry2D_getEndAngleCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_setEndAngleCircle2D(System.IntPtr ptr,double EndAngle);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double Geometry2D_getRadiusCircle2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_setRadiusCircle2D(System.IntPtr ptr,double Radius);

        public Circle2D MakeClone() 
        {
            // A wrapper whose handle was already zeroed, for example by the finalizer, yields null
            // rather than passing a zero handle to the library.
            if(_sharedPtr == System.IntPtr.Zero) return null;
            // The native clone returns a new handle that the new wrapper adopts, so the clone's
            // finalizer releases it independently of this object.
            return new Circle2D(Geometry2D_makeCloneCircle2D(_sharedPtr));
        }

        /// <summary>
        /// Hides object.MemberwiseClone inside this class. A field-by-field copy would share
        /// _sharedPtr, and both finalizers would then pass the same handle to destroy.
        /// </summary>
        private object MemberwiseClone() 
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone() 
        {
            // Can return null, because MakeClone returns null when the handle is zero.
            return MakeClone();
        }

        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // No wrapper holds the returned handle, so the caller is responsible for releasing it,
            // for example through DestroySharedPtr.
            return Geometry2D_makeEmptySharedPtrCircle2D();
        }

        public Circle2D()
        {
            // The native object must exist before the reflective calls below, because any Default
            // method they run would read or write through _sharedPtr.
            _sharedPtr = Geometry2D_makeCircle2D();
            // non-constructed base members could've been added indirectly
            var func = this.GetType().GetMethod("DefaultCurveSegment2D");
            // Invoke receives null arguments, so a matching method must take no parameters.
            // GetMethod by name alone throws AmbiguousMatchException if the name is overloaded.
            if(func != null) func.Invoke(this, null);
            var func2 = this.GetType().GetMethod("DefaultCircle2D");
            if(func2 != null) func2.Invoke(this, null);
        }

        // Construct from dllptr
        public Circle2D(System.IntPtr psharedptr)
        {
            // Adopts the handle without copying it, and the finalizer later destroys it. A handle
            // already owned by another wrapper would therefore be destroyed twice.
            _sharedPtr = psharedptr;
        }

        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns a second handle from the native copy function, which is separate from the
            // clone MakeClone uses. This wrapper keeps no record of it, so whoever receives it
            // must release it.
            if (_sharedPtr != System.IntPtr.Zero)
                return Geometry2D_makeCopyCircle2D(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is reported as empty without calling into the library.
            if (psharedptr == System.IntPtr.Zero) return true;
            return Geometry2D_isEmptySharedPtrCircle2D(psharedptr);
        }

        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is ignored, so passing a handle that has already been cleared does nothing.
            if (psharedptr != System.IntPtr.Zero) Geometry2D_destroyCircle2D(psharedptr);
        }

        ~Circle2D() {
            // Locking and then zeroing the field after destroying it ensures that a second pass
            // through this block cannot destroy the same handle again.
            lock(this) {
            if(_sharedPtr != System.IntPtr.Zero) {
                Geometry2D_destroyCircle2D(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
            }
            }
        }

        public Point2D Center 
        { 
            get 
            { 
                // A zero return means the native circle has no center. Otherwise the handle is
                // wrapped in a new Point2D, which takes ownership of it.
                System.IntPtr retVal_Center = Geometry2D_getCenterCircle2D(_sharedPtr);
                if(retVal_Center == System.IntPtr.Zero) return null;
                else return new Point2D(retVal_Center);
            } 
            set 
            {
                // A null value clears the native center by passing a zero handle. A non-null value
                // passes the point's handle, and the Point2D wrapper keeps ownership of it.
                if(value == null) Geometry2D_setCenterCircle2D(_sharedPtr, System.IntPtr.Zero);
                else Geometry2D_setCenterCircle2D(_sharedPtr, value.SharedPtr);
            } 
        }
        public double StartAngle 
        { 
            get 
            { 
                // Read from the library on each access, so two reads can differ if native code
                // changes the circle in between.
                return Geometry2D_getStartAngleCircle2D(_sharedPtr);
            } 
            set 
            {
                // The value is passed through unchecked; no range or ordering against EndAngle is
                // enforced on this side.
                Geometry2D_setStartAngleCircle2D(_sharedPtr, value);
            } 
        }
        public double EndAngle 
        { 
            get 
            { 
                return Geometry2D_getEndAngleCircle2D(_sharedPtr);
            } 
            set 
            {
                // Like StartAngle, this is stored as given; nothing here keeps EndAngle relative
                // to StartAngle.
                Geometry2D_setEndAngleCircle2D(_sharedPtr, value);
            } 
        }
        public double Radius 
        { 
            get 
            { 
                return Geometry2D_getRadiusCircle2D(_sharedPtr);
            } 
            set 
            {
                // No sign or zero check is made here; a negative or zero radius reaches the
                // library unchanged.
                Geometry2D_setRadiusCircle2D(_sharedPtr, value);
            } 
        }
    }

    [Serializable]
    public class CurveLoop2D: System.IEquatable<CurveLoop2D>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Zero means no native object is held; MakeClone and CreateNonOwnedSharedPtr test for this
        /// before calling the library.
        /// </summary>
        protected IntPtr _sharedPtr; 
        /// <summary>
        /// Reads CurveLoop2d on both sides, so each comparison builds two new list wrappers and a
        /// native copy handle for each. The result depends on ListWrapper's Equals. other must not
        /// be null.
        /// </summary>
        public bool Equals(CurveLoop2D other) 
        {
            if(!CurveLoop2d.Equals(other.CurveLoop2d)) return false;
            return true;
        }

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCurveLoop2D();

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCopyCurveLoop2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCloneCurveLoop2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeEmptySharedPtrCurveLoop2D();

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool Geometry2D_isEmptySharedPtrCurveLoop2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_destroyCurveLoop2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_resizeCurveLoop2dCurveLoop2D(System.IntPtr ptr,int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_addCurveLoop2dCurveLoop2D(System.IntPtr ptr, System.IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_clearCurveLoop2dCurveLoop2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_insertCurveLoop2dCurveLoop2D(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool Geometry2D_removeCurveLoop2dCurveLoop2D(System.IntPtr ptr, System.IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_removeAtCurveLoop2dCurveLoop2D(System.IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_getCurveLoop2dCurveLoop2D(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_setCurveLoop2dCurveLoop2D(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC CurveLoop2d);

        public CurveLoop2D MakeClone() 
        {
            // Same rule as Circle2D.MakeClone: a zeroed handle yields null, and otherwise the new
            // wrapper owns the native clone.
            if(_sharedPtr == System.IntPtr.Zero) return null;
            return new CurveLoop2D(Geometry2D_makeCloneCurveLoop2D(_sharedPtr));
        }

        private object MemberwiseClone() 
        {
            // Blocks the inherited shallow copy, which would leave two wrappers destroying one
            // handle.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone() 
        {
            return MakeClone();
        }

        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return Geometry2D_makeEmptySharedPtrCurveLoop2D();
        }

        public CurveLoop2D()
        {
            // The native loop is created before the optional DefaultCurveLoop2D hook runs, so the
            // hook can populate it.
            _sharedPtr = Geometry2D_makeCurveLoop2D();
            // non-constructed base members could've been added indirectly
            var func = this.GetType().GetMethod("DefaultCurveLoop2D");
            if(func != null) func.Invoke(this, null);
        }

        // Construct from dllptr
        public CurveLoop2D(System.IntPtr psharedptr)
        {
            // Takes ownership of psharedptr; this wrapper's finalizer will destroy it.
            _sharedPtr = psharedptr;
        }

        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            // Each call returns a fresh handle that is not tracked by this wrapper.
            if (_sharedPtr != System.IntPtr.Zero)
                return Geometry2D_makeCopyCurveLoop2D(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero) return true;
            return Geometry2D_isEmptySharedPtrCurveLoop2D(psharedptr);
        }

        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Skips zero handles so that cleanup code can call this unconditionally.
            if (psharedptr != System.IntPtr.Zero) Geometry2D_destroyCurveLoop2D(psharedptr);
        }

        ~CurveLoop2D() {
            // Zeroing under the lock keeps the destroy call from running twice on the same handle.
            lock(this) {
            if(_sharedPtr != System.IntPtr.Zero) {
                Geometry2D_destroyCurveLoop2D(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
            }
            }
        }

        public System.IntPtr SharedPtr 
        { 
            get 
            { 
                // Exposes the handle without transferring ownership. A caller that wraps it with
                // the IntPtr constructor would create a second owner.
                return _sharedPtr;
            } 
        }
        public ListWrapper<CurveSegment2D> CurveLoop2d 
        { 
            get 
            { 
                // Starts from an empty ArrayFromC that the native getter fills by reference.
                ArrayFromC retVal = new ArrayFromC(0);
                Geometry2D_getCurveLoop2dCurveLoop2D(ref retVal, _sharedPtr);
                // Elements are wrapped as the base CurveSegment2D type, even when the native
                // segment is a circle. The list receives its own copy handle together with the
                // destroy function that matches it, plus native add, clear, insert, remove and
                // removeAt functions. Edits through the list are therefore applied to the native
                // loop through that handle.
                var retListWrapper = ArrayFromCSpecialization.DataAsListStructPtr(retVal, 
                    (intptr) => {return new Fensarex.StrakonInterfaces.Geometry2D.CurveSegment2D(intptr);},
                    CreateNonOwnedSharedPtr(),
                    Geometry2D_destroyCurveLoop2D,
                    Geometry2D_addCurveLoop2dCurveLoop2D,
                    Geometry2D_clearCurveLoop2dCurveLoop2D,
                    Geometry2D_insertCurveLoop2dCurveLoop2D,
                    Geometry2D_removeCurveLoop2dCurveLoop2D,
                    Geometry2D_removeAtCurveLoop2dCurveLoop2D);
                return retListWrapper;
            } 
            set 
            {
                // The setter does the reverse of the getter: it flattens the given wrappers into a
                // native array of their handles.
                ArrayFromC setValue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr(ref setValue, value,
            structPtr => structPtr.SharedPtr);
                // The native side receives the array while it is still valid.
                Geometry2D_setCurveLoop2dCurveLoop2D(_sharedPtr, setValue);
                // Disposal must come after the native set call, because disposing first would free
                // the array before the library reads it.
                setValue.Dispose();
            } 
        }
        public void ResizeCurveLoop2d(int newSize)
        {
            // newSize goes to the library unchecked, so negative values and bounds are left to
            // native code.
            Geometry2D_resizeCurveLoop2dCurveLoop2D(_sharedPtr,newSize);
        }
    }

    [Serializable]
    public class CurvePolygon2D: System.IEquatable<CurvePolygon2D>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Holds the native polygon handle; zero means the wrapper holds nothing, as after
        /// finalization.
        /// </summary>
        protected IntPtr _sharedPtr; 
        /// <summary>
        /// Delegates to the Equals of two freshly built loop lists, each backed by a new native
        /// copy handle. other must not be null.
        /// </summary>
        public bool Equals(CurvePolygon2D other) 
        {
            if(!CurvePolygon2d.Equals(other.CurvePolygon2d)) return false;
            return true;
        }

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCurvePolygon2D();

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCopyCurvePolygon2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeCloneCurvePolygon2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr Geometry2D_makeEmptySharedPtrCurvePolygon2D();

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool Geometry2D_isEmptySharedPtrCurvePolygon2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_destroyCurvePolygon2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_resizeCurvePolygon2dCurvePolygon2D(System.IntPtr ptr,int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_addCurvePolygon2dCurvePolygon2D(System.IntPtr ptr, System.IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_clearCurvePolygon2dCurvePolygon2D(System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_insertCurvePolygon2dCurvePolygon2D(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool Geometry2D_removeCurvePolygon2dCurvePolygon2D(System.IntPtr ptr, System.IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_removeAtCurvePolygon2dCurvePolygon2D(System.IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_getCurvePolygon2dCurvePolygon2D(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void Geometry2D_setCurvePolygon2dCurvePolygon2D(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC CurvePolygon2d);

        public CurvePolygon2D MakeClone() 
        {
            if(_sharedPtr == System.IntPtr.Zero) return null;
            // A zero handle gives null; otherwise the returned CurvePolygon2D owns the cloned
            // native polygon.
            return new CurvePolygon2D(Geometry2D_makeCloneCurvePolygon2D(_sharedPtr));
        }

        private object MemberwiseClone() 
        {
            // Prevents a shallow copy that would share _sharedPtr between two finalizing wrappers.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone() 
        {
            return MakeClone();
        }

        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The returned empty handle has no owner, so the caller must destroy it.
            return Geometry2D_makeEmptySharedPtrCurvePolygon2D();
        }

        public CurvePolygon2D()
        {
            // The native polygon is allocated first so that an optional public
            // DefaultCurvePolygon2D method can fill it through reflection.
            _sharedPtr = Geometry2D_makeCurvePolygon2D();
            // non-constructed base members could've been added indirectly
            var func = this.GetType().GetMethod("DefaultCurvePolygon2D");
            if(func != null) func.Invoke(this, null);
        }

        // Construct from dllptr
        public CurvePolygon2D(System.IntPtr psharedptr)
        {
            // Adopts psharedptr without copying it, and the finalizer releases it later.
            _sharedPtr = psharedptr;
        }

        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            // A new handle on each call; the receiver becomes responsible for releasing it.
            if (_sharedPtr != System.IntPtr.Zero)
                return Geometry2D_makeCopyCurvePolygon2D(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero) return true;
            // Zero is empty without a native call; otherwise the library decides.
            return Geometry2D_isEmptySharedPtrCurvePolygon2D(psharedptr);
        }

        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero) Geometry2D_destroyCurvePolygon2D(psharedptr);
        }

        ~CurvePolygon2D() {
            // Destroy and zero happen together under the lock, so the handle is released at most
            // once by this path.
            lock(this) {
            if(_sharedPtr != System.IntPtr.Zero) {
                Geometry2D_destroyCurvePolygon2D(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
            }
            }
        }

        public System.IntPtr SharedPtr 
        { 
            get 
            { 
                // Returns the handle without copying; this wrapper still owns it.
                return _sharedPtr;
            } 
        }
        public ListWrapper<CurveLoop2D> CurvePolygon2d 
        { 
            get 
            { 
                ArrayFromC retVal = new ArrayFromC(0);
                Geometry2D_getCurvePolygon2dCurvePolygon2D(ref retVal, _sharedPtr);
                // Same wiring as CurveLoop2D.CurveLoop2d, one level up: each element becomes a
                // CurveLoop2D that adopts its handle. The list gets its own copy handle, paired
                // with the polygon destroy function, and native mutation functions, so that list
                // edits reach the native polygon.
                var retListWrapper = ArrayFromCSpecialization.DataAsListStructPtr(retVal, 
                    (intptr) => {return new Fensarex.StrakonInterfaces.Geometry2D.CurveLoop2D(intptr);},
                    CreateNonOwnedSharedPtr(),
                    Geometry2D_destroyCurvePolygon2D,
                    Geometry2D_addCurvePolygon2dCurvePolygon2D,
                    Geometry2D_clearCurvePolygon2dCurvePolygon2D,
                    Geometry2D_insertCurvePolygon2dCurvePolygon2D,
                    Geometry2D_removeCurvePolygon2dCurvePolygon2D,
                    Geometry2D_removeAtCurvePolygon2dCurvePolygon2D);
                return retListWrapper;
            } 
            set 
            {
                ArrayFromC setValue = new ArrayFromC(0);
                // Collects each loop's SharedPtr into the array; the loops keep ownership of their
                // handles.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref setValue, value,
            structPtr => structPtr.SharedPtr);
                Geometry2D_setCurvePolygon2dCurvePolygon2D(_sharedPtr, setValue);
                // Released only after the native set call has consumed the array.
                setValue.Dispose();
            } 
        }
        public void ResizeCurvePolygon2d(int newSize)
        {
            // newSize is forwarded unchecked; shrinking and growing are handled by the library.
            Geometry2D_resizeCurvePolygon2dCurvePolygon2D(_sharedPtr,newSize);
        }
    }

}
