/*
 * Wraps a native mesh-item record in dkse-x64.dll that is reached through one opaque handle. Every
 * property getter and setter calls straight into the native library, and the class keeps no
 * managed copies of field values. The handle comes from one of two places: the parameterless
 * constructor creates a fresh native object, and the IntPtr constructor adopts one returned
 * elsewhere. In both cases the finalizer destroys it. Strings travel through a Core.ArrayFromC
 * buffer, and the nested BarShape travels through its own handle. Equality compares field by
 * field, and cloning goes through the native clone import instead of copying managed state.
 */
namespace Fensarex.StrakonInterfaces.MeshItem {
  using System;
  using System.Runtime.InteropServices;

  [Serializable]
  public class GeneralData: IEquatable<GeneralData>, IHasSharedPtr, ICloneable {

    /// <summary>
    /// Every import here takes or returns a native handle. Entry points are resolved on first call,
    /// so a missing DLL or function surfaces then as DllNotFoundException or
    /// EntryPointNotFoundException, not when the class loads.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeGeneralData();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeCopyGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeCloneGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeEmptySharedPtrGeneralData();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool MeshItem_isEmptySharedPtrGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_destroyGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getPosnumberGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setPosnumberGeneralData(IntPtr ptr, Int32 Posnumber);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getKindOfItemGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setKindOfItemGeneralData(IntPtr ptr, Int32 KindOfItem);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getCountItemGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setCountItemGeneralData(IntPtr ptr, Int32 CountItem);

    /// <summary>
    /// String getters fill a caller-supplied ArrayFromC passed by ref instead of returning a value,
    /// while setters take the buffer by value.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_getMeshNameGeneralData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setMeshNameGeneralData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MeshName);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_getSteelGradeGeneralData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setSteelGradeGeneralData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC SteelGrade);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getSiteGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setSiteGeneralData(IntPtr ptr, Int32 Site);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double MeshItem_getLengthGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setLengthGeneralData(IntPtr ptr, double Length);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double MeshItem_getWidthGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setWidthGeneralData(IntPtr ptr, double Width);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getDetailIdGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setDetailIdGeneralData(IntPtr ptr, Int32 DetailId);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getReinforcementIdGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setReinforcementIdGeneralData(IntPtr ptr, Int32 ReinforcementId);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_getBarShapeGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setBarShapeGeneralData(IntPtr ptr, IntPtr BarShape);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 MeshItem_getViewDirectionGeneralData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setViewDirectionGeneralData(IntPtr ptr, Int32 ViewDirection);


    // custom BEGIN: add your own code here
    public bool Equals(GeneralData other)
    {
      // Stops at the first differing field. Each property read is a separate native call, so a
      // full match costs at least two calls per field. other must not be null, because its
      // properties are read without a check.
      if (!this.Posnumber.Equals(other.Posnumber)) return false;
      if (!this.KindOfItem.Equals(other.KindOfItem)) return false;
      if (!this.CountItem.Equals(other.CountItem)) return false;
      if (!this.MeshName.Equals(other.MeshName)) return false;
      if (!this.SteelGrade.Equals(other.SteelGrade)) return false;
      if (!this.Site.Equals(other.Site)) return false;
      // double.Equals is exact, with no tolerance: 2.5 and 2.5000001 differ, while NaN equals NaN.
      if (!this.Length.Equals(other.Length)) return false;
      if (!this.Width.Equals(other.Width)) return false;
      if (!this.DetailId.Equals(other.DetailId)) return false;
      if (!this.ReinforcementId.Equals(other.ReinforcementId)) return false;
      // Both null counts as equal and exactly one null is a mismatch. Otherwise BarShape.Equals
      // decides, called on wrappers that each read creates anew.
      if (this.BarShape == null && other.BarShape != null) return false;
      if (this.BarShape != null && other.BarShape == null) return false;
      if (this.BarShape != null && other.BarShape != null
        && !this.BarShape.Equals(other.BarShape)) return false;
      if (!this.ViewDirection.Equals(other.ViewDirection)) return false;
      return true;
    }

    public GeneralData MakeClone()
    {
      // A wrapper holding a zero handle clones to null without calling native code.
      if(_sharedPtr == IntPtr.Zero) return null;
      // The new wrapper adopts the returned handle, so its own finalizer releases it independently
      // of this instance.
      return new GeneralData(MeshItem_makeCloneGeneralData(this._sharedPtr));
    }

    /// <summary>
    /// Hides object.MemberwiseClone within this class. A shallow copy would share _sharedPtr, and
    /// both finalizers would then destroy the same handle.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable entry point, with the same null result for a zero handle as MakeClone.
    /// </summary>
    public object Clone()
    {
      return MakeClone();
    }
    // custom END: add your own code here


    public static IntPtr CreateNonOwnedEmptySharedPtr() {
      // No wrapper takes this handle, so nothing here destroys it. Pass it to DestroySharedPtr, or
      // to the IntPtr constructor to have a finalizer release it.
      return MeshItem_makeEmptySharedPtrGeneralData();
    }

    /// <summary>
    /// The only state the class holds. Zero means no native object, and the property accessors pass
    /// it to native code unchecked.
    /// </summary>
    protected IntPtr _sharedPtr;

