/*
 * Wraps a native laying-attributes object behind a pointer handle held in `_sharedPtr`, exposing
 * its fields as .NET properties. Every property getter and setter calls straight into the native
 * library with that handle, so nothing is cached on the managed side and each read reflects the
 * current native state. Instances either create a new native object or adopt a handle passed in,
 * and the finalizer releases that handle through the native destroy function. Copying goes through
 * `MakeClone`, while `CreateNonOwnedSharedPtr` and the static helpers let other wrappers make,
 * test and release extra handles to the same kind of object.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;



using UnionDataType = System.Object;
using HandleRefDataType = System.IntPtr;
namespace Fensarex.StrakonInterfaces.MeshLaying
{
[Serializable]
public class LayingAttributes : IEquatable<LayingAttributes>, IHasSharedPtr, ICloneable
{
   /// <summary>
   /// Compares field values rather than handles, so two distinct native objects with equal contents
   /// are equal; each property read is a separate native call. `LayingItem` is matched for nullness
   /// first: two nulls are equal, and exactly one null makes the objects unequal.
   /// </summary>
   public bool Equals(LayingAttributes other)
{
if(!(LayerNumber.Equals(other.LayerNumber))) return false;
if(!(CountMesh.Equals(other.CountMesh))) return false;
if(!(CountFactor.Equals(other.CountFactor))) return false;
if(!(MirrorDiagonal.Equals(other.MirrorDiagonal))) return false;
if(!(StartRecordLapDimension.Equals(other.StartRecordLapDimension))) return false;
if(!(EndRecordLapDimension.Equals(other.EndRecordLapDimension))) return false;
if(!(BuiltinUnitNumber.Equals(other.BuiltinUnitNumber))) return false;
if(!(Ebtele.Equals(other.Ebtele))) return false;
if(!(Bwobj.Equals(other.Bwobj))) return false;
if(!(SkipLastRow.Equals(other.SkipLastRow))) return false;
if(!(LastAuxLapLength.Equals(other.LastAuxLapLength))) return false;
if((LayingItem == null) != (other.LayingItem == null)) return false;
if(LayingItem != null && other.LayingItem != null &&  !(LayingItem.Equals(other.LayingItem))) return false;
if(!(EdgeDistance3D.Equals(other.EdgeDistance3D))) return false;
if(!(StorageId.Equals(other.StorageId))) return false;
return true; 
}
/// <summary>
/// Asks the native side for a clone and wraps the returned handle in a new instance, which then
/// owns it and releases it in its own finalizer. If this instance has no handle (zero), the result
/// is null rather than an empty object.
/// </summary>
public LayingAttributes MakeClone()
{
  if (_sharedPtr != IntPtr.Zero)
  {
    return new LayingAttributes(MeshLaying_makeCloneLayingAttributes(_sharedPtr));
  }
  return null;
}
/// <summary>
/// Hides `Object.MemberwiseClone` so that a shallow copy sharing `_sharedPtr` cannot be made from
/// inside the class; two wrappers holding the same handle would each destroy it when finalized.
/// </summary>
private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
/// <summary>
/// Satisfies `ICloneable` by delegating to `MakeClone`, so it also returns null when there is no
/// native object.
/// </summary>
public object Clone()
{
  return MakeClone();
}
          
/// <summary>
/// Handle to the native object; zero means this wrapper holds nothing. The finalizer releases it
/// and resets it to zero.
/// </summary>
protected IntPtr _sharedPtr;
public IntPtr SharedPtr
{
  get { return _sharedPtr; }
}

/// <summary>
/// All imports bind to the same native library by entry-point name, and every per-object function
/// takes the handle as its first (or only pointer) argument.
/// </summary>
[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_makeLayingAttributes", CharSet=CharSet.Unicode)]
private static extern nint MeshLaying_makeLayingAttributes();

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_makeCopyLayingAttributes", CharSet=CharSet.Unicode)]
private static extern nint MeshLaying_makeCopyLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_makeCloneLayingAttributes", CharSet=CharSet.Unicode)]
private static extern nint MeshLaying_makeCloneLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_makeEmptySharedPtrLayingAttributes", CharSet=CharSet.Unicode)]
private static extern nint MeshLaying_makeEmptySharedPtrLayingAttributes();

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_isEmptySharedPtrLayingAttributes", CharSet=CharSet.Unicode)]
private static extern bool MeshLaying_isEmptySharedPtrLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_destroyLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_destroyLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getLayerNumberLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getLayerNumberLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setLayerNumberLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setLayerNumberLayingAttributes(nint ptr,int LayerNumber );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getCountMeshLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getCountMeshLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setCountMeshLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setCountMeshLayingAttributes(nint ptr,int CountMesh );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getCountFactorLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getCountFactorLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setCountFactorLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setCountFactorLayingAttributes(nint ptr,int CountFactor );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getMirrorDiagonalLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getMirrorDiagonalLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setMirrorDiagonalLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setMirrorDiagonalLayingAttributes(nint ptr,int MirrorDiagonal );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getStartRecordLapDimensionLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getStartRecordLapDimensionLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setStartRecordLapDimensionLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setStartRecordLapDimensionLayingAttributes(nint ptr,int StartRecordLapDimension );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getEndRecordLapDimensionLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getEndRecordLapDimensionLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setEndRecordLapDimensionLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setEndRecordLapDimensionLayingAttributes(nint ptr,int EndRecordLapDimension );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getBuiltinUnitNumberLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getBuiltinUnitNumberLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setBuiltinUnitNumberLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setBuiltinUnitNumberLayingAttributes(nint ptr,int BuiltinUnitNumber );

/// <summary>
/// Collection and string fields come back through a caller-supplied `ArrayFromC` filled by
/// reference, rather than as a return value.
/// </summary>
[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getEbteleLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_getEbteleLayingAttributes(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setEbteleLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setEbteleLayingAttributes(nint ptr,Fensarex.StrakonInterfaces.Core.ArrayFromC Ebtele );

/// <summary>
/// The `Bwobj` list functions below are handed to the list wrapper in the `Bwobj` getter, so edits
/// made on that list go straight to the native list.
/// </summary>
[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_resizeBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_resizeBwobjLayingAttributes(nint ptr,int newSize);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_addBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_addBwobjLayingAttributes(nint ptr,nint objSharedPtr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_clearBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_clearBwobjLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_insertBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_insertBwobjLayingAttributes(nint ptr,int idx,nint objSharedPtr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_removeBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern bool MeshLaying_removeBwobjLayingAttributes(nint ptr,nint objSharedPtr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_removeAtBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_removeAtBwobjLayingAttributes(nint ptr,int idx);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_getBwobjLayingAttributes(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setBwobjLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setBwobjLayingAttributes(nint ptr,Fensarex.StrakonInterfaces.Core.ArrayFromC Bwobj );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getSkipLastRowLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getSkipLastRowLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setSkipLastRowLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setSkipLastRowLayingAttributes(nint ptr,int SkipLastRow );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getLastAuxLapLengthLayingAttributes", CharSet=CharSet.Unicode)]
private static extern double MeshLaying_getLastAuxLapLengthLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setLastAuxLapLengthLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setLastAuxLapLengthLayingAttributes(nint ptr,double LastAuxLapLength );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getLayingItemLayingAttributes", CharSet=CharSet.Unicode)]
private static extern nint MeshLaying_getLayingItemLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setLayingItemLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setLayingItemLayingAttributes(nint ptr,nint LayingItem );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getEdgeDistance3DLayingAttributes", CharSet=CharSet.Unicode)]
private static extern double MeshLaying_getEdgeDistance3DLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setEdgeDistance3DLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setEdgeDistance3DLayingAttributes(nint ptr,double EdgeDistance3D );

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_getStorageIdLayingAttributes", CharSet=CharSet.Unicode)]
private static extern int MeshLaying_getStorageIdLayingAttributes(nint ptr);

[DllImport(@"dkse-x64.dll", EntryPoint = "MeshLaying_setStorageIdLayingAttributes", CharSet=CharSet.Unicode)]
private static extern void MeshLaying_setStorageIdLayingAttributes(nint ptr,int StorageId );

/// <summary>
/// Returns whatever handle the native empty-handle factory produces; this class does not keep or
/// release it.
/// </summary>
public static nint CreateNonOwnedEmptySharedPtr()
{
return MeshLaying_makeEmptySharedPtrLayingAttributes();
}
/// <summary>
/// Creates a fresh native object, then looks up a public method named `DefaultLayingAttributes` on
/// the runtime type and, if found, invokes it with no arguments. Because `GetType()` is used, a
/// subclass can supply that initializer. The lookup happens after the handle exists so the
/// initializer can already set properties.
/// </summary>
public LayingAttributes()
	{_sharedPtr = MeshLaying_makeLayingAttributes();
var initFunc = this.GetType().GetMethod("DefaultLayingAttributes");
if (initFunc != null)
{
initFunc.Invoke(this, null);
}
}
/// <summary>
/// Adopts the given handle without copying it; the finalizer will destroy it, so the pointer passed
/// here should be one this instance may release.
/// </summary>
public LayingAttributes(nint psharedptr)
{
  _sharedPtr = psharedptr;
}


/// <summary>
/// Hands out a new handle made by the native copy function, leaving `_sharedPtr` untouched, or zero
/// when this wrapper has no object. The caller is responsible for the returned handle, for example
/// via `DestroySharedPtr`.
/// </summary>
public nint CreateNonOwnedSharedPtr()
{
  if (_sharedPtr != IntPtr.Zero)
  {
    return MeshLaying_makeCopyLayingAttributes(_sharedPtr);
  }
  return IntPtr.Zero;
}
/// <summary>
/// A zero pointer counts as empty without calling native code; otherwise the native side decides.
/// </summary>
public static bool IsEmptySharedPtr(nint psharedptr)
{
  return psharedptr == IntPtr.Zero || MeshLaying_isEmptySharedPtrLayingAttributes(psharedptr);
}
/// <summary>
/// Ignores zero so callers can pass an unset handle without a guard.
/// </summary>
public static void DestroySharedPtr(nint psharedptr)
{
  if (psharedptr != IntPtr.Zero)
  {
    MeshLaying_destroyLayingAttributes(psharedptr);
  }
}
  /// <summary>
  /// Destroys the handle at most once per instance: it is zeroed after release, so a later pass
  /// sees zero and skips the native call.
  /// </summary>
  ~LayingAttributes()
  {
	   lock(this)  
    {
      if (_sharedPtr != IntPtr.Zero)
      {
        MeshLaying_destroyLayingAttributes(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }
public int LayerNumber
	{
		get
		{
return MeshLaying_getLayerNumberLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setLayerNumberLayingAttributes(_sharedPtr,value);
  }
}public int CountMesh
	{
		get
		{
return MeshLaying_getCountMeshLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setCountMeshLayingAttributes(_sharedPtr,value);
  }
}public int CountFactor
	{
		get
		{
return MeshLaying_getCountFactorLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setCountFactorLayingAttributes(_sharedPtr,value);
  }
}public int MirrorDiagonal
	{
		get
		{
return MeshLaying_getMirrorDiagonalLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setMirrorDiagonalLayingAttributes(_sharedPtr,value);
  }
}public int StartRecordLapDimension
	{
		get
		{
return MeshLaying_getStartRecordLapDimensionLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setStartRecordLapDimensionLayingAttributes(_sharedPtr,value);
  }
}public int EndRecordLapDimension
	{
		get
		{
return MeshLaying_getEndRecordLapDimensionLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setEndRecordLapDimensionLayingAttributes(_sharedPtr,value);
  }
}public int BuiltinUnitNumber
	{
		get
		{
return MeshLaying_getBuiltinUnitNumberLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setBuiltinUnitNumberLayingAttributes(_sharedPtr,value);
  }
}public string Ebtele
	{
		get
		{
Fensarex.StrakonInterfaces.Core.ArrayFromC valoloni = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
MeshLaying_getEbteleLayingAttributes(ref valoloni,_sharedPtr);
// Converts the buffer the native getter filled into a managed string; the property itself is
// passed along as a lambda.
return ArrayFromCSpecialization.DataAsString(valoloni, () => Ebtele);
  }
set
{
// The buffer is filled from the string, passed by value to the native setter, and disposed right
// after, so it only needs to live for the duration of the call.
Fensarex.StrakonInterfaces.Core.ArrayFromC valoloni = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
ArrayFromCSpecialization.ReadFrom(ref valoloni, value);
MeshLaying_setEbteleLayingAttributes(_sharedPtr,valoloni);
valoloni.Dispose();
  }
}public Fensarex.StrakonInterfaces.ListWrapper<Fensarex.StrakonInterfaces.MeshLaying.DependentReinforcementNumbers> Bwobj
	{
		get
		{
Fensarex.StrakonInterfaces.Core.ArrayFromC valoloni = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
MeshLaying_getBwobjLayingAttributes(ref valoloni,_sharedPtr);
// Builds a list of `DependentReinforcementNumbers` wrappers from the returned pointer array and
// gives it a fresh copy of this object's handle, the destroy function, and the native
// add/clear/insert/remove/removeAt functions. The list therefore holds its own handle to the
// parent, not `_sharedPtr`.
return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.MeshLaying.DependentReinforcementNumbers>(valoloni, (intptr) => new DependentReinforcementNumbers(intptr), CreateNonOwnedSharedPtr(), MeshLaying_destroyLayingAttributes, MeshLaying_addBwobjLayingAttributes, MeshLaying_clearBwobjLayingAttributes, MeshLaying_insertBwobjLayingAttributes, MeshLaying_removeBwobjLayingAttributes, MeshLaying_removeAtBwobjLayingAttributes);
  }
set
{
Fensarex.StrakonInterfaces.Core.ArrayFromC valoloni = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
// Collects each element's `SharedPtr` into the buffer, so the native side receives handles of the
// given elements; the buffer is disposed once the setter returns.
ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.MeshLaying.DependentReinforcementNumbers>(ref valoloni, value, (structPtr) => structPtr.SharedPtr);
MeshLaying_setBwobjLayingAttributes(_sharedPtr,valoloni);
valoloni.Dispose();
  }
}
/// <summary>
/// Changes the native list length directly; the new size is passed unchecked.
/// </summary>
public void ResizeBwobj(int newSize)
{
  MeshLaying_resizeBwobjLayingAttributes(_sharedPtr,newSize);
}
public int SkipLastRow
	{
		get
		{
return MeshLaying_getSkipLastRowLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setSkipLastRowLayingAttributes(_sharedPtr,value);
  }
}public double LastAuxLapLength
	{
		get
		{
return MeshLaying_getLastAuxLapLengthLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setLastAuxLapLengthLayingAttributes(_sharedPtr,value);
  }
}public Fensarex.StrakonInterfaces.Geometry3D.Point3D LayingItem
	{
		get
		{
// A zero handle from native code means no point is set and maps to null; otherwise a new `Point3D`
// wrapper is built around the returned handle.
var retPtr = MeshLaying_getLayingItemLayingAttributes(_sharedPtr);
if(retPtr == IntPtr.Zero)
{
  return null;
}
else
{
return new Fensarex.StrakonInterfaces.Geometry3D.Point3D(retPtr);
}
  }
set
{
// Null is sent to native code as a zero handle, which clears the field; otherwise the point's own
// handle is passed and the managed `Point3D` keeps its reference.
if(value == null)
{
MeshLaying_setLayingItemLayingAttributes(_sharedPtr,IntPtr.Zero);
}
else
{
MeshLaying_setLayingItemLayingAttributes(_sharedPtr,value.SharedPtr);
}
  }
}public double EdgeDistance3D
	{
		get
		{
return MeshLaying_getEdgeDistance3DLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setEdgeDistance3DLayingAttributes(_sharedPtr,value);
  }
}public int StorageId
	{
		get
		{
return MeshLaying_getStorageIdLayingAttributes(_sharedPtr);
  }
set
{
MeshLaying_setStorageIdLayingAttributes(_sharedPtr,value);
  }
}
}
}
