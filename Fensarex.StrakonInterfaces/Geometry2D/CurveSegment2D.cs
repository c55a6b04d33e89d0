/*
 * Wraps a native curve-segment object from dkse-x64.dll behind an IntPtr handle and forwards
 * creation, cloning, copying, emptiness tests and destruction to exported functions. The
 * parameterless constructor makes a fresh native object, while the IntPtr constructor adopts an
 * existing handle. In both cases the finalizer destroys whatever handle _sharedPtr holds when the
 * wrapper is collected. Static helpers let callers test or release raw handles that no wrapper
 * tracks.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Geometry2D
{
	[Serializable()]
	public class CurveSegment2D : IEquatable<CurveSegment2D>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle owned by this wrapper, where IntPtr.Zero means none; derived wrappers
		/// store their own handle type here.
		/// </summary>
		protected IntPtr _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeCurveSegment2D();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeCopyCurveSegment2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeCloneCurveSegment2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Geometry2D_makeEmptySharedPtrCurveSegment2D();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool Geometry2D_isEmptySharedPtrCurveSegment2D(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Geometry2D_destroyCurveSegment2D(IntPtr ptr);


		public bool Equals(CurveSegment2D other)
		{
			// Any two segments compare equal because there are no fields to compare; derived types
			// supply their own Equals. Null never equals a segment.
			if (ReferenceEquals(other, null))
				return false;
			return true;
		}

		public CurveSegment2D MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			else
			{
				return new CurveSegment2D(Geometry2D_makeCloneCurveSegment2D(_sharedPtr));
			}
		}

		/// <summary>
		/// Hides MemberwiseClone inside the class, because a field copy would share _sharedPtr and
		/// both finalizers would then destroy the same handle.
		/// </summary>
		private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}


		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry2D_makeEmptySharedPtrCurveSegment2D();
		}

		public CurveSegment2D()
		{
			_sharedPtr = Geometry2D_makeCurveSegment2D();
			// Reflection looks up a public method named DefaultCurveSegment2D on the runtime type
			// and runs it with no arguments once the native object exists.
			var defaultMethod = this.GetType().GetMethod("DefaultCurveSegment2D");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
		}

		public CurveSegment2D(IntPtr psharedptr)
		{
			// Adopts the handle as given, and the finalizer will destroy it, so pass only a handle
			// this wrapper may own.
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			// This wrapper does not keep the returned handle, so the caller must release it
			// through DestroySharedPtr.
			if (_sharedPtr != IntPtr.Zero)
				return Geometry2D_makeCopyCurveSegment2D(_sharedPtr);

			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero || Geometry2D_isEmptySharedPtrCurveSegment2D(psharedptr));
		}


		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Geometry2D_destroyCurveSegment2D(psharedptr);
		}

		~CurveSegment2D()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Geometry2D_destroyCurveSegment2D(_sharedPtr);
					// Zeroing the field after destroy stops a second pass from freeing the handle
					// again.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }

	}

}
