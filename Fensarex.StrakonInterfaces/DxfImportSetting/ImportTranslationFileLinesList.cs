/*
 * Wraps a native list of ImportTranslationFileLine objects behind the handle in _sharedPtr and
 * exposes it through the Data property and ResizeData. Reading Data asks native code for the
 * elements and wraps each element pointer in an ImportTranslationFileLine. It returns a
 * ListWrapper that is given a separate handle plus the native add, clear, insert, remove and
 * removeAt functions. Assigning Data sends the elements' own handles back as one buffer. This
 * wrapper's finalizer frees _sharedPtr, and extra handles come from CreateNonOwnedSharedPtr.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.DxfImportSetting
{
	[System.Serializable]
	public class ImportTranslationFileLinesList:System.IEquatable<ImportTranslationFileLinesList>,IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Handle of the native list. The Data getter never passes this value to the ListWrapper,
		/// only a handle from CreateNonOwnedSharedPtr.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		#region ImportTranslationFileLinesList functions
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeImportTranslationFileLinesList();
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeCopyImportTranslationFileLinesList(System.IntPtr ptr);
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeCloneImportTranslationFileLinesList(System.IntPtr ptr);
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFileLinesList();
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFileLinesList(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyImportTranslationFileLinesList(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_resizeDataImportTranslationFileLinesList(System.IntPtr ptr, int newSize);
		/// <summary>
		/// Add, clear, insert, remove and removeAt are never called directly here. The Data getter
		/// passes them as delegates, and each takes a list handle as its first argument.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_addDataImportTranslationFileLinesList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_clearDataImportTranslationFileLinesList(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_insertDataImportTranslationFileLinesList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_removeDataImportTranslationFileLinesList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_removeAtDataImportTranslationFileLinesList(System.IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getDataImportTranslationFileLinesList(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setDataImportTranslationFileLinesList(System.IntPtr ptr, ArrayFromC Data);
		#endregion
		/// <summary>
		/// Compares two ListWrapper instances built by separate Data reads, so the result depends
		/// on how ListWrapper defines Equals.
		/// </summary>
		public bool Equals(ImportTranslationFileLinesList other)
		{
			if (!this.Data.Equals(other.Data)) return false;
			return true;
		}
		public ImportTranslationFileLinesList MakeClone()
		{
			if (_sharedPtr==System.IntPtr.Zero) return null;
			return new ImportTranslationFileLinesList(ImportTranslationFileLinesList.DxfImportSetting_makeCloneImportTranslationFileLinesList(_sharedPtr));
		}
		private object MemberwiseClone() {
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() {
			return this.MakeClone();
		}
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DxfImportSetting_makeEmptySharedPtrImportTranslationFileLinesList();
		}
		/// <summary>
		/// The optional public DefaultImportTranslationFileLinesList method, found by reflection,
		/// runs only after the native list is made.
		/// </summary>
		public ImportTranslationFileLinesList()
		{
			_sharedPtr=ImportTranslationFileLinesList.DxfImportSetting_makeImportTranslationFileLinesList();
			System.Reflection.MethodInfo method=this.GetType().GetMethod("DefaultImportTranslationFileLinesList");
			if (method!=null)method.Invoke(this, null);
		}
		/// <summary>
		/// Adopts the pointer without copying it; this wrapper becomes its owner.
		/// </summary>
		public ImportTranslationFileLinesList(System.IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				return ImportTranslationFileLinesList.DxfImportSetting_makeCopyImportTranslationFileLinesList(_sharedPtr);
			}
			return System.IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			return psharedptr == System.IntPtr.Zero || ImportTranslationFileLinesList.DxfImportSetting_isEmptySharedPtrImportTranslationFileLinesList(psharedptr);
		}

		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
			{
				ImportTranslationFileLinesList.DxfImportSetting_destroyImportTranslationFileLinesList(psharedptr);
			}
		}
		/// <summary>
		/// Frees only _sharedPtr; a handle given to a ListWrapper by the Data getter is not
		/// released here.
		/// </summary>
		~ImportTranslationFileLinesList()
		{
			lock (this)
			{
				if (_sharedPtr !=System.IntPtr.Zero)
				{
					ImportTranslationFileLinesList.DxfImportSetting_destroyImportTranslationFileLinesList(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}
		/// <summary>
		/// Each read builds a new ListWrapper from a fresh native call and a fresh handle from
		/// CreateNonOwnedSharedPtr, so two reads return distinct wrappers.
		/// </summary>
		public ListWrapper<ImportTranslationFileLine> Data
		{
			get
			{
				ArrayFromC ret=new ArrayFromC(0);
				ImportTranslationFileLinesList.DxfImportSetting_getDataImportTranslationFileLinesList(ref ret, _sharedPtr);
				
				// The lambda wraps each element pointer through the ImportTranslationFileLine
				// IntPtr constructor. The destroy function is passed alongside the extra handle.
				return ArrayFromCSpecialization.DataAsListStructPtr<ImportTranslationFileLine>(ret,
				(intptr)=>{ return new ImportTranslationFileLine(intptr);} ,
				this.CreateNonOwnedSharedPtr(), ImportTranslationFileLinesList.DxfImportSetting_destroyImportTranslationFileLinesList
				, ImportTranslationFileLinesList.DxfImportSetting_addDataImportTranslationFileLinesList
				, ImportTranslationFileLinesList.DxfImportSetting_clearDataImportTranslationFileLinesList, ImportTranslationFileLinesList.DxfImportSetting_insertDataImportTranslationFileLinesList
				, ImportTranslationFileLinesList.DxfImportSetting_removeDataImportTranslationFileLinesList, ImportTranslationFileLinesList.DxfImportSetting_removeAtDataImportTranslationFileLinesList);
				
			}
			set
			{
				ArrayFromC ret=new ArrayFromC(0);
				// Each element contributes its own SharedPtr, not a copy made here. The temporary
				// buffer is disposed right after the native set call.
				ArrayFromCSpecialization.ReadFromListStructPtr<ImportTranslationFileLine>(ref ret, value, (structPtr)=> { return structPtr.SharedPtr;});
				ImportTranslationFileLinesList.DxfImportSetting_setDataImportTranslationFileLinesList(_sharedPtr, ret);
				ret.Dispose();
				
			}
		}
		/// <summary>
		/// Passes newSize straight to native code with no check here, so zero or a negative value
		/// reaches the native function unchanged.
		/// </summary>
		public void ResizeData(int newSize)
		{
			ImportTranslationFileLinesList.DxfImportSetting_resizeDataImportTranslationFileLinesList(_sharedPtr, newSize);
		}

	}
}
