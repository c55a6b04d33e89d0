namespace Fensarex.StrakonInterfaces.DrawingData
{ 
	using System.Linq.Expressions;
	using System.Reflection;
	using System;
	using Fensarex.StrakonInterfaces;
	using Fensarex.StrakonInterfaces.Core;


	/// <summary>
	/// Managed wrapper that holds one native shared ptr to a line list; the native object lives as
	/// long as any shared ptr to it, and this wrapper releases its own ptr in the finalizer.
	/// </summary>
	[Serializable()]
	public class LineList: System.IEquatable<LineList>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Equality is decided by comparing the Items wrappers only; a null other throws here
		/// rather than returning false.
		/// </summary>
		public bool Equals(LineList other)
				{
					if (!(this.Items.Equals(other.Items))) return false;
					return true;
				}

		public LineList MakeClone ()
			{
				// A wrapper with no shared ptr has nothing to clone, so null is returned instead
				// of calling into native code.
				if (_sharedPtr == IntPtr.Zero) return null;
				// The native clone is a separate object with its own shared ptr, which the new
				// wrapper then owns.
				return new LineList (DrawingData_makeCloneLineList(_sharedPtr));
			}
		/// <summary>
		/// This hides the inherited shallow copy because two wrappers sharing one raw ptr would
		/// both release it in their finalizers.
		/// </summary>
		private object MemberwiseClone()
			{
				throw new Exception ("Can not memberwise clone! Use MakeClone instead.");
			}
		public object Clone()
			{
				return MakeClone ();
			}


		/// <summary>
		/// Holds zero once the finalizer has released it; every native call below passes it
		/// unchecked.
		/// </summary>
		protected System.IntPtr _sharedPtr;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeLineList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCopyLineList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCloneLineList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeEmptySharedPtrLineList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrLineList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_destroyLineList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_resizeItemsLineList(System.IntPtr ptr, int newSize);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_addItemsLineList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_clearItemsLineList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_insertItemsLineList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool DrawingData_removeItemsLineList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_removeAtItemsLineList(System.IntPtr ptr, int idx);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_getItemsLineList(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setItemsLineList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_setItemsLineList(System.IntPtr ptr, Core.ArrayFromC Items);

		/// <summary>
		/// This function is used as a helper to provide a fresh empty shared ptr. 
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrLineList();
		}

        /// <summary>
		/// This constructor can be used to create a new c++ instance and also a new shared ptr.
		/// The shared ptr will take ownership of the new object.
        /// </summary>
		public LineList ()
		{
			// The new shared ptr is owned by this wrapper and released in the finalizer.
			_sharedPtr = DrawingData_makeLineList(); 

			// A derived type may declare a public DefaultLineList method to set initial values; it
			// is found by reflection and runs after the native object exists.
			if (this.GetType().GetMethod("DefaultLineList") != null)
			{
					this.GetType().GetMethod("DefaultLineList").Invoke(this, null);
			}
		}

        /// <summary>
        /// This constructor can be used as a helper to create a c# wrapper around a c++ shared ptr. 
        /// </summary>
        public LineList(System.IntPtr psharedptr)
		{
			// Takes over the ptr as is, without copying it, so the caller must pass one it no
			// longer releases itself.
			_sharedPtr = psharedptr;
		}

        /// <summary>
		/// This function can be used to create a new c++ shared ptr that points to the same object as the current shared ptr. 
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			// Each call returns a fresh ptr that the caller must release with DestroySharedPtr, or
			// it keeps the native object alive.
			if (_sharedPtr != System.IntPtr.Zero)
				return DrawingData_makeCopyLineList(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

        /// <summary>
		/// This function can be used to check if the shared ptr is empty or not.
        /// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero is tested first so the native check never gets a null pointer.
			return psharedptr == System.IntPtr.Zero || DrawingData_isEmptySharedPtrLineList(psharedptr);
		}
	
        /// <summary>
		/// A call to this function will decrement the reference counter of the shared ptr.
        /// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				DrawingData_destroyLineList(psharedptr);
		}

        /// <summary>
		/// This function will call c++ functions to clean up. 
		/// Complete cleanup by decrementing the shared ptr reference counter member and release ressources if the last ptr is destroyed. 
        /// </summary>
		~LineList ()
		{
			// The lock and the reset to zero make sure the ptr is released once even if cleanup
			// runs again.
			lock(this)
			{
				if (_sharedPtr != System.IntPtr.Zero)
				{
					DrawingData_destroyLineList(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

        /// <summary>
		/// Gets the underlying shared ptr.
        /// </summary>
		public System.IntPtr SharedPtr { get { return _sharedPtr; } }
		public ListWrapper<Line> Items
			{
				get
				{
					//getter	
					Core.ArrayFromC _Items = new Core.ArrayFromC(0);
					// The native side fills the array with the items of the list.
					DrawingData_getItemsLineList(ref _Items, _sharedPtr);

					// The returned list keeps its own copy of the shared ptr, so edits made
					// through it reach this native list, and the list stays alive even if this
					// wrapper is collected.
					return _Items.DataAsListStructPtr<Line>((System.IntPtr intptr) => {return new Line(intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyLineList, DrawingData_addItemsLineList, DrawingData_clearItemsLineList, DrawingData_insertItemsLineList, DrawingData_removeItemsLineList,DrawingData_removeAtItemsLineList);
				}//end getter

				set
				{
					//setter
					Core.ArrayFromC _Items = new Core.ArrayFromC(0);
					// Only the item shared ptrs are passed; the native side receives references to
					// the same line objects, not copies.
					_Items.ReadFromListStructPtr<Line>(value, (Line structPtr) => {return structPtr.SharedPtr;});
					DrawingData_setItemsLineList(_sharedPtr, _Items);
					// The temporary array is released right after the native call has used it.
					_Items.Dispose();
				}//end setter
			}

		/// <summary>
		/// Resizing is done in native code; a negative size is passed through unchecked.
		/// </summary>
		public void ResizeItems(System.Int32 newSize){DrawingData_resizeItemsLineList(_sharedPtr, newSize);}

	};

}
