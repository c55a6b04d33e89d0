namespace Fensarex.StrakonInterfaces.WallData
{ 
using System; 
using Fensarex.StrakonInterfaces.Core; 
using Fensarex.StrakonInterfaces.Geometry2D; 

/// <summary>
/// Managed handle over a native Polynom that exposes the A5 coefficient.
/// </summary>
[Serializable]
public class Polynom : Fensarex.StrakonInterfaces.Core.Object ,  IEquatable<Polynom>, IHasSharedPtr, ICloneable
{ 
/// Functions for ShardPtr Creation and Destroy

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makePolynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makePolynom();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCopyPolynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCopyPolynom(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeClonePolynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeClonePolynom(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeEmptySharedPtrPolynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeEmptySharedPtrPolynom();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_isEmptySharedPtrPolynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern bool WallData_isEmptySharedPtrPolynom(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_destroyPolynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_destroyPolynom(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getA5Polynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getA5Polynom(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setA5Polynom", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setA5Polynom(IntPtr ptr, Double A5);   

public bool Equals(Polynom other) 
{ 
    // Only A5 is compared, using exact double equality; a null other throws.
    if ( ! this.A5.Equals(other.A5)) return false;
	return true; 
} 

/// This function creates a new Polynom class which is a deep copy of this one,
/// including all the referenced child objects!
/// it may only be called on an owned Polynom!

public Polynom MakeClone()
{
	// Null is returned for a released wrapper instead of calling native code with zero.
	if (_sharedPtr == IntPtr.Zero)
		return null;
	
	// The clone is owned by the new wrapper.
	return new Polynom( WallData_makeClonePolynom(_sharedPtr));
}

/// We do not permit MemberwiseClone! calling this function will throw an exception!
/// Use MakeClone to create a deep copy of the object!
private new object MemberwiseClone () 
{
    // A shallow copy would duplicate the owned pointer and lead to a double destroy.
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
	// Non-owned: the caller frees it with DestroySharedPtr.
	return WallData_makeEmptySharedPtrPolynom();
}

/// Create [owned] instance. also calls some possible DefaultObject functions
/// and some structure specific Default functions if they are known

public Polynom () 
{
	// Allocated before the reflective default hooks, which depend on it.
	_sharedPtr = WallData_makePolynom();

	System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultObject");
	// Hooks are looked up on the runtime type, so a subclass can supply them.
	if (mi != null) mi.Invoke(this, null);
	
	// Structure specifics. we never know for sure if this gets called.
	System.Reflection.MethodInfo mi2 = this.GetType().GetMethod("DefaultPolynom");
	// Runs after DefaultObject.
	if (mi2 != null) mi2.Invoke(this, null);
}
	
/// This ctor is used automatically by the interop system. do not call!

public Polynom(IntPtr psharedptr) 
{
	// Adopts the pointer; the finalizer frees it.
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
	// A fresh native copy that this wrapper does not track.
	if (_sharedPtr != IntPtr.Zero)
		return WallData_makeCopyPolynom(_sharedPtr);

	return IntPtr.Zero;
}

/// check if the SharedPtr is initialized as a intial copy.
public static bool IsEmptySharedPtr (IntPtr psharedptr)
{
	// Zero short-circuits, so the native check never receives it.
	return (psharedptr == IntPtr.Zero) || WallData_isEmptySharedPtrPolynom(psharedptr);
}

/// destroy a shared pointer returned from C++ if its not owned
/// managed code. Only used by the interop services.
public static void DestroySharedPtr(IntPtr psharedptr)
{
	// Zero is ignored.
	if (psharedptr != IntPtr.Zero)
	{
		WallData_destroyPolynom(psharedptr);
	}
}

~Polynom ()
{
	// Zeroing under the lock prevents a second destroy.
	lock(this)
	{
		if (_sharedPtr != IntPtr.Zero)
		{
			WallData_destroyPolynom(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
	}
}

/// ------- Special Code below here and its limitations -------

/// Direct Identifier Accessor "A5", Type Double






public double A5
{
	get 
	{
		// Not guarded against a zero pointer.
		return WallData_getA5Polynom(_sharedPtr);
	}
	set 
	{
		WallData_setA5Polynom(_sharedPtr, value);
	}
}
} // class 
} /// namespace Fensarex.StrakonInterfaces.WallData
