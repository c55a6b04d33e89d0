/*
 * Wraps a native stair form-data object behind an IntPtr handle and exposes each field as a
 * property. Every getter and setter calls straight into the native library, so the managed object
 * stores no field values of its own. The parameterless constructor creates a native instance and
 * then runs DefaultStairWMStdFormData through reflection to seed the defaults. The IntPtr
 * constructor instead adopts a handle made elsewhere, as MakeClone and the ManualWinding getter
 * do. Strings cross the boundary in ArrayFromC buffers, the nested winding data crosses as its own
 * handle, and the finalizer destroys whatever handle the instance holds.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;

    namespace Fensarex.StrakonInterfaces.DialogConfiguration {
        [ Serializable()]
        public class StairWMStdFormData: IEquatable<StairWMStdFormData>, IHasSharedPtr, ICloneable
{
		/// <summary>
		/// Handle to the native counterpart that every property reads and writes through and that
		/// the finalizer releases. IntPtr.Zero means there is no native object, which
		/// CreateNonOwnedSharedPtr and MakeClone check before using it.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		/* function extern definitions */
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeStairWMStdFormData();
		/// <summary>
		/// Called by CreateNonOwnedSharedPtr, which hands the returned handle to the caller without
		/// wrapping it, so this instance's finalizer never destroys it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeCopyStairWMStdFormData(IntPtr ptr);
		/// <summary>
		/// Called by MakeClone, which wraps the returned handle in a new instance whose finalizer
		/// then destroys it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeCloneStairWMStdFormData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairWMStdFormData();
		/// <summary>
		/// Reached through IsEmptySharedPtr only after that method has ruled out IntPtr.Zero.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool DialogConfiguration_isEmptySharedPtrStairWMStdFormData(
			IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_destroyStairWMStdFormData(IntPtr ptr);
		
		/* function object extern definitions */
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_getNameStairWMStdFormData( ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setNameStairWMStdFormData(
			IntPtr ptr, 
			ArrayFromC Name);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern int DialogConfiguration_getStraightStepsFromFootStairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setStraightStepsFromFootStairWMStdFormData(
			IntPtr ptr, 
			int StraightStepsFromFoot);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_getTurnDirectionStairWMStdFormData( ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setTurnDirectionStairWMStdFormData(
			IntPtr ptr, 
			ArrayFromC TurnDirection);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double DialogConfiguration_getAngleStairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setAngleStairWMStdFormData(
			IntPtr ptr, 
			double Angle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double DialogConfiguration_getInsideLengthLeg1StairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setInsideLengthLeg1StairWMStdFormData(
			IntPtr ptr, 
			double InsideLengthLeg1);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double DialogConfiguration_getInsideLengthLeg2StairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setInsideLengthLeg2StairWMStdFormData(
			IntPtr ptr, 
			double InsideLengthLeg2);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double DialogConfiguration_getRadiusGoingLineStairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setRadiusGoingLineStairWMStdFormData(
			IntPtr ptr, 
			double RadiusGoingLine);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double DialogConfiguration_getMaxStairWidthLeg1StairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setMaxStairWidthLeg1StairWMStdFormData(
			IntPtr ptr, 
			double MaxStairWidthLeg1);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double DialogConfiguration_getMaxStairWidthLeg2StairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setMaxStairWidthLeg2StairWMStdFormData(
			IntPtr ptr, 
			double MaxStairWidthLeg2);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_getLineOfDefinitionStairWMStdFormData( ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setLineOfDefinitionStairWMStdFormData(
			IntPtr ptr, 
			ArrayFromC LineOfDefinition);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern int DialogConfiguration_getWinderStepsStairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setWinderStepsStairWMStdFormData(
			IntPtr ptr, 
			int WinderSteps);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_getManualWindingStairWMStdFormData( IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setManualWindingStairWMStdFormData(
			IntPtr ptr, 
			IntPtr ManualWinding);
		
		/// <summary>
		/// Must be public because the constructor looks it up with Type.GetMethod, which by default
		/// finds only public instance methods. It runs after the native object exists, because each
		/// assignment goes through a setter that writes via _sharedPtr. The last line creates a
		/// fresh StairWindingMethodManualData and passes its handle to the native setter.
		/// </summary>
		public void DefaultStairWMStdFormData()
		{
				TurnDirection = "left" ;//NONATIVE
				Name = "" ;//NONATIVE
				StraightStepsFromFoot = 1 ;//NONATIVE
				Angle = 90 ;//NONATIVE
				LineOfDefinition = "leftSideRightSide" ;//NONATIVE
				InsideLengthLeg1 = 0.2 ;//NONATIVE
				InsideLengthLeg2 = 0.2 ;//NONATIVE
				RadiusGoingLine = 0.4 ;//NONATIVE
				MaxStairWidthLeg1 = 1.2 ;//NONATIVE
				MaxStairWidthLeg2 = 1.2 ;//NONATIVE
				WinderSteps = 0 ;//NONATIVE
				ManualWinding = new StairWindingMethodManualData();

		}
		
		
		


		/// <summary>
		/// Compares the properties in a fixed order and stops at the first difference, and each
		/// read is a separate native call. Strings are compared ordinally by string.Equals. Doubles
		/// use double.Equals, so a NaN on both sides counts as equal while 0.1+0.2 and 0.3 do not.
		/// </summary>
		public bool Equals(StairWMStdFormData other)
		{
			if( !Name .Equals(other.Name)) { return false; } //atomic
			if( !StraightStepsFromFoot .Equals(other.StraightStepsFromFoot)) { return false; } //atomic
			if( !TurnDirection .Equals(other.TurnDirection)) { return false; } //atomic
			if( !Angle .Equals(other.Angle)) { return false; } //atomic
			if( !InsideLengthLeg1 .Equals(other.InsideLengthLeg1)) { return false; } //atomic
			if( !InsideLengthLeg2 .Equals(other.InsideLengthLeg2)) { return false; } //atomic
			if( !RadiusGoingLine .Equals(other.RadiusGoingLine)) { return false; } //atomic
			if( !MaxStairWidthLeg1 .Equals(other.MaxStairWidthLeg1)) { return false; } //atomic
			if( !MaxStairWidthLeg2 .Equals(other.MaxStairWidthLeg2)) { return false; } //atomic
			if( !LineOfDefinition .Equals(other.LineOfDefinition)) { return false; } //atomic
			if( !WinderSteps .Equals(other.WinderSteps)) { return false; } //atomic
			// One side null and the other not means unequal: with this.ManualWinding null and
			// other.ManualWinding set, true != false returns false. The next line calls the nested
			// Equals only when both sides are non-null.
			if( (ManualWinding == null) != (other.ManualWinding == null) ) { return false; }
			if( ( ManualWinding != null && other.ManualWinding != null) && !ManualWinding .Equals(other.ManualWinding)) { return false; } //structobj
			return true;
		}

		//ctor
		public StairWMStdFormData()
		{
			// The native object has to exist before the defaults run, since every setter writes
			// through this handle.
			_sharedPtr = DialogConfiguration_makeStairWMStdFormData();
			
			/* Init default values using reflection */

			var type = GetType();
			// GetType returns the runtime type, so the lookup also works for derived types that
			// inherit this method; if nothing is found, the defaults are skipped and the native
			// object keeps its own initial values.
			var defaultingFunction = type.GetMethod("DefaultStairWMStdFormData");
			if( defaultingFunction != null) {
				defaultingFunction.Invoke( this,  null);
			}
		}


		/// <summary>
		/// Adopts the given handle without running the defaults, and the finalizer later destroys
		/// it. Passing IntPtr.Zero yields an instance whose finalizer does nothing.
		/// </summary>
		public StairWMStdFormData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a new handle that this instance does not own, and IntPtr.Zero in gives
		/// IntPtr.Zero out. The caller is responsible for releasing it, for example with
		/// DestroySharedPtr.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if( _sharedPtr!=IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairWMStdFormData(_sharedPtr);
			} else {
			    return IntPtr.Zero;
			}
		}

		/// <summary>
		/// Returns null when there is no native object; otherwise it returns a new instance that
		/// owns the cloned handle.
		/// </summary>
		public StairWMStdFormData MakeClone()
		{
			if( _sharedPtr==IntPtr.Zero) { return null; }

			return new StairWMStdFormData(DialogConfiguration_makeCloneStairWMStdFormData(_sharedPtr));
		}


		/// <summary>
		/// A field-by-field copy would leave two wrappers holding the same _sharedPtr, and both
		/// finalizers would pass it to the native destroy call.
		/// </summary>
		object MemberwiseClone()
		{
			// Shall not be used. The object needs to be cloned s.t. the pointer to the native counterpart is correctly created.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		/// <summary>
		/// ICloneable entry point that inherits MakeClone's behaviour, including returning null
		/// when the handle is zero.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// The returned handle belongs to no wrapper, so whoever receives it must release it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairWMStdFormData();
		}

		/// <summary>
		/// Clearing the handle inside the lock means the destroy call runs at most once for this
		/// instance.
		/// </summary>
		~StairWMStdFormData()
		{
			lock(this) {
				if (_sharedPtr != IntPtr.Zero) {
					DialogConfiguration_destroyStairWMStdFormData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// IntPtr.Zero counts as empty without calling into native code; any other handle is
		/// checked by the native library.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairWMStdFormData(psharedptr) == true);
		}

		/// <summary>
		/// Meant for handles that no wrapper owns, such as those from CreateNonOwnedSharedPtr or
		/// CreateNonOwnedEmptySharedPtr; passing a handle a live wrapper still holds would lead its
		/// finalizer to destroy it a second time. IntPtr.Zero is ignored.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if( psharedptr!=IntPtr.Zero) {
				DialogConfiguration_destroyStairWMStdFormData(psharedptr);
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public string Name
		{
			get
			{
				// The buffer starts with size 0, and the native call fills it before it is
				// converted to a string.
				ArrayFromC arr = new ArrayFromC(0);
				DialogConfiguration_getNameStairWMStdFormData(ref arr, _sharedPtr);
				return arr.DataAsString(()=>Name);
			}
			set
			{
				ArrayFromC arr = new ArrayFromC(0);
				// The string is copied into a native buffer, which is disposed once the native
				// setter has returned.
				arr.ReadFrom(value);
				DialogConfiguration_setNameStairWMStdFormData(_sharedPtr, arr);
				arr.Dispose();
			}
		}

		public int StraightStepsFromFoot
		{
			get
			{
				return DialogConfiguration_getStraightStepsFromFootStairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setStraightStepsFromFootStairWMStdFormData(_sharedPtr, value);
			}
		}

		public string TurnDirection
		{
			get
			{
				ArrayFromC arr = new ArrayFromC(0);
				DialogConfiguration_getTurnDirectionStairWMStdFormData(ref arr, _sharedPtr);
				return arr.DataAsString(()=>TurnDirection);
			}
			set
			{
				ArrayFromC arr = new ArrayFromC(0);
				arr.ReadFrom(value);
				DialogConfiguration_setTurnDirectionStairWMStdFormData(_sharedPtr, arr);
				arr.Dispose();
			}
		}

		public double Angle
		{
			get
			{
				return DialogConfiguration_getAngleStairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setAngleStairWMStdFormData(_sharedPtr, value);
			}
		}

		public double InsideLengthLeg1
		{
			get
			{
				return DialogConfiguration_getInsideLengthLeg1StairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setInsideLengthLeg1StairWMStdFormData(_sharedPtr, value);
			}
		}

		public double InsideLengthLeg2
		{
			get
			{
				return DialogConfiguration_getInsideLengthLeg2StairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setInsideLengthLeg2StairWMStdFormData(_sharedPtr, value);
			}
		}

		public double RadiusGoingLine
		{
			get
			{
				return DialogConfiguration_getRadiusGoingLineStairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setRadiusGoingLineStairWMStdFormData(_sharedPtr, value);
			}
		}

		public double MaxStairWidthLeg1
		{
			get
			{
				return DialogConfiguration_getMaxStairWidthLeg1StairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setMaxStairWidthLeg1StairWMStdFormData(_sharedPtr, value);
			}
		}

		public double MaxStairWidthLeg2
		{
			get
			{
				return DialogConfiguration_getMaxStairWidthLeg2StairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setMaxStairWidthLeg2StairWMStdFormData(_sharedPtr, value);
			}
		}

		public string LineOfDefinition
		{
			get
			{
				ArrayFromC arr = new ArrayFromC(0);
				DialogConfiguration_getLineOfDefinitionStairWMStdFormData(ref arr, _sharedPtr);
				return arr.DataAsString(()=>LineOfDefinition);
			}
			set
			{
				ArrayFromC arr = new ArrayFromC(0);
				arr.ReadFrom(value);
				DialogConfiguration_setLineOfDefinitionStairWMStdFormData(_sharedPtr, arr);
				arr.Dispose();
			}
		}

		public int WinderSteps
		{
			get
			{
				return DialogConfiguration_getWinderStepsStairWMStdFormData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setWinderStepsStairWMStdFormData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Each read wraps the returned handle in a new StairWindingMethodManualData that owns it
		/// and destroys it in its finalizer, so two reads give two distinct wrappers. The setter
		/// passes value.SharedPtr, and value keeps its handle, which its own finalizer still
		/// destroys; null sends IntPtr.Zero.
		/// </summary>
		public StairWindingMethodManualData ManualWinding
		{
			get
			{
				var structPtr = DialogConfiguration_getManualWindingStairWMStdFormData(_sharedPtr);
				if( structPtr == IntPtr.Zero) { return null; }
				return new StairWindingMethodManualData(structPtr);
			}
			set
			{
				if( value == null) {
				    DialogConfiguration_setManualWindingStairWMStdFormData(_sharedPtr, IntPtr.Zero);
				    return;
				}
				DialogConfiguration_setManualWindingStairWMStdFormData(_sharedPtr, value.SharedPtr);
			}
		}
	}
}
