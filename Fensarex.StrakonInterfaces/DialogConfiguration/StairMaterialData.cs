/*
 * Wraps a native stair material record behind an IntPtr handle. It uses the same lifecycle as the
 * finishing wrapper: owning constructors, a finalizer that destroys the handle, static helpers for
 * untracked handles, and a MakeClone backed by native code. Its eight integer properties, five
 * material values and three part type ids, are each read and written through P/Invoke. The static
 * helpers read default part type ids from Services.Profile. StairMaterialDataByStairType combines
 * them into a new record for a given stair type and leaves the material values as the native
 * constructor set them.
 */
#pragma warning disable 1591
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
using System;
using System.Runtime.InteropServices;
using System.Reflection;

using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;



[System.Serializable]
public class StairMaterialData :IEquatable<StairMaterialData>,
	IHasSharedPtr,
	ICloneable
{
	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeStairMaterialData();


	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeCopyStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeCloneStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeEmptySharedPtrStairMaterialData();

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static bool DialogConfiguration_isEmptySharedPtrStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_destroyStairMaterialData(IntPtr ptr);

	/// <summary>
	/// Material values and part type ids cross the boundary as 32-bit integers, matching the int
	/// properties below.
	/// </summary>
	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getStairBodyMaterialStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setStairBodyMaterialStairMaterialData(IntPtr ptr, Int32 StairBodyMaterial);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getTreadAtFootMaterialStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadAtFootMaterialStairMaterialData(IntPtr ptr, Int32 TreadAtFootMaterial);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getTreadMaterialStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadMaterialStairMaterialData(IntPtr ptr, Int32 TreadMaterial);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getTreadAtHeadMaterialStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadAtHeadMaterialStairMaterialData(IntPtr ptr, Int32 TreadAtHeadMaterial);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getRiserMaterialStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setRiserMaterialStairMaterialData(IntPtr ptr, Int32 RiserMaterial);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getStairPartTypeIdStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setStairPartTypeIdStairMaterialData(IntPtr ptr, Int32 StairPartTypeId);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getStairRawBodyPartTypeIdStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setStairRawBodyPartTypeIdStairMaterialData(IntPtr ptr, Int32 StairRawBodyPartTypeId);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static Int32 DialogConfiguration_getStairFinishingPartTypeIdStairMaterialData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setStairFinishingPartTypeIdStairMaterialData(IntPtr ptr, Int32 StairFinishingPartTypeId);

/// <summary>
/// Maps stairType 1, 2 and 3 to one profile key each, passing 69, 70 and 71 as GetInt's second
/// argument. Any other value, including 0 or a negative number, returns 0 without reading the
/// profile. Example: stairType 2 reads "cube_standardPartType_single_winder_stairs" with 70 as the
/// second argument.
/// </summary>
public static int standardPartType(int stairType)
{
    switch (stairType)
    {
        case 1:   return Services.Profile.GetInt("cube_standardPartType_straight_stairs", 69);
        case 2:   return Services.Profile.GetInt("cube_standardPartType_single_winder_stairs", 70);
        case 3:   return Services.Profile.GetInt("cube_standardPartType_double_winder_stairs", 71);
		default: break;
    }
    return 0;
}

/// <summary>
/// Reads the profile on every call with 73 as GetInt's second argument; nothing is cached here.
/// </summary>
public static int standardRawBodyPartType()
{
    return Services.Profile.GetInt("cube_standardPartType_stairs_raw_body", 73);
}

/// <summary>
/// Follows the same pattern for the finishing part type, with 72 as the second argument.
/// </summary>
public static int standardFinishingPartType()
{
    return Services.Profile.GetInt("cube_standardPartType_stairs_finishing", 72);
}

/// <summary>
/// Creates a new owning wrapper and writes the three part type ids into its native record; the five
/// material values are left untouched. An unknown stairType still yields a record, with
/// StairPartTypeId set to 0. Every call creates a separate native record, released by its own
/// wrapper's finalizer.
/// </summary>
public static StairMaterialData StairMaterialDataByStairType(int stairType)
{
	var materialData = new StairMaterialData();
	materialData.StairPartTypeId = standardPartType(stairType);
	materialData.StairFinishingPartTypeId = standardFinishingPartType();
	materialData.StairRawBodyPartTypeId = standardRawBodyPartType();
	return materialData;
}

    /// <summary>
    /// Makes eight integer comparisons in declaration order, each fetching both values from native
    /// code, and returns false at the first mismatch. Integers have no NaN or signed-zero cases, so
    /// this is plain value equality.
    /// </summary>
    public bool Equals(StairMaterialData other)
    {
        if (!StairBodyMaterial.Equals(other.StairBodyMaterial)) return false;
        if (!TreadAtFootMaterial.Equals(other.TreadAtFootMaterial)) return false;
        if (!TreadMaterial.Equals(other.TreadMaterial)) return false;
        if (!TreadAtHeadMaterial.Equals(other.TreadAtHeadMaterial)) return false;
        if (!RiserMaterial.Equals(other.RiserMaterial)) return false;
        if (!StairPartTypeId.Equals(other.StairPartTypeId)) return false;
        if (!StairRawBodyPartTypeId.Equals(other.StairRawBodyPartTypeId)) return false;
        if (!StairFinishingPartTypeId.Equals(other.StairFinishingPartTypeId)) return false;
        return true;
    }

    /// <summary>
    /// Returns null when the wrapper has no handle; otherwise a new wrapper adopts the native clone
    /// and will destroy it when finalized.
    /// </summary>
    public StairMaterialData MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new StairMaterialData(DialogConfiguration_makeCloneStairMaterialData(_sharedPtr));
    }

    /// <summary>
    /// Any MemberwiseClone call inside this class lands here and throws, so two wrappers never
    /// share one handle and its destruction.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
        return this.MakeClone();
    }

