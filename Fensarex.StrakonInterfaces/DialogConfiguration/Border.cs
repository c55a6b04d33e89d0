/*
 * Wraps a native border record reached through an opaque handle, and exposes its condition text
 * and its row and column position as properties. Each get or set calls into the native library,
 * and nothing is cached on this side. The default constructor allocates the record and owns it,
 * and the IntPtr constructor adopts a handle it is given. The finalizer releases whichever handle
 * the instance holds. Cloning and handing out extra handles both go through native entry points
 * that return new handles, so no two instances share one.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
  [Serializable]
  public class Border : IEquatable<Border>, IHasSharedPtr, ICloneable {
    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeBorder", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeBorder();

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyBorder", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCopyBorder(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneBorder", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCloneBorder(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrBorder", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeEmptySharedPtrBorder();

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrBorder", CharSet = CharSet.Unicode)]
    private static extern bool DialogConfiguration_isEmptySharedPtrBorder(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyBorder", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_destroyBorder(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getInvisibleWhenBorder", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInvisibleWhenBorder(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setInvisibleWhenBorder", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInvisibleWhenBorder(IntPtr ptr, ArrayFromC InvisibleWhen);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getRowBorder", CharSet = CharSet.Unicode)]
    private static extern double DialogConfiguration_getRowBorder(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setRowBorder", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setRowBorder(IntPtr ptr, double Row);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getColumnBorder", CharSet = CharSet.Unicode)]
    private static extern double DialogConfiguration_getColumnBorder(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setColumnBorder", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setColumnBorder(IntPtr ptr, double Column);

    /// <summary>
    /// Compares by value through the native getters and returns false at the first mismatch; other
    /// must be non-null. Double.Equals treats two NaN rows as equal, unlike ==, and string
    /// comparison is ordinal.
    /// </summary>
    public bool Equals(Border other) {
      if (!InvisibleWhen.Equals(other.InvisibleWhen))
        return false;
      if (!Row.Equals(other.Row))
        return false;
      if (!Column.Equals(other.Column))
        return false;
      return true;
    }

    /// <summary>
    /// A zero handle, as after finalization, yields null. Otherwise the new instance owns the fresh
    /// native clone and destroys it in its own finalizer.
    /// </summary>
    public Border MakeClone() {
      if (_sharedPtr == IntPtr.Zero)
        return null;
      return new Border(DialogConfiguration_makeCloneBorder(_sharedPtr));
    }

    /// <summary>
    /// Hides the inherited shallow copy, which would give two objects the same handle and let both
    /// finalizers destroy it.
    /// </summary>
    private object MemberwiseClone() {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
      return MakeClone();
    }

    protected IntPtr _sharedPtr;
    /// <summary>
    /// The returned handle belongs to no instance, so the caller must pass it to DestroySharedPtr
    /// or to the IntPtr constructor.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
      return DialogConfiguration_makeEmptySharedPtrBorder();
    }
    /// <summary>
    /// The native record is created first. Then a public parameterless method named DefaultBorder
    /// on the runtime type, if a subclass declares one, runs to fill in defaults.
    /// </summary>
    public Border() {
      _sharedPtr = DialogConfiguration_makeBorder();
      var m = GetType().GetMethod("DefaultBorder");
      if (m != null)
        m.Invoke(this, null);
    }
    /// <summary>
    /// Takes ownership: the finalizer will destroy this handle, so nothing else may destroy it too.
    /// </summary>
    public Border(IntPtr psharedptr) {
      _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Hands out a separate native copy that this instance does not track. It returns zero when
    /// this instance holds no handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr() {
      if (_sharedPtr != IntPtr.Zero)
        return DialogConfiguration_makeCopyBorder(_sharedPtr);
      return IntPtr.Zero;
    }
    /// <summary>
    /// Zero counts as empty without calling into the library.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr){
      if (psharedptr == IntPtr.Zero)
        return true;
      return DialogConfiguration_isEmptySharedPtrBorder(psharedptr);
    }
    public static void DestroySharedPtr(IntPtr psharedptr){
      if (psharedptr != IntPtr.Zero)
        DialogConfiguration_destroyBorder(psharedptr);
    }
    ~Border() {
      // Zeroing the field after release makes MakeClone and CreateNonOwnedSharedPtr return null
      // and zero rather than pass on a destroyed handle.
      lock (this) {
        if (_sharedPtr != IntPtr.Zero) {
          DialogConfiguration_destroyBorder(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }
    public IntPtr SharedPtr { get { return _sharedPtr; } }
    public string InvisibleWhen {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        // retVal starts empty, the native getter fills it, and DataAsString turns its contents
        // into the managed string.
        DialogConfiguration_getInvisibleWhenBorder(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => InvisibleWhen);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        // The string is marshalled into a temporary native array, which is disposed only after the
        // native setter has returned.
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setInvisibleWhenBorder(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public double Row {
      get {
        // Row and Column pass straight through, with no range check on this side.
        return DialogConfiguration_getRowBorder(_sharedPtr);
      }
      set {
        DialogConfiguration_setRowBorder(_sharedPtr, value);
      }
    }
    public double Column {
      get {
        return DialogConfiguration_getColumnBorder(_sharedPtr);
      }
      set {
        DialogConfiguration_setColumnBorder(_sharedPtr, value);
      }
    }
  }
}
