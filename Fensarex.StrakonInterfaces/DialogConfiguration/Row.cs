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
[Serializable]
public class Row : System.IEquatable<Row>, IHasSharedPtr, ICloneable {
	protected IntPtr _sharedPtr;
	/// <summary>
	/// overloaded
	/// constructors, copy and destructors
	/// </summary>

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeRow();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCopyRow(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeCloneRow(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrRow();

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrRow(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyRow(System.IntPtr ptr);

	/// <summary>
	/// decorateable
	/// member access
	/// </summary>

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_resizeCellsRow(System.IntPtr ptr, int newSize);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_addCellsRow(System.IntPtr ptr, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_clearCellsRow(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_insertCellsRow(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_removeCellsRow(System.IntPtr ptr, System.IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_removeAtCellsRow(System.IntPtr ptr, int idx);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_getCellsRow(ref ArrayFromC retVal, System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setCellsRow(System.IntPtr ptr, ArrayFromC Cells);

	public bool Equals(Row other) {
			// other must not be null. Cells is fetched anew from the native object for both sides.
			if(!Cells.Equals(other.Cells)){
				return false;
			}
			return true;
	}
	public Row MakeClone() {
		if(_sharedPtr == IntPtr.Zero){
			return null;
		}
		return new Row(DialogConfiguration_makeCloneRow(_sharedPtr));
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
		return DialogConfiguration_makeEmptySharedPtrRow();
	}
	/// <summary>
	/// constructors and destructors
	/// </summary>

	/// <summary>
	/// This is a constructor that creates and owns a new native object
	/// </summary>
	public Row() {
		_sharedPtr = DialogConfiguration_makeRow();
		// The lookup runs on the runtime type, so a public parameterless DefaultRow on this class
		// or a subclass is called once the native row exists.
		MethodInfo defaultInitializer = GetType().GetMethod("DefaultRow");
		if(defaultInitializer != null){
			defaultInitializer.Invoke(this, null);
		}
	}

	/// <summary>
	/// this constructor creates and owns an object wrapping an existing native shared pointer object
	/// </summary>
	public Row(IntPtr psharedptr)
	{
		// The wrapper takes ownership. The finalizer destroys this pointer, so it must not also be
		// destroyed elsewhere.
		_sharedPtr = psharedptr;
	}
	/// <summary>
	/// this is used for ArrayFromC special handling of data structures
	/// when it needs to return the item's shared pointer, but still owns
	/// the native object *and* the newly created wrapper
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() {
		if(_sharedPtr != IntPtr.Zero ) {
			// The caller owns the returned handle and must release it with DestroySharedPtr.
			// Returns Zero when nothing is wrapped.
			return DialogConfiguration_makeCopyRow(_sharedPtr);
		}
		return IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
		if(psharedptr == IntPtr.Zero) {
			return true;
		}
		return DialogConfiguration_isEmptySharedPtrRow(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr) {
		if(psharedptr != IntPtr.Zero)
			DialogConfiguration_destroyRow(psharedptr);
	}
	/// <summary>
	/// destructor
	/// </summary>
	~Row()
	{
		lock(this) {
			// Zeroed after destroy so a second pass cannot destroy it again.
			if( _sharedPtr != IntPtr.Zero ) {
				DialogConfiguration_destroyRow(_sharedPtr);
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

	public ListWrapper<Cell> Cells {
		get {
			var RetArray = new ArrayFromC(0);
			DialogConfiguration_getCellsRow(ref RetArray, _sharedPtr);
			// Each read builds a new list over a fresh handle to this row, and destroyRow releases
			// that handle. The list's add, clear, insert and remove calls go to the native row.
			// Each element pointer is wrapped by new Cell(intptr).
			return RetArray.DataAsListStructPtr(
						(IntPtr intptr) => new Cell(intptr),
						CreateNonOwnedSharedPtr(),
						DialogConfiguration_destroyRow,
						DialogConfiguration_addCellsRow,
						DialogConfiguration_clearCellsRow,
						DialogConfiguration_insertCellsRow,
						DialogConfiguration_removeCellsRow,
						DialogConfiguration_removeAtCellsRow
					);
		}
		set {
			var RetArray = new ArrayFromC(0);
			// Only each cell's SharedPtr goes into the buffer. The buffer is disposed right after
			// the native set, so the native side must keep what it needs during the call.
			RetArray.ReadFromListStructPtr(value, structPtr => structPtr.SharedPtr );
			DialogConfiguration_setCellsRow(_sharedPtr, RetArray);
			RetArray.Dispose();
		}
	}
	public void ResizeCells(int newSize) {
		// newSize is passed to the native library without a range check here.
		DialogConfiguration_resizeCellsRow(_sharedPtr, newSize);
	}
}

}
