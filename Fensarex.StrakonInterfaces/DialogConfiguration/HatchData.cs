/*
 * Wraps a hatch data record that lives in a native library behind the IntPtr handle _sharedPtr,
 * reading and writing every field through P/Invoke calls into dkse-x64.dll. Nothing is cached on
 * the managed side: each property getter or setter is one native call that passes _sharedPtr, so
 * values always come from the native object. The handle is either created natively by the
 * parameterless constructor or adopted from the caller by the IntPtr constructor, and the
 * finalizer destroys it. Cloning and handle copying go through separate native functions, and
 * static helpers test and destroy raw handles that are not wrapped by an instance.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Imported DialogConfiguration::HatchData
    /// Click <see href="DialogConfiguration/HatchData.htm">here</see> for C++ code reference
    /// </summary>
    [Serializable]
    public class HatchData : SpecificAssignmentData, IEquatable<HatchData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Lifecycle entry points: make and makeEmptySharedPtr return new native handles, makeCopy
		/// and makeClone derive a new handle from an existing one, and destroy releases a handle;
		/// every handle returned here has to reach destroy exactly once, either through
		/// DestroySharedPtr or through the finalizer of a wrapper that adopted it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern IntPtr DialogConfiguration_makeHatchData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern IntPtr DialogConfiguration_makeCopyHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern IntPtr DialogConfiguration_makeCloneHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern IntPtr DialogConfiguration_makeEmptySharedPtrHatchData();
		/// <summary>
		/// With no MarshalAs attribute, the bool results and arguments in these declarations use
		/// the default P/Invoke marshaling for bool, a 4-byte Win32 BOOL, so the native side has to
		/// match that width.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_isEmptySharedPtrHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_destroyHatchData(IntPtr ptr);

		/// <summary>
		/// Each field has a get and set pair taking the handle as first argument; the managed
		/// properties below are thin pass-throughs to these pairs with no validation or range
		/// checks on the managed side.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int DialogConfiguration_getTypeHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setTypeHatchData(IntPtr ptr, int Type);
		/// <summary>
		/// Strings cannot cross as plain return values here: the getter fills a caller-supplied
		/// ArrayFromC through ref, and the setter receives an ArrayFromC built by the caller, who
		/// stays responsible for disposing it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_getDesignNameHatchData(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setDesignNameHatchData(IntPtr ptr, ArrayFromC DesignName);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int DialogConfiguration_getStyleHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setStyleHatchData(IntPtr ptr, int Style);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int DialogConfiguration_getPenHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setPenHatchData(IntPtr ptr, int Pen);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int DialogConfiguration_getColorHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setColorHatchData(IntPtr ptr, int Color);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getAngleHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setAngleHatchData(IntPtr ptr, double Angle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getDistanceHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setDistanceHatchData(IntPtr ptr, double Distance);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getLengthLineHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setLengthLineHatchData(IntPtr ptr, double LengthLine);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getLengthGapHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setLengthGapHatchData(IntPtr ptr, double LengthGap);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getBackgroundColoredHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setBackgroundColoredHatchData(IntPtr ptr, bool BackgroundColored);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getDistanceInXHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setDistanceInXHatchData(IntPtr ptr, double DistanceInX);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getDistanceInYHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setDistanceInYHatchData(IntPtr ptr, double DistanceInY);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getFactorHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setFactorHatchData(IntPtr ptr, double Factor);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getOffsetHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setOffsetHatchData(IntPtr ptr, double Offset);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getReferencedHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setReferencedHatchData(IntPtr ptr, bool Referenced);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getReferenceCorrectionInXHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setReferenceCorrectionInXHatchData(IntPtr ptr, double ReferenceCorrectionInX);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getReferenceCorrectionInYHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setReferenceCorrectionInYHatchData(IntPtr ptr, double ReferenceCorrectionInY);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double DialogConfiguration_getAreaHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setAreaHatchData(IntPtr ptr, double Area);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getAreaWellDefinedHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setAreaWellDefinedHatchData(IntPtr ptr, bool AreaWellDefined);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int DialogConfiguration_getNumberHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setNumberHatchData(IntPtr ptr, int Number);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableDesignNameHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableDesignNameHatchData(IntPtr ptr, bool EnableDesignName);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableStyleHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableStyleHatchData(IntPtr ptr, bool EnableStyle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnablePenHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnablePenHatchData(IntPtr ptr, bool EnablePen);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableColorHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableColorHatchData(IntPtr ptr, bool EnableColor);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableAngleHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableAngleHatchData(IntPtr ptr, bool EnableAngle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableDistanceHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableDistanceHatchData(IntPtr ptr, bool EnableDistance);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableLengthLineHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableLengthLineHatchData(IntPtr ptr, bool EnableLengthLine);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableLengthGapHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableLengthGapHatchData(IntPtr ptr, bool EnableLengthGap);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableFactorHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableFactorHatchData(IntPtr ptr, bool EnableFactor);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableBackgroundColoredHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableBackgroundColoredHatchData(IntPtr ptr, bool EnableBackgroundColored);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableLayerHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableLayerHatchData(IntPtr ptr, bool EnableLayer);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableDistanceInXHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableDistanceInXHatchData(IntPtr ptr, bool EnableDistanceInX);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableDistanceInYHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableDistanceInYHatchData(IntPtr ptr, bool EnableDistanceInY);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableOffsetHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableOffsetHatchData(IntPtr ptr, bool EnableOffset);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableReferenceCorrectionInXHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableReferenceCorrectionInXHatchData(IntPtr ptr, bool EnableReferenceCorrectionInX);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getEnableReferenceCorrectionInYHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setEnableReferenceCorrectionInYHatchData(IntPtr ptr, bool EnableReferenceCorrectionInY);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getDisableLayerSelectionHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setDisableLayerSelectionHatchData(IntPtr ptr, bool DisableLayerSelection);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool DialogConfiguration_getReadDesignHatchData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void DialogConfiguration_setReadDesignHatchData(IntPtr ptr, bool ReadDesign);

		/// <summary>
		/// see <see href="DialogConfiguration/HatchData.htm#a4cfa5c94cd64c5d74b9b8101b6f8a801">here</see>
		/// </summary>
		/// <param name="other"></param>
		/// <returns>A Boolean value.</returns>
		public bool Equals(HatchData other) {
			// Comparison reads every value through the native getters on both objects, so each
			// step costs two native calls; it stops at the first mismatch and returns false, which
			// makes the order matter only for speed, not for the result.
			if(!(this.Name.Equals(other.Name)))
				return false;

			if(!(this.Layer.Equals(other.Layer)))
				return false;

			if(!(this.Type.Equals(other.Type)))
				return false;

			// DesignName is compared with string.Equals, which is ordinal and case-sensitive, so
			// "Brick" and "brick" count as different.
			if(!(this.DesignName.Equals(other.DesignName)))
				return false;

			if(!(this.Style.Equals(other.Style)))
				return false;

			if(!(this.Pen.Equals(other.Pen)))
				return false;

			if(!(this.Color.Equals(other.Color)))
				return false;

			// Doubles are compared exactly with double.Equals: an Angle of 0.1 + 0.2 does not
			// equal one of 0.3, while NaN does equal NaN, and 0.0 equals -0.0.
			if(!(this.Angle.Equals(other.Angle)))
				return false;

			if(!(this.Distance.Equals(other.Distance)))
				return false;

			if(!(this.LengthLine.Equals(other.LengthLine)))
				return false;

			if(!(this.LengthGap.Equals(other.LengthGap)))
				return false;

			if(!(this.BackgroundColored.Equals(other.BackgroundColored)))
				return false;

			if(!(this.DistanceInX.Equals(other.DistanceInX)))
				return false;

			if(!(this.DistanceInY.Equals(other.DistanceInY)))
				return false;

			if(!(this.Factor.Equals(other.Factor)))
				return false;

			if(!(this.Offset.Equals(other.Offset)))
				return false;

			if(!(this.Referenced.Equals(other.Referenced)))
				return false;

			if(!(this.ReferenceCorrectionInX.Equals(other.ReferenceCorrectionInX)))
				return false;

			if(!(this.ReferenceCorrectionInY.Equals(other.ReferenceCorrectionInY)))
				return false;

			if(!(this.Area.Equals(other.Area)))
				return false;

			if(!(this.AreaWellDefined.Equals(other.AreaWellDefined)))
				return false;

			if(!(this.Number.Equals(other.Number)))
				return false;

			if(!(this.EnableDesignName.Equals(other.EnableDesignName)))
				return false;

			if(!(this.EnableStyle.Equals(other.EnableStyle)))
				return false;

			if(!(this.EnablePen.Equals(other.EnablePen)))
				return false;

			if(!(this.EnableColor.Equals(other.EnableColor)))
				return false;

			if(!(this.EnableAngle.Equals(other.EnableAngle)))
				return false;

			if(!(this.EnableDistance.Equals(other.EnableDistance)))
				return false;

			if(!(this.EnableLengthLine.Equals(other.EnableLengthLine)))
				return false;

			if(!(this.EnableLengthGap.Equals(other.EnableLengthGap)))
				return false;

			if(!(this.EnableFactor.Equals(other.EnableFactor)))
				return false;

			if(!(this.EnableBackgroundColored.Equals(other.EnableBackgroundColored)))
				return false;

			if(!(this.EnableLayer.Equals(other.EnableLayer)))
				return false;

			if(!(this.EnableDistanceInX.Equals(other.EnableDistanceInX)))
				return false;

			if(!(this.EnableDistanceInY.Equals(other.EnableDistanceInY)))
				return false;

			if(!(this.EnableOffset.Equals(other.EnableOffset)))
				return false;

			if(!(this.EnableReferenceCorrectionInX.Equals(other.EnableReferenceCorrectionInX)))
				return false;

			if(!(this.EnableReferenceCorrectionInY.Equals(other.EnableReferenceCorrectionInY)))
				return false;

			if(!(this.DisableLayerSelection.Equals(other.DisableLayerSelection)))
				return false;

			if(!(this.ReadDesign.Equals(other.ReadDesign)))
				return false;

			// Reaching here means Name, Layer and every property this class declares matched,
			// checked in the same order the properties are declared below.
			return true;
		} //Equals

		/// <summary>
		/// Returns null instead of throwing when the handle is zero; otherwise the native clone
		/// yields a new handle that the returned wrapper adopts and its finalizer will destroy.
		/// </summary>
		public HatchData MakeClone() {
			if(_sharedPtr == IntPtr.Zero)
				return null;
			return new HatchData(DialogConfiguration_makeCloneHatchData(_sharedPtr));
		}//MakeClone

		/// <summary>
		/// Declaring this private method hides the inherited object.MemberwiseClone for calls made
		/// inside this class, so such a call throws instead of producing a second wrapper that
		/// holds the same handle and would destroy it again in its own finalizer.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// ICloneable entry point; it inherits MakeClone's behavior, so callers can get null back
		/// when this wrapper holds no handle.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		//creates an empty SharedPtr, use SharedPtr(psharedptr) to construct an object from the shared pointer.
		//note: shared pointers obtained from native code and therefore allocated in our managed C# code MUST BE DESTROYED! call DestroySharedPtr when done.
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// No wrapper owns the returned handle, so no finalizer will ever release it.
			return DialogConfiguration_makeEmptySharedPtrHatchData();
		}

		public HatchData()
		{
			// The native object has to exist before the default methods run below, since they are
			// invoked on this instance and any property access they make goes through _sharedPtr.
			_sharedPtr = DialogConfiguration_makeHatchData();
			// GetType returns the runtime type, so the lookup also finds these methods when they
			// are declared on a derived class; GetMethod(string) matches public methods only and
			// throws AmbiguousMatchException if a name is overloaded, and Invoke with null
			// arguments needs a parameterless method.
			var DefaultObjectMethod = GetType().GetMethod("DefaultObject");
			if (DefaultObjectMethod != null) 
				DefaultObjectMethod.Invoke(this, null); 

			// The three default methods run in a fixed order, from the most general name to
			// HatchData's own, so a value set by a later method overwrites one set by an earlier
			// method.
			var DefaultSpecificAssignmentDataMethod = GetType().GetMethod("DefaultSpecificAssignmentData");
			if (DefaultSpecificAssignmentDataMethod != null) 
				DefaultSpecificAssignmentDataMethod.Invoke(this, null); 

			// If no method of this name exists, the object keeps whatever values the native
			// constructor and the earlier default methods gave it.
			var DefaultHatchDataMethod = GetType().GetMethod("DefaultHatchData");
			if (DefaultHatchDataMethod != null) 
				DefaultHatchDataMethod.Invoke(this, null); 
		}

		/// <summary>
		/// The wrapper takes ownership of psharedptr: its finalizer destroys the handle, so the
		/// caller must not also pass it to DestroySharedPtr or give it to a second wrapper.
		/// </summary>
		public HatchData(IntPtr psharedptr)
		{
			// No check is made here; a zero or empty handle is stored as is, and MakeClone and
			// CreateNonOwnedSharedPtr then report it as absent by returning null or zero.
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a fresh handle from the native copy function, separate from _sharedPtr; this
		/// wrapper does not track it, so the caller releases it with DestroySharedPtr or hands it
		/// to the IntPtr constructor.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DialogConfiguration_makeCopyHatchData(_sharedPtr);
			// A wrapper whose handle is zero yields zero, which DestroySharedPtr ignores and
			// IsEmptySharedPtr reports as empty.
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// The zero test short-circuits, so the native library is only asked about non-zero
			// handles; a non-zero handle can still be reported empty, for example one made by
			// CreateNonOwnedEmptySharedPtr.
			return (psharedptr == IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrHatchData(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Zero is ignored, so passing the zero from CreateNonOwnedSharedPtr is harmless.
			if(psharedptr == IntPtr.Zero)
				return;
			DialogConfiguration_destroyHatchData(psharedptr);
		}

		/// <summary>
		/// The finalizer is the only place where this class releases its own handle, and it runs on
		/// the finalizer thread at a time the garbage collector chooses.
		/// </summary>
		~HatchData()
		{
			// The lock keeps the test-and-clear below from interleaving with other code that locks
			// this same instance.
			lock (this) {
				if(_sharedPtr != IntPtr.Zero) {
					DialogConfiguration_destroyHatchData(_sharedPtr);
					// Clearing the field after the destroy call makes a second pass through this
					// block do nothing instead of destroying the same handle twice.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Type is passed through as a plain int; its meaning and allowed range are defined by the
		/// native side.
		/// </summary>
		public int Type {
			get {
				return DialogConfiguration_getTypeHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setTypeHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Unlike the numeric properties, both directions go through a temporary ArrayFromC buffer
		/// instead of a direct value.
		/// </summary>
		public string DesignName {
			get {
				// Starts as an empty buffer that the native getter fills in through the ref
				// parameter.
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getDesignNameHatchData(ref retVal, _sharedPtr);
				// The lambda that refers back to this property is only passed along to
				// DataAsString; nothing in this getter calls it.
				return ArrayFromCSpecialization.DataAsString(retVal, () => DesignName);
			}
			set {
				var valueValue = new ArrayFromC(0);
				// Copies the managed string into the buffer the native setter reads.
				ArrayFromCSpecialization.ReadFrom(ref valueValue, value); 
				DialogConfiguration_setDesignNameHatchData(_sharedPtr, valueValue);
				// Disposed straight after the native call returns, so the buffer exists only for
				// the duration of that call.
				valueValue.Dispose();
			}
		}

		public int Style {
			get {
				return DialogConfiguration_getStyleHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setStyleHatchData(_sharedPtr, value);
			}
		}

		public int Pen {
			get {
				return DialogConfiguration_getPenHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setPenHatchData(_sharedPtr, value);
			}
		}

		public int Color {
			get {
				return DialogConfiguration_getColorHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setColorHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Each double below is handed to the native side unchanged, with no rounding, unit
		/// conversion or range check on this side.
		/// </summary>
		public double Angle {
			get {
				return DialogConfiguration_getAngleHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAngleHatchData(_sharedPtr, value);
			}
		}

		public double Distance {
			get {
				return DialogConfiguration_getDistanceHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setDistanceHatchData(_sharedPtr, value);
			}
		}

		public double LengthLine {
			get {
				return DialogConfiguration_getLengthLineHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setLengthLineHatchData(_sharedPtr, value);
			}
		}

		public double LengthGap {
			get {
				return DialogConfiguration_getLengthGapHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setLengthGapHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Boolean flags follow the same pattern and marshal as described for the native
		/// declarations.
		/// </summary>
		public bool BackgroundColored {
			get {
				return DialogConfiguration_getBackgroundColoredHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setBackgroundColoredHatchData(_sharedPtr, value);
			}
		}

		public double DistanceInX {
			get {
				return DialogConfiguration_getDistanceInXHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setDistanceInXHatchData(_sharedPtr, value);
			}
		}

		public double DistanceInY {
			get {
				return DialogConfiguration_getDistanceInYHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setDistanceInYHatchData(_sharedPtr, value);
			}
		}

		public double Factor {
			get {
				return DialogConfiguration_getFactorHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setFactorHatchData(_sharedPtr, value);
			}
		}

		public double Offset {
			get {
				return DialogConfiguration_getOffsetHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setOffsetHatchData(_sharedPtr, value);
			}
		}

		public bool Referenced {
			get {
				return DialogConfiguration_getReferencedHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setReferencedHatchData(_sharedPtr, value);
			}
		}

		public double ReferenceCorrectionInX {
			get {
				return DialogConfiguration_getReferenceCorrectionInXHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setReferenceCorrectionInXHatchData(_sharedPtr, value);
			}
		}

		public double ReferenceCorrectionInY {
			get {
				return DialogConfiguration_getReferenceCorrectionInYHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setReferenceCorrectionInYHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Area can be written directly like any other value; setting it does not change
		/// AreaWellDefined, which has its own setter.
		/// </summary>
		public double Area {
			get {
				return DialogConfiguration_getAreaHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAreaHatchData(_sharedPtr, value);
			}
		}

		public bool AreaWellDefined {
			get {
				return DialogConfiguration_getAreaWellDefinedHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAreaWellDefinedHatchData(_sharedPtr, value);
			}
		}

		public int Number {
			get {
				return DialogConfiguration_getNumberHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setNumberHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// The Enable properties are separate native flags; setting one does not change the value
		/// it is named after, such as DesignName for EnableDesignName.
		/// </summary>
		public bool EnableDesignName {
			get {
				return DialogConfiguration_getEnableDesignNameHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableDesignNameHatchData(_sharedPtr, value);
			}
		}

		public bool EnableStyle {
			get {
				return DialogConfiguration_getEnableStyleHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableStyleHatchData(_sharedPtr, value);
			}
		}

		public bool EnablePen {
			get {
				return DialogConfiguration_getEnablePenHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnablePenHatchData(_sharedPtr, value);
			}
		}

		public bool EnableColor {
			get {
				return DialogConfiguration_getEnableColorHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableColorHatchData(_sharedPtr, value);
			}
		}

		public bool EnableAngle {
			get {
				return DialogConfiguration_getEnableAngleHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableAngleHatchData(_sharedPtr, value);
			}
		}

		public bool EnableDistance {
			get {
				return DialogConfiguration_getEnableDistanceHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableDistanceHatchData(_sharedPtr, value);
			}
		}

		public bool EnableLengthLine {
			get {
				return DialogConfiguration_getEnableLengthLineHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableLengthLineHatchData(_sharedPtr, value);
			}
		}

		public bool EnableLengthGap {
			get {
				return DialogConfiguration_getEnableLengthGapHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableLengthGapHatchData(_sharedPtr, value);
			}
		}

		public bool EnableFactor {
			get {
				return DialogConfiguration_getEnableFactorHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableFactorHatchData(_sharedPtr, value);
			}
		}

		public bool EnableBackgroundColored {
			get {
				return DialogConfiguration_getEnableBackgroundColoredHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableBackgroundColoredHatchData(_sharedPtr, value);
			}
		}

		public bool EnableLayer {
			get {
				return DialogConfiguration_getEnableLayerHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableLayerHatchData(_sharedPtr, value);
			}
		}

		public bool EnableDistanceInX {
			get {
				return DialogConfiguration_getEnableDistanceInXHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableDistanceInXHatchData(_sharedPtr, value);
			}
		}

		public bool EnableDistanceInY {
			get {
				return DialogConfiguration_getEnableDistanceInYHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableDistanceInYHatchData(_sharedPtr, value);
			}
		}

		public bool EnableOffset {
			get {
				return DialogConfiguration_getEnableOffsetHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableOffsetHatchData(_sharedPtr, value);
			}
		}

		public bool EnableReferenceCorrectionInX {
			get {
				return DialogConfiguration_getEnableReferenceCorrectionInXHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableReferenceCorrectionInXHatchData(_sharedPtr, value);
			}
		}

		public bool EnableReferenceCorrectionInY {
			get {
				return DialogConfiguration_getEnableReferenceCorrectionInYHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setEnableReferenceCorrectionInYHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// DisableLayerSelection is stored independently of EnableLayer, so both can be true at
		/// once on this side.
		/// </summary>
		public bool DisableLayerSelection {
			get {
				return DialogConfiguration_getDisableLayerSelectionHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setDisableLayerSelectionHatchData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Each read here is another native call, so a loop that reads many properties makes one
		/// call per read.
		/// </summary>
		public bool ReadDesign {
			get {
				return DialogConfiguration_getReadDesignHatchData(_sharedPtr);
			}
			set {
				DialogConfiguration_setReadDesignHatchData(_sharedPtr, value);
			}
		}

	} //HatchData
}
