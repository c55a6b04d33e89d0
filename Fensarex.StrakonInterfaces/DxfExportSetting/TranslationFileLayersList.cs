using System;

namespace Fensarex.StrakonInterfaces.DxfExportSetting
{
	/// <summary>
	/// Class generated automatically from fensarex.strakoninterfaces.DxfExportSetting.TranslationFileLayersList, do not edit
	/// </summary>
	[Serializable]
	public class TranslationFileLayersList : IEquatable<TranslationFileLayersList>, IHasSharedPtr, ICloneable
	{
		protected IntPtr _sharedPtr;
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeTranslationFileLayersList")]
		private static extern IntPtr DxfExportSetting_makeTranslationFileLayersList();

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeCopyTranslationFileLayersList")]
		private static extern IntPtr DxfExportSetting_makeCopyTranslationFileLayersList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeCloneTranslationFileLayersList")]
		private static extern IntPtr DxfExportSetting_makeCloneTranslationFileLayersList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_makeEmptySharedPtrTranslationFileLayersList")]
		private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFileLayersList();

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_isEmptySharedPtrTranslationFileLayersList")]
		private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFileLayersList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_destroyTranslationFileLayersList")]
		private static extern void DxfExportSetting_destroyTranslationFileLayersList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_resizeDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_resizeDataTranslationFileLayersList(IntPtr ptr, int newSize);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_addDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_addDataTranslationFileLayersList(IntPtr ptr, IntPtr objSharedPtr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_clearDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_clearDataTranslationFileLayersList(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_insertDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_insertDataTranslationFileLayersList(IntPtr ptr, int idx, IntPtr objSharedPtr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_removeDataTranslationFileLayersList")]
		private static extern bool DxfExportSetting_removeDataTranslationFileLayersList(IntPtr ptr, IntPtr objSharedPtr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_removeAtDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_removeAtDataTranslationFileLayersList(IntPtr ptr, int idx);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_getDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_getDataTranslationFileLayersList(ref Core.ArrayFromC retVal, IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfExportSetting_setDataTranslationFileLayersList")]
		private static extern void DxfExportSetting_setDataTranslationFileLayersList(IntPtr ptr, Core.ArrayFromC Data);

		public bool Equals(TranslationFileLayersList other)
		{
			if (!(Data.Equals(other.Data))) return false;
			return true;
		}

		public TranslationFileLayersList MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) return null;
			else return new TranslationFileLayersList(DxfExportSetting_makeCloneTranslationFileLayersList(_sharedPtr));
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
			return DxfExportSetting_makeEmptySharedPtrTranslationFileLayersList();
		}

		public TranslationFileLayersList()
		{
			_sharedPtr = DxfExportSetting_makeTranslationFileLayersList();
			var m = GetType().GetMethod("DefaultTranslationFileLayersList");
			if (m != null) m.Invoke(this, null);
		}

		public TranslationFileLayersList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return DxfExportSetting_makeCopyTranslationFileLayersList(_sharedPtr);
			else
				return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero) || DxfExportSetting_isEmptySharedPtrTranslationFileLayersList(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				DxfExportSetting_destroyTranslationFileLayersList(psharedptr);
		}

		/// <summary>
		/// Finalizer called from the garbage collector, do not call directly
		/// </summary>
		~TranslationFileLayersList()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					DxfExportSetting_destroyTranslationFileLayersList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public ListWrapper<TranslationFileLayer> Data
		{
			get
			{
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				DxfExportSetting_getDataTranslationFileLayersList(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<TranslationFileLayer>(tmp,
						(IntPtr intptr) => { return new TranslationFileLayer(intptr); }, 
						CreateNonOwnedSharedPtr(),
						DxfExportSetting_destroyTranslationFileLayersList,
						DxfExportSetting_addDataTranslationFileLayersList,
						DxfExportSetting_clearDataTranslationFileLayersList,
						DxfExportSetting_insertDataTranslationFileLayersList,
						DxfExportSetting_removeDataTranslationFileLayersList,
						DxfExportSetting_removeAtDataTranslationFileLayersList);
			}
			set
			{
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<TranslationFileLayer>(ref tmp, value, (TranslationFileLayer structPtr) => { return structPtr.SharedPtr; });
				DxfExportSetting_setDataTranslationFileLayersList(_sharedPtr, tmp);
				tmp.Dispose();
			}
		}

		public void ResizeData(int newSize)
		{
			DxfExportSetting_resizeDataTranslationFileLayersList(_sharedPtr, newSize);
		}
	}
}
