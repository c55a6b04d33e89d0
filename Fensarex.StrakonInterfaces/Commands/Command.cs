/*
 * Wraps a command object that lives in the native library dkse-x64.dll and is reached only through
 * the handle kept in _sharedPtr. Every property reads or writes the native object through an
 * exported function on each access, so nothing is cached on the managed side. The parameterless
 * constructor asks the library for a new object and may then run a DefaultCommand method found by
 * reflection. The IntPtr constructor adopts a handle the caller already holds. Strings cross the
 * boundary as ArrayFromC buffers converted by ArrayFromCSpecialization. Images comes back as a
 * ListWrapper whose edits go straight to the native container. The finalizer destroys the handle
 * the instance holds.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Commands {

[Serializable]
public partial class Command : IEquatable<Command>, IHasSharedPtr, ICloneable 
{
    #region delegates
    #endregion

    #region imports
    /// <summary>
    /// Every import except the make functions takes a native handle. String and list getters fill a
    /// caller-supplied ArrayFromC passed by ref, while setters receive one by value.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeCommand",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeCommand();

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeCopyCommand",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeCopyCommand(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeCloneCommand",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeCloneCommand(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_makeEmptySharedPtrCommand",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr Commands_makeEmptySharedPtrCommand();

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_isEmptySharedPtrCommand",
        CharSet = CharSet.Unicode)]
    private static extern bool Commands_isEmptySharedPtrCommand(IntPtr ptr);    

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_destroyCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_destroyCommand(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getNumberCommand",
        CharSet = CharSet.Unicode)]
    private static extern Int32 Commands_getNumberCommand(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setNumberCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setNumberCommand(IntPtr ptr, Int32 Number);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getIdCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_getIdCommand(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setIdCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setIdCommand(IntPtr ptr, ArrayFromC Id);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getNameCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_getNameCommand(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setNameCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setNameCommand(IntPtr ptr, ArrayFromC Name);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getGroupCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_getGroupCommand(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setGroupCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setGroupCommand(IntPtr ptr, ArrayFromC Group);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getPackagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern Int32 Commands_getPackagesCommand(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setPackagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setPackagesCommand(IntPtr ptr, Int32 Packages);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_resizeImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_resizeImagesCommand(IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_addImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_addImagesCommand(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_clearImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_clearImagesCommand(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_insertImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_insertImagesCommand(IntPtr ptr, int idx, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_removeImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern bool Commands_removeImagesCommand(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_removeAtImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_removeAtImagesCommand(IntPtr ptr, int idx);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_getImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_getImagesCommand(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "Commands_setImagesCommand",
        CharSet = CharSet.Unicode)]
    private static extern void Commands_setImagesCommand(IntPtr ptr, ArrayFromC Images);

    #endregion

    #region fields

/// <summary>
/// This is the one native handle owned by this instance. IntPtr.Zero means it holds none, and
/// MakeClone and CreateNonOwnedSharedPtr check for that before calling native code.
/// </summary>
protected IntPtr _sharedPtr = IntPtr.Zero;

    #endregion

    public Command() {
              // The native object is created first, so a default method invoked below can already
              // set properties on it.
              _sharedPtr = Commands_makeCommand();
              // GetType() looks at the runtime type, so a public DefaultCommand declared in
              // another part of this partial class or in a subclass is found. If there is none,
              // the library's own initial values stay.
              var defaultMethod = GetType().GetMethod("DefaultCommand");
              if (defaultMethod != null)
                  defaultMethod.Invoke(this, null);
       
    }


    /// <summary>
    /// The handle is stored without copying, and the finalizer will pass it to
    /// Commands_destroyCommand. Ownership therefore moves to this instance, and the caller must not
    /// destroy it separately.
    /// </summary>
    public Command(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Returns a new handle from Commands_makeCopyCommand that this instance neither stores nor
    /// destroys. Releasing it falls to whoever receives it, as the Images getter arranges by
    /// pairing it with Commands_destroyCommand. It returns IntPtr.Zero when this instance holds no
    /// handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != IntPtr.Zero)
        {
            return Commands_makeCopyCommand(_sharedPtr);
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// The returned handle is owned by the caller; nothing here keeps or frees it.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return Commands_makeEmptySharedPtrCommand();
    }


    public static bool IsEmptySharedPtr(IntPtr psharedptr) 
    {
        // The IntPtr.Zero test short-circuits, so the native check is only called on a non-null
        // pointer.
        return psharedptr == IntPtr.Zero || Commands_isEmptySharedPtrCommand(psharedptr);
    }
      
    /// <summary>
    /// A zero pointer is ignored. Any other value goes to Commands_destroyCommand, so passing a
    /// handle still owned by a live Command would free it under that instance.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr != IntPtr.Zero)
        {
            Commands_destroyCommand(psharedptr);
        }
    }

    ~Command()
    {
       // Resetting the field to IntPtr.Zero after the destroy call means any later pass through
       // this block finds nothing left to release.
       lock(this)
       {
         if (_sharedPtr != IntPtr.Zero) {
            Commands_destroyCommand(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
         }
       }
    }
    /// <summary>
    /// This is the raw handle, not a copy, so it is only valid while this instance is alive. The
    /// Images setter reads it from each element this way.
    /// </summary>
    public IntPtr SharedPtr { get { return _sharedPtr; } }


    /// <summary>
    /// Both accessors go straight to the native object, so a value set here is seen by any other
    /// wrapper sharing the same native data.
    /// </summary>
    public Int32 Number {

        get {
            return Commands_getNumberCommand(_sharedPtr);
        }

        set {
            Commands_setNumberCommand(_sharedPtr, value);
        }
    }


    public string Id { 
        get {
            // The empty buffer is passed by ref so the native getter can fill it. DataAsString
            // then turns it into a managed string.
            ArrayFromC interOp_Id = new ArrayFromC(0);
            Commands_getIdCommand(ref interOp_Id, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(interOp_Id, () => Id);
        }
        set {
            // The string is copied into a temporary buffer and passed to the native setter. The
            // buffer is disposed only after that call returns.
            var interOpValue = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref interOpValue, value);
            Commands_setIdCommand(_sharedPtr, interOpValue);
            interOpValue.Dispose();
        }
    }


    public string Name { 
        get {
            // This follows the same fill-and-convert round trip as Id.
            ArrayFromC interOp_Name = new ArrayFromC(0);
            Commands_getNameCommand(ref interOp_Name, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(interOp_Name, () => Name);
        }
        set {
            // As with Id, the temporary buffer lives only for the duration of the native set call.
            var interOpValue = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref interOpValue, value);
            Commands_setNameCommand(_sharedPtr, interOpValue);
            interOpValue.Dispose();
        }
    }


    public string Group { 
        get {
            // This follows the same fill-and-convert round trip as Id.
            ArrayFromC interOp_Group = new ArrayFromC(0);
            Commands_getGroupCommand(ref interOp_Group, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(interOp_Group, () => Group);
        }
        set {
            // As with Id, the temporary buffer lives only for the duration of the native set call.
            var interOpValue = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref interOpValue, value);
            Commands_setGroupCommand(_sharedPtr, interOpValue);
            interOpValue.Dispose();
        }
    }


    /// <summary>
    /// The value is passed through unchanged as an Int32, and no range check happens on the managed
    /// side.
    /// </summary>
    public Int32 Packages {

        get {
            return Commands_getPackagesCommand(_sharedPtr);
        }

        set {
            Commands_setPackagesCommand(_sharedPtr, value);
        }
    }

    /// <summary>
    /// newSize goes to the native container unchecked.
    /// </summary>
    public void ResizeImages(int newSize) {
        Commands_resizeImagesCommand(_sharedPtr, newSize);
    }

    public ListWrapper<ImageInfo > Images {
        get {
            // Each get builds a new ListWrapper from a fresh native snapshot, so two reads give
            // two separate wrapper objects.
            ArrayFromC interOp_Images = new ArrayFromC(0);
            Commands_getImagesCommand(ref interOp_Images, _sharedPtr);
            // The wrapper gets its own copy handle of this Command plus Commands_destroyCommand,
            // so it keeps the parent alive and later releases that copy itself. Its add, clear,
            // insert, remove and removeAt callbacks change the native list directly. Each native
            // element pointer is wrapped in a new ImageInfo.
            ListWrapper<ImageInfo > retVal = ArrayFromCSpecialization.DataAsListStructPtr(interOp_Images,
                (IntPtr intptr) => { return new ImageInfo (intptr); },
                CreateNonOwnedSharedPtr(),
                Commands_destroyCommand, // destroy parent, maintain ownership of container 
                Commands_addImagesCommand,
                Commands_clearImagesCommand,
                Commands_insertImagesCommand,
                Commands_removeImagesCommand,
                Commands_removeAtImagesCommand
            );
            return retVal;
        }
        set {
            var interOpValue = new ArrayFromC(0);
            // Each element's own SharedPtr is packed into the buffer, the native list is replaced
            // with it, and the buffer is disposed after the call.
            ArrayFromCSpecialization.ReadFromListStructPtr<ImageInfo >(ref interOpValue, value, (ImageInfo structPtr) => { return structPtr.SharedPtr; });
             Commands_setImagesCommand(_sharedPtr, interOpValue);
            interOpValue.Dispose();
        }
    }

    #region IEquatable implementation
    /// <summary>
    /// Fields are compared in order and the method returns at the first mismatch, with each read
    /// being a native call. other must not be null, because the first line dereferences it.
    /// </summary>
    public bool Equals(Command other)
    {
        if (!Number.Equals(other.Number)) return false;
        if (!Id.Equals(other.Id)) return false;
        if (!Name.Equals(other.Name)) return false;
        if (!Group.Equals(other.Group)) return false;
        if (!Packages.Equals(other.Packages)) return false;
        if (!Images.Equals(other.Images)) return false;
        return true;
    }
    #endregion
    #region ICloneable implementation
    /// <summary>
    /// Returns null when no handle is held. Otherwise the new Command owns a handle made by
    /// Commands_makeCloneCommand, which differs from the Commands_makeCopyCommand call used by
    /// CreateNonOwnedSharedPtr.
    /// </summary>
    public Command MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero) {
            return null;
        }
        return new Command(Commands_makeCloneCommand(_sharedPtr));
    }

    /// <summary>
    /// Hides object.MemberwiseClone inside this class, so a call here throws instead of copying
    /// _sharedPtr into a second owner.
    /// </summary>
    private new object MemberwiseClone() {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// This is the ICloneable entry point; it returns MakeClone's result, which is null when no
    /// handle is held.
    /// </summary>
    public object Clone()
    {
        return MakeClone();
    }
    #endregion
}
}
