/*
 * Wraps a native object behind an opaque handle kept in _sharedPtr, so the managed instance holds
 * none of the values itself. Every property reads or writes through an exported function that
 * takes that handle. The default constructor allocates the native object and then runs a public
 * method named DefaultStairHeadButtedData through reflection, if the runtime type has one.
 * MakeClone and CreateNonOwnedSharedPtr turn the handle into new handles, and the finalizer
 * destroys whatever handle the wrapper still holds.
 */
using System;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
  [Serializable]
  public class StairHeadButtedData : IEquatable<StairHeadButtedData>, IHasSharedPtr, ICloneable
  {
    /// <summary>
    /// Compares eleven properties in a fixed order and stops at the first mismatch, so each check
    /// costs two native reads. A null argument throws NullReferenceException on the first access.
    /// Double.Equals is exact: 0.1 + 0.2 against 0.3 counts as different, while two NaN values
    /// count as equal.
    /// </summary>
    public bool Equals(StairHeadButtedData other)
    {
      if (!this.EnterWidth.Equals(other.EnterWidth))
        return false;
      if (!this.Width.Equals(other.Width))
        return false;
      if (!this.EnterHeight.Equals(other.EnterHeight))
        return false;
      if (!this.Height.Equals(other.Height))
        return false;
      if (!this.EnterUndersideLandingLength.Equals(other.EnterUndersideLandingLength))
        return false;
      if (!this.UndersideLandingLength.Equals(other.UndersideLandingLength))
        return false;
      if (!this.EnsureSlabThicknessOnInnerEdge.Equals(other.EnsureSlabThicknessOnInnerEdge))
        return false;
      if (!this.AlternativeInnerTreadLength.Equals(other.AlternativeInnerTreadLength))
        return false;
      if (!this.Gap1_VerticalUpper.Equals(other.Gap1_VerticalUpper))
        return false;
      if (!this.Gap_Left.Equals(other.Gap_Left))
        return false;
      if (!this.Gap_Right.Equals(other.Gap_Right))
        return false;

      return true;
    }

    public StairHeadButtedData MakeClone()
    {
      // A zero handle, such as one left after finalization or passed to the IntPtr constructor,
      // yields null rather than a wrapper.
      if (_sharedPtr == System.IntPtr.Zero)
        return null;
      // The native clone result is handed to the IntPtr constructor, so the new wrapper's
      // finalizer releases it independently of this one.
      return new StairHeadButtedData(DialogConfiguration_makeCloneStairHeadButtedData(_sharedPtr));
    }

    /// <summary>
    /// Hides object.MemberwiseClone inside the class. A field copy would give two wrappers the same
    /// handle, and both finalizers would pass it to the destroy function.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable entry point; it inherits MakeClone's null result for a zero handle.
    /// </summary>
    public object Clone()
    {
      return MakeClone();
    }

    /// <summary>
    /// The returned handle is not stored in any wrapper. Nothing here releases it except a call to
    /// DestroySharedPtr.
    /// </summary>
    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
      return DialogConfiguration_makeEmptySharedPtrStairHeadButtedData();
    }

    /// <summary>
    /// GetMethod searches only public instance methods of the runtime type, so a derived class can
    /// supply the default-setting method. The native allocation happens first, so that method's
    /// property writes reach a live handle. Overloads with that name make GetMethod throw
    /// AmbiguousMatchException, and a version with parameters makes Invoke with null throw.
    /// </summary>
    public StairHeadButtedData()
    {
      _sharedPtr = DialogConfiguration_makeStairHeadButtedData();
      System.Reflection.MethodInfo init = GetType().GetMethod("DefaultStairHeadButtedData");
      if (init != null)
        init.Invoke(this, null);
    }

    /// <summary>
    /// Adopts the handle as given, with no copy. This wrapper's finalizer will destroy it, so a
    /// handle that something else also releases ends up destroyed twice.
    /// </summary>
    public StairHeadButtedData(System.IntPtr psharedptr) { _sharedPtr = psharedptr; }
    /// <summary>
    /// Produces a separate handle through the native copy function and does not keep it. The caller
    /// owns the result and can release it with DestroySharedPtr.
    /// </summary>
    public System.IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr != System.IntPtr.Zero)
        return DialogConfiguration_makeCopyStairHeadButtedData(_sharedPtr);
      else
        return System.IntPtr.Zero;
    }

    /// <summary>
    /// IntPtr.Zero is treated as empty without a native call, and any other value is checked by the
    /// native function.
    /// </summary>
    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) { return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairHeadButtedData(psharedptr); }
    /// <summary>
    /// Zero is ignored, so passing the result of CreateNonOwnedSharedPtr for a zero-handle wrapper
    /// is harmless.
    /// </summary>
    public static void DestroySharedPtr(System.IntPtr psharedptr) { if (psharedptr != System.IntPtr.Zero) { DialogConfiguration_destroyStairHeadButtedData(psharedptr); } }
    /// <summary>
    /// Runs on the finalizer thread. Resetting the field to zero under the lock keeps a second run
    /// from destroying the same handle again.
    /// </summary>
    ~StairHeadButtedData()
    {
      lock (this)
      {
        if (_sharedPtr != System.IntPtr.Zero)
        {
          DialogConfiguration_destroyStairHeadButtedData(_sharedPtr);
          _sharedPtr = System.IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Returns the raw handle without copying it. The handle is destroyed when this wrapper is
    /// finalized, so the wrapper must stay reachable while the raw value is in use.
    /// </summary>
    public System.IntPtr SharedPtr { get { return _sharedPtr; } }

    /// <summary>
    /// Each property access is a separate native call with no zero-handle check, so reading any
    /// property in a loop crosses into native code every time.
    /// </summary>
    public bool EnterWidth
    {
      get { return DialogConfiguration_getEnterWidthStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setEnterWidthStairHeadButtedData(_sharedPtr, value); }
    }
    public double Width
    {
      get { return DialogConfiguration_getWidthStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setWidthStairHeadButtedData(_sharedPtr, value); }
    }
    public bool EnterHeight
    {
      get { return DialogConfiguration_getEnterHeightStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setEnterHeightStairHeadButtedData(_sharedPtr, value); }
    }
    public double Height
    {
      get { return DialogConfiguration_getHeightStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setHeightStairHeadButtedData(_sharedPtr, value); }
    }
    public bool EnterUndersideLandingLength
    {
      get { return DialogConfiguration_getEnterUndersideLandingLengthStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setEnterUndersideLandingLengthStairHeadButtedData(_sharedPtr, value); }
    }
    public double UndersideLandingLength
    {
      get { return DialogConfiguration_getUndersideLandingLengthStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setUndersideLandingLengthStairHeadButtedData(_sharedPtr, value); }
    }
    public bool EnsureSlabThicknessOnInnerEdge
    {
      get { return DialogConfiguration_getEnsureSlabThicknessOnInnerEdgeStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setEnsureSlabThicknessOnInnerEdgeStairHeadButtedData(_sharedPtr, value); }
    }
    public double AlternativeInnerTreadLength
    {
      get { return DialogConfiguration_getAlternativeInnerTreadLengthStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setAlternativeInnerTreadLengthStairHeadButtedData(_sharedPtr, value); }
    }
    public double Gap1_VerticalUpper
    {
      get { return DialogConfiguration_getGap1_VerticalUpperStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setGap1_VerticalUpperStairHeadButtedData(_sharedPtr, value); }
    }
    public double Gap_Left
    {
      get { return DialogConfiguration_getGap_LeftStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setGap_LeftStairHeadButtedData(_sharedPtr, value); }
    }
    public double Gap_Right
    {
      get { return DialogConfiguration_getGap_RightStairHeadButtedData(_sharedPtr); }
      set { DialogConfiguration_setGap_RightStairHeadButtedData(_sharedPtr, value); }
    }

    /// <summary>
    /// Every import binds to the same DLL by name. A missing DLL or missing export shows up only on
    /// first call, as DllNotFoundException or EntryPointNotFoundException. No signature passes
    /// strings, so the CharSet setting has no effect. Bool returns and arguments use the default
    /// interop marshaling, a 4-byte Win32 BOOL, which the native side must match.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern System.IntPtr DialogConfiguration_makeStairHeadButtedData();

    /// <summary>
    /// Used only by CreateNonOwnedSharedPtr; its result is given to the caller rather than wrapped.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern System.IntPtr DialogConfiguration_makeCopyStairHeadButtedData(System.IntPtr ptr);

    /// <summary>
    /// Used only by MakeClone, whose result is wrapped and later destroyed by that wrapper's
    /// finalizer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern System.IntPtr DialogConfiguration_makeCloneStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairHeadButtedData();

    /// <summary>
    /// Called only for non-zero handles, because IsEmptySharedPtr short-circuits on IntPtr.Zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool DialogConfiguration_isEmptySharedPtrStairHeadButtedData(System.IntPtr ptr);

    /// <summary>
    /// Shared by the finalizer and DestroySharedPtr; neither calls it with IntPtr.Zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_destroyStairHeadButtedData(System.IntPtr ptr);

    /// <summary>
    /// Each getter and setter pair below backs one property and receives the wrapper's handle
    /// unchanged, including zero.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool DialogConfiguration_getEnterWidthStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setEnterWidthStairHeadButtedData(System.IntPtr ptr, bool EnterWidth);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getWidthStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setWidthStairHeadButtedData(System.IntPtr ptr, double Width);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool DialogConfiguration_getEnterHeightStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setEnterHeightStairHeadButtedData(System.IntPtr ptr, bool EnterHeight);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getHeightStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setHeightStairHeadButtedData(System.IntPtr ptr, double Height);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool DialogConfiguration_getEnterUndersideLandingLengthStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setEnterUndersideLandingLengthStairHeadButtedData(System.IntPtr ptr, bool EnterUndersideLandingLength);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getUndersideLandingLengthStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setUndersideLandingLengthStairHeadButtedData(System.IntPtr ptr, double UndersideLandingLength);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool DialogConfiguration_getEnsureSlabThicknessOnInnerEdgeStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setEnsureSlabThicknessOnInnerEdgeStairHeadButtedData(System.IntPtr ptr, bool EnsureSlabThicknessOnInnerEdge);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getAlternativeInnerTreadLengthStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setAlternativeInnerTreadLengthStairHeadButtedData(System.IntPtr ptr, double AlternativeInnerTreadLength);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getGap1_VerticalUpperStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setGap1_VerticalUpperStairHeadButtedData(System.IntPtr ptr, double Gap1_VerticalUpper);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getGap_LeftStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setGap_LeftStairHeadButtedData(System.IntPtr ptr, double Gap_Left);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern double DialogConfiguration_getGap_RightStairHeadButtedData(System.IntPtr ptr);

    [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern void DialogConfiguration_setGap_RightStairHeadButtedData(System.IntPtr ptr, double Gap_Right);

    /// <summary>
    /// Protected, so derived classes can read or replace the handle. A replaced value is what the
    /// finalizer destroys, and the old value is not released by this class.
    /// </summary>
    protected System.IntPtr _sharedPtr;
  };
}
