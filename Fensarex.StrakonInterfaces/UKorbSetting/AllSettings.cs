/*
 * Wraps a native AllSettings object from dkse-x64.dll that holds two nested objects, NA and EA,
 * each exposed through its own managed wrapper. The instance owns the handle in _sharedPtr: the
 * parameterless constructor makes it, or the IntPtr constructor adopts it, and the finalizer
 * destroys it. Reading NA or EA returns a new wrapper around the handle the DLL hands back.
 * Assigning one passes in the assigned wrapper's handle, or Zero for null.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces.UKorbSetting {
	[Serializable()]
	public class AllSettings : IEquatable<AllSettings>, IHasSharedPtr, ICloneable {
		protected IntPtr _sharedPtr = new IntPtr();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeAllSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeCopyAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeCloneAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeEmptySharedPtrAllSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool UKorbSetting_isEmptySharedPtrAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void UKorbSetting_destroyAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_getNAAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void UKorbSetting_setNAAllSettings(IntPtr ptr, IntPtr NA);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_getEAAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void UKorbSetting_setEAAllSettings(IntPtr ptr, IntPtr EA);

		/// <summary>
		/// Equal when NA and EA are each null on both sides or equal by their own Equals. Every
		/// read goes through the DLL and creates new wrappers.
		/// </summary>
		public bool Equals(AllSettings other) {
			if (NA == null != (other.NA == null))
				return false;
			if (NA != null && other.NA != null)
				if (!NA.Equals(other.NA))
					return false;
			if (EA == null != (other.EA == null))
				return false;
			if (EA != null && other.EA != null)
				if (!EA.Equals(other.EA))
					return false;
			return true;
		}

		/// <summary>
		/// Returns null when there is no handle. Otherwise the wrapper built here owns the new
		/// handle from the native clone call.
		/// </summary>
		public AllSettings MakeClone() {
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new AllSettings(UKorbSetting_makeCloneAllSettings(_sharedPtr));
		}

		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() {
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return UKorbSetting_makeEmptySharedPtrAllSettings();
		}

		/// <summary>
		/// After the native make call, invokes a public parameterless DefaultAllSettings method if
		/// the runtime type declares one; a derived class can use this hook to set defaults.
		/// </summary>
		public AllSettings() {
			this._sharedPtr = UKorbSetting_makeAllSettings();
			var DefMethod = GetType().GetMethod("DefaultAllSettings");
			if (DefMethod != null)
				DefMethod.Invoke(this, null);
		}

		/// <summary>
		/// Takes ownership of the given handle, which the finalizer will later destroy, so it must
		/// not be destroyed elsewhere.
		/// </summary>
		public AllSettings(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}

		/// <summary>
		/// The handle from the native copy call belongs to the caller, not to this wrapper; returns
		/// Zero when this wrapper is empty.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (this._sharedPtr != IntPtr.Zero)
				return UKorbSetting_makeCopyAllSettings(this._sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Zero is treated as empty without a native call.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || UKorbSetting_isEmptySharedPtrAllSettings(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero)
				UKorbSetting_destroyAllSettings(psharedptr);
		}

		/// <summary>
		/// Resetting the handle to Zero under the lock keeps a repeated run from destroying the
		/// same handle twice.
		/// </summary>
		~AllSettings() {
			lock (this) {
				if (this._sharedPtr != IntPtr.Zero) {
					UKorbSetting_destroyAllSettings(this._sharedPtr);
					this._sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		/// <summary>
		/// Each read builds a new NAAttributes that owns the returned handle, or returns null when
		/// the DLL gives Zero.
		/// </summary>
		public NAAttributes NA {
			get {
				IntPtr tmp_ptr = UKorbSetting_getNAAllSettings(this._sharedPtr);
				if (tmp_ptr == IntPtr.Zero)
					return null;
				else
					return new NAAttributes(tmp_ptr);
			}
			// Null passes Zero; otherwise the assigned wrapper's handle is passed in, and that
			// wrapper still frees it in its finalizer.
			set {
				if (value == null)
					UKorbSetting_setNAAllSettings(_sharedPtr, IntPtr.Zero);
				else
					UKorbSetting_setNAAllSettings(_sharedPtr, value.SharedPtr);
			}
		}

		/// <summary>
		/// Same pattern as NA: a new EAAttributes per read, or null for a Zero handle.
		/// </summary>
		public EAAttributes EA {
			get {
				IntPtr tmp_ptr = UKorbSetting_getEAAllSettings(this._sharedPtr);
				if (tmp_ptr == IntPtr.Zero)
					return null;
				else
					return new EAAttributes(tmp_ptr);
			}
			set {
				if (value == null)
					UKorbSetting_setEAAllSettings(_sharedPtr, IntPtr.Zero);
				else
					UKorbSetting_setEAAllSettings(_sharedPtr, value.SharedPtr);
			}
		}
	};
}
