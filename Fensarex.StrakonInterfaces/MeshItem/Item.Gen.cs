/*
 * Wraps a native mesh item, reached only through the shared pointer held in _sharedPtr (inherited
 * from Core.Object), so that C# code can read and write its general data, item geometry, main-view
 * geometry and change flag. Every property accessor forwards to an imported native function. Child
 * objects come back as new wrapper objects built around the returned pointer, and go in as their
 * SharedPtr. Both constructors and MakeClone produce wrappers that own their pointer, and the
 * finalizer releases it. The static helpers create, test and destroy raw pointers without wrapping
 * them.
 */
using System;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.MeshItem
{
#pragma warning disable 108

[Serializable()]
public class Item : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<Item>, IHasSharedPtr, System.ICloneable
{

#region Equatable implementation
/// <summary>
/// Compares field by field, reading each property anew from native code on both objects. Each read
/// returns a fresh wrapper, so children are matched with their own Equals rather than by reference,
/// and the first mismatch returns false.
/// </summary>
public bool Equals(Item other)
{
    // A null on one side only means the items are unequal, while null on both sides passes on to
    // the next field; for example, a null this.GeneralItemData against a set other.GeneralItemData
    // gives true != false, so the result is false.
    if ((this.GeneralItemData == null) != (other.GeneralItemData == null))
        return false;
    if (this.GeneralItemData != null && other.GeneralItemData != null && (this.GeneralItemData.Equals(other.GeneralItemData)) == false)
		return false;
    if ((this.ItemGeometry == null) != (other.ItemGeometry == null))
        return false;
    if (this.ItemGeometry != null && other.ItemGeometry != null && (this.ItemGeometry.Equals(other.ItemGeometry)) == false)
		return false;
    if ((this.MainViewGeometry == null) != (other.MainViewGeometry == null))
        return false;
    if (this.MainViewGeometry != null && other.MainViewGeometry != null && (this.MainViewGeometry.Equals(other.MainViewGeometry)) == false)
		return false;
	if ((this.ChangeFlag.Equals(other.ChangeFlag)) == false)
		return false;

	return true;
}
#endregion End of Equatable implementation

#region Cloneable implementation

/// <summary>
/// When the pointer is zero (after the finalizer has released it, or for a wrapper built around
/// IntPtr.Zero), this returns null. Otherwise the pointer from the native clone call becomes owned
/// by the new Item and is released by that Item's finalizer.
/// </summary>
public Item MakeClone () {
    if (this._sharedPtr == IntPtr.Zero)
        return null;
    return new Item(MeshItem_makeCloneItem(_sharedPtr));
}

                    
private object MemberwiseClone()
{
    throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}

/// <summary>
/// Same null result as MakeClone when the pointer is zero.
/// </summary>
public object Clone ()
{
    return MakeClone();
}
#endregion End of Cloneable implementation

#region factories
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private  static extern System.IntPtr MeshItem_makeItem();
 
               
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private  static extern System.IntPtr MeshItem_makeCopyItem(System.IntPtr ptr);
 
                            
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private  static extern System.IntPtr MeshItem_makeCloneItem(System.IntPtr ptr);
#endregion

#region IHasSharedPtr
/// <summary>
/// No wrapper is created around the returned pointer, so nothing in this class ever releases it.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
    return MeshItem_makeEmptySharedPtrItem();                 
}

/// <summary> creates new owned empty shared ptr. Typically used when called from generic code which expects valid shared pointer.</summary>

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern IntPtr MeshItem_makeEmptySharedPtrItem();

/// <summary> creates new owned shared ptr. To be used when constructing in C# </summary>
public Item()
{
    // The native object must exist before the default hooks run, because any property they touch
    // forwards to _sharedPtr.
    _sharedPtr = MeshItem_makeItem();
    //default fields; see Satellites
    var odef = GetType().GetMethod("DefaultObject");
    if (odef != null)
        odef.Invoke(this, null);
    var thisdef = GetType().GetMethod("DefaultItem");
    if (thisdef != null)
        thisdef.Invoke(this, null);
}

/// <summary> creates new owned wrapper around unmanaged shared ptr. Used internaly to create wrapper for non wrapped classes </summary>
public Item(IntPtr psharedptr)
{
    // No native call is made: the wrapper takes psharedptr as given and its finalizer will destroy
    // it, so the pointer passed in must not also be released elsewhere.
    _sharedPtr = psharedptr;
}

/// <summary> creates copy of underlying shared ptr. </summary>
public IntPtr CreateNonOwnedSharedPtr()
{
    // A zero pointer yields zero instead of being passed to native code.
    if (this._sharedPtr != IntPtr.Zero)
        return MeshItem_makeCopyItem(_sharedPtr);
    else return IntPtr.Zero;
}

public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
    // Zero counts as empty without a native call; any other pointer is checked by the native side.
    return psharedptr == IntPtr.Zero || MeshItem_isEmptySharedPtrItem(psharedptr);
}

