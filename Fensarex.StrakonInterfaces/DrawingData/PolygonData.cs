/*
 * Wraps one native polygon record from dkse-x64 that is held in _sharedPtr, with the same create,
 * copy, clone, empty-check and destroy lifecycle as the list wrappers. Each property reads or
 * writes the native record directly on every access, and nothing is cached on the managed side.
 * Scalar fields cross as Int32, Double or bool. Name and Group cross as ArrayFromC buffers that
 * are built for each call. Equality compares all eleven properties through those same native
 * getters.
 */
namespace Fensarex.StrakonInterfaces.DrawingData;

using Fensarex.StrakonInterfaces.Core;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

[Serializable]
public partial class PolygonData : IEquatable<PolygonData> , IHasSharedPtr, ICloneable
{
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makePolygonData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeCopyPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeClonePolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeEmptySharedPtrPolygonData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DrawingData_isEmptySharedPtrPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_destroyPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Int32 DrawingData_getNumberPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setNumberPolygonData(IntPtr ptr, Int32 Number);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_getNamePolygonData(ref ArrayFromC retVal,  IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setNamePolygonData(IntPtr ptr, ArrayFromC Name);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_getGroupPolygonData(ref ArrayFromC retVal,  IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setGroupPolygonData(IntPtr ptr, ArrayFromC Group);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Double DrawingData_getThicknessPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setThicknessPolygonData(IntPtr ptr, Double Thickness);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Double DrawingData_getLengthPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setLengthPolygonData(IntPtr ptr, Double Length);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Double DrawingData_getAreaPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setAreaPolygonData(IntPtr ptr, Double Area);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Double DrawingData_getVolumePolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setVolumePolygonData(IntPtr ptr, Double Volume);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Int32 DrawingData_getMaterialPolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setMaterialPolygonData(IntPtr ptr, Int32 Material);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Int32 DrawingData_getLengthModePolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setLengthModePolygonData(IntPtr ptr, Int32 LengthMode);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern Int32 DrawingData_getAreaModePolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setAreaModePolygonData(IntPtr ptr, Int32 AreaMode);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DrawingData_getEnableVolumePolygonData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setEnableVolumePolygonData(IntPtr ptr, bool EnableVolume);
  public bool Equals(PolygonData other)
  {

    // The chain stops at the first mismatch, so later getters are not called on either object. For
    // example, differing Numbers return false before any string is fetched.
    if (!Number.Equals(other.Number)) return false;
    // string.Equals(string) is ordinal and case-sensitive, so "Wall" and "wall" differ.
    if (!Name.Equals(other.Name)) return false;
    if (!Group.Equals(other.Group)) return false;
    // Double.Equals treats NaN as equal to NaN, unlike ==. Two polygons whose Thickness is NaN
    // therefore still compare equal here.
    if (!Thickness.Equals(other.Thickness)) return false;
    if (!Length.Equals(other.Length)) return false;
    if (!Area.Equals(other.Area)) return false;
    if (!Volume.Equals(other.Volume)) return false;
    if (!Material.Equals(other.Material)) return false;
    if (!LengthMode.Equals(other.LengthMode)) return false;
    if (!AreaMode.Equals(other.AreaMode)) return false;
    if (!EnableVolume.Equals(other.EnableVolume)) return false;
    return true;
  }
  public PolygonData MakeClone()
  {
    // A wrapper built around IntPtr.Zero yields null instead of passing zero to the native clone.
    // The clone gets a new handle that the returned object then owns.
    if (_sharedPtr == IntPtr.Zero) return null;
        return new PolygonData(DrawingData_makeClonePolygonData(_sharedPtr));
  }
  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }
  public object Clone()
  {
        // Through ICloneable this can return null, as MakeClone does when no handle is held.
        return MakeClone();
  }

  protected IntPtr _sharedPtr;
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrPolygonData();
        }
        public PolygonData()
        {
            _sharedPtr = DrawingData_makePolygonData();
            
            // The lookup succeeds only for a public method named DefaultPolygonData. If found, it
            // runs after the native record exists, so it can set properties on that record.
            MethodInfo mi = this.GetType().GetMethod("DefaultPolygonData");
            if (mi != null)
                mi.Invoke(this, null);
        }

