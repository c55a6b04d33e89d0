/*
 * Wraps a native stair reinforcement record from dkse-x64.dll with two properties: a nested
 * GeneralCubeModel of additional elements and an integer Version. Both are read and written
 * through native calls on the handle in _sharedPtr. The nested property is rebuilt as a new
 * wrapper on every read and is stored by handle on write. The parameterless constructor creates
 * the native object and then applies DefaultStairReinforcementData. Clones and non-owned copies
 * come from the DLL, and the finalizer destroys the held handle.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using System.Reflection;
using System.Linq.Expressions;
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class StairReinforcementData : IEquatable<StairReinforcementData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle used by every property call. It must be valid before the defaults or any
		/// accessor run.
		/// </summary>
		protected IntPtr _sharedPtr;
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeStairReinforcementData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyStairReinforcementData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneStairReinforcementData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairReinforcementData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairReinforcementData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyStairReinforcementData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_getAdditionalElementsStairReinforcementData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAdditionalElementsStairReinforcementData(IntPtr ptr, IntPtr AdditionalElements);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getVersionStairReinforcementData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setVersionStairReinforcementData(IntPtr ptr, int Version);

		/// <summary>
		/// Called by reflection from the parameterless constructor. Version is not set here, so it
		/// keeps the native constructor's value.
		/// </summary>
		public void DefaultStairReinforcementData()
		{
			AdditionalElements = new GeneralCubeModel();
		}
		/// <summary>
		/// A null AdditionalElements matches only another null, two non-null ones are compared by
		/// their own Equals, and Version is compared last as an integer.
		/// </summary>
		public bool Equals(StairReinforcementData other)
		{
			if((AdditionalElements == null) != (other.AdditionalElements == null)) { return false; }
			if((AdditionalElements != null) && (other.AdditionalElements != null)) { if(!AdditionalElements.Equals(other.AdditionalElements)) return false; }
			if(!Version.Equals(other.Version)) return false;
			return true;
		}
		/// <summary>
		/// Returns null when no handle is held. Otherwise the new wrapper owns the DLL's clone and
		/// frees it when finalized.
		/// </summary>
		public StairReinforcementData MakeClone(){
			if(_sharedPtr == IntPtr.Zero) { return null; }
			return new StairReinforcementData( DialogConfiguration_makeCloneStairReinforcementData(_sharedPtr) ); }
		/// <summary>
		/// Hides Object.MemberwiseClone so no field-level copy can share this handle with a second
		/// finalizer.
		/// </summary>
		private object MemberwiseClone(){ throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
		public object Clone(){ return MakeClone(); }
		public static IntPtr CreateNonOwnedEmptySharedPtr(){ return DialogConfiguration_makeEmptySharedPtrStairReinforcementData(); }
		/// <summary>
		/// The handle is created before the default method, whose setter writes through it.
		/// </summary>
		public StairReinforcementData() { 
			_sharedPtr = DialogConfiguration_makeStairReinforcementData();
			MethodInfo PostC = GetType().GetMethod("DefaultStairReinforcementData");
			if(PostC != null) { PostC.Invoke(this, null); }
		}
		/// <summary>
		/// Adopts an existing pointer with no defaults. Its destruction is left to this instance's
		/// finalizer.
		/// </summary>
		public StairReinforcementData(IntPtr psharedptr)  { 
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Produces a handle that no wrapper stores, so nothing here frees it. A zero handle yields
		/// IntPtr.Zero.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr(){ 
			if(_sharedPtr != IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairReinforcementData(_sharedPtr);
			} else { return IntPtr.Zero; }
		}
		/// <summary>
		/// IntPtr.Zero is treated as empty without a native call. Other pointers are checked by the
		/// DLL.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr){ 
			return ( (psharedptr != IntPtr.Zero) && DialogConfiguration_isEmptySharedPtrStairReinforcementData(psharedptr) ) || (psharedptr == IntPtr.Zero);
		}
		public static void DestroySharedPtr(IntPtr psharedptr){ 
			if(psharedptr != IntPtr.Zero) { DialogConfiguration_destroyStairReinforcementData(psharedptr); }
		}
		/// <summary>
		/// Resets the field after destroying the handle so it is not released twice.
		/// </summary>
		~StairReinforcementData() { 
			lock (this) {
					if(_sharedPtr != IntPtr.Zero) { 
						DialogConfiguration_destroyStairReinforcementData(_sharedPtr);
						_sharedPtr = IntPtr.Zero;
					}
				}
			}
		public IntPtr SharedPtr{
			get{ return _sharedPtr;} }
		/// <summary>
		/// Each get wraps the returned pointer in a new GeneralCubeModel, or returns null for zero.
		/// Each set passes the value's handle, or IntPtr.Zero for null.
		/// </summary>
		public GeneralCubeModel AdditionalElements{
			get { 
				IntPtr tempretVal = DialogConfiguration_getAdditionalElementsStairReinforcementData(_sharedPtr);
				if(tempretVal == IntPtr.Zero) { return null; }
				return new GeneralCubeModel(tempretVal); }
			set { if(value == null) {
				DialogConfiguration_setAdditionalElementsStairReinforcementData(_sharedPtr, IntPtr.Zero);
				} else {
				DialogConfiguration_setAdditionalElementsStairReinforcementData(_sharedPtr, value.SharedPtr); } } }
		public int Version{
			get { return DialogConfiguration_getVersionStairReinforcementData(_sharedPtr);}
			set { DialogConfiguration_setVersionStairReinforcementData(_sharedPtr, value); } }
	}
}
