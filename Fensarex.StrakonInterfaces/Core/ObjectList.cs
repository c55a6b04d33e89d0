/*
 * Wraps a native list of Object handles, with the same handle lifetime rules as Object though it
 * does not derive from it. The list is read and written whole through Items, which crosses the
 * boundary in an ArrayFromC buffer. ResizeItems changes the list's length natively. The Items
 * getter also gives the returned ListWrapper the native add, clear, insert, remove and remove-at
 * functions, plus the destroy function and a new handle copy of this list.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;


namespace Fensarex.StrakonInterfaces.Core {
[Serializable]
public class ObjectList : IEquatable<ObjectList>, IHasSharedPtr, ICloneable {
    protected IntPtr _sharedPtr;
#region externFunctions 

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeObjectList() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeCopyObjectList(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeCloneObjectList(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Core_makeEmptySharedPtrObjectList() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Core_isEmptySharedPtrObjectList(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_destroyObjectList(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_resizeItemsObjectList(IntPtr ptr, int newSize) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_addItemsObjectList(IntPtr ptr, IntPtr objSharedPtr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_clearItemsObjectList(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_insertItemsObjectList(IntPtr ptr, int idx, IntPtr objSharedPtr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Core_removeItemsObjectList(IntPtr ptr, IntPtr objSharedPtr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_removeAtItemsObjectList(IntPtr ptr, int idx) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_getItemsObjectList(ref ArrayFromC retVal, IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Core_setItemsObjectList(IntPtr ptr, Core.ArrayFromC Items) ;

    #endregion  //externFunctions

#region operatorsEtc 
    public bool Equals(ObjectList other) 
    {
        // Delegates to the Equals of the two ListWrapper values, each of which is read fresh from
        // native code by the Items getter.
        if (!this.Items.Equals(other.Items)) { return false; }
        return true; 
    }

    public ObjectList MakeClone() 
    { 
        if(_sharedPtr == IntPtr.Zero) { return null; } 
        return new ObjectList( Core_makeCloneObjectList(_sharedPtr)  ); 
    }
    private object MemberwiseClone() {throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
    public object Clone() {return MakeClone(); }

    public static IntPtr CreateNonOwnedEmptySharedPtr()  { return Core_makeEmptySharedPtrObjectList() ; }	

#endregion //operatorsEtc

#region constructors
    public ObjectList() 
    {
        _sharedPtr = Core_makeObjectList();
        // Only a public, parameterless DefaultObjectList found on the runtime type is invoked;
        // unlike Notes, no DefaultObject hook is looked up.
        MethodInfo callDefault = GetType().GetMethod("DefaultObjectList");
        if(callDefault != null) { callDefault.Invoke(this, null); }
    }
    /// <summary>
    /// Adopts the handle as is; the finalizer destroys it later.
    /// </summary>
    public ObjectList(IntPtr psharedptr) { _sharedPtr = psharedptr ; }
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if( _sharedPtr != IntPtr.Zero) {
            return Core_makeCopyObjectList( _sharedPtr ) ;
        } else
        {
            return IntPtr.Zero;
        }
    }

    public static bool IsEmptySharedPtr (IntPtr psharedptr ) {
        if(psharedptr == IntPtr.Zero) { return true; }
        else { return Core_isEmptySharedPtrObjectList( psharedptr ); }
    }

    public static void DestroySharedPtr(IntPtr psharedptr) 
    {
        if(psharedptr != IntPtr.Zero) {
            Core_destroyObjectList( psharedptr );
        }
    }

    ~ObjectList() 
    {
        lock (this)
        {
            if(_sharedPtr != IntPtr.Zero) {
                Core_destroyObjectList( _sharedPtr );
                _sharedPtr = IntPtr.Zero ;
            } 
        }
    }

#endregion //constructors

#region properties 
    public IntPtr SharedPtr {
        get { return _sharedPtr; }
    }
    public ListWrapper<Object> Items {
        // Each read calls CreateNonOwnedSharedPtr, so every returned wrapper gets its own native
        // copy of the list handle, passed together with Core_destroyObjectList. Each pointer in
        // the buffer becomes an Object through the factory lambda, which adopts that pointer.
        get { ArrayFromC prop_data = new ArrayFromC(0); Core_getItemsObjectList(ref prop_data, _sharedPtr); return ArrayFromCSpecialization.DataAsListStructPtr<Object>(prop_data, intptr=>{return new Object(intptr);},CreateNonOwnedSharedPtr(),Core_destroyObjectList,Core_addItemsObjectList,Core_clearItemsObjectList,Core_insertItemsObjectList,Core_removeItemsObjectList,Core_removeAtItemsObjectList);  } 
        // The selector writes each item's own SharedPtr into the buffer, not a copy, so the items'
        // wrappers still destroy their handles when finalized. The buffer is freed after the
        // native setter returns.
        set { ArrayFromC prop_data = new ArrayFromC(0); ArrayFromCSpecialization.ReadFromListStructPtr<Object>(ref prop_data, value, structPtr=>{return structPtr.SharedPtr;}); Core_setItemsObjectList(_sharedPtr, prop_data); prop_data.Dispose(); }
    }


#endregion //properties 

#region functions 
    /// <summary>
    /// newSize is forwarded unchanged; no range check is made in managed code.
    /// </summary>
    public void ResizeItems(int newSize) 
    { 
        Core_resizeItemsObjectList(_sharedPtr, newSize); 
    }
#endregion //functions 
} //ObjectList

} //namespace Fensarex.StrakonInterfaces.Core
