/*
 * Wraps a native list of SpecificAssignmentItem objects behind a handle, with the same create,
 * adopt, clone and finalize lifecycle as the item wrapper. The Items getter fetches the elements
 * from native into an ArrayFromC and turns it into a ListWrapper. It passes that wrapper the
 * native add, clear, insert and remove entry points as callbacks. The setter goes the other way:
 * it gathers each item's handle into a temporary ArrayFromC, hands it to native and then disposes
 * it. ResizeItems forwards straight to native.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;	
using System.Reflection;
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class SpecificAssignmentItemList: IEquatable<SpecificAssignmentItemList>, IHasSharedPtr, ICloneable {
    /// <summary>
    /// Native list handle; zero means no list. The finalizer zeroes it after destroying.
    /// </summary>
    protected IntPtr _sharedPtr;

    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
    static extern IntPtr 	DialogConfiguration_makeSpecificAssignmentItemList();
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeCopySpecificAssignmentItemList", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_makeCopySpecificAssignmentItemList(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeCloneSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern IntPtr DialogConfiguration_makeCloneSpecificAssignmentItemList(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeEmptySharedPtrSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
    static extern IntPtr 	DialogConfiguration_makeEmptySharedPtrSpecificAssignmentItemList();
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_isEmptySharedPtrSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
    static extern bool	 DialogConfiguration_isEmptySharedPtrSpecificAssignmentItemList(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_destroySpecificAssignmentItemList", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_destroySpecificAssignmentItemList(IntPtr ptr);

	/// <summary>
	/// These edit entry points are given to the ListWrapper built by the Items getter, together
	/// with a separate handle to this list.
	/// </summary>
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_resizeItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void 	DialogConfiguration_resizeItemsSpecificAssignmentItemList(IntPtr ptr, int newSize);
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_addItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void DialogConfiguration_addItemsSpecificAssignmentItemList(IntPtr ptr, IntPtr objSharedPtr);
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_clearItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void DialogConfiguration_clearItemsSpecificAssignmentItemList(IntPtr ptr);
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_insertItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void DialogConfiguration_insertItemsSpecificAssignmentItemList(IntPtr ptr, int idx, IntPtr objSharedPtr);
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_removeItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern bool DialogConfiguration_removeItemsSpecificAssignmentItemList(IntPtr ptr, IntPtr objSharedPtr);
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_removeAtItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void DialogConfiguration_removeAtItemsSpecificAssignmentItemList(IntPtr ptr, int idx);
	/// <summary>
	/// Native fills the ArrayFromC passed by reference rather than returning it.
	/// </summary>
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void DialogConfiguration_getItemsSpecificAssignmentItemList(ref ArrayFromC retVal, IntPtr ptr);
	[DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setItemsSpecificAssignmentItemList", CharSet = CharSet.Unicode)]
	static extern void DialogConfiguration_setItemsSpecificAssignmentItemList(IntPtr ptr, ArrayFromC Items);
	

//implicit interface implementations

/*
IEquatable implementation start
*/
public bool 	Equals(SpecificAssignmentItemList other)
{
    // Each side reads Items anew, building two ListWrapper objects, so the result rests entirely
    // on ListWrapper's Equals.
    if(!(this.Items.Equals(other.Items))) { return false;}
    return true;}
/*
IEquatable implementation end
*/

/*
ICloneable implementation using MakeClone() function start
*/
public SpecificAssignmentItemList MakeClone() {  if(_sharedPtr == IntPtr.Zero) {  return null;  }  return new SpecificAssignmentItemList(DialogConfiguration_makeCloneSpecificAssignmentItemList(_sharedPtr));}
/// <summary>
/// Throws so that no two wrappers share one handle and destroy it twice.
/// </summary>
private object MemberwiseClone() { throw new System.Exception("Can not memberwise clone! Use MakeClone instead."); }
/// <summary>
/// Null when this wrapper holds no list.
/// </summary>
public object Clone() { return MakeClone(); }
/*
ICloneable implementation using MakeClone() end
*/
/*
Also offer a static function to create an empty smart pointer to support code generation
*/
public static IntPtr CreateNonOwnedEmptySharedPtr()
{
	// The returned handle has no owning wrapper here.
	return DialogConfiguration_makeEmptySharedPtrSpecificAssignmentItemList();
}



