/*
 * Wraps a native distribution record held behind an opaque handle. It exposes a recipient and nine
 * flags, and every read and write goes straight to the native library with no caching in managed
 * code. An instance either creates a new native object or adopts an existing handle, and the
 * finalizer destroys whatever handle the instance still holds. Handles given out by
 * CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr are not tracked here and are released
 * through DestroySharedPtr. Cloning goes through the native clone call rather than a memberwise
 * copy.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
[global::System.Serializable]
public class Distribution : IEquatable<Distribution>, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// Handle to the native object, owned by this instance; zero means no object, which MakeClone,
	/// CreateNonOwnedSharedPtr and the finalizer check for.
	/// </summary>
	protected IntPtr _sharedPtr;
	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeDistribution();

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeCopyDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeCloneDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeEmptySharedPtrDistribution();

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_isEmptySharedPtrDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_destroyDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_getRecipientDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setRecipientDistribution(IntPtr ptr, IntPtr Recipient);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getKonDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setKonDistribution(IntPtr ptr, bool Kon);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getDwgDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDwgDistribution(IntPtr ptr, bool Dwg);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getDxfDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDxfDistribution(IntPtr ptr, bool Dxf);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getPdfDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setPdfDistribution(IntPtr ptr, bool Pdf);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getPdf3dDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setPdf3dDistribution(IntPtr ptr, bool Pdf3d);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getIfcDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setIfcDistribution(IntPtr ptr, bool Ifc);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getHpgl2Distribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setHpgl2Distribution(IntPtr ptr, bool Hpgl2);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getPaperDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setPaperDistribution(IntPtr ptr, bool Paper);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_getDataDistribution(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDataDistribution(IntPtr ptr, bool Data);

	/// <summary>
	/// Two instances are equal when their current native values match, not when their handles
	/// match; each comparison reads both sides again through the native getters.
	/// </summary>
	public bool Equals(Distribution other) {
		// A null recipient on only one side means unequal; when both are null the recipient check
		// passes and the flags decide.
		if ((this.Recipient == null) != (other.Recipient == null)) return false;
		if (this.Recipient != null && other.Recipient != null)
		if (!(this.Recipient.Equals(other.Recipient))) return false;
		if (this.Kon != other.Kon) return false;
		if (this.Dwg != other.Dwg) return false;
		if (this.Dxf != other.Dxf) return false;
		if (this.Pdf != other.Pdf) return false;
		if (this.Pdf3d != other.Pdf3d) return false;
		if (this.Ifc != other.Ifc) return false;
		if (this.Hpgl2 != other.Hpgl2) return false;
		if (this.Paper != other.Paper) return false;
		if (this.Data != other.Data) return false;
		return true;
	}
	/// <summary>
	/// Returns null when no handle is held; otherwise a new instance wraps the native clone result
	/// and owns it.
	/// </summary>
	public Distribution MakeClone() {
		if (_sharedPtr == IntPtr.Zero) return null;
		return new Distribution(DrawingData_makeCloneDistribution(_sharedPtr));
	}
	/// <summary>
	/// Hides the inherited memberwise copy, which would leave two instances sharing one handle and
	/// both finalizers destroying it.
	/// </summary>
	private object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	/// <summary>
	/// Can return null, as MakeClone does for an instance without a handle.
	/// </summary>
	public object Clone() { 
		return MakeClone();
	}
	/// <summary>
	/// The returned handle belongs to no wrapper, so no finalizer here releases it.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr() { return DrawingData_makeEmptySharedPtrDistribution(); }
	public Distribution() {
		_sharedPtr = DrawingData_makeDistribution();
		// Looks for a public method named DefaultDistribution on the runtime type, so a derived
		// class can define one to set initial values. It is invoked with no arguments, after the
		// native object exists.
		MethodInfo defaultInit = this.GetType().GetMethod("DefaultDistribution");
		if (defaultInit != null) defaultInit.Invoke(this, null);
	}

	/// <summary>
	/// Takes ownership of the given handle because the finalizer destroys it, so one handle must
	/// not back two instances.
	/// </summary>
	public Distribution(IntPtr psharedptr) {
		this._sharedPtr = psharedptr;
	}
	/// <summary>
	/// Returns a separate handle from the native copy call rather than _sharedPtr, or zero when
	/// this instance holds none; no finalizer here destroys it.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() {
		if (this._sharedPtr != IntPtr.Zero) return DrawingData_makeCopyDistribution(this._sharedPtr);
		return IntPtr.Zero;
	}
	/// <summary>
	/// Zero counts as empty without a native call; otherwise the native library decides.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
		if (psharedptr == IntPtr.Zero) return true; return DrawingData_isEmptySharedPtrDistribution(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr) {
		if (psharedptr != IntPtr.Zero) DrawingData_destroyDistribution(psharedptr);
	}

	/// <summary>
	/// The field is zeroed after destruction so the check skips the native destroy on any later
	/// pass.
	/// </summary>
	~Distribution() {
		lock (this) {
			if (_sharedPtr != IntPtr.Zero) {
				  DrawingData_destroyDistribution(this._sharedPtr);
				  this._sharedPtr = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Returns the owned handle itself, not a copy, so it is destroyed with this instance and
	/// should not be kept past that instance's lifetime.
	/// </summary>
	public IntPtr SharedPtr { get { return _sharedPtr; } }


	public Recipient Recipient {
		get {
			// A zero handle from the native getter maps to null; otherwise each read builds a
			// fresh Recipient around the returned pointer.
			IntPtr ptr = DrawingData_getRecipientDistribution(this._sharedPtr);
			if (ptr == IntPtr.Zero) return null;
			return new Recipient(ptr);
		}
		set {
			// Null reaches the native setter as a zero handle; otherwise the recipient's own
			// handle is passed.
			if (value == null)
				DrawingData_setRecipientDistribution(this._sharedPtr, IntPtr.Zero);
			else
				DrawingData_setRecipientDistribution(this._sharedPtr, value.SharedPtr);
		}
	}

	// type: bool
	public bool Kon {
		// Flags are not cached, so this and each accessor below make one native call per access,
		// and a loop reading them crosses into native code on every read.
		get { return DrawingData_getKonDistribution(this._sharedPtr);}
		set { DrawingData_setKonDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Dwg {
		get { return DrawingData_getDwgDistribution(this._sharedPtr);}
		set { DrawingData_setDwgDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Dxf {
		get { return DrawingData_getDxfDistribution(this._sharedPtr);}
		set { DrawingData_setDxfDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Pdf {
		get { return DrawingData_getPdfDistribution(this._sharedPtr);}
		set { DrawingData_setPdfDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Pdf3d {
		get { return DrawingData_getPdf3dDistribution(this._sharedPtr);}
		set { DrawingData_setPdf3dDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Ifc {
		get { return DrawingData_getIfcDistribution(this._sharedPtr);}
		set { DrawingData_setIfcDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Hpgl2 {
		get { return DrawingData_getHpgl2Distribution(this._sharedPtr);}
		set { DrawingData_setHpgl2Distribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Paper {
		get { return DrawingData_getPaperDistribution(this._sharedPtr);}
		set { DrawingData_setPaperDistribution(this._sharedPtr, value); }
	}

	// type: bool
	public bool Data {
		get { return DrawingData_getDataDistribution(this._sharedPtr);}
		set { DrawingData_setDataDistribution(this._sharedPtr, value); }
	}

}
} // Namespace Fensarex.StrakonInterfaces.DrawingData
