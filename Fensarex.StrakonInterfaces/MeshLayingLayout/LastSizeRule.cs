/*
 * Wraps a native object behind an IntPtr handle and exposes three doubles, Pattern, Arrange and
 * MaxChangeLap, whose getters and setters each call dkse-x64.dll with that handle instead of
 * storing values in managed fields. A wrapper gets its handle in one of two ways: the
 * parameterless constructor creates it, or the IntPtr constructor adopts it. In both cases the
 * finalizer destroys it. CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr hand out handles
 * this wrapper does not track, so whoever receives them must release them, for instance with
 * DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable SYSLIB1054
namespace Fensarex.StrakonInterfaces.MeshLayingLayout
{
[Serializable]
public class LastSizeRule : IEquatable<LastSizeRule>, IHasSharedPtr, ICloneable
{
    protected System.IntPtr _sharedPtr;

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeLastSizeRule();

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeCopyLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeCloneLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeEmptySharedPtrLastSizeRule();

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern bool MeshLayingLayout_isEmptySharedPtrLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_destroyLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern double MeshLayingLayout_getPatternLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setPatternLastSizeRule(System.IntPtr ptr, double Pattern);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern double MeshLayingLayout_getArrangeLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setArrangeLastSizeRule(System.IntPtr ptr, double Arrange);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern double MeshLayingLayout_getMaxChangeLapLastSizeRule(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setMaxChangeLapLastSizeRule(System.IntPtr ptr, double MaxChangeLap);

    /// <summary>
    /// Compares the three values as read fresh from the native object, so wrappers around different
    /// handles are equal when all three match; double.Equals also treats NaN as equal to NaN,
    /// unlike ==.
    /// </summary>
    public bool Equals(LastSizeRule other)
    {
        if (!Pattern.Equals(other.Pattern)) {
            return false;
        }
        if (!Arrange.Equals(other.Arrange)) {
            return false;
        }
        if (!MaxChangeLap.Equals(other.MaxChangeLap)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns null for a wrapper without a handle; otherwise the new wrapper owns the handle from
    /// the native clone call and destroys it in its own finalizer.
    /// </summary>
    public LastSizeRule MakeClone()
    {
        if (_sharedPtr == System.IntPtr.Zero) {
            return null;
        }
        return new LastSizeRule(MeshLayingLayout_makeCloneLastSizeRule(_sharedPtr));
    }

    /// <summary>
    /// Hides the inherited MemberwiseClone inside this class and throws, because a field copy would
    /// share _sharedPtr and both finalizers would then destroy the same handle.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
        return MakeClone();
    }

    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return MeshLayingLayout_makeEmptySharedPtrLastSizeRule();
    }

    /// <summary>
    /// Creates the native object first, then looks up a public method named DefaultLastSizeRule on
    /// the runtime type, so a subclass can supply one to set starting values; it is invoked with no
    /// arguments.
    /// </summary>
    public LastSizeRule()
    {
        _sharedPtr = MeshLayingLayout_makeLastSizeRule();
        System.Reflection.MethodInfo DefaultMethodInfo = this.GetType().GetMethod("DefaultLastSizeRule");
        if (DefaultMethodInfo != null) {
            DefaultMethodInfo.Invoke(this, null);
        }
    }

    /// <summary>
    /// Adopts the given handle without copying it: this wrapper's finalizer will destroy it, so the
    /// caller must not destroy it too.
    /// </summary>
    public LastSizeRule(System.IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns a new handle from the native copy call that this wrapper never destroys, or zero
    /// when there is no handle; the caller must release it.
    /// </summary>
    public System.IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != System.IntPtr.Zero) {
            return MeshLayingLayout_makeCopyLastSizeRule(_sharedPtr);
        }
        return System.IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
    {
        if (psharedptr == System.IntPtr.Zero) {
            return true;
        }
        return MeshLayingLayout_isEmptySharedPtrLastSizeRule(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if (psharedptr != System.IntPtr.Zero) {
            MeshLayingLayout_destroyLastSizeRule(psharedptr);
        }
    }

    /// <summary>
    /// Destroys the owned handle and zeroes it under a lock on this instance, so a repeated pass
    /// finds zero and does nothing.
    /// </summary>
    ~LastSizeRule()
    {
        lock (this) {
            if (_sharedPtr != System.IntPtr.Zero) {
                MeshLayingLayout_destroyLastSizeRule(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
            }
        }
    }

    public System.IntPtr SharedPtr
    {
        get
        {
            return _sharedPtr;
        }
    }

    public double Pattern
    {
        get
        {
            return MeshLayingLayout_getPatternLastSizeRule(_sharedPtr);
        }
        set{
            MeshLayingLayout_setPatternLastSizeRule(_sharedPtr, value);
        }
    }

    public double Arrange
    {
        get
        {
            return MeshLayingLayout_getArrangeLastSizeRule(_sharedPtr);
        }
        set{
            MeshLayingLayout_setArrangeLastSizeRule(_sharedPtr, value);
        }
    }

    public double MaxChangeLap
    {
        get
        {
            return MeshLayingLayout_getMaxChangeLapLastSizeRule(_sharedPtr);
        }
        set{
            MeshLayingLayout_setMaxChangeLapLastSizeRule(_sharedPtr, value);
        }
    }

}
}
#pragma warning restore SYSLIB1054
