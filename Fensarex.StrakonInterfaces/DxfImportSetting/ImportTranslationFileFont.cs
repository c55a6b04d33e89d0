/*
 * Holds one font translation entry inside a native object and exposes it as an integer FontNumber
 * and three string properties. The object lives behind the opaque handle in _sharedPtr. Every
 * getter and setter forwards to an export of dkse-x64.dll, so nothing is cached in managed memory
 * and each read is a fresh native call. A wrapper owns the handle it was built with, and its
 * finalizer destroys it. CreateNonOwnedSharedPtr, CreateNonOwnedEmptySharedPtr and MakeClone
 * produce further handles, and releasing those is up to the caller or to a new wrapper.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.DxfImportSetting
{
	[System.Serializable]
	public class ImportTranslationFileFont:System.IEquatable<ImportTranslationFileFont>,IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Zero means no native object. The finalizer resets this to zero after destroying the
		/// object, so the destroy call cannot run twice for this wrapper.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		#region ImportTranslationFileFont functions
		/// <summary>
		/// Strings cross the boundary as ArrayFromC buffers: getters receive a buffer filled
		/// through a ref parameter, and setters pass one by value.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeImportTranslationFileFont();
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeCopyImportTranslationFileFont(System.IntPtr ptr);
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeCloneImportTranslationFileFont(System.IntPtr ptr);
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFileFont();
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFileFont(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyImportTranslationFileFont(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DxfImportSetting_getFontNumberImportTranslationFileFont(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setFontNumberImportTranslationFileFont(System.IntPtr ptr, int FontNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getStrakonFontImportTranslationFileFont(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setStrakonFontImportTranslationFileFont(System.IntPtr ptr, ArrayFromC StrakonFont);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getAutoCadFontNameImportTranslationFileFont(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setAutoCadFontNameImportTranslationFileFont(System.IntPtr ptr, ArrayFromC AutoCadFontName);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getAutoCadStyleNameImportTranslationFileFont(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setAutoCadStyleNameImportTranslationFileFont(System.IntPtr ptr, ArrayFromC AutoCadStyleName);
		#endregion
		/// <summary>
		/// Stops at the first differing value. Both sides are read through the native getters, so
		/// wrappers around two different handles with equal contents compare equal.
		/// </summary>
		public bool Equals(ImportTranslationFileFont other)
		{
			if (!this.FontNumber.Equals(other.FontNumber)) return false;
			if (!this.StrakonFont.Equals(other.StrakonFont)) return false;
			if (!this.AutoCadFontName.Equals(other.AutoCadFontName)) return false;
			if (!this.AutoCadStyleName.Equals(other.AutoCadStyleName)) return false;
			return true;
		}
		/// <summary>
		/// A zero handle yields null. Otherwise the native clone function returns a new handle that
		/// the IntPtr constructor adopts, so the copy is destroyed by its own finalizer,
		/// independently of this one.
		/// </summary>
		public ImportTranslationFileFont MakeClone()
		{
			if (_sharedPtr==System.IntPtr.Zero) return null;
			return new ImportTranslationFileFont(ImportTranslationFileFont.DxfImportSetting_makeCloneImportTranslationFileFont(_sharedPtr));
		}
		/// <summary>
		/// Hides object.MemberwiseClone inside this class, because a shallow copy would share
		/// _sharedPtr and two finalizers would destroy the same handle.
		/// </summary>
		private object MemberwiseClone() {
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() {
			return this.MakeClone();
		}
		/// <summary>
		/// This class keeps no reference to the returned handle. The caller must release it with
		/// DestroySharedPtr or hand it to the IntPtr constructor.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DxfImportSetting_makeEmptySharedPtrImportTranslationFileFont();
		}
		/// <summary>
		/// Once the native object exists, a public method named DefaultImportTranslationFileFont on
		/// the runtime type, if there is one, is invoked with no arguments so a subclass can set
		/// its defaults.
		/// </summary>
		public ImportTranslationFileFont()
		{
			_sharedPtr=ImportTranslationFileFont.DxfImportSetting_makeImportTranslationFileFont();
			System.Reflection.MethodInfo method=this.GetType().GetMethod("DefaultImportTranslationFileFont");
			if (method!=null)method.Invoke(this, null);
		}
		/// <summary>
		/// Takes over the handle as is. This wrapper's finalizer will destroy it, so it must not
		/// also be destroyed elsewhere or given to a second wrapper.
		/// </summary>
		public ImportTranslationFileFont(System.IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		/// <summary>
		/// Returns zero without a native call when this wrapper has no handle. Otherwise it returns
		/// the native copy function's result, which this wrapper does not own.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				return ImportTranslationFileFont.DxfImportSetting_makeCopyImportTranslationFileFont(_sharedPtr);
			}
			return System.IntPtr.Zero;
		}
		/// <summary>
		/// Zero counts as empty without reaching native code.
		/// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			return psharedptr == System.IntPtr.Zero || ImportTranslationFileFont.DxfImportSetting_isEmptySharedPtrImportTranslationFileFont(psharedptr);
		}

		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
			{
				ImportTranslationFileFont.DxfImportSetting_destroyImportTranslationFileFont(psharedptr);
			}
		}
		/// <summary>
		/// Destroys only the owned handle and clears the field; handles given out by
		/// CreateNonOwnedSharedPtr are not touched.
		/// </summary>
		~ImportTranslationFileFont()
		{
			lock (this)
			{
				if (_sharedPtr !=System.IntPtr.Zero)
				{
					ImportTranslationFileFont.DxfImportSetting_destroyImportTranslationFileFont(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}
		public int FontNumber
		{
			get
			{
				return ImportTranslationFileFont.DxfImportSetting_getFontNumberImportTranslationFileFont(_sharedPtr);
			}
			set
			{
				ImportTranslationFileFont.DxfImportSetting_setFontNumberImportTranslationFileFont(_sharedPtr, value);
			}
		}
		/// <summary>
		/// The getter has native code fill an empty ArrayFromC, and DataAsString converts it, also
		/// receiving a lambda that rereads this property. The setter copies the string into a
		/// temporary buffer that is disposed right after the native call. AutoCadFontName and
		/// AutoCadStyleName below follow the same steps with their own entry points.
		/// </summary>
		public string StrakonFont
		{
			get
			{
				ArrayFromC ret=new ArrayFromC(0);
				ImportTranslationFileFont.DxfImportSetting_getStrakonFontImportTranslationFileFont(ref ret, _sharedPtr);
				
				return ArrayFromCSpecialization.DataAsString(ret, () => this.StrakonFont);
				
			}
			set
			{
				ArrayFromC ret=new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref ret, value);
				ImportTranslationFileFont.DxfImportSetting_setStrakonFontImportTranslationFileFont(_sharedPtr, ret);
				ret.Dispose();
				
			}
		}
		public string AutoCadFontName
		{
			get
			{
				ArrayFromC ret=new ArrayFromC(0);
				ImportTranslationFileFont.DxfImportSetting_getAutoCadFontNameImportTranslationFileFont(ref ret, _sharedPtr);
				
				return ArrayFromCSpecialization.DataAsString(ret, () => this.AutoCadFontName);
				
			}
			set
			{
				ArrayFromC ret=new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref ret, value);
				ImportTranslationFileFont.DxfImportSetting_setAutoCadFontNameImportTranslationFileFont(_sharedPtr, ret);
				ret.Dispose();
				
			}
		}
		public string AutoCadStyleName
		{
			get
			{
				ArrayFromC ret=new ArrayFromC(0);
				ImportTranslationFileFont.DxfImportSetting_getAutoCadStyleNameImportTranslationFileFont(ref ret, _sharedPtr);
				
				return ArrayFromCSpecialization.DataAsString(ret, () => this.AutoCadStyleName);
				
			}
			set
			{
				ArrayFromC ret=new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref ret, value);
				ImportTranslationFileFont.DxfImportSetting_setAutoCadStyleNameImportTranslationFileFont(_sharedPtr, ret);
				ret.Dispose();
				
			}
		}
	}
}
