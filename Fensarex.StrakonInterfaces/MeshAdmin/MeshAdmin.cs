/*
 * Wraps three objects that live in a native library so C# code can create, read, change, copy and
 * free them. Each wrapper keeps only a handle, _sharedPtr, and every property getter and setter
 * calls straight into the native library with that handle, so no field values are cached on the
 * managed side. A wrapper gets its handle in one of two ways: the parameterless constructor asks
 * the native side for a new object, and the IntPtr constructor adopts a handle it is given. In
 * both cases the finalizer later destroys the handle. WireSpacingDimensioning holds an ordered
 * chain of BarIndex objects, which it passes across the boundary as arrays of BarIndex handles.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Fensarex;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces 
{
namespace MeshAdmin 
{
/// <summary>
/// Native-backed set of ten values: frame and inside diameters with their kinds, wire spacing, the
/// overhangs of the first and last bars, the left and right frame bar counts, and the construction
/// wire spacing. Every value is stored on the native side behind _sharedPtr.
/// </summary>
[Serializable]
public  class AuxDirectionSpecification : IEquatable<AuxDirectionSpecification>, IHasSharedPtr ,System.ICloneable
{
/// <summary>
/// internal shared pointer
/// </summary>
protected IntPtr _sharedPtr;
#region DLLInterface
/// <summary>
/// Each entry point takes or returns a raw handle. The make functions return new handles, and
/// destroy frees one. MakeClone uses the clone function, while CreateNonOwnedSharedPtr uses the
/// copy function.
/// </summary>
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeAuxDirectionSpecification();
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeCopyAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeCloneAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeEmptySharedPtrAuxDirectionSpecification();
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern bool MeshAdmin_isEmptySharedPtrAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_destroyAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getDiameterFrameAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setDiameterFrameAuxDirectionSpecification(IntPtr ptr, double DiameterFrame);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getDiameterInsideAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setDiameterInsideAuxDirectionSpecification(IntPtr ptr, double DiameterInside);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getWireSpacingAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setWireSpacingAuxDirectionSpecification(IntPtr ptr, double WireSpacing);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern int MeshAdmin_getKindOfDiameterFrameAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setKindOfDiameterFrameAuxDirectionSpecification(IntPtr ptr, int KindOfDiameterFrame);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern int MeshAdmin_getKindOfDiameterInsideAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setKindOfDiameterInsideAuxDirectionSpecification(IntPtr ptr, int KindOfDiameterInside);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getOverhangFirstBarAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setOverhangFirstBarAuxDirectionSpecification(IntPtr ptr, double OverhangFirstBar);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getOverhangLastBarAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setOverhangLastBarAuxDirectionSpecification(IntPtr ptr, double OverhangLastBar);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern int MeshAdmin_getNumberOfFrameBarsLeftAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setNumberOfFrameBarsLeftAuxDirectionSpecification(IntPtr ptr, int NumberOfFrameBarsLeft);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern int MeshAdmin_getNumberOfFrameBarsRightAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setNumberOfFrameBarsRightAuxDirectionSpecification(IntPtr ptr, int NumberOfFrameBarsRight);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getConstructionWireSpacingAuxDirectionSpecification(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setConstructionWireSpacingAuxDirectionSpecification(IntPtr ptr, double ConstructionWireSpacing);
#endregion
/// <summary>
/// Reads each of the ten properties from both native objects in a fixed order and returns false at
/// the first mismatch. Doubles are compared with double.Equals, so NaN equals NaN. other must not
/// be null, because the first property read would throw.
/// </summary>
public bool Equals(AuxDirectionSpecification other)
{
if(! this.DiameterFrame.Equals (other.DiameterFrame))
	return false;
if(! this.DiameterInside.Equals (other.DiameterInside))
	return false;
if(! this.WireSpacing.Equals (other.WireSpacing))
	return false;
if(! this.KindOfDiameterFrame.Equals (other.KindOfDiameterFrame))
	return false;
if(! this.KindOfDiameterInside.Equals (other.KindOfDiameterInside))
	return false;
if(! this.OverhangFirstBar.Equals (other.OverhangFirstBar))
	return false;
if(! this.OverhangLastBar.Equals (other.OverhangLastBar))
	return false;
if(! this.NumberOfFrameBarsLeft.Equals (other.NumberOfFrameBarsLeft))
	return false;
if(! this.NumberOfFrameBarsRight.Equals (other.NumberOfFrameBarsRight))
	return false;
if(! this.ConstructionWireSpacing.Equals (other.ConstructionWireSpacing))
	return false;
return true;
}
/// <summary>
/// Returns null when this wrapper holds a zero handle, for example after being built with
/// IntPtr.Zero. Otherwise it wraps the handle from the native clone function in a new instance,
/// whose own finalizer frees it independently of this one.
/// </summary>
public AuxDirectionSpecification MakeClone ()
{
    if(_sharedPtr==System.IntPtr.Zero)
        return null;
    return new AuxDirectionSpecification (MeshAdmin_makeCloneAuxDirectionSpecification(_sharedPtr)); 
}

/// <summary>
/// Hides the inherited shallow copy inside this class. A field copy would leave two wrappers with
/// the same handle, and each of their finalizers would call destroy on it.
/// </summary>
private new object MemberwiseClone ()
{
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}
/// <summary>
/// Satisfies ICloneable through MakeClone, so the result can be null when the handle is zero.
/// </summary>
public object Clone()
{
    return MakeClone ();
}
/// <summary>
/// Returns a handle to a native empty object that no wrapper stores. Nothing here frees it;
/// DestroySharedPtr is the matching release.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
	return MeshAdmin_makeEmptySharedPtrAuxDirectionSpecification();
}
/// <summary>
/// Allocates the native object first, then uses reflection to look up a public method named
/// DefaultAuxDirectionSpecification on the runtime type, which can be a derived class. If that
/// method exists, it is invoked with no arguments so it can set starting values through the
/// properties. It must therefore be parameterless.
/// </summary>
public AuxDirectionSpecification()
{
    _sharedPtr= MeshAdmin_makeAuxDirectionSpecification();
    System.Reflection.MethodInfo miDefault= this.GetType().GetMethod("DefaultAuxDirectionSpecification");
    if(miDefault!= null)
        miDefault.Invoke(this,null);
}
/// <summary>
/// Takes ownership of the given handle: this wrapper's finalizer will destroy it. A zero handle is
/// accepted; MakeClone then returns null and CreateNonOwnedSharedPtr returns zero.
/// </summary>
public AuxDirectionSpecification(IntPtr psharedptr)
{
    _sharedPtr= psharedptr;
}
/// <summary>
/// Hands the caller a separate handle made by the native copy function, which this wrapper does not
/// track or free. A zero handle yields zero without calling native code.
/// </summary>
public IntPtr CreateNonOwnedSharedPtr()
{
    if(_sharedPtr != System.IntPtr.Zero)
        return MeshAdmin_makeCopyAuxDirectionSpecification(_sharedPtr);
    return System.IntPtr.Zero;
}
/// <summary>
/// A zero pointer counts as empty without any native call. Any other pointer is checked by the
/// native side.
/// </summary>
public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
    if(psharedptr != System.IntPtr.Zero)
        return MeshAdmin_isEmptySharedPtrAuxDirectionSpecification(psharedptr);  
    return true;
}
/// <summary>
/// Zero pointers are ignored, so calling this with the result of a failed CreateNonOwnedSharedPtr
/// does nothing.
/// </summary>
public static void DestroySharedPtr(IntPtr psharedptr)
{
    if(psharedptr!=System.IntPtr.Zero)
        MeshAdmin_destroyAuxDirectionSpecification(psharedptr);
}
/// <summary>
/// Frees the native object once. Zeroing the field after destroy means a second pass through this
/// code finds zero and skips the native call.
/// </summary>
~AuxDirectionSpecification()
{
    lock(this)
    {
    if(_sharedPtr!=System.IntPtr.Zero)
    {
        MeshAdmin_destroyAuxDirectionSpecification(_sharedPtr);
        _sharedPtr= System.IntPtr.Zero;
    }
    }
}
/// <summary>
/// Returns the stored handle itself, not a copy, so it stays valid only while this wrapper is
/// reachable. The BarNumbersChain setter reads BarIndex handles this way.
/// </summary>
public IntPtr SharedPtr
{
get{ return  _sharedPtr;}
}
/// <summary>
/// Every access to this and the following properties crosses into native code with _sharedPtr. Two
/// reads can therefore differ if another wrapper or native code changed the object in between.
/// </summary>
public double DiameterFrame
        {
            get { return MeshAdmin_getDiameterFrameAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setDiameterFrameAuxDirectionSpecification(_sharedPtr,value); }
        }
public double DiameterInside
        {
            get { return MeshAdmin_getDiameterInsideAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setDiameterInsideAuxDirectionSpecification(_sharedPtr,value); }
        }
public double WireSpacing
        {
            get { return MeshAdmin_getWireSpacingAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setWireSpacingAuxDirectionSpecification(_sharedPtr,value); }
        }
/// <summary>
/// Passed through as a raw int in both directions; no range is checked here.
/// </summary>
public int KindOfDiameterFrame
        {
            get { return MeshAdmin_getKindOfDiameterFrameAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setKindOfDiameterFrameAuxDirectionSpecification(_sharedPtr,value); }
        }
public int KindOfDiameterInside
        {
            get { return MeshAdmin_getKindOfDiameterInsideAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setKindOfDiameterInsideAuxDirectionSpecification(_sharedPtr,value); }
        }
public double OverhangFirstBar
        {
            get { return MeshAdmin_getOverhangFirstBarAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setOverhangFirstBarAuxDirectionSpecification(_sharedPtr,value); }
        }
public double OverhangLastBar
        {
            get { return MeshAdmin_getOverhangLastBarAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setOverhangLastBarAuxDirectionSpecification(_sharedPtr,value); }
        }
/// <summary>
/// Counts are plain ints forwarded unchanged; negative values reach the native setter as given.
/// </summary>
public int NumberOfFrameBarsLeft
        {
            get { return MeshAdmin_getNumberOfFrameBarsLeftAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setNumberOfFrameBarsLeftAuxDirectionSpecification(_sharedPtr,value); }
        }
public int NumberOfFrameBarsRight
        {
            get { return MeshAdmin_getNumberOfFrameBarsRightAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setNumberOfFrameBarsRightAuxDirectionSpecification(_sharedPtr,value); }
        }
public double ConstructionWireSpacing
        {
            get { return MeshAdmin_getConstructionWireSpacingAuxDirectionSpecification(_sharedPtr); }
            set { MeshAdmin_setConstructionWireSpacingAuxDirectionSpecification(_sharedPtr,value); }
        }
}

/// <summary>
/// Native-backed wrapper around a single int Index. WireSpacingDimensioning builds these from
/// element handles in its chain.
/// </summary>
[Serializable]
public  class BarIndex : IEquatable<BarIndex>, IHasSharedPtr ,System.ICloneable
{
/// <summary>
/// internal shared pointer
/// </summary>
protected IntPtr _sharedPtr;
#region DLLInterface
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeBarIndex();
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeCopyBarIndex(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeCloneBarIndex(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeEmptySharedPtrBarIndex();
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern bool MeshAdmin_isEmptySharedPtrBarIndex(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_destroyBarIndex(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern int MeshAdmin_getIndexBarIndex(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setIndexBarIndex(IntPtr ptr, int Index);
#endregion
/// <summary>
/// Only Index is compared, so two distinct native objects with the same Index are equal. other must
/// not be null.
/// </summary>
public bool Equals(BarIndex other)
{
if(! this.Index.Equals (other.Index))
	return false;
return true;
}
/// <summary>
/// Same rule as the other wrappers: a zero handle gives null, and otherwise the clone gets its own
/// owned handle.
/// </summary>
public BarIndex MakeClone ()
{
    if(_sharedPtr==System.IntPtr.Zero)
        return null;
    return new BarIndex (MeshAdmin_makeCloneBarIndex(_sharedPtr)); 
}

private new object MemberwiseClone ()
{
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}
public object Clone()
{
    return MakeClone ();
}
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
	return MeshAdmin_makeEmptySharedPtrBarIndex();
}
/// <summary>
/// After allocating, it runs an optional public parameterless DefaultBarIndex method found by
/// reflection on the runtime type.
/// </summary>
public BarIndex()
{
    _sharedPtr= MeshAdmin_makeBarIndex();
    System.Reflection.MethodInfo miDefault= this.GetType().GetMethod("DefaultBarIndex");
    if(miDefault!= null)
        miDefault.Invoke(this,null);
}
/// <summary>
/// Adopts the handle; the finalizer below will destroy it. This is how chain elements returned from
/// native code get wrapped.
/// </summary>
public BarIndex(IntPtr psharedptr)
{
    _sharedPtr= psharedptr;
}
public IntPtr CreateNonOwnedSharedPtr()
{
    if(_sharedPtr != System.IntPtr.Zero)
        return MeshAdmin_makeCopyBarIndex(_sharedPtr);
    return System.IntPtr.Zero;
}
public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
    if(psharedptr != System.IntPtr.Zero)
        return MeshAdmin_isEmptySharedPtrBarIndex(psharedptr);  
    return true;
}
public static void DestroySharedPtr(IntPtr psharedptr)
{
    if(psharedptr!=System.IntPtr.Zero)
        MeshAdmin_destroyBarIndex(psharedptr);
}
/// <summary>
/// Destroys the handle once and zeroes it, so a repeated pass does nothing.
/// </summary>
~BarIndex()
{
    lock(this)
    {
    if(_sharedPtr!=System.IntPtr.Zero)
    {
        MeshAdmin_destroyBarIndex(_sharedPtr);
        _sharedPtr= System.IntPtr.Zero;
    }
    }
}
public IntPtr SharedPtr
{
get{ return  _sharedPtr;}
}
/// <summary>
/// Reads and writes go straight to the native object; no range is checked here.
/// </summary>
public int Index
        {
            get { return MeshAdmin_getIndexBarIndex(_sharedPtr); }
            set { MeshAdmin_setIndexBarIndex(_sharedPtr,value); }
        }
}

/// <summary>
/// Native-backed wrapper holding a Direction int, a Distance double, and an ordered chain of
/// BarIndex objects reached through BarNumbersChain.
/// </summary>
[Serializable]
public  class WireSpacingDimensioning : IEquatable<WireSpacingDimensioning>, IHasSharedPtr ,System.ICloneable
{
/// <summary>
/// internal shared pointer
/// </summary>
protected IntPtr _sharedPtr;
#region DLLInterface
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeWireSpacingDimensioning();
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeCopyWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeCloneWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern IntPtr MeshAdmin_makeEmptySharedPtrWireSpacingDimensioning();
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern bool MeshAdmin_isEmptySharedPtrWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_destroyWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern int MeshAdmin_getDirectionWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setDirectionWireSpacingDimensioning(IntPtr ptr, int Direction);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern double MeshAdmin_getDistanceWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setDistanceWireSpacingDimensioning(IntPtr ptr, double Distance);
/// <summary>
/// These per-element list functions are not called directly. The BarNumbersChain getter hands them
/// to the list wrapper it builds.
/// </summary>
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_resizeBarNumbersChainWireSpacingDimensioning(IntPtr ptr, int newSize);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_addBarNumbersChainWireSpacingDimensioning(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_clearBarNumbersChainWireSpacingDimensioning(IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_insertBarNumbersChainWireSpacingDimensioning(IntPtr ptr, int idx, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern bool MeshAdmin_removeBarNumbersChainWireSpacingDimensioning(IntPtr ptr, IntPtr objSharedPtr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_removeAtBarNumbersChainWireSpacingDimensioning(IntPtr ptr, int idx);
/// <summary>
/// The native getter fills the ArrayFromC passed by reference, and the setter receives one filled
/// on the managed side.
/// </summary>
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_getBarNumbersChainWireSpacingDimensioning(ref ArrayFromC retVal, IntPtr ptr);
[DllImport("dkse-x64.dll",CharSet=CharSet.Unicode)]
private static extern void MeshAdmin_setBarNumbersChainWireSpacingDimensioning(IntPtr ptr,ArrayFromC BarNumbersChain);
#endregion
/// <summary>
/// Compares Direction, then Distance, then the chains. Each side's BarNumbersChain read builds a
/// new list wrapper from native data, so the last test depends on how ListWrapper&lt;BarIndex&gt;
/// defines Equals.
/// </summary>
public bool Equals(WireSpacingDimensioning other)
{
if(! this.Direction.Equals (other.Direction))
	return false;
if(! this.Distance.Equals (other.Distance))
	return false;
if(! this.BarNumbersChain.Equals (other.BarNumbersChain))
	return false;
return true;
}
/// <summary>
/// A zero handle gives null; otherwise the new wrapper owns the native clone.
/// </summary>
public WireSpacingDimensioning MakeClone ()
{
    if(_sharedPtr==System.IntPtr.Zero)
        return null;
    return new WireSpacingDimensioning (MeshAdmin_makeCloneWireSpacingDimensioning(_sharedPtr)); 
}

private new object MemberwiseClone ()
{
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}
public object Clone()
{
    return MakeClone ();
}
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
	return MeshAdmin_makeEmptySharedPtrWireSpacingDimensioning();
}
/// <summary>
/// After allocating, it runs an optional public parameterless DefaultWireSpacingDimensioning method
/// found by reflection.
/// </summary>
public WireSpacingDimensioning()
{
    _sharedPtr= MeshAdmin_makeWireSpacingDimensioning();
    System.Reflection.MethodInfo miDefault= this.GetType().GetMethod("DefaultWireSpacingDimensioning");
    if(miDefault!= null)
        miDefault.Invoke(this,null);
}
public WireSpacingDimensioning(IntPtr psharedptr)
{
    _sharedPtr= psharedptr;
}
public IntPtr CreateNonOwnedSharedPtr()
{
    if(_sharedPtr != System.IntPtr.Zero)
        return MeshAdmin_makeCopyWireSpacingDimensioning(_sharedPtr);
    return System.IntPtr.Zero;
}
public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
    if(psharedptr != System.IntPtr.Zero)
        return MeshAdmin_isEmptySharedPtrWireSpacingDimensioning(psharedptr);  
    return true;
}
public static void DestroySharedPtr(IntPtr psharedptr)
{
    if(psharedptr!=System.IntPtr.Zero)
        MeshAdmin_destroyWireSpacingDimensioning(psharedptr);
}
/// <summary>
/// Destroys this object's own handle once. Handles given to list wrappers by
/// CreateNonOwnedSharedPtr are separate and are not freed here.
/// </summary>
~WireSpacingDimensioning()
{
    lock(this)
    {
    if(_sharedPtr!=System.IntPtr.Zero)
    {
        MeshAdmin_destroyWireSpacingDimensioning(_sharedPtr);
        _sharedPtr= System.IntPtr.Zero;
    }
    }
}
public IntPtr SharedPtr
{
get{ return  _sharedPtr;}
}
public int Direction
        {
            get { return MeshAdmin_getDirectionWireSpacingDimensioning(_sharedPtr); }
            set { MeshAdmin_setDirectionWireSpacingDimensioning(_sharedPtr,value); }
        }
public double Distance
        {
            get { return MeshAdmin_getDistanceWireSpacingDimensioning(_sharedPtr); }
            set { MeshAdmin_setDistanceWireSpacingDimensioning(_sharedPtr,value); }
        }
/// <summary>
/// Every read builds a new list and requests a new handle to this object.
/// </summary>
public ListWrapper<BarIndex> BarNumbersChain
        {
            get 
            { 
                // Starts empty; the native call fills it with one handle per chain element.
                ArrayFromC retVal= new ArrayFromC(0);
                MeshAdmin_getBarNumbersChainWireSpacingDimensioning(ref retVal, _sharedPtr);
                // Each element handle is wrapped in a BarIndex that takes ownership of it. The
                // list also receives a fresh handle to this object from CreateNonOwnedSharedPtr,
                // together with the native destroy, add, clear, insert, remove and removeAt
                // functions for this chain.
                return ArrayFromCSpecialization.DataAsListStructPtr<BarIndex>( retVal, (IntPtr intptr) => { return new BarIndex(intptr); }, CreateNonOwnedSharedPtr(), MeshAdmin_destroyWireSpacingDimensioning, MeshAdmin_addBarNumbersChainWireSpacingDimensioning, MeshAdmin_clearBarNumbersChainWireSpacingDimensioning, MeshAdmin_insertBarNumbersChainWireSpacingDimensioning, MeshAdmin_removeBarNumbersChainWireSpacingDimensioning, MeshAdmin_removeAtBarNumbersChainWireSpacingDimensioning ); 
            }
            set 
            {
                // Packs the SharedPtr of each BarIndex in value into an ArrayFromC, in list order.
                // The BarIndex wrappers keep ownership of their handles.
                ArrayFromC retVal= new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<BarIndex>(ref retVal, value, (BarIndex structPtr)=> { return structPtr.SharedPtr;} );          
                // The native side reads the array during this call, and the buffer is disposed
                // right after the call returns, so the native side must not hold on to it.
                MeshAdmin_setBarNumbersChainWireSpacingDimensioning(_sharedPtr, retVal);
                retVal.Dispose(); 
            }
        }
/// <summary>
/// Changes the chain length directly on the native side. What any added elements contain is decided
/// there, and a later BarNumbersChain read shows the result.
/// </summary>
public void ResizeBarNumbersChain(int newSize)
        {
            MeshAdmin_resizeBarNumbersChainWireSpacingDimensioning(_sharedPtr, newSize);
        }
}

}
}
