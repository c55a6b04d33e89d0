/*
 * Wraps two native mesh-laying outline types, a single outline point and a polygon that holds a
 * list of such points. Each wrapper keeps a handle to its native object in _sharedPtr and forwards
 * every property read or write to the native library. Point and polygon data cross the boundary as
 * handles: Point3D and OutlinePoint values are passed by their SharedPtr and rebuilt as new
 * wrappers on each read. A wrapper owns its handle from construction until its finalizer destroys
 * it. Extra handles from CreateNonOwnedSharedPtr belong to the caller. OutLinePoly hands out a
 * ListWrapper that changes the native list through the polygon's own native add, clear, insert and
 * remove calls.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;

namespace Fensarex.StrakonInterfaces.MeshLayingOutlines {
    [System.Serializable]
    /// <summary>
    /// class based on original C header file MeshLayingOutlines.hpp
    /// </summary>
    public class OutlinePoint: IEquatable<OutlinePoint>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Handle to the native point. It is zero only when construction received zero or after the
        /// finalizer has run.
        /// </summary>
        protected System.IntPtr _sharedPtr;
        #region externalFunctionCallsToOriginal_C_library
        /// <summary>
        /// Pairs of native entry points cover creation, copy, clone, empty-handle creation and
        /// query, and destruction. The getter/setter pairs that follow cover each stored field.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeOutlinePoint();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeCopyOutlinePoint(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeCloneOutlinePoint(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeEmptySharedPtrOutlinePoint();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshLayingOutlines_isEmptySharedPtrOutlinePoint(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_destroyOutlinePoint(System.IntPtr ptr);
        /// <summary>
        /// Integer and double fields pass by value. The Point3D fields pass as native pointers,
        /// with zero meaning no point.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int MeshLayingOutlines_getCoordinateNumberOutlinePoint(System.IntPtr ptr); //0 :refClass=int
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setCoordinateNumberOutlinePoint(System.IntPtr ptr, int CoordinateNumber); //1 :refClass=int
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_getXyzOutlinePoint(System.IntPtr ptr); //2 :refClass=Point3D
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setXyzOutlinePoint(System.IntPtr ptr, System.IntPtr Xyz); //3 :refClass=Point3D
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_getOffsetCoordOutlinePoint(System.IntPtr ptr); //4 :refClass=Point3D
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setOffsetCoordOutlinePoint(System.IntPtr ptr, System.IntPtr OffsetCoord); //5 :refClass=Point3D
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double MeshLayingOutlines_getCoverOutlinePoint(System.IntPtr ptr); //6 :refClass=double
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setCoverOutlinePoint(System.IntPtr ptr, double Cover); //7 :refClass=double
        #endregion
        #region IEquatable<OutlinePoint>
        /// <summary>
        /// Checks CoordinateNumber, Xyz, OffsetCoord and Cover in that order and stops at the first
        /// difference. The point fields are treated as equal when both are null and unequal when
        /// only one is null.
        /// </summary>
        public bool Equals(OutlinePoint other)
        {
            if(!CoordinateNumber.Equals(other.CoordinateNumber)) return false;
            if(Xyz == null != (other.Xyz == null)) return false;
            if((Xyz != null) && (other.Xyz != null))
            {
                if(!Xyz.Equals(other.Xyz)) return false;
            }
            if(OffsetCoord == null != (other.OffsetCoord == null)) return false;
            if((OffsetCoord != null) && (other.OffsetCoord != null))
            {
                if(!OffsetCoord.Equals(other.OffsetCoord)) return false;
            }
            // double.Equals is used, so two NaN covers compare equal here, while 0.0 and -0.0 also
            // compare equal.
            if(!Cover.Equals(other.Cover)) return false;
            return true;
        }
        #endregion
        #region ICloneable
        /// <summary>
        /// Yields null once the handle is zero. Otherwise the new wrapper owns the cloned native
        /// handle.
        /// </summary>
        public OutlinePoint MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero) return null;
            return new OutlinePoint(MeshLayingOutlines_makeCloneOutlinePoint(_sharedPtr));
        }
        /// <summary>
        /// Stops a field copy that would leave two wrappers whose finalizers destroy the same
        /// handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        #endregion
        #region IHasSharedPtr
        /// <summary>
        /// The result is a fresh native handle that no wrapper tracks, so the caller is in charge
        /// of releasing it.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
            return MeshLayingOutlines_makeEmptySharedPtrOutlinePoint();
        }
        #endregion
        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public OutlinePoint()
        {
            _sharedPtr = MeshLayingOutlines_makeOutlinePoint();
            // If a partial or derived class declares a public DefaultOutlinePoint, it runs after
            // the native object exists and can set starting values. Without it, the native
            // defaults remain.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultOutlinePoint");
            if(method != null) method.Invoke(this, null);
        }
        /// <summary>
        /// constructor with pointer to internal objects in unmanaged address space
        /// </summary>
        /// <param name="psharedptr">pointer pointing to internal objects in unmanaged address space</param>
        public OutlinePoint(nint psharedptr)
        {
            // Takes ownership of the handle without copying it, so the finalizer will destroy it
            // later.
            _sharedPtr = psharedptr;
        }
        public nint CreateNonOwnedSharedPtr()
        {
            // The native copy handle is not tracked by this wrapper, so it must be released by
            // whoever receives it.
            if(_sharedPtr != System.IntPtr.Zero) return MeshLayingOutlines_makeCopyOutlinePoint(_sharedPtr);
            return System.IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            // Zero is reported as empty without a native call.
            return (psharedptr==System.IntPtr.Zero) || MeshLayingOutlines_isEmptySharedPtrOutlinePoint(psharedptr);
        }
        public static void DestroySharedPtr(nint psharedptr)
        {
            // Zero is ignored, so destroying an already cleared handle is harmless here.
            if(psharedptr != System.IntPtr.Zero) MeshLayingOutlines_destroyOutlinePoint(psharedptr);
        }
        #endregion
        #region destructors
        /// <summary>
        /// The handle is cleared after destruction, so a repeated run does nothing.
        /// </summary>
        ~OutlinePoint()  // finalizer
        {
            try
            {
                lock(this)
                {
                    if(_sharedPtr != System.IntPtr.Zero)
                    {
                        MeshLayingOutlines_destroyOutlinePoint(_sharedPtr);
                        _sharedPtr = System.IntPtr.Zero;
                    }
                }
            }
            finally {}
        }
        #endregion
        #region properties
        /// <summary>
        /// Returns the owned handle itself, not a copy. Setters of other types pass it to native
        /// code, and it stays valid only while this wrapper has not been finalized.
        /// </summary>
        public System.IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        public int CoordinateNumber
        {
            get
            {
                // Read live from native code on each access, so a value set through another
                // wrapper of the same object shows here.
                return MeshLayingOutlines_getCoordinateNumberOutlinePoint(_sharedPtr); //8
            }
            set
            {
                MeshLayingOutlines_setCoordinateNumberOutlinePoint(_sharedPtr, value);	        
            }
        } 
        public Fensarex.StrakonInterfaces.Geometry3D.Point3D Xyz
        {
            get
            {
                // A zero pointer maps to null. Any other pointer is wrapped in a new Point3D, so
                // repeated reads never return the same instance.
                var retVal = MeshLayingOutlines_getXyzOutlinePoint(_sharedPtr); //9
                if(retVal == System.IntPtr.Zero) return null;
                else return new Fensarex.StrakonInterfaces.Geometry3D.Point3D(retVal);
            }
            set
            {
                // Null clears the native point by sending IntPtr.Zero. A non-null value is passed
                // by its handle only.
                if (value == null)  MeshLayingOutlines_setXyzOutlinePoint(_sharedPtr, System.IntPtr.Zero);
                else MeshLayingOutlines_setXyzOutlinePoint(_sharedPtr, value.SharedPtr);	        
            }
        } 
        public Fensarex.StrakonInterfaces.Geometry3D.Point3D OffsetCoord
        {
            get
            {
                // Same pattern as Xyz: a new wrapper on each read, and null when the native side
                // returns zero.
                var retVal = MeshLayingOutlines_getOffsetCoordOutlinePoint(_sharedPtr); //10
                if(retVal == System.IntPtr.Zero) return null;
                else return new Fensarex.StrakonInterfaces.Geometry3D.Point3D(retVal);
            }
            set
            {
                if (value == null)  MeshLayingOutlines_setOffsetCoordOutlinePoint(_sharedPtr, System.IntPtr.Zero);
                else MeshLayingOutlines_setOffsetCoordOutlinePoint(_sharedPtr, value.SharedPtr);	        
            }
        } 
        public double Cover
        {
            get
            {
                // Plain double read through the native call, with no range check on this side.
                return MeshLayingOutlines_getCoverOutlinePoint(_sharedPtr); //11
            }
            set
            {
                MeshLayingOutlines_setCoverOutlinePoint(_sharedPtr, value);	        
            }
        } 
        #endregion
        #region methods
        #endregion
    }
    [System.Serializable]
    /// <summary>
    /// class based on original C header file MeshLayingOutlines.hpp
    /// </summary>
    public class OutlinePolygon: IEquatable<OutlinePolygon>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Handle to the native polygon, owned by this wrapper and cleared by the finalizer.
        /// </summary>
        protected System.IntPtr _sharedPtr;
        #region externalFunctionCallsToOriginal_C_library
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeOutlinePolygon();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeCopyOutlinePolygon(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeCloneOutlinePolygon(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr MeshLayingOutlines_makeEmptySharedPtrOutlinePolygon();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshLayingOutlines_isEmptySharedPtrOutlinePolygon(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_destroyOutlinePolygon(System.IntPtr ptr);
        /// <summary>
        /// Resizes the native point list in place.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_resizeOutLinePolyOutlinePolygon(System.IntPtr ptr, int newSize);
        /// <summary>
        /// These five list operations are not called directly by the class. They are handed to the
        /// ListWrapper built in OutLinePoly, so that edits to that list reach the native polygon.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_addOutLinePolyOutlinePolygon(System.IntPtr ptr, System.IntPtr objSharedPtr); //0 (void from LightableList(1))
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_clearOutLinePolyOutlinePolygon(System.IntPtr ptr); //0 (void from LightableList(2))
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_insertOutLinePolyOutlinePolygon(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr); //0 (void from LightableList(3))
        /// <summary>
        /// Unlike the other list operations, remove reports through its bool result whether an
        /// element was removed.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshLayingOutlines_removeOutLinePolyOutlinePolygon(System.IntPtr ptr, System.IntPtr objSharedPtr); //0 (void from LightableList(5))
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_removeAtOutLinePolyOutlinePolygon(System.IntPtr ptr, int idx); //0 (void from LightableList(4))
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_getOutLinePolyOutlinePolygon(ref  ArrayFromC retVal, System.IntPtr ptr); //24 :refClass=ArrayFromC_LightableList
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setOutLinePolyOutlinePolygon(System.IntPtr ptr, ArrayFromC OutLinePoly); //25 :refClass=ArrayFromC_LightableList
        #endregion
        #region IEquatable<OutlinePolygon>
        /// <summary>
        /// Equality rests only on the point list, delegated to ListWrapper.Equals on two freshly
        /// read lists.
        /// </summary>
        public bool Equals(OutlinePolygon other)
        {
            if(!OutLinePoly.Equals(other.OutLinePoly)) return false;
            return true;
        }
        #endregion
        #region ICloneable
        public OutlinePolygon MakeClone()
        {
            // Null for a zero handle. Otherwise the new wrapper owns the cloned native polygon.
            if(_sharedPtr == IntPtr.Zero) return null;
            return new OutlinePolygon(MeshLayingOutlines_makeCloneOutlinePolygon(_sharedPtr));
        }
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        #endregion
        #region IHasSharedPtr
        public static nint CreateNonOwnedEmptySharedPtr()
        {
            return MeshLayingOutlines_makeEmptySharedPtrOutlinePolygon();
        }
        #endregion
        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public OutlinePolygon()
        {
            _sharedPtr = MeshLayingOutlines_makeOutlinePolygon();
            // An optional public DefaultOutlinePolygon on the runtime type is invoked after native
            // creation to set starting contents.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultOutlinePolygon");
            if(method != null) method.Invoke(this, null);
        }
        /// <summary>
        /// constructor with pointer to internal objects in unmanaged address space
        /// </summary>
        /// <param name="psharedptr">pointer pointing to internal objects in unmanaged address space</param>
        public OutlinePolygon(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        public nint CreateNonOwnedSharedPtr()
        {
            // Also used by OutLinePoly, so each read of that property creates one such extra
            // native handle.
            if(_sharedPtr != System.IntPtr.Zero) return MeshLayingOutlines_makeCopyOutlinePolygon(_sharedPtr);
            return System.IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            return (psharedptr==System.IntPtr.Zero) || MeshLayingOutlines_isEmptySharedPtrOutlinePolygon(psharedptr);
        }
        public static void DestroySharedPtr(nint psharedptr)
        {
            if(psharedptr != System.IntPtr.Zero) MeshLayingOutlines_destroyOutlinePolygon(psharedptr);
        }
        #endregion
        #region destructors
        ~OutlinePolygon()  // finalizer
        {
            try
            {
                lock(this)
                {
                    if(_sharedPtr != System.IntPtr.Zero)
                    {
                        // Destroys the owned handle once and zeroes it, so it is never destroyed
                        // twice.
                        MeshLayingOutlines_destroyOutlinePolygon(_sharedPtr);
                        _sharedPtr = System.IntPtr.Zero;
                    }
                }
            }
            finally {}
        }
        #endregion
        #region properties
        /// <summary>
        /// Exposes the owned handle directly, so callers must not destroy it themselves.
        /// </summary>
        public System.IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        public ListWrapper<OutlinePoint> OutLinePoly
        {
            get
            {
                // Empty buffer that the native getter fills through the ref parameter with the
                // element handles.
                var retVal = new ArrayFromC(0);
                MeshLayingOutlines_getOutLinePolyOutlinePolygon(ref retVal, _sharedPtr); //26
                // Each element pointer is wrapped in a new OutlinePoint that owns it. The
                // ListWrapper also gets a separate copy handle to this polygon, the destroy
                // function for such handles, and the native add, clear, insert, remove and
                // removeAt calls, so it can change the native list without this wrapper.
                return ArrayFromCSpecialization.DataAsListStructPtr<OutlinePoint>(retVal, (System.IntPtr intptr) => new OutlinePoint(intptr), CreateNonOwnedSharedPtr(), MeshLayingOutlines_destroyOutlinePolygon, MeshLayingOutlines_addOutLinePolyOutlinePolygon, MeshLayingOutlines_clearOutLinePolyOutlinePolygon, MeshLayingOutlines_insertOutLinePolyOutlinePolygon, MeshLayingOutlines_removeOutLinePolyOutlinePolygon, MeshLayingOutlines_removeAtOutLinePolyOutlinePolygon);
            }
            set
            {
                var OutLinePoly = new ArrayFromC(0);
                // Only each point's SharedPtr goes into the buffer, so the native list receives
                // handles and not copies of the managed objects; a null list element would throw
                // here.
                ArrayFromCSpecialization.ReadFromListStructPtr<OutlinePoint>(ref OutLinePoly, value, (OutlinePoint structPtr) => structPtr.SharedPtr);
                MeshLayingOutlines_setOutLinePolyOutlinePolygon(_sharedPtr, OutLinePoly);
                // The temporary handle buffer is released right after the native set call returns.
                OutLinePoly.Dispose();
            }
        } 
        #endregion
        #region methods
        /// <summary>
        /// newSize goes to the native call unchecked, so any value range or handling of negative
        /// sizes is decided natively.
        /// </summary>
        public void ResizeOutLinePoly(int newSize)
        {
            MeshLayingOutlines_resizeOutLinePolyOutlinePolygon(_sharedPtr, newSize);
        }
        #endregion
    }
}
