/*
 * Wraps one native toolbar from dkse-x64.dll that holds two scalar settings, LargeIcons and
 * Columns, and a list of ButtonGroup objects, all reached through the owned _sharedPtr handle. The
 * scalars go straight through P/Invoke on each get and set, and nothing is cached in managed
 * fields. The ButtonGroups list crosses the boundary through ArrayFromC, read as ButtonGroup
 * wrappers and written back as their handles. Equality compares the three values in order, and the
 * finalizer destroys the handle.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Commands
{
	[Serializable]
	public class Toolbar : IEquatable<Toolbar>, IHasSharedPtr, ICloneable
	{
		protected IntPtr _sharedPtr;

		#region dll declarations
		/// <summary>
		/// Entry points resolve by method name. Parameters and returns of type bool use the default
		/// 4-byte Win32 BOOL marshaling, because no MarshalAs is given.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeToolbar();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCopyToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCloneToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeEmptySharedPtrToolbar();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_isEmptySharedPtrToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_destroyToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_getLargeIconsToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_setLargeIconsToolbar(IntPtr ptr, bool LargeIcons);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int Commands_getColumnsToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_setColumnsToolbar(IntPtr ptr, int Columns);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_resizeButtonGroupsToolbar(IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_addButtonGroupsToolbar(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_clearButtonGroupsToolbar(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_insertButtonGroupsToolbar(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_removeButtonGroupsToolbar(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_removeAtButtonGroupsToolbar(IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_getButtonGroupsToolbar(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_setButtonGroupsToolbar(IntPtr ptr, ArrayFromC ButtonGroups);
		#endregion

		#region equality
		public bool Equals(Toolbar other)
		{
			// The scalars are compared first, so the ButtonGroups getter, which allocates a handle
			// copy and a list, runs only when LargeIcons and Columns match. For example, true
			// against false returns false after one native read on each side. other must be
			// non-null.
			if (!this.LargeIcons.Equals(other.LargeIcons)) return false;
			if (!this.Columns.Equals(other.Columns)) return false;
			if (!this.ButtonGroups.Equals(other.ButtonGroups)) return false;
			return true;
		}
		public Toolbar MakeClone()
		{
			// Returns null when there is no handle to clone from.
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new Toolbar(Commands_makeCloneToolbar(_sharedPtr));
		}
		/// <summary>
		/// Throws so that a shallow copy cannot duplicate the owned handle.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		#endregion

		#region sharedptr
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Commands_makeEmptySharedPtrToolbar();
		}
		public Toolbar()
		{
			_sharedPtr = Commands_makeToolbar();
			// The hook runs only after _sharedPtr is set, so a DefaultToolbar method can set
			// LargeIcons, Columns or ButtonGroups on the new native object.
			var defaultmethod = this.GetType().GetMethod("DefaultToolbar");
			if (defaultmethod != null)
				defaultmethod.Invoke(this, null);
		}
		/// <summary>
		/// The given handle becomes owned and is destroyed by this wrapper's finalizer.
		/// </summary>
		public Toolbar(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			// The new handle is untracked, so the caller must release it, for example with
			// DestroySharedPtr.
			if (_sharedPtr != IntPtr.Zero)
				return Commands_makeCopyToolbar(_sharedPtr);
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Zero is treated as empty without calling into the library.
			if (psharedptr == IntPtr.Zero)
				return true;
			return Commands_isEmptySharedPtrToolbar(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Commands_destroyToolbar(psharedptr);
		}
		~Toolbar()
		{
			lock(this)
			{
				// The field is zeroed after the destroy, so a second pass skips the native call.
				if (_sharedPtr != IntPtr.Zero)
				{
					Commands_destroyToolbar(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion

		/// <summary>
		/// Returns the owned handle, not a copy.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}

		#region property LargeIcons
		public bool LargeIcons
		{
			get
			{
				// No value is cached; each get is a native call.
				return Commands_getLargeIconsToolbar(_sharedPtr);
			}
			set
			{
				Commands_setLargeIconsToolbar(_sharedPtr, value);
			}
		}
		#endregion

		#region property Columns
		public int Columns
		{
			get
			{
				return Commands_getColumnsToolbar(_sharedPtr);
			}
			set
			{
				// The value is forwarded unchecked, so 0 or a negative value reaches the native
				// setter as is.
				Commands_setColumnsToolbar(_sharedPtr, value);
			}
		}
		#endregion

		#region property ButtonGroups
		public ListWrapper<ButtonGroup> ButtonGroups
		{
			get
			{
				var obj = new ArrayFromC(0);
				Commands_getButtonGroupsToolbar(ref obj, _sharedPtr);
				// Each element pointer becomes a ButtonGroup that owns it. The list holds a copy
				// of the Toolbar handle, which is why the Toolbar destroy function is passed.
				return obj.DataAsListStructPtr<ButtonGroup>((intptr) => new ButtonGroup(intptr), CreateNonOwnedSharedPtr(), Commands_destroyToolbar, Commands_addButtonGroupsToolbar, Commands_clearButtonGroupsToolbar, Commands_insertButtonGroupsToolbar, Commands_removeButtonGroupsToolbar, Commands_removeAtButtonGroupsToolbar);
			}
			set
			{
				var obj = new ArrayFromC(0);
				// Only the groups' handles are written into the array, and the array is disposed
				// after the native setter returns.
				obj.ReadFromListStructPtr<ButtonGroup>(value, (structPtr) => structPtr.SharedPtr);
				Commands_setButtonGroupsToolbar(_sharedPtr, obj);
				obj.Dispose();
			}
		}
		public void ResizeButtonGroups(int newSize)
		{
			// newSize is passed through as is; for example, ResizeButtonGroups(2) forwards 2.
			Commands_resizeButtonGroupsToolbar(_sharedPtr, newSize);
		}
		#endregion
	}
}
