/*
 * Wraps a native EPA view from dkse-x64.dll behind a handle and exposes its vertex list as
 * VertexInfos. A new instance either creates its native object or adopts a handle passed in, and
 * the finalizer destroys that handle. Clones and non-owned copies are new handles made by the
 * library. The vertex list is read and written through the handle on each access and is never
 * stored in managed fields.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class EPAView : Fensarex.StrakonInterfaces.Core.Object, IEquatable<EPAView>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeEPAView();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeCopyEPAView(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeCloneEPAView(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeEmptySharedPtrEPAView();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] [return:MarshalAs(UnmanagedType.I1)] static extern bool DrawingData_isEmptySharedPtrEPAView(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_destroyEPAView(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_getVertexInfosEPAView(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setVertexInfosEPAView(IntPtr ptr, IntPtr VertexInfos);
		/// <summary>
		/// Equality rests on VertexInfos alone: both sides must be null, or VertexInfoList.Equals
		/// must report true. Each read wraps a new VertexInfoList around the handle the library
		/// returns.
		/// </summary>
		public bool Equals(EPAView other)
		{
			if ((VertexInfos == null) != (other.VertexInfos == null)) return false;
			else if (VertexInfos != null && other.VertexInfos != null)
				if (!VertexInfos.Equals(other.VertexInfos)) return false;
			return true;
		}
		public EPAView MakeClone()
		{
			// Returns null once the handle is zero; otherwise the library's clone gets a wrapper
			// of its own that will destroy it.
			if (_sharedPtr == IntPtr.Zero) return null;
			return new EPAView(DrawingData_makeCloneEPAView(_sharedPtr));
		}
		object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrEPAView();
		}

		/// <summary>
		/// Creating the native object first lets the optional public DefaultObject and
		/// DefaultEPAView methods, found by name and called without arguments, set values through
		/// the handle.
		/// </summary>
		public EPAView() : base()
		{
			_sharedPtr = DrawingData_makeEPAView();
			var defaultMethod = GetType().GetMethod("DefaultObject");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
			var defaultMethod2 = GetType().GetMethod("DefaultEPAView");
			if (defaultMethod2 != null)
				defaultMethod2.Invoke(this, null);
		}
		/// <summary>
		/// Takes ownership of the handle, which this instance's finalizer destroys.
		/// </summary>
		public EPAView(IntPtr psharedptr) : base()
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Whoever receives the copy must release it, for example with DestroySharedPtr, because no
		/// wrapper owns it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopyEPAView(_sharedPtr);
			else
				return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrEPAView(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				DrawingData_destroyEPAView(psharedptr);
		}

		~EPAView()
		{
			lock(this) {
				if (_sharedPtr != IntPtr.Zero) {
					DrawingData_destroyEPAView(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		public VertexInfoList VertexInfos {
			get {
				var ip = DrawingData_getVertexInfosEPAView(_sharedPtr);
				// A zero handle from the library means no list is set, so null is returned.
				if (ip == IntPtr.Zero) return null;
				return (new VertexInfoList(ip));
			} 
			set {
				if (value == null)
				{
					// Null is passed on as IntPtr.Zero, which clears the list; otherwise the
					// list's own handle is passed.
					DrawingData_setVertexInfosEPAView(_sharedPtr, IntPtr.Zero);
					return;
				}
				DrawingData_setVertexInfosEPAView(_sharedPtr, value.SharedPtr);
			}
		}

	}
}
