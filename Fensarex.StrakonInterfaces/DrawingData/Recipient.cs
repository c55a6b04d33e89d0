namespace Fensarex.StrakonInterfaces.DrawingData
{ 
	using System.Linq.Expressions;
	using System.Reflection;
	using System;
	using Fensarex.StrakonInterfaces;
	using Fensarex.StrakonInterfaces.Core;


	/// <summary>
	/// Managed wrapper for a native recipient record with four text fields, each read from and
	/// written to native code on every access.
	/// </summary>
	[Serializable()]
	public class Recipient: System.IEquatable<Recipient>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// All four strings must match; each getter crosses into native code, so one comparison
		/// makes up to eight native calls, and a null other or a null field value throws.
		/// </summary>
		public bool Equals(Recipient other)
				{
					if (!(this.Name.Equals(other.Name))) return false;
					if (!(this.Mission.Equals(other.Mission))) return false;
					if (!(this.City.Equals(other.City))) return false;
					if (!(this.Description.Equals(other.Description))) return false;
					return true;
				}

		public Recipient MakeClone ()
			{
				// A wrapper with no shared ptr has nothing to clone, so null is returned instead
				// of calling into native code.
				if (_sharedPtr == IntPtr.Zero) return null;
				// The native clone is a separate record with its own shared ptr, which the new
				// wrapper then owns.
				return new Recipient (DrawingData_makeCloneRecipient(_sharedPtr));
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

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeRecipient();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCopyRecipient(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCloneRecipient(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeEmptySharedPtrRecipient();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrRecipient(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_destroyRecipient(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getNameRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_getNameRecipient(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setNameRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_setNameRecipient(System.IntPtr ptr, Core.ArrayFromC Name);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getMissionRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_getMissionRecipient(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setMissionRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_setMissionRecipient(System.IntPtr ptr, Core.ArrayFromC Mission);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getCityRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_getCityRecipient(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setCityRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_setCityRecipient(System.IntPtr ptr, Core.ArrayFromC City);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDescriptionRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_getDescriptionRecipient(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDescriptionRecipient", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern void DrawingData_setDescriptionRecipient(System.IntPtr ptr, Core.ArrayFromC Description);

		/// <summary>
		/// This function is used as a helper to provide a fresh empty shared ptr. 
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrRecipient();
		}

        /// <summary>
		/// This constructor can be used to create a new c++ instance and also a new shared ptr.
		/// The shared ptr will take ownership of the new object.
        /// </summary>
		public Recipient ()
		{
			// The new shared ptr is owned by this wrapper and released in the finalizer.
			_sharedPtr = DrawingData_makeRecipient(); 

			// A derived type may declare a public DefaultRecipient method to set initial values;
			// it is found by reflection and runs after the native record exists.
			if (this.GetType().GetMethod("DefaultRecipient") != null)
			{
					this.GetType().GetMethod("DefaultRecipient").Invoke(this, null);
			}
		}

        /// <summary>
        /// This constructor can be used as a helper to create a c# wrapper around a c++ shared ptr. 
        /// </summary>
        public Recipient(System.IntPtr psharedptr)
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
			// it keeps the native record alive.
			if (_sharedPtr != System.IntPtr.Zero)
				return DrawingData_makeCopyRecipient(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

        /// <summary>
		/// This function can be used to check if the shared ptr is empty or not.
        /// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero is tested first so the native check never gets a null pointer.
			return psharedptr == System.IntPtr.Zero || DrawingData_isEmptySharedPtrRecipient(psharedptr);
		}
	
        /// <summary>
		/// A call to this function will decrement the reference counter of the shared ptr.
        /// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				DrawingData_destroyRecipient(psharedptr);
		}

        /// <summary>
		/// This function will call c++ functions to clean up. 
		/// Complete cleanup by decrementing the shared ptr reference counter member and release ressources if the last ptr is destroyed. 
        /// </summary>
		~Recipient ()
		{
			// The lock and the reset to zero make sure the ptr is released once even if cleanup
			// runs again.
			lock(this)
			{
				if (_sharedPtr != System.IntPtr.Zero)
				{
					DrawingData_destroyRecipient(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

        /// <summary>
		/// Gets the underlying shared ptr.
        /// </summary>
		public System.IntPtr SharedPtr { get { return _sharedPtr; } }
		public System.String Name
			{
				get
				{
					//getter	
					Core.ArrayFromC _Name = new Core.ArrayFromC(0);
					DrawingData_getNameRecipient(ref _Name, _sharedPtr);

					// The lambda is passed along with the text; nothing is cached, so every read
					// returns the current native value.
					return _Name.DataAsString(() => Name);
				}//end getter

				set
				{
					//setter
					Core.ArrayFromC _Name = new Core.ArrayFromC(0);
					// The string is copied into a temporary native array, which is released once
					// the setter call returns.
					_Name.ReadFrom(value);
					DrawingData_setNameRecipient(_sharedPtr, _Name);
					_Name.Dispose();
				}//end setter
			}

		public System.String Mission
			{
				get
				{
					//getter	
					Core.ArrayFromC _Mission = new Core.ArrayFromC(0);
					DrawingData_getMissionRecipient(ref _Mission, _sharedPtr);

					// Read fresh from native code on each access, as with Name.
					return _Mission.DataAsString(() => Mission);
				}//end getter

				set
				{
					//setter
					Core.ArrayFromC _Mission = new Core.ArrayFromC(0);
					_Mission.ReadFrom(value);
					DrawingData_setMissionRecipient(_sharedPtr, _Mission);
					_Mission.Dispose();
				}//end setter
			}

		public System.String City
			{
				get
				{
					//getter	
					Core.ArrayFromC _City = new Core.ArrayFromC(0);
					DrawingData_getCityRecipient(ref _City, _sharedPtr);

					// Read fresh from native code on each access, as with Name.
					return _City.DataAsString(() => City);
				}//end getter

				set
				{
					//setter
					Core.ArrayFromC _City = new Core.ArrayFromC(0);
					_City.ReadFrom(value);
					DrawingData_setCityRecipient(_sharedPtr, _City);
					_City.Dispose();
				}//end setter
			}

		public System.String Description
			{
				get
				{
					//getter	
					Core.ArrayFromC _Description = new Core.ArrayFromC(0);
					DrawingData_getDescriptionRecipient(ref _Description, _sharedPtr);

					// Read fresh from native code on each access, as with Name.
					return _Description.DataAsString(() => Description);
				}//end getter

				set
				{
					//setter
					Core.ArrayFromC _Description = new Core.ArrayFromC(0);
					// The text is copied into a temporary array, which is released right after the
					// native call has used it.
					_Description.ReadFrom(value);
					DrawingData_setDescriptionRecipient(_sharedPtr, _Description);
					_Description.Dispose();
				}//end setter
			}

	};

}
