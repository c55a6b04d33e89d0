/*
 * Wraps a native DXF-to-Strakon import settings object in dkse-x64.dll behind an opaque handle and
 * exposes its seven sub-objects as properties. Each property read calls into the library and wraps
 * the returned handle in a new managed object. Each write passes the argument's handle back, or
 * zero for null. The instance holds one handle in _sharedPtr, either created by the native factory
 * in the parameterless constructor or adopted by the IntPtr constructor, and the finalizer
 * destroys it. Equality compares the sub-objects pairwise, and cloning goes through a native clone
 * entry rather than a managed field copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.File;
using System.Linq.Expressions;


using Fensarex.StrakonInterfaces.File;

namespace Fensarex.StrakonInterfaces.DxfImportSetting {
	[Serializable]
	public class DxfToStrakonSettings:  IEquatable<DxfToStrakonSettings>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Opaque native handle owned by this wrapper. Zero means no object, and every
		/// instance-level native call below receives it as its first argument.
		/// </summary>
		protected IntPtr _sharedPtr = (IntPtr)0;
		/// <summary>
		/// Entry points into dkse-x64.dll. They take or return opaque handles, and the get/set
		/// pairs map one-to-one onto the properties further down.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeDxfToStrakonSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCopyDxfToStrakonSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCloneDxfToStrakonSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeEmptySharedPtrDxfToStrakonSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrDxfToStrakonSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyDxfToStrakonSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getImportFileDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setImportFileDxfToStrakonSettings(IntPtr ptr, IntPtr ImportFile );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getDtaFileDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setDtaFileDxfToStrakonSettings(IntPtr ptr, IntPtr DtaFile );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getViewportDataDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setViewportDataDxfToStrakonSettings(IntPtr ptr, IntPtr ViewportData );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getDrawingValuesDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setDrawingValuesDxfToStrakonSettings(IntPtr ptr, IntPtr DrawingValues );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getSegmentValuesDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setSegmentValuesDxfToStrakonSettings(IntPtr ptr, IntPtr SegmentValues );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getElementFlagsDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setElementFlagsDxfToStrakonSettings(IntPtr ptr, IntPtr ElementFlags );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getLayerFlagsDxfToStrakonSettings(IntPtr ptr );

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setLayerFlagsDxfToStrakonSettings(IntPtr ptr, IntPtr LayerFlags );


		/// <summary>
		/// Compares the seven sub-objects in a fixed order and returns false at the first
		/// difference. For each sub-object, the first test rejects a null on only one side: with
		/// ImportFile null here and non-null in other, the test reads true != false, so false is
		/// returned. The second test calls the sub-object's Equals only when both sides are
		/// present, so two nulls count as equal. Every property read here goes through the native
		/// getter and builds a fresh wrapper.
		/// </summary>
		public bool Equals(DxfToStrakonSettings other) {
			if ((this.ImportFile == null) != (other.ImportFile == null)) {
				return false;
			}
			if ((this.ImportFile != null) && (other.ImportFile != null) && !this.ImportFile.Equals(other.ImportFile)) {
				return false;
			}
			if ((this.DtaFile == null) != (other.DtaFile == null)) {
				return false;
			}
			if ((this.DtaFile != null) && (other.DtaFile != null) && !this.DtaFile.Equals(other.DtaFile)) {
				return false;
			}
			if ((this.ViewportData == null) != (other.ViewportData == null)) {
				return false;
			}
			if ((this.ViewportData != null) && (other.ViewportData != null) && !this.ViewportData.Equals(other.ViewportData)) {
				return false;
			}
			if ((this.DrawingValues == null) != (other.DrawingValues == null)) {
				return false;
			}
			if ((this.DrawingValues != null) && (other.DrawingValues != null) && !this.DrawingValues.Equals(other.DrawingValues)) {
				return false;
			}
			if ((this.SegmentValues == null) != (other.SegmentValues == null)) {
				return false;
			}
			if ((this.SegmentValues != null) && (other.SegmentValues != null) && !this.SegmentValues.Equals(other.SegmentValues)) {
				return false;
			}
			if ((this.ElementFlags == null) != (other.ElementFlags == null)) {
				return false;
			}
			if ((this.ElementFlags != null) && (other.ElementFlags != null) && !this.ElementFlags.Equals(other.ElementFlags)) {
				return false;
			}
			if ((this.LayerFlags == null) != (other.LayerFlags == null)) {
				return false;
			}
			if ((this.LayerFlags != null) && (other.LayerFlags != null) && !this.LayerFlags.Equals(other.LayerFlags)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null when this wrapper holds no handle. Otherwise the native clone entry
		/// produces a new handle, which the returned instance adopts and later destroys in its
		/// finalizer.
		/// </summary>
		public DxfToStrakonSettings MakeClone() {
			if (_sharedPtr == (IntPtr)0) {
				return null;
			}
			return new DxfToStrakonSettings(DxfImportSetting_makeCloneDxfToStrakonSettings(_sharedPtr));
	}

		/// <summary>
		/// Hides object.MemberwiseClone inside this class, so a field copy throws instead of
		/// leaving two wrappers whose finalizers destroy the same handle. Clone routes to
		/// MakeClone.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.") ;
		}
		public object Clone() {
			return MakeClone();
		}


		/// <summary>
		/// Returns a handle from the native empty factory that no wrapper tracks. The caller must
		/// release it with DestroySharedPtr or hand it to the IntPtr constructor.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return DxfImportSetting_makeEmptySharedPtrDxfToStrakonSettings();
		}

		/// <summary>
		/// The handle is assigned first, because any DefaultDxfToStrakonSettings method found by
		/// reflection on the runtime type would write properties through it. Such a method must be
		/// public to be found, and it is invoked with no arguments.
		/// </summary>
		public DxfToStrakonSettings() {
			_sharedPtr = DxfImportSetting_makeDxfToStrakonSettings();
			MethodInfo m = this.GetType().GetMethod("DefaultDxfToStrakonSettings" );
			if (m != null) {
				m.Invoke(this, null);
			}
	}

		/// <summary>
		/// Adopts the given handle without copying it, and this instance's finalizer destroys it.
		/// The same handle therefore must not also be given to another wrapper or passed to
		/// DestroySharedPtr.
		/// </summary>
		public DxfToStrakonSettings(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
	}

		/// <summary>
		/// Returns a second handle from the native copy entry and leaves this wrapper's handle
		/// untouched, or returns zero when this wrapper holds none. The caller owns the returned
		/// handle.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != (IntPtr)0) {
				return DxfImportSetting_makeCopyDxfToStrakonSettings(_sharedPtr);
			}
			return (IntPtr)0;
		}

		/// <summary>
		/// Treats zero as empty without calling into the library. Any other handle is checked by
		/// the native function.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			if (psharedptr == (IntPtr)0) {
				return true;
			}
			return DxfImportSetting_isEmptySharedPtrDxfToStrakonSettings(psharedptr);
		}

		/// <summary>
		/// Skips zero handles, so passing the zero result of CreateNonOwnedSharedPtr on an empty
		/// wrapper does nothing.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != (IntPtr)0) {
				DxfImportSetting_destroyDxfToStrakonSettings(psharedptr);
			}
	}

		/// <summary>
		/// Locks on the instance so the check, destroy and reset run as one step. Zeroing the field
		/// means a repeated run does not destroy the handle twice.
		/// </summary>
		~DxfToStrakonSettings() {
			lock(this) {
				if (_sharedPtr != (IntPtr)0) {
					DxfImportSetting_destroyDxfToStrakonSettings(_sharedPtr);
					_sharedPtr = (IntPtr)0;
				}
			}
		}

		/// <summary>
		/// Raw handle that other wrappers' setters read when this object is assigned to them as a
		/// sub-object.
		/// </summary>
		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		/// <summary>
		/// Each read returns a new FileLocation around the native result, or null for a zero
		/// result, so two reads give distinct instances. A null write sends a zero handle. A
		/// non-null write sends value.SharedPtr, and the argument keeps its own handle field.
		/// </summary>
		public Fensarex.StrakonInterfaces.File.FileLocation ImportFile {
			get { var p = DxfImportSetting_getImportFileDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new Fensarex.StrakonInterfaces.File.FileLocation(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setImportFileDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setImportFileDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

		/// <summary>
		/// Same pattern as ImportFile: a zero native result reads as null, and a null write sends a
		/// zero handle.
		/// </summary>
		public Fensarex.StrakonInterfaces.File.FileLocation DtaFile {
			get { var p = DxfImportSetting_getDtaFileDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new Fensarex.StrakonInterfaces.File.FileLocation(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setDtaFileDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setDtaFileDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

		/// <summary>
		/// A new ViewportData wrapper is built on every read, so changes are made through the
		/// returned object or by assigning a whole object back.
		/// </summary>
		public ViewportData ViewportData {
			get { var p = DxfImportSetting_getViewportDataDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new ViewportData(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setViewportDataDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setViewportDataDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

		/// <summary>
		/// Null maps to a zero handle in both directions, as for the other sub-object properties.
		/// </summary>
		public ACADDrawingValues DrawingValues {
			get { var p = DxfImportSetting_getDrawingValuesDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new ACADDrawingValues(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setDrawingValuesDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setDrawingValuesDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

		/// <summary>
		/// Each get crosses into the library and allocates a fresh SegmentValues around the
		/// returned handle.
		/// </summary>
		public SegmentValues SegmentValues {
			get { var p = DxfImportSetting_getSegmentValuesDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new SegmentValues(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setSegmentValuesDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setSegmentValuesDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

		/// <summary>
		/// Writes pass only the handle of the assigned ElementFlags; the managed object itself is
		/// not stored here.
		/// </summary>
		public ElementFlags ElementFlags {
			get { var p = DxfImportSetting_getElementFlagsDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new ElementFlags(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setElementFlagsDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setElementFlagsDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

		/// <summary>
		/// Last sub-object checked by Equals. It reads and writes through the same zero-for-null
		/// handle pattern.
		/// </summary>
		public LayerFlags LayerFlags {
			get { var p = DxfImportSetting_getLayerFlagsDxfToStrakonSettings( _sharedPtr  );
				if (p == (IntPtr)0) {return null;}
				return new LayerFlags(p);
			}
			set { if(value == null) {
				 DxfImportSetting_setLayerFlagsDxfToStrakonSettings( _sharedPtr, (IntPtr) 0 );
				} else {
					 DxfImportSetting_setLayerFlagsDxfToStrakonSettings( _sharedPtr, value.SharedPtr );
				}
		}
		}

	}
}
