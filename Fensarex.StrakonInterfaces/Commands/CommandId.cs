/*
 * Wraps one native command-id object whose only data is the Id string, kept behind a _sharedPtr
 * handle that this wrapper owns and its finalizer destroys. ButtonGroup builds its CommandIds
 * elements with the IntPtr constructor, so each element wrapper owns the handle the native getter
 * returned. Id is copied across the boundary through a temporary ArrayFromC in both directions.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Commands
{
	[Serializable]
	public class CommandId : IEquatable<CommandId>, IHasSharedPtr, ICloneable
	{
		protected IntPtr _sharedPtr;

		#region dll declarations
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCommandId();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCopyCommandId(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeCloneCommandId(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Commands_makeEmptySharedPtrCommandId();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Commands_isEmptySharedPtrCommandId(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_destroyCommandId(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_getIdCommandId(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Commands_setIdCommandId(IntPtr ptr, ArrayFromC Id);
		#endregion

		#region equality
		public bool Equals(CommandId other)
		{
			// other must be non-null. The two Id strings are compared, so two distinct native
			// objects with the same text compare equal.
			if (!this.Id.Equals(other.Id)) return false;
			return true;
		}
		public CommandId MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new CommandId(Commands_makeCloneCommandId(_sharedPtr));
		}
		/// <summary>
		/// Throws so that no shallow copy can share _sharedPtr with this instance.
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
			return Commands_makeEmptySharedPtrCommandId();
		}
		public CommandId()
		{
			_sharedPtr = Commands_makeCommandId();
			// The native object already exists when the optional parameterless DefaultCommandId
			// hook runs, so the hook can set Id.
			var defaultmethod = this.GetType().GetMethod("DefaultCommandId");
			if (defaultmethod != null)
				defaultmethod.Invoke(this, null);
		}
		public CommandId(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Zero in gives Zero out. Otherwise it returns a new untracked handle that the caller must
		/// release.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Commands_makeCopyCommandId(_sharedPtr);
			return IntPtr.Zero;
		}
		/// <summary>
		/// Zero counts as empty without a native call, so IsEmptySharedPtr(IntPtr.Zero) is true.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero)
				return true;
			return Commands_isEmptySharedPtrCommandId(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Commands_destroyCommandId(psharedptr);
		}
		~CommandId()
		{
			lock(this)
			{
				// The check and clear run under the instance's monitor, and a Zero field means the
				// handle is already gone.
				if (_sharedPtr != IntPtr.Zero)
				{
					Commands_destroyCommandId(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion

		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}

		#region property Id
		public string Id
		{
			get
			{
				// The native getter fills the ArrayFromC through ref. DataAsString also receives a
				// callback that reads Id again.
				var obj = new ArrayFromC(0);
				Commands_getIdCommandId(ref obj, _sharedPtr);
				return obj.DataAsString(() => Id);
			}
			set
			{
				var obj = new ArrayFromC(0);
				// ReadFrom copies value into the temporary array, which is disposed after the
				// native setter returns.
				obj.ReadFrom(value);
				Commands_setIdCommandId(_sharedPtr, obj);
				obj.Dispose();
			}
		}
		#endregion
	}
}
