namespace Fensarex.StrakonInterfaces.WallData
{ 
using System; 
using Fensarex.StrakonInterfaces.Core; 
using Fensarex.StrakonInterfaces.Geometry2D; 

/// <summary>
/// Managed handle over a native Spline whose only data is its Points polygon.
/// </summary>
[Serializable]
public class Spline : Fensarex.StrakonInterfaces.Core.Object ,  IEquatable<Spline>, IHasSharedPtr, ICloneable
{ 
/// Functions for ShardPtr Creation and Destroy

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeSpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeSpline();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCopySpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCopySpline(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCloneSpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCloneSpline(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeEmptySharedPtrSpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeEmptySharedPtrSpline();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_isEmptySharedPtrSpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern bool WallData_isEmptySharedPtrSpline(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_destroySpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_destroySpline(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getPointsSpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_getPointsSpline(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setPointsSpline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setPointsSpline(IntPtr ptr, IntPtr Points);   

public bool Equals(Spline other) 
{ 
    // Either side null while the other is set counts as unequal; both null counts as equal.
    if ( (this.Points == null) != (other.Points == null)) return false;
    // Points is read again here, and every read builds a new Polygon2D wrapper around a native
    // pointer.
    if (this.Points != null && other.Points != null && ! this.Points.Equals(other.Points)) return false;
	return true; 
} 

/// This function creates a new Spline class which is a deep copy of this one,
/// including all the referenced child objects!
/// it may only be called on an owned Spline!

public Spline MakeClone()
{
	// A released or zero pointer gives null rather than a native call.
	if (_sharedPtr == IntPtr.Zero)
		return null;
	
	// The returned Spline owns the native clone and frees it when it is finalized.
	return new Spline( WallData_makeCloneSpline(_sharedPtr));
}

/// We do not permit MemberwiseClone! calling this function will throw an exception!
/// Use MakeClone to create a deep copy of the object!
private new object MemberwiseClone () 
{
    // Sharing one _sharedPtr between two wrappers would free the native object twice.
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

/// Implementation of the ICloneable interface. calls MakeClone()

public object Clone() 
{
    return this.MakeClone();
}

/// create an non-owned empty SharedPtr!
/// this function is used by the interop code to create a temporary unique_ptr
/// if one cannot easily be generated from the mangaged side.
public static System.IntPtr CreateNonOwnedEmptySharedPtr()
{
	// Caller must release the result through DestroySharedPtr.
	return WallData_makeEmptySharedPtrSpline();
}

/// Create [owned] instance. also calls some possible DefaultObject functions
/// and some structure specific Default functions if they are known

public Spline () 
{
	// Created first so that DefaultObject and DefaultSpline can write through it.
	_sharedPtr = WallData_makeSpline();

	System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultObject");
	// Only public parameterless methods are found, and a missing one is skipped.
	if (mi != null) mi.Invoke(this, null);
	
	// Structure specifics. we never know for sure if this gets called.
	System.Reflection.MethodInfo mi2 = this.GetType().GetMethod("DefaultSpline");
	if (mi2 != null) mi2.Invoke(this, null);
}
	
/// This ctor is used automatically by the interop system. do not call!

public Spline(IntPtr psharedptr) 
{
	// Ownership passes to this wrapper, and the finalizer destroys the pointer.
	_sharedPtr = psharedptr;
}

/// This function is for the C# proxies to get a shared pointer from C#
/// to use with the C++ dlls. It allocates a new object using malloc,
/// **COPIES** the contents of this object behind the sharedPtr
/// and returns a pointer to the C++ new'ed memory.
/// caller is responsible to make sharedPtr owned on the interop side.
///
/// note: for performance reasons it is not recommended to use this function
/// in frequent calls. Instead, the interop services reserve ONE shared_ptr and re-use it
/// to pass the values over. If the C++ destructor does not free some PSimplementation on its own,
/// it can cause ineffecient memory- and cpu usage.
public IntPtr CreateNonOwnedSharedPtr()
{
	// Returns an independent native copy, or zero when this wrapper holds nothing.
	if (_sharedPtr != IntPtr.Zero)
		return WallData_makeCopySpline(_sharedPtr);

	return IntPtr.Zero;
}

/// check if the SharedPtr is initialized as a intial copy.
public static bool IsEmptySharedPtr (IntPtr psharedptr)
{
	// Zero is treated as empty without calling native code.
	return (psharedptr == IntPtr.Zero) || WallData_isEmptySharedPtrSpline(psharedptr);
}

/// destroy a shared pointer returned from C++ if its not owned
/// managed code. Only used by the interop services.
public static void DestroySharedPtr(IntPtr psharedptr)
{
	// Zero is skipped, so an empty result can be passed here.
	if (psharedptr != IntPtr.Zero)
	{
		WallData_destroySpline(psharedptr);
	}
}

~Spline ()
{
	// The field is zeroed under the lock so the native object is destroyed only once.
	lock(this)
	{
		if (_sharedPtr != IntPtr.Zero)
		{
			WallData_destroySpline(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
	}
}

/// ------- Special Code below here and its limitations -------

/// Direct Identifier Accessor "Points", Type Polygon2D






public Polygon2D Points
{
	get 
	{
		IntPtr prop_ptr_ = WallData_getPointsSpline(_sharedPtr);
		// A zero pointer from native code means no polygon, which the getter reports as null.
		if (prop_ptr_ == IntPtr.Zero)
			return null;
		// The Polygon2D wrapper takes the returned pointer as its own.
		return new Polygon2D(prop_ptr_);
	}
	set 
	{
		// Null is passed as a zero pointer, which clears the native Points.
		if (value == null)
			WallData_setPointsSpline(_sharedPtr, IntPtr.Zero);
		else
			WallData_setPointsSpline(_sharedPtr, value.SharedPtr);
	}
}
} // class 
} /// namespace Fensarex.StrakonInterfaces.WallData
