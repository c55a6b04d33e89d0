/*
 * Wraps a native stair-head record in dkse-x64.dll by handle, exposing a type code and two
 * sub-records whose getters and setters call native code on each access. Construction and
 * destruction follow the same scheme as the foot record: the parameterless constructor allocates
 * and then applies DefaultStairHeadData through reflection. The finalizer destroys the owned
 * handle, and handles from the CreateNonOwned methods are freed only through DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
[Serializable]
public class StairHeadData : IEquatable< StairHeadData >, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// IntPtr.Zero marks a wrapper with no native record; MakeClone, CreateNonOwnedSharedPtr and
	/// the finalizer test for it.
	/// </summary>
	protected IntPtr _sharedPtr;
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeStairHeadData();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCopyStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCloneStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairHeadData();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getHeadTypeStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setHeadTypeStairHeadData(System.IntPtr ptr, int HeadType);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getHeadCorbelStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setHeadCorbelStairHeadData(System.IntPtr ptr, System.IntPtr HeadCorbel);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getHeadButtedStairHeadData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setHeadButtedStairHeadData(System.IntPtr ptr, System.IntPtr HeadButted);

	/// <summary>
	/// Installs fresh default sub-records while HeadType keeps its native default; it is found by
	/// name at construction, so a rename disables it.
	/// </summary>
	public void DefaultStairHeadData()
	{
		HeadCorbel = new StairHeadCorbelData();
		HeadButted = new StairHeadButtedData();
	}

	/// <summary>
	/// HeadType is compared first, then each sub-record: null on exactly one side is unequal, both
	/// null passes, else that type's Equals decides. Each property read is a native call.
	/// </summary>
	public bool Equals(StairHeadData other)
	{
		if( ! this.HeadType.Equals( other.HeadType ) ) return false;
		if( ( this.HeadCorbel == null ) != ( other.HeadCorbel == null )) return false;
		if( this.HeadCorbel != null && other.HeadCorbel != null && !this.HeadCorbel.Equals( other.HeadCorbel )) return false;
		if( ( this.HeadButted == null ) != ( other.HeadButted == null )) return false;
		if( this.HeadButted != null && other.HeadButted != null && !this.HeadButted.Equals( other.HeadButted )) return false;
		return true;
	}

	/// <summary>
	/// The clone's handle comes from native code and is owned by the new wrapper, or null is
	/// returned when this handle is zero.
	/// </summary>
	public StairHeadData MakeClone()
	{
		if(_sharedPtr==System.IntPtr.Zero) return null;
		else return new StairHeadData(DialogConfiguration_makeCloneStairHeadData(_sharedPtr));
	}

	/// <summary>
	/// Throws so that a field copy cannot leave two finalizers destroying one handle.
	/// </summary>
	private System.Object MemberwiseClone()
	{
		throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	public System.Object Clone()
	{
		return MakeClone();
	}

	/// <summary>
	/// The result is owned by no wrapper; release it with DestroySharedPtr.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrStairHeadData();
	}

	/// <summary>
	/// Allocation must come first, because the default setters write through _sharedPtr.
	/// </summary>
	public StairHeadData()
	{
		_sharedPtr = DialogConfiguration_makeStairHeadData();
		System.Reflection.MethodInfo defaultStairHeadData = GetType().GetMethod("DefaultStairHeadData");
		if(defaultStairHeadData!=null) defaultStairHeadData.Invoke(this, null);
	}

	/// <summary>
	/// The wrapper takes ownership, and its finalizer will destroy this handle.
	/// </summary>
	public StairHeadData(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// The copied handle belongs to the caller; zero comes back for an empty wrapper.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		if(_sharedPtr!=System.IntPtr.Zero)
			return DialogConfiguration_makeCopyStairHeadData(_sharedPtr);
		else
			return System.IntPtr.Zero;
	}

	static public bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		return psharedptr==System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairHeadData(psharedptr);
	}

	static public void DestroySharedPtr(IntPtr psharedptr)
	{
		if(psharedptr!=System.IntPtr.Zero)
			DialogConfiguration_destroyStairHeadData(psharedptr);
	}

	~StairHeadData()
	{
		// Zeroing after destroy under the instance lock keeps a second run from destroying the
		// same handle.
		lock (this)
		{
			if(_sharedPtr!=System.IntPtr.Zero)
			{
				DialogConfiguration_destroyStairHeadData(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	public System.IntPtr SharedPtr { get {return this._sharedPtr;} }

	public int HeadType
	{
		get { return DialogConfiguration_getHeadTypeStairHeadData(_sharedPtr); }
		set { DialogConfiguration_setHeadTypeStairHeadData(_sharedPtr, value); }
	}
	public StairHeadCorbelData HeadCorbel
	{
		// A new StairHeadCorbelData is built per read, and a zero native handle becomes null.
		get { IntPtr outputSharedPtr = DialogConfiguration_getHeadCorbelStairHeadData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new StairHeadCorbelData(outputSharedPtr); }
		// Null is sent as IntPtr.Zero, otherwise the value's own handle.
		set { if(value==null) DialogConfiguration_setHeadCorbelStairHeadData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setHeadCorbelStairHeadData(_sharedPtr, value.SharedPtr); }
	}
	public StairHeadButtedData HeadButted
	{
		get { IntPtr outputSharedPtr = DialogConfiguration_getHeadButtedStairHeadData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new StairHeadButtedData(outputSharedPtr); }
		set { if(value==null) DialogConfiguration_setHeadButtedStairHeadData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setHeadButtedStairHeadData(_sharedPtr, value.SharedPtr); }
	}
};

}

// End of file
