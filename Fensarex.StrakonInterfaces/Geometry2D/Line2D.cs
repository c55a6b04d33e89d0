/*
 * Wraps a native line with a start point and an end point, reached through Line2D-specific
 * Geometry2D exports. It reuses the handle field inherited from CurveSegment2D but hides each
 * lifecycle member rather than overriding it, so the version that runs depends on the static type
 * of the reference. The point properties convert between Point2D wrappers and raw handles on every
 * access, and they map IntPtr.Zero to null in both directions.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Geometry2D
{
	[Serializable()]
	public class Line2D : CurveSegment2D, IEquatable<Line2D>, IHasSharedPtr, ICloneable
	{
		

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeLine2D();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeCopyLine2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeCloneLine2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeEmptySharedPtrLine2D();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool Geometry2D_isEmptySharedPtrLine2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_destroyLine2D(IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_getStartPointLine2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_setStartPointLine2D(IntPtr ptr, IntPtr StartPoint);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_getEndPointLine2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_setEndPointLine2D(IntPtr ptr, IntPtr EndPoint);


		/// <summary>
		/// Two points match when both are null, or when both are non-null and equal by
		/// Point2D.Equals. Each property read makes a native call and creates a new Point2D
		/// wrapper.
		/// </summary>
		public bool Equals(Line2D other)
		{
			if ((this.StartPoint == null) != (other.StartPoint == null))
			{
				return false;
			}
			else if (this.StartPoint != null && other.StartPoint != null && !this.StartPoint.Equals(other.StartPoint))
			{
				return false;
			}
			if ((this.EndPoint == null) != (other.EndPoint == null))
			{
				return false;
			}
			else if (this.EndPoint != null && other.EndPoint != null && !this.EndPoint.Equals(other.EndPoint))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Through a CurveSegment2D-typed reference the base MakeClone runs instead and clones
		/// through the curve-segment export.
		/// </summary>
		public new Line2D MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			else
			{
				return new Line2D(Geometry2D_makeCloneLine2D(_sharedPtr));
			}
		}

		private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// Because the class lists ICloneable again, ICloneable.Clone on a Line2D maps to this
		/// method and not to the base one.
		/// </summary>
		public new object Clone()
		{
			return MakeClone();
		}


		public static new IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry2D_makeEmptySharedPtrLine2D();
		}

		public Line2D()
		{
			_sharedPtr = Geometry2D_makeLine2D();
			// Runs the curve-segment default hook first and then DefaultLine2D, both looked up by
			// name on the runtime type and applied to the new Line2D handle.
			var defaultMethod = this.GetType().GetMethod("DefaultCurveSegment2D");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
			var defaultMethodLine2D = this.GetType().GetMethod("DefaultLine2D");
			if (defaultMethodLine2D != null)
				defaultMethodLine2D.Invoke(this, null);
		}

		public Line2D(IntPtr psharedptr)
		{
			// Stores the handle given, and the Line2D finalizer later releases it with the
			// line-specific destroy export.
			_sharedPtr = psharedptr;
		}

		public new IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Geometry2D_makeCopyLine2D(_sharedPtr);

			return IntPtr.Zero;
		}

		public static new bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero || Geometry2D_isEmptySharedPtrLine2D(psharedptr));
		}


		public static new void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Geometry2D_destroyLine2D(psharedptr);
		}

		~Line2D()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Geometry2D_destroyLine2D(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public Point2D StartPoint
		{
			// A non-zero handle is wrapped in a new Point2D, whose finalizer will destroy that
			// handle.
			get { IntPtr retVal = Geometry2D_getStartPointLine2D(_sharedPtr); if (retVal == IntPtr.Zero) return null; return new Point2D(retVal); }
			// Null clears the start point by passing IntPtr.Zero; otherwise the point's SharedPtr
			// is passed as it is.
			set { if (value == null) Geometry2D_setStartPointLine2D(_sharedPtr, IntPtr.Zero); else Geometry2D_setStartPointLine2D(_sharedPtr, value.SharedPtr); }
		}

		public Point2D EndPoint
		{
			get { IntPtr retVal = Geometry2D_getEndPointLine2D(_sharedPtr); if (retVal == IntPtr.Zero) return null; return new Point2D(retVal); }
			// Same mapping as StartPoint: null becomes IntPtr.Zero, and any other point passes its
			// SharedPtr.
			set { if (value == null) Geometry2D_setEndPointLine2D(_sharedPtr, IntPtr.Zero); else Geometry2D_setEndPointLine2D(_sharedPtr, value.SharedPtr); }
		}

	}

}
