using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;


namespace Fensarex.StrakonInterfaces.DrawingData
{
  [Serializable]
  public class AnnotationInfoList : IEquatable<AnnotationInfoList>, IHasSharedPtr, ICloneable
  {
    #region Fields
    protected nint _sharedPtr = 0;
    #endregion
    #region DllImports
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeAnnotationInfoList();
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeCopyAnnotationInfoList(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeCloneAnnotationInfoList(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeEmptySharedPtrAnnotationInfoList();
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool DrawingData_isEmptySharedPtrAnnotationInfoList(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_destroyAnnotationInfoList(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_resizeItemsAnnotationInfoList(nint ptr, int newSize);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_addItemsAnnotationInfoList(nint ptr, nint objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_clearItemsAnnotationInfoList(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_insertItemsAnnotationInfoList(nint ptr, int idx, nint objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool DrawingData_removeItemsAnnotationInfoList(nint ptr, nint objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_removeAtItemsAnnotationInfoList(nint ptr, int idx);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_getItemsAnnotationInfoList(ref ArrayFromC retVal, nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setItemsAnnotationInfoList(nint ptr, ArrayFromC Items);
    #endregion
    #region Methods
    public bool Equals(AnnotationInfoList other)
    {
      // Equality looks only at Items and relies on ListWrapper's Equals; both sides read their
      // items from native memory on every call. A null argument throws instead of returning false.
      if(!this.Items.Equals(other.Items))
        return false;
      return true;
    }
    public AnnotationInfoList MakeClone()
    {
      // A wrapper with a zero pointer clones to null, not to a wrapper around a zero pointer.
      if(_sharedPtr == IntPtr.Zero)
        return null;
      return new AnnotationInfoList(DrawingData_makeCloneAnnotationInfoList(_sharedPtr));
    }
    /// <summary>
    /// This hides object.MemberwiseClone inside this class. A field copy would share _sharedPtr,
    /// and both finalizers would then destroy the same native instance.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    public object Clone()
    {
      return MakeClone();
    }
    public static nint CreateNonOwnedEmptySharedPtr()
    {
      return DrawingData_makeEmptySharedPtrAnnotationInfoList();
    }
    #endregion
    #region Object LifeCycle
    /// <summary>
    /// Creates a new native AnnotationInfoList and stores the pointer.
    /// </summary>
    public AnnotationInfoList()
    {
      this._sharedPtr=DrawingData_makeAnnotationInfoList();
      // This is an optional hook found by reflection. A public method named
      // DefaultAnnotationInfoList, if the runtime type has one, runs after the native list exists,
      // so it can set properties on it.
      var defaultFunc = this.GetType().GetMethod("DefaultAnnotationInfoList");
      if(defaultFunc != null) defaultFunc.Invoke(this, null);
    }
    /// <summary>
    /// Takes a native instance pointer.
    /// Used by other StrakonInterfaces classes to instantiate instances from their native ptr.
    /// This constructor does NOT add ownership!
    /// You have to manually call addOwner when you need to take ownership.
    /// </summary>
    /// <param name="psharedptr">A raw native pointer to an instance.</param>
    public AnnotationInfoList(nint psharedptr)
    {
      // The pointer is stored as given. The finalizer later destroys whatever is stored here, so
      // passing a pointer that another wrapper also holds leads to two destroy calls.
      _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Make a copy of a native instance and store the pointer of the copy.
    /// </summary>
    /// <returns>Pointer to the creared copy in the native code.</returns>
    public nint CreateNonOwnedSharedPtr()
    {
      // The caller receives a separate native copy and is responsible for releasing it. Zero comes
      // back when this wrapper holds no instance.
      if(this._sharedPtr != IntPtr.Zero)
        return DrawingData_makeCopyAnnotationInfoList(this._sharedPtr);
      else
        return IntPtr.Zero;
    }
    /// <summary>
    /// Checks to see if a native pointer is valid and not an empty (zero) pointer.
    /// </summary>
    /// <param name="psharedptr">Native shared ptr that is to be checked.</param>
    /// <returns>True if native pointer is empty (zero) or otherwise not valid.</returns>
    public static bool IsEmptySharedPtr(nint psharedptr)
    {
      if(psharedptr != IntPtr.Zero)
      {
        // A nonzero pointer can still refer to an empty native shared pointer, so only the native
        // side can decide.
        return DrawingData_isEmptySharedPtrAnnotationInfoList(psharedptr);
      }
      else
        return true;
    }

    /// <summary>
    /// Delete (as in C++ delete) native instance.
    /// Normally you should let the destructor handle the native instance.
    /// Using delete on C# object that is owner of a native instance that is
    /// owned by another C# object may lead to undefined behavior.
    /// </summary>
    /// <param name="psharedptr">Native instance that is to be deleted.</param>
    public static void DestroySharedPtr(nint psharedptr)
    {
      if (psharedptr != IntPtr.Zero)
        DrawingData_destroyAnnotationInfoList(psharedptr);
    }

    /// <summary>
    /// Destructor that releases the native instance if it is still valid.
    /// </summary>
    ~AnnotationInfoList()
    {
      // Setting the pointer to zero after the destroy call keeps this wrapper from releasing the
      // same instance a second time.
      lock(this)
      {
        if(this._sharedPtr != IntPtr.Zero)
        {
          System.Diagnostics.Debug.WriteLine(this.GetType().Name + ".~" + this.GetType().Name + "() called while shared pointer set. ");
          DrawingData_destroyAnnotationInfoList(this._sharedPtr);
          this._sharedPtr = IntPtr.Zero;
        }
      }
    }
    #endregion
    #region Properties
    /// <summary>
    /// Native C++ or C# pointer for this instance. (shared_ptr)
    /// It is used by internal functions.
    /// Normally you should not use this property directly.
    /// You can however use it for special cases, like creating
    /// non-owned copy, or take a copy self and get ownership.
    /// </summary>
    public nint SharedPtr
    {
      get{ return _sharedPtr;}
    }

    public ListWrapper<AnnotationInfo> Items
    {
      set
      {
        ArrayFromC tmpArray = new ArrayFromC(0);
        // Only each element's SharedPtr goes into the temporary array, so the native list receives
        // pointers, not managed objects.
        ArrayFromCSpecialization.ReadFromListStructPtr(ref tmpArray, value, structPtr => structPtr.SharedPtr);
        DrawingData_setItemsAnnotationInfoList(this._sharedPtr , tmpArray);
        // The temporary array is disposed as soon as the native set call returns.
        tmpArray.Dispose();
      }
      get
      {
        ArrayFromC retArray = new ArrayFromC(0);
        DrawingData_getItemsAnnotationInfoList(ref retArray, this._sharedPtr);
        // The returned wrapper is built over a fresh native copy of this list from
        // CreateNonOwnedSharedPtr, along with the native add, clear, insert and remove entry
        // points. Edits through it go through those calls, and each element is wrapped with the
        // non-owning AnnotationInfo(nint) constructor.
        return ArrayFromCSpecialization.DataAsListStructPtr<AnnotationInfo>(
        retArray, intptr => { return new AnnotationInfo(intptr);}, CreateNonOwnedSharedPtr(),
        DrawingData_destroyAnnotationInfoList, DrawingData_addItemsAnnotationInfoList,DrawingData_clearItemsAnnotationInfoList,DrawingData_insertItemsAnnotationInfoList,
        DrawingData_removeItemsAnnotationInfoList,DrawingData_removeAtItemsAnnotationInfoList);
      }
    }
    #endregion
    #region Helper methods
    public void ResizeItems(int newSize)
    {
      // The resize runs natively, and newSize is not range-checked here.
      DrawingData_resizeItemsAnnotationInfoList(SharedPtr, newSize);
    }
    #endregion
  }
}
