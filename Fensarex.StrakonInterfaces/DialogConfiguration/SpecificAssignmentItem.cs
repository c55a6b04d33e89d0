/*
 * Wraps one native object that is reached only through the opaque handle in _sharedPtr, and sends
 * every property read and write through P/Invoke to the library at Constants.Path. The
 * parameterless constructor creates a new native object, while the IntPtr constructor adopts a
 * handle it is given. In both cases the finalizer destroys the handle once. The sub-object getters
 * wrap each returned handle in a new managed object, or return null for a zero handle. Equals
 * compares Type and then those six sub-objects one by one.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;	
using System.Reflection;
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class SpecificAssignmentItem: IEquatable<SpecificAssignmentItem>, IHasSharedPtr, ICloneable {
    /// <summary>
    /// Handle to the native object; zero means no object. MakeClone and CreateNonOwnedSharedPtr
    /// test for zero, and the finalizer zeroes it after destroying so the handle is released only
    /// once; the property accessors pass it on unchecked.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// Each instance entry point below takes the object's handle as its first argument, and the
    /// sub-object getters and setters exchange handles rather than data.
    /// </summary>
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr 	DialogConfiguration_makeSpecificAssignmentItem();
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeCopySpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_makeCopySpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeCloneSpecificAssignmentItem", CharSet = CharSet.Unicode)]
	static extern IntPtr DialogConfiguration_makeCloneSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_makeEmptySharedPtrSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr 	DialogConfiguration_makeEmptySharedPtrSpecificAssignmentItem();
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_isEmptySharedPtrSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern bool	 DialogConfiguration_isEmptySharedPtrSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_destroySpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_destroySpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getTypeSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern int 		DialogConfiguration_getTypeSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setTypeSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void		 DialogConfiguration_setTypeSpecificAssignmentItem(IntPtr ptr, int Type);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getHatchSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_getHatchSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setHatchSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_setHatchSpecificAssignmentItem(IntPtr ptr, IntPtr Hatch);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getElementSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_getElementSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setElementSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_setElementSpecificAssignmentItem(IntPtr ptr, IntPtr Element);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getTextSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_getTextSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setTextSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_setTextSpecificAssignmentItem(IntPtr ptr, IntPtr Text);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getDimensionSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_getDimensionSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setDimensionSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_setDimensionSpecificAssignmentItem(IntPtr ptr, IntPtr Dimension);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getDatumlevelSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_getDatumlevelSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setDatumlevelSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_setDatumlevelSpecificAssignmentItem(IntPtr ptr, IntPtr Datumlevel);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_getDataSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern IntPtr	 DialogConfiguration_getDataSpecificAssignmentItem(IntPtr ptr);
    [DllImport(Constants.Path, EntryPoint = "DialogConfiguration_setDataSpecificAssignmentItem", CharSet = CharSet.Unicode)]
    static extern void 	DialogConfiguration_setDataSpecificAssignmentItem(IntPtr ptr, IntPtr Data);
	

//implicit interface implementations

/*
IEquatable implementation start
*/
public bool 	Equals(SpecificAssignmentItem other)
{
    // Type is compared first; every later check reads a property from native again, so each
    // comparison builds fresh wrapper objects for both sides.
    if(!(this.Type.Equals(other.Type))) { return false;}
    // A null on only one side ends the comparison here. For example, this.Hatch null and
    // other.Hatch set returns false, and the next line never calls Equals on a null.
    if(((this.Hatch == null) != (other.Hatch == null))) { return false;}
    if(this.Hatch != null && other.Hatch != null && !(this.Hatch.Equals(other.Hatch))) { return false;}
    if(((this.Element == null) != (other.Element == null))) { return false;}
    if(this.Element != null && other.Element != null && !(this.Element.Equals(other.Element))) { return false;}
    if(((this.Text == null) != (other.Text == null))) { return false;}
    if(this.Text != null && other.Text != null && !(this.Text.Equals(other.Text))) { return false;}
    if(((this.Dimension == null) != (other.Dimension == null))) { return false;}
    if(this.Dimension != null && other.Dimension != null && !(this.Dimension.Equals(other.Dimension))) { return false;}
    if(((this.Datumlevel == null) != (other.Datumlevel == null))) { return false;}
    if(this.Datumlevel != null && other.Datumlevel != null && !(this.Datumlevel.Equals(other.Datumlevel))) { return false;}
    if(((this.Data == null) != (other.Data == null))) { return false;}
    if(this.Data != null && other.Data != null && !(this.Data.Equals(other.Data))) { return false;}
    // Reached only when Type and all six sub-object checks have passed; two nulls in the same slot
    // count as equal.
    return true;}
