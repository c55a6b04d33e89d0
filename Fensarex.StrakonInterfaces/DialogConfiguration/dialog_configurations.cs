/*
 * Wraps native stair-configuration records held by dkse-x64.dll in managed classes that keep only
 * an opaque handle and forward every property read and write through P/Invoke, so no field values
 * are cached on the managed side. Both classes share one lifecycle. The parameterless constructor
 * asks the library for a new record and then runs an optional public Default<TypeName> method
 * found by reflection. The IntPtr constructor adopts a handle it is given, and the finalizer
 * passes the held handle to the library's destroy function. Copies are made natively through
 * MakeClone or CreateNonOwnedSharedPtr, and string fields cross the boundary as ArrayFromC buffers
 * converted by ArrayFromCSpecialization.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
	/// <summary>
	/// Managed view of a winder geometry record: two flags with optional StairPlacementData for the
	/// starting and exit tread, an int smoothing factor, three string selections and several double
	/// distances, radii and widths, each read from and written to the native record on every
	/// access.
	/// </summary>
	[System.Serializable]
	public class StairBaseWinderGeometryData : IEquatable<StairBaseWinderGeometryData>, IHasSharedPtr, System.ICloneable {
		/// <summary>
		/// Native handle owned by this wrapper; zero means no record. Every property passes it
		/// unchecked to the library, and only the finalizer releases and clears it.
		/// </summary>
		protected IntPtr _sharedPtr;

		/// <summary>
		/// Allocates a fresh native record; the parameterless constructor stores the returned
		/// handle as its own.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeStairBaseWinderGeometryData ();


		/// <summary>
		/// Used only by CreateNonOwnedSharedPtr, whose caller receives the returned handle raw,
		/// without a wrapper.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyStairBaseWinderGeometryData (IntPtr ptr);


		/// <summary>
		/// Used only by MakeClone, whose new wrapper adopts the returned handle and later destroys
		/// it in its finalizer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairBaseWinderGeometryData ();


		/// <summary>
		/// The bool return uses default P/Invoke marshaling, a 4-byte Win32 BOOL, so the native
		/// return value must have that size.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairBaseWinderGeometryData (IntPtr ptr);


		/// <summary>
		/// Releases a handle; reached from the finalizer for owned handles and from
		/// DestroySharedPtr for raw ones.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DialogConfiguration_getModifyStartingTreadStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setModifyStartingTreadStairBaseWinderGeometryData (IntPtr ptr, bool ModifyStartingTread);


		/// <summary>
		/// Returns the nested record's handle, or zero when none is set; the property getter maps
		/// zero to null.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_getModificationStartingTreadStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setModificationStartingTreadStairBaseWinderGeometryData (IntPtr ptr, System.IntPtr ModificationStartingTread);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DialogConfiguration_getModifyExitTreadStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setModifyExitTreadStairBaseWinderGeometryData (IntPtr ptr, bool ModifyExitTread);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_getModificationExitTreadStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setModificationExitTreadStairBaseWinderGeometryData (IntPtr ptr, System.IntPtr ModificationExitTread);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern int DialogConfiguration_getUndersideSmoothingFactorStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setUndersideSmoothingFactorStairBaseWinderGeometryData (IntPtr ptr, int UndersideSmoothingFactor);


		/// <summary>
		/// String getters return through a caller-supplied ArrayFromC passed by ref, placed before
		/// the record handle.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_getWalkingLineAccordingToDINStairBaseWinderGeometryData (ref ArrayFromC retVal, IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingLineAccordingToDINStairBaseWinderGeometryData (IntPtr ptr, ArrayFromC WalkingLineAccordingToDIN);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_getHandrailSideStairBaseWinderGeometryData (ref ArrayFromC retVal, IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setHandrailSideStairBaseWinderGeometryData (IntPtr ptr, ArrayFromC HandrailSide);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getHandrailDistanceInsideStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setHandrailDistanceInsideStairBaseWinderGeometryData (IntPtr ptr, double HandrailDistanceInside);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getHandrailDistanceOutsideStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setHandrailDistanceOutsideStairBaseWinderGeometryData (IntPtr ptr, double HandrailDistanceOutside);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getWalkingAreaInnerRadiusStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingAreaInnerRadiusStairBaseWinderGeometryData (IntPtr ptr, double WalkingAreaInnerRadius);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_getWalkingAreaOuterRadiusSelectionStairBaseWinderGeometryData (ref ArrayFromC retVal, IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingAreaOuterRadiusSelectionStairBaseWinderGeometryData (IntPtr ptr, ArrayFromC WalkingAreaOuterRadiusSelection);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getWalkingAreaOuterRadiusStairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingAreaOuterRadiusStairBaseWinderGeometryData (IntPtr ptr, double WalkingAreaOuterRadius);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getWalkingAreaWidth1StairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingAreaWidth1StairBaseWinderGeometryData (IntPtr ptr, double WalkingAreaWidth1);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getWalkingAreaWidth2StairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingAreaWidth2StairBaseWinderGeometryData (IntPtr ptr, double WalkingAreaWidth2);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getWalkingAreaWidth3StairBaseWinderGeometryData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setWalkingAreaWidth3StairBaseWinderGeometryData (IntPtr ptr, double WalkingAreaWidth3);


		/// <summary>
		/// Compares field by field, reading every property through the native library on both sides
		/// and stopping at the first difference. Doubles and ints use exact Equals, so 0.1 + 0.2
		/// does not match 0.3, while NaN does match NaN.
		/// </summary>
		public bool Equals(StairBaseWinderGeometryData other) {
			if (!this.ModifyStartingTread.Equals(other.ModifyStartingTread)) {
				return false;
			}
			// A nested record present on one side but absent on the other counts as unequal before
			// any content is compared.
			if ((this.ModificationStartingTread == null) != (other.ModificationStartingTread == null)) {
				return false;
			}
			// Both nested records present: content comparison is left to
			// StairPlacementData.Equals, since each getter call builds a fresh wrapper and
			// reference equality would never hold.
			if (this.ModificationStartingTread != null && other.ModificationStartingTread != null && !this.ModificationStartingTread.Equals(other.ModificationStartingTread)) {
				return false;
			}
			if (!this.ModifyExitTread.Equals(other.ModifyExitTread)) {
				return false;
			}
			if ((this.ModificationExitTread == null) != (other.ModificationExitTread == null)) {
				return false;
			}
			if (this.ModificationExitTread != null && other.ModificationExitTread != null && !this.ModificationExitTread.Equals(other.ModificationExitTread)) {
				return false;
			}
			if (!this.UndersideSmoothingFactor.Equals(other.UndersideSmoothingFactor)) {
				return false;
			}
			// String fields compare by value with ordinal string equality on the converted text.
			if (!this.WalkingLineAccordingToDIN.Equals(other.WalkingLineAccordingToDIN)) {
				return false;
			}
			if (!this.HandrailSide.Equals(other.HandrailSide)) {
				return false;
			}
			if (!this.HandrailDistanceInside.Equals(other.HandrailDistanceInside)) {
				return false;
			}
			if (!this.HandrailDistanceOutside.Equals(other.HandrailDistanceOutside)) {
				return false;
			}
			if (!this.WalkingAreaInnerRadius.Equals(other.WalkingAreaInnerRadius)) {
				return false;
			}
			if (!this.WalkingAreaOuterRadiusSelection.Equals(other.WalkingAreaOuterRadiusSelection)) {
				return false;
			}
			if (!this.WalkingAreaOuterRadius.Equals(other.WalkingAreaOuterRadius)) {
				return false;
			}
			if (!this.WalkingAreaWidth1.Equals(other.WalkingAreaWidth1)) {
				return false;
			}
			if (!this.WalkingAreaWidth2.Equals(other.WalkingAreaWidth2)) {
				return false;
			}
			if (!this.WalkingAreaWidth3.Equals(other.WalkingAreaWidth3)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Asks the library for a native clone and wraps it in a new instance that owns the result;
		/// a wrapper holding no handle yields null rather than a call with a zero handle.
		/// </summary>
		public StairBaseWinderGeometryData MakeClone() {
			if (_sharedPtr == IntPtr.Zero) {
				return null;
			}
			return new StairBaseWinderGeometryData(DialogConfiguration_makeCloneStairBaseWinderGeometryData(this._sharedPtr));
		}

		/// <summary>
		/// Inside this class this private member hides object.MemberwiseClone, so any internal
		/// attempt at a shallow copy throws instead of producing two wrappers that would both
		/// destroy the same handle.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// ICloneable entry point; returns MakeClone's result, which is null when no handle is
		/// held.
		/// </summary>
		public object Clone() {
			return this.MakeClone();
		}

		/// <summary>
		/// Returns a raw empty handle from the library; no wrapper owns it, so the caller must
		/// release it, for example through DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return DialogConfiguration_makeEmptySharedPtrStairBaseWinderGeometryData();
		}

		/// <summary>
		/// Creates and owns a new native record, then applies defaults if a matching method exists.
		/// </summary>
		public StairBaseWinderGeometryData() {
			_sharedPtr = DialogConfiguration_makeStairBaseWinderGeometryData();
			// GetType() returns the runtime type, so a derived class's public method with this
			// exact name is found too. It must be parameterless because Invoke passes no
			// arguments, and overloads of that name would make GetMethod throw
			// AmbiguousMatchException.
			var mdefault = this.GetType().GetMethod("DefaultStairBaseWinderGeometryData");
			if (mdefault != null) {
				mdefault.Invoke(this, null);
			}
		}

		/// <summary>
		/// Adopts the given handle without copying it: this wrapper's finalizer will destroy it, so
		/// the same handle must not be passed to another wrapper or to DestroySharedPtr as well.
		/// </summary>
		public StairBaseWinderGeometryData(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a new raw handle from the library's copy call, or zero when this wrapper holds
		/// none; nothing here tracks the result, so releasing it falls to the caller.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairBaseWinderGeometryData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// A zero handle counts as empty without a native call; any other handle is checked by the
		/// library.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			if (psharedptr == IntPtr.Zero) {
				return true;
			}
			return DialogConfiguration_isEmptySharedPtrStairBaseWinderGeometryData(psharedptr);
		}

		/// <summary>
		/// Releases a raw handle; zero is ignored, so passing the result of a failed
		/// CreateNonOwnedSharedPtr does nothing.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				DialogConfiguration_destroyStairBaseWinderGeometryData(psharedptr);
			}
		}

		/// <summary>
		/// Runs on the finalizer thread and destroys the owned record once.
		/// </summary>
		~StairBaseWinderGeometryData() {
			lock (this) {
				if (_sharedPtr != (IntPtr)0) {
					DialogConfiguration_destroyStairBaseWinderGeometryData(_sharedPtr);
					// Clearing the handle after destroy prevents a second release if the finalizer
					// body is ever reached again.
					_sharedPtr = (IntPtr)0;
				}
			}
		}

		/// <summary>
		/// Exposes the owned handle without transferring ownership; setters of other wrappers pass
		/// it to the library as a reference to this record.
		/// </summary>
		public IntPtr SharedPtr {
			get {
				return _sharedPtr;
			}
		}

		/// <summary>
		/// Each access is a native call, so the value always reflects the record's current state.
		/// </summary>
		public bool ModifyStartingTread {
			get {
				return DialogConfiguration_getModifyStartingTreadStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setModifyStartingTreadStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Each read builds a new StairPlacementData around the returned handle, so two reads give
		/// distinct objects over the same native value; zero maps to null.
		/// </summary>
		public StairPlacementData ModificationStartingTread {
			get {
				IntPtr ptr = DialogConfiguration_getModificationStartingTreadStairBaseWinderGeometryData(_sharedPtr);
				if (ptr == IntPtr.Zero) {
					return null;
				}
				return new StairPlacementData(ptr);
			}
			set {
				// Null clears the nested record by passing a zero handle to the library.
				if (value == null) {
					DialogConfiguration_setModificationStartingTreadStairBaseWinderGeometryData(_sharedPtr, IntPtr.Zero);
				}
				else {
					// Passes the other wrapper's handle; that wrapper keeps its own handle and
					// finalizer.
					DialogConfiguration_setModificationStartingTreadStairBaseWinderGeometryData(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public bool ModifyExitTread {
			get {
				return DialogConfiguration_getModifyExitTreadStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setModifyExitTreadStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		public StairPlacementData ModificationExitTread {
			get {
				IntPtr ptr = DialogConfiguration_getModificationExitTreadStairBaseWinderGeometryData(_sharedPtr);
				if (ptr == IntPtr.Zero) {
					return null;
				}
				return new StairPlacementData(ptr);
			}
			set {
				if (value == null) {
					DialogConfiguration_setModificationExitTreadStairBaseWinderGeometryData(_sharedPtr, IntPtr.Zero);
				}
				else {
					DialogConfiguration_setModificationExitTreadStairBaseWinderGeometryData(_sharedPtr, value.SharedPtr);
				}
			}
		}

		/// <summary>
		/// Forwarded to the native record without range checks on the managed side.
		/// </summary>
		public int UndersideSmoothingFactor {
			get {
				return DialogConfiguration_getUndersideSmoothingFactorStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setUndersideSmoothingFactorStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Read through an empty ArrayFromC that the library fills, then converted to a managed
		/// string.
		/// </summary>
		public string WalkingLineAccordingToDIN {
			get {
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getWalkingLineAccordingToDINStairBaseWinderGeometryData(ref retVal, _sharedPtr);
				// The lambda refers back to this property and is handed to DataAsString together
				// with the filled buffer.
				return ArrayFromCSpecialization.DataAsString(retVal, () => WalkingLineAccordingToDIN);
			}
			set {
				// The local deliberately shares the property's name and shadows it inside this
				// setter; it is a temporary buffer filled from the string.
				var WalkingLineAccordingToDIN = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref WalkingLineAccordingToDIN, value);
				DialogConfiguration_setWalkingLineAccordingToDINStairBaseWinderGeometryData(_sharedPtr, WalkingLineAccordingToDIN);
				// The buffer is disposed only after the native setter has returned, so it stays
				// alive for the whole call.
				WalkingLineAccordingToDIN.Dispose();
			}
		}

		/// <summary>
		/// Same buffer round trip as WalkingLineAccordingToDIN: fill for reads, build, pass and
		/// dispose for writes.
		/// </summary>
		public string HandrailSide {
			get {
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getHandrailSideStairBaseWinderGeometryData(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => HandrailSide);
			}
			set {
				var HandrailSide = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref HandrailSide, value);
				DialogConfiguration_setHandrailSideStairBaseWinderGeometryData(_sharedPtr, HandrailSide);
				HandrailSide.Dispose();
			}
		}

		/// <summary>
		/// Plain double forwarded to the record; Equals compares it exactly.
		/// </summary>
		public double HandrailDistanceInside {
			get {
				return DialogConfiguration_getHandrailDistanceInsideStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setHandrailDistanceInsideStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		public double HandrailDistanceOutside {
			get {
				return DialogConfiguration_getHandrailDistanceOutsideStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setHandrailDistanceOutsideStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		public double WalkingAreaInnerRadius {
			get {
				return DialogConfiguration_getWalkingAreaInnerRadiusStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setWalkingAreaInnerRadiusStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// String selection stored alongside the numeric WalkingAreaOuterRadius below; the two are
		/// read and written independently.
		/// </summary>
		public string WalkingAreaOuterRadiusSelection {
			get {
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getWalkingAreaOuterRadiusSelectionStairBaseWinderGeometryData(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => WalkingAreaOuterRadiusSelection);
			}
			set {
				var WalkingAreaOuterRadiusSelection = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref WalkingAreaOuterRadiusSelection, value);
				DialogConfiguration_setWalkingAreaOuterRadiusSelectionStairBaseWinderGeometryData(_sharedPtr, WalkingAreaOuterRadiusSelection);
				WalkingAreaOuterRadiusSelection.Dispose();
			}
		}

		/// <summary>
		/// Independent of the string selection above; setting one does not touch the other on the
		/// managed side.
		/// </summary>
		public double WalkingAreaOuterRadius {
			get {
				return DialogConfiguration_getWalkingAreaOuterRadiusStairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setWalkingAreaOuterRadiusStairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// The three width properties follow the same forwarding pattern, each with its own native
		/// getter and setter pair.
		/// </summary>
		public double WalkingAreaWidth1 {
			get {
				return DialogConfiguration_getWalkingAreaWidth1StairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setWalkingAreaWidth1StairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		public double WalkingAreaWidth2 {
			get {
				return DialogConfiguration_getWalkingAreaWidth2StairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setWalkingAreaWidth2StairBaseWinderGeometryData(_sharedPtr, value);
			}
		}

		public double WalkingAreaWidth3 {
			get {
				return DialogConfiguration_getWalkingAreaWidth3StairBaseWinderGeometryData(_sharedPtr);
			}
			set {
				DialogConfiguration_setWalkingAreaWidth3StairBaseWinderGeometryData(_sharedPtr, value);
			}
		}
	}

	/// <summary>
	/// Managed view of a manual-winding tread record holding two doubles, with the same handle
	/// ownership, cloning and destroy lifecycle as the winder geometry class.
	/// </summary>
	[System.Serializable]
	public class StairWindingMethodManualTreadData : IEquatable<StairWindingMethodManualTreadData>, IHasSharedPtr, System.ICloneable {
		/// <summary>
		/// Owned native handle; zero means no record, and the finalizer is the only code here that
		/// clears it.
		/// </summary>
		protected IntPtr _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeStairWindingMethodManualTreadData ();


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyStairWindingMethodManualTreadData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneStairWindingMethodManualTreadData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairWindingMethodManualTreadData ();


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairWindingMethodManualTreadData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyStairWindingMethodManualTreadData (IntPtr ptr);


		/// <summary>
		/// Left and Right are plain doubles passed by value in both directions.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getLeftStairWindingMethodManualTreadData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setLeftStairWindingMethodManualTreadData (IntPtr ptr, double Left);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern double DialogConfiguration_getRightStairWindingMethodManualTreadData (IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DialogConfiguration_setRightStairWindingMethodManualTreadData (IntPtr ptr, double Right);


		/// <summary>
		/// Equal only when both Left and Right match exactly under double.Equals, each read through
		/// a native call on both records.
		/// </summary>
		public bool Equals(StairWindingMethodManualTreadData other) {
			if (!this.Left.Equals(other.Left)) {
				return false;
			}
			if (!this.Right.Equals(other.Right)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null when no handle is held; otherwise the new wrapper owns the native clone.
		/// </summary>
		public StairWindingMethodManualTreadData MakeClone() {
			if (_sharedPtr == IntPtr.Zero) {
				return null;
			}
			return new StairWindingMethodManualTreadData(DialogConfiguration_makeCloneStairWindingMethodManualTreadData(this._sharedPtr));
		}

		/// <summary>
		/// Hides object.MemberwiseClone inside this class so a shallow copy cannot leave two owners
		/// of one handle.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() {
			return this.MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return DialogConfiguration_makeEmptySharedPtrStairWindingMethodManualTreadData();
		}

		/// <summary>
		/// Creates an owned record, then runs a public parameterless
		/// DefaultStairWindingMethodManualTreadData if the runtime type declares or inherits one.
		/// </summary>
		public StairWindingMethodManualTreadData() {
			_sharedPtr = DialogConfiguration_makeStairWindingMethodManualTreadData();
			var mdefault = this.GetType().GetMethod("DefaultStairWindingMethodManualTreadData");
			if (mdefault != null) {
				mdefault.Invoke(this, null);
			}
		}

		/// <summary>
		/// Takes ownership of the handle; its finalizer will destroy it.
		/// </summary>
		public StairWindingMethodManualTreadData(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Raw handle from the native copy call for the caller to release, or zero when this
		/// wrapper holds none.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairWindingMethodManualTreadData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			if (psharedptr == IntPtr.Zero) {
				return true;
			}
			return DialogConfiguration_isEmptySharedPtrStairWindingMethodManualTreadData(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				DialogConfiguration_destroyStairWindingMethodManualTreadData(psharedptr);
			}
		}

		/// <summary>
		/// Destroys the owned record once and zeroes the handle so a repeated run skips the
		/// release.
		/// </summary>
		~StairWindingMethodManualTreadData() {
			lock (this) {
				if (_sharedPtr != (IntPtr)0) {
					DialogConfiguration_destroyStairWindingMethodManualTreadData(_sharedPtr);
					_sharedPtr = (IntPtr)0;
				}
			}
		}

		public IntPtr SharedPtr {
			get {
				return _sharedPtr;
			}
		}

		/// <summary>
		/// Every read and write goes to the native record; nothing is cached in managed fields.
		/// </summary>
		public double Left {
			get {
				return DialogConfiguration_getLeftStairWindingMethodManualTreadData(_sharedPtr);
			}
			set {
				DialogConfiguration_setLeftStairWindingMethodManualTreadData(_sharedPtr, value);
			}
		}

		public double Right {
			get {
				return DialogConfiguration_getRightStairWindingMethodManualTreadData(_sharedPtr);
			}
			set {
				DialogConfiguration_setRightStairWindingMethodManualTreadData(_sharedPtr, value);
			}
		}
	}
}
