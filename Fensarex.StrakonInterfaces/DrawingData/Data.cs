/*
 * Exposes a native drawing-data record from dkse-x64.dll to .NET as a class whose properties read
 * and write directly on the native object, so no field values are cached on the managed side. Each
 * wrapper holds one handle in _sharedPtr. The handle is either created by the parameterless
 * constructor or adopted from a caller, and the finalizer releases it. Scalars cross the boundary
 * by value, strings and string lists go through temporary ArrayFromC buffers, and nested records
 * come back as new DataPPC or IndexList wrappers. MakeClone, Clone and CreateNonOwnedSharedPtr
 * hand out further native handles, and Equals compares two wrappers property by property.
 */
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;
using System.Linq.Expressions;


namespace Fensarex.StrakonInterfaces.DrawingData {   // from cpp namespace DrawingData
[System.Serializable] 
public class Data : Fensarex.StrakonInterfaces.Core.Object ,  IEquatable<Data> , IHasSharedPtr , ICloneable  { // cpp namespace DrawingData
  /// <summary>
  /// Returns a fresh native handle. The parameterless constructor stores it, and the finalizer
  /// later passes it to DrawingData_destroyData.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_makeData();
  /// <summary>
  /// Produces an additional handle from an existing one. CreateNonOwnedSharedPtr uses it, and the
  /// list getters pair its result with DrawingData_destroyData as the release callback.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_makeCopyData(IntPtr ptr);
  /// <summary>
  /// Called only from MakeClone, which wraps the returned handle in a new Data whose finalizer then
  /// releases it.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_makeCloneData(IntPtr ptr);
  /// <summary>
  /// Backs CreateNonOwnedEmptySharedPtr. The handle goes straight back to the caller and is not
  /// stored by this class.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_makeEmptySharedPtrData();
  /// <summary>
  /// Reached only for non-zero handles, because IsEmptySharedPtr tests for IntPtr.Zero first and
  /// short-circuits.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrData", CharSet = CharSet.Unicode)] private static extern bool DrawingData_isEmptySharedPtrData(IntPtr ptr);
  /// <summary>
  /// The single release entry point. The finalizer, DestroySharedPtr and the list getters' release
  /// callback all go through it.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyData", CharSet = CharSet.Unicode)] private static extern void DrawingData_destroyData(IntPtr ptr);
  /// <summary>
  /// Scalar accessors pass int, double and bool by value. The bool imports use the default P/Invoke
  /// marshalling, a 4-byte Win32 BOOL.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getQuantityData", CharSet = CharSet.Unicode)] private static extern int DrawingData_getQuantityData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setQuantityData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setQuantityData(IntPtr ptr, int Quantity);
  /// <summary>
  /// String getters take an empty ArrayFromC by ref for the native side to fill. String setters
  /// take an ArrayFromC already filled from the managed string.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getNameData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getNameData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setNameData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setNameData(IntPtr ptr, ArrayFromC Name);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDateData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getDateData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDateData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setDateData(IntPtr ptr, ArrayFromC Date);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDescriptionData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getDescriptionData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDescriptionData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setDescriptionData(IntPtr ptr, ArrayFromC Description);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDrawingNumberData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getDrawingNumberData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDrawingNumberData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setDrawingNumberData(IntPtr ptr, ArrayFromC DrawingNumber);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getRebarDrawingData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getRebarDrawingData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setRebarDrawingData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setRebarDrawingData(IntPtr ptr, ArrayFromC RebarDrawing);
  /// <summary>
  /// Each string list (Customer, Project, Author, FreeTexts) has the same eight entry points:
  /// resize, add, clear, insert at an index, remove by element handle returning bool, remove at an
  /// index, get and set.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_resizeCustomerData(IntPtr ptr, int newSize);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_addCustomerData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_clearCustomerData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_insertCustomerData(IntPtr ptr, int idx, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeCustomerData", CharSet = CharSet.Unicode)] private static extern bool DrawingData_removeCustomerData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_removeAtCustomerData(IntPtr ptr, int idx);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getCustomerData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setCustomerData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setCustomerData(IntPtr ptr, ArrayFromC Customer);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_resizeProjectData(IntPtr ptr, int newSize);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_addProjectData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_clearProjectData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_insertProjectData(IntPtr ptr, int idx, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeProjectData", CharSet = CharSet.Unicode)] private static extern bool DrawingData_removeProjectData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_removeAtProjectData(IntPtr ptr, int idx);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getProjectData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setProjectData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setProjectData(IntPtr ptr, ArrayFromC Project);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getComponentData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getComponentData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setComponentData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setComponentData(IntPtr ptr, ArrayFromC Component);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getLevelData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getLevelData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setLevelData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setLevelData(IntPtr ptr, ArrayFromC Level);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getOrderNumberData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getOrderNumberData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setOrderNumberData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setOrderNumberData(IntPtr ptr, ArrayFromC OrderNumber);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_resizeAuthorData(IntPtr ptr, int newSize);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_addAuthorData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_clearAuthorData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_insertAuthorData(IntPtr ptr, int idx, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAuthorData", CharSet = CharSet.Unicode)] private static extern bool DrawingData_removeAuthorData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_removeAtAuthorData(IntPtr ptr, int idx);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getAuthorData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setAuthorData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setAuthorData(IntPtr ptr, ArrayFromC Author);
  /// <summary>
  /// Nested records come back as raw handles. IntPtr.Zero means no record, and the property getters
  /// map it to null.
  /// </summary>
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getPpcData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_getPpcData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setPpcData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setPpcData(IntPtr ptr, IntPtr Ppc);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getIndexListData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_getIndexListData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setIndexListData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setIndexListData(IntPtr ptr, IntPtr IndexList);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getRebarIndexListData", CharSet = CharSet.Unicode)] private static extern IntPtr DrawingData_getRebarIndexListData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setRebarIndexListData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setRebarIndexListData(IntPtr ptr, IntPtr RebarIndexList);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getSignedDateData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getSignedDateData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setSignedDateData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setSignedDateData(IntPtr ptr, ArrayFromC SignedDate);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getAsbNumber1Data", CharSet = CharSet.Unicode)] private static extern int DrawingData_getAsbNumber1Data(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setAsbNumber1Data", CharSet = CharSet.Unicode)] private static extern void DrawingData_setAsbNumber1Data(IntPtr ptr, int AsbNumber1);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getAsbNumber2Data", CharSet = CharSet.Unicode)] private static extern void DrawingData_getAsbNumber2Data(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setAsbNumber2Data", CharSet = CharSet.Unicode)] private static extern void DrawingData_setAsbNumber2Data(IntPtr ptr, ArrayFromC AsbNumber2);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_resizeFreeTextsData(IntPtr ptr, int newSize);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_addFreeTextsData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_clearFreeTextsData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_insertFreeTextsData(IntPtr ptr, int idx, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeFreeTextsData", CharSet = CharSet.Unicode)] private static extern bool DrawingData_removeFreeTextsData(IntPtr ptr, IntPtr objSharedPtr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_removeAtFreeTextsData(IntPtr ptr, int idx);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getFreeTextsData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setFreeTextsData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setFreeTextsData(IntPtr ptr, ArrayFromC FreeTexts);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getVersionData", CharSet = CharSet.Unicode)] private static extern double DrawingData_getVersionData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setVersionData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setVersionData(IntPtr ptr, double Version);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getModeData", CharSet = CharSet.Unicode)] private static extern int DrawingData_getModeData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setModeData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setModeData(IntPtr ptr, int Mode);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getStatusData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getStatusData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setStatusData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setStatusData(IntPtr ptr, ArrayFromC Status);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getIsShopDrawingData", CharSet = CharSet.Unicode)] private static extern bool DrawingData_getIsShopDrawingData(IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setIsShopDrawingData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setIsShopDrawingData(IntPtr ptr, bool IsShopDrawing);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getGuidData", CharSet = CharSet.Unicode)] private static extern void DrawingData_getGuidData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setGuidData", CharSet = CharSet.Unicode)] private static extern void DrawingData_setGuidData(IntPtr ptr, ArrayFromC Guid);

    /// <summary>
    /// Compares every property of both wrappers in declaration order and returns false at the first
    /// difference. Every property read is a native call, at least two per property, so a full match
    /// is the most expensive case. Passing null for other throws NullReferenceException at the
    /// first other.Quantity read, before anything else is compared.
    /// </summary>
    public bool Equals(Data other)
    {
      if(!Quantity.Equals(other.Quantity)) return false;
      // String properties use string.Equals, which is ordinal and case-sensitive, so values
      // differing only in letter case are unequal.
      if(!Name.Equals(other.Name)) return false;
      if(!Date.Equals(other.Date)) return false;
      if(!Description.Equals(other.Description)) return false;
      if(!DrawingNumber.Equals(other.DrawingNumber)) return false;
      if(!RebarDrawing.Equals(other.RebarDrawing)) return false;
      // Each side's getter builds a fresh ListWrapper, so the result rests on how ListWrapper
      // defines Equals rather than on reference identity.
      if(!Customer.Equals(other.Customer)) return false;
      if(!Project.Equals(other.Project)) return false;
      if(!Component.Equals(other.Component)) return false;
      if(!Level.Equals(other.Level)) return false;
      if(!OrderNumber.Equals(other.OrderNumber)) return false;
      if(!Author.Equals(other.Author)) return false;
      // Returns false when exactly one side is null. When both are null, the next line's null
      // checks skip the comparison, so two missing records count as equal. Each Ppc read builds a
      // new DataPPC, so up to four wrappers are created here.
      if(Ppc == null != (null == other.Ppc)) return false;
      if(Ppc != null && other.Ppc != null && !Ppc.Equals(other.Ppc)) return false;
      // Same null-pairing rule as Ppc, applied to the IndexList handles.
      if(IndexList == null != (null == other.IndexList)) return false;
      if(IndexList != null && other.IndexList != null && !IndexList.Equals(other.IndexList)) return false;
      // Same rule again for RebarIndexList, which is compared separately from IndexList.
      if(RebarIndexList == null != (null == other.RebarIndexList)) return false;
      if(RebarIndexList != null && other.RebarIndexList != null && !RebarIndexList.Equals(other.RebarIndexList)) return false;
      if(!SignedDate.Equals(other.SignedDate)) return false;
      if(!AsbNumber1.Equals(other.AsbNumber1)) return false;
      if(!AsbNumber2.Equals(other.AsbNumber2)) return false;
      if(!FreeTexts.Equals(other.FreeTexts)) return false;
      // double.Equals requires exact equality with no tolerance. Unlike ==, it treats two NaN
      // values as equal.
      if(!Version.Equals(other.Version)) return false;
      if(!Mode.Equals(other.Mode)) return false;
      if(!Status.Equals(other.Status)) return false;
      if(!IsShopDrawing.Equals(other.IsShopDrawing)) return false;
      if(!Guid.Equals(other.Guid)) return false;
      return true;
    }

  /// <summary>
  /// Returns null when this wrapper has no handle, which is the state the finalizer leaves behind.
  /// Otherwise the native side clones the object, and the new Data takes the returned handle as its
  /// own.
  /// </summary>
  public Data MakeClone() {
    if (_sharedPtr == IntPtr.Zero) return null;
    return new Data(DrawingData_makeCloneData(_sharedPtr));
  }

  // C# does not know MemberwiseClone as normal member-function.
  // It is used internally by object.MemberwiseClone for .net objects and does a safe shallow memcpy.
  // For wrapper classes we can't do that.
  private object MemberwiseClone() { 
    // Declared private under the same name, so calls to MemberwiseClone from inside this class
    // bind here. They throw instead of copying _sharedPtr into a second wrapper that would destroy
    // it again.
    throw new Exception("Can not memberwise clone! Use MakeClone instead."); 
  }
  /// <summary>
  /// ICloneable entry point. It returns the MakeClone result typed as object, which is null when
  /// there is no handle.
  /// </summary>
  public object Clone() {
    return MakeClone();
  }

  /// <summary>
  /// The returned handle is not kept by any wrapper, and DestroySharedPtr is the matching release.
  /// </summary>
  public static System.IntPtr CreateNonOwnedEmptySharedPtr() {
    return DrawingData_makeEmptySharedPtrData();
  }


  /// <summary>
  /// Creates a new native object, then uses reflection to look up public methods named
  /// DefaultObject and DefaultData on the runtime type, not just Data. Each one found is invoked
  /// with no arguments, DefaultObject first, so a derived class can set defaults. A found method
  /// that takes parameters makes Invoke throw TargetParameterCountException. Overloads under either
  /// name make GetMethod throw AmbiguousMatchException.
  /// </summary>
  public  Data() { 
    _sharedPtr = DrawingData_makeData();
    MethodInfo dynMethod = GetType().GetMethod("DefaultObject"); 
    if(dynMethod != null) dynMethod.Invoke(this, null);
    MethodInfo dynMethodD = GetType().GetMethod("DefaultData"); 
    if(dynMethodD != null) dynMethodD.Invoke(this, null);
  }


  /// <summary>
  /// Adopts the given handle without copying it, so this wrapper's finalizer will destroy it. If
  /// two wrappers are built from the same handle, each finalizer will destroy it. A zero handle is
  /// accepted; MakeClone then returns null and CreateNonOwnedSharedPtr returns zero.
  /// </summary>
  public  Data(IntPtr psharedptr) { 
    _sharedPtr = psharedptr;
  }

  /// <summary>
  /// Hands out a second native handle through DrawingData_makeCopyData, which this wrapper does not
  /// track. Returns IntPtr.Zero when this wrapper has no handle. Each list getter calls this once
  /// per read.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr()
  {
    if(_sharedPtr != IntPtr.Zero) {
      return DrawingData_makeCopyData(_sharedPtr);   
    }
    return IntPtr.Zero;
  }
  /// <summary>
  /// IntPtr.Zero counts as empty without calling native code. Any other handle is checked by the
  /// native side.
  /// </summary>
  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrData(psharedptr);
  }
  /// <summary>
  /// A zero handle is ignored, so calling this with an unset handle is a no-op rather than a native
  /// call.
  /// </summary>
  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if(psharedptr != IntPtr.Zero) {
      DrawingData_destroyData(psharedptr);
    }
  }

  /// <summary>
  /// Runs on the finalizer thread. It destroys the handle once and zeroes the field, so a later
  /// MakeClone or CreateNonOwnedSharedPtr sees no handle. The lock serializes this against other
  /// code that locks on the same instance.
  /// </summary>
  ~Data() { 
    lock (this) {
      if(_sharedPtr != IntPtr.Zero) {
        DrawingData_destroyData(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }


    /// <summary>
    /// Read and written directly on the native object with no caching, so two reads can differ if
    /// the native value changes between them.
    /// </summary>
    public int Quantity
    {
      get{
        return DrawingData_getQuantityData(_sharedPtr);
      }
      set{
        DrawingData_setQuantityData(_sharedPtr,value);
        return;
      }
    } // end of Quantity property


      public string Name
      {
        get{
          // A zero-length ArrayFromC is passed by ref for the native getter to fill, and
          // DataAsString then converts its contents into the managed string.
          var retVal = new ArrayFromC(0);
          DrawingData_getNameData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Name);
        }
        set{
          // The string is copied into a temporary ArrayFromC, passed by value, and disposed as
          // soon as the native setter returns.
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setNameData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Name property


      /// <summary>
      /// Same marshalling as Name. The value stays a string and is never parsed as a date here.
      /// </summary>
      public string Date
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getDateData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Date);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setDateData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Date property


      /// <summary>
      /// Same fill-by-ref get and dispose-after-set pattern as Name.
      /// </summary>
      public string Description
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getDescriptionData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Description);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setDescriptionData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Description property


      /// <summary>
      /// Same string marshalling as Name; the value is never parsed or validated on the managed
      /// side.
      /// </summary>
      public string DrawingNumber
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getDrawingNumberData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> DrawingNumber);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setDrawingNumberData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of DrawingNumber property


      /// <summary>
      /// Held apart from DrawingNumber by its own native get and set pair, with the same string
      /// marshalling as Name.
      /// </summary>
      public string RebarDrawing
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getRebarDrawingData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> RebarDrawing);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setRebarDrawingData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of RebarDrawing property


      /// <summary>
      /// Each read builds a new ListWrapper from the native array and wraps every element handle in
      /// a StringStruct. The wrapper also gets its own handle to this object from
      /// CreateNonOwnedSharedPtr, DrawingData_destroyData as the release callback, and the Customer
      /// add, clear, insert, remove and removeAt entry points.
      /// </summary>
      public ListWrapper<StringStruct> Customer
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getCustomerData(ref retVal,_sharedPtr);
          // Every read calls CreateNonOwnedSharedPtr and so creates a new native handle. Reading
          // the property once into a local avoids making one per access in a loop.
          return (retVal).DataAsListStructPtr<StringStruct>(intptr => {return new StringStruct(intptr);},CreateNonOwnedSharedPtr(), DrawingData_destroyData, DrawingData_addCustomerData, DrawingData_clearCustomerData, DrawingData_insertCustomerData, DrawingData_removeCustomerData, DrawingData_removeAtCustomerData);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          // Puts each StringStruct's SharedPtr handle into the temporary array and replaces the
          // native list in one call. The array is disposed afterwards.
          ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref arrValue0,value,structPtr => structPtr.SharedPtr);
          DrawingData_setCustomerData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Customer property

    /// <summary>
    /// Passes newSize straight to the native resize; no range check is made on this side.
    /// </summary>
    public void ResizeCustomer (int newSize ) {
      DrawingData_resizeCustomerData(_sharedPtr,newSize);
    }


      /// <summary>
      /// Same list handling as Customer, wired to the Project entry points.
      /// </summary>
      public ListWrapper<StringStruct> Project
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getProjectData(ref retVal,_sharedPtr);
          return (retVal).DataAsListStructPtr<StringStruct>(intptr => {return new StringStruct(intptr);},CreateNonOwnedSharedPtr(), DrawingData_destroyData, DrawingData_addProjectData, DrawingData_clearProjectData, DrawingData_insertProjectData, DrawingData_removeProjectData, DrawingData_removeAtProjectData);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          // Replaces the whole native Project list from the given wrapper's element handles.
          ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref arrValue0,value,structPtr => structPtr.SharedPtr);
          DrawingData_setProjectData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Project property

    /// <summary>
    /// Same as ResizeCustomer, for the Project list.
    /// </summary>
    public void ResizeProject (int newSize ) {
      DrawingData_resizeProjectData(_sharedPtr,newSize);
    }


      /// <summary>
      /// Same string marshalling as Name.
      /// </summary>
      public string Component
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getComponentData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Component);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setComponentData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Component property


      /// <summary>
      /// Same string marshalling as Name; the value is kept as text with no numeric conversion.
      /// </summary>
      public string Level
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getLevelData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Level);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setLevelData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Level property


      /// <summary>
      /// Same string marshalling as Name; the value is kept as text, not an int.
      /// </summary>
      public string OrderNumber
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getOrderNumberData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> OrderNumber);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setOrderNumberData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of OrderNumber property


      /// <summary>
      /// Same list handling as Customer, wired to the Author entry points.
      /// </summary>
      public ListWrapper<StringStruct> Author
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getAuthorData(ref retVal,_sharedPtr);
          return (retVal).DataAsListStructPtr<StringStruct>(intptr => {return new StringStruct(intptr);},CreateNonOwnedSharedPtr(), DrawingData_destroyData, DrawingData_addAuthorData, DrawingData_clearAuthorData, DrawingData_insertAuthorData, DrawingData_removeAuthorData, DrawingData_removeAtAuthorData);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          // Replaces the whole native Author list in one call.
          ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref arrValue0,value,structPtr => structPtr.SharedPtr);
          DrawingData_setAuthorData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Author property

    /// <summary>
    /// Same as ResizeCustomer, for the Author list.
    /// </summary>
    public void ResizeAuthor (int newSize ) {
      DrawingData_resizeAuthorData(_sharedPtr,newSize);
    }


    /// <summary>
    /// Each read returns a new DataPPC over the handle from the native getter, or null when that
    /// handle is IntPtr.Zero. Two reads give two distinct wrapper objects.
    /// </summary>
    public DataPPC Ppc
    {
      get{
        var retVal = DrawingData_getPpcData(_sharedPtr);
        if (retVal == IntPtr.Zero) return null;
        return new DataPPC( retVal);
      }
      set{
        // null is sent as IntPtr.Zero, which the getter maps back to null; otherwise the value's
        // SharedPtr handle is passed.
        if(value == null) DrawingData_setPpcData( _sharedPtr, IntPtr.Zero);
        else DrawingData_setPpcData(_sharedPtr, value.SharedPtr);
      }
    } // end of Ppc property


    /// <summary>
    /// Same null mapping as Ppc, wrapping the returned handle in an IndexList.
    /// </summary>
    public IndexList IndexList
    {
      get{
        var retVal = DrawingData_getIndexListData(_sharedPtr);
        if (retVal == IntPtr.Zero) return null;
        return new IndexList( retVal);
      }
      set{
        if(value == null) DrawingData_setIndexListData( _sharedPtr, IntPtr.Zero);
        else DrawingData_setIndexListData(_sharedPtr, value.SharedPtr);
      }
    } // end of IndexList property


    /// <summary>
    /// Same IndexList type as IndexList, but backed by its own native get and set pair.
    /// </summary>
    public IndexList RebarIndexList
    {
      get{
        var retVal = DrawingData_getRebarIndexListData(_sharedPtr);
        if (retVal == IntPtr.Zero) return null;
        return new IndexList( retVal);
      }
      set{
        if(value == null) DrawingData_setRebarIndexListData( _sharedPtr, IntPtr.Zero);
        else DrawingData_setRebarIndexListData(_sharedPtr, value.SharedPtr);
      }
    } // end of RebarIndexList property


      /// <summary>
      /// Same string marshalling as Name; kept separately from Date with its own native accessors.
      /// </summary>
      public string SignedDate
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getSignedDateData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> SignedDate);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setSignedDateData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of SignedDate property


      /// <summary>
      /// An int passed by value, while AsbNumber2 below is a string marshalled like Name.
      /// </summary>
      public int AsbNumber1
      {
        get{
          return DrawingData_getAsbNumber1Data(_sharedPtr);
        }
        set{
          DrawingData_setAsbNumber1Data(_sharedPtr,value);
          return;
        }
      } // end of AsbNumber1 property


      /// <summary>
      /// Same string marshalling as Name.
      /// </summary>
      public string AsbNumber2
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getAsbNumber2Data(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> AsbNumber2);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setAsbNumber2Data(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of AsbNumber2 property


      /// <summary>
      /// Same list handling as Customer, wired to the FreeTexts entry points.
      /// </summary>
      public ListWrapper<StringStruct> FreeTexts
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getFreeTextsData(ref retVal,_sharedPtr);
          return (retVal).DataAsListStructPtr<StringStruct>(intptr => {return new StringStruct(intptr);},CreateNonOwnedSharedPtr(), DrawingData_destroyData, DrawingData_addFreeTextsData, DrawingData_clearFreeTextsData, DrawingData_insertFreeTextsData, DrawingData_removeFreeTextsData, DrawingData_removeAtFreeTextsData);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          // Replaces the whole native FreeTexts list from the given wrapper's StringStruct
          // handles.
          ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref arrValue0,value,structPtr => structPtr.SharedPtr);
          DrawingData_setFreeTextsData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of FreeTexts property

    /// <summary>
    /// Same as ResizeCustomer, for the FreeTexts list.
    /// </summary>
    public void ResizeFreeTexts (int newSize ) {
      DrawingData_resizeFreeTextsData(_sharedPtr,newSize);
    }


      /// <summary>
      /// A double passed by value. Equals compares it exactly.
      /// </summary>
      public double Version
      {
        get{
          return DrawingData_getVersionData(_sharedPtr);
        }
        set{
          DrawingData_setVersionData(_sharedPtr,value);
          return;
        }
      } // end of Version property


      /// <summary>
      /// A raw int with no enum or range check on this side.
      /// </summary>
      public int Mode
      {
        get{
          return DrawingData_getModeData(_sharedPtr);
        }
        set{
          DrawingData_setModeData(_sharedPtr,value);
          return;
        }
      } // end of Mode property


      /// <summary>
      /// Same string marshalling as Name.
      /// </summary>
      public string Status
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getStatusData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Status);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setStatusData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Status property


      /// <summary>
      /// Bool passed with the default 4-byte BOOL marshalling in both directions.
      /// </summary>
      public bool IsShopDrawing
      {
        get{
          return DrawingData_getIsShopDrawingData(_sharedPtr);
        }
        set{
          DrawingData_setIsShopDrawingData(_sharedPtr,value);
          return;
        }
      } // end of IsShopDrawing property


      /// <summary>
      /// A string, not System.Guid, and never parsed here. Inside this class the simple name Guid
      /// binds to this property, so the System.Guid type has to be written out in full.
      /// </summary>
      public string Guid
      {
        get{
          var retVal = new ArrayFromC(0);
          DrawingData_getGuidData(ref retVal,_sharedPtr);
          return (retVal).DataAsString(()=> Guid);
        }
        set{
          var arrValue0 = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref arrValue0, value ); 
          DrawingData_setGuidData(_sharedPtr,arrValue0);
          arrValue0.Dispose();
          return;
        }
      } // end of Guid property



}  // class Data
}  // cpp namespace DrawingData