/*
IEquatable implementation end
*/

/*
ICloneable implementation using MakeClone() function start
*/
public SpecificAssignmentItem MakeClone() {  if(_sharedPtr == IntPtr.Zero) {  return null;  }  return new SpecificAssignmentItem(DialogConfiguration_makeCloneSpecificAssignmentItem(_sharedPtr));}
/// <summary>
/// Throws instead of copying. A memberwise copy would share _sharedPtr, and both finalizers would
/// then destroy the same handle; MakeClone gets a separate handle from native instead.
/// </summary>
private object MemberwiseClone() { throw new System.Exception("Can not memberwise clone! Use MakeClone instead."); }
/// <summary>
/// Returns null when this wrapper holds no handle, because MakeClone checks for zero before asking
/// native for a clone.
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
	// The returned handle is not held by any wrapper, so nothing in this class destroys it.
	return DialogConfiguration_makeEmptySharedPtrSpecificAssignmentItem();
}



//constructors
	public SpecificAssignmentItem()
		{
			// The native object must exist before the optional default method runs, so that any
			// properties it sets have an object to write to. GetMethod searches the runtime type,
			// so a subclass can supply DefaultSpecificAssignmentItem; if no such public method
			// exists, nothing is invoked.
			_sharedPtr = DialogConfiguration_makeSpecificAssignmentItem();
			MethodInfo defaultMethod = GetType().GetMethod("DefaultSpecificAssignmentItem");
			if (defaultMethod != null)
			{
				defaultMethod.Invoke(this, null);
			}
		}
		//needed for converting between pointers over C api
	public SpecificAssignmentItem(IntPtr psharedptr)
		{_sharedPtr=psharedptr;
		}
		//make a created by C (e.g. returned by a function) non-owning pointer. This can then be passed to other methods, but without transferring ownership.
	public IntPtr CreateNonOwnedSharedPtr()
	{
		// Asks native for a second handle to the same object. That handle lives apart from this
		// wrapper, so the finalizer destroying _sharedPtr leaves it untouched. Returns zero when
		// this wrapper has no object.
		if(_sharedPtr != IntPtr.Zero)
			return DialogConfiguration_makeCopySpecificAssignmentItem(_sharedPtr);
		return IntPtr.Zero;		
	}
	    //check if a shared pointer, retrieved from  e.g. from a native method, points to 0.
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
			// The zero test comes first and || short-circuits, so native is never called with a
			// zero handle.
			return (psharedptr == IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrSpecificAssignmentItem(psharedptr);
    }
    //destroy a shared pointer, retrieved from e.g. from a native method. Does not really free an object as shared pointers are used
    public static void DestroySharedPtr(IntPtr psharedptr)
    {  if(psharedptr != IntPtr.Zero)
		{
			// A zero handle is skipped, so passing the result of a failed lookup does nothing.
			DialogConfiguration_destroySpecificAssignmentItem(psharedptr);
		}
    }
	//destructor
       	~SpecificAssignmentItem()
		{lock(this){if(_sharedPtr != IntPtr.Zero) {DialogConfiguration_destroySpecificAssignmentItem(_sharedPtr);_sharedPtr=IntPtr.Zero; }}}
	//access to the raw shared pointer - needed for other c api methods to access a map.
	public IntPtr SharedPtr {get {return _sharedPtr;}}
	
	//properties
