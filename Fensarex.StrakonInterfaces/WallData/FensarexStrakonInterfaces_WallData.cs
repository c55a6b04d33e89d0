/*
 * Wraps two native wall-data records, a thermal set and a general set, as managed objects whose
 * state lives entirely in the native library. Each instance holds a handle in _sharedPtr. Every
 * property getter and setter passes that handle to a matching exported getter or setter, so
 * nothing is cached on the managed side. A wrapper owns its handle: the parameterless constructor
 * creates one, the IntPtr constructor adopts one, and the finalizer destroys it. The static
 * helpers create, test and destroy raw handles that are not tied to any wrapper, for callers that
 * pass handles around directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.WallData {
	[Serializable]
	public class Thermo : Core.Object, IEquatable<Thermo>, IHasSharedPtr, ICloneable {
		/// <summary>
		/// Every import takes the handle as its first argument and uses default marshalling, so
		/// each double, int or bool crosses the boundary by value.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeThermo();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeCopyThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeCloneThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeEmptySharedPtrThermo();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool WallData_isEmptySharedPtrThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_destroyThermo(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getAsQLeftThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setAsQLeftThermo(IntPtr ptr, double AsQLeft);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getAsQRightThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setAsQRightThermo(IntPtr ptr, double AsQRight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getAsTLeftThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setAsTLeftThermo(IntPtr ptr, double AsTLeft);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getAsTRightThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setAsTRightThermo(IntPtr ptr, double AsTRight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getCoverLeftThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setCoverLeftThermo(IntPtr ptr, double CoverLeft);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getCoverRightThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setCoverRightThermo(IntPtr ptr, double CoverRight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int WallData_getMaterialLeftThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setMaterialLeftThermo(IntPtr ptr, int MaterialLeft);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int WallData_getMaterialRightThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setMaterialRightThermo(IntPtr ptr, int MaterialRight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int WallData_getMaterialInsulationThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setMaterialInsulationThermo(IntPtr ptr, int MaterialInsulation);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getThicknessInsulationThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setThicknessInsulationThermo(IntPtr ptr, double ThicknessInsulation);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int WallData_getPositionInsulationThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setPositionInsulationThermo(IntPtr ptr, int PositionInsulation);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getAsQThirdThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setAsQThirdThermo(IntPtr ptr, double AsQThird);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getAsTThirdThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setAsTThirdThermo(IntPtr ptr, double AsTThird);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getCoverThirdThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setCoverThirdThermo(IntPtr ptr, double CoverThird);

		/// <summary>
		/// With no MarshalAs attribute, a bool return or parameter is marshalled as a 4-byte Win32
		/// BOOL, so the native side must use that width for PlaceThird.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool WallData_getPlaceThirdThermo(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setPlaceThirdThermo(IntPtr ptr, bool PlaceThird);

		/// <summary>
		/// Compares the fifteen properties in declaration order and returns false at the first
		/// mismatch, so each check costs one native read on each side. Doubles use double.Equals,
		/// so two NaN values count as equal, while ints and the bool use !=. The other argument
		/// must be non-null, because its properties are read directly. Two wrappers with different
		/// handles are equal when all values match.
		/// </summary>
		public bool Equals(Thermo other) {
			if(!AsQLeft.Equals(other.AsQLeft)) return false;
			if(!AsQRight.Equals(other.AsQRight)) return false;
			if(!AsTLeft.Equals(other.AsTLeft)) return false;
			if(!AsTRight.Equals(other.AsTRight)) return false;
			if(!CoverLeft.Equals(other.CoverLeft)) return false;
			if(!CoverRight.Equals(other.CoverRight)) return false;
			if(MaterialLeft != other.MaterialLeft) return false;
			if(MaterialRight != other.MaterialRight) return false;
			if(MaterialInsulation != other.MaterialInsulation) return false;
			if(!ThicknessInsulation.Equals(other.ThicknessInsulation)) return false;
			if(PositionInsulation != other.PositionInsulation) return false;
			if(!AsQThird.Equals(other.AsQThird)) return false;
			if(!AsTThird.Equals(other.AsTThird)) return false;
			if(!CoverThird.Equals(other.CoverThird)) return false;
			if(PlaceThird != other.PlaceThird) return false;
			return true;
		}

		/// <summary>
		/// Asks the native side for a clone of the record and wraps it in a new Thermo that owns
		/// the result and destroys it when finalized. Returns null when this wrapper has no handle,
		/// for example after the finalizer has cleared it.
		/// </summary>
		public Thermo MakeClone() {
			if(_sharedPtr == System.IntPtr.Zero) return null;
			return new Thermo(WallData_makeCloneThermo(_sharedPtr));
		}

		/// <summary>
		/// Hides the inherited MemberwiseClone inside this class and always throws, because a field
		/// copy would give two wrappers the same handle and both finalizers would destroy it.
		/// </summary>
		private object MemberwiseClone() {
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// ICloneable entry point, which returns MakeClone's result and so can be null.
		/// </summary>
		public object Clone() => MakeClone();

		/// <summary>
		/// The returned handle is not attached to any wrapper, so no finalizer releases it;
		/// DestroySharedPtr is the shown way to free it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() => WallData_makeEmptySharedPtrThermo();

		/// <summary>
		/// Creates a fresh native record first, so that the default methods invoked next can
		/// already write through the properties.
		/// </summary>
		public Thermo() {
			_sharedPtr = WallData_makeThermo();
			// GetMethod looks up public members on the runtime type, so a derived type or another
			// part of this class can supply defaults. DefaultObject runs before DefaultThermo, so
			// the type-specific defaults win where both set the same property. Each method must
			// take no parameters, since it is invoked with a null argument list, and an overloaded
			// name would make GetMethod throw.
			var defaultObjectMethod = this.GetType().GetMethod("DefaultObject");
			if(defaultObjectMethod != null) defaultObjectMethod.Invoke(this, null);
			var unitSpecificDefaultMethod = this.GetType().GetMethod("DefaultThermo");
			if(unitSpecificDefaultMethod != null) unitSpecificDefaultMethod.Invoke(this, null);
		}

		/// <summary>
		/// Takes ownership of the given handle without copying it. Wrapping the same handle in two
		/// instances makes both finalizers destroy it. A zero handle gives a wrapper whose
		/// MakeClone and CreateNonOwnedSharedPtr return null and zero.
		/// </summary>
		public Thermo(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a new handle from the native copy call that this wrapper does not track, so the
		/// caller must release it. A wrapper without a handle yields IntPtr.Zero and makes no
		/// native call.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if(_sharedPtr != IntPtr.Zero)
				return WallData_makeCopyThermo(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// A zero handle counts as empty without calling native code. The || short-circuits, so
		/// only non-zero handles reach the native check.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || WallData_isEmptySharedPtrThermo(psharedptr);
		}

		/// <summary>
		/// Ignores a zero handle and otherwise releases it. Handles owned by a live wrapper must
		/// not be passed here, because that wrapper's finalizer would release them again.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if(psharedptr != IntPtr.Zero)
				WallData_destroyThermo(psharedptr);
		}

		/// <summary>
		/// Locks the instance while it releases the handle and sets the field to zero, so a second
		/// run does nothing and later clone or copy calls see an empty wrapper.
		/// </summary>
		~Thermo() {
			lock(this) {
				if(_sharedPtr != IntPtr.Zero) {
					WallData_destroyThermo(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// Each property reads or writes the native record on every access, so two reads can differ
		/// if another holder of the same record writes in between.
		/// </summary>
		public double AsQLeft {
			get => WallData_getAsQLeftThermo(_sharedPtr);
			set => WallData_setAsQLeftThermo(_sharedPtr, value);
		}

		public double AsQRight {
			get => WallData_getAsQRightThermo(_sharedPtr);
			set => WallData_setAsQRightThermo(_sharedPtr, value);
		}

		public double AsTLeft {
			get => WallData_getAsTLeftThermo(_sharedPtr);
			set => WallData_setAsTLeftThermo(_sharedPtr, value);
		}

		public double AsTRight {
			get => WallData_getAsTRightThermo(_sharedPtr);
			set => WallData_setAsTRightThermo(_sharedPtr, value);
		}

		public double CoverLeft {
			get => WallData_getCoverLeftThermo(_sharedPtr);
			set => WallData_setCoverLeftThermo(_sharedPtr, value);
		}

		public double CoverRight {
			get => WallData_getCoverRightThermo(_sharedPtr);
			set => WallData_setCoverRightThermo(_sharedPtr, value);
		}

		/// <summary>
		/// The three material properties and PositionInsulation pass plain ints through; no range
		/// or code check happens on the managed side.
		/// </summary>
		public int MaterialLeft {
			get => WallData_getMaterialLeftThermo(_sharedPtr);
			set => WallData_setMaterialLeftThermo(_sharedPtr, value);
		}

		public int MaterialRight {
			get => WallData_getMaterialRightThermo(_sharedPtr);
			set => WallData_setMaterialRightThermo(_sharedPtr, value);
		}

		public int MaterialInsulation {
			get => WallData_getMaterialInsulationThermo(_sharedPtr);
			set => WallData_setMaterialInsulationThermo(_sharedPtr, value);
		}

		public double ThicknessInsulation {
			get => WallData_getThicknessInsulationThermo(_sharedPtr);
			set => WallData_setThicknessInsulationThermo(_sharedPtr, value);
		}

		public int PositionInsulation {
			get => WallData_getPositionInsulationThermo(_sharedPtr);
			set => WallData_setPositionInsulationThermo(_sharedPtr, value);
		}

		public double AsQThird {
			get => WallData_getAsQThirdThermo(_sharedPtr);
			set => WallData_setAsQThirdThermo(_sharedPtr, value);
		}

		public double AsTThird {
			get => WallData_getAsTThirdThermo(_sharedPtr);
			set => WallData_setAsTThirdThermo(_sharedPtr, value);
		}

		public double CoverThird {
			get => WallData_getCoverThirdThermo(_sharedPtr);
			set => WallData_setCoverThirdThermo(_sharedPtr, value);
		}

		/// <summary>
		/// Written and read as a 4-byte BOOL, as the import above declares.
		/// </summary>
		public bool PlaceThird {
			get => WallData_getPlaceThirdThermo(_sharedPtr);
			set => WallData_setPlaceThirdThermo(_sharedPtr, value);
		}

	}
	/// <summary>
	/// Follows the same handle-owning pattern as Thermo, with its own native create, copy, clone,
	/// empty, test and destroy exports and eight properties.
	/// </summary>
	[Serializable]
	public class General : Core.Object, IEquatable<General>, IHasSharedPtr, ICloneable {
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeGeneral();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeCopyGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeCloneGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr WallData_makeEmptySharedPtrGeneral();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool WallData_isEmptySharedPtrGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_destroyGeneral(System.IntPtr ptr);

		/// <summary>
		/// The property names spell Heigth, and the exported native names use the same spelling, so
		/// renaming a property must not change the entry point string.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getHeigthStartBottomGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setHeigthStartBottomGeneral(IntPtr ptr, double HeigthStartBottom);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getHeigthEndBottomGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setHeigthEndBottomGeneral(IntPtr ptr, double HeigthEndBottom);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getHeigthStartTopGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setHeigthStartTopGeneral(IntPtr ptr, double HeigthStartTop);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getHeigthEndTopGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setHeigthEndTopGeneral(IntPtr ptr, double HeigthEndTop);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getThicknessRightGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setThicknessRightGeneral(IntPtr ptr, double ThicknessRight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double WallData_getThicknessLeftGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setThicknessLeftGeneral(IntPtr ptr, double ThicknessLeft);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int WallData_getHeigthCalculationModeGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setHeigthCalculationModeGeneral(IntPtr ptr, int HeigthCalculationMode);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int WallData_getCraneBuiltInPartNumberGeneral(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void WallData_setCraneBuiltInPartNumberGeneral(IntPtr ptr, int CraneBuiltInPartNumber);

		/// <summary>
		/// Checks the six doubles with double.Equals, where NaN equals NaN, and the two ints with
		/// !=. It stops at the first difference and needs a non-null other.
		/// </summary>
		public bool Equals(General other) {
			if(!HeigthStartBottom.Equals(other.HeigthStartBottom)) return false;
			if(!HeigthEndBottom.Equals(other.HeigthEndBottom)) return false;
			if(!HeigthStartTop.Equals(other.HeigthStartTop)) return false;
			if(!HeigthEndTop.Equals(other.HeigthEndTop)) return false;
			if(!ThicknessRight.Equals(other.ThicknessRight)) return false;
			if(!ThicknessLeft.Equals(other.ThicknessLeft)) return false;
			if(HeigthCalculationMode != other.HeigthCalculationMode) return false;
			if(CraneBuiltInPartNumber != other.CraneBuiltInPartNumber) return false;
			return true;
		}

		/// <summary>
		/// Returns null for a wrapper without a handle, otherwise a new General that owns a native
		/// clone.
		/// </summary>
		public General MakeClone() {
			if(_sharedPtr == System.IntPtr.Zero) return null;
			return new General(WallData_makeCloneGeneral(_sharedPtr));
		}

		/// <summary>
		/// Always throws, so that no code inside this class can copy the handle field into a second
		/// owner.
		/// </summary>
		private object MemberwiseClone() {
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() => MakeClone();

		/// <summary>
		/// Produces an empty handle with no owner; the caller releases it through DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() => WallData_makeEmptySharedPtrGeneral();

		/// <summary>
		/// After creating the record it invokes public parameterless DefaultObject and then
		/// DefaultGeneral, if the runtime type has them, so the type-specific defaults are applied
		/// last.
		/// </summary>
		public General() {
			_sharedPtr = WallData_makeGeneral();
			var defaultObjectMethod = this.GetType().GetMethod("DefaultObject");
			if(defaultObjectMethod != null) defaultObjectMethod.Invoke(this, null);
			var unitSpecificDefaultMethod = this.GetType().GetMethod("DefaultGeneral");
			if(unitSpecificDefaultMethod != null) unitSpecificDefaultMethod.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the handle as its owner; the finalizer destroys it later.
		/// </summary>
		public General(IntPtr psharedptr) {
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Gives the caller a separate untracked handle from the native copy export, or zero when
		/// this wrapper has none.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if(_sharedPtr != IntPtr.Zero)
				return WallData_makeCopyGeneral(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Zero is reported as empty before any native call is made.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || WallData_isEmptySharedPtrGeneral(psharedptr);
		}

		/// <summary>
		/// A zero handle is skipped; any other handle is destroyed immediately.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if(psharedptr != IntPtr.Zero)
				WallData_destroyGeneral(psharedptr);
		}

		/// <summary>
		/// Releases the native record once under a lock on this instance and sets the handle to
		/// zero afterwards.
		/// </summary>
		~General() {
			lock(this) {
				if(_sharedPtr != IntPtr.Zero) {
					WallData_destroyGeneral(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// Like every property here, this forwards straight to the native record, with no managed
		/// copy or validation.
		/// </summary>
		public double HeigthStartBottom {
			get => WallData_getHeigthStartBottomGeneral(_sharedPtr);
			set => WallData_setHeigthStartBottomGeneral(_sharedPtr, value);
		}

		public double HeigthEndBottom {
			get => WallData_getHeigthEndBottomGeneral(_sharedPtr);
			set => WallData_setHeigthEndBottomGeneral(_sharedPtr, value);
		}

		public double HeigthStartTop {
			get => WallData_getHeigthStartTopGeneral(_sharedPtr);
			set => WallData_setHeigthStartTopGeneral(_sharedPtr, value);
		}

		public double HeigthEndTop {
			get => WallData_getHeigthEndTopGeneral(_sharedPtr);
			set => WallData_setHeigthEndTopGeneral(_sharedPtr, value);
		}

		public double ThicknessRight {
			get => WallData_getThicknessRightGeneral(_sharedPtr);
			set => WallData_setThicknessRightGeneral(_sharedPtr, value);
		}

		public double ThicknessLeft {
			get => WallData_getThicknessLeftGeneral(_sharedPtr);
			set => WallData_setThicknessLeftGeneral(_sharedPtr, value);
		}

		/// <summary>
		/// Passed through as a raw int; the managed side does not check it against any set of
		/// modes.
		/// </summary>
		public int HeigthCalculationMode {
			get => WallData_getHeigthCalculationModeGeneral(_sharedPtr);
			set => WallData_setHeigthCalculationModeGeneral(_sharedPtr, value);
		}

		public int CraneBuiltInPartNumber {
			get => WallData_getCraneBuiltInPartNumberGeneral(_sharedPtr);
			set => WallData_setCraneBuiltInPartNumberGeneral(_sharedPtr, value);
		}

	}
}
