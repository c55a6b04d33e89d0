/*
 * Wraps a native datum level object inside dkse-x64.dll behind an opaque pointer, so every
 * property read or write is a P/Invoke call on that pointer rather than a managed field. A
 * constructor either asks the library for a new object or adopts a pointer it is given, and from
 * then on this wrapper's finalizer destroys it. Getters for the point and style members wrap each
 * pointer the library returns in a new object, and setters hand back the argument's own pointer,
 * with null sent as zero.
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
	public class DatumLevel : IEquatable<DatumLevel>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeDatumLevel();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeCopyDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeCloneDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeEmptySharedPtrDatumLevel();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern bool DrawingData_isEmptySharedPtrDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_destroyDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getVertexDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setVertexDatumLevel(System.IntPtr ptr, System.IntPtr Vertex);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getLocationDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setLocationDatumLevel(System.IntPtr ptr, System.IntPtr Location);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern double DrawingData_getValueDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setValueDatumLevel(System.IntPtr ptr, double Value);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getStyleDatumLevel(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setStyleDatumLevel(System.IntPtr ptr, System.IntPtr Style);
		/// <summary>
		/// Compares member by member through the native getters, so each call reads the current
		/// native state and builds new wrappers for Vertex, Location and Style. For these three,
		/// both null counts as equal and exactly one null returns false. The member's own Equals is
		/// consulted only when both sides are set.
		/// </summary>
		public bool Equals(DatumLevel other)
		{
			if ((this.Vertex == null) != (other.Vertex == null)) { return false; }
			if ((this.Vertex != null) && (other.Vertex != null)) {
				if (!this.Vertex.Equals(other.Vertex)) { return false; }
			}
			if ((this.Location == null) != (other.Location == null)) { return false; }
			if ((this.Location != null) && (other.Location != null)) {
				if (!this.Location.Equals(other.Location)) { return false; }
			}
			// double.Equals is used rather than ==, so two NaN values compare equal here, and 0.0
			// and -0.0 compare equal too.
			if (!this.Value.Equals(other.Value)) { return false; }
			if ((this.Style == null) != (other.Style == null)) { return false; }
			if ((this.Style != null) && (other.Style != null)) {
				if (!this.Style.Equals(other.Style)) { return false; }
			}
			return true;
		}
		/// <summary>
		/// Returns null when no handle is held; otherwise a new wrapper adopts the library's clone
		/// result and its finalizer destroys it independently of this one.
		/// </summary>
		public DatumLevel MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new DatumLevel(DrawingData_makeCloneDatumLevel(_sharedPtr));
		}
		/// <summary>
		/// Hides object.MemberwiseClone inside this class, because a shallow copy would give two
		/// wrappers the same _sharedPtr and both finalizers would destroy it.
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
			return DrawingData_makeEmptySharedPtrDatumLevel();
		}
		/// <summary>
		/// GetMethod(string) finds only a public method with that name on the runtime type. A
		/// subclass can therefore supply defaults through a parameterless public DefaultDatumLevel,
		/// which runs after _sharedPtr is set.
		/// </summary>
		public DatumLevel()
		{
			this._sharedPtr = DrawingData_makeDatumLevel();
			var theMethod = this.GetType().GetMethod("DefaultDatumLevel");
			if (theMethod != null) { theMethod.Invoke(this, null); }
		}
		/// <summary>
		/// Adopts psharedptr without copying, so the finalizer will destroy it and no other owner
		/// may destroy it too.
		/// </summary>
		public DatumLevel(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The returned pointer is not stored here, so this wrapper's finalizer never releases it.
		/// The caller releases it with DestroySharedPtr or hands it to the IntPtr constructor.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero) {
				return DrawingData_makeCopyDatumLevel(_sharedPtr);
			} else {
				return IntPtr.Zero;
			}
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return ((psharedptr == IntPtr.Zero) || (DrawingData_isEmptySharedPtrDatumLevel(psharedptr) != false));
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero) {
				DrawingData_destroyDatumLevel(psharedptr);
			}
		}
		/// <summary>
		/// There is no Dispose, so the native object lives until this wrapper is finalized. Zeroing
		/// the field keeps a repeated run from destroying it twice.
		/// </summary>
		~DatumLevel()
		{
			lock (this) { if (_sharedPtr != IntPtr.Zero) { DrawingData_destroyDatumLevel(_sharedPtr); _sharedPtr = IntPtr.Zero; } }
		}
		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D Vertex
		{
			get
			{
				var retVal = DrawingData_getVertexDatumLevel(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
			}
			set
			{
				// Null is sent as a zero pointer; otherwise the point's own handle is passed and
				// no managed copy is made.
				if (value == null) {
					DrawingData_setVertexDatumLevel(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setVertexDatumLevel(_sharedPtr, value.SharedPtr);
				}
			}
		}
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D Location
		{
			get
			{
				var retVal = DrawingData_getLocationDatumLevel(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(retVal);
			}
			set
			{
				if (value == null) {
					DrawingData_setLocationDatumLevel(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setLocationDatumLevel(_sharedPtr, value.SharedPtr);
				}
			}
		}
		public double Value
		{
			get
			{
				return DrawingData_getValueDatumLevel(_sharedPtr);
			}
			set
			{
				DrawingData_setValueDatumLevel(_sharedPtr, value);
			}
		}
		public Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData Style
		{
			get
			{
				var retVal = DrawingData_getStyleDatumLevel(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData(retVal);
			}
			set
			{
				if (value == null) {
					DrawingData_setStyleDatumLevel(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setStyleDatumLevel(_sharedPtr, value.SharedPtr);
				}
			}
		}
	}
}