public  int Type {get {int result = DialogConfiguration_getTypeSpecificAssignmentItem(_sharedPtr);
				// Type is a plain int read straight from native on each access; the setter below
				// forwards any value without checking its range.
				return result;
}
set {DialogConfiguration_setTypeSpecificAssignmentItem(_sharedPtr, value);
}
}

	/// <summary>
	/// Each read builds a new HatchData around the handle native returns, so two reads give two
	/// distinct wrapper objects; a zero handle becomes null.
	/// </summary>
	public  HatchData Hatch {get { IntPtr result = DialogConfiguration_getHatchSpecificAssignmentItem(_sharedPtr);
				if(result == IntPtr.Zero) {return null;}
				return new HatchData(result);
}
// A null value is sent to native as a zero handle to clear the slot; otherwise the value's own
// handle is passed, and the value keeps it.
set {if(value == null) { DialogConfiguration_setHatchSpecificAssignmentItem(_sharedPtr, (IntPtr)0); return;}
DialogConfiguration_setHatchSpecificAssignmentItem(_sharedPtr, value.SharedPtr);
}
}

	/// <summary>
	/// Same read pattern as Hatch: a new ElementData per read, or null for a zero handle.
	/// </summary>
	public  ElementData Element {get { IntPtr result = DialogConfiguration_getElementSpecificAssignmentItem(_sharedPtr);
				if(result == IntPtr.Zero) {return null;}
				return new ElementData(result);
}
// Null clears the slot by passing zero, as in the Hatch setter.
set {if(value == null) { DialogConfiguration_setElementSpecificAssignmentItem(_sharedPtr, (IntPtr)0); return;}
DialogConfiguration_setElementSpecificAssignmentItem(_sharedPtr, value.SharedPtr);
}
}

	/// <summary>
	/// A new TextData per read, or null when native returns zero.
	/// </summary>
	public  TextData Text {get { IntPtr result = DialogConfiguration_getTextSpecificAssignmentItem(_sharedPtr);
				if(result == IntPtr.Zero) {return null;}
				return new TextData(result);
}
set {if(value == null) { DialogConfiguration_setTextSpecificAssignmentItem(_sharedPtr, (IntPtr)0); return;}
DialogConfiguration_setTextSpecificAssignmentItem(_sharedPtr, value.SharedPtr);
}
}

	/// <summary>
	/// The Dimension slot holds a StraightDimensionData, built anew on each read.
	/// </summary>
	public  StraightDimensionData Dimension {get { IntPtr result = DialogConfiguration_getDimensionSpecificAssignmentItem(_sharedPtr);
				if(result == IntPtr.Zero) {return null;}
				return new StraightDimensionData(result);
}
set {if(value == null) { DialogConfiguration_setDimensionSpecificAssignmentItem(_sharedPtr, (IntPtr)0); return;}
DialogConfiguration_setDimensionSpecificAssignmentItem(_sharedPtr, value.SharedPtr);
}
}

	/// <summary>
	/// A new DatumLevelData per read, or null for a zero handle.
	/// </summary>
	public  DatumLevelData Datumlevel {get { IntPtr result = DialogConfiguration_getDatumlevelSpecificAssignmentItem(_sharedPtr);
				if(result == IntPtr.Zero) {return null;}
				return new DatumLevelData(result);
}
set {if(value == null) { DialogConfiguration_setDatumlevelSpecificAssignmentItem(_sharedPtr, (IntPtr)0); return;}
DialogConfiguration_setDatumlevelSpecificAssignmentItem(_sharedPtr, value.SharedPtr);
}
}

	/// <summary>
	/// Same pattern for the SpecificAssignmentData slot; this is the last field Equals compares.
	/// </summary>
	public  SpecificAssignmentData Data {get { IntPtr result = DialogConfiguration_getDataSpecificAssignmentItem(_sharedPtr);
				if(result == IntPtr.Zero) {return null;}
				return new SpecificAssignmentData(result);
}
// Null passes a zero handle; otherwise the value's SharedPtr is forwarded.
set {if(value == null) { DialogConfiguration_setDataSpecificAssignmentItem(_sharedPtr, (IntPtr)0); return;}
DialogConfiguration_setDataSpecificAssignmentItem(_sharedPtr, value.SharedPtr);
}
}
    }
}
