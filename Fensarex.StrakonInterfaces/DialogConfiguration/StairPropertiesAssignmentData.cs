/*
 * Wraps a native record in dkse-x64.dll that holds two sub-objects, a GeneralCubeModel and a
 * FaceIdSurfaceQualityList, reached through a handle. Every property access calls native code, and
 * getters wrap the returned handle in a new object. The parameterless constructor allocates
 * natively and then calls DefaultStairPropertiesAssignmentData through reflection to install empty
 * sub-objects. The IntPtr constructor adopts a handle that the finalizer later destroys. Handles
 * from the CreateNonOwned methods are freed only through DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
[Serializable]
public class StairPropertiesAssignmentData : IEquatable< StairPropertiesAssignmentData >, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// Zero means no native record; the clone, copy and finalizer paths each test for it before
	/// calling native code.
	/// </summary>
	protected IntPtr _sharedPtr;
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeStairPropertiesAssignmentData();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCopyStairPropertiesAssignmentData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCloneStairPropertiesAssignmentData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairPropertiesAssignmentData();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrStairPropertiesAssignmentData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyStairPropertiesAssignmentData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getAdditionalElementsStairPropertiesAssignmentData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setAdditionalElementsStairPropertiesAssignmentData(System.IntPtr ptr, System.IntPtr AdditionalElements);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_getFaceSurfaceQualitiesStairPropertiesAssignmentData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setFaceSurfaceQualitiesStairPropertiesAssignmentData(System.IntPtr ptr, System.IntPtr FaceSurfaceQualities);

	/// <summary>
	/// Gives both sub-objects freshly constructed values instead of whatever the native constructor
	/// left. It runs only through the name lookup in the constructor, so the method name must stay
	/// as it is.
	/// </summary>
	public void DefaultStairPropertiesAssignmentData()
	{
		AdditionalElements = new GeneralCubeModel();
		FaceSurfaceQualities = new FaceIdSurfaceQualityList();
	}

	/// <summary>
	/// There is no scalar field, so only the two sub-objects are compared. A null on just one side
	/// returns false, two nulls pass, and two values defer to their own Equals. Because the getters
	/// build new wrappers, each comparison makes four native reads.
	/// </summary>
	public bool Equals(StairPropertiesAssignmentData other)
	{
		if( ( this.AdditionalElements == null ) != ( other.AdditionalElements == null )) return false;
		if( this.AdditionalElements != null && other.AdditionalElements != null && !this.AdditionalElements.Equals( other.AdditionalElements )) return false;
		if( ( this.FaceSurfaceQualities == null ) != ( other.FaceSurfaceQualities == null )) return false;
		if( this.FaceSurfaceQualities != null && other.FaceSurfaceQualities != null && !this.FaceSurfaceQualities.Equals( other.FaceSurfaceQualities )) return false;
		return true;
	}

	/// <summary>
	/// Zero gives null; otherwise the native clone's handle is owned and later destroyed by the
	/// returned wrapper.
	/// </summary>
	public StairPropertiesAssignmentData MakeClone()
	{
		if(_sharedPtr==System.IntPtr.Zero) return null;
		else return new StairPropertiesAssignmentData(DialogConfiguration_makeCloneStairPropertiesAssignmentData(_sharedPtr));
	}

	/// <summary>
	/// A field copy would share one handle between two finalizers, so this throws instead.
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
	/// The handle is owned by no wrapper and lives until DestroySharedPtr or the IntPtr constructor
	/// takes it.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrStairPropertiesAssignmentData();
	}

	/// <summary>
	/// The native record is created before the defaults, since the property setters need a live
	/// _sharedPtr.
	/// </summary>
	public StairPropertiesAssignmentData()
	{
		_sharedPtr = DialogConfiguration_makeStairPropertiesAssignmentData();
		System.Reflection.MethodInfo defaultStairPropertiesAssignmentData = GetType().GetMethod("DefaultStairPropertiesAssignmentData");
		if(defaultStairPropertiesAssignmentData!=null) defaultStairPropertiesAssignmentData.Invoke(this, null);
	}

	/// <summary>
	/// The handle is adopted as is and destroyed by this wrapper's finalizer, so it must not be
	/// handed to a second owner.
	/// </summary>
	public StairPropertiesAssignmentData(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// The caller owns the copied handle; an empty wrapper gives IntPtr.Zero with no native call.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		if(_sharedPtr!=System.IntPtr.Zero)
			return DialogConfiguration_makeCopyStairPropertiesAssignmentData(_sharedPtr);
		else
			return System.IntPtr.Zero;
	}

	static public bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		// Zero is empty at once; any other handle is checked by native code.
		return psharedptr==System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairPropertiesAssignmentData(psharedptr);
	}

	static public void DestroySharedPtr(IntPtr psharedptr)
	{
		if(psharedptr!=System.IntPtr.Zero)
			DialogConfiguration_destroyStairPropertiesAssignmentData(psharedptr);
	}

	~StairPropertiesAssignmentData()
	{
		// The handle is zeroed after the destroy, under the instance lock, so it is never
		// destroyed twice here.
		lock (this)
		{
			if(_sharedPtr!=System.IntPtr.Zero)
			{
				DialogConfiguration_destroyStairPropertiesAssignmentData(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	public System.IntPtr SharedPtr { get {return this._sharedPtr;} }

	public GeneralCubeModel AdditionalElements
	{
		// A zero native handle reads as null, and any other builds a new GeneralCubeModel each
		// time.
		get { IntPtr outputSharedPtr = DialogConfiguration_getAdditionalElementsStairPropertiesAssignmentData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new GeneralCubeModel(outputSharedPtr); }
		set { if(value==null) DialogConfiguration_setAdditionalElementsStairPropertiesAssignmentData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setAdditionalElementsStairPropertiesAssignmentData(_sharedPtr, value.SharedPtr); }
	}
	public FaceIdSurfaceQualityList FaceSurfaceQualities
	{
		get { IntPtr outputSharedPtr = DialogConfiguration_getFaceSurfaceQualitiesStairPropertiesAssignmentData(_sharedPtr); if (outputSharedPtr==System.IntPtr.Zero) return null; else return new FaceIdSurfaceQualityList(outputSharedPtr); }
		// Null becomes IntPtr.Zero; otherwise the list's own handle goes to native code.
		set { if(value==null) DialogConfiguration_setFaceSurfaceQualitiesStairPropertiesAssignmentData(_sharedPtr, System.IntPtr.Zero); else DialogConfiguration_setFaceSurfaceQualitiesStairPropertiesAssignmentData(_sharedPtr, value.SharedPtr); }
	}
};

}

// End of file