public static void DestroySharedPtr(IntPtr psharedptr)
{
    // A zero pointer is a no-op.
    if (psharedptr != IntPtr.Zero)
        MeshItem_destroyItem(psharedptr);
}

~Item()
{
	// Destroys the pointer under a lock and then zeroes it, so the native release runs at most
	// once for this wrapper.
	lock (this)
	{
		if(_sharedPtr != IntPtr.Zero)
		{
			MeshItem_destroyItem(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
	}
}
#endregion

#region IWrapper for shared ptr
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern bool MeshItem_isEmptySharedPtrItem(IntPtr ptr);
 
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_destroyItem(IntPtr ptr);
#endregion

#region properties
/* STRUCT GETTER  SPECIALIZATION AS_STRUCT_SHARED_PTR - get shared ptr of child object */
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern IntPtr MeshItem_getGeneralItemDataItem(IntPtr ptr);
 
          
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setGeneralItemDataItem(IntPtr ptr, IntPtr GeneralItemData);

public GeneralData GeneralItemData
{
    get {
        // Each read makes a new GeneralData around the pointer from native code, and a zero
        // pointer maps to null.
        var retval = MeshItem_getGeneralItemDataItem(_sharedPtr);
        if (retval == IntPtr.Zero)
            return null;
        return new Fensarex.StrakonInterfaces.MeshItem.GeneralData(retval);
    }
    
    set {
        // Null clears the child by passing IntPtr.Zero; otherwise the child's own SharedPtr is
        // handed to native code.
        if (value == null)
            MeshItem_setGeneralItemDataItem(_sharedPtr, IntPtr.Zero);
        else MeshItem_setGeneralItemDataItem(_sharedPtr, value.SharedPtr);
    }		
}

/* STRUCT GETTER  SPECIALIZATION AS_STRUCT_SHARED_PTR - get shared ptr of child object */
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern IntPtr MeshItem_getItemGeometryItem(IntPtr ptr);
 
          
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setItemGeometryItem(IntPtr ptr, IntPtr ItemGeometry);

/// <summary>
/// Same null and wrapper handling as GeneralItemData, with Geometry wrappers.
/// </summary>
public Geometry ItemGeometry
{
    get {
        var retval = MeshItem_getItemGeometryItem(_sharedPtr);
        if (retval == IntPtr.Zero)
            return null;
        return new Fensarex.StrakonInterfaces.MeshItem.Geometry(retval);
    }
    
    set {
        if (value == null)
            MeshItem_setItemGeometryItem(_sharedPtr, IntPtr.Zero);
        else MeshItem_setItemGeometryItem(_sharedPtr, value.SharedPtr);
    }		
}

/* STRUCT GETTER  SPECIALIZATION AS_STRUCT_SHARED_PTR - get shared ptr of child object */
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern IntPtr MeshItem_getMainViewGeometryItem(IntPtr ptr);
 
          
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setMainViewGeometryItem(IntPtr ptr, IntPtr MainViewGeometry);

/// <summary>
/// Same null and wrapper handling as GeneralItemData, with MainViewGeometry wrappers.
/// </summary>
public MainViewGeometry MainViewGeometry
{
    get {
        var retval = MeshItem_getMainViewGeometryItem(_sharedPtr);
        if (retval == IntPtr.Zero)
            return null;
        return new Fensarex.StrakonInterfaces.MeshItem.MainViewGeometry(retval);
    }
    
    set {
        if (value == null)
            MeshItem_setMainViewGeometryItem(_sharedPtr, IntPtr.Zero);
        else MeshItem_setMainViewGeometryItem(_sharedPtr, value.SharedPtr);
    }		
}

/* PRIMITIVE GETTER SPECIALIZATION PLAIN - simple plain getter */
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern int MeshItem_getChangeFlagItem(IntPtr ptr);
  

/* PRIMITIVE GETTER SPECIALIZATION PLAIN - setter */
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setChangeFlagItem(IntPtr ptr, int ChangeFlag);

public int ChangeFlag
{
    // A plain int passed through both ways with no range check on the C# side.
    get { return MeshItem_getChangeFlagItem(_sharedPtr); }
    set { MeshItem_setChangeFlagItem(_sharedPtr, value); }		
}
#endregion

        }
    }
