/*
 * Wraps a native list of TranslationFileLine records held through the handle in _sharedPtr. The
 * Data property reads the native list into a ListWrapper each time it is used. Element wrappers
 * are built from the returned handles, and the ListWrapper gets its own copied handle to the list
 * plus the native add, clear, insert, remove and removeAt functions, so edits made through it
 * reach the native list. Assigning Data replaces the native contents with the handles of the given
 * elements. Ownership follows the same rules as the other wrappers here: the finalizer destroys
 * the owned handle, and non-owned handles go through DestroySharedPtr.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Fensarex;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DxfExportSetting{
[Serializable]
public class TranslationFileLinesList : System.IEquatable<TranslationFileLinesList>, IHasSharedPtr, ICloneable
{

	/// <summary>
	/// Owned native list handle. The finalizer destroys it, and a zero value makes MakeClone return
	/// null and CreateNonOwnedSharedPtr return zero.
	/// </summary>
	protected IntPtr _sharedPtr;
	

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeTranslationFileLinesList();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeCopyTranslationFileLinesList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeCloneTranslationFileLinesList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFileLinesList();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFileLinesList([In] IntPtr ptr);
		

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_destroyTranslationFileLinesList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_resizeDataTranslationFileLinesList([In] IntPtr ptr, int newSize);

	/// <summary>
	/// The add, insert and remove functions take an element's handle, and remove reports success as
	/// a bool; they are handed to the ListWrapper and not called directly here.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_addDataTranslationFileLinesList([In] IntPtr ptr, [In] IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_clearDataTranslationFileLinesList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_insertDataTranslationFileLinesList([In] IntPtr ptr, int idx, [In] IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_removeDataTranslationFileLinesList([In] IntPtr ptr, [In] IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_removeAtDataTranslationFileLinesList([In] IntPtr ptr, int idx);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_getDataTranslationFileLinesList(ref ArrayFromC retVal, [In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setDataTranslationFileLinesList([In] IntPtr ptr, ArrayFromC Data);
		

	/// <summary>
	/// Builds a fresh ListWrapper for each side and defers to ListWrapper.Equals, so the result
	/// depends on how that type compares its items.
	/// </summary>
	public bool Equals(TranslationFileLinesList other)
	{
		if (!this.Data.Equals(other.Data)) return false;
		return true;
	}

	/// <summary>
	/// The clone gets its own handle from the native clone function and is destroyed independently
	/// of this list.
	/// </summary>
	public TranslationFileLinesList MakeClone() 
	{
		if(_sharedPtr == System.IntPtr.Zero) return null;
		return new TranslationFileLinesList(DxfExportSetting_makeCloneTranslationFileLinesList(_sharedPtr));
	}

	/// <summary>
	/// Throws so that no second wrapper can share _sharedPtr and destroy it twice in its finalizer.
	/// </summary>
	private new object MemberwiseClone()
	{
		throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	public object Clone()
	{
		return this.MakeClone();
	}

	public static IntPtr CreateNonOwnedEmptySharedPtr() // intended to pass as return value (null is always allowed as return value!)
	{
		return DxfExportSetting_makeEmptySharedPtrTranslationFileLinesList();
	}

	/// <summary>
	/// After the native list exists, an optional public DefaultTranslationFileLinesList method on
	/// the runtime type is invoked with no arguments.
	/// </summary>
	public TranslationFileLinesList()
	{
		this._sharedPtr = DxfExportSetting_makeTranslationFileLinesList();
		MethodInfo mi = GetType().GetMethod("DefaultTranslationFileLinesList");
		if (mi != null) mi.Invoke(this, null);
	}
	
	/// <summary>
	/// The wrapper takes ownership of psharedptr and destroys it when finalized.
	/// </summary>
	public TranslationFileLinesList(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// Each call creates a new handle through the native copy function, which belongs to whoever
	/// receives it.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() // intended to pass as method parameter
	{
		if (_sharedPtr != System.IntPtr.Zero) return DxfExportSetting_makeCopyTranslationFileLinesList(_sharedPtr);
		else return System.IntPtr.Zero;
	}
	
	/// <summary>
	/// Zero counts as empty without a native call.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero) return DxfExportSetting_isEmptySharedPtrTranslationFileLinesList(psharedptr);
		else return true;
	}

	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero) DxfExportSetting_destroyTranslationFileLinesList(psharedptr);
	}

	/// <summary>
	/// Zeroing under the lock keeps the native destroy function from being called twice for one
	/// wrapper.
	/// </summary>
	~TranslationFileLinesList()
	{
		lock (this)
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				DxfExportSetting_destroyTranslationFileLinesList(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	public IntPtr SharedPtr { get { return _sharedPtr; } }

	public ListWrapper<TranslationFileLine> Data
	{
		get
		{
			// Each read builds a new result: native element handles come back in retVal, each
			// becomes a TranslationFileLine that owns it, and a newly copied list handle is passed
			// with its destroy function and the editing functions.
			ArrayFromC retVal = new ArrayFromC(0);
			DxfExportSetting_getDataTranslationFileLinesList( ref retVal, _sharedPtr); 
			return ArrayFromCSpecialization.DataAsListStructPtr<TranslationFileLine>(retVal,
				intptr => { return new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLine(intptr); }, 
				CreateNonOwnedSharedPtr(), 
				DxfExportSetting_destroyTranslationFileLinesList, 
				DxfExportSetting_addDataTranslationFileLinesList, 
				DxfExportSetting_clearDataTranslationFileLinesList, 
				DxfExportSetting_insertDataTranslationFileLinesList, 
				DxfExportSetting_removeDataTranslationFileLinesList, 
				DxfExportSetting_removeAtDataTranslationFileLinesList);
		}
		set
		{
			ArrayFromC data = new ArrayFromC(0);
			// Only each element's SharedPtr goes into the buffer, so the element wrappers keep
			// owning their handles; the buffer is disposed after the native set returns.
			ArrayFromCSpecialization.ReadFromListStructPtr<TranslationFileLine>(ref data, value, structPtr => structPtr.SharedPtr); 
			DxfExportSetting_setDataTranslationFileLinesList(_sharedPtr, data);
			data.Dispose();
		}
	}

	/// <summary>
	/// newSize goes to native code unchecked, and nothing is done on the managed side for zero or
	/// negative sizes.
	/// </summary>
	public void ResizeData(int newSize)
	{
		DxfExportSetting_resizeDataTranslationFileLinesList(_sharedPtr, newSize);
	}
}
}
