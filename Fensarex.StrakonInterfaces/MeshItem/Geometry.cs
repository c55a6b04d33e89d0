/*
 * Wraps a native geometry record in dkse-x64.dll using the same handle scheme as GeneralData. The
 * parameterless constructor creates the native object, the IntPtr constructor adopts one, and the
 * finalizer destroys it. It holds one outer Loop3D outline and a list of inner Loop3D outlines.
 * The inner list is returned as a ListWrapper that is given the native add, clear, insert, remove
 * and remove-at imports along with its own geometry handle.
 */
namespace Fensarex.StrakonInterfaces.MeshItem {
  using System;
  using System.Runtime.InteropServices;

  [Serializable]
  public class Geometry: IEquatable<Geometry>, IHasSharedPtr, ICloneable {

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeGeometry();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeCopyGeometry(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeCloneGeometry(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_makeEmptySharedPtrGeometry();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool MeshItem_isEmptySharedPtrGeometry(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_destroyGeometry(IntPtr ptr);

    /// <summary>
    /// The inner-outline imports follow. Element edits take a Loop3D handle, while whole-list get
    /// and set go through an ArrayFromC buffer.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr MeshItem_getOutlinesGeometry(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setOutlinesGeometry(IntPtr ptr, IntPtr Outlines);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_resizeInnerOutlinesGeometry(IntPtr ptr, Int32 newSize);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_addInnerOutlinesGeometry(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_clearInnerOutlinesGeometry(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_insertInnerOutlinesGeometry(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool MeshItem_removeInnerOutlinesGeometry(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_removeAtInnerOutlinesGeometry(IntPtr ptr, Int32 idx);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_getInnerOutlinesGeometry(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void MeshItem_setInnerOutlinesGeometry(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InnerOutlines);


    // custom BEGIN: add your own code here
    public bool Equals(Geometry other)
    {
      // Both null counts as equal and one null differs; otherwise Loop3D.Equals decides on
      // wrappers these reads create. other must not be null.
      if (this.Outlines == null && other.Outlines != null) return false;
      if (this.Outlines != null && other.Outlines == null) return false;
      if (this.Outlines != null && other.Outlines != null
        && !this.Outlines.Equals(other.Outlines)) return false;
      // Each side's read builds a new ListWrapper with a new non-owned handle, so the result rests
      // on ListWrapper.Equals.
      if (!this.InnerOutlines.Equals(other.InnerOutlines)) return false;
      return true;
    }

    public Geometry MakeClone()
    {
      // A zero handle clones to null without a native call.
      if(_sharedPtr == IntPtr.Zero) return null;
      return new Geometry(MeshItem_makeCloneGeometry(this._sharedPtr));
    }

    /// <summary>
    /// Blocks shallow copies that would leave two finalizers destroying one handle.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
      return MakeClone();
    }
    // custom END: add your own code here


    public static IntPtr CreateNonOwnedEmptySharedPtr() {
      // Owned by no wrapper. Release it with DestroySharedPtr, or adopt it through the IntPtr
      // constructor.
      return MeshItem_makeEmptySharedPtrGeometry();
    }

    protected IntPtr _sharedPtr;

    public Geometry() {
      // Created before the reflection lookup, so a subclass's public parameterless DefaultGeometry
      // can already set the outlines.
      _sharedPtr = MeshItem_makeGeometry();
      System.Reflection.MethodInfo defaultMethodInfo = this.GetType().GetMethod("DefaultGeometry");
      if(defaultMethodInfo != null) {
        defaultMethodInfo.Invoke(this, null);
      }
    }

    public Geometry(IntPtr psharedptr) {
      // Takes ownership, and the finalizer destroys this handle.
      _sharedPtr = psharedptr;
    }

    public IntPtr CreateNonOwnedSharedPtr() {
      // A zero handle yields IntPtr.Zero; otherwise the copy import returns a further handle that
      // InnerOutlines hands to its list.
      if(_sharedPtr != IntPtr.Zero)
        return MeshItem_makeCopyGeometry(_sharedPtr);
      else
        return IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(IntPtr psharedptr) {
      return psharedptr == IntPtr.Zero || MeshItem_isEmptySharedPtrGeometry(psharedptr);
    }

    public static void DestroySharedPtr(IntPtr psharedptr) {
      if(psharedptr != IntPtr.Zero) {
        MeshItem_destroyGeometry(psharedptr);
      }
    }

    ~Geometry() {
      // Zeroed after destroy, so the native call runs at most once here.
      lock(this) {
        if(_sharedPtr != IntPtr.Zero) {
          MeshItem_destroyGeometry(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Valid only while this instance is reachable, since finalization destroys it.
    /// </summary>
    public IntPtr SharedPtr {
      get {
        return _sharedPtr;
      }
    }

    public Geometry3D.Loop3D Outlines {
      get {
        // A zero handle becomes null; otherwise each read yields a fresh Loop3D wrapper.
        IntPtr pResult = MeshItem_getOutlinesGeometry(_sharedPtr);
        if(pResult == IntPtr.Zero) return null;
        return new Geometry3D.Loop3D(pResult);
      }
      set {
        // Null is sent as a zero handle.
        if(value == null) {
          MeshItem_setOutlinesGeometry(_sharedPtr, (IntPtr)0);
          return;
        }
        MeshItem_setOutlinesGeometry(_sharedPtr, value.SharedPtr);
      }
    }

    public ListWrapper<Geometry3D.Loop3D> InnerOutlines {
      get {
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
        MeshItem_getInnerOutlinesGeometry(ref retVal, _sharedPtr);
        // The list receives a fresh handle from CreateNonOwnedSharedPtr together with
        // MeshItem_destroyGeometry and the five edit imports, and the factory wraps each element
        // handle as a Loop3D. Every read therefore creates one more geometry handle, which is
        // IntPtr.Zero if this instance's handle is zero.
        return ArrayFromCSpecialization.DataAsListStructPtr(retVal, intptr=>new Geometry3D.Loop3D(intptr), CreateNonOwnedSharedPtr(), MeshItem_destroyGeometry, MeshItem_addInnerOutlinesGeometry, MeshItem_clearInnerOutlinesGeometry, MeshItem_insertInnerOutlinesGeometry, MeshItem_removeInnerOutlinesGeometry, MeshItem_removeAtInnerOutlinesGeometry);
      }
      set {
        Core.ArrayFromC localVar_InnerOutlines = new Core.ArrayFromC(0);
        // Each element is reduced to its SharedPtr before the buffer goes to native code, and the
        // buffer is then disposed.
        ArrayFromCSpecialization.ReadFromListStructPtr(ref localVar_InnerOutlines, value, structPtr=>structPtr.SharedPtr);
        MeshItem_setInnerOutlinesGeometry(_sharedPtr, localVar_InnerOutlines);
        localVar_InnerOutlines.Dispose();
      }
    }

    public void ResizeInnerOutlines(int newSize) {
      // newSize is passed to native code with no check on this side.
      MeshItem_resizeInnerOutlinesGeometry(_sharedPtr, newSize);
    }
  };

}
