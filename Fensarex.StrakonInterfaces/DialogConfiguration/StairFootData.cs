/*
 * Wraps a native stair-foot record held in dkse-x64.dll behind an IntPtr handle. Its type code and
 * four sub-records are properties that read and write native memory on every access. The
 * parameterless constructor allocates the native record and then fills the sub-records through
 * DefaultStairFootData. The IntPtr constructor adopts an existing handle instead. Each wrapper
 * destroys its handle in its finalizer, while handles from the two CreateNonOwned methods belong
 * to no wrapper and are freed only through DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
[Serializable]
public class StairFootData : IEquatable< StairFootData >, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// Native handle for this record. IntPtr.Zero means there is no native object, which MakeClone,
	/// CreateNonOwnedSharedPtr and the finalizer all check for.
	/// </summary>
	protected IntPtr _sharedPtr;
	/// <summary>
	/// Exports of dkse-x64.dll, each taking or returning a raw handle; the get/set pairs below back
	/// the public properties one to one.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeStairFootData();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCopyStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCloneStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairFootData();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getFootTypeStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setFootTypeStairFootData(System.IntPtr ptr, int FootType);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getFootCorbelStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setFootCorbelStairFootData(System.IntPtr ptr, System.IntPtr FootCorbel);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getClubFootStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setClubFootStairFootData(System.IntPtr ptr, System.IntPtr ClubFoot);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getFootNotchedStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setFootNotchedStairFootData(System.IntPtr ptr, System.IntPtr FootNotched);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getFootButtedStairFootData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setFootButtedStairFootData(System.IntPtr ptr, System.IntPtr FootButted);

	/// <summary>
	/// Replaces each sub-record with a new default wrapper, leaving FootType as the native
	/// constructor set it. The constructor finds this method by name through reflection, so
	/// renaming it silently drops these defaults.
	/// </summary>
	public void DefaultStairFootData()
	{
		FootCorbel = new StairFootCorbelData();
		ClubFoot = new StairFootAsClubData();
		FootNotched = new StairFootNotchedData();
		FootButted = new StairFootButtedData();
	}

	/// <summary>
	/// Reads every field through the properties, so each comparison makes native calls and builds
	/// new wrappers. FootType is checked first: 2 against 3 returns false before any sub-record is
	/// read. For a sub-record, null on one side only is unequal, both null passes, and two non-null
	/// values use that type's Equals.
	/// </summary>
	public bool Equals(StairFootData other)
	{
		if( ! this.FootType.Equals( other.FootType ) ) return false;
		if( ( this.FootCorbel == null ) != ( other.FootCorbel == null )) return false;
		if( this.FootCorbel != null && other.FootCorbel != null && !this.FootCorbel.Equals( other.FootCorbel )) return false;
		if( ( this.ClubFoot == null ) != ( other.ClubFoot == null )) return false;
		if( this.ClubFoot != null && other.ClubFoot != null && !this.ClubFoot.Equals( other.ClubFoot )) return false;
		if( ( this.FootNotched == null ) != ( other.FootNotched == null )) return false;
		if( this.FootNotched != null && other.FootNotched != null && !this.FootNotched.Equals( other.FootNotched )) return false;
		if( ( this.FootButted == null ) != ( other.FootButted == null )) return false;
		if( this.FootButted != null && other.FootButted != null && !this.FootButted.Equals( other.FootButted )) return false;
		return true;
	}

	/// <summary>
	/// An empty handle gives null; otherwise the new wrapper owns the handle from the native clone
	/// and frees it in its own finalizer.
	/// </summary>
	public StairFootData MakeClone()
	{
		if(_sharedPtr==System.IntPtr.Zero) return null;
		else return new StairFootData(DialogConfiguration_makeCloneStairFootData(_sharedPtr));
	}

	/// <summary>
	/// Hides the inherited MemberwiseClone, so a call to it inside this class throws; a field copy
	/// would give two wrappers one handle, and both finalizers would destroy it.
	/// </summary>
	private System.Object MemberwiseClone()
	{
		throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	/// <summary>
	/// Can return null when this wrapper's handle is empty.
	/// </summary>
	public System.Object Clone()
	{
		return MakeClone();
	}

	/// <summary>
	/// No wrapper holds the returned handle, so it stays alive until DestroySharedPtr is called on
	/// it or the IntPtr constructor adopts it.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrStairFootData();
	}

	/// <summary>
	/// The native record must exist before DefaultStairFootData runs, since its setters write
	/// through _sharedPtr. GetType() gives the runtime type, so a subclass is searched too; a null
	/// lookup leaves only the native defaults.
	/// </summary>
	public StairFootData()
	{
		_sharedPtr = DialogConfiguration_makeStairFootData();
		System.Reflection.MethodInfo defaultStairFootData = GetType().GetMethod("DefaultStairFootData");
		if(defaultStairFootData!=null) defaultStairFootData.Invoke(this, null);
	}

	/// <summary>
	/// Takes the handle as is; the finalizer will destroy it, so the same handle must not also go
	/// to another wrapper or to DestroySharedPtr.
	/// </summary>
	public StairFootData(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// Hands out a separate handle from the native copy call, which the caller releases with
	/// DestroySharedPtr. An empty wrapper yields IntPtr.Zero without calling native code.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		if(_sharedPtr!=System.IntPtr.Zero)
			return DialogConfiguration_makeCopyStairFootData(_sharedPtr);
		else
			return System.IntPtr.Zero;
	}

	static public bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		// Zero counts as empty without a native call; a non-zero handle is asked whether its
		// record is empty.
		return psharedptr==System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairFootData(psharedptr);
	}

	static public void DestroySharedPtr(IntPtr psharedptr)
	{
		// Zero is skipped, so the IntPtr.Zero that CreateNonOwnedSharedPtr returns for an empty
		// wrapper can be passed straight in.
		if(psharedptr!=System.IntPtr.Zero)
			DialogConfiguration_destroyStairFootData(psharedptr);
	}

	~StairFootData()
	{
		// Destroys the handle and then zeroes it under a lock on the instance, so a second pass
		// finds zero and skips the native destroy.
		lock (this)
		{
			if(_sharedPtr!=System.IntPtr.Zero)
			{
				DialogConfiguration_destroyStairFootData(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	public System.IntPtr SharedPtr { get {return this._sharedPtr;} }

	public int FootType
	{
		get { return DialogConfiguration_getFootTypeStairFootData(_sharedPtr); }
		set { DialogConfiguration_setFootTypeStairFootData(_sharedPtr, value); }
	}
	public StairFootCorbelData FootCorbel
	{
		// Each read wraps the returned handle in a new StairFootCorbelData, so two reads give
		// distinct objects; a zero handle reads as null.
		get { IntPtr outputSharedPtr = DialogConfiguration_getFootCorbelStairFootData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new StairFootCorbelData(outputSharedPtr); }
		// Null goes to native code as IntPtr.Zero; otherwise the value's own handle is passed.
		set { if(value==null) DialogConfiguration_setFootCorbelStairFootData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setFootCorbelStairFootData(_sharedPtr, value.SharedPtr); }
	}
	public StairFootAsClubData ClubFoot
	{
		get { IntPtr outputSharedPtr = DialogConfiguration_getClubFootStairFootData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new StairFootAsClubData(outputSharedPtr); }
		set { if(value==null) DialogConfiguration_setClubFootStairFootData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setClubFootStairFootData(_sharedPtr, value.SharedPtr); }
	}
	public StairFootNotchedData FootNotched
	{
		get { IntPtr outputSharedPtr = DialogConfiguration_getFootNotchedStairFootData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new StairFootNotchedData(outputSharedPtr); }
		set { if(value==null) DialogConfiguration_setFootNotchedStairFootData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setFootNotchedStairFootData(_sharedPtr, value.SharedPtr); }
	}
	public StairFootButtedData FootButted
	{
		get { IntPtr outputSharedPtr = DialogConfiguration_getFootButtedStairFootData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new StairFootButtedData(outputSharedPtr); }
		set { if(value==null) DialogConfiguration_setFootButtedStairFootData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setFootButtedStairFootData(_sharedPtr, value.SharedPtr); }
	}
};

}

// End of file