    public GeneralData() {
      // The native object exists before the lookup below, so a default method found there can
      // already set properties.
      _sharedPtr = MeshItem_makeGeneralData();
      // GetType() returns the runtime type, so a subclass with a public DefaultGeneralData method
      // has it run here. Invoke passes no arguments, so the method must take none, and overloads
      // of that name make GetMethod throw AmbiguousMatchException.
      System.Reflection.MethodInfo defaultMethodInfo = this.GetType().GetMethod("DefaultGeneralData");
      if(defaultMethodInfo != null) {
        defaultMethodInfo.Invoke(this, null);
      }
    }

    /// <summary>
    /// Adopts the handle without a native copy and destroys it in the finalizer. The caller must
    /// not destroy it as well or hand the same value to a second wrapper.
    /// </summary>
    public GeneralData(IntPtr psharedptr) {
      _sharedPtr = psharedptr;
    }

    public IntPtr CreateNonOwnedSharedPtr() {
      // Returns a further handle from the copy import and leaves this instance's handle untouched.
      // A zero handle yields IntPtr.Zero without a native call.
      if(_sharedPtr != IntPtr.Zero)
        return MeshItem_makeCopyGeneralData(_sharedPtr);
      else
        return IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(IntPtr psharedptr) {
      // Zero short-circuits, so the native check never receives a null pointer.
      return psharedptr == IntPtr.Zero || MeshItem_isEmptySharedPtrGeneralData(psharedptr);
    }

    public static void DestroySharedPtr(IntPtr psharedptr) {
      // Zero is ignored, so passing an empty value does nothing.
      if(psharedptr != IntPtr.Zero) {
        MeshItem_destroyGeneralData(psharedptr);
      }
    }

    ~GeneralData() {
      // The handle is zeroed after destroy, so any later pass through here skips the native call.
      lock(this) {
        if(_sharedPtr != IntPtr.Zero) {
          MeshItem_destroyGeneralData(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Returned as-is, not copied. Finalization destroys it, so keep this instance reachable while
    /// the pointer is in use.
    /// </summary>
    public IntPtr SharedPtr {
      get {
        return _sharedPtr;
      }
    }

    /// <summary>
    /// Each scalar property is a direct native get or set, with no validation or caching on this
    /// side.
    /// </summary>
    public Int32 Posnumber {
      get {
        return MeshItem_getPosnumberGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setPosnumberGeneralData(_sharedPtr, value);
      }
    }

    public Int32 KindOfItem {
      get {
        return MeshItem_getKindOfItemGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setKindOfItemGeneralData(_sharedPtr, value);
      }
    }

    public Int32 CountItem {
      get {
        return MeshItem_getCountItemGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setCountItemGeneralData(_sharedPtr, value);
      }
    }

    public string MeshName {
      get {
        // The native getter fills retVal. DataAsString converts it and also receives a delegate
        // that reads MeshName again.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
        MeshItem_getMeshNameGeneralData(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => MeshName);
      }
      set {
        Core.ArrayFromC localVar_MeshName = new Core.ArrayFromC(0);
        // ReadFrom fills the buffer from the string, the native setter receives it, and the buffer
        // is disposed afterwards.
        ArrayFromCSpecialization.ReadFrom(ref localVar_MeshName, value);
        MeshItem_setMeshNameGeneralData(_sharedPtr, localVar_MeshName);
        localVar_MeshName.Dispose();
      }
    }

    public string SteelGrade {
      get {
        // Same buffer round trip as MeshName.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
        MeshItem_getSteelGradeGeneralData(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => SteelGrade);
      }
      set {
        Core.ArrayFromC localVar_SteelGrade = new Core.ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref localVar_SteelGrade, value);
        MeshItem_setSteelGradeGeneralData(_sharedPtr, localVar_SteelGrade);
        localVar_SteelGrade.Dispose();
      }
    }

    public Int32 Site {
      get {
        return MeshItem_getSiteGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setSiteGeneralData(_sharedPtr, value);
      }
    }

    public double Length {
      get {
        return MeshItem_getLengthGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setLengthGeneralData(_sharedPtr, value);
      }
    }

    public double Width {
      get {
        return MeshItem_getWidthGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setWidthGeneralData(_sharedPtr, value);
      }
    }

    public Int32 DetailId {
      get {
        return MeshItem_getDetailIdGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setDetailIdGeneralData(_sharedPtr, value);
      }
    }

    public Int32 ReinforcementId {
      get {
        return MeshItem_getReinforcementIdGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setReinforcementIdGeneralData(_sharedPtr, value);
      }
    }

    public Mesh.BarShape BarShape {
      get {
        // Each read wraps the returned handle in a new BarShape, so two reads give distinct
        // objects. A zero handle means no shape and maps to null.
        IntPtr pResult = MeshItem_getBarShapeGeneralData(_sharedPtr);
        if(pResult == IntPtr.Zero) return null;
        return new Mesh.BarShape(pResult);
      }
      set {
        // Null clears the shape by passing a zero handle.
        if(value == null) {
          MeshItem_setBarShapeGeneralData(_sharedPtr, (IntPtr)0);
          return;
        }
        // value's existing handle is passed; no copy is made on this side.
        MeshItem_setBarShapeGeneralData(_sharedPtr, value.SharedPtr);
      }
    }

    /// <summary>
    /// Kept as a raw Int32, with no enum mapping or range check here.
    /// </summary>
    public Int32 ViewDirection {
      get {
        return MeshItem_getViewDirectionGeneralData(_sharedPtr);
      }
      set {
        MeshItem_setViewDirectionGeneralData(_sharedPtr, value);
      }
    }
  };

}
