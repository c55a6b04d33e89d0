/*
 * Wraps a native main-view geometry through its own _sharedPtr field and exposes three lists of
 * native objects: bars, place-unbent bars and radius-unbent bars. Each list getter has native code
 * fill an ArrayFromC and turns it into a ListWrapper, handing it the matching native add, clear,
 * insert, remove and removeAt functions. Each setter packs a whole list into an ArrayFromC of
 * element pointers and replaces the native list in one call. Resize methods change a list's length
 * on the native side. Lifetime follows the same scheme as Item: owning constructors, a finalizer
 * that destroys the pointer once, and static helpers for raw pointers.
 */
using System;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.MeshItem
{
#pragma warning disable 108

[Serializable()]
public class MainViewGeometry : System.IEquatable<MainViewGeometry>, IHasSharedPtr, System.ICloneable
{

#region Equatable implementation
/// <summary>
/// Each property read builds a new ListWrapper from native data, so the outcome rests on
/// ListWrapper's Equals. Lists are compared in the order Bars, PlaceUnBentBars, RadiusUnBentBars,
/// and the first mismatch returns false.
/// </summary>
public bool Equals(MainViewGeometry other)
{
    if ((this.Bars.Equals(other.Bars)) == false)
		return false;
	if ((this.PlaceUnBentBars.Equals(other.PlaceUnBentBars)) == false)
		return false;
	if ((this.RadiusUnBentBars.Equals(other.RadiusUnBentBars)) == false)
		return false;

	return true;
}
#endregion End of Equatable implementation

#region Cloneable implementation

/// <summary>
/// Returns null when the pointer is zero; otherwise the new wrapper owns the result of the native
/// clone call.
/// </summary>
public MainViewGeometry MakeClone () {
    if (this._sharedPtr == IntPtr.Zero)
        return null;
    return new MainViewGeometry(MeshItem_makeCloneMainViewGeometry(_sharedPtr));
}

                    
private object MemberwiseClone()
{
    throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}

public object Clone ()
{
    return MakeClone();
}
#endregion End of Cloneable implementation

#region factories
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private  static extern System.IntPtr MeshItem_makeMainViewGeometry();
 
               
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private  static extern System.IntPtr MeshItem_makeCopyMainViewGeometry(System.IntPtr ptr);
 
                            
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private  static extern System.IntPtr MeshItem_makeCloneMainViewGeometry(System.IntPtr ptr);
#endregion

#region IHasSharedPtr
/// <summary>
/// The returned pointer is not wrapped, so nothing in this class releases it.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
    return MeshItem_makeEmptySharedPtrMainViewGeometry();                 
}

/// <summary>
/// Zero means there is no native object. The owning constructors set this field, the finalizer
/// zeroes it again, and MakeClone and CreateNonOwnedSharedPtr check it before calling native code.
/// </summary>
protected IntPtr _sharedPtr = IntPtr.Zero;
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern IntPtr MeshItem_makeEmptySharedPtrMainViewGeometry();

/// <summary> creates new owned shared ptr. To be used when constructing in C# </summary>
public MainViewGeometry()
{
    // The native object is created before the default hook runs. Unlike Item, there is only one
    // hook; it is looked up on the runtime type and invoked with no arguments.
    _sharedPtr = MeshItem_makeMainViewGeometry();
    //default fields; see Satellites
    var odef = GetType().GetMethod("DefaultMainViewGeometry");
    if (odef != null)
        odef.Invoke(this, null);
}

/// <summary> creates new owned wrapper around unmanaged shared ptr. Used internaly to create wrapper for non wrapped classes </summary>
public MainViewGeometry(IntPtr psharedptr)
{
    // Takes psharedptr as given, without a native call; the finalizer will destroy it.
    _sharedPtr = psharedptr;
}

/// <summary> creates copy of underlying shared ptr. </summary>
public IntPtr CreateNonOwnedSharedPtr()
{
    // A zero pointer yields zero instead of being passed to native code.
    if (this._sharedPtr != IntPtr.Zero)
        return MeshItem_makeCopyMainViewGeometry(_sharedPtr);
    else return IntPtr.Zero;
}

public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
    // Zero counts as empty without a native call; any other pointer is checked by native code.
    return psharedptr == IntPtr.Zero || MeshItem_isEmptySharedPtrMainViewGeometry(psharedptr);
}

