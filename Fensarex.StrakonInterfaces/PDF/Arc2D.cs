/*
 * Wraps a native PDF arc record in dkse-x64.dll behind a handle, and exposes its id, group type,
 * layer, circle geometry, line type and pen number as properties that read or write the native
 * object on every access. The parameterless constructor creates the handle in _sharedPtr, the
 * IntPtr constructor adopts one, and the finalizer destroys it. Copies go through native calls:
 * MakeClone and Clone ask for a clone, while CreateNonOwnedSharedPtr asks for a second handle that
 * the caller must release, for example with DestroySharedPtr.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonInterfaces.PDF
{
	
	[Serializable]
	public class Arc2D : IEquatable<Arc2D>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle owned by this wrapper; IntPtr.Zero means none, and every property passes
		/// it straight to the native getters and setters.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeArc2D();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeCopyArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeCloneArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeEmptySharedPtrArc2D();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern bool PDF_isEmptySharedPtrArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_destroyArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getIdArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setIdArc2D(IntPtr ptr, int Id);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getGroupTypeArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setGroupTypeArc2D(IntPtr ptr, int GroupType);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getLayerArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setLayerArc2D(IntPtr ptr, int Layer);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_getArcArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setArcArc2D(IntPtr ptr, IntPtr Arc);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getLineTypeArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setLineTypeArc2D(IntPtr ptr, int LineType);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getPenNumberArc2D(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setPenNumberArc2D(IntPtr ptr, int PenNumber);

		
		/// <summary>
		/// Compares field by field through the native getters and stops at the first difference;
		/// Arc is compared with Circle2D.Equals, and a missing arc equals only another missing arc.
		/// </summary>
		public bool Equals(Arc2D other)
		{
			if(!this.Id.Equals(other.Id)) return false;
			if(!this.GroupType.Equals(other.GroupType)) return false;
			if(!this.Layer.Equals(other.Layer)) return false;
			if((this.Arc == null) != (other.Arc == null)) return false;
			if(this.Arc != null && other.Arc != null && !this.Arc.Equals(other.Arc)) return false;
			if(!this.LineType.Equals(other.LineType)) return false;
			if(!this.PenNumber.Equals(other.PenNumber)) return false;
			return true;
		}
		
		/// <summary>
		/// Wraps the handle from the native clone call in a new Arc2D that owns it; returns null
		/// when this wrapper holds no handle.
		/// </summary>
		public Arc2D MakeClone()
		{
			if(this._sharedPtr == System.IntPtr.Zero) return null;
			return new Arc2D(PDF_makeCloneArc2D(this._sharedPtr));
		}
		
		/// <summary>
		/// Hides object.MemberwiseClone inside this class, because a field copy would share
		/// _sharedPtr and both finalizers would then destroy the same handle.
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
		/// Returns a native empty handle that no Arc2D wraps, so no finalizer releases it;
		/// DestroySharedPtr is the matching release.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return PDF_makeEmptySharedPtrArc2D();
		}
		
		/// <summary>
		/// Creates a fresh native object first, then looks up a public method named DefaultArc2D on
		/// the runtime type and invokes it with no arguments if it exists, so a subclass or another
		/// part of this class can fill in defaults once the handle is set.
		/// </summary>
		public Arc2D()
		{
			this._sharedPtr = PDF_makeArc2D();
			var mthd = this.GetType ().GetMethod ("DefaultArc2D");
			if (mthd != null)
				mthd.Invoke (this, null);
		}
		
		/// <summary>
		/// Adopts the given handle without copying it; the finalizer will destroy it, so the caller
		/// must not release it again.
		/// </summary>
		public Arc2D(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// Create a new shared_ptr to this object and returns the raw pointer
		/// </summary>
		/// <returns>IntPtr containing the raw pointer to the new shared_ptr</returns>
		public IntPtr CreateNonOwnedSharedPtr() {
			// Uses the native copy call, not the clone call, so the result refers to this same
			// object; a zero handle yields IntPtr.Zero without any native call.
			if(this._sharedPtr != System.IntPtr.Zero) {
				return PDF_makeCopyArc2D(this._sharedPtr);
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
			return PDF_isEmptySharedPtrArc2D(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != System.IntPtr.Zero) {
				PDF_destroyArc2D(psharedptr);
			}
		}
		
		/// <summary>
		/// Runs under a lock on this object and zeroes _sharedPtr after destroying it, so the
		/// handle is released at most once.
		/// </summary>
		~Arc2D() {
			lock(this) {
				if (this._sharedPtr != System.IntPtr.Zero) {
					PDF_destroyArc2D(this._sharedPtr);
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		
		/// <summary>
		/// Exposes the raw handle without copying it; the handle stays valid only while this
		/// wrapper is alive.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return this._sharedPtr; }
		}
		
		
		
		public int Id
		{
			get { return PDF_getIdArc2D(this._sharedPtr); }
			set { PDF_setIdArc2D(this._sharedPtr, value); }
		}
		public int GroupType
		{
			get { return PDF_getGroupTypeArc2D(this._sharedPtr); }
			set { PDF_setGroupTypeArc2D(this._sharedPtr, value); }
		}
		public int Layer
		{
			get { return PDF_getLayerArc2D(this._sharedPtr); }
			set { PDF_setLayerArc2D(this._sharedPtr, value); }
		}
		public Circle2D Arc
		{
			get {
				// Each read wraps the returned pointer in a new Circle2D, so two reads give
				// distinct objects; a zero pointer reads as null.
				var intPtrData = PDF_getArcArc2D(this._sharedPtr);
				if(intPtrData == System.IntPtr.Zero) return null;
				return new Circle2D(intPtrData);
			}
			set {
				// Null is sent as IntPtr.Zero; otherwise the circle's own handle is passed as it
				// is, with no copy made here.
				if(value == null) PDF_setArcArc2D(this.SharedPtr, System.IntPtr.Zero);
				else {
					PDF_setArcArc2D(this.SharedPtr, value.SharedPtr);
				}
			}
		}
		public int LineType
		{
			get { return PDF_getLineTypeArc2D(this._sharedPtr); }
			set { PDF_setLineTypeArc2D(this._sharedPtr, value); }
		}
		public int PenNumber
		{
			get { return PDF_getPenNumberArc2D(this._sharedPtr); }
			set { PDF_setPenNumberArc2D(this._sharedPtr, value); }
		}
	}
}
