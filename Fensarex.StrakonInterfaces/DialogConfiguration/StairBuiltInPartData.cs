/*
 * Wraps a native stair built-in-part record from dkse-x64.dll. It covers transport and lifting
 * anchor settings, two nested BuiltInPartEntryData entries and a nested GeneralCubeModel of
 * additional elements. Scalar properties call native getters and setters directly. Nested
 * properties turn handles into wrappers: each get builds a new wrapper around the pointer the DLL
 * returns, or yields null for zero, and each set passes the value's SharedPtr or zero for null.
 * Construction, cloning, non-owned copies and destruction follow the same handle rules as
 * GeneralCubeModel, and the finalizer destroys the held handle.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using System.Reflection;
using System.Linq.Expressions;
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class StairBuiltInPartData : IEquatable<StairBuiltInPartData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle shared by every property call. It must be non-zero before any getter or
		/// setter runs.
		/// </summary>
		protected IntPtr _sharedPtr;
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeStairBuiltInPartData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairBuiltInPartData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getTransportAnchorsWantedStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTransportAnchorsWantedStairBuiltInPartData(IntPtr ptr, bool TransportAnchorsWanted);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getTransportAnchorAmountStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTransportAnchorAmountStairBuiltInPartData(IntPtr ptr, int TransportAnchorAmount);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_getTransportAnchorsStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTransportAnchorsStairBuiltInPartData(IntPtr ptr, IntPtr TransportAnchors);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getTransportAnchorCornerEdgeDistanceStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTransportAnchorCornerEdgeDistanceStairBuiltInPartData(IntPtr ptr, double TransportAnchorCornerEdgeDistance);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getLiftingAnchorsWantedStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLiftingAnchorsWantedStairBuiltInPartData(IntPtr ptr, bool LiftingAnchorsWanted);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_getLiftingAnchorsStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLiftingAnchorsStairBuiltInPartData(IntPtr ptr, IntPtr LiftingAnchors);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getLiftingAnchorSideStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLiftingAnchorSideStairBuiltInPartData(IntPtr ptr, int LiftingAnchorSide);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_getAdditionalElementsStairBuiltInPartData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAdditionalElementsStairBuiltInPartData(IntPtr ptr, IntPtr AdditionalElements);

		/// <summary>
		/// Invoked through reflection by the parameterless constructor after the native object is
		/// created. Each nested property gets a newly constructed wrapper, which itself runs its
		/// own default method first. TransportAnchorAmount is not assigned here, so it keeps
		/// whatever value the native constructor gives it.
		/// </summary>
		public void DefaultStairBuiltInPartData()
		{
			TransportAnchorsWanted = false;
			TransportAnchors = new BuiltInPartEntryData();
			TransportAnchorCornerEdgeDistance = 0.2;
			LiftingAnchorsWanted = false;
			LiftingAnchors = new BuiltInPartEntryData();
			LiftingAnchorSide = 3;
			AdditionalElements = new GeneralCubeModel();
		}
		/// <summary>
		/// Reads every property from both native objects and compares the values. Nested members
		/// are compared null-aware: if both are null they match and the comparison moves on, if
		/// only one is null the result is false, and if both are set it delegates to their Equals.
		/// For example, a null TransportAnchors against a non-null one returns false before any
		/// later field is read.
		/// </summary>
		public bool Equals(StairBuiltInPartData other)
		{
			if(!TransportAnchorsWanted.Equals(other.TransportAnchorsWanted)) return false;
			if(!TransportAnchorAmount.Equals(other.TransportAnchorAmount)) return false;
			if((TransportAnchors == null) != (other.TransportAnchors == null)) { return false; }
			if((TransportAnchors != null) && (other.TransportAnchors != null)) { if(!TransportAnchors.Equals(other.TransportAnchors)) return false; }
			// Doubles are compared with Equals, so 0.2 only matches an identical stored value.
			if(!TransportAnchorCornerEdgeDistance.Equals(other.TransportAnchorCornerEdgeDistance)) return false;
			if(!LiftingAnchorsWanted.Equals(other.LiftingAnchorsWanted)) return false;
			if((LiftingAnchors == null) != (other.LiftingAnchors == null)) { return false; }
			if((LiftingAnchors != null) && (other.LiftingAnchors != null)) { if(!LiftingAnchors.Equals(other.LiftingAnchors)) return false; }
			if(!LiftingAnchorSide.Equals(other.LiftingAnchorSide)) return false;
			if((AdditionalElements == null) != (other.AdditionalElements == null)) { return false; }
			if((AdditionalElements != null) && (other.AdditionalElements != null)) { if(!AdditionalElements.Equals(other.AdditionalElements)) return false; }
			return true;
		}
		/// <summary>
		/// Returns null for a zero handle. Otherwise the clone handle returned by the DLL is owned
		/// by the new wrapper.
		/// </summary>
		public StairBuiltInPartData MakeClone(){
			if(_sharedPtr == IntPtr.Zero) { return null; }
			return new StairBuiltInPartData( DialogConfiguration_makeCloneStairBuiltInPartData(_sharedPtr) ); }
		/// <summary>
		/// Hides Object.MemberwiseClone, because a field copy would leave two finalizers destroying
		/// the same handle.
		/// </summary>
		private object MemberwiseClone(){ throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
		public object Clone(){ return MakeClone(); }
		public static IntPtr CreateNonOwnedEmptySharedPtr(){ return DialogConfiguration_makeEmptySharedPtrStairBuiltInPartData(); }
		/// <summary>
		/// The native object must exist before the default method runs, because its setters write
		/// through _sharedPtr.
		/// </summary>
		public StairBuiltInPartData() { 
			_sharedPtr = DialogConfiguration_makeStairBuiltInPartData();
			MethodInfo PostC = GetType().GetMethod("DefaultStairBuiltInPartData");
			if(PostC != null) { PostC.Invoke(this, null); }
		}
		/// <summary>
		/// Adopts the pointer without running defaults. It is released in this instance's
		/// finalizer.
		/// </summary>
		public StairBuiltInPartData(IntPtr psharedptr)  { 
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The resulting pointer is held by no wrapper, so no finalizer here destroys it. It
		/// returns IntPtr.Zero when this instance holds no handle.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr(){ 
			if(_sharedPtr != IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairBuiltInPartData(_sharedPtr);
			} else { return IntPtr.Zero; }
		}
		/// <summary>
		/// A zero pointer counts as empty and is never passed to the DLL. A non-zero one is empty
		/// only if the native check says so.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr){ 
			return ( (psharedptr != IntPtr.Zero) && DialogConfiguration_isEmptySharedPtrStairBuiltInPartData(psharedptr) ) || (psharedptr == IntPtr.Zero);
		}
		/// <summary>
		/// Ignores IntPtr.Zero, so releasing a pointer that was never created is a no-op.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr){ 
			if(psharedptr != IntPtr.Zero) { DialogConfiguration_destroyStairBuiltInPartData(psharedptr); }
		}
		/// <summary>
		/// Zeroes the field after destruction so the handle is never destroyed twice by this
		/// instance.
		/// </summary>
		~StairBuiltInPartData() { 
			lock (this) {
					if(_sharedPtr != IntPtr.Zero) { 
						DialogConfiguration_destroyStairBuiltInPartData(_sharedPtr);
						_sharedPtr = IntPtr.Zero;
					}
				}
			}
		public IntPtr SharedPtr{
			get{ return _sharedPtr;} }
		public bool TransportAnchorsWanted{
			get { return DialogConfiguration_getTransportAnchorsWantedStairBuiltInPartData(_sharedPtr);}
			set { DialogConfiguration_setTransportAnchorsWantedStairBuiltInPartData(_sharedPtr, value); } }
		public int TransportAnchorAmount{
			get { return DialogConfiguration_getTransportAnchorAmountStairBuiltInPartData(_sharedPtr);}
			set { DialogConfiguration_setTransportAnchorAmountStairBuiltInPartData(_sharedPtr, value); } }
		/// <summary>
		/// Every read allocates a new wrapper around the returned pointer, and each wrapper's
		/// finalizer destroys the handle it holds. Reading twice gives two distinct objects.
		/// </summary>
		public BuiltInPartEntryData TransportAnchors{
			get { 
				IntPtr tempretVal = DialogConfiguration_getTransportAnchorsStairBuiltInPartData(_sharedPtr);
				if(tempretVal == IntPtr.Zero) { return null; }
				return new BuiltInPartEntryData(tempretVal); }
			// Null is sent to the DLL as IntPtr.Zero. Otherwise only the value's handle is passed
			// and the managed wrapper is not kept.
			set { if(value == null) {
				DialogConfiguration_setTransportAnchorsStairBuiltInPartData(_sharedPtr, IntPtr.Zero);
				} else {
				DialogConfiguration_setTransportAnchorsStairBuiltInPartData(_sharedPtr, value.SharedPtr); } } }
		public double TransportAnchorCornerEdgeDistance{
			get { return DialogConfiguration_getTransportAnchorCornerEdgeDistanceStairBuiltInPartData(_sharedPtr);}
			set { DialogConfiguration_setTransportAnchorCornerEdgeDistanceStairBuiltInPartData(_sharedPtr, value); } }
		public bool LiftingAnchorsWanted{
			get { return DialogConfiguration_getLiftingAnchorsWantedStairBuiltInPartData(_sharedPtr);}
			set { DialogConfiguration_setLiftingAnchorsWantedStairBuiltInPartData(_sharedPtr, value); } }
		/// <summary>
		/// Same pattern as TransportAnchors: a zero pointer becomes null, and anything else becomes
		/// a fresh wrapper on each access.
		/// </summary>
		public BuiltInPartEntryData LiftingAnchors{
			get { 
				IntPtr tempretVal = DialogConfiguration_getLiftingAnchorsStairBuiltInPartData(_sharedPtr);
				if(tempretVal == IntPtr.Zero) { return null; }
				return new BuiltInPartEntryData(tempretVal); }
			set { if(value == null) {
				DialogConfiguration_setLiftingAnchorsStairBuiltInPartData(_sharedPtr, IntPtr.Zero);
				} else {
				DialogConfiguration_setLiftingAnchorsStairBuiltInPartData(_sharedPtr, value.SharedPtr); } } }
		/// <summary>
		/// The integer is passed through unchanged; the constructor's default stores 3.
		/// </summary>
		public int LiftingAnchorSide{
			get { return DialogConfiguration_getLiftingAnchorSideStairBuiltInPartData(_sharedPtr);}
			set { DialogConfiguration_setLiftingAnchorSideStairBuiltInPartData(_sharedPtr, value); } }
		/// <summary>
		/// A zero pointer from the DLL yields null. On set, null becomes IntPtr.Zero and any other
		/// value contributes only its SharedPtr.
		/// </summary>
		public GeneralCubeModel AdditionalElements{
			get { 
				IntPtr tempretVal = DialogConfiguration_getAdditionalElementsStairBuiltInPartData(_sharedPtr);
				if(tempretVal == IntPtr.Zero) { return null; }
				return new GeneralCubeModel(tempretVal); }
			set { if(value == null) {
				DialogConfiguration_setAdditionalElementsStairBuiltInPartData(_sharedPtr, IntPtr.Zero);
				} else {
				DialogConfiguration_setAdditionalElementsStairBuiltInPartData(_sharedPtr, value.SharedPtr); } } }
	}
}
