/*
 * Wraps a native list of segments plus an int CurrentSegment behind the handle _sharedPtr. Items
 * reads the native list into a ListWrapper of Segment wrappers and writes a ListWrapper back as an
 * array of their handles; ResizeItems changes the native size directly. The default constructor
 * creates a native list and runs an optional DefaultSegmentList hook, the pointer constructor
 * adopts a handle, and the finalizer destroys the handle still held.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData {
[Serializable]
public class
 SegmentList : IEquatable<SegmentList>, IHasSharedPtr, ICloneable
{
  /// <summary>
  /// Handle to the native list; it is zero after finalization.
  /// </summary>
  protected System.IntPtr _sharedPtr;

  public System.IntPtr SharedPtr {
		get { return _sharedPtr;}
  }
#region dll_includes


    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeSegmentList();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeCopySegmentList(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeCloneSegmentList(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeEmptySharedPtrSegmentList();

    /// <summary>
    /// The native bool result is marshalled as a single byte here.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	[return: MarshalAs(UnmanagedType.I1)]
	private static extern bool DrawingData_isEmptySharedPtrSegmentList(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_destroySegmentList(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_resizeItemsSegmentList(System.IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_addItemsSegmentList(System.IntPtr ptr, System.IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_clearItemsSegmentList(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_insertItemsSegmentList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_removeItemsSegmentList(System.IntPtr ptr, System.IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_removeAtItemsSegmentList(System.IntPtr ptr, int idx);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_getItemsSegmentList(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setItemsSegmentList(System.IntPtr ptr, ArrayFromC Items);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DrawingData_getCurrentSegmentSegmentList(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setCurrentSegmentSegmentList(System.IntPtr ptr, int CurrentSegment);
#endregion
    #region member_functions
    /// <summary>
    /// Items is compared through ListWrapper's Equals and then CurrentSegment is compared; both
    /// sides are read fresh from native calls.
    /// </summary>
    public bool Equals(SegmentList other) {
      if (!Items.Equals(other.Items)) return false;
      if (!CurrentSegment.Equals(other.CurrentSegment)) return false;
      return true;
    }




    public SegmentList MakeClone()
    {
      // Returns null for a released handle; otherwise a wrapper owning a native clone of the whole
      // list.
      if(_sharedPtr == System.IntPtr.Zero)return null;
      return new SegmentList(DrawingData_makeCloneSegmentList(_sharedPtr));
    }

    private object MemberwiseClone() {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
        return this.MakeClone();
     }

    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
		return DrawingData_makeEmptySharedPtrSegmentList();
    }
    #endregion
    #region initialisation
    public SegmentList() {
		_sharedPtr = DrawingData_makeSegmentList();

		MethodInfo mi = this.GetType().GetMethod( "DefaultSegmentList" );
		if( mi != null ) mi.Invoke( this, null );
    }


    /// <summary>
    /// Initializes SegmentList with a provided shared pointer of type SegmentList_SharedObj
    /// </summary>
    public SegmentList(System.IntPtr psharedptr) {
		// Adopts the handle; the finalizer destroys it, so the caller must not release it again.
		_sharedPtr = psharedptr;
    }
    /// <summary>
    /// Creates a shallow copy of the shared pointer.
    /// </summary>
    /// <returns>Ptr to the new copy, or null if the data was empty</returns>
    public System.IntPtr CreateNonOwnedSharedPtr() {
	    // The copy is untracked here and must be freed by its receiver, for instance with
	    // DestroySharedPtr.
	    if( _sharedPtr != System.IntPtr.Zero){
		    return DrawingData_makeCopySegmentList(_sharedPtr);
        }
	    return System.IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
	    if( psharedptr == System.IntPtr.Zero) return true;
	    else return DrawingData_isEmptySharedPtrSegmentList(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr) {
		if( psharedptr != System.IntPtr.Zero ) DrawingData_destroySegmentList(psharedptr);
    }

    ~SegmentList() {
		// Zeroing under the lock keeps the list handle from being destroyed twice.
		lock(this) {
			if(_sharedPtr != System.IntPtr.Zero) {
				DrawingData_destroySegmentList(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
        }
     }
    #endregion
    #region properties
    public ListWrapper<Segment> Items {
	  set{
		var res = new ArrayFromC(0);
		// Each Segment contributes its SharedPtr to a temporary ArrayFromC, which is disposed once
		// the native setter has returned.
		ArrayFromCSpecialization.ReadFromListStructPtr<Segment>(ref res, value, structptr => structptr.SharedPtr);
		DrawingData_setItemsSegmentList(_sharedPtr, res);
		res.Dispose();
      }
	  get{
		var ptr = new ArrayFromC(0);
		DrawingData_getItemsSegmentList(ref ptr, _sharedPtr );
		// Each read passes a fresh handle copy from CreateNonOwnedSharedPtr, together with the
		// native destroy, add, clear, insert and remove functions and a factory that wraps each
		// element handle in a new Segment. This instance does not keep that copy.
		return ArrayFromCSpecialization.DataAsListStructPtr<Segment>
		(
			ptr,
			intptr => new Segment(intptr),
	        CreateNonOwnedSharedPtr(),
			DrawingData_destroySegmentList,
			DrawingData_addItemsSegmentList,
			DrawingData_clearItemsSegmentList,
			DrawingData_insertItemsSegmentList,
			DrawingData_removeItemsSegmentList,
			DrawingData_removeAtItemsSegmentList
		);
      }
    }
    /// <summary>
    /// newSize goes to the native side unchecked.
    /// </summary>
    public void ResizeItems(int newSize)
    {
      DrawingData_resizeItemsSegmentList(_sharedPtr, newSize);
    }
    /// <summary>
    /// The value is stored and read on the native side only; this wrapper keeps no copy of it.
    /// </summary>
    public int CurrentSegment {
	  set{
		DrawingData_setCurrentSegmentSegmentList(_sharedPtr, value);
      }
	  get{
		return DrawingData_getCurrentSegmentSegmentList(_sharedPtr);
      }
    }
    #endregion
};
}//Namespace
