/*
 * Wraps one native dimension-text settings object behind a handle held in _sharedPtr and exposes
 * its fields as properties. Every getter and setter passes that handle to a native function, so
 * values are never cached on the managed side and each read reflects the native object's current
 * state. Instances created here or handed a handle own it, and the finalizer destroys it. The raw
 * handle helpers (CreateNonOwnedSharedPtr, CreateNonOwnedEmptySharedPtr, IsEmptySharedPtr,
 * DestroySharedPtr) let callers pass handles around without a wrapper, and then the caller is
 * responsible for destroying them.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration;

/// <summary>
/// The only per-instance state used here is the inherited _sharedPtr handle. Equality, cloning and
/// all 22 properties go through the native functions declared below.
/// </summary>
[Serializable]
public class DimensionTextParameter : Fensarex.StrakonInterfaces.Core.Object, IEquatable<DimensionTextParameter>, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// Allocates a fresh native object and returns its handle. The parameterless constructor calls
	/// it, and the instance then owns the result.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern nint DialogConfiguration_makeDimensionTextParameter();

	/// <summary>
	/// Returns a new handle derived from an existing one. CreateNonOwnedSharedPtr hands it out raw,
	/// so whoever receives it must release it with DestroySharedPtr.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern nint DialogConfiguration_makeCopyDimensionTextParameter(nint ptr);
	/// <summary>
	/// Returns a handle to a cloned native object. MakeClone wraps it in a new instance, and that
	/// instance's finalizer releases it.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern nint DialogConfiguration_makeCloneDimensionTextParameter(nint ptr);

	/// <summary>
	/// Returns a handle that IsEmptySharedPtr is expected to report as empty. It is handed out raw
	/// and is not tracked by any instance.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern nint DialogConfiguration_makeEmptySharedPtrDimensionTextParameter();
	/// <summary>
	/// The bool result is marshalled with the default four-byte Boolean convention, as are all bool
	/// parameters and returns below.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_isEmptySharedPtrDimensionTextParameter(nint ptr);
	/// <summary>
	/// Releases a handle. The finalizer and DestroySharedPtr both call it, and both skip a zero
	/// handle first.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_destroyDimensionTextParameter(nint ptr);

	/// <summary>
	/// Each scalar getter and setter pair takes the handle first and reads or writes one native
	/// field by value. The same pattern repeats for every Text1 and Text2 field.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getText1FontDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText1FontDimensionTextParameter(nint ptr, int Text1Font);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getText1PenDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText1PenDimensionTextParameter(nint ptr, int Text1Pen);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern double DialogConfiguration_getText1HeightDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText1HeightDimensionTextParameter(nint ptr, double Text1Height);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getText1PositionDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText1PositionDimensionTextParameter(nint ptr, int Text1Position);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getText2FontDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText2FontDimensionTextParameter(nint ptr, int Text2Font);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getText2PenDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText2PenDimensionTextParameter(nint ptr, int Text2Pen);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern double DialogConfiguration_getText2HeightDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText2HeightDimensionTextParameter(nint ptr, double Text2Height);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DialogConfiguration_getText2PositionDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setText2PositionDimensionTextParameter(nint ptr, int Text2Position);

	/// <summary>
	/// The native side fills the caller's ArrayFromC passed by ref. Note that the buffer comes
	/// before the handle here, unlike the scalar accessors.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_getTextDimensionTextParameter(ref ArrayFromC retVal, nint ptr);
	/// <summary>
	/// The ArrayFromC is passed by value and must stay valid for the length of the call. The Text
	/// and Name setters dispose it only after this returns.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setTextDimensionTextParameter(nint ptr, ArrayFromC Text);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_getNameDimensionTextParameter(ref ArrayFromC retVal, nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setNameDimensionTextParameter(nint ptr, ArrayFromC Name);

	/// <summary>
	/// The Enable flags, Overlain and EnableOverlain follow the same get/set shape as the scalar
	/// fields, with bool values.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText1FontDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText1FontDimensionTextParameter(nint ptr, bool EnableText1Font);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText1PenDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText1PenDimensionTextParameter(nint ptr, bool EnableText1Pen);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText1HeightDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText1HeightDimensionTextParameter(nint ptr, bool EnableText1Height);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText1PositionDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText1PositionDimensionTextParameter(nint ptr, bool EnableText1Position);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText2FontDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText2FontDimensionTextParameter(nint ptr, bool EnableText2Font);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText2PenDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText2PenDimensionTextParameter(nint ptr, bool EnableText2Pen);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText2HeightDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText2HeightDimensionTextParameter(nint ptr, bool EnableText2Height);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableText2PositionDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableText2PositionDimensionTextParameter(nint ptr, bool EnableText2Position);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableTextDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableTextDimensionTextParameter(nint ptr, bool EnableText);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableDiametersymbolBeforeTextDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableDiametersymbolBeforeTextDimensionTextParameter(nint ptr, bool EnableDiametersymbolBeforeText);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getOverlainDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setOverlainDimensionTextParameter(nint ptr, bool Overlain);

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DialogConfiguration_getEnableOverlainDimensionTextParameter(nint ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DialogConfiguration_setEnableOverlainDimensionTextParameter(nint ptr, bool EnableOverlain);

	/// <summary>
	/// Compares all 22 properties in order and returns false at the first mismatch. Each comparison
	/// reads both sides through native getters, so a full match costs 44 native calls. Because
	/// other's properties are read directly, other must not be null.
	/// </summary>
	public bool Equals(DimensionTextParameter other)
	{	
		if(!Text1Font.Equals(other.Text1Font))
			return false;
		
		if(!Text1Pen.Equals(other.Text1Pen))
			return false;
		
		// Double.Equals compares exactly, so heights of 2.5 and 2.5000001 differ. Unlike ==, it
		// treats NaN as equal to NaN.
		if(!Text1Height.Equals(other.Text1Height))
			return false;
		
		if(!Text1Position.Equals(other.Text1Position))
			return false;
		
		if(!Text2Font.Equals(other.Text2Font))
			return false;
		
		if(!Text2Pen.Equals(other.Text2Pen))
			return false;
		
		if(!Text2Height.Equals(other.Text2Height))
			return false;
		
		if(!Text2Position.Equals(other.Text2Position))
			return false;
		
		// String.Equals here is ordinal and case-sensitive, so "Abc" and "abc" do not match.
		if(!Text.Equals(other.Text))
			return false;
		
		if(!Name.Equals(other.Name))
			return false;
		
		if(!EnableText1Font.Equals(other.EnableText1Font))
			return false;
		
		if(!EnableText1Pen.Equals(other.EnableText1Pen))
			return false;
		
		if(!EnableText1Height.Equals(other.EnableText1Height))
			return false;
		
		if(!EnableText1Position.Equals(other.EnableText1Position))
			return false;
		
		if(!EnableText2Font.Equals(other.EnableText2Font))
			return false;
		
		if(!EnableText2Pen.Equals(other.EnableText2Pen))
			return false;
		
		if(!EnableText2Height.Equals(other.EnableText2Height))
			return false;
		
		if(!EnableText2Position.Equals(other.EnableText2Position))
			return false;
		
		if(!EnableText.Equals(other.EnableText))
			return false;
		
		if(!EnableDiametersymbolBeforeText.Equals(other.EnableDiametersymbolBeforeText))
			return false;
		
		if(!Overlain.Equals(other.Overlain))
			return false;
		
		if(!EnableOverlain.Equals(other.EnableOverlain))
			return false;
		
        return true;
    }

	#region clone and copy routines
	/// <summary>
	/// A zero handle yields null rather than an exception. Otherwise the native clone gets a new
	/// owning wrapper, independent of this instance's lifetime.
	/// </summary>
	public DimensionTextParameter MakeClone()
	{
		if(_sharedPtr==IntPtr.Zero)
			return null;
		return new DimensionTextParameter(DialogConfiguration_makeCloneDimensionTextParameter(_sharedPtr));
	}

	/// <summary>
	/// Blocks memberwise copying by throwing. Copying would duplicate _sharedPtr, and two
	/// finalizers would then destroy the same handle.
	/// </summary>
	private object MemberwiseClone()
	{
		throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	/// <summary>
	/// ICloneable entry point. It returns MakeClone's result, so it can be null when the handle is
	/// zero.
	/// </summary>
	public object Clone()
	{
		return MakeClone();
	}

	#endregion

	/// <summary>
	/// Static, so it needs no instance. The returned handle is owned by the caller.
	/// </summary>
	public static nint CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrDimensionTextParameter();
	}

#region constructor / destructor
    /// <summary>
    /// Creates the native object first so the handle exists before any default hook runs. Hooks
    /// that set properties depend on that order.
    /// </summary>
    public DimensionTextParameter()
    {
        _sharedPtr = DialogConfiguration_makeDimensionTextParameter();
        // GetMethod(string) finds only public methods by name. When no DefaultObject method exists
        // this step is skipped silently.
        var baseConstructor = GetType().GetMethod("DefaultObject");
        if (baseConstructor != null)
	        baseConstructor.Invoke(this, null);
        // Runs after DefaultObject, so any values this type-specific hook sets override the more
        // general defaults.
        var injectedDefaultConstructor = GetType().GetMethod("DefaultDimensionTextParameter");
        if (injectedDefaultConstructor != null)
	        injectedDefaultConstructor.Invoke(this, null);
    }

	/// <summary>
	/// Adopts the given handle without copying it. The finalizer will destroy it, so the caller
	/// must not destroy the same handle as well.
	/// </summary>
	public DimensionTextParameter(nint psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// Returns a new handle from the native copy function that this instance does not track. A zero
	/// handle returns zero without any native call.
	/// </summary>
	public nint CreateNonOwnedSharedPtr()
	{
		if(_sharedPtr!=IntPtr.Zero)
			return DialogConfiguration_makeCopyDimensionTextParameter(_sharedPtr);

		return IntPtr.Zero;
	}


	/// <summary>
	/// A zero handle counts as empty without a native call. Any other handle is checked by the
	/// native side.
	/// </summary>
	public static bool IsEmptySharedPtr(nint psharedptr)
	{
		return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrDimensionTextParameter(psharedptr);
	}

	/// <summary>
	/// Zero handles are ignored, so passing the result of a failed CreateNonOwnedSharedPtr is
	/// harmless.
	/// </summary>
	public static void DestroySharedPtr(nint psharedptr)
	{
		if(psharedptr!=IntPtr.Zero)
			DialogConfiguration_destroyDimensionTextParameter(psharedptr);
	}

    /// <summary>
    /// Runs at most once per object through the garbage collector and releases only the handle this
    /// instance holds.
    /// </summary>
    ~DimensionTextParameter()
    {
	    lock(this)
	    {
		    if(_sharedPtr!=IntPtr.Zero)
		    {
			    DialogConfiguration_destroyDimensionTextParameter(_sharedPtr);
			    // Clearing the field afterwards means a repeated pass through this block finds
			    // zero and destroys nothing twice.
			    _sharedPtr=IntPtr.Zero;
		    }
	    }
    }
#endregion
	/// <summary>
	/// Each property forwards straight to the native accessor with the current handle. Setting a
	/// value and reading it back makes two native calls, and there is no local copy.
	/// </summary>
	public Int32 Text1Font
	{
		get
		{
			return DialogConfiguration_getText1FontDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText1FontDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Int32 Text1Pen
	{
		get
		{
			return DialogConfiguration_getText1PenDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText1PenDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Double Text1Height
	{
		get
		{
			return DialogConfiguration_getText1HeightDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText1HeightDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Int32 Text1Position
	{
		get
		{
			return DialogConfiguration_getText1PositionDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText1PositionDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Int32 Text2Font
	{
		get
		{
			return DialogConfiguration_getText2FontDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText2FontDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Int32 Text2Pen
	{
		get
		{
			return DialogConfiguration_getText2PenDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText2PenDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Double Text2Height
	{
		get
		{
			return DialogConfiguration_getText2HeightDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText2HeightDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Int32 Text2Position
	{
		get
		{
			return DialogConfiguration_getText2PositionDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setText2PositionDimensionTextParameter(_sharedPtr, value);
		}
	}
	/// <summary>
	/// Each read allocates an ArrayFromC, lets the native side fill it, and converts it to a
	/// managed string.
	/// </summary>
	public String Text
	{
		get
		{
			// Starts empty (size 0). The native getter supplies the content through the ref
			// parameter.
			ArrayFromC retVal = new ArrayFromC(0);
			DialogConfiguration_getTextDimensionTextParameter(ref retVal, _sharedPtr);
			return retVal.DataAsString(()=>Text);
		}
		set
		{
			ArrayFromC tValue = new ArrayFromC(0);
			// Copies the managed string into the native-facing buffer before the call.
			tValue.ReadFrom(value);
			DialogConfiguration_setTextDimensionTextParameter(_sharedPtr, tValue);
			// Disposed only after the setter returns, so the native side has finished reading it.
			tValue.Dispose();
		}
	}
	/// <summary>
	/// Same buffer round trip as Text, against the native name field.
	/// </summary>
	public String Name
	{
		get
		{
			ArrayFromC retVal = new ArrayFromC(0);
			DialogConfiguration_getNameDimensionTextParameter(ref retVal, _sharedPtr);
			return retVal.DataAsString(()=>Name);
		}
		set
		{
			ArrayFromC tValue = new ArrayFromC(0);
			tValue.ReadFrom(value);
			DialogConfiguration_setNameDimensionTextParameter(_sharedPtr, tValue);
			tValue.Dispose();
		}
	}
	/// <summary>
	/// The Enable properties, Overlain and EnableOverlain are plain bool pass-throughs with no
	/// validation on either side.
	/// </summary>
	public Boolean EnableText1Font
	{
		get
		{
			return DialogConfiguration_getEnableText1FontDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText1FontDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText1Pen
	{
		get
		{
			return DialogConfiguration_getEnableText1PenDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText1PenDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText1Height
	{
		get
		{
			return DialogConfiguration_getEnableText1HeightDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText1HeightDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText1Position
	{
		get
		{
			return DialogConfiguration_getEnableText1PositionDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText1PositionDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText2Font
	{
		get
		{
			return DialogConfiguration_getEnableText2FontDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText2FontDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText2Pen
	{
		get
		{
			return DialogConfiguration_getEnableText2PenDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText2PenDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText2Height
	{
		get
		{
			return DialogConfiguration_getEnableText2HeightDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText2HeightDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText2Position
	{
		get
		{
			return DialogConfiguration_getEnableText2PositionDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableText2PositionDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableText
	{
		get
		{
			return DialogConfiguration_getEnableTextDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableTextDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean EnableDiametersymbolBeforeText
	{
		get
		{
			return DialogConfiguration_getEnableDiametersymbolBeforeTextDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableDiametersymbolBeforeTextDimensionTextParameter(_sharedPtr, value);
		}
	}
	public Boolean Overlain
	{
		get
		{
			return DialogConfiguration_getOverlainDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setOverlainDimensionTextParameter(_sharedPtr, value);
		}
	}
	/// <summary>
	/// The last property compared in Equals. Like the others, it reads the native value on every
	/// access.
	/// </summary>
	public Boolean EnableOverlain
	{
		get
		{
			return DialogConfiguration_getEnableOverlainDimensionTextParameter(_sharedPtr);
		}
		set
		{
			DialogConfiguration_setEnableOverlainDimensionTextParameter(_sharedPtr, value);
		}
	}
}
