using System;
#pragma warning disable // turn off warnings becauase we have no idea what generated code can produce.
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
namespace Fensarex.StrakonInterfaces.MeshSetting
{ 
#region Class HookLength

/// <summary>
/// Wraps one native hook-length settings object. Values live only on the native side and each
/// property access crosses into it.
/// </summary>
[System.Serializable]
public class HookLength: System.IEquatable<HookLength>, IHasSharedPtr, System.ICloneable
{

  /// <summary>
  /// native pointer to the actual object in c++
  /// </summary>
  protected System.IntPtr _sharedPtr = System.IntPtr.Zero;/// <summary>
  /// Called by "Create" in C++. C# exclusive call - has to run DefaultHookLength in reversed order.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeHookLength();
  /// <summary>
  /// Called by "CreateCopy" in C++. C# exclusive call - does not call any default functions.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeCopyHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeCopyHookLength(System.IntPtr ptr);
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeCloneHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeCloneHookLength(System.IntPtr ptr);

  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeEmptySharedPtrHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeEmptySharedPtrHookLength();
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_isEmptySharedPtrHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern bool MeshSetting_isEmptySharedPtrHookLength(System.IntPtr ptr);


  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_destroyHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern void MeshSetting_destroyHookLength(System.IntPtr ptr);
  

  /// <summary>
  /// Gets value for HookLength::CalculationIndex in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getCalculationIndexHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern int MeshSetting_getCalculationIndexHookLength(System.IntPtr ptr);

  /// <summary>
  /// Sets value for HookLength::CalculationIndex in c++.
  /// </summary>
  /// <param name="CalculationIndex">(Default value: 1)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setCalculationIndexHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setCalculationIndexHookLength(System.IntPtr ptr, int CalculationIndex);

  /// <summary>
  /// Gets value for HookLength::FactorC in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getFactorCHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getFactorCHookLength(System.IntPtr ptr);

  /// <summary>
  /// Sets value for HookLength::FactorC in c++.
  /// </summary>
  /// <param name="FactorC">(Default value: 2.25699999999999999289457264239899814128875732421875)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setFactorCHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setFactorCHookLength(System.IntPtr ptr, double FactorC);

  /// <summary>
  /// Gets value for HookLength::FactorCStirrup in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getFactorCStirrupHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getFactorCStirrupHookLength(System.IntPtr ptr);

  /// <summary>
  /// Sets value for HookLength::FactorCStirrup in c++.
  /// </summary>
  /// <param name="FactorCStirrup">(Default value: 1.016000000000000147782230791412452839505672454833984375)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setFactorCStirrupHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setFactorCStirrupHookLength(System.IntPtr ptr, double FactorCStirrup);

  /// <summary>
  /// Gets value for HookLength::FactorCColumnStirrup in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getFactorCColumnStirrupHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getFactorCColumnStirrupHookLength(System.IntPtr ptr);

