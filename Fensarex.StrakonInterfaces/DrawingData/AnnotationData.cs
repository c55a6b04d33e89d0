/*
 * Wraps a native annotation record held in dkse-x64.dll behind a managed class: each instance
 * stores a native handle, and every property getter or setter forwards to a matching exported
 * function with that handle as the first argument. Object-valued properties send the child
 * wrapper's SharedPtr on set, or zero for null, and on get wrap a non-zero returned handle in a
 * new Point2D, TextData, Border, Marking or AnnotationInfo, returning null for zero. An instance
 * either creates a fresh native object and runs optional default methods found by reflection, or
 * adopts a handle the caller supplies. The finalizer destroys a still non-zero handle, and cloning
 * goes through the native clone call instead of a memberwise copy.
 */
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
  /// <summary>
  /// Keeps its native handle in the inherited _sharedPtr; a zero handle means no native object, and
  /// MakeClone and CreateNonOwnedSharedPtr check for it before calling into the library.
  /// </summary>
  [Serializable]
  public class AnnotationData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<AnnotationData>, IHasSharedPtr, ICloneable
  {
    #region DllImports
    /// <summary>
    /// Each import takes the instance handle as ptr; getters return an int or a child handle, and
    /// setters receive a child handle, which is zero when the managed value is null.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeAnnotationData();
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeCopyAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeCloneAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_makeEmptySharedPtrAnnotationData();
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool DrawingData_isEmptySharedPtrAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_destroyAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern int DrawingData_getLayerAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setLayerAnnotationData(nint ptr, int Layer);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getModelPointAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setModelPointAnnotationData(nint ptr, nint ModelPoint);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getPosPointAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setPosPointAnnotationData(nint ptr, nint PosPoint);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getPosDataAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setPosDataAnnotationData(nint ptr, nint PosData);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getPosBorderAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setPosBorderAnnotationData(nint ptr, nint PosBorder);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getPosMarkAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setPosMarkAnnotationData(nint ptr, nint PosMark);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getAnnInfoAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setAnnInfoAnnotationData(nint ptr, nint AnnInfo);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getAnnBorderAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setAnnBorderAnnotationData(nint ptr, nint AnnBorder);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern nint DrawingData_getAnnMarkAnnotationData(nint ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void DrawingData_setAnnMarkAnnotationData(nint ptr, nint AnnMark);
    #endregion
    #region Methods
    /// <summary>
    /// Compares Layer first, then the seven object properties in declaration order, returning false
    /// at the first mismatch. Each property read calls into the library again and, for object
    /// properties, creates a fresh wrapper, so the checks below read each property more than once.
    /// </summary>
    public bool Equals(AnnotationData other)
    {
      if(other is null)
        return false;
      if(!this.Layer.Equals(other.Layer))
        return false;
      // Exactly one side null means the two differ: for example, a null ModelPoint here and a set
      // one on other gives true != false. Both null passes on to the next property, and both set
      // defers to that type's Equals.
      if(this.ModelPoint == null != (other.ModelPoint== null))
        return false;
      if(this.ModelPoint != null && other.ModelPoint != null && !this.ModelPoint.Equals(other.ModelPoint))
        return false;
      if(this.PosPoint == null != (other.PosPoint== null))
        return false;
      if(this.PosPoint != null && other.PosPoint != null && !this.PosPoint.Equals(other.PosPoint))
        return false;
      if(this.PosData == null != (other.PosData== null))
        return false;
      if(this.PosData != null && other.PosData != null && !this.PosData.Equals(other.PosData))
        return false;
      if(this.PosBorder == null != (other.PosBorder== null))
        return false;
      if(this.PosBorder != null && other.PosBorder != null && !this.PosBorder.Equals(other.PosBorder))
        return false;
      if(this.PosMark == null != (other.PosMark== null))
        return false;
      if(this.PosMark != null && other.PosMark != null && !this.PosMark.Equals(other.PosMark))
        return false;
      if(this.AnnInfo == null != (other.AnnInfo== null))
        return false;
      if(this.AnnInfo != null && other.AnnInfo != null && !this.AnnInfo.Equals(other.AnnInfo))
        return false;
      if(this.AnnBorder == null != (other.AnnBorder== null))
        return false;
      if(this.AnnBorder != null && other.AnnBorder != null && !this.AnnBorder.Equals(other.AnnBorder))
        return false;
      if(this.AnnMark == null != (other.AnnMark== null))
        return false;
      if(this.AnnMark != null && other.AnnMark != null && !this.AnnMark.Equals(other.AnnMark))
        return false;
      return true;
    }
    /// <summary>
    /// Returns null when there is no native object; otherwise it wraps the handle from the native
    /// clone call through the adopting constructor, so this wrapper neither creates nor copies a
    /// native object itself.
    /// </summary>
    public AnnotationData MakeClone()
    {
      if(_sharedPtr == IntPtr.Zero)
        return null;
      return new AnnotationData(DrawingData_makeCloneAnnotationData(_sharedPtr));
    }
    /// <summary>
    /// Within this class, calls to MemberwiseClone resolve here and throw, because a shallow copy
    /// would leave two finalizable wrappers holding one handle, and each would destroy it.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    /// <summary>
    /// ICloneable entry point; with no native object it returns null and does not throw.
    /// </summary>
    public object Clone()
    {
      return MakeClone();
    }
    /// <summary>
    /// Returns the raw handle without wrapping it, so no finalizer is tied to it and the caller
    /// must release it, for example through DestroySharedPtr.
    /// </summary>
    public static nint CreateNonOwnedEmptySharedPtr()
    {
      return DrawingData_makeEmptySharedPtrAnnotationData();
    }
    #endregion
    #region Object LifeCycle
    /// <summary>
    /// Creates a new native AnnotationData and stores the pointer.
    /// </summary>
    public AnnotationData()
      : base()
    {
      // The native object has to exist before the default hooks run, since any property they set
      // forwards to this handle.
      this._sharedPtr=DrawingData_makeAnnotationData();
      // GetMethod(string) finds only public methods and looks on the runtime type, so a subclass
      // can supply DefaultObject or DefaultAnnotationData. Each one found is invoked with no
      // arguments, DefaultObject first.
      var defaultFunc = this.GetType().GetMethod("DefaultObject");
      if(defaultFunc != null) defaultFunc.Invoke(this, null);
      defaultFunc = this.GetType().GetMethod("DefaultAnnotationData");
      if(defaultFunc != null) defaultFunc.Invoke(this, null);
    }
    /// <summary>
    /// Takes a native instance pointer.
    /// Used by other StrakonInterfaces classes to instantiate instances from their native ptr.
    /// This constructor does NOT add ownership!
    /// You have to manually call addOwner when you need to take ownership.
    /// </summary>
    /// <param name="psharedptr">A raw native pointer to an instance.</param>
    public AnnotationData(nint psharedptr)
    {
      // Makes no native call; a zero handle gives a wrapper whose MakeClone returns null and whose
      // CreateNonOwnedSharedPtr returns zero.
      _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Make a copy of a native instance and store the pointer of the copy.
    /// </summary>
    /// <returns>Pointer to the creared copy in the native code.</returns>
    public nint CreateNonOwnedSharedPtr()
    {
      // A zero handle maps to zero, so the native copy call is never made on an absent object.
      if(this._sharedPtr != IntPtr.Zero)
        return DrawingData_makeCopyAnnotationData(this._sharedPtr);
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
      // Zero counts as empty without a library call; only non-zero handles reach the native check.
      if(psharedptr != IntPtr.Zero)
      {
        return DrawingData_isEmptySharedPtrAnnotationData(psharedptr);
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
      // A zero handle is ignored, so calling this on an absent pointer does nothing.
      if (psharedptr != IntPtr.Zero)
        DrawingData_destroyAnnotationData(psharedptr);
    }

    /// <summary>
    /// Destructor that releases the native instance if it is still valid.
    /// </summary>
    ~AnnotationData()
    {
      // Takes the lock on this wrapper, so any code holding that lock delays destruction;
      // resetting to zero afterwards keeps the handle from being destroyed a second time.
      lock(this)
      {
        if(this._sharedPtr != IntPtr.Zero)
        {
          // Debug.WriteLine is conditional on DEBUG, so this trace appears only in debug builds.
          System.Diagnostics.Debug.WriteLine(this.GetType().Name + ".~" + this.GetType().Name + "() called while shared pointer set. ");
          DrawingData_destroyAnnotationData(this._sharedPtr);
          this._sharedPtr = IntPtr.Zero;
        }
      }
    }
    #endregion
    #region Properties

    /// <summary>
    /// Layer lives only on the native side; each get and set is a library call on the handle.
    /// </summary>
    public int Layer
    {
      set { DrawingData_setLayerAnnotationData(this._sharedPtr , value); }
      get { return DrawingData_getLayerAnnotationData(this._sharedPtr); }
    }
    public Point2D ModelPoint
    {
      // Sends the argument's own handle, not a copy made here; null is sent as zero.
      set
      {
        if(value == null)
          DrawingData_setModelPointAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setModelPointAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        // Each read builds a new Point2D over the returned handle, so two reads give distinct
        // wrapper objects that only compare equal through Equals.
        var returnPtr = DrawingData_getModelPointAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new Point2D(returnPtr);
        else
          return null;
      }
    }
    public Point2D PosPoint
    {
      set
      {
        if(value == null)
          DrawingData_setPosPointAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setPosPointAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        var returnPtr = DrawingData_getPosPointAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new Point2D(returnPtr);
        else
          return null;
      }
    }
    /// <summary>
    /// Follows the same forwarding pattern as ModelPoint, but wraps the handle in TextData.
    /// </summary>
    public TextData PosData
    {
      set
      {
        if(value == null)
          DrawingData_setPosDataAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setPosDataAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      // A zero handle from the library yields null, which Equals treats as a distinct state from
      // any set value.
      get
      {
        var returnPtr = DrawingData_getPosDataAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new TextData(returnPtr);
        else
          return null;
      }
    }
    /// <summary>
    /// Uses the Border type, as AnnBorder does, but goes through its own native accessors, so the
    /// two borders are stored separately.
    /// </summary>
    public Border PosBorder
    {
      set
      {
        if(value == null)
          DrawingData_setPosBorderAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setPosBorderAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        var returnPtr = DrawingData_getPosBorderAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new Border(returnPtr);
        else
          return null;
      }
    }
    /// <summary>
    /// Uses the Marking type, as AnnMark does, through separate native accessors.
    /// </summary>
    public Marking PosMark
    {
      set
      {
        if(value == null)
          DrawingData_setPosMarkAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setPosMarkAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        var returnPtr = DrawingData_getPosMarkAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new Marking(returnPtr);
        else
          return null;
      }
    }
    /// <summary>
    /// Wraps the returned handle in AnnotationInfo; a null value is sent to the library as zero.
    /// </summary>
    public AnnotationInfo AnnInfo
    {
      set
      {
        if(value == null)
          DrawingData_setAnnInfoAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setAnnInfoAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        var returnPtr = DrawingData_getAnnInfoAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new AnnotationInfo(returnPtr);
        else
          return null;
      }
    }
    /// <summary>
    /// Sends the value's SharedPtr unchanged; null is sent as zero.
    /// </summary>
    public Border AnnBorder
    {
      set
      {
        if(value == null)
          DrawingData_setAnnBorderAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setAnnBorderAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        // Returns a fresh Border for a non-zero handle and null for zero, matching the other
        // object getters.
        var returnPtr = DrawingData_getAnnBorderAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new Border(returnPtr);
        else
          return null;
      }
    }
    /// <summary>
    /// Last of the object properties Equals compares; it follows the same null-to-zero and
    /// zero-to-null mapping.
    /// </summary>
    public Marking AnnMark
    {
      set
      {
        if(value == null)
          DrawingData_setAnnMarkAnnotationData(this._sharedPtr , IntPtr.Zero);
        else
          DrawingData_setAnnMarkAnnotationData(this._sharedPtr , value.SharedPtr);
      }
      get
      {
        // Each read is a native call followed by a new Marking wrapper, so callers that need the
        // value repeatedly can keep one reference.
        var returnPtr = DrawingData_getAnnMarkAnnotationData(this.SharedPtr);
        if(returnPtr != IntPtr.Zero)
          return new Marking(returnPtr);
        else
          return null;
      }
    }
    #endregion
  }
}
