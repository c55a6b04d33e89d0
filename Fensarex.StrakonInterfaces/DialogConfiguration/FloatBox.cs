/*
 * Wraps one native dialog-configuration object for a floating-point input box, held as an opaque
 * handle. Its settings are exposed as properties that call into the native library on every read
 * and write, with no state cached on the managed side. String settings travel through ArrayFromC
 * buffers, while integer, double and boolean settings pass directly. The handle is the only shared
 * state: the constructors create or adopt it, cloning asks the native side for a new one, and the
 * finalizer destroys it. Equality reads properties from both objects, so each compared field costs
 * two native calls.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.Schema;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
/// <summary>
/// Each instance owns the handle in _sharedPtr. There is no Dispose, so the native object is
/// released only when the garbage collector finalizes the wrapper.
/// </summary>
[Serializable]public class FloatBox : IEquatable<FloatBox>, IHasSharedPtr, ICloneable 
{
	/// <summary>
	/// Every entry point takes the handle as an IntPtr, and no property accessor checks it for
	/// IntPtr.Zero on the managed side.
	/// </summary>
	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DialogConfiguration_makeFloatBox();

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DialogConfiguration_makeCopyFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DialogConfiguration_makeCloneFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern IntPtr DialogConfiguration_makeEmptySharedPtrFloatBox();

	[DllImport("dkse-x64.dll")]
	private static extern bool DialogConfiguration_isEmptySharedPtrFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_destroyFloatBox(IntPtr ptr);

	/// <summary>
	/// String getters share one pattern: the caller passes an empty ArrayFromC by reference, the
	/// native side fills it, and the property converts the result.
	/// </summary>
	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getNameFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setNameFloatBox(IntPtr ptr, ArrayFromC Name);

	[DllImport("dkse-x64.dll")]
	private static extern int DialogConfiguration_getReturnFlagFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setReturnFlagFloatBox(IntPtr ptr, int ReturnFlag);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getInquiryTextFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setInquiryTextFloatBox(IntPtr ptr, ArrayFromC InquiryText);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getMinValueFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setMinValueFloatBox(IntPtr ptr, ArrayFromC MinValue);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getMaxValueFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setMaxValueFloatBox(IntPtr ptr, ArrayFromC MaxValue);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getDisplayFormatFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setDisplayFormatFloatBox(IntPtr ptr, ArrayFromC DisplayFormat);

	[DllImport("dkse-x64.dll")]
	private static extern int DialogConfiguration_getInputBorderFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setInputBorderFloatBox(IntPtr ptr, int InputBorder);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getInvisibleWhenFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setInvisibleWhenFloatBox(IntPtr ptr, ArrayFromC InvisibleWhen);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getReadOnlyWhenFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setReadOnlyWhenFloatBox(IntPtr ptr, ArrayFromC ReadOnlyWhen);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getDefaultNameFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setDefaultNameFloatBox(IntPtr ptr, ArrayFromC DefaultName);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getListNameFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setListNameFloatBox(IntPtr ptr, ArrayFromC ListName);

	[DllImport("dkse-x64.dll")]
	private static extern int DialogConfiguration_getIncrementArrowFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setIncrementArrowFloatBox(IntPtr ptr, int IncrementArrow);

	[DllImport("dkse-x64.dll")]
	private static extern double DialogConfiguration_getIncrementFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setIncrementFloatBox(IntPtr ptr, double Increment);

	[DllImport("dkse-x64.dll")]
	private static extern int DialogConfiguration_getSelectionFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setSelectionFloatBox(IntPtr ptr, int Selection);

	/// <summary>
	/// Without a MarshalAs attribute, this bool return and the setter's bool parameter are
	/// marshaled as a 4-byte Win32 BOOL.
	/// </summary>
	[DllImport("dkse-x64.dll")]
	private static extern bool DialogConfiguration_getRepresentationFloatBox(IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setRepresentationFloatBox(IntPtr ptr, bool Representation);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getMaskNameFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setMaskNameFloatBox(IntPtr ptr, ArrayFromC MaskName);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_getAssignmentVariableFloatBox(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll")]
	private static extern void DialogConfiguration_setAssignmentVariableFloatBox(IntPtr ptr, ArrayFromC AssignmentVariable);


	/// <summary>
	/// Compares all seventeen properties in declaration order and returns false at the first
	/// mismatch, so later fields are never read. The argument must not be null, because reading
	/// other.Name on a null reference throws NullReferenceException.
	/// </summary>
	public bool Equals(FloatBox other) 
	{
		// The string settings use String.Equals(string), which is ordinal and case-sensitive, so
		// "Box" and "box" differ.
		if (!this.Name.Equals(other.Name))
			return false;
		if (!this.ReturnFlag.Equals(other.ReturnFlag))
			return false;
		if (!this.InquiryText.Equals(other.InquiryText))
			return false;
		// MinValue and MaxValue are strings, not numbers, so they are compared as text and "1.0"
		// and "1" count as different.
		if (!this.MinValue.Equals(other.MinValue))
			return false;
		if (!this.MaxValue.Equals(other.MaxValue))
			return false;
		if (!this.DisplayFormat.Equals(other.DisplayFormat))
			return false;
		if (!this.InputBorder.Equals(other.InputBorder))
			return false;
		if (!this.InvisibleWhen.Equals(other.InvisibleWhen))
			return false;
		if (!this.ReadOnlyWhen.Equals(other.ReadOnlyWhen))
			return false;
		if (!this.DefaultName.Equals(other.DefaultName))
			return false;
		if (!this.ListName.Equals(other.ListName))
			return false;
		if (!this.IncrementArrow.Equals(other.IncrementArrow))
			return false;
		// Double.Equals treats NaN as equal to NaN, unlike ==, and 0.0 as equal to -0.0. Two boxes
		// whose Increment is NaN therefore still compare equal here.
		if (!this.Increment.Equals(other.Increment))
			return false;
		if (!this.Selection.Equals(other.Selection))
			return false;
		if (!this.Representation.Equals(other.Representation))
			return false;
		if (!this.MaskName.Equals(other.MaskName))
			return false;
		if (!this.AssignmentVariable.Equals(other.AssignmentVariable))
			return false;

		return true;
	}

	/// <summary>
	/// Returns null for a wrapper with no handle. Otherwise the native clone routine yields a new
	/// handle, and the new wrapper adopts it, so the two instances are released independently.
	/// </summary>
	public FloatBox MakeClone() 
	{
		if (this._sharedPtr == IntPtr.Zero) return null;
		return new FloatBox(DialogConfiguration_makeCloneFloatBox(this._sharedPtr));
	}
	/// <summary>
	/// Hides object.MemberwiseClone inside this class. A field copy would give two wrappers the
	/// same _sharedPtr, and each finalizer would destroy it.
	/// </summary>
	private object MemberwiseClone()
	{
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	/// <summary>
	/// This is the ICloneable entry point, and it returns null whenever MakeClone does.
	/// </summary>
	public object Clone()
	{
		return this.MakeClone();
	}
	/// <summary>
	/// Returns a handle that no wrapper adopts. Nothing here releases it unless the caller passes
	/// it to DestroySharedPtr or to the IntPtr constructor.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrFloatBox();
	}

	/// <summary>
	/// Zero means no native object is held. The field is protected, so derived wrappers can read it
	/// directly.
	/// </summary>
	protected IntPtr _sharedPtr = IntPtr.Zero;

	/// <summary>
	/// Creates a fresh native object, then lets the runtime type fill in defaults.
	/// </summary>
	public FloatBox()
	{
		_sharedPtr = DialogConfiguration_makeFloatBox();

		// GetType returns the runtime type, so a subclass can supply DefaultFloatBox.
		// GetMethod(string) finds only public methods, and Invoke passes no arguments, so the
		// method must be parameterless or Invoke throws. The call runs before any derived
		// constructor body, so it cannot rely on state that body sets. If no such method exists,
		// the native defaults stand.
		var defaulter = this.GetType().GetMethod("DefaultFloatBox");
		if (defaulter != null)
			defaulter.Invoke(this, null);
	}
	/// <summary>
	/// Adopts the given handle without copying it, and this wrapper's finalizer will destroy it. A
	/// handle must therefore go to only one wrapper. For example, passing another instance's
	/// SharedPtr here would make both finalizers destroy it. No defaulting runs on this path.
	/// </summary>
	public FloatBox(System.IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}
	/// <summary>
	/// Returns a second handle from the native copy routine, or IntPtr.Zero when this wrapper holds
	/// none. _sharedPtr is unchanged and the finalizer destroys only that field, so the caller must
	/// release the returned handle.
	/// </summary>
	public System.IntPtr CreateNonOwnedSharedPtr()
	{
		if (_sharedPtr != IntPtr.Zero)
			return DialogConfiguration_makeCopyFloatBox(_sharedPtr);
		return IntPtr.Zero;
	}
	/// <summary>
	/// IntPtr.Zero counts as empty without a native call, and any other value is checked by the
	/// native side.
	/// </summary>
	public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
	{
		return (psharedptr == IntPtr.Zero) ? true : DialogConfiguration_isEmptySharedPtrFloatBox(psharedptr);
	}
	/// <summary>
	/// Zero is a no-op, so an IntPtr.Zero returned by CreateNonOwnedSharedPtr can be passed
	/// straight in.
	/// </summary>
	public static void DestroySharedPtr(System.IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero)
		{ 
			DialogConfiguration_destroyFloatBox(psharedptr);
		}
	}
	/// <summary>
	/// Runs on the finalizer thread. The lock on this excludes other code that locks the same
	/// instance while the handle is released.
	/// </summary>
	~FloatBox()
	{
		lock(this)
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				DialogConfiguration_destroyFloatBox(_sharedPtr);
				// Clearing the field after the destroy call makes any repeated run skip the native
				// destroy.
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Exposes the owned handle itself, not a copy. Destroying it, or handing it to another
	/// wrapper, leaves this instance's finalizer destroying it again.
	/// </summary>
	public IntPtr SharedPtr { get { return _sharedPtr; } }

	public System.String Name
	{
		get
		{
			// A zero-length buffer goes in, the native getter replaces its contents through the
			// reference, and DataAsString turns it into the returned string.
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getNameFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
		}
		set
		{
			// The string is read into a temporary buffer, which is passed by value and disposed
			// right after the native call, so it lives only for the duration of that call.
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setNameFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.Int32 ReturnFlag
	{
		get
		{
			return DialogConfiguration_getReturnFlagFloatBox(_sharedPtr);
		}
		set
		{
			// Integer settings pass straight through with no managed range check, so any Int32
			// reaches the native setter.
			DialogConfiguration_setReturnFlagFloatBox(_sharedPtr, value);
		}
	}

	public System.String InquiryText
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getInquiryTextFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => InquiryText);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setInquiryTextFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.String MinValue
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getMinValueFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => MinValue);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setMinValueFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.String MaxValue
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getMaxValueFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => MaxValue);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setMaxValueFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.String DisplayFormat
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getDisplayFormatFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => DisplayFormat);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setDisplayFormatFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.Int32 InputBorder
	{
		get
		{
			return DialogConfiguration_getInputBorderFloatBox(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setInputBorderFloatBox(_sharedPtr, value);
		}
	}

	public System.String InvisibleWhen
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getInvisibleWhenFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => InvisibleWhen);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setInvisibleWhenFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.String ReadOnlyWhen
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getReadOnlyWhenFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => ReadOnlyWhen);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setReadOnlyWhenFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.String DefaultName
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getDefaultNameFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => DefaultName);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setDefaultNameFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.String ListName
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getListNameFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => ListName);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setListNameFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	public System.Int32 IncrementArrow
	{
		get
		{
			return DialogConfiguration_getIncrementArrowFloatBox(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setIncrementArrowFloatBox(_sharedPtr, value);
		}
	}

	public System.Double Increment
	{
		get
		{
			return DialogConfiguration_getIncrementFloatBox(_sharedPtr);
		}
		set
		{
			// Increment is the only double setting, and any value, including NaN or a negative
			// number, reaches the native side unchanged.
			DialogConfiguration_setIncrementFloatBox(_sharedPtr, value);
		}
	}

	public System.Int32 Selection
	{
		get
		{
			return DialogConfiguration_getSelectionFloatBox(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setSelectionFloatBox(_sharedPtr, value);
		}
	}

	public System.Boolean Representation
	{
		get
		{
			return DialogConfiguration_getRepresentationFloatBox(_sharedPtr);
		}
		set
		{
			// The value crosses as a 4-byte BOOL, like the getter's return.
			DialogConfiguration_setRepresentationFloatBox(_sharedPtr, value);
		}
	}

	public System.String MaskName
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getMaskNameFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => MaskName);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setMaskNameFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

	/// <summary>
	/// The last of the string settings, handled like the others with no managed copy kept. Two
	/// reads can differ if the native object changes between them.
	/// </summary>
	public System.String AssignmentVariable
	{
		get
		{
			var retVal = new ArrayFromC(0);
			DialogConfiguration_getAssignmentVariableFloatBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => AssignmentVariable);
		}
		set
		{
			ArrayFromC bv_value = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref bv_value, value);
			DialogConfiguration_setAssignmentVariableFloatBox(_sharedPtr, bv_value);
			bv_value.Dispose();
		}
	}

}

}
