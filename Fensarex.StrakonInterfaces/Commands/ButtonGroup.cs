/*
 * Wraps one native button-group object from dkse-x64.dll behind the _sharedPtr handle, which every
 * member passes to the library and which the finalizer destroys. A wrapper either creates a fresh
 * native object or adopts a handle it is given. Clones and non-owned copies come back from
 * separate native calls as new handles. The CommandIds list crosses the boundary through
 * ArrayFromC: it is read as CommandId wrappers and written back as their handles.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Commands
{
	[Serializable]
	public class ButtonGroup : IEquatable<ButtonGroup>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Handle owned by this wrapper; it is Zero once the finalizer has destroyed it.
		/// </summary>
		protected IntPtr _sharedPtr;

		#region dll declarations
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeButtonGroup();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCopyButtonGroup(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCloneButtonGroup(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeEmptySharedPtrButtonGroup();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_isEmptySharedPtrButtonGroup(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_destroyButtonGroup(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_resizeCommandIdsButtonGroup(IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_addCommandIdsButtonGroup(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_clearCommandIdsButtonGroup(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_insertCommandIdsButtonGroup(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_removeCommandIdsButtonGroup(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_removeAtCommandIdsButtonGroup(IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_getCommandIdsButtonGroup(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_setCommandIdsButtonGroup(IntPtr ptr, ArrayFromC CommandIds);
		#endregion

		#region equality
		/// <summary>
		/// other must be non-null, since its CommandIds is read directly. The result is
		/// ListWrapper.Equals applied to two lists freshly read from native memory.
		/// </summary>
		public bool Equals(ButtonGroup other)
		{
			if (!this.CommandIds.Equals(other.CommandIds)) return false;
			return true;
		}
		public ButtonGroup MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new ButtonGroup(Commands_makeCloneButtonGroup(_sharedPtr));
		}
		/// <summary>
		/// Hides object.MemberwiseClone inside this class, because a shallow copy would duplicate
		/// _sharedPtr and two finalizers would then destroy one handle.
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
			return Commands_makeEmptySharedPtrButtonGroup();
		}
		public ButtonGroup()
		{
			_sharedPtr = Commands_makeButtonGroup();
			// _sharedPtr is set first so that an optional public parameterless DefaultButtonGroup
			// on the runtime type can already set properties on the new native object.
			var defaultmethod = this.GetType().GetMethod("DefaultButtonGroup");
			if (defaultmethod != null)
				defaultmethod.Invoke(this, null);
		}
		/// <summary>
		/// Adopts the handle without copying it, so this wrapper's finalizer will destroy it; one
		/// raw handle must not be given to two wrappers.
		/// </summary>
		public ButtonGroup(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The returned handle comes from the native copy call and this wrapper does not track it,
		/// so the receiver must release it. Returns Zero when this wrapper holds no handle.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Commands_makeCopyButtonGroup(_sharedPtr);
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero)
				return true;
			return Commands_isEmptySharedPtrButtonGroup(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Commands_destroyButtonGroup(psharedptr);
		}
		~ButtonGroup()
		{
			lock(this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Commands_destroyButtonGroup(_sharedPtr);
					// Zeroing the field after the destroy lets a repeated run of this block skip
					// the native call.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion

		/// <summary>
		/// Returns the owned handle itself, so callers must not destroy it.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}

		#region property CommandIds
		public ListWrapper<CommandId> CommandIds
		{
			get
			{
				var obj = new ArrayFromC(0);
				Commands_getCommandIdsButtonGroup(ref obj, _sharedPtr);
				// The list receives its own copy of this group's handle, which is why the
				// ButtonGroup destroy function is passed. It also receives the native add, clear,
				// insert, remove and removeAt calls for CommandIds.
				return obj.DataAsListStructPtr<CommandId>((intptr) => new CommandId(intptr), CreateNonOwnedSharedPtr(), Commands_destroyButtonGroup, Commands_addCommandIdsButtonGroup, Commands_clearCommandIdsButtonGroup, Commands_insertCommandIdsButtonGroup, Commands_removeCommandIdsButtonGroup, Commands_removeAtCommandIdsButtonGroup);
			}
			set
			{
				var obj = new ArrayFromC(0);
				// Only each element's SharedPtr is read into the array, so the CommandId wrappers
				// keep ownership. The temporary array is disposed after the native setter returns.
				obj.ReadFromListStructPtr<CommandId>(value, (structPtr) => structPtr.SharedPtr);
				Commands_setCommandIdsButtonGroup(_sharedPtr, obj);
				obj.Dispose();
			}
		}
		public void ResizeCommandIds(int newSize)
		{
			// newSize is not checked here; ResizeCommandIds(3) passes 3 straight to the native
			// resize.
			Commands_resizeCommandIdsButtonGroup(_sharedPtr, newSize);
		}
		#endregion
	}
}
