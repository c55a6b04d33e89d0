/*
 * Mirrors a record held in the native dkse-x64.dll library: the class keeps only a pointer handle,
 * and every property reads or writes the native object through a P/Invoke getter/setter pair, so
 * no field value is cached on the managed side. The parameterless constructor asks the library for
 * a new object, the IntPtr constructor adopts an existing handle, and the finalizer destroys
 * whichever handle is held. MakeClone and CreateNonOwnedSharedPtr both obtain further handles from
 * the library; the first is wrapped and owned by a new instance, the second is returned raw for
 * the caller to release with DestroySharedPtr. Equality is decided field by field on the values
 * the native side returns.
 */
namespace Fensarex.StrakonInterfaces.MeshAdmin
{
	using System;
	
	using System.Runtime.InteropServices;
	
	using Fensarex.StrakonInterfaces.Core;
	
	
	/// <summary>
	/// The only instance field is _sharedPtr, so all eighteen values compared in Equals live in
	/// native memory and are reached through that handle.
	/// </summary>
	[Serializable]
	public class GenericSpecification :
		IEquatable<GenericSpecification>,
		IHasSharedPtr,
		ICloneable 
	{
		/// <summary>
		/// Compares all eighteen properties in declaration order and returns false at the first
		/// mismatch; each comparison reads both values through the native getters, so a full match
		/// costs thirty-six native calls. Strings use ordinal string.Equals and doubles use
		/// double.Equals, under which NaN equals NaN and 0.0 equals -0.0, so two records with NaN
		/// in the same field still compare equal.
		/// </summary>
		public bool Equals(GenericSpecification other)
		{
			if( !(DescriptionText.Equals(other.DescriptionText)) )
				return false;
			if( !(Set.Equals(other.Set)) )
				return false;
			if( !(Date.Equals(other.Date)) )
				return false;
			if( !(MainDimension.Equals(other.MainDimension)) )
				return false;
			if( !(MainDiameter.Equals(other.MainDiameter)) )
				return false;
			if( !(AuxDimension.Equals(other.AuxDimension)) )
				return false;
			if( !(AuxDiameter.Equals(other.AuxDiameter)) )
				return false;
			if( !(Weight.Equals(other.Weight)) )
				return false;
			if( !(WeightM.Equals(other.WeightM)) )
				return false;
			if( !(MainReinforceValue.Equals(other.MainReinforceValue)) )
				return false;
			if( !(AuxReinforceValue.Equals(other.AuxReinforceValue)) )
				return false;
			if( !(MainLapLengthBearing.Equals(other.MainLapLengthBearing)) )
				return false;
			if( !(MainLapLengthSpace.Equals(other.MainLapLengthSpace)) )
				return false;
			if( !(AuxLapLength.Equals(other.AuxLapLength)) )
				return false;
			if( !(Calculation.Equals(other.Calculation)) )
				return false;
			if( !(CostPerKilogramm.Equals(other.CostPerKilogramm)) )
				return false;
			if( !(LayingCostPerKilogramm.Equals(other.LayingCostPerKilogramm)) )
				return false;
			if( !(BendingCost.Equals(other.BendingCost)) )
				return false;
			return true;
		}
		
		/// <summary>
		/// Returns null when this wrapper holds no handle; otherwise the library produces a clone
		/// and the new wrapper adopts that handle, so its finalizer destroys it independently of
		/// this instance.
		/// </summary>
		public GenericSpecification MakeClone(){
			if(_sharedPtr == System.IntPtr.Zero)
				return null;
			return new GenericSpecification(MeshAdmin_makeCloneGenericSpecification(_sharedPtr));
		}
		
		/// <summary>
		/// Hides object.MemberwiseClone inside this class: a field copy would leave two wrappers
		/// holding one handle, each destroying it in its own finalizer, so any call here throws and
		/// MakeClone is the route to a second instance.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		/// <summary>
		/// ICloneable entry point; returns whatever MakeClone returns, including null for a wrapper
		/// whose handle is zero.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}
		
		/// <summary>
		/// Handle to the native object; zero means none is held. Every property passes it straight
		/// to the library, and the finalizer is the only place that releases it and resets it to
		/// zero.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		
		/// <summary>
		/// Native lifecycle calls used by the constructors, MakeClone, the shared-pointer helpers
		/// and the finalizer below.
		/// </summary>
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeGenericSpecification")]
		private static extern System.IntPtr MeshAdmin_makeGenericSpecification();
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeCopyGenericSpecification")]
		private static extern System.IntPtr MeshAdmin_makeCopyGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeCloneGenericSpecification")]
		private static extern System.IntPtr MeshAdmin_makeCloneGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeEmptySharedPtrGenericSpecification")]
		private static extern System.IntPtr MeshAdmin_makeEmptySharedPtrGenericSpecification();
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_isEmptySharedPtrGenericSpecification")]
		private static extern bool MeshAdmin_isEmptySharedPtrGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_destroyGenericSpecification")]
		private static extern void MeshAdmin_destroyGenericSpecification(System.IntPtr ptr);
		
		/// <summary>
		/// Returns a raw handle from the library's empty-handle factory without wrapping it, so no
		/// finalizer tracks it; IsEmptySharedPtr can test it and DestroySharedPtr releases it.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return MeshAdmin_makeEmptySharedPtrGenericSpecification();
		}
		
