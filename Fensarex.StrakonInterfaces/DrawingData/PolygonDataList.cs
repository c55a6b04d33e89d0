/*
 * Wraps one native list of polygon records from dkse-x64, with its handle in _sharedPtr. Each
 * element is exposed as a PolygonData around its own element handle. Reading Items asks the native
 * side for the element array and builds a ListWrapper over it. Writing Items sends the elements'
 * handles back in one call. ResizeItems changes the native length directly.
 */
namespace Fensarex.StrakonInterfaces.DrawingData;

using Fensarex.StrakonInterfaces.Core;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

[Serializable]
public partial class PolygonDataList : IEquatable<PolygonDataList> , IHasSharedPtr, ICloneable
{
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makePolygonDataList();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeCopyPolygonDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeClonePolygonDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DrawingData_makeEmptySharedPtrPolygonDataList();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DrawingData_isEmptySharedPtrPolygonDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_destroyPolygonDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_resizeItemsPolygonDataList(IntPtr ptr, Int32 newSize);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_addItemsPolygonDataList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_clearItemsPolygonDataList(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_insertItemsPolygonDataList(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DrawingData_removeItemsPolygonDataList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_removeAtItemsPolygonDataList(IntPtr ptr, Int32 idx);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_getItemsPolygonDataList(ref ArrayFromC retVal, IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DrawingData_setItemsPolygonDataList(IntPtr ptr, ArrayFromC Items);
  public bool Equals(PolygonDataList other)
  {

    // Equality rests entirely on the two wrappers that Items builds for this list and for other.
    // Each side makes a native read and a copy of the list handle.
    if (!Items.Equals(other.Items)) return false;
    return true;
  }
  public PolygonDataList MakeClone()
  {
    if (_sharedPtr == IntPtr.Zero) return null;
        // Returns null for a zero handle. Otherwise the native clone's new handle is owned by the
        // returned list.
        return new PolygonDataList(DrawingData_makeClonePolygonDataList(_sharedPtr));
  }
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
            return DrawingData_makeEmptySharedPtrPolygonDataList();
        }
        public PolygonDataList()
        {
            _sharedPtr = DrawingData_makePolygonDataList();
            
            // The reflection hook runs only when a public, parameterless method named
            // DefaultPolygonDataList exists.
            MethodInfo mi = this.GetType().GetMethod("DefaultPolygonDataList");
            if (mi != null)
                mi.Invoke(this, null);
        }

        public PolygonDataList(IntPtr psharedptr)
  {
    // The handle is taken over as-is and destroyed later by this object's finalizer.
    _sharedPtr = psharedptr;
  }

  public IntPtr CreateNonOwnedSharedPtr()
  {
    if ( _sharedPtr != IntPtr.Zero )
        return DrawingData_makeCopyPolygonDataList(_sharedPtr);
    return IntPtr.Zero;
  }

  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
      // IntPtr.Zero is reported empty here without reaching the native library.
      if ( psharedptr == IntPtr.Zero )
          return true;
      return DrawingData_isEmptySharedPtrPolygonDataList(psharedptr);
  }

  public static void DestroySharedPtr(IntPtr psharedptr)
  {
      if ( psharedptr != IntPtr.Zero )
          DrawingData_destroyPolygonDataList(psharedptr);
  }

  ~PolygonDataList()
  {
    lock (this)
    {
      // Zeroing after destroy keeps the freed handle from being passed to any later call on this
      // instance.
      if ( _sharedPtr != IntPtr.Zero ) 
      {
        DrawingData_destroyPolygonDataList(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }
  public IntPtr SharedPtr => _sharedPtr;
  
  public ListWrapper<DrawingData.PolygonData> Items
  {
    get {
      ArrayFromC retVal = new ArrayFromC(0);
      DrawingData_getItemsPolygonDataList(ref retVal, _sharedPtr);
      // Besides the element factory, the wrapper receives its own list handle from
      // CreateNonOwnedSharedPtr, plus the destroy native and the add, clear, insert, remove and
      // removeAt natives.
      return retVal.DataAsListStructPtr((IntPtr intptr) => new DrawingData.PolygonData(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyPolygonDataList, DrawingData_addItemsPolygonDataList, DrawingData_clearItemsPolygonDataList, DrawingData_insertItemsPolygonDataList, DrawingData_removeItemsPolygonDataList, DrawingData_removeAtItemsPolygonDataList);
    }
    set {
      ArrayFromC tmp = new ArrayFromC(0);
      // The buffer holds each PolygonData's SharedPtr, so the native list is given those records'
      // existing handles. The buffer is released after the setter returns.
      tmp.ReadFromListStructPtr(value, (DrawingData.PolygonData structPtr) => structPtr.SharedPtr);
      DrawingData_setItemsPolygonDataList(_sharedPtr, tmp);
      tmp.Dispose();
    }
  }

        public void ResizeItems(Int32 newSize)
        {
            // newSize is passed through without a check on this side.
            DrawingData_resizeItemsPolygonDataList(_sharedPtr, newSize);
        }
}
