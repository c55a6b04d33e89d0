/*
 * Wraps one native Addition record reached through a pointer, so each property read or write is a
 * P/Invoke call and no value is cached on the managed side. An instance either creates its own
 * native object or adopts a pointer it is given, and its finalizer releases that pointer once.
 * Strings cross in a temporary Core.ArrayFromC buffer, while the int, double and bool fields pass
 * directly. Extra pointers from CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr belong to
 * the caller, who releases them with DestroySharedPtr.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.BuiltIn
{
	[Serializable]
	public class Addition : System.IEquatable<Addition>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Pointer to the native object, zero when there is none; the accessors pass it on
		/// unchecked, and the finalizer zeroes it after release so destruction runs once.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_makeAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr BuiltIn_makeAddition();
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_makeCopyAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr BuiltIn_makeCopyAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_makeCloneAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr BuiltIn_makeCloneAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_makeEmptySharedPtrAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr BuiltIn_makeEmptySharedPtrAddition();
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_isEmptySharedPtrAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool BuiltIn_isEmptySharedPtrAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_destroyAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_destroyAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_getKeyAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_getKeyAddition(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_setKeyAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_setKeyAddition(System.IntPtr ptr, Core.ArrayFromC Key);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_getTypeAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern int BuiltIn_getTypeAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_setTypeAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_setTypeAddition(System.IntPtr ptr, int Type);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_getValueDoubleAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern double BuiltIn_getValueDoubleAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_setValueDoubleAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_setValueDoubleAddition(System.IntPtr ptr, double ValueDouble);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_getValueTextAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_getValueTextAddition(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_setValueTextAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_setValueTextAddition(System.IntPtr ptr, Core.ArrayFromC ValueText);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_getIsInstanceAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool BuiltIn_getIsInstanceAddition(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "BuiltIn_setIsInstanceAddition", CallingConvention = CallingConvention.Cdecl)]
		private static extern void BuiltIn_setIsInstanceAddition(System.IntPtr ptr, bool IsInstance);
		
		/// <summary>
		/// Reads both objects' five values from native code in order and stops at the first
		/// mismatch; ValueDouble goes through double.Equals, so two NaN values count as equal here.
		/// </summary>
		public bool Equals(Addition other)
		{
			if(!this.Key.Equals(other.Key)) return false;
			if(!this.Type.Equals(other.Type)) return false;
			if(!this.ValueDouble.Equals(other.ValueDouble)) return false;
			if(!this.ValueText.Equals(other.ValueText)) return false;
			if(!this.IsInstance.Equals(other.IsInstance)) return false;			

			return true;
		}
			
		/// <summary>
		/// Null for a wrapper without a pointer; otherwise the new wrapper adopts the pointer from
		/// the native clone call and releases it in its own finalizer.
		/// </summary>
		public Addition MakeClone()
		{			
			if (this._sharedPtr == System.IntPtr.Zero) return null;
			return new Addition(BuiltIn_makeCloneAddition(this._sharedPtr));
		}
	
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return BuiltIn_makeEmptySharedPtrAddition();
		}
		// default is to have a shared ptr to a new value instance
		public Addition()
		{
			this._sharedPtr = BuiltIn_makeAddition();
			// GetType returns the runtime type, so a public parameterless DefaultAddition declared
			// on a derived class is found and run once the native object exists, to set starting
			// values.
			var mthDefaultData = this.GetType().GetMethod("DefaultAddition");
			if (mthDefaultData != null)
				mthDefaultData.Invoke(this, null);
		}
		// otherwise we can get called from outside our dll to make a c# wrapper of a managed c++ pointer to our struct
		public Addition(System.IntPtr psharedptr)
		{
			// The pointer is adopted and destroyed by this wrapper's finalizer, so it must not
			// also be given to another wrapper or released elsewhere.
			this._sharedPtr = psharedptr;
		}
		/// <summary>
		/// The returned pointer comes from the native copy call and is not tracked by this wrapper;
		/// zero comes back when this wrapper has no pointer.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (this._sharedPtr != System.IntPtr.Zero)
				return BuiltIn_makeCopyAddition(this._sharedPtr);
			return System.IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr == System.IntPtr.Zero) return true;
			return BuiltIn_isEmptySharedPtrAddition(psharedptr);
		}
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			// Zero is skipped, so the zero that CreateNonOwnedSharedPtr gives for an empty wrapper
			// can be passed here without a native call.
			if (psharedptr != System.IntPtr.Zero)
				BuiltIn_destroyAddition(psharedptr);
		}
		~Addition ()
		{
			// The lock makes check, destroy and reset one step, and the reset stops a repeated run
			// from destroying the same pointer again.
			lock (this)
			{
				if (this._sharedPtr != System.IntPtr.Zero)
				{
					BuiltIn_destroyAddition (this._sharedPtr); 
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
		  get { return _sharedPtr; }
		}
		public string Key
		{
			get 
			{			
				// The empty buffer is filled by the native getter; DataAsString builds the
				// returned string from it and also receives a delegate that reads this property
				// again.
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				BuiltIn_getKeyAddition(ref tmp, this._sharedPtr);
				return tmp.DataAsString(() => this.Key);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			// The buffer is disposed as soon as the native setter returns, so the value must be
			// taken during that call.
			tmp.ReadFrom(value);
			BuiltIn_setKeyAddition(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		// int
		public int Type
		{
			get { return BuiltIn_getTypeAddition(this._sharedPtr); }
			set { BuiltIn_setTypeAddition(this._sharedPtr, value); }
		}
		// double
		public double ValueDouble
		{
			get { return BuiltIn_getValueDoubleAddition(this._sharedPtr); }
			set { BuiltIn_setValueDoubleAddition(this._sharedPtr, value); }
		}
		public string ValueText
		{
			get 
			{			
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				BuiltIn_getValueTextAddition(ref tmp, this._sharedPtr);
				return tmp.DataAsString(() => this.ValueText);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			tmp.ReadFrom(value);
			BuiltIn_setValueTextAddition(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		// bool
		public bool IsInstance
		{
			get { return BuiltIn_getIsInstanceAddition(this._sharedPtr); }
			set { BuiltIn_setIsInstanceAddition(this._sharedPtr, value); }
		}
	}
}
