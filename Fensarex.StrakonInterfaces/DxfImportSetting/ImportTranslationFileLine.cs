/*
 * Wraps one native translation entry in dkse-x64.dll, held through an opaque handle, that pairs a
 * Strakon line-type number with an AutoCAD line-type string. The integer crosses the boundary
 * directly, while the string is marshalled through an ArrayFromC buffer in both directions.
 * Construction, cloning, copying and finalization follow the same handle rules as
 * DxfToStrakonSettings, and the finalizer destroys the adopted handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.File;
using System.Linq.Expressions;


namespace Fensarex.StrakonInterfaces.DxfImportSetting {
	[Serializable]
	public class ImportTranslationFileLine:  IEquatable<ImportTranslationFileLine>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Opaque native handle owned by this wrapper; zero means no object.
		/// </summary>
		protected IntPtr _sharedPtr = (IntPtr)0;
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeImportTranslationFileLine();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCopyImportTranslationFileLine(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCloneImportTranslationFileLine(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFileLine();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFileLine(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyImportTranslationFileLine(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Int32 DxfImportSetting_getStrakonLinetypeNumberImportTranslationFileLine(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setStrakonLinetypeNumberImportTranslationFileLine(IntPtr ptr, Int32 StrakonLinetypeNumber );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getAutoCadLineTypeImportTranslationFileLine(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setAutoCadLineTypeImportTranslationFileLine(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC AutoCadLineType );


		/// <summary>
		/// Equal when both the line-type number and the line-type string match. The string test
		/// uses the string equality operator, so it is case-sensitive and two nulls compare equal.
		/// Each read calls the native getter again.
		/// </summary>
		public bool Equals(ImportTranslationFileLine other) {
			if (StrakonLinetypeNumber != other.StrakonLinetypeNumber) {
				return false;
			}
			if (AutoCadLineType != other.AutoCadLineType) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null for an empty wrapper. Otherwise the returned instance adopts a handle from
		/// the native clone entry.
		/// </summary>
		public ImportTranslationFileLine MakeClone() {
			if (_sharedPtr == (IntPtr)0) {
				return null;
			}
			return new ImportTranslationFileLine(DxfImportSetting_makeCloneImportTranslationFileLine(_sharedPtr));
	}

		/// <summary>
		/// Throws, so a field copy can never give two finalizers the same handle.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.") ;
		}
		public object Clone() {
			return MakeClone();
		}


		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return DxfImportSetting_makeEmptySharedPtrImportTranslationFileLine();
		}

		/// <summary>
		/// The native handle is assigned before the reflective lookup of a public
		/// DefaultImportTranslationFileLine method, since such a method would write properties
		/// through that handle.
		/// </summary>
		public ImportTranslationFileLine() {
			_sharedPtr = DxfImportSetting_makeImportTranslationFileLine();
			MethodInfo m = this.GetType().GetMethod("DefaultImportTranslationFileLine" );
			if (m != null) {
				m.Invoke(this, null);
			}
	}

		/// <summary>
		/// Adopts the handle as is, and this instance's finalizer destroys it.
		/// </summary>
		public ImportTranslationFileLine(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
	}

		/// <summary>
		/// The returned copy is not tracked by this wrapper and must be released by the caller.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != (IntPtr)0) {
				return DxfImportSetting_makeCopyImportTranslationFileLine(_sharedPtr);
			}
			return (IntPtr)0;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			if (psharedptr == (IntPtr)0) {
				return true;
			}
			return DxfImportSetting_isEmptySharedPtrImportTranslationFileLine(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != (IntPtr)0) {
				DxfImportSetting_destroyImportTranslationFileLine(psharedptr);
			}
	}

		/// <summary>
		/// Zeroes the field after destroying, so a second run skips the native call.
		/// </summary>
		~ImportTranslationFileLine() {
			lock(this) {
				if (_sharedPtr != (IntPtr)0) {
					DxfImportSetting_destroyImportTranslationFileLine(_sharedPtr);
					_sharedPtr = (IntPtr)0;
				}
			}
		}

		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		public int StrakonLinetypeNumber {
			get { return DxfImportSetting_getStrakonLinetypeNumberImportTranslationFileLine( _sharedPtr  );
		}
			set {  DxfImportSetting_setStrakonLinetypeNumberImportTranslationFileLine( _sharedPtr, value ); }
		}

		public string AutoCadLineType {
			// Starts from an empty ArrayFromC, lets the native getter fill it by reference, then
			// converts its contents to a string.
			get { var ret = new ArrayFromC(0); DxfImportSetting_getAutoCadLineTypeImportTranslationFileLine( ref ret, _sharedPtr ); return ArrayFromCSpecialization.DataAsString(ret, ()=>AutoCadLineType);}
			// Fills a buffer from the string and passes it to the native setter. The buffer is
			// disposed only after the call returns, because the library reads it during the call.
			set { var ret = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref ret, value);  DxfImportSetting_setAutoCadLineTypeImportTranslationFileLine( _sharedPtr, ret ); ret.Dispose();}
		}
	}
}
