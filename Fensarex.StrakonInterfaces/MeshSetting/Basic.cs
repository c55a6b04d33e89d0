using System;
#pragma warning disable // turn off warnings becauase we have no idea what generated code can produce.
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
namespace Fensarex.StrakonInterfaces.MeshSetting
{ 
#region Class Basic

/// <summary>
/// Wraps the top-level mesh settings object, which holds nested Mandrel and HookLength settings on
/// the native side.
/// </summary>
[System.Serializable]
public class Basic: System.IEquatable<Basic>, IHasSharedPtr, System.ICloneable
{

  /// <summary>
  /// native pointer to the actual object in c++
  /// </summary>
  protected System.IntPtr _sharedPtr = System.IntPtr.Zero;/// <summary>
  /// Called by "Create" in C++. C# exclusive call - has to run DefaultBasic in reversed order.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeBasic();
  /// <summary>
  /// Called by "CreateCopy" in C++. C# exclusive call - does not call any default functions.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeCopyBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeCopyBasic(System.IntPtr ptr);
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeCloneBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeCloneBasic(System.IntPtr ptr);

  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeEmptySharedPtrBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeEmptySharedPtrBasic();
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_isEmptySharedPtrBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern bool MeshSetting_isEmptySharedPtrBasic(System.IntPtr ptr);


  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_destroyBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern void MeshSetting_destroyBasic(System.IntPtr ptr);
  

  /// <summary>
  /// Gets value for Basic::PosMarkKind in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getPosMarkKindBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern int MeshSetting_getPosMarkKindBasic(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Basic::PosMarkKind in c++.
  /// </summary>
  /// <param name="PosMarkKind">(Default value: 1)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setPosMarkKindBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setPosMarkKindBasic(System.IntPtr ptr, int PosMarkKind);

  /// <summary>
  /// Gets value for Basic::PosSymbolSet in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getPosSymbolSetBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern int MeshSetting_getPosSymbolSetBasic(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Basic::PosSymbolSet in c++.
  /// </summary>
  /// <param name="PosSymbolSet">(Default value: 1)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setPosSymbolSetBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setPosSymbolSetBasic(System.IntPtr ptr, int PosSymbolSet);

  /// <summary>
  /// Gets value for Basic::WeldingRule in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getWeldingRuleBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern int MeshSetting_getWeldingRuleBasic(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Basic::WeldingRule in c++.
  /// </summary>
  /// <param name="WeldingRule">(Default value: 0)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setWeldingRuleBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setWeldingRuleBasic(System.IntPtr ptr, int WeldingRule);

  /// <summary>
  /// Gets value for Basic::UnitechnicVersion in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getUnitechnicVersionBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getUnitechnicVersionBasic(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Basic::UnitechnicVersion in c++.
  /// </summary>
  /// <param name="UnitechnicVersion">(Default value: 0)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setUnitechnicVersionBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setUnitechnicVersionBasic(System.IntPtr ptr, double UnitechnicVersion);

  /// <summary>
  /// Gets value for Basic::MandrelDs in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getMandrelDsBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern System.IntPtr MeshSetting_getMandrelDsBasic(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Basic::MandrelDs in c++.
  /// <param name="MandrelDs">(Default value: null)</param>
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setMandrelDsBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setMandrelDsBasic(System.IntPtr ptr, System.IntPtr MandrelDs);

  /// <summary>
  /// Gets value for Basic::HookLength in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getHookLengthBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern System.IntPtr MeshSetting_getHookLengthBasic(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Basic::HookLength in c++.
  /// <param name="HookLength">(Default value: null)</param>
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setHookLengthBasic", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setHookLengthBasic(System.IntPtr ptr, System.IntPtr HookLength);



/// <summary>
/// Compares the scalar values exactly, then the nested objects by value. Each nested getter call
/// makes a new wrapper, so this method creates several short-lived wrappers.
/// </summary>
public bool Equals(Basic other)
{
	if(!PosMarkKind.Equals(other.PosMarkKind)) return false;
	if(!PosSymbolSet.Equals(other.PosSymbolSet)) return false;
	if(!WeldingRule.Equals(other.WeldingRule)) return false;
	if(!UnitechnicVersion.Equals(other.UnitechnicVersion)) return false;
	// One side null and the other not means unequal; both null means equal for that field.
	if((MandrelDs == null) != (other.MandrelDs == null)) return false;
	// Only reached with both present or both null; the inner test skips the both-null case.
	if(MandrelDs != null && other.MandrelDs != null)
		if(!MandrelDs.Equals(other.MandrelDs)) return false;
	// this is needed because the property name matches the nested type name.
	if((this.HookLength == null) != (other.HookLength == null)) return false;
	if(this.HookLength != null && other.HookLength != null)
		if(!this.HookLength.Equals(other.HookLength)) return false;
return true;
}

/// <summary>
/// Returns null for a zero pointer; otherwise wraps a new native clone.
/// </summary>
public Basic MakeClone()
{
	if(_sharedPtr == System.IntPtr.Zero)
 		return null;
	return new Basic(MeshSetting_makeCloneBasic(_sharedPtr));
}

// make the memberwise clone raise an exception.
object MemberwiseClone()
{
	// Prevents two wrappers from owning one pointer and freeing it twice.
	throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
	// Can return null.
	return MakeClone();
}

/// <summary>
/// Create a new native pointer to an empty shared pointer (can be used as return value from the bridge-dll
/// (Currently not used, reserved for later.)
/// </summary>
/// <returns>a native pointer to an empty shared pointer</returns>
public static System.IntPtr CreateNonOwnedEmptySharedPtr()
{
    // Not owned by any wrapper; free it with DestroySharedPtr.
    return MeshSetting_makeEmptySharedPtrBasic();
}

/// <summary>
///  create new (constructor method).
/// </summary>
public Basic()
{
	// Native object first, so an optional DefaultBasic hook can set values through it.
	_sharedPtr = MeshSetting_makeBasic();
	// Looked up by name; without such a public method only native defaults apply.
	MethodInfo DefaultCer = GetType().GetMethod("DefaultBasic");
	if(DefaultCer != null)
		DefaultCer.Invoke(this, null);
}

/// <summary>
/// Takes over the pointer; its finalizer frees it.
/// </summary>
public Basic(System.IntPtr psharedptr)
{
	_sharedPtr = psharedptr;
}

/// <summary>
/// Returns the managed pointer. Used for calling methods for Basic  on the native side.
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
		// The result is a new handle owned by the caller.
		if(_sharedPtr != System.IntPtr.Zero)
			return MeshSetting_makeCopyBasic(_sharedPtr);
		return System.IntPtr.Zero;
	}