/// <summary>
/// The owned native handle, set by a constructor and zeroed by the finalizer after the record is
/// destroyed.
/// </summary>
protected IntPtr _sharedPtr;

/// <summary>
/// The empty handle returned here is tracked by no wrapper; DestroySharedPtr is the release path
/// this class provides.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
	return DialogConfiguration_makeEmptySharedPtrStairMaterialData();
}

/// <summary>
/// Looks up a public method named DefaultStairMaterialData on the runtime type. This class declares
/// none, so for a plain StairMaterialData info is null and the values stay as the native
/// constructor set them. A derived type that declares such a method has it invoked here with no
/// arguments.
/// </summary>
public StairMaterialData()
{
	this._sharedPtr = DialogConfiguration_makeStairMaterialData();
	System.Reflection.MethodInfo info = this.GetType().GetMethod("DefaultStairMaterialData");
	if (info != null)
		info.Invoke(this, null);
}

/// <summary>
/// Takes ownership of the handle as given; the finalizer will destroy it, so the caller must not
/// destroy it as well.
/// </summary>
public StairMaterialData(IntPtr psharedptr)
{
	this._sharedPtr = psharedptr;
}

/// <summary>
/// The copy comes from the native copy function and is not tracked, so this wrapper's finalizer
/// leaves it alone; returns zero when there is no handle.
/// </summary>
public IntPtr CreateNonOwnedSharedPtr()
{
	if(_sharedPtr!=IntPtr.Zero)	return DialogConfiguration_makeCopyStairMaterialData(_sharedPtr);
	return IntPtr.Zero;
}

/// <summary>
/// A zero handle returns true at once, so the native function never receives IntPtr.Zero.
/// </summary>
public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
	return (psharedptr==IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrStairMaterialData(psharedptr);
}
/// <summary>
/// Ignores zero. Passing the SharedPtr of a live wrapper would lead its finalizer to destroy the
/// same handle again.
/// </summary>
public static void DestroySharedPtr(IntPtr psharedptr)
{
	if(psharedptr==IntPtr.Zero)		return;
	DialogConfiguration_destroyStairMaterialData(psharedptr);
}
/// <summary>
/// Destroys the owned handle and then zeroes it, so a repeated run does nothing.
/// </summary>
~StairMaterialData()
{
	lock(this)
	{
		if(_sharedPtr!=IntPtr.Zero)
		{
			DialogConfiguration_destroyStairMaterialData(_sharedPtr);
			_sharedPtr=IntPtr.Zero;
		}
	}
}
/// <summary>
/// Exposes the handle for reading only; the wrapper keeps ownership.
/// </summary>
public System.IntPtr SharedPtr
{
  get{return _sharedPtr;}
}

/// <summary>
/// Each get and set is one native call on _sharedPtr; the same holds for the other seven integer
/// properties below.
/// </summary>
public int StairBodyMaterial
{
    get { return  DialogConfiguration_getStairBodyMaterialStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setStairBodyMaterialStairMaterialData(_sharedPtr, value); }
}


public int TreadAtFootMaterial
{
    get { return  DialogConfiguration_getTreadAtFootMaterialStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setTreadAtFootMaterialStairMaterialData(_sharedPtr, value); }
}


public int TreadMaterial
{
    get { return  DialogConfiguration_getTreadMaterialStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setTreadMaterialStairMaterialData(_sharedPtr, value); }
}


public int TreadAtHeadMaterial
{
    get { return  DialogConfiguration_getTreadAtHeadMaterialStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setTreadAtHeadMaterialStairMaterialData(_sharedPtr, value); }
}


public int RiserMaterial
{
    get { return  DialogConfiguration_getRiserMaterialStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setRiserMaterialStairMaterialData(_sharedPtr, value); }
}


public int StairPartTypeId
{
    get { return  DialogConfiguration_getStairPartTypeIdStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setStairPartTypeIdStairMaterialData(_sharedPtr, value); }
}


public int StairRawBodyPartTypeId
{
    get { return  DialogConfiguration_getStairRawBodyPartTypeIdStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setStairRawBodyPartTypeIdStairMaterialData(_sharedPtr, value); }
}


public int StairFinishingPartTypeId
{
    get { return  DialogConfiguration_getStairFinishingPartTypeIdStairMaterialData(_sharedPtr); }
    set { DialogConfiguration_setStairFinishingPartTypeIdStairMaterialData(_sharedPtr, value); }
}

};

};
#pragma warning restore 1591
