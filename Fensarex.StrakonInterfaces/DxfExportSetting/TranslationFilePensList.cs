/*
 * Wraps a native list of TranslationFilePen records reached through the handle in _sharedPtr.
 * Every read of Data fetches the element handles and wraps each one in a TranslationFilePen that
 * owns it. The returned ListWrapper also receives a freshly copied handle to this list and the
 * native add, clear, insert, remove and removeAt functions, so changes made through it go to the
 * native list. Writing Data passes the elements' handles to the native setter. Lifetime follows
 * the pattern shared by these wrappers: the finalizer destroys the owned handle, and handles
 * handed out as non-owned are released with DestroySharedPtr.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Fensarex;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DxfExportSetting{
[Serializable]
public class TranslationFilePensList : System.IEquatable<TranslationFilePensList>, IHasSharedPtr, ICloneable
{

	/// <summary>
	/// Owned native handle, destroyed and zeroed by the finalizer; a zero value makes MakeClone
	/// return null.
	/// </summary>
	protected IntPtr _sharedPtr;
	

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeTranslationFilePensList();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeCopyTranslationFilePensList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeCloneTranslationFilePensList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFilePensList();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFilePensList([In] IntPtr ptr);
		

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_destroyTranslationFilePensList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_resizeDataTranslationFilePensList([In] IntPtr ptr, int newSize);

	/// <summary>
	/// The element-editing imports take pen handles and are passed to the ListWrapper rather than
	/// called directly; remove returns whether it succeeded.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_addDataTranslationFilePensList([In] IntPtr ptr, [In] IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_clearDataTranslationFilePensList([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_insertDataTranslationFilePensList([In] IntPtr ptr, int idx, [In] IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_removeDataTranslationFilePensList([In] IntPtr ptr, [In] IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_removeAtDataTranslationFilePensList([In] IntPtr ptr, int idx);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_getDataTranslationFilePensList(ref ArrayFromC retVal, [In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setDataTranslationFilePensList([In] IntPtr ptr, ArrayFromC Data);
		

	/// <summary>
	/// Equality is delegated to ListWrapper.Equals on two freshly read lists, so it depends on that
	/// type's item comparison.
	/// </summary>
	public bool Equals(TranslationFilePensList other)
	{
		if (!this.Data.Equals(other.Data)) return false;
		return true;
	}

	/// <summary>
	/// The clone owns a separate handle from the native clone function.
	/// </summary>
	public TranslationFilePensList MakeClone() 
	{
		if(_sharedPtr == System.IntPtr.Zero) return null;
		return new TranslationFilePensList(DxfExportSetting_makeCloneTranslationFilePensList(_sharedPtr));
	}

	/// <summary>
	/// Blocks a field copy, which would leave two finalizers destroying the same handle.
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
		return DxfExportSetting_makeEmptySharedPtrTranslationFilePensList();
	}

	/// <summary>
	/// The native list is created before the optional public DefaultTranslationFilePensList method,
	/// found by reflection, runs with no arguments.
	/// </summary>
	public TranslationFilePensList()
	{
		this._sharedPtr = DxfExportSetting_makeTranslationFilePensList();
		MethodInfo mi = GetType().GetMethod("DefaultTranslationFilePensList");
		if (mi != null) mi.Invoke(this, null);
	}
	
	/// <summary>
	/// Takes ownership; this wrapper's finalizer destroys psharedptr.
	/// </summary>
	public TranslationFilePensList(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// Returns a newly copied handle, or zero when this wrapper holds none; the receiver is
	/// responsible for releasing it.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() // intended to pass as method parameter
	{
		if (_sharedPtr != System.IntPtr.Zero) return DxfExportSetting_makeCopyTranslationFilePensList(_sharedPtr);
		else return System.IntPtr.Zero;
	}
	
	/// <summary>
	/// Zero is treated as empty without calling native code.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero) return DxfExportSetting_isEmptySharedPtrTranslationFilePensList(psharedptr);
		else return true;
	}

	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero) DxfExportSetting_destroyTranslationFilePensList(psharedptr);
	}

	/// <summary>
	/// The lock and zeroing make the destroy call happen at most once per wrapper.
	/// </summary>
	~TranslationFilePensList()
	{
		lock (this)
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				DxfExportSetting_destroyTranslationFilePensList(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	public IntPtr SharedPtr { get { return _sharedPtr; } }

	public ListWrapper<TranslationFilePen> Data
	{
		get
		{
			// A new ListWrapper is built on every read, each with its own copied list handle from
			// CreateNonOwnedSharedPtr, passed together with the native destroy function.
			ArrayFromC retVal = new ArrayFromC(0);
			DxfExportSetting_getDataTranslationFilePensList( ref retVal, _sharedPtr); 
			return ArrayFromCSpecialization.DataAsListStructPtr<TranslationFilePen>(retVal,
				intptr => { return new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePen(intptr); }, 
				CreateNonOwnedSharedPtr(), 
				DxfExportSetting_destroyTranslationFilePensList, 
				DxfExportSetting_addDataTranslationFilePensList, 
				DxfExportSetting_clearDataTranslationFilePensList, 
				DxfExportSetting_insertDataTranslationFilePensList, 
				DxfExportSetting_removeDataTranslationFilePensList, 
				DxfExportSetting_removeAtDataTranslationFilePensList);
		}
		set
		{
			ArrayFromC data = new ArrayFromC(0);
			// Reads each pen's SharedPtr without taking it over, then frees the buffer once the
			// native set has returned.
			ArrayFromCSpecialization.ReadFromListStructPtr<TranslationFilePen>(ref data, value, structPtr => structPtr.SharedPtr); 
			DxfExportSetting_setDataTranslationFilePensList(_sharedPtr, data);
			data.Dispose();
		}
	}

	/// <summary>
	/// The size is not validated here; any int, including negative values, is passed to the native
	/// resize.
	/// </summary>
	public void ResizeData(int newSize)
	{
		DxfExportSetting_resizeDataTranslationFilePensList(_sharedPtr, newSize);
	}
}
}