//constructors
	public SpecificAssignmentItemList()
		{
			// The native list is created before DefaultSpecificAssignmentItemList, if a public
			// method of that name exists, is invoked on the runtime type.
			_sharedPtr = DialogConfiguration_makeSpecificAssignmentItemList();
			MethodInfo defaultMethod = GetType().GetMethod("DefaultSpecificAssignmentItemList");
			if (defaultMethod != null)
			{
				defaultMethod.Invoke(this, null);
			}
		}
		//needed for converting between pointers over C api
	public SpecificAssignmentItemList(IntPtr psharedptr)
		{_sharedPtr=psharedptr;
		}
		//make a created by C (e.g. returned by a function) non-owning pointer. This can then be passed to other methods, but without transferring ownership.
	public IntPtr CreateNonOwnedSharedPtr()
	{
		// A second handle to the same list, or zero when there is none; the Items getter passes it
		// to the ListWrapper.
		if(_sharedPtr != IntPtr.Zero)
			return DialogConfiguration_makeCopySpecificAssignmentItemList(_sharedPtr);
		return IntPtr.Zero;		
	}
	    //check if a shared pointer, retrieved from  e.g. from a native method, points to 0.
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
			// Zero is tested first, so native never sees a zero handle.
			return (psharedptr == IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrSpecificAssignmentItemList(psharedptr);
    }
    //destroy a shared pointer, retrieved from e.g. from a native method. Does not really free an object as shared pointers are used
    public static void DestroySharedPtr(IntPtr psharedptr)
    {  if(psharedptr != IntPtr.Zero)
		{
			// A zero handle is ignored.
			DialogConfiguration_destroySpecificAssignmentItemList(psharedptr);
		}
    }
	//destructor
       	~SpecificAssignmentItemList()
		{lock(this){if(_sharedPtr != IntPtr.Zero) {DialogConfiguration_destroySpecificAssignmentItemList(_sharedPtr);_sharedPtr=IntPtr.Zero; }}}
	//access to the raw shared pointer - needed for other c api methods to access a map.
	public IntPtr SharedPtr {get {return _sharedPtr;}}
	
	//properties
	public  ListWrapper<SpecificAssignmentItem> Items {get {  
				// Starts from an empty ArrayFromC that the native call below fills with the list's
				// element handles.
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getItemsSpecificAssignmentItemList(ref retVal, _sharedPtr);
				// The delegate adopts each element handle into a new SpecificAssignmentItem. The
				// returned list gets its own handle to this list, not _sharedPtr, along with the
				// destroy entry point.
				return ArrayFromCSpecialization.DataAsListStructPtr<SpecificAssignmentItem> (retVal, delegate(IntPtr intptr){return new SpecificAssignmentItem(intptr);},
				CreateNonOwnedSharedPtr(),
				DialogConfiguration_destroySpecificAssignmentItemList,
				DialogConfiguration_addItemsSpecificAssignmentItemList,
				DialogConfiguration_clearItemsSpecificAssignmentItemList,
				DialogConfiguration_insertItemsSpecificAssignmentItemList,
				DialogConfiguration_removeItemsSpecificAssignmentItemList,
				DialogConfiguration_removeAtItemsSpecificAssignmentItemList);
				}
				set {  
				// The setter replaces the native contents with the handles of the given items, in
				// list order.
				ArrayFromC tempNative = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<SpecificAssignmentItem> (ref tempNative, value, delegate(SpecificAssignmentItem structPtr){return structPtr.SharedPtr ;});
				DialogConfiguration_setItemsSpecificAssignmentItemList(_sharedPtr,tempNative);
				// Disposed only after the native call, because native reads the temporary array
				// during that call.
				tempNative.Dispose();
				} }
 

	/// <summary>
	/// newSize goes to native unchecked; what happens to added or dropped items is decided there.
	/// </summary>
	public   void ResizeItems(int newSize) { DialogConfiguration_resizeItemsSpecificAssignmentItemList(_sharedPtr, newSize);}
    }
}
