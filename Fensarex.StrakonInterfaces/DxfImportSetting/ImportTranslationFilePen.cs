/*
 * Wraps one native pen translation entry in dkse-x64.dll, held through an opaque handle, that
 * links a Strakon pen number to an AutoCAD color. The color is given both as a color-number string
 * and as an RGB integer. The two integers cross the boundary directly, and the string goes through
 * an ArrayFromC buffer. A handle either comes from the native factory in the parameterless
 * constructor or is adopted by the IntPtr constructor, and the finalizer destroys it. MakeClone
 * and CreateNonOwnedSharedPtr produce further handles through separate native entries.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.File;
using System.Linq.Expressions;


namespace Fensarex.StrakonInterfaces.DxfImportSetting {
	[Serializable]
	public class ImportTranslationFilePen:  IEquatable<ImportTranslationFilePen>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Opaque native handle owned by this wrapper; zero means no object.
		/// </summary>
		protected IntPtr _sharedPtr = (IntPtr)0;
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeImportTranslationFilePen();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCopyImportTranslationFilePen(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCloneImportTranslationFilePen(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFilePen();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFilePen(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyImportTranslationFilePen(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Int32 DxfImportSetting_getStrakonPenNumberImportTranslationFilePen(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setStrakonPenNumberImportTranslationFilePen(IntPtr ptr, Int32 StrakonPenNumber );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getAutoCadColorNumberImportTranslationFilePen(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setAutoCadColorNumberImportTranslationFilePen(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC AutoCadColorNumber );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Int32 DxfImportSetting_getAutoCadRgbImportTranslationFilePen(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setAutoCadRgbImportTranslationFilePen(IntPtr ptr, Int32 AutoCadRgb );


		/// <summary>
		/// Checks the pen number, the color-number string and the RGB value in turn, stopping at
		/// the first mismatch. For example, entries with the same pen number and color string but
		/// RGB values 1 and 2 are unequal. The string comparison is ordinal and treats two nulls as
		/// equal.
		/// </summary>
		public bool Equals(ImportTranslationFilePen other) {
			if (StrakonPenNumber != other.StrakonPenNumber) {
				return false;
			}
			if (AutoCadColorNumber != other.AutoCadColorNumber) {
				return false;
			}
			if (AutoCadRgb != other.AutoCadRgb) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null when no handle is held. Otherwise it wraps a handle from the native clone
		/// entry, which the new instance then owns.
		/// </summary>
		public ImportTranslationFilePen MakeClone() {
			if (_sharedPtr == (IntPtr)0) {
				return null;
			}
			return new ImportTranslationFilePen(DxfImportSetting_makeCloneImportTranslationFilePen(_sharedPtr));
	}

		/// <summary>
		/// Throws, so a field copy cannot leave two instances destroying one handle.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.") ;
		}
		public object Clone() {
			return MakeClone();
		}


		/// <summary>
		/// The handle from the native empty factory belongs to the caller. IsEmptySharedPtr can
		/// test it and DestroySharedPtr releases it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return DxfImportSetting_makeEmptySharedPtrImportTranslationFilePen();
		}

		/// <summary>
		/// The handle exists before a public DefaultImportTranslationFilePen method, if the runtime
		/// type has one, is invoked by reflection to set starting values.
		/// </summary>
		public ImportTranslationFilePen() {
			_sharedPtr = DxfImportSetting_makeImportTranslationFilePen();
			MethodInfo m = this.GetType().GetMethod("DefaultImportTranslationFilePen" );
			if (m != null) {
				m.Invoke(this, null);
			}
	}

		/// <summary>
		/// Takes over the handle; it is destroyed when this instance is finalized.
		/// </summary>
		public ImportTranslationFilePen(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
	}

		/// <summary>
		/// Uses the native copy entry, unlike MakeClone, and returns zero for an empty wrapper.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != (IntPtr)0) {
				return DxfImportSetting_makeCopyImportTranslationFilePen(_sharedPtr);
			}
			return (IntPtr)0;
		}

		/// <summary>
		/// Zero is reported empty without a native call.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			if (psharedptr == (IntPtr)0) {
				return true;
			}
			return DxfImportSetting_isEmptySharedPtrImportTranslationFilePen(psharedptr);
		}

		/// <summary>
		/// Ignores zero, so it can be called on any result of the factory methods.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != (IntPtr)0) {
				DxfImportSetting_destroyImportTranslationFilePen(psharedptr);
			}
	}

		/// <summary>
		/// The lock plus the reset to zero keep the destroy call from running twice on this
		/// instance.
		/// </summary>
		~ImportTranslationFilePen() {
			lock(this) {
				if (_sharedPtr != (IntPtr)0) {
					DxfImportSetting_destroyImportTranslationFilePen(_sharedPtr);
					_sharedPtr = (IntPtr)0;
				}
			}
		}

		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		public int StrakonPenNumber {
			get { return DxfImportSetting_getStrakonPenNumberImportTranslationFilePen( _sharedPtr  );
		}
			set {  DxfImportSetting_setStrakonPenNumberImportTranslationFilePen( _sharedPtr, value ); }
		}

		public string AutoCadColorNumber {
			// Reads the color number through a buffer filled by the native getter, then converts
			// it to a string.
			get { var ret = new ArrayFromC(0); DxfImportSetting_getAutoCadColorNumberImportTranslationFilePen( ref ret, _sharedPtr ); return ArrayFromCSpecialization.DataAsString(ret, ()=>AutoCadColorNumber);}
			// The buffer is built from the string, handed to the native setter, and disposed after
			// the call.
			set { var ret = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref ret, value);  DxfImportSetting_setAutoCadColorNumberImportTranslationFilePen( _sharedPtr, ret ); ret.Dispose();}
		}
		/// <summary>
		/// Passed to and from the library as a plain Int32, with no conversion on this side.
		/// </summary>
		public int AutoCadRgb {
			get { return DxfImportSetting_getAutoCadRgbImportTranslationFilePen( _sharedPtr  );
		}
			set {  DxfImportSetting_setAutoCadRgbImportTranslationFilePen( _sharedPtr, value ); }
		}
	}
}
