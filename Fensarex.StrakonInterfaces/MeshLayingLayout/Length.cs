/*
 * Wraps a native object holding a single double, Value, which is read and written through
 * dkse-x64.dll using the IntPtr handle this wrapper owns. Layout exposes lists of these through
 * StartLengthRows, wrapping each native element handle in its own Length. As with the other
 * wrappers, the constructor creates or adopts a handle and the finalizer destroys it.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable SYSLIB1054
namespace Fensarex.StrakonInterfaces.MeshLayingLayout
{
[Serializable]
public class Length : IEquatable<Length>, IHasSharedPtr, ICloneable
{
    protected System.IntPtr _sharedPtr;

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeLength();

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeCopyLength(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeCloneLength(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeEmptySharedPtrLength();

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern bool MeshLayingLayout_isEmptySharedPtrLength(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_destroyLength(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern double MeshLayingLayout_getValueLength(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setValueLength(System.IntPtr ptr, double Value);

    /// <summary>
    /// Equal when Value matches via double.Equals, which also treats two NaN values as equal; the
    /// handles themselves are not compared.
    /// </summary>
    public bool Equals(Length other)
    {
        if (!Value.Equals(other.Value)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Null without a handle; otherwise a new wrapper owning the handle from the native clone call.
    /// </summary>
    public Length MakeClone()
    {
        if (_sharedPtr == System.IntPtr.Zero) {
            return null;
        }
        return new Length(MeshLayingLayout_makeCloneLength(_sharedPtr));
    }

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
        return MeshLayingLayout_makeEmptySharedPtrLength();
    }

    /// <summary>
    /// After creating the native object, a public parameterless DefaultLength method on the runtime
    /// type is invoked if one exists, so a subclass can set a starting Value.
    /// </summary>
    public Length()
    {
        _sharedPtr = MeshLayingLayout_makeLength();
        System.Reflection.MethodInfo DefaultMethodInfo = this.GetType().GetMethod("DefaultLength");
        if (DefaultMethodInfo != null) {
            DefaultMethodInfo.Invoke(this, null);
        }
    }

    /// <summary>
    /// Adopts the handle as given, as Layout's StartLengthRows getter does for each element; the
    /// finalizer here destroys it.
    /// </summary>
    public Length(System.IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns an extra handle from the native copy call, or zero when there is none; this wrapper
    /// does not track it, so release it with DestroySharedPtr.
    /// </summary>
    public System.IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != System.IntPtr.Zero) {
            return MeshLayingLayout_makeCopyLength(_sharedPtr);
        }
        return System.IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
    {
        if (psharedptr == System.IntPtr.Zero) {
            return true;
        }
        return MeshLayingLayout_isEmptySharedPtrLength(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if (psharedptr != System.IntPtr.Zero) {
            MeshLayingLayout_destroyLength(psharedptr);
        }
    }

    /// <summary>
    /// Destroys and zeroes the handle under a lock, so it is released only once.
    /// </summary>
    ~Length()
    {
        lock (this) {
            if (_sharedPtr != System.IntPtr.Zero) {
                MeshLayingLayout_destroyLength(_sharedPtr);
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

    public double Value
    {
        get
        {
            return MeshLayingLayout_getValueLength(_sharedPtr);
        }
        set{
            MeshLayingLayout_setValueLength(_sharedPtr, value);
        }
    }

}
}
#pragma warning restore SYSLIB1054
