/*
 * Wraps a native notes object, reached through an opaque handle, whose one exposed value is the
 * Data string. The handle lives in the inherited _sharedPtr. The parameterless constructor creates
 * it natively and then runs optional DefaultObject and DefaultNotes hooks, the IntPtr constructor
 * adopts one, and the finalizer destroys it. Data crosses between managed and native code in an
 * ArrayFromC buffer. MakeClone and CreateNonOwnedSharedPtr each get a new native handle; the first
 * wraps it in a new Notes, the second returns it raw.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

using Fensarex.StrakonInterfaces.Core ;

namespace Fensarex.StrakonInterfaces.AdditionalData {
[Serializable]
public class Notes : Core.Object, IEquatable<Notes>, IHasSharedPtr, ICloneable {
#region externFunctions 

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr AdditionalData_makeNotes() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr AdditionalData_makeCopyNotes(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr AdditionalData_makeCloneNotes(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr AdditionalData_makeEmptySharedPtrNotes() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool AdditionalData_isEmptySharedPtrNotes(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void AdditionalData_destroyNotes(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void AdditionalData_getDataNotes(ref ArrayFromC retVal, IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void AdditionalData_setDataNotes(IntPtr ptr, Core.ArrayFromC Data) ;

    #endregion  //externFunctions

#region operatorsEtc 
    public bool Equals(Notes other) 
    {
        // Equality rests on Data alone, and each side's getter reads fresh from native code, so
        // two distinct handles holding the same text compare equal.
        if (!this.Data.Equals(other.Data)) { return false; }
        return true; 
    }

    public new Notes MakeClone() 
    { 
        if(_sharedPtr == IntPtr.Zero) { return null; } 
        return new Notes( AdditionalData_makeCloneNotes(_sharedPtr)  ); 
    }
    /// <summary>
    /// Calls to MemberwiseClone inside Notes bind here and throw, instead of copying _sharedPtr
    /// into a second wrapper whose finalizer would destroy the same handle.
    /// </summary>
    private new object MemberwiseClone() {throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
    public new object Clone() {return MakeClone(); }

    public static new IntPtr CreateNonOwnedEmptySharedPtr()  { return AdditionalData_makeEmptySharedPtrNotes() ; }	

#endregion //operatorsEtc

#region constructors
    public Notes() : base()
    {
        _sharedPtr = AdditionalData_makeNotes();
        // GetMethod finds only a public method of that name on the runtime type, so a subclass can
        // supply the hooks. Each is invoked with no arguments after the native object exists,
        // DefaultObject before DefaultNotes.
        MethodInfo callDefault = GetType().GetMethod("DefaultObject");
        if(callDefault != null) { callDefault.Invoke(this, null); }
        callDefault = GetType().GetMethod("DefaultNotes");
        if(callDefault != null) { callDefault.Invoke(this, null); }
    }
    /// <summary>
    /// Adopts the given handle as is; from then on this wrapper's finalizer destroys it.
    /// </summary>
    public Notes(IntPtr psharedptr) : base(psharedptr) { }
    public new IntPtr CreateNonOwnedSharedPtr()
    {
        if( _sharedPtr != IntPtr.Zero) {
            return AdditionalData_makeCopyNotes( _sharedPtr ) ;
        } else
        {
            return IntPtr.Zero;
        }
    }

    public static new bool IsEmptySharedPtr (IntPtr psharedptr ) {
        if(psharedptr == IntPtr.Zero) { return true; }
        else { return AdditionalData_isEmptySharedPtrNotes( psharedptr ); }
    }

    public static new void DestroySharedPtr(IntPtr psharedptr) 
    {
        if(psharedptr != IntPtr.Zero) {
            AdditionalData_destroyNotes( psharedptr );
        }
    }

    /// <summary>
    /// Runs before the inherited ~Object. Because it zeroes _sharedPtr, the base finalizer then
    /// finds zero and does not destroy the handle a second time.
    /// </summary>
    ~Notes() 
    {
        lock (this)
        {
            if(_sharedPtr != IntPtr.Zero) {
                AdditionalData_destroyNotes( _sharedPtr );
                _sharedPtr = IntPtr.Zero ;
            } 
        }
    }

#endregion //constructors

#region properties 
    public string Data {
        get { ArrayFromC prop_data = new ArrayFromC(0); AdditionalData_getDataNotes(ref prop_data, _sharedPtr); return ArrayFromCSpecialization.DataAsString(prop_data, ()=>Data);  } 
        // The buffer filled from value is released with Dispose only after the native setter has
        // returned.
        set { ArrayFromC prop_data = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref prop_data, value); AdditionalData_setDataNotes(_sharedPtr, prop_data); prop_data.Dispose(); }
    }

#endregion //properties 
} //Notes

} //namespace Fensarex.StrakonInterfaces.AdditionalData
