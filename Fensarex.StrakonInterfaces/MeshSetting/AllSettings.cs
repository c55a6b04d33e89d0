/*
 * Wraps a settings object held by the native library dkse-x64.dll, which groups three sub-objects,
 * HA, NA and MA, behind the pointer kept in _sharedPtr. Every property read and write goes
 * straight through P/Invoke, and nothing is cached on the managed side. An instance either asks
 * the library for a new object or wraps a pointer it is given. In both cases the finalizer later
 * passes the stored pointer to the library's destroy function. Copies and clones are made by the
 * library, never by copying the field.
 */
namespace Fensarex.StrakonInterfaces.MeshSetting
{
	using System;
	using System.Runtime.InteropServices;
	[Serializable]
	public class AllSettings : IEquatable<AllSettings>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// IntPtr.Zero marks an instance with nothing to free; MakeClone, CreateNonOwnedSharedPtr
		/// and the finalizer each check for it before calling into the library.
		/// </summary>
		protected IntPtr _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeAllSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeCopyAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeCloneAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeEmptySharedPtrAllSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool MeshSetting_isEmptySharedPtrAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_destroyAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getHAAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setHAAllSettings(IntPtr ptr, IntPtr HA);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getNAAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setNAAllSettings(IntPtr ptr, IntPtr NA);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getMAAllSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setMAAllSettings(IntPtr ptr, IntPtr MA);

		public bool Equals(AllSettings other)
		{
			// XOR is true when exactly one side has no HA: if this has one and other returns null,
			// true ^ false gives a mismatch. Each access to HA calls the native getter again and
			// builds a new wrapper, so these checks create several short-lived wrappers.
			if (HA == null ^ other.HA == null)
			{
				return false;
			}
			if (HA != null && other.HA != null && !HA.Equals(other.HA))
			{
				return false;
			}
			if (NA == null ^ other.NA == null)
			{
				return false;
			}
			if (NA != null && other.NA != null && !NA.Equals(other.NA))
			{
				return false;
			}
			if (MA == null ^ other.MA == null)
			{
				return false;
			}
			if (MA != null && other.MA != null && !MA.Equals(other.MA))
			{
				return false;
			}
			return true;
		}

		public AllSettings MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
			{
				return null;
			}
			// The pointer from the native clone is handed to the new wrapper, whose finalizer will
			// destroy it.
			return new AllSettings(MeshSetting_makeCloneAllSettings(_sharedPtr));
		}

		/// <summary>
		/// This hides the inherited Object.MemberwiseClone inside this class. An internal call
		/// therefore throws instead of copying _sharedPtr, which would leave two finalizers
		/// destroying one pointer.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			// Returns null, not an exception, when this instance holds IntPtr.Zero.
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return MeshSetting_makeEmptySharedPtrAllSettings();
		}

		public AllSettings()
		{
			_sharedPtr = MeshSetting_makeAllSettings();
			// GetMethod with only a name finds public methods on the runtime type, so a subclass
			// can supply DefaultAllSettings. It runs once the native object exists, with no
			// arguments.
			var method = GetType().GetMethod("DefaultAllSettings");
			if (method != null)
			{
				method.Invoke(this, null);
			}
		}

		/// <summary>
		/// Constructs a new unowned Fensarex.StrakonInterfaces.MeshSetting.AllSettings using the given shared pointer.
		/// </summary>
		public AllSettings(IntPtr psharedptr)
		{
			// The finalizer destroys this pointer just as it destroys one from the parameterless
			// constructor, so the pointer's lifetime passes to this wrapper.
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Creates a new unowned copy of this instance.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
			{
				return MeshSetting_makeCopyAllSettings(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// Checks whether the given shared pointer is an empty shared pointer.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero)
			{
				return true;
			}
			return MeshSetting_isEmptySharedPtrAllSettings(psharedptr);
		}

		/// <summary>
		/// Deletes the data at the given shared pointer.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
			{
				MeshSetting_destroyAllSettings(psharedptr);
			}
		}

		/// <summary>
		/// Deletes the data owned by this instance. (Called by the garbage collector when no longer needed.)
		/// </summary>
		~AllSettings()
		{
			// Zeroing the field under the lock means the destroy call runs at most once per
			// instance.
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					MeshSetting_destroyAllSettings(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Returns the shared pointer of this instance.
		/// </summary>
		public IntPtr SharedPtr => _sharedPtr;

		public HAAttributes HA
		{
			get
			{
				// Each read yields a new wrapper around whatever pointer the library returns, so
				// two reads of HA are different objects that compare equal only through Equals.
				IntPtr psharedptr = MeshSetting_getHAAllSettings(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				return new HAAttributes(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setHAAllSettings(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					// The setter passes the wrapper's own pointer, not a copy from
					// CreateNonOwnedSharedPtr; null is sent as IntPtr.Zero.
					MeshSetting_setHAAllSettings(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public NAAttributes NA
		{
			get
			{
				IntPtr psharedptr = MeshSetting_getNAAllSettings(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				return new NAAttributes(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setNAAllSettings(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					MeshSetting_setNAAllSettings(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public MAAttributes MA
		{
			get
			{
				IntPtr psharedptr = MeshSetting_getMAAllSettings(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				return new MAAttributes(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setMAAllSettings(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					MeshSetting_setMAAllSettings(_sharedPtr, value.SharedPtr);
				}
			}
		}
	}
}
