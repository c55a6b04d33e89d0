/*
 * Wraps a native dimension-parameter object as a managed class, reaching it through the handle in
 * _sharedPtr. Every property read or write is a call into dkse-x64.dll. The parameterless
 * constructor asks the library for a new object and then runs optional DefaultObject and
 * DefaultDimensionParameter hooks, while the IntPtr constructor adopts a handle the caller already
 * holds. The finalizer destroys the wrapper's handle once and zeroes it. MakeClone and
 * CreateNonOwnedSharedPtr get further handles from the library: the first comes back wrapped and
 * owned, and the second comes back bare and must be freed through DestroySharedPtr.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{

using System;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;


/// <summary>
/// The dimension parameters configuration object.
/// </summary>

[Serializable]
public class DimensionParameter : Fensarex.StrakonInterfaces.Core.Object, IEquatable<DimensionParameter>, IHasSharedPtr, ICloneable
{

	/// <summary>
	/// Returns a handle to a newly made native object; only the parameterless constructor calls it,
	/// and that instance then owns the handle until its finalizer runs.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern IntPtr DialogConfiguration_makeDimensionParameter();

	/// <summary>
	/// Returns a separate handle derived from ptr, which CreateNonOwnedSharedPtr hands out
	/// unwrapped, so the receiver is responsible for releasing it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern IntPtr DialogConfiguration_makeCopyDimensionParameter(IntPtr ptr);	
	
	/// <summary>
	/// Called by MakeClone, whose new wrapper takes ownership of the returned handle.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
  static extern IntPtr DialogConfiguration_makeCloneDimensionParameter(IntPtr ptr);
	
	/// <summary>
	/// Returns a bare handle that no wrapper tracks; the caller must release it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern IntPtr DialogConfiguration_makeEmptySharedPtrDimensionParameter();

	/// <summary>
	/// With default marshaling the bool return travels as a 4-byte Win32 BOOL, as do the bool
	/// arguments and returns further down.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_isEmptySharedPtrDimensionParameter(IntPtr ptr);

	/// <summary>
	/// Frees the object behind ptr; the finalizer and DestroySharedPtr both end here, so each
	/// handle must reach it exactly once.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_destroyDimensionParameter(IntPtr ptr);
	
	/// <summary>
	/// Every property has a get and set entry point in this shape, taking the handle first; Int32
	/// values pass through unchanged with no managed range check.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern Int32 DialogConfiguration_getDimensionTypeDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setDimensionTypeDimensionParameter(IntPtr ptr, Int32 DimensionType);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern Int32 DialogConfiguration_getLinePenDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setLinePenDimensionParameter(IntPtr ptr, Int32 LinePen);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern Int32 DialogConfiguration_getTerminatorPenDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setTerminatorPenDimensionParameter(IntPtr ptr, Int32 TerminatorPen);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern Int32 DialogConfiguration_getTerminatorTypeDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setTerminatorTypeDimensionParameter(IntPtr ptr, Int32 TerminatorType);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern Int32 DialogConfiguration_getUnitDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setUnitDimensionParameter(IntPtr ptr, Int32 Unit);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getWriteUnitOnDimensionTextDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setWriteUnitOnDimensionTextDimensionParameter(IntPtr ptr, bool WriteUnitOnDimensionText);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern Int32 DialogConfiguration_getDecimalPlacesDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setDecimalPlacesDimensionParameter(IntPtr ptr, Int32 DecimalPlaces);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getEnableLinePenDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setEnableLinePenDimensionParameter(IntPtr ptr, bool EnableLinePen);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getEnableTerminatorPenDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setEnableTerminatorPenDimensionParameter(IntPtr ptr, bool EnableTerminatorPen);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getEnableTerminatorTypeDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setEnableTerminatorTypeDimensionParameter(IntPtr ptr, bool EnableTerminatorType);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getEnableUnitDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setEnableUnitDimensionParameter(IntPtr ptr, bool EnableUnit);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getEnableLayerDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setEnableLayerDimensionParameter(IntPtr ptr, bool EnableLayer);

	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern bool DialogConfiguration_getEnableDecimalPlacesDimensionParameter(IntPtr ptr);
	[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
	static extern void DialogConfiguration_setEnableDecimalPlacesDimensionParameter(IntPtr ptr, bool EnableDecimalPlaces);


	/// <summary>
	/// Compares the 13 properties one by one, in declaration order, and stops at the first
	/// difference; each comparison costs two native reads, one per object, and handles are never
	/// compared, so two distinct native objects with equal settings are equal.
	/// </summary>
	public bool Equals(DimensionParameter other)
	{
	    // Reaching here on a live instance means this is non-null, so a null other can only mean
	    // inequality.
	    if (other == null)
	    {
	      return false;
	    }
	    if (!this.DimensionType.Equals(other.DimensionType))
	    {
	      return false;
	    }
	    if (!this.LinePen.Equals(other.LinePen))
	    {
	      return false;
	    }
	    if (!this.TerminatorPen.Equals(other.TerminatorPen))
	    {
	      return false;
	    }
	    if (!this.TerminatorType.Equals(other.TerminatorType))
	    {
	      return false;
	    }
	    if (!this.Unit.Equals(other.Unit))
	    {
	      return false;
	    }
	    if (!this.WriteUnitOnDimensionText.Equals(other.WriteUnitOnDimensionText))
	    {
	      return false;
	    }
	    if (!this.DecimalPlaces.Equals(other.DecimalPlaces))
	    {
	      return false;
	    }
	    if (!this.EnableLinePen.Equals(other.EnableLinePen))
	    {
	      return false;
	    }
	    if (!this.EnableTerminatorPen.Equals(other.EnableTerminatorPen))
	    {
	      return false;
	    }
	    if (!this.EnableTerminatorType.Equals(other.EnableTerminatorType))
	    {
	      return false;
	    }
	    if (!this.EnableUnit.Equals(other.EnableUnit))
	    {
	      return false;
	    }
	    if (!this.EnableLayer.Equals(other.EnableLayer))
	    {
	      return false;
	    }
	    if (!this.EnableDecimalPlaces.Equals(other.EnableDecimalPlaces))
	    {
	      return false;
	    }
	    // All 13 settings matched.
	    return true;
	}
	  
  /// <summary>
  /// Returns null instead of throwing when this wrapper no longer holds a handle; otherwise the
  /// result owns a fresh native clone and frees it independently of this instance.
  /// </summary>
  public DimensionParameter MakeClone()
  {
    if (_sharedPtr == IntPtr.Zero)
      return null;
    return new DimensionParameter(DialogConfiguration_makeCloneDimensionParameter(_sharedPtr));
  }

  /// <summary>
  /// Hides the inherited MemberwiseClone inside this class; a shallow copy would share _sharedPtr,
  /// and both finalizers would then destroy the same handle.
  /// </summary>
  private object MemberwiseClone()
  {
    throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
  }
  
  /// <summary>
  /// Satisfies ICloneable through MakeClone, so it can also return null.
  /// </summary>
  public object Clone()
  {
    return  MakeClone();
  }

	/// <summary>
	/// The returned handle is not owned by any wrapper; pass it to DestroySharedPtr or to the
	/// IntPtr constructor, which adopts it.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrDimensionParameter();
	}

	/// <summary>
	/// Creates and owns a new native object, then gives subclasses or this class a chance to set
	/// defaults before the caller sees the instance.
	/// </summary>
	public DimensionParameter() 
	{
		_sharedPtr = DialogConfiguration_makeDimensionParameter();
		MethodInfo m;
  
        // GetType() yields the runtime type, so a public DefaultObject declared on a derived class
        // is found too; it is invoked with no arguments, so it must take none, and GetMethod
        // throws if the name is overloaded.
        m = GetType().GetMethod("DefaultObject");
        if (m != null)
           m.Invoke(this,null);
        // Runs after DefaultObject, so values set here override any the first hook wrote.
        m = GetType().GetMethod("DefaultDimensionParameter");
        if (m != null)
           m.Invoke(this,null);
	}
	/// <summary>
	/// Takes ownership of psharedptr: the finalizer will destroy it, so the caller must not also
	/// pass it to DestroySharedPtr or to a second wrapper.
	/// </summary>
	public DimensionParameter(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

  /// <summary>
  /// Returns IntPtr.Zero when this wrapper holds no handle; otherwise the new handle is the
  /// caller's to release, and this instance keeps its own.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != IntPtr.Zero)
    {
      return DialogConfiguration_makeCopyDimensionParameter(_sharedPtr);
    }
    return IntPtr.Zero;
  }

	/// <summary>
	/// The zero test short-circuits, so the library is only asked about non-zero handles.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrDimensionParameter(psharedptr);
	}

	/// <summary>
	/// Ignores a zero handle; for any other handle the call must happen only once, and never on a
	/// handle a wrapper still owns.
	/// </summary>
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
    if (psharedptr != IntPtr.Zero)
    {
		  DialogConfiguration_destroyDimensionParameter(psharedptr);
    }
	}

  /// <summary>
  /// Runs at most once per instance under normal collection and releases the handle taken in a
  /// constructor or adopted from a caller.
  /// </summary>
  ~DimensionParameter()
  {
    // Serializes with any other code that locks on this instance.
    lock (this)
    {
      if (_sharedPtr != IntPtr.Zero)
      {
        DialogConfiguration_destroyDimensionParameter(_sharedPtr);
        // Zeroing makes a repeated run skip the destroy, and afterwards MakeClone returns null and
        // CreateNonOwnedSharedPtr returns zero.
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

	/// <summary>
	/// Nothing is cached on the managed side: each get reads the current native value, and each set
	/// writes straight through.
	/// </summary>
	public Int32 DimensionType
	{
		get {return DialogConfiguration_getDimensionTypeDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setDimensionTypeDimensionParameter(_sharedPtr, value);}
	}

	public Int32 LinePen
	{
		get {return DialogConfiguration_getLinePenDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setLinePenDimensionParameter(_sharedPtr, value);}
	}
  
	public Int32 TerminatorPen
	{
		get {return DialogConfiguration_getTerminatorPenDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setTerminatorPenDimensionParameter(_sharedPtr, value);}
	}
  
	public Int32 TerminatorType
	{
		get {return DialogConfiguration_getTerminatorTypeDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setTerminatorTypeDimensionParameter(_sharedPtr, value);}
	}
  
	public Int32 Unit
	{
		get {return DialogConfiguration_getUnitDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setUnitDimensionParameter(_sharedPtr, value);}
	}
  
	public bool WriteUnitOnDimensionText
	{
		get {return DialogConfiguration_getWriteUnitOnDimensionTextDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setWriteUnitOnDimensionTextDimensionParameter(_sharedPtr, value);}
	}
  
	public Int32 DecimalPlaces
	{
		get {return DialogConfiguration_getDecimalPlacesDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setDecimalPlacesDimensionParameter(_sharedPtr, value);}
	}
  
	public bool EnableLinePen
	{
		get {return DialogConfiguration_getEnableLinePenDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setEnableLinePenDimensionParameter(_sharedPtr, value);}
	}
  
	public bool EnableTerminatorPen
	{
		get {return DialogConfiguration_getEnableTerminatorPenDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setEnableTerminatorPenDimensionParameter(_sharedPtr, value);}
	}
  
	public bool EnableTerminatorType
	{
		get {return DialogConfiguration_getEnableTerminatorTypeDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setEnableTerminatorTypeDimensionParameter(_sharedPtr, value);}
	}
  
	public bool EnableUnit
	{
		get {return DialogConfiguration_getEnableUnitDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setEnableUnitDimensionParameter(_sharedPtr, value);}
	}
  
	public bool EnableLayer
	{
		get {return DialogConfiguration_getEnableLayerDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setEnableLayerDimensionParameter(_sharedPtr, value);}
	}
  
	/// <summary>
	/// Last of the 13 properties Equals compares; a new property needs its own check added there,
	/// or objects that differ only in it will compare equal.
	/// </summary>
	public bool EnableDecimalPlaces
	{
		get {return DialogConfiguration_getEnableDecimalPlacesDimensionParameter(_sharedPtr);}
		set {DialogConfiguration_setEnableDecimalPlacesDimensionParameter(_sharedPtr, value);}
	}
}

}