public static void DestroySharedPtr(IntPtr psharedptr)
{
    // A zero pointer is a no-op.
    if (psharedptr != IntPtr.Zero)
        MeshItem_destroyMainViewGeometry(psharedptr);
}

~MainViewGeometry()
{
	// Zeroing after destruction under the lock keeps the native release to at most once for this
	// wrapper.
	lock (this)
	{
		if(_sharedPtr != IntPtr.Zero)
		{
			MeshItem_destroyMainViewGeometry(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
	}
}
#endregion

#region IHasSharedPtr implementation
public IntPtr SharedPtr  
{
    // Returns the raw pointer without copying it. It stays owned by this wrapper and is destroyed
    // by this wrapper's finalizer, including when a parent setter such as Item.MainViewGeometry
    // receives it.
    get {return _sharedPtr;}
}
#endregion

#region IWrapper for shared ptr
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern bool MeshItem_isEmptySharedPtrMainViewGeometry(IntPtr ptr);
 
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_destroyMainViewGeometry(IntPtr ptr);
#endregion

#region properties
/* STRUCT GETTER  SPECIALIZATION AS_STRUCT_SHARED_PTR - get shared ptr of list item */

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_getBarsMainViewGeometry(ref ArrayFromC retVal, IntPtr ptr);

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_resizeBarsMainViewGeometry(IntPtr ptr, int newSize);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_addBarsMainViewGeometry(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_clearBarsMainViewGeometry(IntPtr ptr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_insertBarsMainViewGeometry(IntPtr ptr, int idx, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern bool MeshItem_removeBarsMainViewGeometry(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_removeAtBarsMainViewGeometry(IntPtr ptr, int idx);

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setBarsMainViewGeometry(IntPtr ptr,  ArrayFromC Bars);

public ListWrapper<Fensarex.StrakonInterfaces.Mesh.Bar> Bars
{
    get
    {
        // Starts from an empty ArrayFromC(0), which the native getter fills through the ref
        // parameter.
        ArrayFromC what = new ArrayFromC(0);
        MeshItem_getBarsMainViewGeometry(ref what, _sharedPtr);		
        // Each element pointer becomes a new Bar wrapper. CreateNonOwnedSharedPtr runs on every
        // read, so each read hands the list a new copy of this object's pointer, together with a
        // delegate that destroys such a copy and the native list-edit functions for Bars.
        return what.DataAsListStructPtr(intptr => new Fensarex.StrakonInterfaces.Mesh.Bar(intptr), CreateNonOwnedSharedPtr(), intptr => MeshItem_destroyMainViewGeometry(intptr), MeshItem_addBarsMainViewGeometry, MeshItem_clearBarsMainViewGeometry, MeshItem_insertBarsMainViewGeometry, MeshItem_removeBarsMainViewGeometry, MeshItem_removeAtBarsMainViewGeometry);
    }
    set  
    {			
        ArrayFromC val = new ArrayFromC(0);
        // Each element contributes its SharedPtr, so the array carries the elements' own pointers
        // rather than copies made here.
        val.ReadFromListStructPtr(value, structPtr=>structPtr.SharedPtr);
        MeshItem_setBarsMainViewGeometry(_sharedPtr, val);
        // Disposed only after the native setter returns, so the array stays valid for the whole
        // call.
        val.Dispose();
    }
}

/// <summary>
/// newSize goes to native code with no check on the C# side, including for negative values.
/// </summary>
public void ResizeBars(int newSize)
{
    MeshItem_resizeBarsMainViewGeometry(_sharedPtr, newSize);
}

/* STRUCT GETTER  SPECIALIZATION AS_STRUCT_SHARED_PTR - get shared ptr of list item */

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_getPlaceUnBentBarsMainViewGeometry(ref ArrayFromC retVal, IntPtr ptr);

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_resizePlaceUnBentBarsMainViewGeometry(IntPtr ptr, int newSize);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_addPlaceUnBentBarsMainViewGeometry(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_clearPlaceUnBentBarsMainViewGeometry(IntPtr ptr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_insertPlaceUnBentBarsMainViewGeometry(IntPtr ptr, int idx, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern bool MeshItem_removePlaceUnBentBarsMainViewGeometry(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_removeAtPlaceUnBentBarsMainViewGeometry(IntPtr ptr, int idx);

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setPlaceUnBentBarsMainViewGeometry(IntPtr ptr,  ArrayFromC PlaceUnBentBars);

public ListWrapper<Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar> PlaceUnBentBars
{
    get
    {
        // Starts empty and is filled by the native getter through ref, as for Bars.
        ArrayFromC what = new ArrayFromC(0);
        MeshItem_getPlaceUnBentBarsMainViewGeometry(ref what, _sharedPtr);		
        // Same construction as Bars: PlaceUnBentBar wrappers, a fresh copy of this object's
        // pointer per read, the destroy delegate, and the PlaceUnBentBars edit functions.
        return what.DataAsListStructPtr(intptr => new Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar(intptr), CreateNonOwnedSharedPtr(), intptr => MeshItem_destroyMainViewGeometry(intptr), MeshItem_addPlaceUnBentBarsMainViewGeometry, MeshItem_clearPlaceUnBentBarsMainViewGeometry, MeshItem_insertPlaceUnBentBarsMainViewGeometry, MeshItem_removePlaceUnBentBarsMainViewGeometry, MeshItem_removeAtPlaceUnBentBarsMainViewGeometry);
    }
    set  
    {			
        ArrayFromC val = new ArrayFromC(0);
        // Packs each element's SharedPtr into the array.
        val.ReadFromListStructPtr(value, structPtr=>structPtr.SharedPtr);
        MeshItem_setPlaceUnBentBarsMainViewGeometry(_sharedPtr, val);
        // Disposed after the native call returns, as in the Bars setter.
        val.Dispose();
    }
}

/// <summary>
/// Forwards newSize unchecked, as ResizeBars does.
/// </summary>
public void ResizePlaceUnBentBars(int newSize)
{
    MeshItem_resizePlaceUnBentBarsMainViewGeometry(_sharedPtr, newSize);
}

/* STRUCT GETTER  SPECIALIZATION AS_STRUCT_SHARED_PTR - get shared ptr of list item */

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_getRadiusUnBentBarsMainViewGeometry(ref ArrayFromC retVal, IntPtr ptr);

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_resizeRadiusUnBentBarsMainViewGeometry(IntPtr ptr, int newSize);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_addRadiusUnBentBarsMainViewGeometry(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_clearRadiusUnBentBarsMainViewGeometry(IntPtr ptr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_insertRadiusUnBentBarsMainViewGeometry(IntPtr ptr, int idx, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern bool MeshItem_removeRadiusUnBentBarsMainViewGeometry(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_removeAtRadiusUnBentBarsMainViewGeometry(IntPtr ptr, int idx);

[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
private static extern void MeshItem_setRadiusUnBentBarsMainViewGeometry(IntPtr ptr,  ArrayFromC RadiusUnBentBars);

public ListWrapper<Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar> RadiusUnBentBars
{
    get
    {
        // Starts empty and is filled by the native getter through ref.
        ArrayFromC what = new ArrayFromC(0);
        MeshItem_getRadiusUnBentBarsMainViewGeometry(ref what, _sharedPtr);		
        // Same construction as Bars: RadiusUnBentBar wrappers, a fresh copy of this object's
        // pointer on every read, the destroy delegate, and the RadiusUnBentBars native edit
        // functions.
        return what.DataAsListStructPtr(intptr => new Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar(intptr), CreateNonOwnedSharedPtr(), intptr => MeshItem_destroyMainViewGeometry(intptr), MeshItem_addRadiusUnBentBarsMainViewGeometry, MeshItem_clearRadiusUnBentBarsMainViewGeometry, MeshItem_insertRadiusUnBentBarsMainViewGeometry, MeshItem_removeRadiusUnBentBarsMainViewGeometry, MeshItem_removeAtRadiusUnBentBarsMainViewGeometry);
    }
    set  
    {			
        ArrayFromC val = new ArrayFromC(0);
        // Packs each element's SharedPtr into the array.
        val.ReadFromListStructPtr(value, structPtr=>structPtr.SharedPtr);
        MeshItem_setRadiusUnBentBarsMainViewGeometry(_sharedPtr, val);
        // Disposed only after the native setter has returned.
        val.Dispose();
    }
}

/// <summary>
/// Forwards newSize to native code with no C# range check.
/// </summary>
public void ResizeRadiusUnBentBars(int newSize)
{
    MeshItem_resizeRadiusUnBentBarsMainViewGeometry(_sharedPtr, newSize);
}
#endregion

        }
    }
