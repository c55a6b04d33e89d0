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
/// Container for TableData
/// </summary>
[Serializable]
public class Table : System.IEquatable<Table>, IHasSharedPtr, ICloneable {
	protected IntPtr _sharedPtr;
	/// <summary>
	/// overloaded
	/// constructors, copy and destructors
	/// </summary>

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeTable();

	/// <summary>
	/// Returns a second handle to the same native table. CreateNonOwnedSharedPtr returns this
	/// handle to its caller, who must release it with DestroySharedPtr.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCopyTable(System.IntPtr ptr);

	/// <summary>
	/// MakeClone uses this. The returned handle becomes owned by the new Table wrapper that
	/// MakeClone builds around it.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCloneTable(System.IntPtr ptr);

	/// <summary>
	/// Returns a handle that holds no table, for callers to fill in later. IsEmptySharedPtr reports
	/// true for such a handle.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrTable();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrTable(System.IntPtr ptr);

	/// <summary>
	/// Releases one handle. It is called by the finalizer, by DestroySharedPtr, and is also passed
	/// as the release function to the list wrappers.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyTable(System.IntPtr ptr);

	/// <summary>
	/// decorateable
	/// member access
	/// </summary>

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getSortingAllowedTable(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setSortingAllowedTable(System.IntPtr ptr, bool SortingAllowed);

	/// <summary>
	/// The resize, add, clear, insert, remove and removeAt imports for Rows are not called directly
	/// by the list code. They are handed to DataAsListStructPtr so the returned ListWrapper can
	/// edit the native row list.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_resizeRowsTable(System.IntPtr ptr, int newSize);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_addRowsTable(System.IntPtr ptr, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_clearRowsTable(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_insertRowsTable(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_removeRowsTable(System.IntPtr ptr, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_removeAtRowsTable(System.IntPtr ptr, int idx);

	/// <summary>
	/// Fills the ArrayFromC passed by reference with the native row list. The Rows getter then
	/// converts that array into Row wrappers.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_getRowsTable(ref ArrayFromC retVal, System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setRowsTable(System.IntPtr ptr, ArrayFromC Rows);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_resizeColumnHeadersTable(System.IntPtr ptr, int newSize);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_addColumnHeadersTable(System.IntPtr ptr, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_clearColumnHeadersTable(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_insertColumnHeadersTable(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_removeColumnHeadersTable(System.IntPtr ptr, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_removeAtColumnHeadersTable(System.IntPtr ptr, int idx);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_getColumnHeadersTable(ref ArrayFromC retVal, System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setColumnHeadersTable(System.IntPtr ptr, ArrayFromC ColumnHeaders);

	/// <summary>
	/// Compares SortingAllowed, Rows and ColumnHeaders in that order and returns false at the first
	/// difference, so later native list reads are skipped. A null other throws
	/// NullReferenceException at the first property read.
	/// </summary>
	public bool Equals(Table other) {
			if(!SortingAllowed.Equals(other.SortingAllowed)){
				return false;
			}
			if(!Rows.Equals(other.Rows)){
				return false;
			}
			if(!ColumnHeaders.Equals(other.ColumnHeaders)){
				return false;
			}
			return true;
	}
	public Table MakeClone() {
		// A zero handle means there is no native table, for example after the finalizer ran, so
		// there is nothing to clone and null is returned.
		if(_sharedPtr == IntPtr.Zero){
			return null;
		}
		return new Table(DialogConfiguration_makeCloneTable(_sharedPtr));
	}

	/// <summary>
	/// memberwise clone not supported, as all components are reference types. Use MakeClone instead.
	/// </summary>
	object MemberwiseClone() {
		// Inside this class, calls to MemberwiseClone resolve to this method instead of
		// object.MemberwiseClone, so they throw.
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	public object Clone() {
		// ICloneable callers get the result of MakeClone, which can be null.
		return MakeClone();
	}

	/// <summary>
	/// static methods to create empty shared pointers to be filled in later
	/// the created object will be owned by the caller and must be disposed of accordingly
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr() {
		// The caller owns the returned handle and must release it with DestroySharedPtr.
		return DialogConfiguration_makeEmptySharedPtrTable();
	}
	/// <summary>
	/// constructors and destructors
	/// </summary>

	/// <summary>
	/// This is a constructor that creates and owns a new native object
	/// </summary>
	public Table() {
		// The native table is created before the DefaultTable lookup, so a public parameterless
		// DefaultTable method found by reflection can already use the properties.
		_sharedPtr = DialogConfiguration_makeTable();
		MethodInfo defaultInitializer = GetType().GetMethod("DefaultTable");
		if(defaultInitializer != null){
			defaultInitializer.Invoke(this, null);
		}
		// SortingAllowed is set after the DefaultTable hook runs, so every table built by this
		// constructor starts with sorting allowed, even if the hook changed it.
		SortingAllowed = true;
	}

	/// <summary>
	/// this constructor creates and owns an object wrapping an existing native shared pointer object
	/// </summary>
	public Table(IntPtr psharedptr)
	{
		// The wrapper takes ownership of the handle, and its finalizer will destroy it. Each
		// handle should therefore be given to only one wrapper.
		_sharedPtr = psharedptr;
	}
	/// <summary>
	/// this is used for ArrayFromC special handling of data structures
	/// when it needs to return the item's shared pointer, but still owns
	/// the native object *and* the newly created wrapper
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() {
		if(_sharedPtr != IntPtr.Zero ) {
			// The copy is a separate handle. Rows and ColumnHeaders pass it to DataAsListStructPtr
			// together with DialogConfiguration_destroyTable, which pairs the new handle with the
			// function that releases it.
			return DialogConfiguration_makeCopyTable(_sharedPtr);
		}
		return IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
		// A zero pointer counts as empty without calling into native code.
		if(psharedptr == IntPtr.Zero) {
			return true;
		}
		return DialogConfiguration_isEmptySharedPtrTable(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr) {
		// Zero is skipped, so calling this with a pointer that is already cleared does nothing.
		if(psharedptr != IntPtr.Zero)
			DialogConfiguration_destroyTable(psharedptr);
	}
	/// <summary>
	/// destructor
	/// </summary>
	~Table()
	{
		// The handle is set to zero after it is destroyed, so each wrapper releases its handle at
		// most once.
		lock(this) {
			if( _sharedPtr != IntPtr.Zero ) {
				DialogConfiguration_destroyTable(_sharedPtr);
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

	public bool SortingAllowed {
		get {
			return DialogConfiguration_getSortingAllowedTable(_sharedPtr);
		}
		set {
			DialogConfiguration_setSortingAllowedTable(_sharedPtr, value);
		}
	}

	/// <summary>
	/// Each read asks native code for the current rows and builds a new ListWrapper. Each element
	/// is wrapped in a new Row through the lambda.
	/// </summary>
	public ListWrapper<Row> Rows {
		get {
			var RetArray = new ArrayFromC(0);
			DialogConfiguration_getRowsTable(ref RetArray, _sharedPtr);
			return RetArray.DataAsListStructPtr(
						(IntPtr intptr) => new Row(intptr),
						CreateNonOwnedSharedPtr(),
						DialogConfiguration_destroyTable,
						DialogConfiguration_addRowsTable,
						DialogConfiguration_clearRowsTable,
						DialogConfiguration_insertRowsTable,
						DialogConfiguration_removeRowsTable,
						DialogConfiguration_removeAtRowsTable
					);
		}
		set {
			var RetArray = new ArrayFromC(0);
			// Collects each Row's SharedPtr into a temporary array, which native code receives
			// before the array is disposed.
			RetArray.ReadFromListStructPtr(value, structPtr => structPtr.SharedPtr );
			DialogConfiguration_setRowsTable(_sharedPtr, RetArray);
			RetArray.Dispose();
		}
	}
	/// <summary>
	/// Changes the native row count directly. Any ListWrapper read earlier is not rebuilt by this
	/// call.
	/// </summary>
	public void ResizeRows(int newSize) {
		DialogConfiguration_resizeRowsTable(_sharedPtr, newSize);
	}
	/// <summary>
	/// Works the same way as Rows, but each element is wrapped in a ColumnHeader and the
	/// column-header imports are used.
	/// </summary>
	public ListWrapper<ColumnHeader> ColumnHeaders {
		get {
			var RetArray = new ArrayFromC(0);
			DialogConfiguration_getColumnHeadersTable(ref RetArray, _sharedPtr);
			return RetArray.DataAsListStructPtr(
						(IntPtr intptr) => new ColumnHeader(intptr),
						CreateNonOwnedSharedPtr(),
						DialogConfiguration_destroyTable,
						DialogConfiguration_addColumnHeadersTable,
						DialogConfiguration_clearColumnHeadersTable,
						DialogConfiguration_insertColumnHeadersTable,
						DialogConfiguration_removeColumnHeadersTable,
						DialogConfiguration_removeAtColumnHeadersTable
					);
		}
		set {
			var RetArray = new ArrayFromC(0);
			// Each ColumnHeader contributes its SharedPtr. The temporary array is disposed once
			// native code has been given it.
			RetArray.ReadFromListStructPtr(value, structPtr => structPtr.SharedPtr );
			DialogConfiguration_setColumnHeadersTable(_sharedPtr, RetArray);
			RetArray.Dispose();
		}
	}
	/// <summary>
	/// Changes the native column-header count. Read ColumnHeaders again afterwards to see the new
	/// list.
	/// </summary>
	public void ResizeColumnHeaders(int newSize) {
		DialogConfiguration_resizeColumnHeadersTable(_sharedPtr, newSize);
	}
}

}
