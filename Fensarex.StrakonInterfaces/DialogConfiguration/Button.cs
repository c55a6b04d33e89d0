/*
 * Wraps a button record from a dialog configuration that lives in a native library, reached only
 * through the pointer handle in _sharedPtr. Every property reads or writes the native object
 * through a matching P/Invoke getter and setter, so no button values are kept in C# fields.
 * Strings cross the boundary in ArrayFromC buffers, while numbers and booleans are passed
 * directly. The default constructor creates a native object, the IntPtr constructor adopts an
 * existing handle, and the finalizer destroys whatever handle is still held. MakeClone and Clone
 * produce a Button around a native clone, while CreateNonOwnedSharedPtr hands out a separate
 * handle that the caller must release with DestroySharedPtr.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Each instance owns the single handle in _sharedPtr, and the handle is released in the
    /// finalizer, so release timing follows garbage collection.
    /// </summary>
    [Serializable]
    public class Button : IEquatable<Button>, IHasSharedPtr, ICloneable
    {
    /// <summary>
    /// Native handle; IntPtr.Zero means no object, which MakeClone, CreateNonOwnedSharedPtr and the
    /// finalizer check, while the property accessors pass it to the native calls unchecked.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// All imports target the same native library with the Unicode character set and follow the
    /// naming pattern DialogConfiguration_ verb, member, then Button.
    /// </summary>
    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeButton();

    /// <summary>
    /// Used only by CreateNonOwnedSharedPtr, which returns its result as a raw handle that no
    /// Button owns.
    /// </summary>
    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCopyButton(IntPtr ptr);

    /// <summary>
    /// Used only by MakeClone, whose result is adopted by a new Button.
    /// </summary>
    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCloneButton(IntPtr ptr);

    /// <summary>
    /// Used only by CreateNonOwnedEmptySharedPtr.
    /// </summary>
    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeEmptySharedPtrButton();

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DialogConfiguration_isEmptySharedPtrButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_destroyButton(IntPtr ptr);

    /// <summary>
    /// String getters fill a caller-supplied ArrayFromC passed by reference instead of returning a
    /// value.
    /// </summary>
    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInvisibleWhenButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInvisibleWhenButton(IntPtr ptr, ArrayFromC InvisibleWhen);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getReadOnlyWhenButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setReadOnlyWhenButton(IntPtr ptr, ArrayFromC ReadOnlyWhen);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getMaskNameButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setMaskNameButton(IntPtr ptr, ArrayFromC MaskName);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getMaskButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setMaskButton(IntPtr ptr, int Mask);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DialogConfiguration_getRowButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setRowButton(IntPtr ptr, double Row);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DialogConfiguration_getColumnButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setColumnButton(IntPtr ptr, double Column);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getTextOrIconButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setTextOrIconButton(IntPtr ptr, ArrayFromC TextOrIcon);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getKeyCodeButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setKeyCodeButton(IntPtr ptr, int KeyCode);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInitVariableButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInitVariableButton(IntPtr ptr, ArrayFromC InitVariable);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInitValueButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInitValueButton(IntPtr ptr, ArrayFromC InitValue);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getGroupNumberButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setGroupNumberButton(IntPtr ptr, int GroupNumber);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getTypeButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setTypeButton(IntPtr ptr, int Type);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getListNumberButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setListNumberButton(IntPtr ptr, int ListNumber);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getListTypeButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setListTypeButton(IntPtr ptr, int ListType);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getMaskHeaderButton(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setMaskHeaderButton(IntPtr ptr, ArrayFromC MaskHeader);

    /// <summary>
    /// A bool return without a MarshalAs attribute is marshalled as a 4-byte Win32 BOOL, where any
    /// nonzero value reads as true.
    /// </summary>
    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DialogConfiguration_getOkEnabledButton(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setOkEnabledButton(IntPtr ptr, bool OkEnabled);


    /// <summary>
    /// Compares the values read through the native getters, not the handles, so two Buttons with
    /// different handles but equal fields are equal; each check makes two native calls. other must
    /// not be null, because the first comparison already reads from it. Row and Column use
    /// double.Equals, so NaN equals NaN there.
    /// </summary>
    public bool Equals(Button other)
    {
        // Compare each member field; return false as soon as one differs.
        if (!InvisibleWhen.Equals(other.InvisibleWhen)) return false;
        if (!ReadOnlyWhen.Equals(other.ReadOnlyWhen)) return false;
        if (!MaskName.Equals(other.MaskName)) return false;
        if (!Mask.Equals(other.Mask)) return false;
        if (!Row.Equals(other.Row)) return false;
        if (!Column.Equals(other.Column)) return false;
        if (!TextOrIcon.Equals(other.TextOrIcon)) return false;
        if (!KeyCode.Equals(other.KeyCode)) return false;
        if (!InitVariable.Equals(other.InitVariable)) return false;
        if (!InitValue.Equals(other.InitValue)) return false;
        if (!GroupNumber.Equals(other.GroupNumber)) return false;
        if (!Type.Equals(other.Type)) return false;
        if (!ListNumber.Equals(other.ListNumber)) return false;
        if (!ListType.Equals(other.ListType)) return false;
        if (!MaskHeader.Equals(other.MaskHeader)) return false;
        if (!OkEnabled.Equals(other.OkEnabled)) return false;
        return true;
    }

    /// <summary>
    /// Returns null when there is no handle. Otherwise it wraps the native clone through the IntPtr
    /// constructor, which skips creating a native object and skips DefaultButton.
    /// </summary>
    public Button MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero)
        {
            return null;
        }
        else
        {
            return new Button(DialogConfiguration_makeCloneButton(_sharedPtr));
        }
    }

    // Prevent standard memberwise clone which leaves _sharedPtr as dangling reference to memory
    // which actually belongs to a different object
    private new object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    // Need to declare (though might not implement) ICloneable interface to enable
    // interoperability between mpl and C#; then the copy constructor can initialize
    // a new object without worrying that the member fields had already been created /
    // initialized
    public object Clone()
    {
        // Returns MakeClone's result typed as object, so it is null when this Button holds no
        // handle.
        return this.MakeClone();
    }

    /// <summary>
    /// The returned handle belongs to no Button; the caller must pass it to DestroySharedPtr when
    /// done.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return DialogConfiguration_makeEmptySharedPtrButton();
    }

    /// <summary>
    /// Creates a fresh native object, then uses reflection to look for a method named DefaultButton
    /// on the runtime type, so a derived class can supply one.
    /// </summary>
    public Button()
    {
        _sharedPtr = DialogConfiguration_makeButton();
        
        // if a type defines this function, it will be executed after construction
        var defaultInitFunc = GetType().GetMethod("DefaultButton");
        if (defaultInitFunc != null)
            defaultInitFunc.Invoke(this, null);
    }

    /// <summary>
    /// Adopts the handle as is, without copying it: this Button's finalizer will destroy it, so no
    /// other owner may destroy it or wrap it again. Zero is accepted and is then passed unchecked
    /// to every property call.
    /// </summary>
    public Button(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns a new handle from the native copy call, which the caller owns and must release with
    /// DestroySharedPtr; returns IntPtr.Zero when this Button holds none.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != IntPtr.Zero)
            return DialogConfiguration_makeCopyButton(_sharedPtr);
        return IntPtr.Zero;
    }

    /// <summary>
    /// Zero counts as empty without a native call; any other value is checked by the library.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr == IntPtr.Zero) return true;
        return DialogConfiguration_isEmptySharedPtrButton(psharedptr);
    }

    /// <summary>
    /// A zero handle is ignored, so passing the result of a failed CreateNonOwnedSharedPtr is
    /// harmless.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr != IntPtr.Zero)
            DialogConfiguration_destroyButton(psharedptr);
    }

    /// <summary>
    /// Locks the instance and zeroes the field after destroying it, so the native destroy runs at
    /// most once for this instance.
    /// </summary>
    ~Button()
    {
        lock (this)
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                DialogConfiguration_destroyButton(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Exposes the handle without giving up ownership; it stays valid only while this Button has
    /// not been finalized.
    /// </summary>
    public IntPtr SharedPtr
    {
        get
        {
            return _sharedPtr;
        }
    }

    /// <summary>
    /// String property pattern: the getter starts from an empty ArrayFromC built with 0, lets the
    /// native getter fill it, and converts it with DataAsString, passing a lambda that refers back
    /// to this property.
    /// </summary>
    public String InvisibleWhen
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getInvisibleWhenButton(ref val, _sharedPtr);
            return val.DataAsString(() => InvisibleWhen);
        }
        // The setter copies value into the buffer with ReadFrom, passes it to the native setter,
        // and disposes it only after that call has returned.
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setInvisibleWhenButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    /// <summary>
    /// Same buffer pattern as InvisibleWhen, against the read-only native accessors.
    /// </summary>
    public String ReadOnlyWhen
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getReadOnlyWhenButton(ref val, _sharedPtr);
            return val.DataAsString(() => ReadOnlyWhen);
        }
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setReadOnlyWhenButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    /// <summary>
    /// Same buffer pattern; this text is held separately from the integer Mask below.
    /// </summary>
    public String MaskName
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getMaskNameButton(ref val, _sharedPtr);
            return val.DataAsString(() => MaskName);
        }
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setMaskNameButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    /// <summary>
    /// Numeric and boolean properties forward straight to the native calls with no caching, so each
    /// read makes a new native call.
    /// </summary>
    public int Mask
    {
        get
        {
            return DialogConfiguration_getMaskButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setMaskButton(_sharedPtr, value);
        }
    }

    /// <summary>
    /// Row and Column are doubles in the native interface, so fractional positions pass through
    /// unchanged.
    /// </summary>
    public double Row
    {
        get
        {
            return DialogConfiguration_getRowButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setRowButton(_sharedPtr, value);
        }
    }

    public double Column
    {
        get
        {
            return DialogConfiguration_getColumnButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setColumnButton(_sharedPtr, value);
        }
    }

    /// <summary>
    /// Same buffer pattern as the other string properties.
    /// </summary>
    public String TextOrIcon
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getTextOrIconButton(ref val, _sharedPtr);
            return val.DataAsString(() => TextOrIcon);
        }
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setTextOrIconButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    /// <summary>
    /// Passed as a plain int with no range check on this side.
    /// </summary>
    public int KeyCode
    {
        get
        {
            return DialogConfiguration_getKeyCodeButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setKeyCodeButton(_sharedPtr, value);
        }
    }

    /// <summary>
    /// InitVariable and InitValue are separate strings, each with its own native getter and setter
    /// pair.
    /// </summary>
    public String InitVariable
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getInitVariableButton(ref val, _sharedPtr);
            return val.DataAsString(() => InitVariable);
        }
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setInitVariableButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    public String InitValue
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getInitValueButton(ref val, _sharedPtr);
            return val.DataAsString(() => InitValue);
        }
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setInitValueButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    /// <summary>
    /// GroupNumber, Type, ListNumber and ListType are plain ints forwarded without validation.
    /// </summary>
    public int GroupNumber
    {
        get
        {
            return DialogConfiguration_getGroupNumberButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setGroupNumberButton(_sharedPtr, value);
        }
    }

    public int Type
    {
        get
        {
            return DialogConfiguration_getTypeButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setTypeButton(_sharedPtr, value);
        }
    }

    public int ListNumber
    {
        get
        {
            return DialogConfiguration_getListNumberButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setListNumberButton(_sharedPtr, value);
        }
    }

    public int ListType
    {
        get
        {
            return DialogConfiguration_getListTypeButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setListTypeButton(_sharedPtr, value);
        }
    }

    /// <summary>
    /// Same buffer pattern as the other string properties.
    /// </summary>
    public String MaskHeader
    {
        get
        {
            ArrayFromC val = new ArrayFromC(0);
            DialogConfiguration_getMaskHeaderButton(ref val, _sharedPtr);
            return val.DataAsString(() => MaskHeader);
        }
        set
        {
            ArrayFromC val = new ArrayFromC(0);
            val.ReadFrom(value);
            DialogConfiguration_setMaskHeaderButton(_sharedPtr, val);
            val.Dispose();
        }
    }

    /// <summary>
    /// Marshalled as a 4-byte BOOL in both directions, like the getter import above.
    /// </summary>
    public bool OkEnabled
    {
        get
        {
            return DialogConfiguration_getOkEnabledButton(_sharedPtr);
        }
        set
        {
            DialogConfiguration_setOkEnabledButton(_sharedPtr, value);
        }
    }
  }
}
