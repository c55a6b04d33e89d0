/*
 * Holds an opaque handle to a native EAAttributes object and routes every property get and set
 * through a pair of imported native functions, so no field value is kept on the C# side. The
 * parameterless constructor creates a new native object. The IntPtr constructor adopts a handle
 * made elsewhere, such as by the clone import or CreateNonOwnedSharedPtr. Either way, the
 * finalizer destroys the handle the wrapper holds. The text and line settings come back as new
 * wrapper objects around handles returned by the native getters, and equality compares the fetched
 * values field by field.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.SteelBarSetting
{
[Serializable]
public class EAAttributes : IEquatable<EAAttributes>, IHasSharedPtr, ICloneable
{
    /// <summary>
    /// Handle passed first to every imported accessor; IntPtr.Zero means the wrapper has no native
    /// object, and the finalizer resets it to zero after destroying it.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// The create, copy, clone and empty imports each return a handle. This class either gives that
    /// handle to a new wrapper, whose finalizer later destroys it, or hands it back to the caller.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeEAAttributes")]
    static extern IntPtr SteelBarSetting_makeEAAttributes();
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeCopyEAAttributes")]
    static extern IntPtr SteelBarSetting_makeCopyEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeCloneEAAttributes")]
    static extern IntPtr SteelBarSetting_makeCloneEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeEmptySharedPtrEAAttributes")]
    static extern IntPtr SteelBarSetting_makeEmptySharedPtrEAAttributes();
   
    /// <summary>
    /// Default platform-invoke marshalling applies to this bool return, so the native result is
    /// read as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_isEmptySharedPtrEAAttributes")]
    static extern bool SteelBarSetting_isEmptySharedPtrEAAttributes(IntPtr ptr);

    /// <summary>
    /// Shared release path for the finalizer and for DestroySharedPtr.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_destroyEAAttributes")]
    static extern void SteelBarSetting_destroyEAAttributes(IntPtr ptr);

    /// <summary>
    /// Each field has a get/set import pair that takes the handle first; the properties below call
    /// these directly, so every property read or write is a native call.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenPosSymbolEAAttributes")]
    static extern Int32 SteelBarSetting_getNrPenPosSymbolEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenPosSymbolEAAttributes")]
    static extern void SteelBarSetting_setNrPenPosSymbolEAAttributes(IntPtr ptr, Int32 NrPenPosSymbol);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenPosNumEAAttributes")]
    static extern Int32 SteelBarSetting_getNrPenPosNumEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenPosNumEAAttributes")]
    static extern void SteelBarSetting_setNrPenPosNumEAAttributes(IntPtr ptr, Int32 NrPenPosNum);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getBewTextEAAttributes")]
    static extern IntPtr SteelBarSetting_getBewTextEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setBewTextEAAttributes")]
    static extern void SteelBarSetting_setBewTextEAAttributes(IntPtr ptr, IntPtr BewText);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getDarstEAAttributes")]
    static extern IntPtr SteelBarSetting_getDarstEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setDarstEAAttributes")]
    static extern void SteelBarSetting_setDarstEAAttributes(IntPtr ptr, IntPtr Darst);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getDarstArtEAAttributes")]
    static extern Int32 SteelBarSetting_getDarstArtEAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setDarstArtEAAttributes")]
    static extern void SteelBarSetting_setDarstArtEAAttributes(IntPtr ptr, Int32 DarstArt);
    /// <summary>
    /// Checks the five fields in declaration order and returns false at the first difference. Each
    /// check reads through the properties, so it makes native calls on both handles, and the
    /// object-valued fields are fetched as fresh wrapper objects several times.
    /// </summary>
    public bool Equals(EAAttributes other)
    {

        if (!this.NrPenPosSymbol.Equals(other.NrPenPosSymbol))
        {
            return false;
        }

        if (!this.NrPenPosNum.Equals(other.NrPenPosNum))
        {
            return false;
        }

        // Two nulls count as equal, and exactly one null counts as a difference: if this.BewText
        // is null and other.BewText is not, the method returns false here. When both are set, the
        // TextAttrib's own Equals decides.
        if ((this.BewText == null) != (other.BewText == null))
            return false;
        else if (this.BewText != null && other.BewText != null)
            if (!this.BewText.Equals(other.BewText))
                return false;

        if ((this.Darst == null) != (other.Darst == null))
            return false;
        else if (this.Darst != null && other.Darst != null)
            if (!this.Darst.Equals(other.Darst))
                return false;

        if (!this.DarstArt.Equals(other.DarstArt))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Asks the native side for a clone and adopts the returned handle in a new wrapper, which then
    /// owns it and destroys it when finalized; a wrapper without a handle yields null and makes no
    /// native call.
    /// </summary>
    public EAAttributes MakeClone()
    {
        if (this._sharedPtr == IntPtr.Zero) return null;
        return new EAAttributes(SteelBarSetting_makeCloneEAAttributes(this._sharedPtr));
    }

    /// <summary>
    /// A memberwise copy would give two wrappers the same handle, and both finalizers would then
    /// destroy it; this hiding method throws instead and points to MakeClone.
    /// </summary>
    new private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable entry point returning the MakeClone result as object, so it is null when this
    /// wrapper holds no handle.
    /// </summary>
    public Object Clone()
    {
        return(MakeClone());
    }
    
    /// <summary>
    /// No wrapper adopts the handle returned here; the caller keeps it and can release it with
    /// DestroySharedPtr.
    /// </summary>
    static public IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return SteelBarSetting_makeEmptySharedPtrEAAttributes();
    }
    /// <summary>
    /// Creates a fresh native object first, so that the default method below already has a handle
    /// to write through.
    /// </summary>
    public EAAttributes()
        : base()
    {
        this._sharedPtr = SteelBarSetting_makeEAAttributes();
        // call a default init method if it exists
        var dim = this.GetType().GetMethod("DefaultEAAttributes");
        // GetMethod(string) finds only a public method, and GetType() returns the runtime type, so
        // a derived type can supply one. Invoke with null arguments requires that method to take
        // no parameters. If no such method is found, the values set by the native constructor
        // remain.
        if (dim != null)
            dim.Invoke(this, null);
    }

    /// <summary>
    /// Adopts the given handle without copying it, and this wrapper's finalizer will destroy it.
    /// Pass a handle that no other wrapper holds, such as one from CreateNonOwnedSharedPtr or the
    /// clone import.
    /// </summary>
    public EAAttributes(IntPtr psharedptr)
        : base()
    {
        this._sharedPtr = psharedptr;
    }

    /// <summary>
    /// Makes a second handle through the copy import for code that keeps it outside this wrapper;
    /// this wrapper neither tracks nor destroys it, so the receiver must release it or give it to a
    /// wrapper. Returns zero when this wrapper has no handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (this._sharedPtr != IntPtr.Zero)
        {
            return SteelBarSetting_makeCopyEAAttributes(this._sharedPtr);
        }
        else return System.IntPtr.Zero;
    }

    /// <summary>
    /// A zero handle counts as empty without any native call; any other handle is checked by the
    /// native side.
    /// </summary>
    static public bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr == IntPtr.Zero) return true;
        else return (SteelBarSetting_isEmptySharedPtrEAAttributes(psharedptr));
    }

    /// <summary>
    /// Releases a handle that no wrapper owns, for example one from CreateNonOwnedSharedPtr or
    /// CreateNonOwnedEmptySharedPtr; zero is ignored.
    /// </summary>
    static public void DestroySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr != IntPtr.Zero)
        {
            SteelBarSetting_destroyEAAttributes(psharedptr);
        }
    }

    /// <summary>
    /// Runs when the object is collected; the zero check together with the reset on the last step
    /// makes a second pass a no-op instead of a second destroy.
    /// </summary>
    ~EAAttributes()
    {
        lock (this)
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                SteelBarSetting_destroyEAAttributes(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
        }
    }
    public IntPtr SharedPtr
    {
        get { return this._sharedPtr; }
    }
    public Int32 NrPenPosSymbol
    {
        get { return SteelBarSetting_getNrPenPosSymbolEAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenPosSymbolEAAttributes(this._sharedPtr, value); }
    }
    public Int32 NrPenPosNum
    {
        get { return SteelBarSetting_getNrPenPosNumEAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenPosNumEAAttributes(this._sharedPtr, value); }
    }
    /// <summary>
    /// A get returns a new TextAttrib around the handle from the native getter, or null when that
    /// handle is zero. A set passes the value's handle, or zero for null.
    /// </summary>
    public Fensarex.StrakonInterfaces.DrawingData.TextAttrib BewText
    {
        get 
        {
            var rtn = SteelBarSetting_getBewTextEAAttributes(this._sharedPtr);
            if (rtn == IntPtr.Zero) return null;
            else return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(rtn);
        }
        set 
        {
            if (value == null) SteelBarSetting_setBewTextEAAttributes(this._sharedPtr, IntPtr.Zero);
            else SteelBarSetting_setBewTextEAAttributes(this._sharedPtr, value.SharedPtr); 
        }
    }
    /// <summary>
    /// Same null-to-zero mapping as BewText, but the handle is wrapped as a LineAttrib.
    /// </summary>
    public Fensarex.StrakonInterfaces.DrawingData.LineAttrib Darst
    {
        get 
        {
            var rtn = SteelBarSetting_getDarstEAAttributes(this._sharedPtr);
            if (rtn == IntPtr.Zero) return null;
            else return new Fensarex.StrakonInterfaces.DrawingData.LineAttrib(rtn);
        }
        set 
        {
            if (value == null) SteelBarSetting_setDarstEAAttributes(this._sharedPtr, IntPtr.Zero);
            else SteelBarSetting_setDarstEAAttributes(this._sharedPtr, value.SharedPtr); 
        }
    }
    /// <summary>
    /// Plain integer passed through unchanged; no range is checked on this side.
    /// </summary>
    public Int32 DarstArt
    {
        get { return SteelBarSetting_getDarstArtEAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setDarstArtEAAttributes(this._sharedPtr, value); }
    }
}

}