		/// <summary>
		/// Creates a fresh native object, then looks up a public method named
		/// DefaultGenericSpecification on the runtime type and, only if one exists, invokes it with
		/// no arguments; it runs after _sharedPtr is assigned, so that method can already use the
		/// properties. GetMethod by name alone throws AmbiguousMatchException if that name is
		/// overloaded.
		/// </summary>
		public GenericSpecification()
		{
			_sharedPtr = MeshAdmin_makeGenericSpecification();
			
			var defaultMethod = this.GetType().GetMethod("DefaultGenericSpecification");
			if(defaultMethod != null)
				defaultMethod.Invoke(this, null);
			
		}
		
		/// <summary>
		/// Adopts the given handle without copying it; since the finalizer destroys any nonzero
		/// handle, ownership passes to this instance and the same pointer should not be released
		/// elsewhere.
		/// </summary>
		public GenericSpecification(System.IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// Asks the library for a further handle to this object and returns it unwrapped; nothing
		/// here tracks it, so the caller releases it with DestroySharedPtr. With no handle held it
		/// returns IntPtr.Zero (new IntPtr() is zero) without calling native code.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != System.IntPtr.Zero)
				return MeshAdmin_makeCopyGenericSpecification(_sharedPtr);
			else
				return new System.IntPtr();
		}
		
