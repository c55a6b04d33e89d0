using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.Geometry3D
{
	/// <summary>
	/// A plane described by the A,B,C and D coefficients in the generic equation
	/// A*X + B*Y + C*Z + D = 0
	/// </summary>
	[Serializable]
	public class Plane : System.IEquatable<Plane>, IHasSharedPtr,System.ICloneable
	{
		/// <summary>The shared pointer identifying the instance on the native (unmanaged) heap.</summary>
		protected IntPtr _sharedPtr;
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makePlane", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makePlane();

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeCopyPlane", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeCopyPlane(IntPtr ptr);

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeClonePlane", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeClonePlane(IntPtr ptr);

        [DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeEmptySharedPtrPlane", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeEmptySharedPtrPlane();
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_isEmptySharedPtrPlane", CharSet=CharSet.Unicode)]
		static extern bool Geometry3D_isEmptySharedPtrPlane(IntPtr ptr);
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_destroyPlane", CharSet=CharSet.Unicode)]
		static extern void Geometry3D_destroyPlane(IntPtr ptr);


		/// <summary>
		/// Compares the four coefficients exactly with double.Equals, each read through a native
		/// call; A=1,B=0,C=0,D=-5 and A=2,B=0,C=0,D=-10 describe the same plane but compare
		/// unequal. A null other throws on the first read.
		/// </summary>
		public bool Equals(Plane other)
{
    if (!this.A.Equals(other.A)) // invokes get_A 
        return false;
    if (!this.B.Equals(other.B)) // invokes get_B 
        return false;
    if (!this.C.Equals(other.C)) // invokes get_C 
        return false;
    if (!this.D.Equals(other.D)) // invokes get_D 
        return false;
        return true;}
/// <summary>
/// Returns null when this instance holds no pointer; otherwise the new Plane owns the pointer the
/// native clone call returned.
/// </summary>
public Plane MakeClone()
{
    if (_sharedPtr == IntPtr.Zero)
        return null;
    return new Plane(Geometry3D_makeClonePlane(_sharedPtr));
}

/// <summary>
/// Hides the inherited shallow copy inside this class so two wrappers never end up holding, and
/// each later destroying, the same pointer.
/// </summary>
private object MemberwiseClone(){
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
    return MakeClone();
}


		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry3D_makeEmptySharedPtrPlane();
		}
		
		
		
        public Plane()
        {
            _sharedPtr = Geometry3D_makePlane();
            // A subclass may declare a public DefaultPlane method; it is found by reflection and
            // run after the native object exists, so it can already read and set A to D.
            var m = GetType().GetMethod("DefaultPlane");
            if(m!=null)
				m.Invoke(this, null);
        }

		/// <summary>
		/// Use it when another unmanaged object has an instance as a member.
		/// In this case, the other unmanaged object owns the shared pointer to the object, no need to create a managed counterpart with smart pointer copy, use this constructor instead.
		/// </summary>
		public Plane(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
			
        /// <summary>
        /// Create another copy of the data from a managed object. The new pointer should be used to feed something(another unmanaged object) that wants a shared pointer.
        /// This is the preferred way of extracting an unmanaged object to feed something that needs it
        /// You can safely delete the managed object after you have called this function.
        /// </summary>
        /// <returns>A COPY of the shared pointer to the unmanaged object.</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns IntPtr.Zero when this instance holds no pointer; a non-zero result is a
            // separate copy the caller must release, for example with DestroySharedPtr.
            if(this._sharedPtr != IntPtr.Zero)
            {
                return Geometry3D_makeCopyPlane(this._sharedPtr);
            }
            return IntPtr.Zero;
        }

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
			// IntPtr.Zero counts as empty without calling the native library.
			if (psharedptr == IntPtr.Zero)
				return true;
			return Geometry3D_isEmptySharedPtrPlane(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr)
        {
			// IntPtr.Zero is ignored so callers can pass the result of CreateNonOwnedSharedPtr
			// unchecked.
			if (psharedptr == IntPtr.Zero)
				return;
			Geometry3D_destroyPlane(psharedptr);
		}

        ~Plane()
        {
          // The finalizer destroys whatever pointer this instance holds, including one passed to
          // the IntPtr constructor, and zeroes it so a second pass never destroys it twice.
          lock (this)
	        {
            if(this._sharedPtr != IntPtr.Zero)
            {
                Geometry3D_destroyPlane(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
	        }
        }



		public IntPtr SharedPtr
{
    get
    {
      return this._sharedPtr;
    }
}
	

		public double A
{
    get
    {
        // Every coefficient read and write goes straight to the native object; there is no managed
        // cached value.
        return 
	    Geometry3D_getAPlane(this._sharedPtr);
    }
    set{
        	 Geometry3D_setAPlane(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getAPlane", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getAPlane(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setAPlane", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setAPlane(IntPtr ptr, double A);

		public double B
{
    get
    {
        return 
	    Geometry3D_getBPlane(this._sharedPtr);
    }
    set{
        	 Geometry3D_setBPlane(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getBPlane", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getBPlane(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setBPlane", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setBPlane(IntPtr ptr, double B);

		public double C
{
    get
    {
        return 
	    Geometry3D_getCPlane(this._sharedPtr);
    }
    set{
        	 Geometry3D_setCPlane(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getCPlane", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getCPlane(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setCPlane", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setCPlane(IntPtr ptr, double C);

		public double D
{
    get
    {
        return 
	    Geometry3D_getDPlane(this._sharedPtr);
    }
    set{
        	 Geometry3D_setDPlane(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getDPlane", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getDPlane(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setDPlane", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setDPlane(IntPtr ptr, double D);

	}
}

namespace Fensarex.StrakonInterfaces.Geometry3D
{
	/// <summary>
	/// A list of planes
	/// </summary>
	[Serializable]
	public class PlaneList : System.IEquatable<PlaneList>, IHasSharedPtr,System.ICloneable
	{
		/// <summary>The shared pointer identifying the instance on the native (unmanaged) heap.</summary>
		protected IntPtr _sharedPtr;
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makePlaneList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makePlaneList();

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeCopyPlaneList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeCopyPlaneList(IntPtr ptr);

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeClonePlaneList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeClonePlaneList(IntPtr ptr);

        [DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeEmptySharedPtrPlaneList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeEmptySharedPtrPlaneList();
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_isEmptySharedPtrPlaneList", CharSet=CharSet.Unicode)]
		static extern bool Geometry3D_isEmptySharedPtrPlaneList(IntPtr ptr);
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_destroyPlaneList", CharSet=CharSet.Unicode)]
		static extern void Geometry3D_destroyPlaneList(IntPtr ptr);


		/// <summary>
		/// Equality is decided by whatever Equals the two ListWrapper instances return; each side
		/// builds a new wrapper and a new native pointer copy for the comparison. A null other
		/// throws.
		/// </summary>
		public bool Equals(PlaneList other)
{
    if (!this.Planes.Equals(other.Planes)) // invokes get_Planes 
        return false;
        return true;}
/// <summary>
/// Returns null when this instance holds no pointer; otherwise the new PlaneList owns the pointer
/// the native clone call returned.
/// </summary>
public PlaneList MakeClone()
{
    if (_sharedPtr == IntPtr.Zero)
        return null;
    return new PlaneList(Geometry3D_makeClonePlaneList(_sharedPtr));
}

/// <summary>
/// Hides the inherited shallow copy inside this class so two wrappers never end up holding, and
/// each later destroying, the same pointer.
/// </summary>
private object MemberwiseClone(){
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
    return MakeClone();
}


		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry3D_makeEmptySharedPtrPlaneList();
		}
		
		
		
        public PlaneList()
        {
            _sharedPtr = Geometry3D_makePlaneList();
            // A subclass may declare a public DefaultPlaneList method; it is found by reflection
            // and run after the native list exists.
            var m = GetType().GetMethod("DefaultPlaneList");
            if(m!=null)
				m.Invoke(this, null);
        }

		/// <summary>
		/// Use it when another unmanaged object has an instance as a member.
		/// In this case, the other unmanaged object owns the shared pointer to the object, no need to create a managed counterpart with smart pointer copy, use this constructor instead.
		/// </summary>
		public PlaneList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
			
        /// <summary>
        /// Create another copy of the data from a managed object. The new pointer should be used to feed something(another unmanaged object) that wants a shared pointer.
        /// This is the preferred way of extracting an unmanaged object to feed something that needs it
        /// You can safely delete the managed object after you have called this function.
        /// </summary>
        /// <returns>A COPY of the shared pointer to the unmanaged object.</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns IntPtr.Zero when this instance holds no pointer; a non-zero result is a
            // separate copy the caller must release, for example with DestroySharedPtr.
            if(this._sharedPtr != IntPtr.Zero)
            {
                return Geometry3D_makeCopyPlaneList(this._sharedPtr);
            }
            return IntPtr.Zero;
        }

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr == IntPtr.Zero)
				return true;
			return Geometry3D_isEmptySharedPtrPlaneList(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr == IntPtr.Zero)
				return;
			Geometry3D_destroyPlaneList(psharedptr);
		}

        ~PlaneList()
        {
          // The finalizer destroys whatever pointer this instance holds, including one passed to
          // the IntPtr constructor, and zeroes it so a second pass never destroys it twice.
          lock (this)
	        {
            if(this._sharedPtr != IntPtr.Zero)
            {
                Geometry3D_destroyPlaneList(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
	        }
        }



		public IntPtr SharedPtr
{
    get
    {
      return this._sharedPtr;
    }
}
	

		public ListWrapper<Plane> Planes
{
    get
    {
	// Hands the wrapper a fresh copy of this list's shared pointer plus the native add, clear,
	// insert, remove and remove-at entry points, so edits made through the returned wrapper go to
	// the same native list, while the copy is released with the list destroy function rather than
	// this object's own pointer.
	Fensarex.StrakonInterfaces.Core.ArrayFromC carrayFromCreplyPlaneList = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); Geometry3D_getPlanesPlaneList(ref carrayFromCreplyPlaneList,  this._sharedPtr);return ArrayFromCSpecialization.DataAsListStructPtr<Plane>(carrayFromCreplyPlaneList, (IntPtr intptr) => { return new Plane(intptr); }, this.CreateNonOwnedSharedPtr(), Geometry3D_destroyPlaneList, Geometry3D_addPlanesPlaneList, Geometry3D_clearPlanesPlaneList, Geometry3D_insertPlanesPlaneList, Geometry3D_removePlanesPlaneList, Geometry3D_removeAtPlanesPlaneList);
    }
    set{
        	// The marshalled array only carries each element's SharedPtr, so the native side
        	// receives pointers to the caller's existing Plane objects; the temporary array is
        	// disposed only after the native set call has returned.
        	Fensarex.StrakonInterfaces.Core.ArrayFromC carrayFromCparamPlanes = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); ArrayFromCSpecialization.ReadFromListStructPtr(ref carrayFromCparamPlanes, value, (Plane structPtr) => { return structPtr.SharedPtr; }); Geometry3D_setPlanesPlaneList(this._sharedPtr, carrayFromCparamPlanes); carrayFromCparamPlanes.Dispose();
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getPlanesPlaneList", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_getPlanesPlaneList([In,Out] ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setPlanesPlaneList", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setPlanesPlaneList(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Planes);

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_resizePlanesPlaneList", CharSet=CharSet.Unicode)]
		static extern void Geometry3D_resizePlanesPlaneList(IntPtr ptr, int newSize);
		/// <summary>
		/// The new size goes to the native list as is; no range check is made here.
		/// </summary>
		public void ResizePlanes(int newSize)
		{
			Geometry3D_resizePlanesPlaneList(this._sharedPtr,newSize);
		}
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_addPlanesPlaneList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_addPlanesPlaneList(IntPtr ptr, IntPtr objSharedPtr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_clearPlanesPlaneList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_clearPlanesPlaneList(IntPtr ptr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_insertPlanesPlaneList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_insertPlanesPlaneList(IntPtr ptr, int idx, IntPtr objSharedPtr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_removePlanesPlaneList", CharSet=CharSet.Unicode)]
			 static extern bool Geometry3D_removePlanesPlaneList(IntPtr ptr, IntPtr objSharedPtr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_removeAtPlanesPlaneList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_removeAtPlanesPlaneList(IntPtr ptr, int idx);
			}
}

namespace Fensarex.StrakonInterfaces.Geometry3D
{
	/// <summary>
	/// A three dimensional rotation represented by the 4 Quaternion parameters.
	///
	/// W = cos(0.5*angle) and (X,Y,Z) is the normalized rotation axis. The rotation is counterclockwise.
	/// </summary>
	[Serializable]
	public class Rotation3D : System.IEquatable<Rotation3D>, IHasSharedPtr,System.ICloneable
	{
		/// <summary>The shared pointer identifying the instance on the native (unmanaged) heap.</summary>
		protected IntPtr _sharedPtr;
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeRotation3D", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeRotation3D();

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeCopyRotation3D", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeCopyRotation3D(IntPtr ptr);

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeCloneRotation3D", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeCloneRotation3D(IntPtr ptr);

        [DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeEmptySharedPtrRotation3D", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeEmptySharedPtrRotation3D();
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_isEmptySharedPtrRotation3D", CharSet=CharSet.Unicode)]
		static extern bool Geometry3D_isEmptySharedPtrRotation3D(IntPtr ptr);
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_destroyRotation3D", CharSet=CharSet.Unicode)]
		static extern void Geometry3D_destroyRotation3D(IntPtr ptr);


		/// <summary>
		/// Compares the four parameters exactly with double.Equals, each read through a native
		/// call; a quaternion and its negation describe the same rotation but compare unequal. A
		/// null other throws on the first read.
		/// </summary>
		public bool Equals(Rotation3D other)
{
    if (!this.X.Equals(other.X)) // invokes get_X 
        return false;
    if (!this.Y.Equals(other.Y)) // invokes get_Y 
        return false;
    if (!this.Z.Equals(other.Z)) // invokes get_Z 
        return false;
    if (!this.W.Equals(other.W)) // invokes get_W 
        return false;
        return true;}
/// <summary>
/// Returns null when this instance holds no pointer; otherwise the new Rotation3D owns the pointer
/// the native clone call returned.
/// </summary>
public Rotation3D MakeClone()
{
    if (_sharedPtr == IntPtr.Zero)
        return null;
    return new Rotation3D(Geometry3D_makeCloneRotation3D(_sharedPtr));
}

/// <summary>
/// Hides the inherited shallow copy inside this class so two wrappers never end up holding, and
/// each later destroying, the same pointer.
/// </summary>
private object MemberwiseClone(){
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
    return MakeClone();
}


		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry3D_makeEmptySharedPtrRotation3D();
		}
		
		
		
        public Rotation3D()
        {
            _sharedPtr = Geometry3D_makeRotation3D();
            // A subclass may declare a public DefaultRotation3D method; it is found by reflection
            // and run after the native object exists, so it can already read and set X, Y, Z and
            // W.
            var m = GetType().GetMethod("DefaultRotation3D");
            if(m!=null)
				m.Invoke(this, null);
        }

		/// <summary>
		/// Use it when another unmanaged object has an instance as a member.
		/// In this case, the other unmanaged object owns the shared pointer to the object, no need to create a managed counterpart with smart pointer copy, use this constructor instead.
		/// </summary>
		public Rotation3D(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
			
        /// <summary>
        /// Create another copy of the data from a managed object. The new pointer should be used to feed something(another unmanaged object) that wants a shared pointer.
        /// This is the preferred way of extracting an unmanaged object to feed something that needs it
        /// You can safely delete the managed object after you have called this function.
        /// </summary>
        /// <returns>A COPY of the shared pointer to the unmanaged object.</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns IntPtr.Zero when this instance holds no pointer; a non-zero result is a
            // separate copy the caller must release, for example with DestroySharedPtr.
            if(this._sharedPtr != IntPtr.Zero)
            {
                return Geometry3D_makeCopyRotation3D(this._sharedPtr);
            }
            return IntPtr.Zero;
        }

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr == IntPtr.Zero)
				return true;
			return Geometry3D_isEmptySharedPtrRotation3D(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr == IntPtr.Zero)
				return;
			Geometry3D_destroyRotation3D(psharedptr);
		}

        ~Rotation3D()
        {
          // The finalizer destroys whatever pointer this instance holds, including one passed to
          // the IntPtr constructor, and zeroes it so a second pass never destroys it twice.
          lock (this)
	        {
            if(this._sharedPtr != IntPtr.Zero)
            {
                Geometry3D_destroyRotation3D(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
	        }
        }



		public IntPtr SharedPtr
{
    get
    {
      return this._sharedPtr;
    }
}
	

		public double X
{
    get
    {
        // Every parameter read and write goes straight to the native object; setting one does not
        // renormalize the others.
        return 
	    Geometry3D_getXRotation3D(this._sharedPtr);
    }
    set{
        	 Geometry3D_setXRotation3D(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getXRotation3D", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getXRotation3D(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setXRotation3D", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setXRotation3D(IntPtr ptr, double X);

		public double Y
{
    get
    {
        return 
	    Geometry3D_getYRotation3D(this._sharedPtr);
    }
    set{
        	 Geometry3D_setYRotation3D(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getYRotation3D", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getYRotation3D(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setYRotation3D", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setYRotation3D(IntPtr ptr, double Y);

		public double Z
{
    get
    {
        return 
	    Geometry3D_getZRotation3D(this._sharedPtr);
    }
    set{
        	 Geometry3D_setZRotation3D(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getZRotation3D", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getZRotation3D(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setZRotation3D", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setZRotation3D(IntPtr ptr, double Z);

		public double W
{
    get
    {
        return 
	    Geometry3D_getWRotation3D(this._sharedPtr);
    }
    set{
        	 Geometry3D_setWRotation3D(this._sharedPtr, value);
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getWRotation3D", CharSet=CharSet.Unicode)]
		 static extern double Geometry3D_getWRotation3D(IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setWRotation3D", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setWRotation3D(IntPtr ptr, double W);

	}
}

namespace Fensarex.StrakonInterfaces.Geometry3D
{
	/// <summary>
	/// A list of Rotation3D instances
	/// </summary>
	[Serializable]
	public class Rotation3DList : System.IEquatable<Rotation3DList>, IHasSharedPtr,System.ICloneable
	{
		/// <summary>The shared pointer identifying the instance on the native (unmanaged) heap.</summary>
		protected IntPtr _sharedPtr;
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeRotation3DList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeRotation3DList();

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeCopyRotation3DList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeCopyRotation3DList(IntPtr ptr);

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeCloneRotation3DList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeCloneRotation3DList(IntPtr ptr);

        [DllImport("dkse-x64.dll", EntryPoint="Geometry3D_makeEmptySharedPtrRotation3DList", CharSet=CharSet.Unicode)]
		static extern IntPtr Geometry3D_makeEmptySharedPtrRotation3DList();
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_isEmptySharedPtrRotation3DList", CharSet=CharSet.Unicode)]
		static extern bool Geometry3D_isEmptySharedPtrRotation3DList(IntPtr ptr);
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_destroyRotation3DList", CharSet=CharSet.Unicode)]
		static extern void Geometry3D_destroyRotation3DList(IntPtr ptr);


		/// <summary>
		/// Equality is decided by whatever Equals the two ListWrapper instances return; each side
		/// builds a new wrapper and a new native pointer copy for the comparison. A null other
		/// throws.
		/// </summary>
		public bool Equals(Rotation3DList other)
{
    if (!this.Rotations.Equals(other.Rotations)) // invokes get_Rotations 
        return false;
        return true;}
/// <summary>
/// Returns null when this instance holds no pointer; otherwise the new Rotation3DList owns the
/// pointer the native clone call returned.
/// </summary>
public Rotation3DList MakeClone()
{
    if (_sharedPtr == IntPtr.Zero)
        return null;
    return new Rotation3DList(Geometry3D_makeCloneRotation3DList(_sharedPtr));
}

/// <summary>
/// Hides the inherited shallow copy inside this class so two wrappers never end up holding, and
/// each later destroying, the same pointer.
/// </summary>
private object MemberwiseClone(){
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
    return MakeClone();
}


		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry3D_makeEmptySharedPtrRotation3DList();
		}
		
		
		
        public Rotation3DList()
        {
            _sharedPtr = Geometry3D_makeRotation3DList();
            // A subclass may declare a public DefaultRotation3DList method; it is found by
            // reflection and run after the native list exists.
            var m = GetType().GetMethod("DefaultRotation3DList");
            if(m!=null)
				m.Invoke(this, null);
        }

		/// <summary>
		/// Use it when another unmanaged object has an instance as a member.
		/// In this case, the other unmanaged object owns the shared pointer to the object, no need to create a managed counterpart with smart pointer copy, use this constructor instead.
		/// </summary>
		public Rotation3DList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
			
        /// <summary>
        /// Create another copy of the data from a managed object. The new pointer should be used to feed something(another unmanaged object) that wants a shared pointer.
        /// This is the preferred way of extracting an unmanaged object to feed something that needs it
        /// You can safely delete the managed object after you have called this function.
        /// </summary>
        /// <returns>A COPY of the shared pointer to the unmanaged object.</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns IntPtr.Zero when this instance holds no pointer; a non-zero result is a
            // separate copy the caller must release, for example with DestroySharedPtr.
            if(this._sharedPtr != IntPtr.Zero)
            {
                return Geometry3D_makeCopyRotation3DList(this._sharedPtr);
            }
            return IntPtr.Zero;
        }

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr == IntPtr.Zero)
				return true;
			return Geometry3D_isEmptySharedPtrRotation3DList(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr == IntPtr.Zero)
				return;
			Geometry3D_destroyRotation3DList(psharedptr);
		}

        ~Rotation3DList()
        {
          // The finalizer destroys whatever pointer this instance holds, including one passed to
          // the IntPtr constructor, and zeroes it so a second pass never destroys it twice.
          lock (this)
	        {
            if(this._sharedPtr != IntPtr.Zero)
            {
                Geometry3D_destroyRotation3DList(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
	        }
        }



		public IntPtr SharedPtr
{
    get
    {
      return this._sharedPtr;
    }
}
	

		public ListWrapper<Rotation3D> Rotations
{
    get
    {
	// Hands the wrapper a fresh copy of this list's shared pointer plus the native add, clear,
	// insert, remove and remove-at entry points, so edits made through the returned wrapper go to
	// the same native list, while the copy is released with the list destroy function rather than
	// this object's own pointer.
	Fensarex.StrakonInterfaces.Core.ArrayFromC carrayFromCreplyRotation3DList = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); Geometry3D_getRotationsRotation3DList(ref carrayFromCreplyRotation3DList,  this._sharedPtr);return ArrayFromCSpecialization.DataAsListStructPtr<Rotation3D>(carrayFromCreplyRotation3DList, (IntPtr intptr) => { return new Rotation3D(intptr); }, this.CreateNonOwnedSharedPtr(), Geometry3D_destroyRotation3DList, Geometry3D_addRotationsRotation3DList, Geometry3D_clearRotationsRotation3DList, Geometry3D_insertRotationsRotation3DList, Geometry3D_removeRotationsRotation3DList, Geometry3D_removeAtRotationsRotation3DList);
    }
    set{
        	// The marshalled array only carries each element's SharedPtr, so the native side
        	// receives pointers to the caller's existing Rotation3D objects; the temporary array
        	// is disposed only after the native set call has returned.
        	Fensarex.StrakonInterfaces.Core.ArrayFromC carrayFromCparamRotations = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); ArrayFromCSpecialization.ReadFromListStructPtr(ref carrayFromCparamRotations, value, (Rotation3D structPtr) => { return structPtr.SharedPtr; }); Geometry3D_setRotationsRotation3DList(this._sharedPtr, carrayFromCparamRotations); carrayFromCparamRotations.Dispose();
    }
}
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_getRotationsRotation3DList", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_getRotationsRotation3DList([In,Out] ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
	[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_setRotationsRotation3DList", CharSet=CharSet.Unicode)]
		 static extern void Geometry3D_setRotationsRotation3DList(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Rotations);

		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_resizeRotationsRotation3DList", CharSet=CharSet.Unicode)]
		static extern void Geometry3D_resizeRotationsRotation3DList(IntPtr ptr, int newSize);
		/// <summary>
		/// The new size goes to the native list as is; no range check is made here.
		/// </summary>
		public void ResizeRotations(int newSize)
		{
			Geometry3D_resizeRotationsRotation3DList(this._sharedPtr,newSize);
		}
		
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_addRotationsRotation3DList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_addRotationsRotation3DList(IntPtr ptr, IntPtr objSharedPtr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_clearRotationsRotation3DList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_clearRotationsRotation3DList(IntPtr ptr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_insertRotationsRotation3DList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_insertRotationsRotation3DList(IntPtr ptr, int idx, IntPtr objSharedPtr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_removeRotationsRotation3DList", CharSet=CharSet.Unicode)]
			 static extern bool Geometry3D_removeRotationsRotation3DList(IntPtr ptr, IntPtr objSharedPtr);
			
		[DllImport("dkse-x64.dll", EntryPoint="Geometry3D_removeAtRotationsRotation3DList", CharSet=CharSet.Unicode)]
			 static extern void Geometry3D_removeAtRotationsRotation3DList(IntPtr ptr, int idx);
			}
}
