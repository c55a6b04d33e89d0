/*
 * This file has been generated from an .h interface.
 * It provides the managed access to the native data structure and methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Fensarex;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
/// <summary>
/// Holds the Data for a Column Header
/// </summary>
[Serializable]
public class ColumnHeader : System.IEquatable<ColumnHeader>, IHasSharedPtr, ICloneable {
	protected IntPtr _sharedPtr;
	/// <summary>
	/// overloaded
	/// constructors, copy and destructors
	/// </summary>

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeColumnHeader();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCopyColumnHeader(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCloneColumnHeader(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrColumnHeader();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrColumnHeader(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyColumnHeader(System.IntPtr ptr);

	/// <summary>
	/// decorateable
	/// member access
	/// </summary>

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_getValueColumnHeader(ref ArrayFromC retVal, System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setValueColumnHeader(System.IntPtr ptr, ArrayFromC Value);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getTypeColumnHeader(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setTypeColumnHeader(System.IntPtr ptr, int Type);

	public bool Equals(ColumnHeader other) {
			// other must not be null. Both values are read from the native object on every
			// comparison.
			if(!Value.Equals(other.Value)){
				return false;
			}
			if(!Type.Equals(other.Type)){
				return false;
			}
			return true;
	}
	public ColumnHeader MakeClone() {
		if(_sharedPtr == IntPtr.Zero){
			return null;
		}
		return new ColumnHeader(DialogConfiguration_makeCloneColumnHeader(_sharedPtr));
	}

	/// <summary>
	/// memberwise clone not supported, as all components are reference types. Use MakeClone instead.
	/// </summary>
	object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	public object Clone() {
		return MakeClone();
	}

	/// <summary>
	/// static methods to create empty shared pointers to be filled in later
	/// the created object will be owned by the caller and must be disposed of accordingly
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr() {
		return DialogConfiguration_makeEmptySharedPtrColumnHeader();
	}
	/// <summary>
	/// constructors and destructors
	/// </summary>

	/// <summary>
	/// This is a constructor that creates and owns a new native object
	/// </summary>
	public ColumnHeader() {
		_sharedPtr = DialogConfiguration_makeColumnHeader();
		// The lookup runs on the runtime type, so a public parameterless DefaultColumnHeader on
		// this class or a subclass is called after the native object exists. Its property writes
		// need _sharedPtr to be set already.
		MethodInfo defaultInitializer = GetType().GetMethod("DefaultColumnHeader");
		if(defaultInitializer != null){
			defaultInitializer.Invoke(this, null);
		}
	}

	/// <summary>
	/// this constructor creates and owns an object wrapping an existing native shared pointer object
	/// </summary>
	public ColumnHeader(IntPtr psharedptr)
	{
		// The wrapper takes ownership. The finalizer destroys this pointer, so nothing else may
		// destroy it too. Wrapping IntPtr.Zero gives an object whose MakeClone returns null.
		_sharedPtr = psharedptr;
	}
	/// <summary>
	/// this is used for ArrayFromC special handling of data structures
	/// when it needs to return the item's shared pointer, but still owns
	/// the native object *and* the newly created wrapper
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() {
		if(_sharedPtr != IntPtr.Zero ) {
			// Returns a separate handle that the caller must release with DestroySharedPtr, while
			// this wrapper keeps its own. Returns Zero when nothing is wrapped.
			return DialogConfiguration_makeCopyColumnHeader(_sharedPtr);
		}
		return IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
		// Zero counts as empty without reaching the native library.
		if(psharedptr == IntPtr.Zero) {
			return true;
		}
		return DialogConfiguration_isEmptySharedPtrColumnHeader(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr) {
		if(psharedptr != IntPtr.Zero)
			DialogConfiguration_destroyColumnHeader(psharedptr);
	}
	/// <summary>
	/// destructor
	/// </summary>
	~ColumnHeader()
	{
		// Zeroing the pointer after destroy keeps a second pass from destroying the same native
		// object twice.
		lock(this) {
			if( _sharedPtr != IntPtr.Zero ) {
				DialogConfiguration_destroyColumnHeader(_sharedPtr);
				_sharedPtr = IntPtr.Zero;
			}
		}
	}
	/// <summary>
	/// methods passing through from this to the native object
	/// </summary>

	public IntPtr SharedPtr {
		get {
			return _sharedPtr;
		}
	}

	public string Value {
		get {
			var RetArray = new ArrayFromC(0);
			DialogConfiguration_getValueColumnHeader(ref RetArray, _sharedPtr);
			return RetArray.DataAsString(()=>Value);
		}
		set {
			var RetArray = new ArrayFromC(0);
			RetArray.ReadFrom(value);
			DialogConfiguration_setValueColumnHeader(_sharedPtr, RetArray);
			// The buffer is released right after the native call, so the native side must copy the
			// text during the call.
			RetArray.Dispose();
		}
	}

	public int Type {
		get {
			return DialogConfiguration_getTypeColumnHeader(_sharedPtr);
		}
		set {
			DialogConfiguration_setTypeColumnHeader(_sharedPtr, value);
		}
	}
}

}
