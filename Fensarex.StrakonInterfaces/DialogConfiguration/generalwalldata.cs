/*
 * Wraps a native wall-settings object from dkse-x64.dll behind a handle that each instance owns
 * and releases in its finalizer. Every property getter and setter passes that handle straight to a
 * matching export, so no value is cached on the managed side. The parameterless constructor
 * allocates a new native object, while the IntPtr constructor adopts an existing handle. MakeClone
 * wraps a new handle from the clone export, and CreateNonOwnedSharedPtr hands out a raw handle
 * from the copy export that no wrapper holds. Most numeric settings come paired with a bool
 * "Enabled" flag, and the wrapper reads and writes the two independently.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
// Class definition for generalwalldata

[Serializable]
	public class GeneralWallData : IEquatable<GeneralWallData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle owned by this instance; IntPtr.Zero means no native object. It is set once
		/// by a constructor, used as the first argument of every export call, and cleared only by
		/// the finalizer after it is destroyed.
		/// </summary>
		protected IntPtr _sharedPtr;

		// DLL EXPORT FUNCTION DECLARATIONS

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeGeneralWallData();

		/// <summary>
		/// Returns a further handle derived from ptr; CreateNonOwnedSharedPtr passes it to the
		/// caller raw, so no wrapper will ever release it.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyGeneralWallData(IntPtr ptr);

		/// <summary>
		/// Returns the handle that MakeClone wraps in a new owning instance.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneGeneralWallData(IntPtr ptr);

		/// <summary>
		/// Returns a handle that IsEmptySharedPtr is expected to treat as empty. Callers receive it
		/// unwrapped and must release it themselves.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrGeneralWallData();

		/// <summary>
		/// The default marshalling of a bool return is a 4-byte Win32 BOOL, so the native side must
		/// return that width.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrGeneralWallData(IntPtr ptr);

		/// <summary>
		/// Releases a handle; both the finalizer and DestroySharedPtr route through this export.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyGeneralWallData(IntPtr ptr);

		/// <summary>
		/// Each get/set export below takes the handle first, and setters take the new value second.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getBottomLevelGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setBottomLevelGeneralWallData(IntPtr ptr, double BottomLevel);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getBottomLevelEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setBottomLevelEnabledGeneralWallData(IntPtr ptr, bool BottomLevelEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getTopLevelGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTopLevelGeneralWallData(IntPtr ptr, double TopLevel);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getTopLevelEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTopLevelEnabledGeneralWallData(IntPtr ptr, bool TopLevelEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getLiftOpeningsGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLiftOpeningsGeneralWallData(IntPtr ptr, bool LiftOpenings);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getLiftPartsGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLiftPartsGeneralWallData(IntPtr ptr, bool LiftParts);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getAsQLeftGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsQLeftGeneralWallData(IntPtr ptr, double AsQLeft);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getAsQLeftEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsQLeftEnabledGeneralWallData(IntPtr ptr, bool AsQLeftEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getAsQRightGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsQRightGeneralWallData(IntPtr ptr, double AsQRight);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getAsQRightEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsQRightEnabledGeneralWallData(IntPtr ptr, bool AsQRightEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getAsTLeftGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsTLeftGeneralWallData(IntPtr ptr, double AsTLeft);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getAsTLeftEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsTLeftEnabledGeneralWallData(IntPtr ptr, bool AsTLeftEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getAsTRightGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsTRightGeneralWallData(IntPtr ptr, double AsTRight);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getAsTRightEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAsTRightEnabledGeneralWallData(IntPtr ptr, bool AsTRightEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getCoverLeftGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCoverLeftGeneralWallData(IntPtr ptr, double CoverLeft);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getCoverLeftEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCoverLeftEnabledGeneralWallData(IntPtr ptr, bool CoverLeftEnabled);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getCoverRightGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCoverRightGeneralWallData(IntPtr ptr, double CoverRight);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getCoverRightEnabledGeneralWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCoverRightEnabledGeneralWallData(IntPtr ptr, bool CoverRightEnabled);

		// CLASS MEMBER ACCESS METHODS

		public bool Equals(GeneralWallData other)
		{
			// Compares setting values read through the native getters, not handles, so two
			// wrappers over different native objects can be equal. Values are compared even when
			// their Enabled flag is false. The method stops at the first mismatch. double.Equals
			// treats NaN as equal to NaN, so two NaN levels still match.
			if (!BottomLevel.Equals(other.BottomLevel)) { return false; }
				if (!BottomLevelEnabled.Equals(other.BottomLevelEnabled)) { return false; }
				if (!TopLevel.Equals(other.TopLevel)) { return false; }
				if (!TopLevelEnabled.Equals(other.TopLevelEnabled)) { return false; }
				if (!LiftOpenings.Equals(other.LiftOpenings)) { return false; }
				if (!LiftParts.Equals(other.LiftParts)) { return false; }
				if (!AsQLeft.Equals(other.AsQLeft)) { return false; }
				if (!AsQLeftEnabled.Equals(other.AsQLeftEnabled)) { return false; }
				if (!AsQRight.Equals(other.AsQRight)) { return false; }
				if (!AsQRightEnabled.Equals(other.AsQRightEnabled)) { return false; }
				if (!AsTLeft.Equals(other.AsTLeft)) { return false; }
				if (!AsTLeftEnabled.Equals(other.AsTLeftEnabled)) { return false; }
				if (!AsTRight.Equals(other.AsTRight)) { return false; }
				if (!AsTRightEnabled.Equals(other.AsTRightEnabled)) { return false; }
				if (!CoverLeft.Equals(other.CoverLeft)) { return false; }
				if (!CoverLeftEnabled.Equals(other.CoverLeftEnabled)) { return false; }
				if (!CoverRight.Equals(other.CoverRight)) { return false; }
				if (!CoverRightEnabled.Equals(other.CoverRightEnabled)) { return false; }
				return true;
		}

		// CLONE AND CONSTRUCTION METHODS

		public GeneralWallData MakeClone()
		{
		// The new wrapper adopts the clone export's handle and releases it in its own finalizer,
		// independent of this instance.
		if (_sharedPtr != null && _sharedPtr != IntPtr.Zero)
		{
		return new GeneralWallData(
			DialogConfiguration_makeCloneGeneralWallData(_sharedPtr));
		}
			// Without a native object there is nothing to clone, so callers of MakeClone and Clone
			// can receive null.
			return null;
		}

		// prevent memberwise clone
		private object MemberwiseClone()
		{
			// Hides Object.MemberwiseClone inside this class, because a field copy would give two
			// wrappers the same handle and both finalizers would destroy it.
			throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
		}
		// implement ICloneable interface.
		public object Clone()
		{
			// Result is a GeneralWallData or null, typed as object for ICloneable.
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// Static, so no instance owns the result; pass it to DestroySharedPtr when done.
			return DialogConfiguration_makeEmptySharedPtrGeneralWallData();
		}

		public GeneralWallData()
		{
			// Allocates first, because the optional default method runs afterward and may call
			// property setters that need a valid handle.
			_sharedPtr = DialogConfiguration_makeGeneralWallData();
			// try calling default
			MethodInfo defaultMethod = GetType().GetMethod("DefaultGeneralWallData");
			// GetType() returns the runtime type, so a subclass can supply a public parameterless
			// DefaultGeneralWallData to seed values. When none exists, the native defaults stand.
			if (defaultMethod != null)
			{
				defaultMethod.Invoke(this, null);
			}
		}

		public GeneralWallData(IntPtr psharedptr)
		{
			// Takes ownership: the finalizer will destroy psharedptr, so the caller must not
			// release it or hand it to a second wrapper.
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			// A zero handle yields IntPtr.Zero rather than crossing into native code with a null
			// pointer.
			if (_sharedPtr != null && _sharedPtr != IntPtr.Zero)
			{
				return DialogConfiguration_makeCopyGeneralWallData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// A zero handle counts as empty without calling the export.
			if (psharedptr == null || psharedptr == IntPtr.Zero)
			{
		 	return true;
		}
			// Non-zero handles may still be empty, such as those from
			// CreateNonOwnedEmptySharedPtr, so the native side decides.
			return DialogConfiguration_isEmptySharedPtrGeneralWallData(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Meant for raw handles from the CreateNonOwned methods; zero is ignored. Passing a
			// live wrapper's SharedPtr here leaves its finalizer to destroy the same handle a
			// second time.
			if (psharedptr != null && psharedptr != IntPtr.Zero)
			{
				DialogConfiguration_destroyGeneralWallData(psharedptr);
			}
		}

		// CLASS DESTRUCTION METHODS

		~GeneralWallData()
		{
			// Locks the instance so the release and the clearing of the field happen as one step
			// with respect to other code locking the same object.
			lock (this)
			{
				if (_sharedPtr != null && _sharedPtr != IntPtr.Zero)
				{
					DialogConfiguration_destroyGeneralWallData(_sharedPtr);
					// Zeroing the field stops any later pass through the finalizer from destroying
					// the handle again.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		// CLASS PROPERTIES

		// get the owned pointer without transfering ownership. DANGER
		public IntPtr SharedPtr { get { return _sharedPtr; } }

		/// <summary>
		/// This value and BottomLevelEnabled are stored separately. Setting one never changes the
		/// other.
		/// </summary>
		public double BottomLevel
		{
			get
			{
				return DialogConfiguration_getBottomLevelGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setBottomLevelGeneralWallData( _sharedPtr, value );
			}
		}
		/// <summary>
		/// A read round-trips to native code on every access, so repeated reads in a loop each cost
		/// an interop call.
		/// </summary>
		public bool BottomLevelEnabled
		{
			get
			{
				return DialogConfiguration_getBottomLevelEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setBottomLevelEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		public double TopLevel
		{
			get
			{
				return DialogConfiguration_getTopLevelGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setTopLevelGeneralWallData( _sharedPtr, value );
			}
		}
		public bool TopLevelEnabled
		{
			get
			{
				return DialogConfiguration_getTopLevelEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setTopLevelEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		/// <summary>
		/// LiftOpenings and LiftParts are plain switches with no companion Enabled flag.
		/// </summary>
		public bool LiftOpenings
		{
			get
			{
				return DialogConfiguration_getLiftOpeningsGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setLiftOpeningsGeneralWallData( _sharedPtr, value );
			}
		}
		public bool LiftParts
		{
			get
			{
				return DialogConfiguration_getLiftPartsGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setLiftPartsGeneralWallData( _sharedPtr, value );
			}
		}
		/// <summary>
		/// The four As* values and the two Cover* values follow the same value-plus-flag pattern,
		/// each side kept apart.
		/// </summary>
		public double AsQLeft
		{
			get
			{
				return DialogConfiguration_getAsQLeftGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsQLeftGeneralWallData( _sharedPtr, value );
			}
		}
		public bool AsQLeftEnabled
		{
			get
			{
				return DialogConfiguration_getAsQLeftEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsQLeftEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		public double AsQRight
		{
			get
			{
				return DialogConfiguration_getAsQRightGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsQRightGeneralWallData( _sharedPtr, value );
			}
		}
		public bool AsQRightEnabled
		{
			get
			{
				return DialogConfiguration_getAsQRightEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsQRightEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		public double AsTLeft
		{
			get
			{
				return DialogConfiguration_getAsTLeftGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsTLeftGeneralWallData( _sharedPtr, value );
			}
		}
		public bool AsTLeftEnabled
		{
			get
			{
				return DialogConfiguration_getAsTLeftEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsTLeftEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		public double AsTRight
		{
			get
			{
				return DialogConfiguration_getAsTRightGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsTRightGeneralWallData( _sharedPtr, value );
			}
		}
		public bool AsTRightEnabled
		{
			get
			{
				return DialogConfiguration_getAsTRightEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setAsTRightEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		public double CoverLeft
		{
			get
			{
				return DialogConfiguration_getCoverLeftGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setCoverLeftGeneralWallData( _sharedPtr, value );
			}
		}
		public bool CoverLeftEnabled
		{
			get
			{
				return DialogConfiguration_getCoverLeftEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setCoverLeftEnabledGeneralWallData( _sharedPtr, value );
			}
		}
		public double CoverRight
		{
			get
			{
				return DialogConfiguration_getCoverRightGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setCoverRightGeneralWallData( _sharedPtr, value );
			}
		}
		public bool CoverRightEnabled
		{
			get
			{
				return DialogConfiguration_getCoverRightEnabledGeneralWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setCoverRightEnabledGeneralWallData( _sharedPtr, value );
			}
		}
	}
}
