/*
 * Keeps four strings (Url, PtsName, UserName, Password) and a RunTestAutomatically flag in a
 * native object and exposes them as properties that call into the native library on every read and
 * write. The wrapper owns one native pointer, created by the parameterless constructor or adopted
 * from the caller, and its finalizer destroys it. Each string moves through a short-lived
 * Core.ArrayFromC buffer in both directions. Pointers made for other code by the CreateNonOwned
 * methods are freed by the caller through DestroySharedPtr.
 */
using System;
using System.Reflection;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.ReinforcementData
{
	[Serializable]
	public class PTSAccessData : System.IEquatable<PTSAccessData>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Native pointer used by every accessor; it is not checked for zero before use, and the
		/// finalizer clears it after destroying the native object.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makePTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makePTSAccessData();
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeCopyPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeCopyPTSAccessData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeClonePTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeClonePTSAccessData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeEmptySharedPtrPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrPTSAccessData();
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_isEmptySharedPtrPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReinforcementData_isEmptySharedPtrPTSAccessData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_destroyPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_destroyPTSAccessData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getUrlPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_getUrlPTSAccessData(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setUrlPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setUrlPTSAccessData(System.IntPtr ptr, Core.ArrayFromC Url);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getPtsNamePTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_getPtsNamePTSAccessData(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setPtsNamePTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setPtsNamePTSAccessData(System.IntPtr ptr, Core.ArrayFromC PtsName);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getUserNamePTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_getUserNamePTSAccessData(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setUserNamePTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setUserNamePTSAccessData(System.IntPtr ptr, Core.ArrayFromC UserName);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getPasswordPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_getPasswordPTSAccessData(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setPasswordPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setPasswordPTSAccessData(System.IntPtr ptr, Core.ArrayFromC Password);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getRunTestAutomaticallyPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReinforcementData_getRunTestAutomaticallyPTSAccessData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setRunTestAutomaticallyPTSAccessData", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setRunTestAutomaticallyPTSAccessData(System.IntPtr ptr, bool RunTestAutomatically);
		
		/// <summary>
		/// Equality is by content: the four strings and the flag are fetched from both native
		/// objects and compared with Equals, so two wrappers over different native objects holding
		/// the same values are equal.
		/// </summary>
		public bool Equals(PTSAccessData other)
		{
			if(!this.Url.Equals(other.Url)) return false;
			if(!this.PtsName.Equals(other.PtsName)) return false;
			if(!this.UserName.Equals(other.UserName)) return false;
			if(!this.Password.Equals(other.Password)) return false;
			if(!this.RunTestAutomatically.Equals(other.RunTestAutomatically)) return false;			

			return true;
		}
			
		/// <summary>
		/// A wrapper whose pointer is zero clones to null; otherwise the native clone result gets
		/// its own wrapper, which will destroy it.
		/// </summary>
		public PTSAccessData MakeClone()
		{			
			if (this._sharedPtr == System.IntPtr.Zero) return null;
			return new PTSAccessData(ReinforcementData_makeClonePTSAccessData(this._sharedPtr));
		}
	
		/// <summary>
		/// Any call to MemberwiseClone from inside this class binds to this method and throws, so
		/// copies have to go through MakeClone.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}
		/// <summary>
		/// The pointer from the native empty-pointer call is held by no wrapper, so the caller
		/// frees it with DestroySharedPtr.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return ReinforcementData_makeEmptySharedPtrPTSAccessData();
		}
		// default is to have a shared ptr to a new value instance
		public PTSAccessData()
		{
			this._sharedPtr = ReinforcementData_makePTSAccessData();
			// Looks up a public method named DefaultPTSAccessData on the runtime type and invokes
			// it with no arguments after the native object is created, so it can set starting
			// values through the properties.
			var mthDefaultData = this.GetType().GetMethod("DefaultPTSAccessData");
			if (mthDefaultData != null)
				mthDefaultData.Invoke(this, null);
		}
		// otherwise we can get called from outside our dll to make a c# wrapper of a managed c++ pointer to our struct
		public PTSAccessData(System.IntPtr psharedptr)
		{
			// Adopting the pointer means this wrapper's finalizer will destroy it, so the caller
			// must not free it again.
			this._sharedPtr = psharedptr;
		}
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			// Zero means no native object, so there is nothing to copy and zero is returned
			// without calling native code.
			if (this._sharedPtr != System.IntPtr.Zero)
				return ReinforcementData_makeCopyPTSAccessData(this._sharedPtr);
			return System.IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero short-circuits to true; any other pointer is judged by the native side.
			if (psharedptr == System.IntPtr.Zero) return true;
			return ReinforcementData_isEmptySharedPtrPTSAccessData(psharedptr);
		}
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				ReinforcementData_destroyPTSAccessData(psharedptr);
		}
		~PTSAccessData ()
		{
			// Locking and zeroing the field after destroy mean the native object is released at
			// most once even if this body runs again.
			lock (this)
			{
				if (this._sharedPtr != System.IntPtr.Zero)
				{
					ReinforcementData_destroyPTSAccessData (this._sharedPtr); 
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
		  get { return _sharedPtr; }
		}
		public string Url
		{
			get 
			{			
				// The getter passes an empty buffer by reference for the native side to fill, then
				// converts it with DataAsString, which also gets a delegate that rereads Url.
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ReinforcementData_getUrlPTSAccessData(ref tmp, this._sharedPtr);
				return tmp.DataAsString(() => this.Url);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			// ReadFrom loads the string into the buffer, which is passed by value and disposed
			// once the native setter returns.
			tmp.ReadFrom(value);
			ReinforcementData_setUrlPTSAccessData(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		public string PtsName
		{
			get 
			{			
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ReinforcementData_getPtsNamePTSAccessData(ref tmp, this._sharedPtr);
				return tmp.DataAsString(() => this.PtsName);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			tmp.ReadFrom(value);
			ReinforcementData_setPtsNamePTSAccessData(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		public string UserName
		{
			get 
			{			
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ReinforcementData_getUserNamePTSAccessData(ref tmp, this._sharedPtr);
				return tmp.DataAsString(() => this.UserName);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			tmp.ReadFrom(value);
			ReinforcementData_setUserNamePTSAccessData(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		public string Password
		{
			get 
			{			
				// Password takes the same buffer round trip as the other strings, with no further
				// handling here.
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ReinforcementData_getPasswordPTSAccessData(ref tmp, this._sharedPtr);
				return tmp.DataAsString(() => this.Password);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			tmp.ReadFrom(value);
			ReinforcementData_setPasswordPTSAccessData(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		// bool
		public bool RunTestAutomatically
		{
			// The flag is marshalled as a bool in both directions with no conversion on the
			// managed side.
			get { return ReinforcementData_getRunTestAutomaticallyPTSAccessData(this._sharedPtr); }
			set { ReinforcementData_setRunTestAutomaticallyPTSAccessData(this._sharedPtr, value); }
		}
	}
}
