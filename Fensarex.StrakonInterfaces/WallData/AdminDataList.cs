/*
 * Wraps a native list of AdminData objects from dkse-x64.dll. The parameterless constructor
 * allocates the list and runs an optional DefaultAdminDataList hook, the IntPtr constructor adopts
 * an existing handle, and the finalizer destroys the owned handle and zeroes it. Items reads the
 * whole list through an ArrayFromC buffer of element handles and turns each one into an AdminData
 * that adopts it. It returns a ListWrapper that has its own list handle and the native edit calls,
 * while the setter sends back each item's SharedPtr.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq.Expressions;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.WallData
{
/// <summary>
/// Owns one native list handle in _sharedPtr. Every member reads or passes that handle, and no list
/// contents are kept on the managed side.
/// </summary>
[Serializable]
public class AdminDataList : IEquatable<AdminDataList>, IHasSharedPtr, ICloneable
{
  protected IntPtr _sharedPtr;
  [DllImport ("dkse-x64.dll", EntryPoint="WallData_makeAdminDataList", CharSet = CharSet.Unicode)]
  private static extern IntPtr WallData_makeAdminDataList();

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_makeCopyAdminDataList", CharSet = CharSet.Unicode)]
  private static extern IntPtr WallData_makeCopyAdminDataList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_makeCloneAdminDataList", CharSet = CharSet.Unicode)]
  private static extern IntPtr WallData_makeCloneAdminDataList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_makeEmptySharedPtrAdminDataList", CharSet = CharSet.Unicode)]
  private static extern IntPtr WallData_makeEmptySharedPtrAdminDataList();

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_isEmptySharedPtrAdminDataList", CharSet = CharSet.Unicode)]
  private static extern bool WallData_isEmptySharedPtrAdminDataList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_destroyAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_destroyAdminDataList(IntPtr ptr);

  /// <summary>
  /// Per-item edit entry points. They are not called here; Items passes them to the ListWrapper it
  /// returns.
  /// </summary>
  [DllImport ("dkse-x64.dll", EntryPoint="WallData_resizeItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_resizeItemsAdminDataList(IntPtr ptr, System.Int32 newSize);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_addItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_addItemsAdminDataList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_clearItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_clearItemsAdminDataList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_insertItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_insertItemsAdminDataList(IntPtr ptr, int idx, IntPtr objSharedPtr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_removeItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern bool WallData_removeItemsAdminDataList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_removeAtItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_removeAtItemsAdminDataList(IntPtr ptr, Int32 idx);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_getItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_getItemsAdminDataList(ref ArrayFromC retVal, IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="WallData_setItemsAdminDataList", CharSet = CharSet.Unicode)]
  private static extern void WallData_setItemsAdminDataList(IntPtr ptr, ArrayFromC Items);

  /// <summary>
  /// Equality is delegated to ListWrapper's Equals, applied to two freshly built wrappers.
  /// </summary>
  public bool Equals(AdminDataList other)
  {
    if (!this.Items.Equals(other.Items)) return false;
    return true;
  }

  /// <summary>
  /// Returns null for a wrapper without a handle. Otherwise the new AdminDataList adopts the handle
  /// returned by the native clone call.
  /// </summary>
  public AdminDataList MakeClone()
  {
    if (this._sharedPtr == IntPtr.Zero) return null;
    return new AdminDataList(WallData_makeCloneAdminDataList(this._sharedPtr));
  }

  /// <summary>
  /// Blocks the shallow copy, which would leave two wrappers whose finalizers destroy the same
  /// handle.
  /// </summary>
  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }

  public object Clone()
  {
    return MakeClone();
  }
  
  public static IntPtr CreateNonOwnedEmptySharedPtr()
  {
    return WallData_makeEmptySharedPtrAdminDataList();
  }

  public AdminDataList()
  {
    _sharedPtr = WallData_makeAdminDataList();
    MethodInfo dmi = GetType ().GetMethod ("DefaultAdminDataList");
    if (dmi != null) dmi.Invoke (this, null);
  }

  /// <summary>
  /// Takes over the handle without copying it, and its finalizer will destroy it.
  /// </summary>
  public AdminDataList(IntPtr psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  /// <summary>
  /// The new handle is not stored here, and this wrapper's finalizer never releases it. Zero comes
  /// back when there is no handle.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != IntPtr.Zero)
      return WallData_makeCopyAdminDataList(_sharedPtr);
    else
      return IntPtr.Zero;
  }
  /// <summary>
  /// Zero is treated as empty without a native call.
  /// </summary>
  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr == IntPtr.Zero) return true;
    return WallData_isEmptySharedPtrAdminDataList(psharedptr);
  }
  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr != IntPtr.Zero) WallData_destroyAdminDataList(psharedptr);
  }

  ~AdminDataList()
  {
    lock(this)
    {
      if (_sharedPtr != IntPtr.Zero)
      {
        WallData_destroyAdminDataList(_sharedPtr);
        // Clearing the field after the destroy keeps any later check of this handle from
        // destroying it again.
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

  public IntPtr SharedPtr { get { return _sharedPtr; } }

  public ListWrapper<Fensarex.StrakonInterfaces.WallData.AdminData> Items 
  {
    get
    {
      ArrayFromC fcReturnValue = new ArrayFromC(0);
      WallData_getItemsAdminDataList(ref fcReturnValue, _sharedPtr);
      // Each element handle in the filled buffer becomes an AdminData that adopts it. The wrapper
      // also receives a new handle to this list, together with the native destroy, add, clear,
      // insert, remove and remove-at calls.
      return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.WallData.AdminData>(fcReturnValue, (intptr) => new Fensarex.StrakonInterfaces.WallData.AdminData(intptr), this.CreateNonOwnedSharedPtr(), (Fensarex.StrakonInterfaces.WallData.AdminDataList.WallData_destroyAdminDataList), (Fensarex.StrakonInterfaces.WallData.AdminDataList.WallData_addItemsAdminDataList), (Fensarex.StrakonInterfaces.WallData.AdminDataList.WallData_clearItemsAdminDataList), (Fensarex.StrakonInterfaces.WallData.AdminDataList.WallData_insertItemsAdminDataList), (Fensarex.StrakonInterfaces.WallData.AdminDataList.WallData_removeItemsAdminDataList), (Fensarex.StrakonInterfaces.WallData.AdminDataList.WallData_removeAtItemsAdminDataList));
    }
    set 
    {
      ArrayFromC fcData = new ArrayFromC(0);
      // Gathers each item's SharedPtr into the buffer for the native setter, then disposes the
      // buffer after the call.
      ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.WallData.AdminData>(ref fcData, value, structPtr => structPtr.SharedPtr);
      WallData_setItemsAdminDataList(_sharedPtr, fcData);
      fcData.Dispose();
    }
  }

  /// <summary>
  /// Forwards the new size to the native list.
  /// </summary>
  public void ResizeItems(System.Int32 newSize)
  {
    WallData_resizeItemsAdminDataList(_sharedPtr,newSize);
  }
}
}
