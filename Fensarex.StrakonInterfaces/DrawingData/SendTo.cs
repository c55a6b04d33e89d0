/*
 * Wraps a native send-to record through an opaque handle, exposing five text fields and a list of
 * Recipient objects. Text crosses the boundary in ArrayFromC buffers. On reads the native getter
 * fills an empty buffer, and on writes a buffer built from the string is disposed after the native
 * setter returns. The recipient list is handed out as a ListWrapper wired to the native add,
 * clear, insert, remove and remove-at functions, so edits through it reach the native list. Handle
 * ownership, cloning and finalization follow the same pattern as Distribution.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
[global::System.Serializable]
public class SendTo : IEquatable<SendTo>, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// Owned native handle; zero means no object, and the finalizer destroys any non-zero value.
	/// </summary>
	protected IntPtr _sharedPtr;
	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeSendTo();

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeCopySendTo(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeCloneSendTo(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DrawingData_makeEmptySharedPtrSendTo();

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_isEmptySharedPtrSendTo(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_destroySendTo(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_getNameSendTo(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setNameSendTo(IntPtr ptr, ArrayFromC Name);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_getDateSendTo(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDateSendTo(IntPtr ptr, ArrayFromC Date);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_getDescriptionSendTo(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDescriptionSendTo(IntPtr ptr, ArrayFromC Description);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_getDrawingNumberSendTo(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDrawingNumberSendTo(IntPtr ptr, ArrayFromC DrawingNumber);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_getDrawingIndexSendTo(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setDrawingIndexSendTo(IntPtr ptr, ArrayFromC DrawingIndex);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_resizeRecipientsSendTo(IntPtr ptr, int newSize);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_addRecipientsSendTo(IntPtr ptr, IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_clearRecipientsSendTo(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_insertRecipientsSendTo(IntPtr ptr, int idx, IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll")]
	private static extern bool DrawingData_removeRecipientsSendTo(IntPtr ptr, IntPtr objSharedPtr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_removeAtRecipientsSendTo(IntPtr ptr, int idx);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_getRecipientsSendTo(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DrawingData_setRecipientsSendTo(IntPtr ptr, ArrayFromC Recipients);

	/// <summary>
	/// Compares current native values field by field and stops at the first mismatch; the strings
	/// use ordinal, case-sensitive string equality. Every property read makes fresh native calls on
	/// both sides, and each Recipients read also makes a copied handle for the wrapper it builds.
	/// </summary>
	public bool Equals(SendTo other) {
		if (!(this.Name.Equals(other.Name))) return false;
		if (!(this.Date.Equals(other.Date))) return false;
		if (!(this.Description.Equals(other.Description))) return false;
		if (!(this.DrawingNumber.Equals(other.DrawingNumber))) return false;
		if (!(this.DrawingIndex.Equals(other.DrawingIndex))) return false;
		if (!(this.Recipients.Equals(other.Recipients))) return false;
		return true;
	}
	/// <summary>
	/// Null when no handle is held; otherwise a new instance owns the native clone result.
	/// </summary>
	public SendTo MakeClone() {
		if (_sharedPtr == IntPtr.Zero) return null;
		return new SendTo(DrawingData_makeCloneSendTo(_sharedPtr));
	}
	/// <summary>
	/// Hides the inherited memberwise copy, which would leave two instances sharing and both
	/// destroying one handle.
	/// </summary>
	private object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	public object Clone() { 
		return MakeClone();
	}
	/// <summary>
	/// The returned handle is tracked by no instance and is released with DestroySharedPtr.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr() { return DrawingData_makeEmptySharedPtrSendTo(); }
	public SendTo() {
		_sharedPtr = DrawingData_makeSendTo();
		// A public method named DefaultSendTo on the runtime type, if present, is called with no
		// arguments right after the native object is made, so a derived class can set defaults.
		MethodInfo defaultInit = this.GetType().GetMethod("DefaultSendTo");
		if (defaultInit != null) defaultInit.Invoke(this, null);
	}

	/// <summary>
	/// Adopts the handle, and the finalizer will destroy it, so one handle must not back two
	/// instances.
	/// </summary>
	public SendTo(IntPtr psharedptr) {
		this._sharedPtr = psharedptr;
	}
	/// <summary>
	/// Gives out a separate handle from the native copy call, never _sharedPtr itself; zero when
	/// none is held.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() {
		if (this._sharedPtr != IntPtr.Zero) return DrawingData_makeCopySendTo(this._sharedPtr);
		return IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
		// Zero counts as empty without a native call.
		if (psharedptr == IntPtr.Zero) return true; return DrawingData_isEmptySharedPtrSendTo(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr) {
		if (psharedptr != IntPtr.Zero) DrawingData_destroySendTo(psharedptr);
	}

	/// <summary>
	/// Zeroing the field after destruction makes any later pass skip the native destroy.
	/// </summary>
	~SendTo() {
		lock (this) {
			if (_sharedPtr != IntPtr.Zero) {
				  DrawingData_destroySendTo(this._sharedPtr);
				  this._sharedPtr = IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// The owned handle itself, destroyed along with this instance.
	/// </summary>
	public IntPtr SharedPtr { get { return _sharedPtr; } }


	// type: string
	public string Name {
		get {
			// Starts empty for the native getter to fill through the ref parameter; the other text
			// getters follow the same steps.
			ArrayFromC ret = new ArrayFromC(0);
			DrawingData_getNameSendTo(ref ret, this._sharedPtr);
			return ret.DataAsString(() => Name);
		}
		set {
			ArrayFromC value_ = new ArrayFromC(0);
			// Fills the buffer from the string before the native setter reads it; Date,
			// Description, DrawingNumber and DrawingIndex repeat these steps.
			ArrayFromCSpecialization.ReadFrom(ref value_, value);
			DrawingData_setNameSendTo(this._sharedPtr, value_);
			// Released only after the native call returns, since the setter reads the buffer
			// during the call.
			value_.Dispose();
		}
	}

	// type: string
	public string Date {
		get {
			ArrayFromC ret = new ArrayFromC(0);
			DrawingData_getDateSendTo(ref ret, this._sharedPtr);
			return ret.DataAsString(() => Date);
		}
		set {
			ArrayFromC value_ = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref value_, value);
			DrawingData_setDateSendTo(this._sharedPtr, value_);
			value_.Dispose();
		}
	}

	// type: string
	public string Description {
		get {
			ArrayFromC ret = new ArrayFromC(0);
			DrawingData_getDescriptionSendTo(ref ret, this._sharedPtr);
			return ret.DataAsString(() => Description);
		}
		set {
			ArrayFromC value_ = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref value_, value);
			DrawingData_setDescriptionSendTo(this._sharedPtr, value_);
			value_.Dispose();
		}
	}

	// type: string
	public string DrawingNumber {
		get {
			ArrayFromC ret = new ArrayFromC(0);
			DrawingData_getDrawingNumberSendTo(ref ret, this._sharedPtr);
			return ret.DataAsString(() => DrawingNumber);
		}
		set {
			ArrayFromC value_ = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref value_, value);
			DrawingData_setDrawingNumberSendTo(this._sharedPtr, value_);
			value_.Dispose();
		}
	}

	// type: string
	public string DrawingIndex {
		get {
			ArrayFromC ret = new ArrayFromC(0);
			DrawingData_getDrawingIndexSendTo(ref ret, this._sharedPtr);
			return ret.DataAsString(() => DrawingIndex);
		}
		set {
			ArrayFromC value_ = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref value_, value);
			DrawingData_setDrawingIndexSendTo(this._sharedPtr, value_);
			value_.Dispose();
		}
	}

	public ListWrapper<Recipient> Recipients {
		get {
			ArrayFromC ret = new ArrayFromC(0);
			DrawingData_getRecipientsSendTo(ref ret, this._sharedPtr);
			// The wrapper gets its own copied handle plus DrawingData_destroySendTo, giving it a
			// way to release that handle apart from this instance's. The remaining delegates route
			// its add, clear, insert and remove calls to the native list.
			return ret.DataAsListStructPtr<Recipient>((intptr) => { return new Recipient(intptr); }, 
			this.CreateNonOwnedSharedPtr(), DrawingData_destroySendTo, DrawingData_addRecipientsSendTo, DrawingData_clearRecipientsSendTo, DrawingData_insertRecipientsSendTo, DrawingData_removeRecipientsSendTo, DrawingData_removeAtRecipientsSendTo);
		}
		set {
			ArrayFromC value_ = new ArrayFromC(0);
			// Each recipient is passed to the native setter by its SharedPtr handle.
			ArrayFromCSpecialization.ReadFromListStructPtr<Recipient>(ref value_, value, structPtr => structPtr.SharedPtr);
			DrawingData_setRecipientsSendTo(this._sharedPtr, value_);
			value_.Dispose();
		}
	}

	// Resize
	public void ResizeRecipients(int newSize) {
		// Forwards the size unchanged; how entries are added or trimmed to reach it is decided in
		// native code.
		DrawingData_resizeRecipientsSendTo(this._sharedPtr, newSize);
	}

}
} // Namespace Fensarex.StrakonInterfaces.DrawingData
