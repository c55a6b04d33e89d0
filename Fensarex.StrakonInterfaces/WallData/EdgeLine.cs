namespace Fensarex.StrakonInterfaces.WallData
{ 
using System; 
using Fensarex.StrakonInterfaces.Core; 
using Fensarex.StrakonInterfaces.Geometry2D; 

/// <summary>
/// Managed handle over a native EdgeLine. Every property reads or writes the native object
/// directly, so nothing is cached on the managed side and two wrappers over the same pointer see
/// each other's changes.
/// </summary>
[Serializable]
public class EdgeLine : Fensarex.StrakonInterfaces.Core.Object ,  IEquatable<EdgeLine>, IHasSharedPtr, ICloneable
{ 
/// Functions for ShardPtr Creation and Destroy

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeEdgeLine();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCopyEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCopyEdgeLine(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCloneEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCloneEdgeLine(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeEmptySharedPtrEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeEmptySharedPtrEdgeLine();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_isEmptySharedPtrEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern bool WallData_isEmptySharedPtrEdgeLine(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_destroyEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_destroyEdgeLine(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getHeigthEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getHeigthEdgeLine(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setHeigthEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setHeigthEdgeLine(IntPtr ptr, Double Heigth);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getChangeInHeigthEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getChangeInHeigthEdgeLine(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setChangeInHeigthEdgeLine", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setChangeInHeigthEdgeLine(IntPtr ptr, Double ChangeInHeigth);   

public bool Equals(EdgeLine other) 
{ 
    // Exact double comparison: values that differ only by rounding count as unequal. A null other
    // throws here rather than returning false.
    if ( ! this.Heigth.Equals(other.Heigth)) return false;
    if ( ! this.ChangeInHeigth.Equals(other.ChangeInHeigth)) return false;
	return true; 
} 

/// This function creates a new EdgeLine class which is a deep copy of this one,
/// including all the referenced child objects!
/// it may only be called on an owned EdgeLine!

public EdgeLine MakeClone()
{
	// A wrapper whose pointer was released by the finalizer, or that was built from a zero
	// pointer, yields null instead of passing zero to native code.
	if (_sharedPtr == IntPtr.Zero)
		return null;
	
	// The new wrapper takes the native clone as its own and will destroy it when it is finalized.
	return new EdgeLine( WallData_makeCloneEdgeLine(_sharedPtr));
}

/// We do not permit MemberwiseClone! calling this function will throw an exception!
/// Use MakeClone to create a deep copy of the object!
private new object MemberwiseClone () 
{
    // A memberwise copy would share _sharedPtr, so both finalizers would destroy the same native
    // object.
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

/// Implementation of the ICloneable interface. calls MakeClone()

public object Clone() 
{
    // Returns null, not a copy, when this wrapper holds no native object.
    return this.MakeClone();
}

/// create an non-owned empty SharedPtr!
/// this function is used by the interop code to create a temporary unique_ptr
/// if one cannot easily be generated from the mangaged side.
public static System.IntPtr CreateNonOwnedEmptySharedPtr()
{
	// The caller owns the returned pointer and must release it through DestroySharedPtr.
	return WallData_makeEmptySharedPtrEdgeLine();
}

/// Create [owned] instance. also calls some possible DefaultObject functions
/// and some structure specific Default functions if they are known

public EdgeLine () 
{
	// The native object has to exist before the reflective defaults run, because they set
	// properties through _sharedPtr.
	_sharedPtr = WallData_makeEdgeLine();

	System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultObject");
	// GetMethod finds only public methods, so a non-public DefaultObject is skipped without any
	// error.
	if (mi != null) mi.Invoke(this, null);
	
	// Structure specifics. we never know for sure if this gets called.
	System.Reflection.MethodInfo mi2 = this.GetType().GetMethod("DefaultEdgeLine");
	// DefaultEdgeLine runs after DefaultObject, so where both set the same value this one wins.
	if (mi2 != null) mi2.Invoke(this, null);
}
	
/// This ctor is used automatically by the interop system. do not call!

public EdgeLine(IntPtr psharedptr) 
{
	// The pointer is adopted, not copied: this wrapper destroys it in its finalizer, so it must
	// not also be passed to DestroySharedPtr or wrapped twice.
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
	// The copy is separate from _sharedPtr, so later edits to this object do not reach it.
	if (_sharedPtr != IntPtr.Zero)
		return WallData_makeCopyEdgeLine(_sharedPtr);

	return IntPtr.Zero;
}

/// check if the SharedPtr is initialized as a intial copy.
public static bool IsEmptySharedPtr (IntPtr psharedptr)
{
	// Zero counts as empty, so the native check is called only with a real pointer.
	return (psharedptr == IntPtr.Zero) || WallData_isEmptySharedPtrEdgeLine(psharedptr);
}

/// destroy a shared pointer returned from C++ if its not owned
/// managed code. Only used by the interop services.
public static void DestroySharedPtr(IntPtr psharedptr)
{
	// Zero is ignored, so passing an empty result from CreateNonOwnedSharedPtr is harmless.
	if (psharedptr != IntPtr.Zero)
	{
		WallData_destroyEdgeLine(psharedptr);
	}
}

~EdgeLine ()
{
	// Clearing the field after destroy stops a second destroy if the finalizer body runs again.
	lock(this)
	{
		if (_sharedPtr != IntPtr.Zero)
		{
			WallData_destroyEdgeLine(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
	}
}

/// ------- Special Code below here and its limitations -------

/// Direct Identifier Accessor "Heigth", Type Double






public double Heigth
{
	get 
	{
		// There is no zero check: after finalization or with a zero pointer this passes zero to
		// native code.
		return WallData_getHeigthEdgeLine(_sharedPtr);
	}
	set 
	{
		WallData_setHeigthEdgeLine(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "ChangeInHeigth", Type Double






public double ChangeInHeigth
{
	get 
	{
		return WallData_getChangeInHeigthEdgeLine(_sharedPtr);
	}
	set 
	{
		WallData_setChangeInHeigthEdgeLine(_sharedPtr, value);
	}
}
} // class 
} /// namespace Fensarex.StrakonInterfaces.WallData
