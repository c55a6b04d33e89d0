/*
 * Wraps a native mesh main-direction record held in dkse-x64.dll behind a single handle,
 * `_sharedPtr`, so that .NET code can read and write its twelve values as properties. Every
 * property access, comparison and clone calls into the native library through that handle, and no
 * value is cached on the managed side. A wrapper owns the handle it holds and releases it from its
 * finalizer. The static helpers and `CreateNonOwnedSharedPtr` hand out raw handles that no wrapper
 * owns, so whoever receives one must wrap it or pass it to `DestroySharedPtr`.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.MeshAdmin
{
[Serializable]
public class MainDirectionSpecification : IEquatable<MainDirectionSpecification>, IHasSharedPtr, ICloneable
{
    #region Equals
    /// <summary>
    /// Compares the twelve wrapped values one by one and stops at the first that differs, so a full
    /// match costs twenty-four native getter calls. Doubles use double.Equals, which is an exact
    /// match with no tolerance and treats NaN as equal to NaN. For example, 10.0 and 10.0000001
    /// make the whole result false.
    /// </summary>
    public bool Equals(MainDirectionSpecification other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (!this.DiameterFrame.Equals(other.DiameterFrame)) return false;
        if (!this.DiameterInside.Equals(other.DiameterInside)) return false;
        if (!this.KindOfDiameterFrame.Equals(other.KindOfDiameterFrame)) return false;
        if (!this.KindOfDiameterInside.Equals(other.KindOfDiameterInside)) return false;
        if (!this.WireSpacing.Equals(other.WireSpacing)) return false;
        if (!this.OverhangFirstBar.Equals(other.OverhangFirstBar)) return false;
        if (!this.OverhangLastBar.Equals(other.OverhangLastBar)) return false;
        if (!this.NumberOfFrameBarsLeft.Equals(other.NumberOfFrameBarsLeft)) return false;
        if (!this.NumberOfFrameBarsRight.Equals(other.NumberOfFrameBarsRight)) return false;
        if (!this.BeginShortBars.Equals(other.BeginShortBars)) return false;
        if (!this.LengthShortBars.Equals(other.LengthShortBars)) return false;
        if (!this.ConstructionWireSpacing.Equals(other.ConstructionWireSpacing)) return false;
        return true;
    }
    #endregion
    #region Clone
    /// <summary>
    /// A zero handle gives null rather than an exception. Otherwise the handle returned by the
    /// native clone call is wrapped in a new instance, whose finalizer will later destroy it
    /// independently of this one.
    /// </summary>
    public MainDirectionSpecification MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero) return null;
        return new MainDirectionSpecification(MeshAdmin_makeCloneMainDirectionSpecification(_sharedPtr)); 
    }
    /// <summary>
    /// Inside this class, calls to MemberwiseClone bind to this private method rather than the
    /// inherited one, so they throw. A field copy would give two wrappers the same `_sharedPtr`,
    /// and both finalizers would then destroy the same handle.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    /// <summary>
    /// Satisfies ICloneable by delegating to MakeClone, so it can return null when this wrapper
    /// holds no handle.
    /// </summary>
    public object Clone()
    {
      return this.MakeClone();
    }
    #endregion

    #region PInvokes for this class
    /// <summary>
    /// All entry points live in dkse-x64.dll, and none of them takes or returns a string, so the
    /// Unicode CharSet has no effect here. Each accessor is named for the property it serves.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_makeMainDirectionSpecification")]
    private static extern System.IntPtr MeshAdmin_makeMainDirectionSpecification();
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_makeCopyMainDirectionSpecification")]
    private static extern System.IntPtr MeshAdmin_makeCopyMainDirectionSpecification(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_makeCloneMainDirectionSpecification")]
    private static extern System.IntPtr MeshAdmin_makeCloneMainDirectionSpecification(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_makeEmptySharedPtrMainDirectionSpecification")]
    private static extern System.IntPtr MeshAdmin_makeEmptySharedPtrMainDirectionSpecification();
    /// <summary>
    /// With the default marshalling, the bool return is read as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_isEmptySharedPtrMainDirectionSpecification")]
    private static extern bool MeshAdmin_isEmptySharedPtrMainDirectionSpecification(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_destroyMainDirectionSpecification")]
    private static extern void MeshAdmin_destroyMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getDiameterFrameMainDirectionSpecification")]
    private static extern double MeshAdmin_getDiameterFrameMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setDiameterFrameMainDirectionSpecification")]
    private static extern void   MeshAdmin_setDiameterFrameMainDirectionSpecification(System.IntPtr ptr, double DiameterFrame);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getDiameterInsideMainDirectionSpecification")]
    private static extern double MeshAdmin_getDiameterInsideMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setDiameterInsideMainDirectionSpecification")]
    private static extern void   MeshAdmin_setDiameterInsideMainDirectionSpecification(System.IntPtr ptr, double DiameterInside);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getKindOfDiameterFrameMainDirectionSpecification")]
    private static extern int    MeshAdmin_getKindOfDiameterFrameMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setKindOfDiameterFrameMainDirectionSpecification")]
    private static extern void   MeshAdmin_setKindOfDiameterFrameMainDirectionSpecification(System.IntPtr ptr, int KindOfDiameterFrame);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getKindOfDiameterInsideMainDirectionSpecification")]
    private static extern int    MeshAdmin_getKindOfDiameterInsideMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setKindOfDiameterInsideMainDirectionSpecification")]
    private static extern void   MeshAdmin_setKindOfDiameterInsideMainDirectionSpecification(System.IntPtr ptr, int KindOfDiameterInside);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getWireSpacingMainDirectionSpecification")]
    private static extern double MeshAdmin_getWireSpacingMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setWireSpacingMainDirectionSpecification")]
    private static extern void   MeshAdmin_setWireSpacingMainDirectionSpecification(System.IntPtr ptr, double WireSpacing);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getOverhangFirstBarMainDirectionSpecification")]
    private static extern double MeshAdmin_getOverhangFirstBarMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setOverhangFirstBarMainDirectionSpecification")]
    private static extern void   MeshAdmin_setOverhangFirstBarMainDirectionSpecification(System.IntPtr ptr, double OverhangFirstBar);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getOverhangLastBarMainDirectionSpecification")]
    private static extern double MeshAdmin_getOverhangLastBarMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setOverhangLastBarMainDirectionSpecification")]
    private static extern void   MeshAdmin_setOverhangLastBarMainDirectionSpecification(System.IntPtr ptr, double OverhangLastBar);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getNumberOfFrameBarsLeftMainDirectionSpecification")]
    private static extern int    MeshAdmin_getNumberOfFrameBarsLeftMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setNumberOfFrameBarsLeftMainDirectionSpecification")]
    private static extern void   MeshAdmin_setNumberOfFrameBarsLeftMainDirectionSpecification(System.IntPtr ptr, int NumberOfFrameBarsLeft);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getNumberOfFrameBarsRightMainDirectionSpecification")]
    private static extern int    MeshAdmin_getNumberOfFrameBarsRightMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setNumberOfFrameBarsRightMainDirectionSpecification")]
    private static extern void   MeshAdmin_setNumberOfFrameBarsRightMainDirectionSpecification(System.IntPtr ptr, int NumberOfFrameBarsRight);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getBeginShortBarsMainDirectionSpecification")]
    private static extern double MeshAdmin_getBeginShortBarsMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setBeginShortBarsMainDirectionSpecification")]
    private static extern void   MeshAdmin_setBeginShortBarsMainDirectionSpecification(System.IntPtr ptr, double BeginShortBars);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getLengthShortBarsMainDirectionSpecification")]
    private static extern double MeshAdmin_getLengthShortBarsMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setLengthShortBarsMainDirectionSpecification")]
    private static extern void   MeshAdmin_setLengthShortBarsMainDirectionSpecification(System.IntPtr ptr, double LengthShortBars);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_getConstructionWireSpacingMainDirectionSpecification")]
    private static extern double MeshAdmin_getConstructionWireSpacingMainDirectionSpecification(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshAdmin_setConstructionWireSpacingMainDirectionSpecification")]
    private static extern void   MeshAdmin_setConstructionWireSpacingMainDirectionSpecification(System.IntPtr ptr, double ConstructionWireSpacing);

    #endregion

    #region  SharedPtr
    /// <summary>
    /// A zero value means this wrapper holds no native object. A nonzero value is destroyed exactly
    /// once, by the finalizer, which then resets it to zero.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// The returned handle is not stored in any wrapper, so no finalizer will release it. The
    /// caller must either hand it to the IntPtr constructor or pass it to DestroySharedPtr.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
      return MeshAdmin_makeEmptySharedPtrMainDirectionSpecification();
    }

    /// <summary>
    /// Creates a fresh native object first, so that the hook found below can already use the
    /// properties. The lookup uses GetType(), so a derived class can supply the hook.
    /// GetMethod(string) finds only public methods; it throws AmbiguousMatchException if the name
    /// is overloaded. Invoke with null arguments throws if the method takes parameters.
    /// </summary>
    public MainDirectionSpecification()
    {
      _sharedPtr = MeshAdmin_makeMainDirectionSpecification();
      System.Reflection.MethodInfo theDefaultConstructor = this.GetType().GetMethod("DefaultMainDirectionSpecification");
      if (theDefaultConstructor != null) { theDefaultConstructor.Invoke(this, null); }
    }

    /// <summary>
    /// Takes ownership of the given handle, which this wrapper's finalizer will destroy. The same
    /// handle must therefore not be given to a second wrapper or to DestroySharedPtr as well.
    /// </summary>
    public MainDirectionSpecification(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns a second handle from the native copy call that this wrapper does not track, so the
    /// caller must release it. A wrapper without a handle yields zero and makes no native call.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr == IntPtr.Zero)
      {
        return IntPtr.Zero;
      }
      else
      {
        return MeshAdmin_makeCopyMainDirectionSpecification(_sharedPtr);
      }
    }

    /// <summary>
    /// Zero counts as empty without calling into the library. Any other handle is checked by the
    /// native side.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero) return true;
      return MeshAdmin_isEmptySharedPtrMainDirectionSpecification(psharedptr);
    }

    /// <summary>
    /// Zero is ignored, so passing the result of CreateNonOwnedSharedPtr on a handle-less wrapper
    /// is harmless.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero) return;
      MeshAdmin_destroyMainDirectionSpecification(psharedptr);
    }

    /// <summary>
    /// The class has no Dispose, so the native object lives until garbage collection finalizes the
    /// wrapper. Zeroing the field after destroying it keeps a second pass from calling destroy
    /// twice on the same handle.
    /// </summary>
    ~MainDirectionSpecification()
    {
      lock (this)
      {
        if(_sharedPtr!=System.IntPtr.Zero)
        {
          MeshAdmin_destroyMainDirectionSpecification(_sharedPtr);
          _sharedPtr = System.IntPtr.Zero;
        }
      }
    }
    /// <summary>
    /// Exposes the raw handle without transferring ownership. It is destroyed when this wrapper is
    /// finalized, so callers needing a handle of their own should use CreateNonOwnedSharedPtr.
    /// </summary>
    public System.IntPtr SharedPtr
    {
      get { return _sharedPtr; }
    }
    #endregion  // SharedPtr

    #region Wrapped Members

    /// <summary>
    /// Each property below is a direct pass-through to its native getter and setter on
    /// `_sharedPtr`. A set is visible to every later get, and any range checking happens only on
    /// the native side.
    /// </summary>
    public double DiameterFrame
    {
        get { return MeshAdmin_getDiameterFrameMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setDiameterFrameMainDirectionSpecification(_sharedPtr, value);  }
    }
    public double DiameterInside
    {
        get { return MeshAdmin_getDiameterInsideMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setDiameterInsideMainDirectionSpecification(_sharedPtr, value);  }
    }
    /// <summary>
    /// The two Kind values are plain ints passed through unchanged. The managed side defines no
    /// named set of valid values for them.
    /// </summary>
    public int KindOfDiameterFrame
    {
        get { return MeshAdmin_getKindOfDiameterFrameMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setKindOfDiameterFrameMainDirectionSpecification(_sharedPtr, value);  }
    }
    public int KindOfDiameterInside
    {
        get { return MeshAdmin_getKindOfDiameterInsideMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setKindOfDiameterInsideMainDirectionSpecification(_sharedPtr, value);  }
    }
    public double WireSpacing
    {
        get { return MeshAdmin_getWireSpacingMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setWireSpacingMainDirectionSpecification(_sharedPtr, value);  }
    }
    public double OverhangFirstBar
    {
        get { return MeshAdmin_getOverhangFirstBarMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setOverhangFirstBarMainDirectionSpecification(_sharedPtr, value);  }
    }
    public double OverhangLastBar
    {
        get { return MeshAdmin_getOverhangLastBarMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setOverhangLastBarMainDirectionSpecification(_sharedPtr, value);  }
    }
    /// <summary>
    /// The counts of frame bars on each side are also passed through as plain ints. No check for
    /// negative values is made here.
    /// </summary>
    public int NumberOfFrameBarsLeft
    {
        get { return MeshAdmin_getNumberOfFrameBarsLeftMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setNumberOfFrameBarsLeftMainDirectionSpecification(_sharedPtr, value);  }
    }
    public int NumberOfFrameBarsRight
    {
        get { return MeshAdmin_getNumberOfFrameBarsRightMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setNumberOfFrameBarsRightMainDirectionSpecification(_sharedPtr, value);  }
    }
    /// <summary>
    /// BeginShortBars and LengthShortBars are independent doubles here. No relation between them is
    /// enforced on the managed side.
    /// </summary>
    public double BeginShortBars
    {
        get { return MeshAdmin_getBeginShortBarsMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setBeginShortBarsMainDirectionSpecification(_sharedPtr, value);  }
    }
    public double LengthShortBars
    {
        get { return MeshAdmin_getLengthShortBarsMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setLengthShortBarsMainDirectionSpecification(_sharedPtr, value);  }
    }
    /// <summary>
    /// Kept separate from WireSpacing, and Equals compares the two values individually.
    /// </summary>
    public double ConstructionWireSpacing
    {
        get { return MeshAdmin_getConstructionWireSpacingMainDirectionSpecification(_sharedPtr); }
        set { MeshAdmin_setConstructionWireSpacingMainDirectionSpecification(_sharedPtr, value);  }
    }

    #endregion

}//class MainDirectionSpecification
}// namespace
