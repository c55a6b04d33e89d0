/*
 * Wraps a handle to a native NAAttributes object, and every property get and set is a call into
 * the native library, so the C# object holds only the handle. The parameterless constructor
 * creates a new native object and then runs an optional default method found by reflection. The
 * IntPtr constructor adopts an existing handle. In both cases the finalizer destroys the handle.
 * CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr return extra handles that no wrapper
 * tracks, and DestroySharedPtr releases those. Equality compares seven fields read back from
 * native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.SteelBarSetting
{
[Serializable]
public class NAAttributes : IEquatable<NAAttributes>, IHasSharedPtr, ICloneable
{
    /// <summary>
    /// Native handle used by every accessor; zero stands for no native object, and the finalizer
    /// sets it back to zero once destroyed.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// Factory imports; each returns a handle, which is either adopted by a new wrapper that will
    /// later destroy it or returned to the caller to manage.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeNAAttributes")]
    static extern IntPtr SteelBarSetting_makeNAAttributes();
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeCopyNAAttributes")]
    static extern IntPtr SteelBarSetting_makeCopyNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeCloneNAAttributes")]
    static extern IntPtr SteelBarSetting_makeCloneNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeEmptySharedPtrNAAttributes")]
    static extern IntPtr SteelBarSetting_makeEmptySharedPtrNAAttributes();
   
    /// <summary>
    /// The bool return uses default platform-invoke marshalling, which reads a 4-byte Win32 BOOL
    /// from the native side.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_isEmptySharedPtrNAAttributes")]
    static extern bool SteelBarSetting_isEmptySharedPtrNAAttributes(IntPtr ptr);

    /// <summary>
    /// Destroy import shared by the finalizer and DestroySharedPtr.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_destroyNAAttributes")]
    static extern void SteelBarSetting_destroyNAAttributes(IntPtr ptr);

    /// <summary>
    /// Get/set import pairs, one per field, each taking the handle as first argument; the
    /// properties call them directly with no caching.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenPosSymbolNAAttributes")]
    static extern Int32 SteelBarSetting_getNrPenPosSymbolNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenPosSymbolNAAttributes")]
    static extern void SteelBarSetting_setNrPenPosSymbolNAAttributes(IntPtr ptr, Int32 NrPenPosSymbol);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenPosNumNAAttributes")]
    static extern Int32 SteelBarSetting_getNrPenPosNumNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenPosNumNAAttributes")]
    static extern void SteelBarSetting_setNrPenPosNumNAAttributes(IntPtr ptr, Int32 NrPenPosNum);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getBewTextNAAttributes")]
    static extern IntPtr SteelBarSetting_getBewTextNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setBewTextNAAttributes")]
    static extern void SteelBarSetting_setBewTextNAAttributes(IntPtr ptr, IntPtr BewText);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getDarstNAAttributes")]
    static extern IntPtr SteelBarSetting_getDarstNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setDarstNAAttributes")]
    static extern void SteelBarSetting_setDarstNAAttributes(IntPtr ptr, IntPtr Darst);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getDarstArtNAAttributes")]
    static extern Int32 SteelBarSetting_getDarstArtNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setDarstArtNAAttributes")]
    static extern void SteelBarSetting_setDarstArtNAAttributes(IntPtr ptr, Int32 DarstArt);
    /// <summary>
    /// These two pairs exist only on this attribute set, beyond the fields it shares with
    /// EAAttributes.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenPunktDarstNAAttributes")]
    static extern Int32 SteelBarSetting_getNrPenPunktDarstNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenPunktDarstNAAttributes")]
    static extern void SteelBarSetting_setNrPenPunktDarstNAAttributes(IntPtr ptr, Int32 NrPenPunktDarst);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getPunktTypNAAttributes")]
    static extern Int32 SteelBarSetting_getPunktTypNAAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setPunktTypNAAttributes")]
    static extern void SteelBarSetting_setPunktTypNAAttributes(IntPtr ptr, Int32 PunktTyp);
    /// <summary>
    /// Walks the seven fields in declaration order and stops at the first mismatch. For example, if
    /// NrPenPosSymbol and NrPenPosNum match but DarstArt differs, the method returns false before
    /// NrPenPunktDarst or PunktTyp are read. Every check reads through the properties and so calls
    /// native code on both handles.
    /// </summary>
    public bool Equals(NAAttributes other)
    {

        if (!this.NrPenPosSymbol.Equals(other.NrPenPosSymbol))
        {
            return false;
        }

        if (!this.NrPenPosNum.Equals(other.NrPenPosNum))
        {
            return false;
        }

        // Null-aware check: both null is equal, only one null is unequal, and when both are set
        // the TextAttrib's own Equals decides. The property is read again for each test, and each
        // read makes a new wrapper.
        if ((this.BewText == null) != (other.BewText == null))
            return false;
        else if (this.BewText != null && other.BewText != null)
            if (!this.BewText.Equals(other.BewText))
                return false;

        // The same null-aware rule applied to the line setting, using LineAttrib's Equals when
        // both sides are set.
        if ((this.Darst == null) != (other.Darst == null))
            return false;
        else if (this.Darst != null && other.Darst != null)
            if (!this.Darst.Equals(other.Darst))
                return false;

        if (!this.DarstArt.Equals(other.DarstArt))
        {
            return false;
        }

        // Int32 comparisons below are exact value checks; no tolerance applies.
        if (!this.NrPenPunktDarst.Equals(other.NrPenPunktDarst))
        {
            return false;
        }

        if (!this.PunktTyp.Equals(other.PunktTyp))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Clones natively and gives the new handle to a fresh wrapper that owns it; returns null
    /// without a native call when this wrapper has no handle.
    /// </summary>
    public NAAttributes MakeClone()
    {
        if (this._sharedPtr == IntPtr.Zero) return null;
        return new NAAttributes(SteelBarSetting_makeCloneNAAttributes(this._sharedPtr));
    }

    /// <summary>
    /// Hides MemberwiseClone within the class and throws, because a field copy would leave two
    /// wrappers holding one handle and both finalizers would destroy it.
    /// </summary>
    new private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable implementation; the result is whatever MakeClone returns, including null for a
    /// wrapper without a handle.
    /// </summary>
    public Object Clone()
    {
        return(MakeClone());
    }
    
    /// <summary>
    /// The returned handle belongs to the caller; release it with DestroySharedPtr, since no
    /// wrapper will.
    /// </summary>
    static public IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return SteelBarSetting_makeEmptySharedPtrNAAttributes();
    }
    /// <summary>
    /// Native creation comes first so that any default method found below can already set fields
    /// through the handle.
    /// </summary>
    public NAAttributes()
        : base()
    {
        this._sharedPtr = SteelBarSetting_makeNAAttributes();
        // call a default init method if it exists
        var dim = this.GetType().GetMethod("DefaultNAAttributes");
        // Only a public method on the runtime type is found, so a derived type can add
        // DefaultNAAttributes. It must take no parameters, because Invoke passes none. Without
        // one, the native constructor's values stand.
        if (dim != null)
            dim.Invoke(this, null);
    }

    /// <summary>
    /// Takes over the handle as-is, and the finalizer will destroy it later, so the handle should
    /// not also be owned by another wrapper. Suitable sources are MakeClone's import or
    /// CreateNonOwnedSharedPtr.
    /// </summary>
    public NAAttributes(IntPtr psharedptr)
        : base()
    {
        this._sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns an extra handle from the copy import that this wrapper never destroys, so whoever
    /// receives it must release it or hand it to a wrapper; gives zero when there is no handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (this._sharedPtr != IntPtr.Zero)
        {
            return SteelBarSetting_makeCopyNAAttributes(this._sharedPtr);
        }
        else return System.IntPtr.Zero;
    }

    /// <summary>
    /// Zero is reported as empty directly; only a nonzero handle is passed to the native check.
    /// </summary>
    static public bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr == IntPtr.Zero) return true;
        else return (SteelBarSetting_isEmptySharedPtrNAAttributes(psharedptr));
    }

    /// <summary>
    /// Release path for handles outside any wrapper; a zero handle is skipped.
    /// </summary>
    static public void DestroySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr != IntPtr.Zero)
        {
            SteelBarSetting_destroyNAAttributes(psharedptr);
        }
    }

    /// <summary>
    /// Destroys the owned handle on collection; the zero check and the reset that follows make any
    /// repeated run do nothing.
    /// </summary>
    ~NAAttributes()
    {
        lock (this)
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                SteelBarSetting_destroyNAAttributes(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
        }
    }
    /// <summary>
    /// Exposes the raw handle without copying it; the wrapper still owns it, so callers must not
    /// destroy it.
    /// </summary>
    public IntPtr SharedPtr
    {
        get { return this._sharedPtr; }
    }
    public Int32 NrPenPosSymbol
    {
        get { return SteelBarSetting_getNrPenPosSymbolNAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenPosSymbolNAAttributes(this._sharedPtr, value); }
    }
    public Int32 NrPenPosNum
    {
        get { return SteelBarSetting_getNrPenPosNumNAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenPosNumNAAttributes(this._sharedPtr, value); }
    }
    /// <summary>
    /// A get wraps the native handle in a new TextAttrib, or returns null when the handle is zero;
    /// a set sends the value's handle, or zero when the value is null.
    /// </summary>
    public Fensarex.StrakonInterfaces.DrawingData.TextAttrib BewText
    {
        get 
        {
            var rtn = SteelBarSetting_getBewTextNAAttributes(this._sharedPtr);
            if (rtn == IntPtr.Zero) return null;
            else return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(rtn);
        }
        set 
        {
            if (value == null) SteelBarSetting_setBewTextNAAttributes(this._sharedPtr, IntPtr.Zero);
            else SteelBarSetting_setBewTextNAAttributes(this._sharedPtr, value.SharedPtr); 
        }
    }
    /// <summary>
    /// Same mapping as BewText, with the handle wrapped as a LineAttrib.
    /// </summary>
    public Fensarex.StrakonInterfaces.DrawingData.LineAttrib Darst
    {
        get 
        {
            var rtn = SteelBarSetting_getDarstNAAttributes(this._sharedPtr);
            if (rtn == IntPtr.Zero) return null;
            else return new Fensarex.StrakonInterfaces.DrawingData.LineAttrib(rtn);
        }
        set 
        {
            if (value == null) SteelBarSetting_setDarstNAAttributes(this._sharedPtr, IntPtr.Zero);
            else SteelBarSetting_setDarstNAAttributes(this._sharedPtr, value.SharedPtr); 
        }
    }
    public Int32 DarstArt
    {
        get { return SteelBarSetting_getDarstArtNAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setDarstArtNAAttributes(this._sharedPtr, value); }
    }
    /// <summary>
    /// Integer stored natively as given; this side applies no range check.
    /// </summary>
    public Int32 NrPenPunktDarst
    {
        get { return SteelBarSetting_getNrPenPunktDarstNAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenPunktDarstNAAttributes(this._sharedPtr, value); }
    }
    /// <summary>
    /// Passed straight through to native code, with no validation here.
    /// </summary>
    public Int32 PunktTyp
    {
        get { return SteelBarSetting_getPunktTypNAAttributes(this._sharedPtr); }
        set { SteelBarSetting_setPunktTypNAAttributes(this._sharedPtr, value); }
    }
}

}
