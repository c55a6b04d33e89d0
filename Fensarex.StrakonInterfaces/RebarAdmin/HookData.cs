/*
 * Wraps a native HookData object holding two doubles, MandrelFactor and HookFactor, behind an
 * opaque handle; each read or write of either value is a direct call into dkse-x64.dll. Lifetime
 * follows the same pattern as the CpiXml wrappers: a constructor creates or adopts the handle, and
 * the finalizer destroys it.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.RebarAdmin
{
	[Serializable]
	public class HookData : IEquatable<HookData>,IHasSharedPtr , ICloneable
	{

		protected IntPtr _sharedPtr = IntPtr.Zero;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr RebarAdmin_makeHookData ();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr RebarAdmin_makeCopyHookData (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr RebarAdmin_makeCloneHookData (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static IntPtr RebarAdmin_makeEmptySharedPtrHookData ();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static bool RebarAdmin_isEmptySharedPtrHookData (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void RebarAdmin_destroyHookData (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static double RebarAdmin_getMandrelFactorHookData (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void RebarAdmin_setMandrelFactorHookData (IntPtr ptr, double MandrelFactor);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static double RebarAdmin_getHookFactorHookData (IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] extern static void RebarAdmin_setHookFactorHookData (IntPtr ptr, double HookFactor);

		/// <summary>
		/// Compares both factors with double.Equals, which, unlike ==, treats NaN as equal to NaN;
		/// 0.0 and -0.0 still compare equal. Example: if both objects have MandrelFactor NaN and
		/// HookFactor 2.5, the result is true.
		/// </summary>
		public bool Equals(HookData other)
		{
			if(!this.MandrelFactor.Equals(other.MandrelFactor)) return false;
			if(!this.HookFactor.Equals(other.HookFactor)) return false;
			return true;
		}

		/// <summary>
		/// Returns null when there is no handle; otherwise the new HookData owns the library's
		/// clone.
		/// </summary>
		public HookData MakeClone ()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new HookData (RebarAdmin_makeCloneHookData (_sharedPtr));
		}
		
		/// <summary>
		/// Hides the inherited MemberwiseClone within this class; a shallow copy would share
		/// _sharedPtr, and both finalizers would then destroy the same handle.
		/// </summary>
		private object MemberwiseClone ()
		{
			throw new Exception ("Can not memberwise clone! Use MakeClone instead.");
		}
		
		public object Clone ()
		{
			return MakeClone ();
		}
		
		public static IntPtr CreateNonOwnedEmptySharedPtr () {

			return RebarAdmin_makeEmptySharedPtrHookData();
		}
		
		/// <summary>
		/// Creates the native object, then calls a public parameterless DefaultHookData method,
		/// found by reflection on the runtime type, when one exists.
		/// </summary>
		public HookData ()
		{
			_sharedPtr = RebarAdmin_makeHookData ();

			{
				MethodInfo defaultConstructor = this.GetType().GetMethod("DefaultHookData");
				if (defaultConstructor != null)
				{
					defaultConstructor.Invoke(this, null);
				}
			}

		}
		
		public HookData (IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;

		}


		/// <summary>
		/// The extra handle is not kept by this object, so this object's finalizer never releases
		/// it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr () {
			if (_sharedPtr != IntPtr.Zero) {
				return RebarAdmin_makeCopyHookData (_sharedPtr);
			} else {
				return IntPtr.Zero;
			}
		}
		
		public static bool IsEmptySharedPtr (IntPtr psharedptr) {
			return (psharedptr == IntPtr.Zero ? true : RebarAdmin_isEmptySharedPtrHookData(psharedptr));
		}
		
		public static void DestroySharedPtr (IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				RebarAdmin_destroyHookData (psharedptr);
			}
		}
		

		/// <summary>
		/// Zeroing the field after destroying the handle under the lock keeps a repeated run from
		/// destroying it twice.
		/// </summary>
		~HookData ()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					RebarAdmin_destroyHookData (_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		
		public IntPtr SharedPtr {
			get {return _sharedPtr;}
		}
		

		/// <summary>
		/// There is no caching: every get and set crosses into the library.
		/// </summary>
		[ToStringDisplay]
		[PrimitivePropertyAttribute]
		public double MandrelFactor { 
			get {
				return RebarAdmin_getMandrelFactorHookData (_sharedPtr);
			}
			set
			{
				RebarAdmin_setMandrelFactorHookData (_sharedPtr, value);
			}
		}
		
		[ToStringDisplay]
		[PrimitivePropertyAttribute]
		public double HookFactor { 
			get {
				return RebarAdmin_getHookFactorHookData (_sharedPtr);
			}
			set
			{
				RebarAdmin_setHookFactorHookData (_sharedPtr, value);
			}
		}
		


	}

}
