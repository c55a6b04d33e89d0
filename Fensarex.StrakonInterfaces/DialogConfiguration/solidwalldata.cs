/*
 * Wraps the native solid-wall settings object from dkse-x64.dll, owning its handle for the
 * instance's lifetime and releasing it in the finalizer. It follows the same construction, clone
 * and raw-handle routines as the general wall wrapper. Its only data is an integer material and
 * its Enabled flag, both read and written through native calls on each access.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
// Class definition for solidwalldata

[Serializable]
	public class SolidWallData : IEquatable<SolidWallData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Zero means no native object; set by a constructor and cleared only after the finalizer
		/// destroys it.
		/// </summary>
		protected IntPtr _sharedPtr;

		// DLL EXPORT FUNCTION DECLARATIONS

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeSolidWallData();

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopySolidWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneSolidWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrSolidWallData();

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrSolidWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroySolidWallData(IntPtr ptr);

		/// <summary>
		/// Material crosses as a plain int; the wrapper applies no range check before passing it
		/// on.
		/// </summary>
		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getMaterialSolidWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setMaterialSolidWallData(IntPtr ptr, int Material);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getMaterialEnabledSolidWallData(IntPtr ptr);

		[DllImport("dkse-x64.dll",
		CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setMaterialEnabledSolidWallData(IntPtr ptr, bool MaterialEnabled);

		// CLASS MEMBER ACCESS METHODS

		public bool Equals(SolidWallData other)
		{
			// Equality rests only on these two values, so wrappers over separate native objects
			// with equal settings compare equal.
			if (!Material.Equals(other.Material)) { return false; }
				if (!MaterialEnabled.Equals(other.MaterialEnabled)) { return false; }
				return true;
		}

		// CLONE AND CONSTRUCTION METHODS

		public SolidWallData MakeClone()
		{
		// Returns a new owning wrapper around the clone export's handle, or null when this
		// instance holds none.
		if (_sharedPtr != null && _sharedPtr != IntPtr.Zero)
		{
		return new SolidWallData(
			DialogConfiguration_makeCloneSolidWallData(_sharedPtr));
		}
			return null;
		}

		// prevent memberwise clone
		private object MemberwiseClone()
		{
			throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
		}
		// implement ICloneable interface.
		public object Clone()
		{
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrSolidWallData();
		}

		public SolidWallData()
		{
			// Allocation precedes the reflective lookup so that a subclass's public
			// DefaultSolidWallData can use the property setters.
			_sharedPtr = DialogConfiguration_makeSolidWallData();
			// try calling default
			MethodInfo defaultMethod = GetType().GetMethod("DefaultSolidWallData");
			if (defaultMethod != null)
			{
				defaultMethod.Invoke(this, null);
			}
		}

		public SolidWallData(IntPtr psharedptr)
		{
			// The wrapper takes ownership; its finalizer destroys this handle, so the caller must
			// not release it as well.
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != null && _sharedPtr != IntPtr.Zero)
			{
				// This handle is not held by any wrapper and must be released with
				// DestroySharedPtr.
				return DialogConfiguration_makeCopySolidWallData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Zero is reported as empty without calling native code.
			if (psharedptr == null || psharedptr == IntPtr.Zero)
			{
		 	return true;
		}
			return DialogConfiguration_isEmptySharedPtrSolidWallData(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != null && psharedptr != IntPtr.Zero)
			{
				// Zero handles are skipped, so calling this on IntPtr.Zero is harmless.
				DialogConfiguration_destroySolidWallData(psharedptr);
			}
		}

		// CLASS DESTRUCTION METHODS

		~SolidWallData()
		{
			// Destroys the handle once under a lock on the instance, then zeroes the field so a
			// later pass finds nothing to release.
			lock (this)
			{
				if (_sharedPtr != null && _sharedPtr != IntPtr.Zero)
				{
					DialogConfiguration_destroySolidWallData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		// CLASS PROPERTIES

		// get the owned pointer without transfering ownership. DANGER
		public IntPtr SharedPtr { get { return _sharedPtr; } }

		/// <summary>
		/// Material and MaterialEnabled are separate native fields, and setting one leaves the
		/// other unchanged.
		/// </summary>
		public int Material
		{
			get
			{
				return DialogConfiguration_getMaterialSolidWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setMaterialSolidWallData( _sharedPtr, value );
			}
		}
		public bool MaterialEnabled
		{
			get
			{
				return DialogConfiguration_getMaterialEnabledSolidWallData(_sharedPtr);
			}
			set {
				DialogConfiguration_setMaterialEnabledSolidWallData( _sharedPtr, value );
			}
		}
	}
}
