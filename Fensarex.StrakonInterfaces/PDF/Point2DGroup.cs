/*
 * Wraps a native group of 2D points that carries an id, group type, layer, line type and pen
 * number, and keeps one owned handle in _sharedPtr that the finalizer releases. The vertex list is
 * the involved part. Reading Vertices copies the native list into a ListWrapper of Point2D.
 * Writing it packs the Point2D handles into an ArrayFromC for the native setter. ResizeVertices
 * changes the native list length directly.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;


namespace Fensarex.StrakonInterfaces.PDF
{
	
	[Serializable]
	public class Point2DGroup : IEquatable<Point2DGroup>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Owned native handle; IntPtr.Zero means none.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makePoint2DGroup();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeCopyPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeClonePoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern IntPtr PDF_makeEmptySharedPtrPoint2DGroup();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern bool PDF_isEmptySharedPtrPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_destroyPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getIdPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setIdPoint2DGroup(IntPtr ptr, int Id);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getGroupTypePoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setGroupTypePoint2DGroup(IntPtr ptr, int GroupType);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getLayerPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setLayerPoint2DGroup(IntPtr ptr, int Layer);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_resizeVerticesPoint2DGroup(IntPtr ptr, int newSize);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_addVerticesPoint2DGroup(IntPtr ptr, IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_clearVerticesPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_insertVerticesPoint2DGroup(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern bool PDF_removeVerticesPoint2DGroup(IntPtr ptr, IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_removeAtVerticesPoint2DGroup(IntPtr ptr, int idx);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_getVerticesPoint2DGroup(ref ArrayFromC retVal, IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setVerticesPoint2DGroup(IntPtr ptr, ArrayFromC Vertices);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getLineTypePoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setLineTypePoint2DGroup(IntPtr ptr, int LineType);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern int PDF_getPenNumberPoint2DGroup(IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
		static extern void PDF_setPenNumberPoint2DGroup(IntPtr ptr, int PenNumber);

		
		/// <summary>
		/// Field-by-field comparison through the native getters; Vertices is compared with
		/// ListWrapper.Equals on two freshly built lists.
		/// </summary>
		public bool Equals(Point2DGroup other)
		{
			if(!this.Id.Equals(other.Id)) return false;
			if(!this.GroupType.Equals(other.GroupType)) return false;
			if(!this.Layer.Equals(other.Layer)) return false;
			if(!this.Vertices.Equals(other.Vertices)) return false;
			if(!this.LineType.Equals(other.LineType)) return false;
			if(!this.PenNumber.Equals(other.PenNumber)) return false;
			return true;
		}
		
		/// <summary>
		/// Returns null when no handle is held; otherwise a new Point2DGroup adopts the result of
		/// the native clone call.
		/// </summary>
		public Point2DGroup MakeClone()
		{
			if(this._sharedPtr == System.IntPtr.Zero) return null;
			return new Point2DGroup(PDF_makeClonePoint2DGroup(this._sharedPtr));
		}
		
		/// <summary>
		/// Throws instead of copying fields, since a copy would share _sharedPtr with this
		/// wrapper's finalizer.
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
		/// The returned empty handle is not wrapped or tracked; release it with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return PDF_makeEmptySharedPtrPoint2DGroup();
		}
		
		/// <summary>
		/// After creating the native object, uses reflection to find a public parameterless
		/// DefaultPoint2DGroup method on the runtime type and invokes it if one exists.
		/// </summary>
		public Point2DGroup()
		{
			this._sharedPtr = PDF_makePoint2DGroup();
			var mthd = this.GetType ().GetMethod ("DefaultPoint2DGroup");
			if (mthd != null)
				mthd.Invoke (this, null);
		}
		
		/// <summary>
		/// Takes over the handle as it is; this wrapper's finalizer destroys it.
		/// </summary>
		public Point2DGroup(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// Create a new shared_ptr to this object and returns the raw pointer
		/// </summary>
		/// <returns>IntPtr containing the raw pointer to the new shared_ptr</returns>
		public IntPtr CreateNonOwnedSharedPtr() {
			// Each call makes another handle through the copy call, and the caller owns and must
			// release it.
			if(this._sharedPtr != System.IntPtr.Zero) {
				return PDF_makeCopyPoint2DGroup(this._sharedPtr);
			}
			return System.IntPtr.Zero;
		}
		
		/// <summary>
		/// Tests if the submitted raw pointer is a valid shared_ptr
		/// </summary>
		/// <param name="psharedptr">raw pointer to query</param>
		/// <returns>bool, true when pointer is empty, false if it points to an existing object</returns>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			// Zero is handled here so the native check only ever sees nonzero handles.
			if (psharedptr == System.IntPtr.Zero) {
				return true;
			}
			return PDF_isEmptySharedPtrPoint2DGroup(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr) {
			// Zero handles are skipped rather than passed to the native destroy call.
			if (psharedptr != System.IntPtr.Zero) {
				PDF_destroyPoint2DGroup(psharedptr);
			}
		}
		
		/// <summary>
		/// Locks this object and clears _sharedPtr after the destroy call, so a second pass finds
		/// zero and does nothing.
		/// </summary>
		~Point2DGroup() {
			lock(this) {
				if (this._sharedPtr != System.IntPtr.Zero) {
					PDF_destroyPoint2DGroup(this._sharedPtr);
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		
		public IntPtr SharedPtr
		{
			get { return this._sharedPtr; }
		}
		
		
		
		public int Id
		{
			get { return PDF_getIdPoint2DGroup(this._sharedPtr); }
			set { PDF_setIdPoint2DGroup(this._sharedPtr, value); }
		}
		public int GroupType
		{
			get { return PDF_getGroupTypePoint2DGroup(this._sharedPtr); }
			set { PDF_setGroupTypePoint2DGroup(this._sharedPtr, value); }
		}
		public int Layer
		{
			get { return PDF_getLayerPoint2DGroup(this._sharedPtr); }
			set { PDF_setLayerPoint2DGroup(this._sharedPtr, value); }
		}
		public ListWrapper<Point2D> Vertices
		{
			get {
				// Starts with an empty ArrayFromC, which the native getter fills by reference with
				// the current vertices.
				var retVal = new ArrayFromC(0);
				PDF_getVerticesPoint2DGroup (ref retVal, this._sharedPtr);
				// Each element pointer becomes a Point2D. The list also receives a fresh handle to
				// this group, its destroy function and the native add, clear, insert, remove and
				// removeAt calls, so it works on the group through its own handle rather than
				// through this wrapper's _sharedPtr. Every read builds a new list and a new
				// handle.
				var wrapper = retVal.DataAsListStructPtr<Point2D> (
								intptr => new Point2D (intptr),
								this.CreateNonOwnedSharedPtr (),
								PDF_destroyPoint2DGroup,
								PDF_addVerticesPoint2DGroup,
								PDF_clearVerticesPoint2DGroup,
								PDF_insertVerticesPoint2DGroup,
								PDF_removeVerticesPoint2DGroup,
								PDF_removeAtVerticesPoint2DGroup);
				return wrapper;
			}
			
			set {
				// Collects each Point2D's SharedPtr into a new ArrayFromC, hands the whole array
				// to the native setter, and disposes the array only after that call returns, since
				// the setter receives it as its argument.
				ArrayFromC interop =  new ArrayFromC(0);
	      		ArrayFromCSpecialization.ReadFromListStructPtr<Point2D>(ref interop, value, structPtr => structPtr.SharedPtr);
				PDF_setVerticesPoint2DGroup(this._sharedPtr, interop);
				interop.Dispose();
			}
		}
		public void ResizeVertices (int newSize)
		{
			// Passes newSize straight to the native side; no range check is made here.
			PDF_resizeVerticesPoint2DGroup(this._sharedPtr, newSize);
		}
		public int LineType
		{
			get { return PDF_getLineTypePoint2DGroup(this._sharedPtr); }
			set { PDF_setLineTypePoint2DGroup(this._sharedPtr, value); }
		}
		public int PenNumber
		{
			get { return PDF_getPenNumberPoint2DGroup(this._sharedPtr); }
			set { PDF_setPenNumberPoint2DGroup(this._sharedPtr, value); }
		}
	}
}
