/*
 * Wraps a native bar group record from dkse-x64 as a Core.Object, using the inherited _sharedPtr
 * handle. The parameterless constructor creates the record, the IntPtr constructor adopts a
 * handle, and the finalizer destroys it. Scalars and the name take one native call per access.
 * Items is the one list member: its getter builds a ListWrapper of PartID tied to a second handle
 * of this group and to delegates for the native list functions, while its setter replaces the
 * whole list from PartID handles.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.DrawingData
{
  [Serializable]
  public partial class BarGroup : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<BarGroup>, IHasSharedPtr, System.ICloneable
  {
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeBarGroup();
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCopyBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCloneBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeEmptySharedPtrBarGroup();
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern bool DrawingData_isEmptySharedPtrBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_destroyBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern int DrawingData_getOrderBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setOrderBarGroup(IntPtr ptr, int Order);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern int DrawingData_getModeBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setModeBarGroup(IntPtr ptr, int Mode);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_getNameBarGroup(ref ArrayFromC retVal, IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setNameBarGroup(IntPtr ptr, ArrayFromC Name);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_resizeItemsBarGroup(IntPtr ptr, int newSize);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_addItemsBarGroup(IntPtr ptr, IntPtr objSharedPtr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_clearItemsBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_insertItemsBarGroup(IntPtr ptr, int idx, IntPtr objSharedPtr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern bool DrawingData_removeItemsBarGroup(IntPtr ptr, IntPtr objSharedPtr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_removeAtItemsBarGroup(IntPtr ptr, int idx);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_getItemsBarGroup(ref ArrayFromC retVal, IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setItemsBarGroup(IntPtr ptr, ArrayFromC Items);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern int DrawingData_getWeldingDensityBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setWeldingDensityBarGroup(IntPtr ptr, int WeldingDensity);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern int DrawingData_getBorderStrengthBarGroup(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setBorderStrengthBarGroup(IntPtr ptr, int BorderStrength);
  
    /// <summary>
    /// Compares Order, Mode, Name, Items, WeldingDensity and BorderStrength in that order and
    /// returns false at the first mismatch. Items is compared with ListWrapper's own Equals, and
    /// every read fetches fresh data from the native side.
    /// </summary>
    public bool Equals(BarGroup other)
    {
      if (!this.Order.Equals(other.Order)) return false;
      if (!this.Mode.Equals(other.Mode)) return false;
      if (!this.Name.Equals(other.Name)) return false;
      if (!this.Items.Equals(other.Items)) return false;
      if (!this.WeldingDensity.Equals(other.WeldingDensity)) return false;
      if (!this.BorderStrength.Equals(other.BorderStrength)) return false;
      return true;
    }
    /// <summary>
    /// With no handle this returns null; otherwise the new wrapper owns the native clone and will
    /// destroy it when finalized.
    /// </summary>
    public BarGroup MakeClone()
    {
      if (_sharedPtr == IntPtr.Zero) return null;
      return new BarGroup(DrawingData_makeCloneBarGroup(_sharedPtr));
    }
    
    /// <summary>
    /// Hides Object.MemberwiseClone inside this class, since a shallow copy would share the handle
    /// and lead to a double destroy.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    
    public object Clone()
    {
      return MakeClone();
    }
    
    /// <summary>
    /// The returned handle has no wrapper, so nothing finalizes it; DestroySharedPtr releases it.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
      return DrawingData_makeEmptySharedPtrBarGroup(); 
    }
    
    
    /// <summary>
    /// DefaultObject runs before DefaultBarGroup, so bar group defaults can override values set for
    /// the base part. Both are public methods found by reflection, and each is skipped if absent.
    /// </summary>
    public BarGroup()
    {
      _sharedPtr = DrawingData_makeBarGroup();
      var defaultM = GetType().GetMethod("DefaultObject");
      if (defaultM != null)
      {
        defaultM.Invoke(this, null);
      }
  
      var defaultCSm = GetType().GetMethod("DefaultBarGroup");
      if (defaultCSm != null)
      {
        defaultCSm.Invoke(this, null);
      }
    }
    /// <summary>
    /// Takes ownership of psharedptr: this wrapper's finalizer destroys it, so the caller must not.
    /// </summary>
    public BarGroup(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }
  
    /// <summary>
    /// Returns a separate handle from the native copy call, or IntPtr.Zero when none is held. The
    /// Items getter uses it so the list it returns has its own handle to this group.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr != IntPtr.Zero) {
        return DrawingData_makeCopyBarGroup(_sharedPtr);
      }
      return IntPtr.Zero;
    }
    
    /// <summary>
    /// IntPtr.Zero counts as empty without a native call; other handles are checked natively.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero) return true;
      return DrawingData_isEmptySharedPtrBarGroup(psharedptr);
    }
  
    /// <summary>
    /// IntPtr.Zero is ignored, so handles that were never created can be passed.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero) {
        DrawingData_destroyBarGroup(psharedptr);
      }
    }
  
    /// <summary>
    /// The handle is zeroed after the destroy call, so a second pass never destroys it again.
    /// </summary>
    ~BarGroup() {
      lock(this) {
        if (_sharedPtr != IntPtr.Zero)
        {
          DrawingData_destroyBarGroup(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }
  
    #region Properties
    
    /// <summary>
    /// Order, Mode, WeldingDensity and BorderStrength are plain ints passed through with no checks
    /// on this side.
    /// </summary>
    public int Order
    {
      get
      {
        return DrawingData_getOrderBarGroup(_sharedPtr);
      }
      set
      {
        DrawingData_setOrderBarGroup(_sharedPtr, value);
      }
    }
  
    
    public int Mode
    {
      get
      {
        return DrawingData_getModeBarGroup(_sharedPtr);
      }
      set
      {
        DrawingData_setModeBarGroup(_sharedPtr, value);
      }
    }
  
    
    /// <summary>
    /// Uses the same buffer round trip as other string members. The setter disposes its buffer only
    /// after the native call has read it.
    /// </summary>
    public string Name
    {
      get
      {
        ArrayFromC retVal_array_ = new ArrayFromC(0);
        DrawingData_getNameBarGroup(ref retVal_array_, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal_array_, () => Name);
      }
      set
      {
        ArrayFromC Name_array_ = new ArrayFromC(0); 
        ArrayFromCSpecialization.ReadFrom(ref Name_array_, value);
  
        DrawingData_setNameBarGroup(_sharedPtr, Name_array_);
  
        Name_array_.Dispose();
      }
    }
  
    
    /// <summary>
    /// Each get copies the current items into a buffer and builds a new ListWrapper whose elements
    /// are fresh PartID wrappers over the returned handles. The wrapper also receives a new handle
    /// to this group from CreateNonOwnedSharedPtr, with DrawingData_destroyBarGroup as its release
    /// delegate, plus delegates that run the native add, clear, insert, remove and remove-at
    /// functions on a handle.
    /// </summary>
    public ListWrapper<PartID> Items
    {
      get
      {
        ArrayFromC retVal_array_ = new ArrayFromC(0);
        DrawingData_getItemsBarGroup(ref retVal_array_, _sharedPtr);
        ListWrapper<PartID> retVal_ = ArrayFromCSpecialization.DataAsListStructPtr<PartID>(retVal_array_, (intptr) => { return new PartID(intptr); } ,
                                                             CreateNonOwnedSharedPtr(), 
                                                             (_ptr) => DrawingData_destroyBarGroup(_ptr),
                                                             (ptr, objSharedPtr) => DrawingData_addItemsBarGroup(ptr, objSharedPtr),
                                                             (ptr) => DrawingData_clearItemsBarGroup(ptr),
                                                             (ptr, index, objSharedPtr) => DrawingData_insertItemsBarGroup(ptr, index, objSharedPtr),
                                                             (ptr, objSharedPtr) => DrawingData_removeItemsBarGroup(ptr, objSharedPtr),
                                                             (ptr, idx) => DrawingData_removeAtItemsBarGroup(ptr, idx)
                                                             );
        return retVal_;
      }
      // Collects each PartID's SharedPtr into one buffer and sets the whole native list in a
      // single call. The buffer is disposed only after that call returns.
      set
      {
        ArrayFromC Items_array_ = new ArrayFromC(0); 
        ArrayFromCSpecialization.ReadFromListStructPtr<PartID>(ref Items_array_, value, (structPtr) => { return structPtr.SharedPtr; });
  
        DrawingData_setItemsBarGroup(_sharedPtr, Items_array_);
  
        Items_array_.Dispose();
      }
    }
    
    /// <summary>
    /// newSize goes straight to the native resize with no bounds check here.
    /// </summary>
    public void ResizeItems(int newSize)
    {
      DrawingData_resizeItemsBarGroup(_sharedPtr, newSize);
    }
  
  
    
    public int WeldingDensity
    {
      get
      {
        return DrawingData_getWeldingDensityBarGroup(_sharedPtr);
      }
      set
      {
        DrawingData_setWeldingDensityBarGroup(_sharedPtr, value);
      }
    }
  
    
    public int BorderStrength
    {
      get
      {
        return DrawingData_getBorderStrengthBarGroup(_sharedPtr);
      }
      set
      {
        DrawingData_setBorderStrengthBarGroup(_sharedPtr, value);
      }
    }
  
    #endregion
  }
}
