/*
 * Wraps a native stair-well record, holding a list of stories, a part type id and a file version,
 * behind an owned handle, with the same ownership, cloning and finalization scheme as
 * PrefabAsCorrection. The Stories getter has the native side fill an ArrayFromC and turns it into
 * a ListWrapper whose elements wrap each story's handle. The setter collects the element handles
 * into an ArrayFromC and passes them to the native setter in one call. The constructor's
 * reflective lookup finds DefaultStairWellData here, so new instances start with an empty story
 * list and part type id 58.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using System.Collections.Generic;
#pragma warning disable 0108 // Disable "'*' hides inherited member '*'. Use the new keyword if hiding was intended."
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
[Serializable]
public class StairWellData : IEquatable<StairWellData>, IHasSharedPtr, ICloneable
{
	
	protected IntPtr _sharedPtr;
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeStairWellData();
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeCopyStairWellData(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeCloneStairWellData(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairWellData();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern bool DialogConfiguration_isEmptySharedPtrStairWellData(IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_destroyStairWellData(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_resizeStoriesStairWellData(IntPtr ptr, int newSize);
	
	/// <summary>
	/// These list mutators are not called from this class directly; the Stories getter passes them
	/// to the list it builds.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_addStoriesStairWellData(IntPtr ptr, IntPtr objSharedPtr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_clearStoriesStairWellData(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_insertStoriesStairWellData(IntPtr ptr, int idx, IntPtr objSharedPtr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern bool DialogConfiguration_removeStoriesStairWellData(IntPtr ptr,IntPtr objSharedPtr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_removeAtStoriesStairWellData(IntPtr ptr,int idx);
	
	/// <summary>
	/// Fills the ArrayFromC passed by reference with the current stories; the caller supplies and
	/// initializes the array.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_getStoriesStairWellData(ref ArrayFromC retVal,IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setStoriesStairWellData(IntPtr ptr,ArrayFromC Stories);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern int DialogConfiguration_getStairwellPartTypeIdStairWellData(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setStairwellPartTypeIdStairWellData(IntPtr ptr,int StairwellPartTypeId);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern int DialogConfiguration_getStairFileVersionStairWellData(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setStairFileVersionStairWellData(IntPtr ptr,int StairFileVersion);
	
	/// <summary>
	/// Invoked by the parameterless constructor through reflection once the native object exists.
	/// Assigning an empty list goes through the Stories setter to the native side. StairFileVersion
	/// is left at whatever the native object starts with.
	/// </summary>
	public void DefaultStairWellData()
	{
		Stories = new List<StairStoryData>();
		StairwellPartTypeId = 58;
	}
	
	/// <summary>
	/// Compares Stories, then the part type id, then the file version, returning false at the first
	/// mismatch; each read goes to the native objects. other must not be null.
	/// </summary>
	public bool Equals(StairWellData other)
	{
		if (!this.Stories.Equals(other.Stories)) { return false; }
		if (!this.StairwellPartTypeId.Equals(other.StairwellPartTypeId)) { return false; }
		if (!this.StairFileVersion.Equals(other.StairFileVersion)) { return false; }
		return true;
	}
	
	public StairWellData MakeClone()
	{
		// Wraps the native clone in a new owning instance, or returns null once this handle is
		// zero.
		if (_sharedPtr != IntPtr.Zero) {
			return new StairWellData(DialogConfiguration_makeCloneStairWellData(_sharedPtr));
		} else return null;
	}
	
	/// <summary>
	/// Hides Object.MemberwiseClone and throws, because a shallow copy would share _sharedPtr and
	/// both finalizers would destroy it.
	/// </summary>
	object MemberwiseClone()
	{
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	
	public object Clone()
	{
		return MakeClone();
	}
	
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrStairWellData();
	}
	
	/// <summary>
	/// Unlike the handle constructor, this one runs DefaultStairWellData after creating the native
	/// object.
	/// </summary>
	public StairWellData()
	{
		_sharedPtr = DialogConfiguration_makeStairWellData();
		var memberInfo = GetType().GetMethod("DefaultStairWellData");
		if (memberInfo!=null) { memberInfo.Invoke(this, null); }
	}
	
	/// <summary>
	/// Takes ownership of the given handle; its finalizer will destroy it, so a handle must not be
	/// wrapped twice.
	/// </summary>
	public StairWellData(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}
	
	/// <summary>
	/// The caller owns the returned handle and frees it with DestroySharedPtr; a zero handle yields
	/// IntPtr.Zero.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		if (_sharedPtr != IntPtr.Zero) {
			return DialogConfiguration_makeCopyStairWellData(_sharedPtr);
		} else return IntPtr.Zero;
	}
	
	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		return psharedptr==IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairWellData(psharedptr);
	}
	
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero) {
			DialogConfiguration_destroyStairWellData(psharedptr);
		}
	}

	/// <summary>
	/// Destroys the handle once under a lock and zeroes it, so any later pass does nothing.
	/// </summary>
	~StairWellData()
	{
		lock (this) {
			if (_sharedPtr != IntPtr.Zero) {
				DialogConfiguration_destroyStairWellData(_sharedPtr);
				_sharedPtr = IntPtr.Zero;
			}
		}
	}
	
	public IntPtr SharedPtr
	{
		  get {
			   return _sharedPtr;
			}
	}
	
	public ListWrapper<StairStoryData> Stories
	{
		  get {
			  // Starts empty; the native getter fills it.
			  ArrayFromC mt0 = new ArrayFromC(0);
			  DialogConfiguration_getStoriesStairWellData(ref mt0,_sharedPtr);
			// Each element handle is wrapped in a new StairStoryData. The list also receives a
			// separate handle from CreateNonOwnedSharedPtr, the destroy entry point and the five
			// native list mutators declared above.
			return ArrayFromCSpecialization.DataAsListStructPtr<StairStoryData>(mt0, (IntPtr intptr) => {return new StairStoryData(intptr);} , CreateNonOwnedSharedPtr(), DialogConfiguration_destroyStairWellData, DialogConfiguration_addStoriesStairWellData, DialogConfiguration_clearStoriesStairWellData, DialogConfiguration_insertStoriesStairWellData, DialogConfiguration_removeStoriesStairWellData, DialogConfiguration_removeAtStoriesStairWellData );
		}
		 set {
			  ArrayFromC mt0 = new ArrayFromC(0);
			 // Collects each element's SharedPtr into mt0, so the native setter receives handles
			 // rather than managed objects.
			 ArrayFromCSpecialization.ReadFromListStructPtr<StairStoryData>(ref mt0, value, (StairStoryData structPtr) => {return structPtr.SharedPtr;});
			  DialogConfiguration_setStoriesStairWellData(_sharedPtr , mt0);
			  // Disposed right after the native call, so the array lives only for the duration of
			  // that call.
			  mt0.Dispose();
			}
	}
	/// <summary>
	/// Resizes the native story list through one native call; newSize is not checked here, so any
	/// value reaches the native side as given.
	/// </summary>
	public void ResizeStories(int newSize)
	{
			  DialogConfiguration_resizeStoriesStairWellData(_sharedPtr , newSize);
	}
	
	/// <summary>
	/// This property and StairFileVersion pass straight through to the native object with no
	/// managed copy.
	/// </summary>
	public int StairwellPartTypeId
	{
		  get {
			   return DialogConfiguration_getStairwellPartTypeIdStairWellData(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setStairwellPartTypeIdStairWellData(_sharedPtr , value);
			}
	}
	
	public int StairFileVersion
	{
		  get {
			   return DialogConfiguration_getStairFileVersionStairWellData(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setStairFileVersionStairWellData(_sharedPtr , value);
			}
	}
	
} // end class
} // end namespace
