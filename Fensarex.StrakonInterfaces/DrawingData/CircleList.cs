namespace Fensarex.StrakonInterfaces.DrawingData
{ 
	using System.Linq.Expressions;
	using System.Reflection;
	using System;
	using Fensarex.StrakonInterfaces;
	using Fensarex.StrakonInterfaces.Core;


	/// <summary>
	/// Managed wrapper that holds one native shared ptr to a circle list; the native object lives
	/// as long as any shared ptr to it, and this wrapper releases its own ptr in the finalizer.
	/// </summary>
	[Serializable()]
	public class CircleList: System.IEquatable<CircleList>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Equality is decided by comparing the Items wrappers only; a null other throws here
		/// rather than returning false.
		/// </summary>
		public bool Equals(CircleList other)
				{
					if (!(this.Items.Equals(other.Items))) return false;
					return true;
				}

		public CircleList MakeClone ()
			{
				// A wrapper with no shared ptr has nothing to clone, so null is returned instead
				// of calling into native code.
				if (_sharedPtr == IntPtr.Zero) return null;
				// The native clone is a separate object with its own shared ptr, which the new
				// wrapper then owns.
				return new CircleList (DrawingData_makeCloneCircleList(_sharedPtr));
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

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCircleList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCopyCircleList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCloneCircleList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeEmptySharedPtrCircleList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrCircleList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_destroyCircleList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_resizeItemsCircleList(System.IntPtr ptr, int newSize);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_addItemsCircleList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_clearItemsCircleList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_insertItemsCircleList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool DrawingData_removeItemsCircleList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_removeAtItemsCircleList(System.IntPtr ptr, int idx);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_getItemsCircleList(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setItemsCircleList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_setItemsCircleList(System.IntPtr ptr, Core.ArrayFromC Items);

		/// <summary>
		/// This function is used as a helper to provide a fresh empty shared ptr. 
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrCircleList();
		}

        /// <summary>
		/// This constructor can be used to create a new c++ instance and also a new shared ptr.
		/// The shared ptr will take ownership of the new object.
        /// </summary>
		public CircleList ()
		{
			// The new shared ptr is owned by this wrapper and released in the finalizer.
			_sharedPtr = DrawingData_makeCircleList(); 

			// A derived type may declare a public DefaultCircleList method to set initial values;
			// it is found by reflection and runs after the native object exists.
			if (this.GetType().GetMethod("DefaultCircleList") != null)
			{
					this.GetType().GetMethod("DefaultCircleList").Invoke(this, null);
			}
		}

        /// <summary>
        /// This constructor can be used as a helper to create a c# wrapper around a c++ shared ptr. 
        /// </summary>
        public CircleList(System.IntPtr psharedptr)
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
				return DrawingData_makeCopyCircleList(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

        /// <summary>
		/// This function can be used to check if the shared ptr is empty or not.
        /// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero is tested first so the native check never gets a null pointer.
			return psharedptr == System.IntPtr.Zero || DrawingData_isEmptySharedPtrCircleList(psharedptr);
		}
	
        /// <summary>
		/// A call to this function will decrement the reference counter of the shared ptr.
        /// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				DrawingData_destroyCircleList(psharedptr);
		}

        /// <summary>
		/// This function will call c++ functions to clean up. 
		/// Complete cleanup by decrementing the shared ptr reference counter member and release ressources if the last ptr is destroyed. 
        /// </summary>
		~CircleList ()
		{
			// The lock and the reset to zero make sure the ptr is released once even if cleanup
			// runs again.
			lock(this)
			{
				if (_sharedPtr != System.IntPtr.Zero)
				{
					DrawingData_destroyCircleList(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

        /// <summary>
		/// Gets the underlying shared ptr.
        /// </summary>
		public System.IntPtr SharedPtr { get { return _sharedPtr; } }
		public ListWrapper<Circle> Items
			{
				get
				{
					//getter	
					Core.ArrayFromC _Items = new Core.ArrayFromC(0);
					DrawingData_getItemsCircleList(ref _Items, _sharedPtr);

					// The returned list keeps its own copy of the shared ptr, so edits made
					// through it reach this native list, and the list stays alive even if this
					// wrapper is collected.
					return _Items.DataAsListStructPtr<Circle>((System.IntPtr intptr) => {return new Circle(intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyCircleList, DrawingData_addItemsCircleList, DrawingData_clearItemsCircleList, DrawingData_insertItemsCircleList, DrawingData_removeItemsCircleList,DrawingData_removeAtItemsCircleList);
				}//end getter

				set
				{
					//setter
					Core.ArrayFromC _Items = new Core.ArrayFromC(0);
					// Only the item shared ptrs are passed; the native side receives references to
					// the same circle objects, not copies.
					_Items.ReadFromListStructPtr<Circle>(value, (Circle structPtr) => {return structPtr.SharedPtr;});
					DrawingData_setItemsCircleList(_sharedPtr, _Items);
					// The temporary array is released right after the native call has used it.
					_Items.Dispose();
				}//end setter
			}

		/// <summary>
		/// Resizing is done in native code; a negative size is passed through unchecked.
		/// </summary>
		public void ResizeItems(System.Int32 newSize){DrawingData_resizeItemsCircleList(_sharedPtr, newSize);}

	};

}
