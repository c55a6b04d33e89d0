/*
 * Wraps a native list of LinetypeWithTextData elements behind a handle. Construction, cloning,
 * handle copying and finalization work as in the element wrappers. The Items getter turns the
 * native buffer into a ListWrapper and passes it several things: a factory that wraps each element
 * handle in a new LinetypeWithTextData, a second list handle from CreateNonOwnedSharedPtr, and the
 * list's destroy, add, clear, insert, remove and remove-at entry points. The Items setter rebuilds
 * the native contents from each element's SharedPtr. ResizeItems hands a new length straight to
 * native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;
using HANDLE = System.IntPtr;
using Fensarex.StrakonInterfaces.Core;


using SharedPtr = System.IntPtr;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class LinetypeWithTextDataList : IEquatable<LinetypeWithTextDataList>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// List handle; zero means no native list, and MakeClone and CreateNonOwnedSharedPtr then
		/// return null and zero.
		/// </summary>
		protected HANDLE _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeLinetypeWithTextDataList();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCopyLinetypeWithTextDataList(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCloneLinetypeWithTextDataList(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeEmptySharedPtrLinetypeWithTextDataList();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrLinetypeWithTextDataList(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyLinetypeWithTextDataList(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_resizeItemsLinetypeWithTextDataList(HANDLE ptr, int newSize);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_addItemsLinetypeWithTextDataList(HANDLE ptr, HANDLE objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_clearItemsLinetypeWithTextDataList(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_insertItemsLinetypeWithTextDataList(HANDLE ptr, int idx, HANDLE objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_removeItemsLinetypeWithTextDataList(HANDLE ptr, HANDLE objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_removeAtItemsLinetypeWithTextDataList(HANDLE ptr, int idx);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_getItemsLinetypeWithTextDataList(ref ArrayFromC retVal, HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setItemsLinetypeWithTextDataList(HANDLE ptr, ArrayFromC Items);

		/// <summary>
		/// Equality rests entirely on ListWrapper.Equals between two wrappers that the Items getter
		/// builds fresh for this call.
		/// </summary>
		public bool Equals(LinetypeWithTextDataList other) {
			if(!Items.Equals(other.Items))
				return false;
			return true;
		}

		/// <summary>
		/// Null for a zero handle; otherwise the list cloned by native code is owned by the new
		/// instance.
		/// </summary>
		public LinetypeWithTextDataList MakeClone()
		{
			if(_sharedPtr == System.IntPtr.Zero)
				return null;
			else
				return new LinetypeWithTextDataList(DialogConfiguration_makeCloneLinetypeWithTextDataList(_sharedPtr));
		}

		/// <summary>
		/// Throws rather than copy fields, because two instances sharing _sharedPtr would both
		/// destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// Bare native handle with no finalizer behind it; DestroySharedPtr releases it.
		/// </summary>
		public static HANDLE CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrLinetypeWithTextDataList();
		}

		public LinetypeWithTextDataList()
		{
			_sharedPtr = DialogConfiguration_makeLinetypeWithTextDataList();

			// If this is of a derived (C#-defined) type, also call its virtual defaults:
			MethodInfo ptr;

			// Invoked only after the native list exists; it must be public and parameterless, and
			// its name must be unique, for GetMethod and Invoke to succeed.
			ptr = GetType().GetMethod("DefaultLinetypeWithTextDataList");
			if(ptr != null)
				ptr.Invoke(this, null);
		}

		/// <summary>
		/// Takes over the handle; the finalizer destroys it, so do not also destroy it or wrap it
		/// twice.
		/// </summary>
		public LinetypeWithTextDataList(SharedPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// New native copy handle for the caller, or zero when this instance is empty.
		/// </summary>
		public SharedPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != System.IntPtr.Zero)
				return DialogConfiguration_makeCopyLinetypeWithTextDataList(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(SharedPtr psharedptr)
		{
			// Zero is empty without a native call.
			return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrLinetypeWithTextDataList(psharedptr);
		}

		public static void DestroySharedPtr(SharedPtr psharedptr)
		{
			if(psharedptr != System.IntPtr.Zero)
				DialogConfiguration_destroyLinetypeWithTextDataList(psharedptr);
		}

		~LinetypeWithTextDataList()
		{
			// The handle is zeroed after destruction, so a repeated run skips the native call.
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					DialogConfiguration_destroyLinetypeWithTextDataList(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
			get {
					return _sharedPtr;
				}
		}
		public ListWrapper<DialogConfiguration.LinetypeWithTextData> Items
		{
			get {
					// Empty buffer passed by reference for the native getter to fill with the
					// element data.
					ArrayFromC retVal = new ArrayFromC(0);
					DialogConfiguration_getItemsLinetypeWithTextDataList(ref retVal, _sharedPtr);
					// Each element handle becomes an owning LinetypeWithTextData, whose finalizer
					// destroys it. The wrapper receives its own list handle from
					// CreateNonOwnedSharedPtr, separate from _sharedPtr, together with the
					// matching list destroy function.
					return ArrayFromCSpecialization.DataAsListStructPtr<DialogConfiguration.LinetypeWithTextData>(
							retVal, 
							(SharedPtr intptr) => new DialogConfiguration.LinetypeWithTextData(intptr), 
							CreateNonOwnedSharedPtr(), 
							DialogConfiguration_destroyLinetypeWithTextDataList, 
							DialogConfiguration_addItemsLinetypeWithTextDataList, 
							DialogConfiguration_clearItemsLinetypeWithTextDataList, 
							DialogConfiguration_insertItemsLinetypeWithTextDataList, 
							DialogConfiguration_removeItemsLinetypeWithTextDataList, 
							DialogConfiguration_removeAtItemsLinetypeWithTextDataList
						);
				}
			set {
					ArrayFromC Items_ = new ArrayFromC(0);
					// Each element contributes its SharedPtr as it stands, so an element wrapping
					// a zero handle contributes zero.
					ArrayFromCSpecialization.ReadFromListStructPtr<DialogConfiguration.LinetypeWithTextData>(ref Items_, value, (DialogConfiguration.LinetypeWithTextData structPtr) => structPtr.SharedPtr);
					DialogConfiguration_setItemsLinetypeWithTextDataList(_sharedPtr, Items_);
					// Disposed only after the native setter has returned.
					Items_.Dispose();
				}
		}
		public void ResizeItems(int newSize)
		{
			// newSize reaches native code unchecked here.
			DialogConfiguration_resizeItemsLinetypeWithTextDataList(_sharedPtr, newSize);
		}
	}
}
