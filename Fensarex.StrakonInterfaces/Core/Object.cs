/*
 * Base wrapper that holds a native object handle in _sharedPtr and ties its lifetime to the
 * managed object: the finalizer destroys a non-zero handle and zeroes it. The parameterless
 * constructor leaves the handle zero. With a zero handle, MakeClone returns null,
 * CreateNonOwnedSharedPtr returns zero and the finalizer does nothing. MakeClone wraps a new
 * native clone in an Object that then owns it. CreateNonOwnedSharedPtr returns a fresh handle that
 * no wrapper destroys, so DestroySharedPtr has to release it.
 */
using System;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.Core {
[Serializable]
public class Object : IEquatable<Object>, IHasSharedPtr, ICloneable {
    protected IntPtr _sharedPtr;
#region externFunctions 

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeCopyObject(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeCloneObject(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeEmptySharedPtrObject() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Core_isEmptySharedPtrObject(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_destroyObject(IntPtr ptr) ;

    #endregion  //externFunctions

#region operatorsEtc 
    public bool Equals(Object other) 
    {
        return true; 
    }

    public Object MakeClone() 
    { 
        if(_sharedPtr == IntPtr.Zero) { return null; } 
        return new Object( Core_makeCloneObject(_sharedPtr)  ); 
    }
    private object MemberwiseClone() {throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
    public object Clone() {return MakeClone(); }

    public static IntPtr CreateNonOwnedEmptySharedPtr()  { return Core_makeEmptySharedPtrObject() ; }	

#endregion //operatorsEtc

#region constructors
    public Object() 
    {
    }
    public Object(IntPtr psharedptr) { _sharedPtr = psharedptr ; }
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if( _sharedPtr != IntPtr.Zero) {
            return Core_makeCopyObject( _sharedPtr ) ;
        } else
        {
            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// A zero pointer counts as empty without a native call; any other pointer is decided by the
    /// native side.
    /// </summary>
    public static bool IsEmptySharedPtr (IntPtr psharedptr ) {
        if(psharedptr == IntPtr.Zero) { return true; }
        else { return Core_isEmptySharedPtrObject( psharedptr ); }
    }

    public static void DestroySharedPtr(IntPtr psharedptr) 
    {
        if(psharedptr != IntPtr.Zero) {
            Core_destroyObject( psharedptr );
        }
    }

    ~Object() 
    {
        lock (this)
        {
            if(_sharedPtr != IntPtr.Zero) {
                Core_destroyObject( _sharedPtr );
                _sharedPtr = IntPtr.Zero ;
            } 
        }
    }

#endregion //constructors

#region properties 
    /// <summary>
    /// Returns the owned handle itself, not a copy, so it is valid only until this wrapper's
    /// finalizer destroys it.
    /// </summary>
    public IntPtr SharedPtr {
        get { return _sharedPtr; }
    }

#endregion //properties 
} //Object

} //namespace Fensarex.StrakonInterfaces.Core
