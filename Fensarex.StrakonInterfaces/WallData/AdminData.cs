namespace Fensarex.StrakonInterfaces.WallData
{ 
using System; 
using Fensarex.StrakonInterfaces.Core; 
using Fensarex.StrakonInterfaces.Geometry2D; 

/// <summary>
/// Unlike the other wrappers it does not derive from Core.Object: it declares its own _sharedPtr
/// and SharedPtr and has no DefaultObject hook.
/// </summary>
[Serializable]
public class AdminData :  IEquatable<AdminData>, IHasSharedPtr, ICloneable
{ 
/// Functions for ShardPtr Creation and Destroy

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeAdminData();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCopyAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCopyAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeCloneAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeCloneAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_makeEmptySharedPtrAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern IntPtr WallData_makeEmptySharedPtrAdminData();

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_isEmptySharedPtrAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern bool WallData_isEmptySharedPtrAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_destroyAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_destroyAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getNameAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_getNameAdminData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr); 

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setNameAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setNameAdminData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Name);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getStackLengthAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getStackLengthAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setStackLengthAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setStackLengthAdminData(IntPtr ptr, Double StackLength);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getStackWidthAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getStackWidthAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setStackWidthAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setStackWidthAdminData(IntPtr ptr, Double StackWidth);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getStackHeightAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getStackHeightAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setStackHeightAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setStackHeightAdminData(IntPtr ptr, Double StackHeight);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getTypeAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Int32 WallData_getTypeAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setTypeAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setTypeAdminData(IntPtr ptr, Int32 Type);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getMaxWeightAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getMaxWeightAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setMaxWeightAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setMaxWeightAdminData(IntPtr ptr, Double MaxWeight);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getSpaceBetweenStackableAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getSpaceBetweenStackableAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setSpaceBetweenStackableAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setSpaceBetweenStackableAdminData(IntPtr ptr, Double SpaceBetweenStackable);   

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_getSpaceToOuterAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern Double WallData_getSpaceToOuterAdminData(IntPtr ptr);

