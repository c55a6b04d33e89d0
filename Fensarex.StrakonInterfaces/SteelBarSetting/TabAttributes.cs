/*
 * Wraps a handle to a native TabAttributes object and forwards each property read and write to an
 * imported native function, so the wrapper stores nothing but the handle. The object is created
 * natively by the parameterless constructor or adopted from an existing handle. It is destroyed by
 * the finalizer. Separate handles from CreateNonOwnedSharedPtr are left to the caller and
 * DestroySharedPtr. Equality reads four fields, one text setting, two integers and one double, and
 * compares them in order.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.SteelBarSetting
{
[Serializable]
public class TabAttributes : IEquatable<TabAttributes>, IHasSharedPtr, ICloneable
{
    /// <summary>
    /// Handle passed to every native accessor; zero means there is no native object, and it is
    /// reset to zero after the finalizer destroys it.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// Each factory import returns a handle, which either a new wrapper adopts and later destroys
    /// or the caller receives and must release.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeTabAttributes")]
    static extern IntPtr SteelBarSetting_makeTabAttributes();
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeCopyTabAttributes")]
    static extern IntPtr SteelBarSetting_makeCopyTabAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeCloneTabAttributes")]
    static extern IntPtr SteelBarSetting_makeCloneTabAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_makeEmptySharedPtrTabAttributes")]
    static extern IntPtr SteelBarSetting_makeEmptySharedPtrTabAttributes();
   
    /// <summary>
    /// Default platform-invoke marshalling reads this bool return as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_isEmptySharedPtrTabAttributes")]
    static extern bool SteelBarSetting_isEmptySharedPtrTabAttributes(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_destroyTabAttributes")]
    static extern void SteelBarSetting_destroyTabAttributes(IntPtr ptr);

    /// <summary>
    /// Get/set import pairs per field, handle first; the properties wrap them one-to-one.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getTabTextTabAttributes")]
    static extern IntPtr SteelBarSetting_getTabTextTabAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setTabTextTabAttributes")]
    static extern void SteelBarSetting_setTabTextTabAttributes(IntPtr ptr, IntPtr TabText);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenTabUmTabAttributes")]
    static extern Int32 SteelBarSetting_getNrPenTabUmTabAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenTabUmTabAttributes")]
    static extern void SteelBarSetting_setNrPenTabUmTabAttributes(IntPtr ptr, Int32 NrPenTabUm);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getNrPenTabTrennLTabAttributes")]
    static extern Int32 SteelBarSetting_getNrPenTabTrennLTabAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setNrPenTabTrennLTabAttributes")]
    static extern void SteelBarSetting_setNrPenTabTrennLTabAttributes(IntPtr ptr, Int32 NrPenTabTrennL);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_getDiffLengthTabAttributes")]
    static extern double SteelBarSetting_getDiffLengthTabAttributes(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="SteelBarSetting_setDiffLengthTabAttributes")]
    static extern void SteelBarSetting_setDiffLengthTabAttributes(IntPtr ptr, double DiffLength);
    /// <summary>
    /// Stops at the first differing field, checking the text setting, the two integers and then the
    /// double, reading each through native calls on both handles.
    /// </summary>
    public bool Equals(TabAttributes other)
    {

        // Both null is equal and one null is unequal; when both are set, TextAttrib's own Equals
        // decides.
        if ((this.TabText == null) != (other.TabText == null))
            return false;
        else if (this.TabText != null && other.TabText != null)
            if (!this.TabText.Equals(other.TabText))
                return false;

        if (!this.NrPenTabUm.Equals(other.NrPenTabUm))
        {
            return false;
        }

        if (!this.NrPenTabTrennL.Equals(other.NrPenTabTrennL))
        {
            return false;
        }

        // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, and otherwise needs
        // exact bit-for-bit value equality: 1.0 and 1.0000000001 count as different, with no
        // tolerance.
        if (!this.DiffLength.Equals(other.DiffLength))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Clones on the native side and wraps the result in a new owning wrapper; returns null without
    /// calling native code when this wrapper has no handle.
    /// </summary>
    public TabAttributes MakeClone()
    {
        if (this._sharedPtr == IntPtr.Zero) return null;
        return new TabAttributes(SteelBarSetting_makeCloneTabAttributes(this._sharedPtr));
    }

    /// <summary>
    /// Throws on a memberwise copy, since it would leave two wrappers holding one handle and both
    /// finalizers would destroy it.
    /// </summary>
    new private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable path that returns MakeClone's result, which is null for a wrapper with no handle.
    /// </summary>
    public Object Clone()
    {
        return(MakeClone());
    }
    
    /// <summary>
    /// Handle returned to the caller; no wrapper destroys it, so release it with DestroySharedPtr.
    /// </summary>
    static public IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return SteelBarSetting_makeEmptySharedPtrTabAttributes();
    }
    /// <summary>
    /// Native creation comes first so the optional default method below can write fields through
    /// the handle.
    /// </summary>
    public TabAttributes()
        : base()
    {
        this._sharedPtr = SteelBarSetting_makeTabAttributes();
        // call a default init method if it exists
        var dim = this.GetType().GetMethod("DefaultTabAttributes");
        // GetMethod(string) finds only a public method on the runtime type, so a derived type can
        // supply DefaultTabAttributes. It is invoked with no arguments; without it, the native
        // initial values remain.
        if (dim != null)
            dim.Invoke(this, null);
    }

    /// <summary>
    /// Adopts the handle without copying it, and the finalizer destroys it, so hand over one that
    /// no other wrapper holds.
    /// </summary>
    public TabAttributes(IntPtr psharedptr)
        : base()
    {
        this._sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns another handle from the copy import that this wrapper does not track, so the
    /// receiver must release it; zero when there is no handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (this._sharedPtr != IntPtr.Zero)
        {
            return SteelBarSetting_makeCopyTabAttributes(this._sharedPtr);
        }
        else return System.IntPtr.Zero;
    }

    /// <summary>
    /// Zero is empty without a native call; other handles are checked natively.
    /// </summary>
    static public bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr == IntPtr.Zero) return true;
        else return (SteelBarSetting_isEmptySharedPtrTabAttributes(psharedptr));
    }

    static public void DestroySharedPtr(IntPtr psharedptr)
    {
        if (psharedptr != IntPtr.Zero)
        {
            SteelBarSetting_destroyTabAttributes(psharedptr);
        }
    }

    /// <summary>
    /// Destroys the handle on collection; the zero check and reset make a repeated run do nothing.
    /// </summary>
    ~TabAttributes()
    {
        lock (this)
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                SteelBarSetting_destroyTabAttributes(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
        }
    }
    public IntPtr SharedPtr
    {
        get { return this._sharedPtr; }
    }
    /// <summary>
    /// A get returns a new TextAttrib around the native handle, or null for zero; a set passes the
    /// value's handle, or zero for null.
    /// </summary>
    public Fensarex.StrakonInterfaces.DrawingData.TextAttrib TabText
    {
        get 
        {
            var rtn = SteelBarSetting_getTabTextTabAttributes(this._sharedPtr);
            if (rtn == IntPtr.Zero) return null;
            else return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(rtn);
        }
        set 
        {
            if (value == null) SteelBarSetting_setTabTextTabAttributes(this._sharedPtr, IntPtr.Zero);
            else SteelBarSetting_setTabTextTabAttributes(this._sharedPtr, value.SharedPtr); 
        }
    }
    public Int32 NrPenTabUm
    {
        get { return SteelBarSetting_getNrPenTabUmTabAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenTabUmTabAttributes(this._sharedPtr, value); }
    }
    public Int32 NrPenTabTrennL
    {
        get { return SteelBarSetting_getNrPenTabTrennLTabAttributes(this._sharedPtr); }
        set { SteelBarSetting_setNrPenTabTrennLTabAttributes(this._sharedPtr, value); }
    }
    /// <summary>
    /// Read and written as a double on each access, with no rounding or range check on this side.
    /// </summary>
    public Double DiffLength
    {
        get { return SteelBarSetting_getDiffLengthTabAttributes(this._sharedPtr); }
        set { SteelBarSetting_setDiffLengthTabAttributes(this._sharedPtr, value); }
    }
}

}