	public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
	{
		// Zero is empty without a native call.
		if(psharedptr == System.IntPtr.Zero)
			return true;
		return MeshSetting_isEmptySharedPtrBasic(psharedptr);
	}

		/// <summary>
		/// Destroys the internal C++ pointer.
		/// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			// Only for unowned pointers; wrapped ones are freed by their finalizers.
			if(psharedptr != System.IntPtr.Zero)
				 MeshSetting_destroyBasic(psharedptr);
		}
		/// <summary>
		/// Frees once and zeroes the field so a repeated finalize does nothing.
		/// </summary>
		~Basic()
		{
		lock(this) {
			if (_sharedPtr != System.IntPtr.Zero)
			{
				MeshSetting_destroyBasic(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
		}
/// <summary> Settings for positions (Default value: 1)</summary>
public int PosMarkKind
{
    get { return MeshSetting_getPosMarkKindBasic(_sharedPtr); }
    set { MeshSetting_setPosMarkKindBasic(_sharedPtr, value); }
} 
/// <summary> Settings for the symbols of positions (0 = Fensarex symbols, 1 = Unitechnic symbols) (Default value: 1)</summary>
public int PosSymbolSet
{
    // Documented values: 0 and 1; other ints are passed through unchecked.
    get { return MeshSetting_getPosSymbolSetBasic(_sharedPtr); }
    set { MeshSetting_setPosSymbolSetBasic(_sharedPtr, value); }
} 
/// <summary> Settings for the interpretation of the quality rule DIN488 (Default value: 0)</summary>
public int WeldingRule
{
    get { return MeshSetting_getWeldingRuleBasic(_sharedPtr); }
    set { MeshSetting_setWeldingRuleBasic(_sharedPtr, value); }
} 
/// <summary> Export version for the UniTechnic format (Default value: 0)</summary>
public double UnitechnicVersion
{
    get { return MeshSetting_getUnitechnicVersionBasic(_sharedPtr); }
    set { MeshSetting_setUnitechnicVersionBasic(_sharedPtr, value); }
} 
/// <summary> This class contains the settings for the mandrel diameters (Default value: null)</summary>
public Fensarex.StrakonInterfaces.MeshSetting.Mandrel MandrelDs
{
    get 
    { 
		// Each read returns a new native handle, wrapped in a new owning Mandrel whose finalizer
		// frees it, so two reads give two distinct wrappers.
		System.IntPtr res = MeshSetting_getMandrelDsBasic(_sharedPtr);
		// Zero means the nested setting is absent, mapped to null.
		if(res == System.IntPtr.Zero)
			return null;
		return new Fensarex.StrakonInterfaces.MeshSetting.Mandrel(res);  
	}
    set 
    { 
		// null clears the nested setting by passing a zero pointer.
		if(value == null)
			MeshSetting_setMandrelDsBasic(_sharedPtr, System.IntPtr.Zero);
		else
			MeshSetting_setMandrelDsBasic(_sharedPtr, value.SharedPtr); 

    }
} 
/// <summary> This class contains the settings for the hooklength (Default value: null)</summary>
public Fensarex.StrakonInterfaces.MeshSetting.HookLength HookLength
{
    get 
    { 
		// Each read yields a separate owning HookLength wrapper around a fresh handle.
		System.IntPtr res = MeshSetting_getHookLengthBasic(_sharedPtr);
		// A zero handle is reported as null, the documented default.
		if(res == System.IntPtr.Zero)
			return null;
		return new Fensarex.StrakonInterfaces.MeshSetting.HookLength(res);  
	}
    set 
    { 
		// Passing null sends a zero pointer; otherwise the given wrapper's pointer is passed while
		// that wrapper keeps ownership of it.
		if(value == null)
			MeshSetting_setHookLengthBasic(_sharedPtr, System.IntPtr.Zero);
		else
			MeshSetting_setHookLengthBasic(_sharedPtr, value.SharedPtr); 

    }
} 
}

#endregion Class Basic
}
