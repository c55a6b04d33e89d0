/*
 * Wraps a native image record, holding an ImageId number and a ShortName string, behind the handle
 * in _sharedPtr. It uses the same lifecycle as the other wrappers: it is created natively or
 * adopted from a handle, optionally initialised by a reflected DefaultImageInfo method, and
 * destroyed in the finalizer. Command.Images creates these from raw element pointers, and its
 * setter reads SharedPtr back from each one.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Commands {

[Serializable]
public partial class ImageInfo : IEquatable<ImageInfo>, IHasSharedPtr, ICloneable 
{
    #region delegates
    #endregion

    #region imports
    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeImageInfo();

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeCopyImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeCopyImageInfo(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeCloneImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeCloneImageInfo(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeEmptySharedPtrImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeEmptySharedPtrImageInfo();

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_isEmptySharedPtrImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern bool Commands_isEmptySharedPtrImageInfo(IntPtr ptr);    

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_destroyImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_destroyImageInfo(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getImageIdImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern Int32 Commands_getImageIdImageInfo(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setImageIdImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setImageIdImageInfo(IntPtr ptr, Int32 ImageId);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getShortNameImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_getShortNameImageInfo(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setShortNameImageInfo",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setShortNameImageInfo(IntPtr ptr, ArrayFromC ShortName);

    #endregion

    #region fields

/// <summary>
/// This is the native handle owned by this instance, with IntPtr.Zero meaning none.
/// </summary>
protected IntPtr _sharedPtr = IntPtr.Zero;

    #endregion

    public ImageInfo() {
              _sharedPtr = Commands_makeImageInfo();
              // A public DefaultImageInfo on the runtime type is invoked once the native object
              // exists. If there is none, native defaults remain.
              var defaultMethod = GetType().GetMethod("DefaultImageInfo");
              if (defaultMethod != null)
                  defaultMethod.Invoke(this, null);
       
    }


    /// <summary>
    /// The adopted handle is destroyed in this instance's finalizer, so the caller hands over
    /// ownership.
    /// </summary>
    public ImageInfo(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Returns a new handle from the copy import that the caller must release, or IntPtr.Zero when
    /// none is held.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != IntPtr.Zero)
        {
            return Commands_makeCopyImageInfo(_sharedPtr);
        }
        return IntPtr.Zero;
    }

    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return Commands_makeEmptySharedPtrImageInfo();
    }


    public static bool IsEmptySharedPtr(IntPtr psharedptr) 
    {
        // The zero test comes first, so the native check never receives a null pointer.
        return psharedptr == IntPtr.Zero || Commands_isEmptySharedPtrImageInfo(psharedptr);
    }
      
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr != IntPtr.Zero)
        {
            Commands_destroyImageInfo(psharedptr);
        }
    }

    ~ImageInfo()
    {
       // After destroying the handle, the field is zeroed so a repeated pass has nothing left to
       // free.
       lock(this)
       {
         if (_sharedPtr != IntPtr.Zero) {
            Commands_destroyImageInfo(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
         }
       }
    }
    public IntPtr SharedPtr { get { return _sharedPtr; } }


    /// <summary>
    /// Reads and writes go to the native record on each access, with no managed cache.
    /// </summary>
    public Int32 ImageId {

        get {
            return Commands_getImageIdImageInfo(_sharedPtr);
        }

        set {
            Commands_setImageIdImageInfo(_sharedPtr, value);
        }
    }


    public string ShortName { 
        get {
            // The native getter fills the ref buffer, which is then converted to a managed string.
            ArrayFromC interOp_ShortName = new ArrayFromC(0);
            Commands_getShortNameImageInfo(ref interOp_ShortName, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(interOp_ShortName, () => ShortName);
        }
        set {
            // The temporary buffer is disposed after the native set call returns.
            var interOpValue = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref interOpValue, value);
            Commands_setShortNameImageInfo(_sharedPtr, interOpValue);
            interOpValue.Dispose();
        }
    }

    #region IEquatable implementation
    /// <summary>
    /// ImageId is checked first and ShortName is read only if it matches. other must be non-null.
    /// </summary>
    public bool Equals(ImageInfo other)
    {
        if (!ImageId.Equals(other.ImageId)) return false;
        if (!ShortName.Equals(other.ShortName)) return false;
        return true;
    }
    #endregion
    #region ICloneable implementation
    /// <summary>
    /// Returns null when no handle is held; otherwise the clone owns a handle from the native clone
    /// import.
    /// </summary>
    public ImageInfo MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero) {
            return null;
        }
        return new ImageInfo(Commands_makeCloneImageInfo(_sharedPtr));
    }

    /// <summary>
    /// This makes an in-class memberwise copy throw, so two instances never share one owned handle.
    /// </summary>
    private new object MemberwiseClone() {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
        return MakeClone();
    }
    #endregion
}
}
