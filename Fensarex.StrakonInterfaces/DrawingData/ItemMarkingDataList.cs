/*
 * Wraps one native item-marking list handle from dkse-x64 that is kept in _sharedPtr, and forwards
 * that handle to an imported function on every clone, item read or write, and resize. The instance
 * owns the handle it holds, because the finalizer destroys it. A handle passed to the IntPtr
 * constructor therefore must not also be destroyed elsewhere. Items is the only data member: each
 * read builds a new ListWrapper over the native array, and each write replaces the whole native
 * list.
 */
namespace Fensarex.StrakonInterfaces.DrawingData;

using Fensarex.StrakonInterfaces.Core;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

[Serializable]
public partial class ItemMarkingDataList : IEquatable<ItemMarkingDataList> , IHasSharedPtr, ICloneable
{
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeItemMarkingDataList();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeCopyItemMarkingDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeCloneItemMarkingDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeEmptySharedPtrItemMarkingDataList();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DrawingData_isEmptySharedPtrItemMarkingDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_destroyItemMarkingDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_resizeItemsItemMarkingDataList(IntPtr ptr, Int32 newSize);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_addItemsItemMarkingDataList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_clearItemsItemMarkingDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_insertItemsItemMarkingDataList(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DrawingData_removeItemsItemMarkingDataList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_removeAtItemsItemMarkingDataList(IntPtr ptr, Int32 idx);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_getItemsItemMarkingDataList(ref ArrayFromC retVal, IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setItemsItemMarkingDataList(IntPtr ptr, ArrayFromC Items);
  public bool Equals(ItemMarkingDataList other)
  {

    // Only Items is compared, using the Equals of the wrapper that each side's getter builds.
    // other must be non-null, since its Items is read without a check.
    if (!Items.Equals(other.Items)) return false;
    return true;
  }
  public ItemMarkingDataList MakeClone()
  {
    if (_sharedPtr == IntPtr.Zero) return null;
        return new ItemMarkingDataList(DrawingData_makeCloneItemMarkingDataList(_sharedPtr));
  }
  /// <summary>
  /// Hides the inherited field copy inside this class. A field copy would give two wrappers the
  /// same handle, and both finalizers would then destroy it.
  /// </summary>
  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }
  public object Clone()
  {
        return MakeClone();
  }

  protected IntPtr _sharedPtr;
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrItemMarkingDataList();
        }
        public ItemMarkingDataList()
        {
            _sharedPtr = DrawingData_makeItemMarkingDataList();
            
            // GetMethod with only a name finds a public method called DefaultItemMarkingDataList,
            // such as one declared in another part of this partial class. It must take no
            // parameters, because it is invoked with a null argument list.
            MethodInfo mi = this.GetType().GetMethod("DefaultItemMarkingDataList");
            if (mi != null)
                mi.Invoke(this, null);
        }

        public ItemMarkingDataList(IntPtr psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  public IntPtr CreateNonOwnedSharedPtr()
  {
    // Each call asks the native copy function for a new handle, so the result is separate from
    // _sharedPtr and needs its own release. When no handle is held, it returns IntPtr.Zero.
    if ( _sharedPtr != IntPtr.Zero )
        return DrawingData_makeCopyItemMarkingDataList(_sharedPtr);
    return IntPtr.Zero;
  }

  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
      if ( psharedptr == IntPtr.Zero )
          return true;
      return DrawingData_isEmptySharedPtrItemMarkingDataList(psharedptr);
  }

  public static void DestroySharedPtr(IntPtr psharedptr)
  {
      if ( psharedptr != IntPtr.Zero )
          DrawingData_destroyItemMarkingDataList(psharedptr);
  }

  ~ItemMarkingDataList()
  {
    lock (this)
    {
      if ( _sharedPtr != IntPtr.Zero ) 
      {
        DrawingData_destroyItemMarkingDataList(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }
  public IntPtr SharedPtr => _sharedPtr;
  
  public ListWrapper<DrawingData.ItemMarkingData> Items
  {
    get {
      ArrayFromC retVal = new ArrayFromC(0);
      DrawingData_getItemsItemMarkingDataList(ref retVal, _sharedPtr);
      // The wrapper receives a factory that wraps each element handle as ItemMarkingData, a second
      // list handle from CreateNonOwnedSharedPtr, and the destroy, add, clear, insert, remove and
      // removeAt natives.
      return retVal.DataAsListStructPtr((IntPtr intptr) => new DrawingData.ItemMarkingData(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyItemMarkingDataList, DrawingData_addItemsItemMarkingDataList, DrawingData_clearItemsItemMarkingDataList, DrawingData_insertItemsItemMarkingDataList, DrawingData_removeItemsItemMarkingDataList, DrawingData_removeAtItemsItemMarkingDataList);
    }
    set {
      ArrayFromC tmp = new ArrayFromC(0);
      // Each element contributes its own SharedPtr, so the native setter is handed the existing
      // element handles rather than copies made here. tmp is disposed only after the native call
      // has read it.
      tmp.ReadFromListStructPtr(value, (DrawingData.ItemMarkingData structPtr) => structPtr.SharedPtr);
      DrawingData_setItemsItemMarkingDataList(_sharedPtr, tmp);
      tmp.Dispose();
    }
  }

        public void ResizeItems(Int32 newSize)
        {
            DrawingData_resizeItemsItemMarkingDataList(_sharedPtr, newSize);
        }
}
