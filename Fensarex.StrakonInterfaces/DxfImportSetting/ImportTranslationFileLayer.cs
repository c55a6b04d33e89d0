/*
 * Keeps one layer translation entry in a native object reached through _sharedPtr: an integer
 * LayerNumber, the strings LayerText and AutoCadLayer, and an Import flag. Each property call goes
 * straight to dkse-x64.dll, so two reads can differ if the native object changes between them. The
 * wrapper built by either constructor owns its handle and frees it in the finalizer. MakeClone
 * wraps a newly cloned handle, and CreateNonOwnedSharedPtr returns an extra handle that the caller
 * can release with DestroySharedPtr.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.DxfImportSetting
{
	[System.Serializable]
	public class ImportTranslationFileLayer:System.IEquatable<ImportTranslationFileLayer>,IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Owned native handle. It is zero once the finalizer has run or when the wrapper was built
		/// from a zero pointer.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		#region ImportTranslationFileLayer functions
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeImportTranslationFileLayer();
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeCopyImportTranslationFileLayer(System.IntPtr ptr);
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeCloneImportTranslationFileLayer(System.IntPtr ptr);
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFileLayer();
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFileLayer(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyImportTranslationFileLayer(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DxfImportSetting_getLayerNumberImportTranslationFileLayer(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setLayerNumberImportTranslationFileLayer(System.IntPtr ptr, int LayerNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getLayerTextImportTranslationFileLayer(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setLayerTextImportTranslationFileLayer(System.IntPtr ptr, ArrayFromC LayerText);
		/// <summary>
		/// bool uses the default interop marshalling here, a 4-byte value, both for the Import
		/// getter's result and for the setter's argument.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_getImportImportTranslationFileLayer(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setImportImportTranslationFileLayer(System.IntPtr ptr, bool Import);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getAutoCadLayerImportTranslationFileLayer(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setAutoCadLayerImportTranslationFileLayer(System.IntPtr ptr, ArrayFromC AutoCadLayer);
		#endregion
		/// <summary>
		/// Checks LayerNumber, LayerText, Import and AutoCadLayer in that order and returns false
		/// at the first mismatch; handle identity plays no part.
		/// </summary>
		public bool Equals(ImportTranslationFileLayer other)
		{
			if (!this.LayerNumber.Equals(other.LayerNumber)) return false;
			if (!this.LayerText.Equals(other.LayerText)) return false;
			if (!this.Import.Equals(other.Import)) return false;
			if (!this.AutoCadLayer.Equals(other.AutoCadLayer)) return false;
			return true;
		}
		/// <summary>
		/// Returns null for a zero handle. Otherwise the new handle from the native clone function
		/// is owned by the returned wrapper.
		/// </summary>
		public ImportTranslationFileLayer MakeClone()
		{
			if (_sharedPtr==System.IntPtr.Zero) return null;
			return new ImportTranslationFileLayer(ImportTranslationFileLayer.DxfImportSetting_makeCloneImportTranslationFileLayer(_sharedPtr));
		}
		/// <summary>
		/// Throws if called from within this class, since copying the handle field would leave two
		/// owners of one native object.
		/// </summary>
		private object MemberwiseClone() {
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() {
			return this.MakeClone();
		}
		/// <summary>
		/// Unlike the default constructor, this returns a raw handle and creates no wrapper, so
		/// nothing destroys it automatically.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DxfImportSetting_makeEmptySharedPtrImportTranslationFileLayer();
		}
		/// <summary>
		/// GetMethod looks only for a public method named DefaultImportTranslationFileLayer. When
		/// one is found it runs once, after the native object is made, so it can already use the
		/// properties.
		/// </summary>
		public ImportTranslationFileLayer()
		{
			_sharedPtr=ImportTranslationFileLayer.DxfImportSetting_makeImportTranslationFileLayer();
			System.Reflection.MethodInfo method=this.GetType().GetMethod("DefaultImportTranslationFileLayer");
			if (method!=null)method.Invoke(this, null);
		}
		/// <summary>
		/// Makes no native call; the pointer becomes this wrapper's owned handle.
		/// </summary>
		public ImportTranslationFileLayer(System.IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		/// <summary>
		/// A zero handle gives zero. Otherwise a second handle comes from the native copy function
		/// and belongs to the caller.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				return ImportTranslationFileLayer.DxfImportSetting_makeCopyImportTranslationFileLayer(_sharedPtr);
			}
			return System.IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			return psharedptr == System.IntPtr.Zero || ImportTranslationFileLayer.DxfImportSetting_isEmptySharedPtrImportTranslationFileLayer(psharedptr);
		}

		/// <summary>
		/// Meant for handles with no owning wrapper; zero is skipped. Passing a wrapper's SharedPtr
		/// here would free it before that wrapper's finalizer runs.
		/// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
			{
				ImportTranslationFileLayer.DxfImportSetting_destroyImportTranslationFileLayer(psharedptr);
			}
		}
		/// <summary>
		/// The lock and the zero check let the destroy call run only once per wrapper.
		/// </summary>
		~ImportTranslationFileLayer()
		{
			lock (this)
			{
				if (_sharedPtr !=System.IntPtr.Zero)
				{
					ImportTranslationFileLayer.DxfImportSetting_destroyImportTranslationFileLayer(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}
		public int LayerNumber
		{
			get
			{
				return ImportTranslationFileLayer.DxfImportSetting_getLayerNumberImportTranslationFileLayer(_sharedPtr);
			}
			set
			{
				ImportTranslationFileLayer.DxfImportSetting_setLayerNumberImportTranslationFileLayer(_sharedPtr, value);
			}
		}
		/// <summary>
		/// The getter converts the buffer that native code filled. The setter disposes its
		/// temporary buffer right after passing it.
		/// </summary>
		public string LayerText
		{
			get
			{
				ArrayFromC ret=new ArrayFromC(0);
				ImportTranslationFileLayer.DxfImportSetting_getLayerTextImportTranslationFileLayer(ref ret, _sharedPtr);
				
				return ArrayFromCSpecialization.DataAsString(ret, () => this.LayerText);
				
			}
			set
			{
				ArrayFromC ret=new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref ret, value);
				ImportTranslationFileLayer.DxfImportSetting_setLayerTextImportTranslationFileLayer(_sharedPtr, ret);
				ret.Dispose();
				
			}
		}
		public bool Import
		{
			get
			{
				return ImportTranslationFileLayer.DxfImportSetting_getImportImportTranslationFileLayer(_sharedPtr);
			}
			set
			{
				ImportTranslationFileLayer.DxfImportSetting_setImportImportTranslationFileLayer(_sharedPtr, value);
			}
		}
		public string AutoCadLayer
		{
			get
			{
				ArrayFromC ret=new ArrayFromC(0);
				ImportTranslationFileLayer.DxfImportSetting_getAutoCadLayerImportTranslationFileLayer(ref ret, _sharedPtr);
				
				return ArrayFromCSpecialization.DataAsString(ret, () => this.AutoCadLayer);
				
			}
			set
			{
				ArrayFromC ret=new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref ret, value);
				ImportTranslationFileLayer.DxfImportSetting_setAutoCadLayerImportTranslationFileLayer(_sharedPtr, ret);
				ret.Dispose();
				
			}
		}
	}
}