		/// <summary>
		/// Zero counts as empty without a native call; any other pointer is checked by the library.
		/// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr){
			if(psharedptr == System.IntPtr.Zero )
				return true;
			return MeshAdmin_isEmptySharedPtrGenericSpecification(psharedptr);
		}
		
		/// <summary>
		/// Releases a raw handle such as one from CreateNonOwnedSharedPtr or
		/// CreateNonOwnedEmptySharedPtr; zero is ignored, so the zero returned for an empty wrapper
		/// can be passed here as a no-op.
		/// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if(psharedptr != System.IntPtr.Zero)
				MeshAdmin_destroyGenericSpecification(psharedptr);
		}
		
		/// <summary>
		/// Destroys the held handle once and zeroes the field, so a later pass finds nothing to
		/// release; handles given out by CreateNonOwnedSharedPtr are separate and are not released
		/// here.
		/// </summary>
		~GenericSpecification()
		{
			lock(this) {
				if(_sharedPtr != System.IntPtr.Zero)
				{
					MeshAdmin_destroyGenericSpecification(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		
		
		/**
		 * generic accessors
		 */
		
		
		public System.IntPtr SharedPtr { get { return _sharedPtr; } }
		
		
		/**
		 * properties
		 */
		
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getDescriptionTextGenericSpecification")]
		private static extern void MeshAdmin_getDescriptionTextGenericSpecification(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setDescriptionTextGenericSpecification")]
		private static extern void MeshAdmin_setDescriptionTextGenericSpecification(System.IntPtr ptr,ArrayFromC DescriptionText);
		
		/// <summary>
		/// Each read starts from an empty ArrayFromC that the native getter fills by reference,
		/// then converts it with DataAsString, passing a delegate that reads this same property
		/// again; each write converts the string into an ArrayFromC, passes it to the native setter
		/// and disposes it only after the call returns. Set and Date below follow the same pattern.
		/// </summary>
		public string DescriptionText {
			get {
				var retVal = new ArrayFromC(0);
				MeshAdmin_getDescriptionTextGenericSpecification( ref retVal, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.DescriptionText);
			}
			set {
				var cpp_DescriptionText = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref cpp_DescriptionText, value);
				MeshAdmin_setDescriptionTextGenericSpecification( _sharedPtr,cpp_DescriptionText);
				cpp_DescriptionText.Dispose();
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getSetGenericSpecification")]
		private static extern void MeshAdmin_getSetGenericSpecification(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setSetGenericSpecification")]
		private static extern void MeshAdmin_setSetGenericSpecification(System.IntPtr ptr,ArrayFromC Set);
		
		public string Set {
			get {
				var retVal = new ArrayFromC(0);
				MeshAdmin_getSetGenericSpecification( ref retVal, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.Set);
			}
			set {
				var cpp_Set = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref cpp_Set, value);
				MeshAdmin_setSetGenericSpecification( _sharedPtr,cpp_Set);
				cpp_Set.Dispose();
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getDateGenericSpecification")]
		private static extern void MeshAdmin_getDateGenericSpecification(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setDateGenericSpecification")]
		private static extern void MeshAdmin_setDateGenericSpecification(System.IntPtr ptr,ArrayFromC Date);
		
		public string Date {
			get {
				var retVal = new ArrayFromC(0);
				MeshAdmin_getDateGenericSpecification( ref retVal, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.Date);
			}
			set {
				var cpp_Date = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref cpp_Date, value);
				MeshAdmin_setDateGenericSpecification( _sharedPtr,cpp_Date);
				cpp_Date.Dispose();
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getMainDimensionGenericSpecification")]
		private static extern double MeshAdmin_getMainDimensionGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setMainDimensionGenericSpecification")]
		private static extern void MeshAdmin_setMainDimensionGenericSpecification(System.IntPtr ptr, double MainDimension);
		
		/// <summary>
		/// Numeric properties are plain pass-throughs: every get and set is one native call on the
		/// handle, and nothing is validated or cached here, so the library receives values such as
		/// NaN or negatives exactly as given.
		/// </summary>
		public double MainDimension {
			get {
				return MeshAdmin_getMainDimensionGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setMainDimensionGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getMainDiameterGenericSpecification")]
		private static extern double MeshAdmin_getMainDiameterGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setMainDiameterGenericSpecification")]
		private static extern void MeshAdmin_setMainDiameterGenericSpecification(System.IntPtr ptr, double MainDiameter);
		public double MainDiameter {
			get {
				return MeshAdmin_getMainDiameterGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setMainDiameterGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getAuxDimensionGenericSpecification")]
		private static extern double MeshAdmin_getAuxDimensionGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setAuxDimensionGenericSpecification")]
		private static extern void MeshAdmin_setAuxDimensionGenericSpecification(System.IntPtr ptr, double AuxDimension);
		public double AuxDimension {
			get {
				return MeshAdmin_getAuxDimensionGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setAuxDimensionGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getAuxDiameterGenericSpecification")]
		private static extern double MeshAdmin_getAuxDiameterGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setAuxDiameterGenericSpecification")]
		private static extern void MeshAdmin_setAuxDiameterGenericSpecification(System.IntPtr ptr, double AuxDiameter);
		public double AuxDiameter {
			get {
				return MeshAdmin_getAuxDiameterGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setAuxDiameterGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getWeightGenericSpecification")]
		private static extern double MeshAdmin_getWeightGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setWeightGenericSpecification")]
		private static extern void MeshAdmin_setWeightGenericSpecification(System.IntPtr ptr, double Weight);
		public double Weight {
			get {
				return MeshAdmin_getWeightGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setWeightGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getWeightMGenericSpecification")]
		private static extern double MeshAdmin_getWeightMGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setWeightMGenericSpecification")]
		private static extern void MeshAdmin_setWeightMGenericSpecification(System.IntPtr ptr, double WeightM);
		public double WeightM {
			get {
				return MeshAdmin_getWeightMGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setWeightMGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getMainReinforceValueGenericSpecification")]
		private static extern double MeshAdmin_getMainReinforceValueGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setMainReinforceValueGenericSpecification")]
		private static extern void MeshAdmin_setMainReinforceValueGenericSpecification(System.IntPtr ptr, double MainReinforceValue);
		public double MainReinforceValue {
			get {
				return MeshAdmin_getMainReinforceValueGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setMainReinforceValueGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getAuxReinforceValueGenericSpecification")]
		private static extern double MeshAdmin_getAuxReinforceValueGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setAuxReinforceValueGenericSpecification")]
		private static extern void MeshAdmin_setAuxReinforceValueGenericSpecification(System.IntPtr ptr, double AuxReinforceValue);
		public double AuxReinforceValue {
			get {
				return MeshAdmin_getAuxReinforceValueGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setAuxReinforceValueGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getMainLapLengthBearingGenericSpecification")]
		private static extern double MeshAdmin_getMainLapLengthBearingGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setMainLapLengthBearingGenericSpecification")]
		private static extern void MeshAdmin_setMainLapLengthBearingGenericSpecification(System.IntPtr ptr, double MainLapLengthBearing);
		public double MainLapLengthBearing {
			get {
				return MeshAdmin_getMainLapLengthBearingGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setMainLapLengthBearingGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getMainLapLengthSpaceGenericSpecification")]
		private static extern double MeshAdmin_getMainLapLengthSpaceGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setMainLapLengthSpaceGenericSpecification")]
		private static extern void MeshAdmin_setMainLapLengthSpaceGenericSpecification(System.IntPtr ptr, double MainLapLengthSpace);
		public double MainLapLengthSpace {
			get {
				return MeshAdmin_getMainLapLengthSpaceGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setMainLapLengthSpaceGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getAuxLapLengthGenericSpecification")]
		private static extern double MeshAdmin_getAuxLapLengthGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setAuxLapLengthGenericSpecification")]
		private static extern void MeshAdmin_setAuxLapLengthGenericSpecification(System.IntPtr ptr, double AuxLapLength);
		public double AuxLapLength {
			get {
				return MeshAdmin_getAuxLapLengthGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setAuxLapLengthGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getCalculationGenericSpecification")]
		private static extern bool MeshAdmin_getCalculationGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setCalculationGenericSpecification")]
		private static extern void MeshAdmin_setCalculationGenericSpecification(System.IntPtr ptr, bool Calculation);
		/// <summary>
		/// Uses the default P/Invoke bool marshaling, a four-byte Win32 BOOL, both for the returned
		/// value and for the setter argument.
		/// </summary>
		public bool Calculation {
			get {
				return MeshAdmin_getCalculationGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setCalculationGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getCostPerKilogrammGenericSpecification")]
		private static extern double MeshAdmin_getCostPerKilogrammGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setCostPerKilogrammGenericSpecification")]
		private static extern void MeshAdmin_setCostPerKilogrammGenericSpecification(System.IntPtr ptr, double CostPerKilogramm);
		/// <summary>
		/// CostPerKilogramm, LayingCostPerKilogramm and BendingCost follow the same pass-through
		/// pattern and are the last three fields Equals compares, so a mismatch in them is found
		/// only after every other field has been read.
		/// </summary>
		public double CostPerKilogramm {
			get {
				return MeshAdmin_getCostPerKilogrammGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setCostPerKilogrammGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getLayingCostPerKilogrammGenericSpecification")]
		private static extern double MeshAdmin_getLayingCostPerKilogrammGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setLayingCostPerKilogrammGenericSpecification")]
		private static extern void MeshAdmin_setLayingCostPerKilogrammGenericSpecification(System.IntPtr ptr, double LayingCostPerKilogramm);
		public double LayingCostPerKilogramm {
			get {
				return MeshAdmin_getLayingCostPerKilogrammGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setLayingCostPerKilogrammGenericSpecification(_sharedPtr, value);
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getBendingCostGenericSpecification")]
		private static extern double MeshAdmin_getBendingCostGenericSpecification(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setBendingCostGenericSpecification")]
		private static extern void MeshAdmin_setBendingCostGenericSpecification(System.IntPtr ptr, double BendingCost);
		public double BendingCost {
			get {
				return MeshAdmin_getBendingCostGenericSpecification(_sharedPtr);
			}
			set {
				MeshAdmin_setBendingCostGenericSpecification(_sharedPtr, value);
			}
		}
	}
}