  /// <summary>
  /// Sets value for HookLength::FactorCColumnStirrup in c++.
  /// </summary>
  /// <param name="FactorCColumnStirrup">(Default value: 1.433799999999999830062228930276446044445037841796875)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setFactorCColumnStirrupHookLength", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setFactorCColumnStirrupHookLength(System.IntPtr ptr, double FactorCColumnStirrup);



/// <summary>
/// Exact comparison of the index and all three factors via the native getters. A null other throws.
/// </summary>
public bool Equals(HookLength other)
{
	if(!CalculationIndex.Equals(other.CalculationIndex)) return false;
	// The factors are doubles with long defaults such as 2.257 stored as
	// 2.25699999999999999289..., so a value computed differently from the stored default may fail
	// this exact test.
	if(!FactorC.Equals(other.FactorC)) return false;
	if(!FactorCStirrup.Equals(other.FactorCStirrup)) return false;
	if(!FactorCColumnStirrup.Equals(other.FactorCColumnStirrup)) return false;
return true;
}

/// <summary>
/// A wrapper with a zero pointer clones to null; otherwise the clone owns its own native object.
/// </summary>
public HookLength MakeClone()
{
	if(_sharedPtr == System.IntPtr.Zero)
 		return null;
	return new HookLength(MeshSetting_makeCloneHookLength(_sharedPtr));
}

// make the memberwise clone raise an exception.
object MemberwiseClone()
{
	// Blocks shallow copies, which would share the pointer and free it twice in the finalizers.
	throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
	// May return null, like MakeClone.
	return MakeClone();
}

/// <summary>
/// Create a new native pointer to an empty shared pointer (can be used as return value from the bridge-dll
/// (Currently not used, reserved for later.)
/// </summary>
/// <returns>a native pointer to an empty shared pointer</returns>
public static System.IntPtr CreateNonOwnedEmptySharedPtr()
{
    // Caller owns the result and frees it with DestroySharedPtr.
    return MeshSetting_makeEmptySharedPtrHookLength();
}

/// <summary>
///  create new (constructor method).
/// </summary>
public HookLength()
{
	// Allocate natively before the optional DefaultHookLength hook runs, because the hook writes
	// through this pointer.
	_sharedPtr = MeshSetting_makeHookLength();
	// Found by reflection, so it is only invoked when a public method of exactly this name exists
	// on the runtime type.
	MethodInfo DefaultCer = GetType().GetMethod("DefaultHookLength");
	if(DefaultCer != null)
		DefaultCer.Invoke(this, null);
}

/// <summary>
/// Adopts the pointer; the finalizer will destroy it, so it must not also be freed with
/// DestroySharedPtr.
/// </summary>
public HookLength(System.IntPtr psharedptr)
{
	_sharedPtr = psharedptr;
}

/// <summary>
/// Returns the managed pointer. Used for calling methods for HookLength  on the native side.
/// </summary>
public System.IntPtr SharedPtr
{
	get { return _sharedPtr; }
}


	/// <summary>
	/// Creates a new native pointer to a shared pointer to itself (including a copy of the data).
	/// </summary>
	public System.IntPtr CreateNonOwnedSharedPtr()
	{
		// Returns a caller-owned copy, or zero when this wrapper holds none.
		if(_sharedPtr != System.IntPtr.Zero)
			return MeshSetting_makeCopyHookLength(_sharedPtr);
		return System.IntPtr.Zero;
	}

	public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
	{
		// Zero is treated as empty before asking the native side.
		if(psharedptr == System.IntPtr.Zero)
			return true;
		return MeshSetting_isEmptySharedPtrHookLength(psharedptr);
	}

		/// <summary>
		/// Destroys the internal C++ pointer.
		/// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			// Ignores zero; use only for pointers not held by a wrapper.
			if(psharedptr != System.IntPtr.Zero)
				 MeshSetting_destroyHookLength(psharedptr);
		}
		/// <summary>
		/// Destroys the owned native object once and clears the field so a second pass is a no-op.
		/// </summary>
		~HookLength()
		{
		lock(this) {
			if (_sharedPtr != System.IntPtr.Zero)
			{
				MeshSetting_destroyHookLength(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
		}
/// <summary> Calculation rule for the table regarding hook-length (Default value: 1)</summary>
public int CalculationIndex
{
    // An int index into a native table; no range is checked here.
    get { return MeshSetting_getCalculationIndexHookLength(_sharedPtr); }
    set { MeshSetting_setCalculationIndexHookLength(_sharedPtr, value); }
} 
/// <summary> Calculation factor according to table (Default value: 2.25699999999999999289457264239899814128875732421875)</summary>
public double FactorC
{
    get { return MeshSetting_getFactorCHookLength(_sharedPtr); }
    set { MeshSetting_setFactorCHookLength(_sharedPtr, value); }
} 
/// <summary> Calculation factor according to table (Default value: 1.016000000000000147782230791412452839505672454833984375)</summary>
public double FactorCStirrup
{
    get { return MeshSetting_getFactorCStirrupHookLength(_sharedPtr); }
    set { MeshSetting_setFactorCStirrupHookLength(_sharedPtr, value); }
} 
/// <summary> Calculation factor according to table (Default value: 1.433799999999999830062228930276446044445037841796875)</summary>
public double FactorCColumnStirrup
{
    get { return MeshSetting_getFactorCColumnStirrupHookLength(_sharedPtr); }
    set { MeshSetting_setFactorCColumnStirrupHookLength(_sharedPtr, value); }
} 
}

#endregion Class HookLength
}
