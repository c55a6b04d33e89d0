/*
 * Wraps one annotation record held by the native dkse-x64 library, reaching it only through the
 * handle in _sharedPtr. The parameterless constructor creates a native record, the IntPtr
 * constructor adopts an existing handle, and the finalizer destroys whatever handle the object
 * still holds. Nothing is cached: each property get or set is a fresh native call, and
 * object-valued getters wrap the returned handle in a new wrapper each time. Equals, cloning and
 * the static helpers all build on these same native entry points.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonInterfaces.DrawingData
{
  [Serializable]
  public partial class AnnotationInfo : System.IEquatable<AnnotationInfo>, IHasSharedPtr, System.ICloneable
  {
    /// <summary>
    /// Native record handle. IntPtr.Zero means no record; MakeClone and CreateNonOwnedSharedPtr
    /// test for it, and the finalizer resets the field to it.
    /// </summary>
    protected IntPtr _sharedPtr;
  
    /// <summary>
    /// Every import takes the record handle, except that array getters take the ref buffer first;
    /// text reaches the native side through ArrayFromC buffers, not marshalled strings.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeAnnotationInfo();
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCopyAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCloneAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_makeEmptySharedPtrAnnotationInfo();
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern bool DrawingData_isEmptySharedPtrAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_destroyAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_getVertexInfoAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setVertexInfoAnnotationInfo(IntPtr ptr, IntPtr VertexInfo);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_getDataAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setDataAnnotationInfo(IntPtr ptr, IntPtr Data);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_getPointAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setPointAnnotationInfo(IntPtr ptr, IntPtr Point);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr DrawingData_getTemplateDataAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setTemplateDataAnnotationInfo(IntPtr ptr, IntPtr TemplateData);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern int DrawingData_getTypeAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setTypeAnnotationInfo(IntPtr ptr, int Type);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_getItemNumberAnnotationInfo(ref ArrayFromC retVal, IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setItemNumberAnnotationInfo(IntPtr ptr, ArrayFromC ItemNumber);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern bool DrawingData_getIsAssemblyAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setIsAssemblyAnnotationInfo(IntPtr ptr, bool IsAssembly);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern bool DrawingData_getFromModelRefAnnotationInfo(IntPtr ptr);
  
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    static extern void DrawingData_setFromModelRefAnnotationInfo(IntPtr ptr, bool FromModelRef);
  
    /// <summary>
    /// Stops at the first differing member. For the four object-valued members, two nulls count as
    /// equal, one null against a value counts as different, and non-null pairs use the member
    /// type's Equals. Each property read here is a native call that builds a fresh wrapper.
    /// </summary>
    public bool Equals(AnnotationInfo other)
    {
      if ((this.VertexInfo == null) != (other.VertexInfo == null)) return false;
      if (this.VertexInfo != null && other.VertexInfo != null) {
        if (!this.VertexInfo.Equals(other.VertexInfo)) return false;
      }
      
      if ((this.Data == null) != (other.Data == null)) return false;
      if (this.Data != null && other.Data != null) {
        if (!this.Data.Equals(other.Data)) return false;
      }
      
      if ((this.Point == null) != (other.Point == null)) return false;
      if (this.Point != null && other.Point != null) {
        if (!this.Point.Equals(other.Point)) return false;
      }
      
      if ((this.TemplateData == null) != (other.TemplateData == null)) return false;
      if (this.TemplateData != null && other.TemplateData != null) {
        if (!this.TemplateData.Equals(other.TemplateData)) return false;
      }
      
      if (!this.Type.Equals(other.Type)) return false;
      if (!this.ItemNumber.Equals(other.ItemNumber)) return false;
      if (!this.IsAssembly.Equals(other.IsAssembly)) return false;
      if (!this.FromModelRef.Equals(other.FromModelRef)) return false;
      return true;
    }
    /// <summary>
    /// With no handle this returns null; otherwise the native clone is adopted by the new wrapper,
    /// whose finalizer will destroy it.
    /// </summary>
    public AnnotationInfo MakeClone()
    {
      if (_sharedPtr == IntPtr.Zero) return null;
      return new AnnotationInfo(DrawingData_makeCloneAnnotationInfo(_sharedPtr));
    }
    
    /// <summary>
    /// Hides Object.MemberwiseClone inside this class, because a shallow copy would share
    /// _sharedPtr and two finalizers would then destroy the same handle.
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
    /// The raw handle is not wrapped, so no finalizer releases it; DestroySharedPtr is the static
    /// release for such handles.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
      return DrawingData_makeEmptySharedPtrAnnotationInfo(); 
    }
    
    
    /// <summary>
    /// Looks up a public method named DefaultAnnotationInfo by reflection after the native record
    /// exists and invokes it with no arguments, so another part of this partial class can set
    /// starting values. If no such method is found, the record keeps its native defaults.
    /// </summary>
    public AnnotationInfo()
    {
      _sharedPtr = DrawingData_makeAnnotationInfo();
      var defaultM = GetType().GetMethod("DefaultAnnotationInfo");
      if (defaultM != null)
      {
        defaultM.Invoke(this, null);
      }
    }
    /// <summary>
    /// Adopts psharedptr without copying it, and the finalizer will destroy it, so the same handle
    /// must not be given to a second wrapper.
    /// </summary>
    public AnnotationInfo(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }
  
    /// <summary>
    /// Returns a separate handle from the native copy call and leaves this object's handle
    /// untouched; returns IntPtr.Zero when this object holds none.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr != IntPtr.Zero) {
        return DrawingData_makeCopyAnnotationInfo(_sharedPtr);
      }
      return IntPtr.Zero;
    }
    
    /// <summary>
    /// IntPtr.Zero counts as empty without any native call; any other handle is checked by the
    /// native library.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero) return true;
      return DrawingData_isEmptySharedPtrAnnotationInfo(psharedptr);
    }
  
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero) {
        DrawingData_destroyAnnotationInfo(psharedptr);
      }
    }
  
    /// <summary>
    /// Zeroing the field after the destroy call keeps a second pass through this code from
    /// destroying the same handle twice.
    /// </summary>
    ~AnnotationInfo() {
      lock(this) {
        if (_sharedPtr != IntPtr.Zero)
        {
          DrawingData_destroyAnnotationInfo(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }
  
    #region Properties
    public IntPtr SharedPtr {
      get { 
        return _sharedPtr ;
      }
    }
  
    
    /// <summary>
    /// The getter wraps the native result in a new VertexInfo, or returns null for IntPtr.Zero. The
    /// setter sends the value's handle, and null is sent as IntPtr.Zero. Data, Point and
    /// TemplateData follow the same pattern.
    /// </summary>
    public VertexInfo VertexInfo
    {
      get
      {
        IntPtr retVal_ = DrawingData_getVertexInfoAnnotationInfo(_sharedPtr);
        if (retVal_ == IntPtr.Zero) return null;
        return new VertexInfo(retVal_);
      }
      set
      {
        if (value == null) 
        {
          DrawingData_setVertexInfoAnnotationInfo(_sharedPtr, IntPtr.Zero);
        }
        else
        {
          DrawingData_setVertexInfoAnnotationInfo(_sharedPtr, value.SharedPtr);
        }
      }
    }
  
    
    public TextData Data
    {
      get
      {
        IntPtr retVal_ = DrawingData_getDataAnnotationInfo(_sharedPtr);
        if (retVal_ == IntPtr.Zero) return null;
        return new TextData(retVal_);
      }
      set
      {
        if (value == null) 
        {
          DrawingData_setDataAnnotationInfo(_sharedPtr, IntPtr.Zero);
        }
        else
        {
          DrawingData_setDataAnnotationInfo(_sharedPtr, value.SharedPtr);
        }
      }
    }
  
    
    public Point2D Point
    {
      get
      {
        IntPtr retVal_ = DrawingData_getPointAnnotationInfo(_sharedPtr);
        if (retVal_ == IntPtr.Zero) return null;
        return new Point2D(retVal_);
      }
      set
      {
        if (value == null) 
        {
          DrawingData_setPointAnnotationInfo(_sharedPtr, IntPtr.Zero);
        }
        else
        {
          DrawingData_setPointAnnotationInfo(_sharedPtr, value.SharedPtr);
        }
      }
    }
  
    
    public TextData TemplateData
    {
      get
      {
        IntPtr retVal_ = DrawingData_getTemplateDataAnnotationInfo(_sharedPtr);
        if (retVal_ == IntPtr.Zero) return null;
        return new TextData(retVal_);
      }
      set
      {
        if (value == null) 
        {
          DrawingData_setTemplateDataAnnotationInfo(_sharedPtr, IntPtr.Zero);
        }
        else
        {
          DrawingData_setTemplateDataAnnotationInfo(_sharedPtr, value.SharedPtr);
        }
      }
    }
  
    
    /// <summary>
    /// The value travels as a raw int with no range check on this side.
    /// </summary>
    public int Type
    {
      get
      {
        return DrawingData_getTypeAnnotationInfo(_sharedPtr);
      }
      set
      {
        DrawingData_setTypeAnnotationInfo(_sharedPtr, value);
      }
    }
  
    
    /// <summary>
    /// The getter has the native side fill an empty buffer and converts it with DataAsString. The
    /// setter copies value into a new buffer and disposes it only after the native call has read
    /// it.
    /// </summary>
    public string ItemNumber
    {
      get
      {
        ArrayFromC retVal_array_ = new ArrayFromC(0);
        DrawingData_getItemNumberAnnotationInfo(ref retVal_array_, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal_array_, () => ItemNumber);
      }
      set
      {
        ArrayFromC ItemNumber_array_ = new ArrayFromC(0); 
        ArrayFromCSpecialization.ReadFrom(ref ItemNumber_array_, value);
  
        DrawingData_setItemNumberAnnotationInfo(_sharedPtr, ItemNumber_array_);
  
        ItemNumber_array_.Dispose();
      }
    }
  
    
    public bool IsAssembly
    {
      get
      {
        return DrawingData_getIsAssemblyAnnotationInfo(_sharedPtr);
      }
      set
      {
        DrawingData_setIsAssemblyAnnotationInfo(_sharedPtr, value);
      }
    }
  
    
    public bool FromModelRef
    {
      get
      {
        return DrawingData_getFromModelRefAnnotationInfo(_sharedPtr);
      }
      set
      {
        DrawingData_setFromModelRefAnnotationInfo(_sharedPtr, value);
      }
    }
  
    #endregion
  }
}
