/*
 * Presents a native straight dimension from dkse-x64.dll as a managed object, using a pointer that
 * the wrapper owns and destroys in its finalizer. Each property forwards to a getter or setter
 * export. Three points, an angle, a style and a second text are read and written on demand, so
 * nothing is cached on the managed side. Text crosses the boundary in ArrayFromC buffers, while
 * points and style cross as their own wrappers' pointers. Cloning asks the library for a new
 * native object and wraps it separately, so the copy's lifetime is independent of the original's.
 */
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class Dimension : IEquatable<Dimension>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeDimension();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeCopyDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeCloneDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeEmptySharedPtrDimension();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern bool DrawingData_isEmptySharedPtrDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_destroyDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getSourceVertexDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setSourceVertexDimension(System.IntPtr ptr, System.IntPtr SourceVertex);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getTargetVertexDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setTargetVertexDimension(System.IntPtr ptr, System.IntPtr TargetVertex);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getLinePointDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setLinePointDimension(System.IntPtr ptr, System.IntPtr LinePoint);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_getSecondDimensionTextDimension(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setSecondDimensionTextDimension(System.IntPtr ptr, ArrayFromC SecondDimensionText);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern double DrawingData_getAngleDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setAngleDimension(System.IntPtr ptr, double Angle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getStyleDimension(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setStyleDimension(System.IntPtr ptr, System.IntPtr Style);
		/// <summary>
		/// Each property is fetched anew from the library on every comparison. For the point and
		/// style members, matching nulls pass, a null against a non-null fails, and two non-null
		/// values are compared with their own Equals.
		/// </summary>
		public bool Equals(Dimension other)
		{
			if ((this.SourceVertex == null) != (other.SourceVertex == null)) { return false; }
			if ((this.SourceVertex != null) && (other.SourceVertex != null)) {
				if (!this.SourceVertex.Equals(other.SourceVertex)) { return false; }
			}
			if ((this.TargetVertex == null) != (other.TargetVertex == null)) { return false; }
			if ((this.TargetVertex != null) && (other.TargetVertex != null)) {
				if (!this.TargetVertex.Equals(other.TargetVertex)) { return false; }
			}
			if ((this.LinePoint == null) != (other.LinePoint == null)) { return false; }
			if ((this.LinePoint != null) && (other.LinePoint != null)) {
				if (!this.LinePoint.Equals(other.LinePoint)) { return false; }
			}
			// string.Equals is ordinal and case-sensitive, so texts differing only by letter case
			// count as different dimensions.
			if (!this.SecondDimensionText.Equals(other.SecondDimensionText)) { return false; }
			// double.Equals treats NaN as equal to NaN, so two dimensions with an undefined angle
			// still match.
			if (!this.Angle.Equals(other.Angle)) { return false; }
			if ((this.Style == null) != (other.Style == null)) { return false; }
			if ((this.Style != null) && (other.Style != null)) {
				if (!this.Style.Equals(other.Style)) { return false; }
			}
			return true;
		}
		/// <summary>
		/// Yields null for a wrapper without a handle. Otherwise the cloned native object belongs
		/// to the new Dimension alone.
		/// </summary>
		public Dimension MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new Dimension(DrawingData_makeCloneDimension(_sharedPtr));
		}
		/// <summary>
		/// Any use of MemberwiseClone within this class lands here instead of the object method.
		/// This keeps two instances from sharing, and both finalizing, one pointer.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return this.MakeClone();
		}
		protected System.IntPtr _sharedPtr;
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrDimension();
		}
		/// <summary>
		/// The public parameterless DefaultDimension is located by name on the actual runtime type
		/// and invoked once the native object exists. Only a subclass that declares it gets
		/// defaults this way.
		/// </summary>
		public Dimension()
		{
			this._sharedPtr = DrawingData_makeDimension();
			var theMethod = this.GetType().GetMethod("DefaultDimension");
			if (theMethod != null) { theMethod.Invoke(this, null); }
		}
		/// <summary>
		/// Takes the pointer as is, so the finalizer destroys it; passing one pointer to two
		/// wrappers would destroy it twice.
		/// </summary>
		public Dimension(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// A zero handle gives zero with no native call. Any other result is left for the caller to
		/// release, because this instance keeps no reference to it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero) {
				return DrawingData_makeCopyDimension(_sharedPtr);
			} else {
				return IntPtr.Zero;
			}
		}
		/// <summary>
		/// A zero pointer is reported empty without calling the library.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return ((psharedptr == IntPtr.Zero) || (DrawingData_isEmptySharedPtrDimension(psharedptr) != false));
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero) {
				DrawingData_destroyDimension(psharedptr);
			}
		}
		/// <summary>
		/// Zeroing _sharedPtr after the destroy call means a second run finds nothing to release.
		/// </summary>
		~Dimension()
		{
			lock (this) { if (_sharedPtr != IntPtr.Zero) { DrawingData_destroyDimension(_sharedPtr); _sharedPtr = IntPtr.Zero; } }
		}
		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D SourceVertex
		{
			get
			{
				var retVal = DrawingData_getSourceVertexDimension(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
			}
			set
			{
				// Clearing the point sends a zero pointer. A non-null point passes its own
				// SharedPtr, which stays with that point.
				if (value == null) {
					DrawingData_setSourceVertexDimension(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setSourceVertexDimension(_sharedPtr, value.SharedPtr);
				}
			}
		}
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D TargetVertex
		{
			get
			{
				var retVal = DrawingData_getTargetVertexDimension(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
			}
			set
			{
				if (value == null) {
					DrawingData_setTargetVertexDimension(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setTargetVertexDimension(_sharedPtr, value.SharedPtr);
				}
			}
		}
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D LinePoint
		{
			get
			{
				var retVal = DrawingData_getLinePointDimension(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
			}
			set
			{
				if (value == null) {
					DrawingData_setLinePointDimension(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setLinePointDimension(_sharedPtr, value.SharedPtr);
				}
			}
		}
		public string SecondDimensionText
		{
			get
			{
				// Starts from an empty ArrayFromC that the native call fills through the ref
				// parameter. DataAsString then turns it into a string and also receives a delegate
				// that reads this property again.
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getSecondDimensionTextDimension(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => this.SecondDimensionText);
			}
			set
			{
				// ReadFrom fills a temporary buffer from the string. It is disposed only after the
				// native call returns, so the buffer stays valid while the library uses it.
				ArrayFromC value_non_const = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref value_non_const, value);
				DrawingData_setSecondDimensionTextDimension(_sharedPtr, value_non_const);
				value_non_const.Dispose();
			}
		}
		public double Angle
		{
			get
			{
				return DrawingData_getAngleDimension(_sharedPtr);
			}
			set
			{
				DrawingData_setAngleDimension(_sharedPtr, value);
			}
		}
		public Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData Style
		{
			get
			{
				var retVal = DrawingData_getStyleDimension(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData(retVal);
			}
			set
			{
				if (value == null) {
					DrawingData_setStyleDimension(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setStyleDimension(_sharedPtr, value.SharedPtr);
				}
			}
		}
	}
}
