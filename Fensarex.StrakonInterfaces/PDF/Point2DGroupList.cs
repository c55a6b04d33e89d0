/*
 * Wraps a native list of Point2DGroup records behind an owned handle, with Groups as its only data
 * property. Reading Groups turns the native array into a ListWrapper of Point2DGroup wrappers
 * bound to a fresh handle of this list. Writing Groups packs each group's handle into an
 * ArrayFromC, and ResizeGroups sets the native length. Creation, cloning and release follow the
 * same handle rules as Point2DGroup.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.PDF
{
	
	[Serializable]
	public class Point2DGroupList : IEquatable<Point2DGroupList>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Owned native handle; zero means none, and the finalizer resets it to zero after release.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makePoint2DGroupList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeCopyPoint2DGroupList(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeClonePoint2DGroupList(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeEmptySharedPtrPoint2DGroupList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern bool PDF_isEmptySharedPtrPoint2DGroupList(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_destroyPoint2DGroupList(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_resizeGroupsPoint2DGroupList(IntPtr ptr, int newSize);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_addGroupsPoint2DGroupList(IntPtr ptr, IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_clearGroupsPoint2DGroupList(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_insertGroupsPoint2DGroupList(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern bool PDF_removeGroupsPoint2DGroupList(IntPtr ptr, IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_removeAtGroupsPoint2DGroupList(IntPtr ptr, int idx);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_getGroupsPoint2DGroupList(ref ArrayFromC retVal, IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setGroupsPoint2DGroupList(IntPtr ptr, ArrayFromC Groups);

		
		/// <summary>
		/// Equality depends only on Groups, compared with ListWrapper.Equals on two newly built
		/// lists.
		/// </summary>
		public bool Equals(Point2DGroupList other)
		{
			if(!this.Groups.Equals(other.Groups)) return false;
			return true;
		}
		
		/// <summary>
		/// A new wrapper adopts the native clone result; returns null when no handle is held.
		/// </summary>
		public Point2DGroupList MakeClone()
		{
			if(this._sharedPtr == System.IntPtr.Zero) return null;
			return new Point2DGroupList(PDF_makeClonePoint2DGroupList(this._sharedPtr));
		}
		
		/// <summary>
		/// Throws so that no field copy can share _sharedPtr with this wrapper and release it a
		/// second time.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception ("Can not memberwise clone! Use MakeClone instead.");
        }
		public object Clone()
		{
			return MakeClone();
		}
		
		
		/// <summary>
		/// Returns an untracked empty handle; pair it with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return PDF_makeEmptySharedPtrPoint2DGroupList();
		}
		
		/// <summary>
		/// Creates the native object first, then invokes an optional public DefaultPoint2DGroupList
		/// method found by reflection on the runtime type.
		/// </summary>
		public Point2DGroupList()
		{
			this._sharedPtr = PDF_makePoint2DGroupList();
			var mthd = this.GetType ().GetMethod ("DefaultPoint2DGroupList");
			if (mthd != null)
				mthd.Invoke (this, null);
		}
		
		/// <summary>
		/// Adopts the handle, which this wrapper's finalizer will destroy.
		/// </summary>
		public Point2DGroupList(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// Create a new shared_ptr to this object and returns the raw pointer
		/// </summary>
		/// <returns>IntPtr containing the raw pointer to the new shared_ptr</returns>
		public IntPtr CreateNonOwnedSharedPtr() {
			// Uses the copy call, so the new handle refers to this same list; a zero handle yields
			// zero.
			if(this._sharedPtr != System.IntPtr.Zero) {
				return PDF_makeCopyPoint2DGroupList(this._sharedPtr);
			}
			return System.IntPtr.Zero;
		}
		
		/// <summary>
		/// Tests if the submitted raw pointer is a valid shared_ptr
		/// </summary>
		/// <param name="psharedptr">raw pointer to query</param>
		/// <returns>bool, true when pointer is empty, false if it points to an existing object</returns>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			if (psharedptr == System.IntPtr.Zero) {
				return true;
			}
			return PDF_isEmptySharedPtrPoint2DGroupList(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != System.IntPtr.Zero) {
				PDF_destroyPoint2DGroupList(psharedptr);
			}
		}
		
		~Point2DGroupList() {
			// The lock plus the zeroing keep the native destroy call to one per handle.
			lock(this) {
				if (this._sharedPtr != System.IntPtr.Zero) {
					PDF_destroyPoint2DGroupList(this._sharedPtr);
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		
		public IntPtr SharedPtr
		{
			get { return this._sharedPtr; }
		}
		
		public ListWrapper<Point2DGroup> Groups
		{
			get {
				// The native getter fills this ArrayFromC with the current groups.
				var retVal = new ArrayFromC(0);
				PDF_getGroupsPoint2DGroupList (ref retVal, this._sharedPtr);
				// Wraps each element pointer in a new Point2DGroup, and gives the list a fresh
				// handle to this list plus the native destroy, add, clear, insert, remove and
				// removeAt calls.
				var wrapper = retVal.DataAsListStructPtr<Point2DGroup> (
								intptr => new Point2DGroup (intptr),
								this.CreateNonOwnedSharedPtr (),
								PDF_destroyPoint2DGroupList,
								PDF_addGroupsPoint2DGroupList,
								PDF_clearGroupsPoint2DGroupList,
								PDF_insertGroupsPoint2DGroupList,
								PDF_removeGroupsPoint2DGroupList,
								PDF_removeAtGroupsPoint2DGroupList);
				return wrapper;
			}
			
			set {
				// Packs each group's SharedPtr into the array, calls the native setter, then
				// disposes the array once the setter has returned.
				ArrayFromC interop =  new ArrayFromC(0);
	      		ArrayFromCSpecialization.ReadFromListStructPtr<Point2DGroup>(ref interop, value, structPtr => structPtr.SharedPtr);
				PDF_setGroupsPoint2DGroupList(this._sharedPtr, interop);
				interop.Dispose();
			}
		}
		public void ResizeGroups (int newSize)
		{
			// Forwards newSize to the native list without any check.
			PDF_resizeGroupsPoint2DGroupList(this._sharedPtr, newSize);
		}
	}
}
