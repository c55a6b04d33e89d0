/*
 * Wraps a native ReinforcementSet holding a list of Reinforcement objects and an AnnotatedInCube
 * flag, reading and writing both through P/Invoke on every access. Reading Reinforcements yields a
 * ListWrapper built from the native array and handed a separate pointer to this set together with
 * the native destroy, add, clear, insert, remove and removeAt calls. Writing it sends the
 * elements' own native pointers back in a Core.ArrayFromC buffer, and ResizeReinforcements changes
 * the length natively. The wrapper owns one pointer, released by its finalizer, while pointers it
 * gives out belong to the caller.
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
	public class ReinforcementSet : System.IEquatable<ReinforcementSet>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Owned pointer to the native set; zero once the finalizer has released it.
		/// </summary>
		protected System.IntPtr _sharedPtr;
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeReinforcementSet();
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeCopyReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeCopyReinforcementSet(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeCloneReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeCloneReinforcementSet(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_makeEmptySharedPtrReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrReinforcementSet();
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_isEmptySharedPtrReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReinforcementData_isEmptySharedPtrReinforcementSet(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_destroyReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_destroyReinforcementSet(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_resizeReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_resizeReinforcementsReinforcementSet(System.IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_addReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_addReinforcementsReinforcementSet(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_clearReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_clearReinforcementsReinforcementSet(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_insertReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_insertReinforcementsReinforcementSet(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_removeReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReinforcementData_removeReinforcementsReinforcementSet(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_removeAtReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_removeAtReinforcementsReinforcementSet(System.IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_getReinforcementsReinforcementSet(ref Core.ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setReinforcementsReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setReinforcementsReinforcementSet(System.IntPtr ptr, Core.ArrayFromC Reinforcements);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_getAnnotatedInCubeReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool ReinforcementData_getAnnotatedInCubeReinforcementSet(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "ReinforcementData_setAnnotatedInCubeReinforcementSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ReinforcementData_setAnnotatedInCubeReinforcementSet(System.IntPtr ptr, bool AnnotatedInCube);
		
		/// <summary>
		/// Compares the lists with ListWrapper's own Equals and then the flag; each side's list is
		/// freshly built by the getter, so the result depends on how ListWrapper defines equality.
		/// </summary>
		public bool Equals(ReinforcementSet other)
		{
			if(!this.Reinforcements.Equals(other.Reinforcements)) return false;
			if(!this.AnnotatedInCube.Equals(other.AnnotatedInCube)) return false;			

			return true;
		}
			
		public ReinforcementSet MakeClone()
		{			
			if (this._sharedPtr == System.IntPtr.Zero) return null;
			// The native clone result is adopted by the new wrapper; a wrapper without a pointer
			// yields null instead.
			return new ReinforcementSet(ReinforcementData_makeCloneReinforcementSet(this._sharedPtr));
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
			return ReinforcementData_makeEmptySharedPtrReinforcementSet();
		}
		// default is to have a shared ptr to a new value instance
		public ReinforcementSet()
		{
			// The native set is created first so that a DefaultReinforcementSet method, if the
			// runtime type has one, can fill Reinforcements through the property.
			this._sharedPtr = ReinforcementData_makeReinforcementSet();
			var mthDefaultData = this.GetType().GetMethod("DefaultReinforcementSet");
			if (mthDefaultData != null)
				mthDefaultData.Invoke(this, null);
		}
		// otherwise we can get called from outside our dll to make a c# wrapper of a managed c++ pointer to our struct
		public ReinforcementSet(System.IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			// The copy pointer goes to the caller, and the Reinforcements getter also uses it to
			// give each ListWrapper its own pointer to this set.
			if (this._sharedPtr != System.IntPtr.Zero)
				return ReinforcementData_makeCopyReinforcementSet(this._sharedPtr);
			return System.IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr == System.IntPtr.Zero) return true;
			// Zero counts as empty without a native call; other pointers are checked natively.
			return ReinforcementData_isEmptySharedPtrReinforcementSet(psharedptr);
		}
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				ReinforcementData_destroyReinforcementSet(psharedptr);
		}
		~ReinforcementSet ()
		{
			lock (this)
			{
				// The check inside the lock plus the reset to zero keep the native set from being
				// destroyed twice by this wrapper.
				if (this._sharedPtr != System.IntPtr.Zero)
				{
					ReinforcementData_destroyReinforcementSet (this._sharedPtr); 
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
		  get { return _sharedPtr; }
		}
		public ListWrapper<Reinforcement> Reinforcements
		{
			get 
			{			
			var tmp = new Core.ArrayFromC(0);
			ReinforcementData_getReinforcementsReinforcementSet(ref tmp, this._sharedPtr);
			// Each element pointer in the filled buffer is wrapped by a new Reinforcement through
			// its IntPtr constructor, so every read of this property builds fresh element wrappers
			// and a fresh list.
			return tmp.DataAsListStructPtr<Reinforcement>((System.IntPtr intptr) => {
				return new Reinforcement(intptr);
			}, this.CreateNonOwnedSharedPtr(), ReinforcementData_destroyReinforcementSet, ReinforcementData_addReinforcementsReinforcementSet, ReinforcementData_clearReinforcementsReinforcementSet, ReinforcementData_insertReinforcementsReinforcementSet, ReinforcementData_removeReinforcementsReinforcementSet, ReinforcementData_removeAtReinforcementsReinforcementSet);
			}
			set 
			{			
			var tmp = new Core.ArrayFromC(0);
			// The selector hands over each element's SharedPtr itself rather than a copy, so the
			// native set receives the pointers those Reinforcement wrappers hold; the buffer is
			// disposed after the native setter returns.
			tmp.ReadFromListStructPtr<Reinforcement>(value, (Reinforcement structPtr) => { return structPtr.SharedPtr; } );
			ReinforcementData_setReinforcementsReinforcementSet(this._sharedPtr, tmp);
			tmp.Dispose();
			}
		}
		public void ResizeReinforcements(int newSize)
		{
			// newSize goes to native code unchanged; no range check is made here, so a negative
			// value reaches the native side as is.
			ReinforcementData_resizeReinforcementsReinforcementSet(this._sharedPtr, newSize);
		}
		// bool
		public bool AnnotatedInCube
		{
			// A direct bool round trip to the native set, with nothing cached.
			get { return ReinforcementData_getAnnotatedInCubeReinforcementSet(this._sharedPtr); }
			set { ReinforcementData_setAnnotatedInCubeReinforcementSet(this._sharedPtr, value); }
		}
	}
}
