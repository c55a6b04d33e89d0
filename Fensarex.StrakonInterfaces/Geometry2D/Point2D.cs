/*
 * Wraps a native 2D point whose X and Y coordinates live on the native side. Every read or write
 * of X or Y is a separate call into dkse-x64.dll, so nothing is cached in managed memory. The
 * class derives from the core Object wrapper, uses the _sharedPtr field inherited from it, and
 * hides the base lifecycle members with Point2D-specific exports. Line2D returns instances of this
 * class for its end points.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Geometry2D
{
	[Serializable()]
	public class Point2D : Fensarex.StrakonInterfaces.Core.Object, IEquatable<Point2D>, IHasSharedPtr, ICloneable
	{
		

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makePoint2D();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeCopyPoint2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeClonePoint2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeEmptySharedPtrPoint2D();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool Geometry2D_isEmptySharedPtrPoint2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_destroyPoint2D(IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double Geometry2D_getXPoint2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_setXPoint2D(IntPtr ptr, double X);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern double Geometry2D_getYPoint2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_setYPoint2D(IntPtr ptr, double Y);


		public bool Equals(Point2D other)
		{
			// Compares exactly through double.Equals with no tolerance, so 0.1 + 0.2 and 0.3
			// differ in the last bit and give unequal points, while two NaN coordinates count as
			// equal.
			if (!this.X.Equals(other.X))
			{
				return false;
			}
			if (!this.Y.Equals(other.Y))
			{
				return false;
			}
			return true;
		}

		public new Point2D MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			else
			{
				return new Point2D(Geometry2D_makeClonePoint2D(_sharedPtr));
			}
		}

		/// <summary>
		/// Blocks a field copy, which would leave two finalizers destroying one handle.
		/// </summary>
		private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public new object Clone()
		{
			return MakeClone();
		}


		public static new IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry2D_makeEmptySharedPtrPoint2D();
		}

		public Point2D()
		{
			_sharedPtr = Geometry2D_makePoint2D();
			// Runs the DefaultObject hook before DefaultPoint2D, so base defaults are set first
			// and point defaults can override them.
			var defaultMethod = this.GetType().GetMethod("DefaultObject");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
			var defaultMethodPoint2D = this.GetType().GetMethod("DefaultPoint2D");
			if (defaultMethodPoint2D != null)
				defaultMethodPoint2D.Invoke(this, null);
		}

		public Point2D(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Geometry2D_makeCopyPoint2D(_sharedPtr);

			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// IntPtr.Zero counts as empty without any native call.
			return (psharedptr == IntPtr.Zero || Geometry2D_isEmptySharedPtrPoint2D(psharedptr));
		}


		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Geometry2D_destroyPoint2D(psharedptr);
		}

		~Point2D()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Geometry2D_destroyPoint2D(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public double X
		{
			get { return Geometry2D_getXPoint2D(_sharedPtr); }
			// Writes straight to the native object, so any other wrapper holding this same handle
			// sees the new value.
			set { Geometry2D_setXPoint2D(_sharedPtr, value); }
		}

		public double Y
		{
			get { return Geometry2D_getYPoint2D(_sharedPtr); }
			set { Geometry2D_setYPoint2D(_sharedPtr, value); }
		}

	}

}
