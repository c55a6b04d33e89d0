/*
 * Wraps one native command list from dkse-x64.dll behind an owned _sharedPtr handle that the
 * finalizer destroys. The Commands property reads the native list into Command wrappers through
 * ArrayFromC and writes a list back as the elements' handles. The ListWrapper it returns carries
 * its own copy of this list's handle together with the native edit functions. Cloning and
 * non-owned copies each produce new handles through separate native calls.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Commands
{
	[Serializable]
	public class CommandList : IEquatable<CommandList>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Every native call below receives this handle. It is Zero after finalization.
		/// </summary>
		protected IntPtr _sharedPtr;

		#region dll declarations
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCommandList();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCopyCommandList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCloneCommandList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeEmptySharedPtrCommandList();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_isEmptySharedPtrCommandList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_destroyCommandList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_resizeCommandsCommandList(IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_addCommandsCommandList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_clearCommandsCommandList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_insertCommandsCommandList(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_removeCommandsCommandList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_removeAtCommandsCommandList(IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_getCommandsCommandList(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_setCommandsCommandList(IntPtr ptr, ArrayFromC Commands);
		#endregion

		#region equality
		/// <summary>
		/// other must be non-null. Reading Commands on both sides builds two list wrappers, and
		/// each one holds a new handle copy.
		/// </summary>
		public bool Equals(CommandList other)
		{
			if (!this.Commands.Equals(other.Commands)) return false;
			return true;
		}
		public CommandList MakeClone()
		{
			// Returns null rather than an empty wrapper when this object has no handle.
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new CommandList(Commands_makeCloneCommandList(_sharedPtr));
		}
		/// <summary>
		/// Keeps the inherited shallow copy out of reach, because copying _sharedPtr would leave
		/// two owners of one handle.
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
			return Commands_makeEmptySharedPtrCommandList();
		}
		public CommandList()
		{
			_sharedPtr = Commands_makeCommandList();
			// GetMethod finds only a public method named DefaultCommandList, and Invoke with null
			// arguments requires that method to take no parameters.
			var defaultmethod = this.GetType().GetMethod("DefaultCommandList");
			if (defaultmethod != null)
				defaultmethod.Invoke(this, null);
		}
		/// <summary>
		/// Takes ownership of psharedptr as given; the finalizer will destroy it.
		/// </summary>
		public CommandList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			// This handle is not tracked by this wrapper, so the receiver must destroy it.
			if (_sharedPtr != IntPtr.Zero)
				return Commands_makeCopyCommandList(_sharedPtr);
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero)
				return true;
			return Commands_isEmptySharedPtrCommandList(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// A Zero handle is skipped without a native call.
			if (psharedptr != IntPtr.Zero)
				Commands_destroyCommandList(psharedptr);
		}
		~CommandList()
		{
			lock(this)
			{
				// Clearing the field after destroying it means a repeated run finds Zero and does
				// nothing.
				if (_sharedPtr != IntPtr.Zero)
				{
					Commands_destroyCommandList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion

		/// <summary>
		/// The owned handle is returned as is, so callers must not destroy it.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}

		#region property Commands
		public ListWrapper<Command> Commands
		{
			get
			{
				var obj = new ArrayFromC(0);
				Commands_getCommandsCommandList(ref obj, _sharedPtr);
				// Each returned element pointer is wrapped by the Command(IntPtr) constructor, so
				// each Command owns its handle. The destroy function passed matches the
				// CommandList handle copy passed beside it.
				return obj.DataAsListStructPtr<Command>((intptr) => new Command(intptr), CreateNonOwnedSharedPtr(), Commands_destroyCommandList, Commands_addCommandsCommandList, Commands_clearCommandsCommandList, Commands_insertCommandsCommandList, Commands_removeCommandsCommandList, Commands_removeAtCommandsCommandList);
			}
			set
			{
				var obj = new ArrayFromC(0);
				// The elements' handles are only read, so the Command wrappers stay the owners.
				// The temporary array is disposed once the native setter returns.
				obj.ReadFromListStructPtr<Command>(value, (structPtr) => structPtr.SharedPtr);
				Commands_setCommandsCommandList(_sharedPtr, obj);
				obj.Dispose();
			}
		}
		public void ResizeCommands(int newSize)
		{
			// newSize goes to the native resize unchecked; for example, ResizeCommands(5) passes
			// 5.
			Commands_resizeCommandsCommandList(_sharedPtr, newSize);
		}
		#endregion
	}
}
