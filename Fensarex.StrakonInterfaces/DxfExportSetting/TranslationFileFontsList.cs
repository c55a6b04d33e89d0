using System;

namespace Fensarex.StrakonInterfaces.DxfExportSetting
{
	/// <summary>
	/// Class generated automatically from fensarex.strakoninterfaces.DxfExportSetting.TranslationFileFontsList, do not edit
	/// </summary>
	[Serializable]
	public class TranslationFileFontsList : IEquatable<TranslationFileFontsList>, IHasSharedPtr, ICloneable
	{
		protected IntPtr _sharedPtr;
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeTranslationFileFontsList")]
		private static extern IntPtr DxfExportSetting_makeTranslationFileFontsList();

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeCopyTranslationFileFontsList")]
		private static extern IntPtr DxfExportSetting_makeCopyTranslationFileFontsList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeCloneTranslationFileFontsList")]
		private static extern IntPtr DxfExportSetting_makeCloneTranslationFileFontsList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeEmptySharedPtrTranslationFileFontsList")]
		private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFileFontsList();

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_isEmptySharedPtrTranslationFileFontsList")]
		private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFileFontsList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_destroyTranslationFileFontsList")]
		private static extern void DxfExportSetting_destroyTranslationFileFontsList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_resizeDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_resizeDataTranslationFileFontsList(IntPtr ptr, int newSize);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_addDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_addDataTranslationFileFontsList(IntPtr ptr, IntPtr objSharedPtr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_clearDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_clearDataTranslationFileFontsList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_insertDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_insertDataTranslationFileFontsList(IntPtr ptr, int idx, IntPtr objSharedPtr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_removeDataTranslationFileFontsList")]
		private static extern bool DxfExportSetting_removeDataTranslationFileFontsList(IntPtr ptr, IntPtr objSharedPtr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_removeAtDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_removeAtDataTranslationFileFontsList(IntPtr ptr, int idx);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_getDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_getDataTranslationFileFontsList(ref Core.ArrayFromC retVal, IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_setDataTranslationFileFontsList")]
		private static extern void DxfExportSetting_setDataTranslationFileFontsList(IntPtr ptr, Core.ArrayFromC Data);

		public bool Equals(TranslationFileFontsList other)
		{
			if (!(Data.Equals(other.Data))) return false;
			return true;
		}

		public TranslationFileFontsList MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) return null;
			else return new TranslationFileFontsList(DxfExportSetting_makeCloneTranslationFileFontsList(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return MakeClone();
		}


		/// <summary>
		/// Creates a new empty shared pointer, to be used in the async closures
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DxfExportSetting_makeEmptySharedPtrTranslationFileFontsList();
		}

		public TranslationFileFontsList()
		{
			_sharedPtr = DxfExportSetting_makeTranslationFileFontsList();
			var m = GetType().GetMethod("DefaultTranslationFileFontsList");
			if (m != null) m.Invoke(this, null);
		}

		public TranslationFileFontsList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return DxfExportSetting_makeCopyTranslationFileFontsList(_sharedPtr);
			else
				return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero) || DxfExportSetting_isEmptySharedPtrTranslationFileFontsList(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				DxfExportSetting_destroyTranslationFileFontsList(psharedptr);
		}

		/// <summary>
		/// Finalizer called from the garbage collector, do not call directly
		/// </summary>
		~TranslationFileFontsList()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					DxfExportSetting_destroyTranslationFileFontsList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public ListWrapper<TranslationFileFont> Data
		{
			get
			{
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				DxfExportSetting_getDataTranslationFileFontsList(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<TranslationFileFont>(tmp,
						(IntPtr intptr) => { return new TranslationFileFont(intptr); }, 
						CreateNonOwnedSharedPtr(),
						DxfExportSetting_destroyTranslationFileFontsList,
						DxfExportSetting_addDataTranslationFileFontsList,
						DxfExportSetting_clearDataTranslationFileFontsList,
						DxfExportSetting_insertDataTranslationFileFontsList,
						DxfExportSetting_removeDataTranslationFileFontsList,
						DxfExportSetting_removeAtDataTranslationFileFontsList);
			}
			set
			{
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<TranslationFileFont>(ref tmp, value, (TranslationFileFont structPtr) => { return structPtr.SharedPtr; });
				DxfExportSetting_setDataTranslationFileFontsList(_sharedPtr, tmp);
				tmp.Dispose();
			}
		}

		public void ResizeData(int newSize)
		{
			DxfExportSetting_resizeDataTranslationFileFontsList(_sharedPtr, newSize);
		}
	}
}
