/*
 * Wraps a native stair-finishing record that lives behind an IntPtr handle, so every property read
 * or write is a P/Invoke call into dkse-x64 and no managed field holds the values. The
 * parameterless constructor creates the native record and then uses reflection to run
 * DefaultStairFinishingData, which zeroes the seven dimensions. The IntPtr constructor adopts a
 * handle made elsewhere. The finalizer destroys whichever handle the instance holds, while the
 * static helpers create, test and destroy handles that no instance tracks. MakeClone and Clone
 * wrap the native clone in a new wrapper that owns its own handle.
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
public class StairFinishingData :IEquatable<StairFinishingData>,
	IHasSharedPtr,
	ICloneable
{
	/// <summary>
	/// Each import binds one native export by name; every accessor after the lifecycle functions
	/// takes the handle as its first argument.
	/// </summary>
	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeStairFinishingData();


	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeCopyStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeCloneStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static IntPtr DialogConfiguration_makeEmptySharedPtrStairFinishingData();

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static bool DialogConfiguration_isEmptySharedPtrStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_destroyStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getTreadThicknessAtFootStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadThicknessAtFootStairFinishingData(IntPtr ptr, double TreadThicknessAtFoot);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getTreadThicknessAtFootExceedAllowedStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadThicknessAtFootExceedAllowedStairFinishingData(IntPtr ptr, double TreadThicknessAtFootExceedAllowed);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getTreadThicknessStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadThicknessStairFinishingData(IntPtr ptr, double TreadThickness);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getTreadThicknessAtHeadStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setTreadThicknessAtHeadStairFinishingData(IntPtr ptr, double TreadThicknessAtHead);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getRiserThicknessStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setRiserThicknessStairFinishingData(IntPtr ptr, double RiserThickness);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getNosingStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setNosingStairFinishingData(IntPtr ptr, double Nosing);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static double DialogConfiguration_getRiserSlantedStairFinishingData(IntPtr ptr);

	[DllImport ("dkse-x64", CharSet=CharSet.Unicode)]
	private extern static void DialogConfiguration_setRiserSlantedStairFinishingData(IntPtr ptr, double RiserSlanted);

/// <summary>
/// Each assignment goes through a property setter, so it is a native call on _sharedPtr. The
/// parameterless constructor finds this method by its exact name, so renaming it would silently
/// skip the zeroing.
/// </summary>
public void DefaultStairFinishingData()
{
    TreadThicknessAtFoot = 0.0;
    TreadThicknessAtFootExceedAllowed = 0.0;
    TreadThickness = 0.0;
    TreadThicknessAtHead = 0.0;
    RiserThickness = 0.0;
    Nosing = 0.0;
    RiserSlanted = 0.0;
}

    /// <summary>
    /// Compares the seven values in order and returns false at the first difference; both sides are
    /// fetched from native code. double.Equals treats NaN as equal to NaN, so two records that both
    /// hold NaN for Nosing compare equal, and 0.0 equals -0.0.
    /// </summary>
    public bool Equals(StairFinishingData other)
    {
        if (!TreadThicknessAtFoot.Equals(other.TreadThicknessAtFoot)) return false;
        if (!TreadThicknessAtFootExceedAllowed.Equals(other.TreadThicknessAtFootExceedAllowed)) return false;
        if (!TreadThickness.Equals(other.TreadThickness)) return false;
        if (!TreadThicknessAtHead.Equals(other.TreadThicknessAtHead)) return false;
        if (!RiserThickness.Equals(other.RiserThickness)) return false;
        if (!Nosing.Equals(other.Nosing)) return false;
        if (!RiserSlanted.Equals(other.RiserSlanted)) return false;
        return true;
    }

    /// <summary>
    /// With no handle, for example a wrapper built from IntPtr.Zero, this returns null without
    /// calling native code. Otherwise a new wrapper adopts the native clone, and that wrapper's
    /// finalizer will destroy it.
    /// </summary>
    public StairFinishingData MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new StairFinishingData(DialogConfiguration_makeCloneStairFinishingData(_sharedPtr));
    }

    /// <summary>
    /// This private method has the same name, so a MemberwiseClone call inside this class resolves
    /// here and throws. A memberwise copy would copy _sharedPtr, leaving two finalizers to destroy
    /// one handle.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// The ICloneable entry point returns MakeClone's result, so it also yields null for a wrapper
    /// that has no handle.
    /// </summary>
    public object Clone()
    {
        return this.MakeClone();
    }

/// <summary>
/// The native handle owned by this instance, set by a constructor and cleared only by the finalizer
/// after it destroys the record; zero means there is no record.
/// </summary>
protected IntPtr _sharedPtr;

/// <summary>
/// The returned handle is owned by no wrapper, so nothing in this class releases it;
/// DestroySharedPtr accepts it.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
	return DialogConfiguration_makeEmptySharedPtrStairFinishingData();
}

/// <summary>
/// Creates the native record, then looks up a public method named DefaultStairFinishingData and
/// invokes it with no arguments; here it exists, so a new object starts with all seven values at
/// 0.0.
/// </summary>
public StairFinishingData()
{
	this._sharedPtr = DialogConfiguration_makeStairFinishingData();
	System.Reflection.MethodInfo info = this.GetType().GetMethod("DefaultStairFinishingData");
	if (info != null)
		info.Invoke(this, null);
}

/// <summary>
/// Adopts the handle as is: this wrapper's finalizer will destroy it. The caller must therefore not
/// destroy it separately or give it to a second owning wrapper.
/// </summary>
public StairFinishingData(IntPtr psharedptr)
{
	this._sharedPtr = psharedptr;
}

/// <summary>
/// Returns a handle from the native copy function that this wrapper does not track, so this
/// instance's finalizer never releases it; returns IntPtr.Zero when the wrapper holds no handle.
/// </summary>
public IntPtr CreateNonOwnedSharedPtr()
{
	if(_sharedPtr!=IntPtr.Zero)	return DialogConfiguration_makeCopyStairFinishingData(_sharedPtr);
	return IntPtr.Zero;
}

/// <summary>
/// Zero counts as empty before any native call, so the native check only ever receives a nonzero
/// handle.
/// </summary>
public static bool IsEmptySharedPtr(IntPtr psharedptr)
{
	return (psharedptr==IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrStairFinishingData(psharedptr);
}
/// <summary>
/// Ignores IntPtr.Zero. It is meant for untracked handles, not for SharedPtr of a live wrapper,
/// whose finalizer would destroy that handle a second time.
/// </summary>
public static void DestroySharedPtr(IntPtr psharedptr)
{
	if(psharedptr==IntPtr.Zero)		return;
	DialogConfiguration_destroyStairFinishingData(psharedptr);
}
/// <summary>
/// Destroys the owned handle and zeroes the field, so a repeated run does nothing.
/// </summary>
~StairFinishingData()
{
	lock(this)
	{
		if(_sharedPtr!=IntPtr.Zero)
		{
			DialogConfiguration_destroyStairFinishingData(_sharedPtr);
			_sharedPtr=IntPtr.Zero;
		}
	}
}
/// <summary>
/// Read-only access to the raw handle; ownership stays with this wrapper.
/// </summary>
public System.IntPtr SharedPtr
{
  get{return _sharedPtr;}
}

/// <summary>
/// Like every property here, get and set go straight to the native record with no managed copy, so
/// each access costs one native call.
/// </summary>
public double TreadThicknessAtFoot
{
    get { return  DialogConfiguration_getTreadThicknessAtFootStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setTreadThicknessAtFootStairFinishingData(_sharedPtr, value); }
}


public double TreadThicknessAtFootExceedAllowed
{
    get { return  DialogConfiguration_getTreadThicknessAtFootExceedAllowedStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setTreadThicknessAtFootExceedAllowedStairFinishingData(_sharedPtr, value); }
}


public double TreadThickness
{
    get { return  DialogConfiguration_getTreadThicknessStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setTreadThicknessStairFinishingData(_sharedPtr, value); }
}


public double TreadThicknessAtHead
{
    get { return  DialogConfiguration_getTreadThicknessAtHeadStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setTreadThicknessAtHeadStairFinishingData(_sharedPtr, value); }
}


public double RiserThickness
{
    get { return  DialogConfiguration_getRiserThicknessStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setRiserThicknessStairFinishingData(_sharedPtr, value); }
}


public double Nosing
{
    get { return  DialogConfiguration_getNosingStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setNosingStairFinishingData(_sharedPtr, value); }
}


public double RiserSlanted
{
    get { return  DialogConfiguration_getRiserSlantedStairFinishingData(_sharedPtr); }
    set { DialogConfiguration_setRiserSlantedStairFinishingData(_sharedPtr, value); }
}

};

};
#pragma warning restore 1591