        public PolygonData(IntPtr psharedptr)
  {
    // The handle is stored as given, with no copy. This object's finalizer will destroy it, so
    // callers pass a handle they hand over, such as one from CreateNonOwnedSharedPtr.
    _sharedPtr = psharedptr;
  }

  public IntPtr CreateNonOwnedSharedPtr()
  {
    if ( _sharedPtr != IntPtr.Zero )
        return DrawingData_makeCopyPolygonData(_sharedPtr);
    return IntPtr.Zero;
  }

  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
      // Zero counts as empty without a native call. A nonzero handle is asked of the native side.
      if ( psharedptr == IntPtr.Zero )
          return true;
      return DrawingData_isEmptySharedPtrPolygonData(psharedptr);
  }

  public static void DestroySharedPtr(IntPtr psharedptr)
  {
      if ( psharedptr != IntPtr.Zero )
          DrawingData_destroyPolygonData(psharedptr);
  }

  ~PolygonData()
  {
    lock (this)
    {
      // Destroys the held handle at most once and then zeroes the field, so nothing later in this
      // instance passes a destroyed handle.
      if ( _sharedPtr != IntPtr.Zero ) 
      {
        DrawingData_destroyPolygonData(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }
  public IntPtr SharedPtr => _sharedPtr;
  
  public Int32 Number
  {
    // Every read is a native call, so reading Number twice makes two calls and reflects any change
    // made through another handle in between.
    get => DrawingData_getNumberPolygonData(_sharedPtr);
    set => DrawingData_setNumberPolygonData(_sharedPtr, value);
  }
  
  public String Name
  {
    get {
      ArrayFromC retVal = new ArrayFromC(0);
      DrawingData_getNamePolygonData(ref retVal, _sharedPtr);
      // DataAsString is handed a delegate that re-enters this getter.
      return retVal.DataAsString(() => Name);
    }
    set {
      ArrayFromC tmp = new ArrayFromC(0);
      // The string is copied into a temporary ArrayFromC for the native setter. That buffer is
      // disposed right after the call returns.
      tmp.ReadFrom(value);
      DrawingData_setNamePolygonData(_sharedPtr, tmp);
      tmp.Dispose();
    }
  }
  
  public String Group
  {
    get {
      ArrayFromC retVal = new ArrayFromC(0);
      DrawingData_getGroupPolygonData(ref retVal, _sharedPtr);
      // Same pattern as Name, through the group getter, with a delegate that re-reads Group.
      return retVal.DataAsString(() => Group);
    }
    set {
      ArrayFromC tmp = new ArrayFromC(0);
      tmp.ReadFrom(value);
      DrawingData_setGroupPolygonData(_sharedPtr, tmp);
      tmp.Dispose();
    }
  }
  
  public Double Thickness
  {
    get => DrawingData_getThicknessPolygonData(_sharedPtr);
    set => DrawingData_setThicknessPolygonData(_sharedPtr, value);
  }
  
  public Double Length
  {
    get => DrawingData_getLengthPolygonData(_sharedPtr);
    set => DrawingData_setLengthPolygonData(_sharedPtr, value);
  }
  
  public Double Area
  {
    get => DrawingData_getAreaPolygonData(_sharedPtr);
    set => DrawingData_setAreaPolygonData(_sharedPtr, value);
  }
  
  public Double Volume
  {
    get => DrawingData_getVolumePolygonData(_sharedPtr);
    set => DrawingData_setVolumePolygonData(_sharedPtr, value);
  }
  
  public Int32 Material
  {
    get => DrawingData_getMaterialPolygonData(_sharedPtr);
    set => DrawingData_setMaterialPolygonData(_sharedPtr, value);
  }
  
  public Int32 LengthMode
  {
    // The mode is kept as a raw Int32. No enum or range is applied on this side.
    get => DrawingData_getLengthModePolygonData(_sharedPtr);
    set => DrawingData_setLengthModePolygonData(_sharedPtr, value);
  }
  
  public Int32 AreaMode
  {
    get => DrawingData_getAreaModePolygonData(_sharedPtr);
    set => DrawingData_setAreaModePolygonData(_sharedPtr, value);
  }
  
  public bool EnableVolume
  {
    // bool crosses the boundary with default marshaling, as a 4-byte Win32 BOOL.
    get => DrawingData_getEnableVolumePolygonData(_sharedPtr);
    set => DrawingData_setEnableVolumePolygonData(_sharedPtr, value);
  }
}
