using System;
#pragma warning disable // turn off warnings becauase we have no idea what generated code can produce.
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
namespace Fensarex.StrakonInterfaces.MeshSetting
{ 
#region Class Mandrel

/// <summary>
/// Wraps one native settings object through its pointer. Every property reads or writes the native
/// side directly, so nothing is cached and a zero pointer reaches the native calls unchecked.
/// </summary>
[System.Serializable]
public class Mandrel: System.IEquatable<Mandrel>, IHasSharedPtr, System.ICloneable
{

  /// <summary>
  /// native pointer to the actual object in c++
  /// </summary>
  protected System.IntPtr _sharedPtr = System.IntPtr.Zero;/// <summary>
  /// Called by "Create" in C++. C# exclusive call - has to run DefaultMandrel in reversed order.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeMandrel();
  /// <summary>
  /// Called by "CreateCopy" in C++. C# exclusive call - does not call any default functions.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeCopyMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeCopyMandrel(System.IntPtr ptr);
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeCloneMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeCloneMandrel(System.IntPtr ptr);

  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_makeEmptySharedPtrMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern System.IntPtr MeshSetting_makeEmptySharedPtrMandrel();
  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_isEmptySharedPtrMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern bool MeshSetting_isEmptySharedPtrMandrel(System.IntPtr ptr);


  [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_destroyMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
  static extern void MeshSetting_destroyMandrel(System.IntPtr ptr);
  

  /// <summary>
  /// Gets value for Mandrel::MarginalDiameter in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getMarginalDiameterMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getMarginalDiameterMandrel(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Mandrel::MarginalDiameter in c++.
  /// </summary>
  /// <param name="MarginalDiameter">(Default value: 12)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setMarginalDiameterMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setMarginalDiameterMandrel(System.IntPtr ptr, double MarginalDiameter);

  /// <summary>
  /// Gets value for Mandrel::FactorLesserDs in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getFactorLesserDsMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getFactorLesserDsMandrel(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Mandrel::FactorLesserDs in c++.
  /// </summary>
  /// <param name="FactorLesserDs">(Default value: 25)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setFactorLesserDsMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setFactorLesserDsMandrel(System.IntPtr ptr, double FactorLesserDs);

  /// <summary>
  /// Gets value for Mandrel::FactorGreaterDs in c++.
  /// </summary>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_getFactorGreaterDsMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern double MeshSetting_getFactorGreaterDsMandrel(System.IntPtr ptr);

  /// <summary>
  /// Sets value for Mandrel::FactorGreaterDs in c++.
  /// </summary>
  /// <param name="FactorGreaterDs">(Default value: 30)</param>
				[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint="MeshSetting_setFactorGreaterDsMandrel", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
				static extern void MeshSetting_setFactorGreaterDsMandrel(System.IntPtr ptr, double FactorGreaterDs);



/// <summary>
/// Compares field by field through the native getters, so it is value equality, not pointer
/// identity. A null other throws rather than returning false.
/// </summary>
public bool Equals(Mandrel other)
{
	// Uses double.Equals, which is exact: 12 and 12.0000001 differ, while two NaN values count as
	// equal.
	if(!MarginalDiameter.Equals(other.MarginalDiameter)) return false;
	if(!FactorLesserDs.Equals(other.FactorLesserDs)) return false;
	if(!FactorGreaterDs.Equals(other.FactorGreaterDs)) return false;
return true;
}

/// <summary>
/// Returns null for a wrapper with a zero pointer, otherwise a new wrapper around a separate native
/// object made by the clone entry point.
/// </summary>
public Mandrel MakeClone()
{
	if(_sharedPtr == System.IntPtr.Zero)
 		return null;
	return new Mandrel(MeshSetting_makeCloneMandrel(_sharedPtr));
}

// make the memberwise clone raise an exception.
object MemberwiseClone()
{
	// Deliberately throws so that a shallow copy cannot give two wrappers the same pointer, which
	// both finalizers would then destroy.
	throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone()
{
	// Returns null when MakeClone does, so callers of ICloneable must allow for that.
	return MakeClone();
}

/// <summary>
/// Create a new native pointer to an empty shared pointer (can be used as return value from the bridge-dll
/// (Currently not used, reserved for later.)
/// </summary>
/// <returns>a native pointer to an empty shared pointer</returns>
public static System.IntPtr CreateNonOwnedEmptySharedPtr()
{
    // The returned pointer is not owned by any wrapper; whoever takes it must pass it to
    // DestroySharedPtr.
    return MeshSetting_makeEmptySharedPtrMandrel();
}

/// <summary>
///  create new (constructor method).
/// </summary>
public Mandrel()
{
	// The native object is made first so that a DefaultMandrel method, if a subclass or partial
	// part defines one, can set properties on a live pointer.
	_sharedPtr = MeshSetting_makeMandrel();
	// Looked up by name at runtime; when no public method with this name exists, the native
	// defaults stand.
	MethodInfo DefaultCer = GetType().GetMethod("DefaultMandrel");
	if(DefaultCer != null)
		DefaultCer.Invoke(this, null);
}

/// <summary>
/// Takes ownership of the pointer: the finalizer destroys it, so the same pointer must not be
/// wrapped twice or destroyed elsewhere.
/// </summary>
public Mandrel(System.IntPtr psharedptr)
{
	_sharedPtr = psharedptr;
}

/// <summary>
/// Returns the managed pointer. Used for calling methods for Mandrel  on the native side.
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
		// The copy is a new native handle owned by the caller, not by this wrapper.
		if(_sharedPtr != System.IntPtr.Zero)
			return MeshSetting_makeCopyMandrel(_sharedPtr);
		return System.IntPtr.Zero;
	}

	public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
	{
		// A zero pointer counts as empty without a native call.
		if(psharedptr == System.IntPtr.Zero)
			return true;
		return MeshSetting_isEmptySharedPtrMandrel(psharedptr);
	}

		/// <summary>
		/// Destroys the internal C++ pointer.
		/// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			// Only for pointers no wrapper owns; destroying a wrapped pointer here would make its
			// finalizer free it a second time.
			if(psharedptr != System.IntPtr.Zero)
				 MeshSetting_destroyMandrel(psharedptr);
		}
		/// <summary>
		/// Frees the native object once; the pointer is zeroed so a repeated run does nothing.
		/// </summary>
		~Mandrel()
		{
		lock(this) {
			if (_sharedPtr != System.IntPtr.Zero)
			{
				MeshSetting_destroyMandrel(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
		}
/// <summary> Calculation rule for the marginal diameter value (Default value: 12)</summary>
public double MarginalDiameter
{
    // Reads the native value on every access; a zero pointer is passed to native code as is.
    get { return MeshSetting_getMarginalDiameterMandrel(_sharedPtr); }
    set { MeshSetting_setMarginalDiameterMandrel(_sharedPtr, value); }
} 
/// <summary> Calculation factor for large diameter (Default value: 25)</summary>
public double FactorLesserDs
{
    get { return MeshSetting_getFactorLesserDsMandrel(_sharedPtr); }
    set { MeshSetting_setFactorLesserDsMandrel(_sharedPtr, value); }
} 
/// <summary> Calculation factor for small diameter (Default value: 30)</summary>
public double FactorGreaterDs
{
    get { return MeshSetting_getFactorGreaterDsMandrel(_sharedPtr); }
    set { MeshSetting_setFactorGreaterDsMandrel(_sharedPtr, value); }
} 
}

#endregion Class Mandrel
}