[System.Runtime.InteropServices.DllImport("dkse-x64.dll", 
   EntryPoint = "WallData_setSpaceToOuterAdminData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)] 
static extern void WallData_setSpaceToOuterAdminData(IntPtr ptr, Double SpaceToOuter);   

/// Returns the IntPtr of the native C++ object.
protected IntPtr _sharedPtr;

public bool Equals(AdminData other) 
{ 
    // Name is compared first and with string.Equals, so a null Name throws. The doubles use exact
    // equality and Type uses integer equality.
    if ( ! this.Name.Equals(other.Name)) return false;
    if ( ! this.StackLength.Equals(other.StackLength)) return false;
    if ( ! this.StackWidth.Equals(other.StackWidth)) return false;
    if ( ! this.StackHeight.Equals(other.StackHeight)) return false;
    if ( ! this.Type.Equals(other.Type)) return false;
    if ( ! this.MaxWeight.Equals(other.MaxWeight)) return false;
    if ( ! this.SpaceBetweenStackable.Equals(other.SpaceBetweenStackable)) return false;
    if ( ! this.SpaceToOuter.Equals(other.SpaceToOuter)) return false;
	return true; 
} 

/// This function creates a new AdminData class which is a deep copy of this one,
/// including all the referenced child objects!
/// it may only be called on an owned AdminData!

public AdminData MakeClone()
{
	// Null is returned for a released wrapper.
	if (_sharedPtr == IntPtr.Zero)
		return null;
	
	// The new AdminData owns the native clone.
	return new AdminData( WallData_makeCloneAdminData(_sharedPtr));
}

/// We do not permit MemberwiseClone! calling this function will throw an exception!
/// Use MakeClone to create a deep copy of the object!
private new object MemberwiseClone () 
{
    // A shared pointer across two wrappers would be freed twice.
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
	// The caller owns the result.
	return WallData_makeEmptySharedPtrAdminData();
}

/// Create [owned] instance. also calls some structure specific
/// Default functions if they are known

public AdminData () 
{
	// Created before DefaultAdminData so the hook can set properties.
	_sharedPtr = WallData_makeAdminData();

	// Structure specifics. we never know for sure if this gets called.
	System.Reflection.MethodInfo mi2 = this.GetType().GetMethod("DefaultAdminData");
	// Only the structure-specific hook is tried, since this type has no DefaultObject.
	if (mi2 != null) mi2.Invoke(this, null);
}
	
/// This ctor is used automatically by the interop system. do not call!

public AdminData(IntPtr psharedptr) 
{
	// Adopts ownership; this pointer is freed in the finalizer.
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
	// Independent copy, or zero when empty.
	if (_sharedPtr != IntPtr.Zero)
		return WallData_makeCopyAdminData(_sharedPtr);

	return IntPtr.Zero;
}

/// check if the SharedPtr is initialized as a intial copy.
public static bool IsEmptySharedPtr (IntPtr psharedptr)
{
	// Zero is empty without a native call.
	return (psharedptr == IntPtr.Zero) || WallData_isEmptySharedPtrAdminData(psharedptr);
}

/// destroy a shared pointer returned from C++ if its not owned
/// managed code. Only used by the interop services.
public static void DestroySharedPtr(IntPtr psharedptr)
{
	// Zero is skipped.
	if (psharedptr != IntPtr.Zero)
	{
		WallData_destroyAdminData(psharedptr);
	}
}

~AdminData ()
{
	// Zeroed under the lock so the destroy runs only once.
	lock(this)
	{
		if (_sharedPtr != IntPtr.Zero)
		{
			WallData_destroyAdminData(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
	}
}

public IntPtr SharedPtr
{
	get 
	{
		// Exposes the owned pointer without copying it, so callers must not destroy it.
		return _sharedPtr;
	}
}

/// Direct Identifier Accessor "Name", Type string
public string Name
{
	get 
	{
		// An empty buffer that the native getter fills through the ref argument.
		ArrayFromC retval_ = new ArrayFromC(0);
		WallData_getNameAdminData(ref retval_, this._sharedPtr);

		// The lambda reads Name again, which calls the native getter a second time.
		return ArrayFromCSpecialization.DataAsString(retval_,  () => this.Name);
	}
	set 
	{
		ArrayFromC tmp_ = new ArrayFromC(0);
		// The string is marshalled into a temporary native buffer.
		ArrayFromCSpecialization.ReadFrom(ref tmp_, value);
		WallData_setNameAdminData(_sharedPtr, tmp_);
		// Released right after the set, so the native side must not keep the buffer. If the call
		// throws, the buffer is not disposed.
		tmp_.Dispose();
	}
}


/// Direct Identifier Accessor "StackLength", Type Double






public double StackLength
{
	get 
	{
		return WallData_getStackLengthAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setStackLengthAdminData(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "StackWidth", Type Double






public double StackWidth
{
	get 
	{
		return WallData_getStackWidthAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setStackWidthAdminData(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "StackHeight", Type Double






public double StackHeight
{
	get 
	{
		return WallData_getStackHeightAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setStackHeightAdminData(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "Type", Type Int32






public int Type
{
	get 
	{
		// The raw integer is returned with no enum mapping or range check.
		return WallData_getTypeAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setTypeAdminData(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "MaxWeight", Type Double






public double MaxWeight
{
	get 
	{
		return WallData_getMaxWeightAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setMaxWeightAdminData(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "SpaceBetweenStackable", Type Double






public double SpaceBetweenStackable
{
	get 
	{
		return WallData_getSpaceBetweenStackableAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setSpaceBetweenStackableAdminData(_sharedPtr, value);
	}
}

/// Direct Identifier Accessor "SpaceToOuter", Type Double






public double SpaceToOuter
{
	get 
	{
		return WallData_getSpaceToOuterAdminData(_sharedPtr);
	}
	set 
	{
		WallData_setSpaceToOuterAdminData(_sharedPtr, value);
	}
}
} // class 
} /// namespace Fensarex.StrakonInterfaces.WallData
