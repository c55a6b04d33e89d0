/*
 * Wraps a native dimension-data object from dkse-x64.dll behind a handle and exposes its one
 * value, ModelViewId. The parameterless constructor creates the native object, the IntPtr
 * constructor adopts an existing handle, and the finalizer destroys whatever handle the instance
 * still holds. Cloning and the non-owned pointer helpers ask the library for new handles instead
 * of sharing this one. Reads and writes go straight to the native side, so nothing is cached here.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class DimensionData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<DimensionData>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeDimensionData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeCopyDimensionData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeCloneDimensionData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeEmptySharedPtrDimensionData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] [return:MarshalAs(UnmanagedType.I1)] static extern bool DrawingData_isEmptySharedPtrDimensionData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_destroyDimensionData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_getModelViewIdDimensionData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setModelViewIdDimensionData(IntPtr ptr, IntPtr ModelViewId);
		/// <summary>
		/// Equality rests on ModelViewId alone: a match needs both sides null, or PartID.Equals to
		/// report true. Each read builds a fresh PartID wrapper, so values are compared rather than
		/// wrapper references.
		/// </summary>
		public bool Equals(DimensionData other)
		{
			if ((ModelViewId == null) != (other.ModelViewId == null)) return false;
			else if (ModelViewId != null && other.ModelViewId != null)
				if (!ModelViewId.Equals(other.ModelViewId)) return false;
			return true;
		}
		public DimensionData MakeClone()
		{
			// A zeroed handle, for example after finalization, yields null rather than a native
			// call.
			if (_sharedPtr == IntPtr.Zero) return null;
			return new DimensionData(DrawingData_makeCloneDimensionData(_sharedPtr));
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
			return DrawingData_makeEmptySharedPtrDimensionData();
		}

		/// <summary>
		/// The native object is created before the optional DefaultObject and DefaultDimensionData
		/// methods run, so they can write through the handle. Both are looked up by name among the
		/// runtime type's public methods, and a missing one is skipped.
		/// </summary>
		public DimensionData() : base()
		{
			_sharedPtr = DrawingData_makeDimensionData();
			var defaultMethod = GetType().GetMethod("DefaultObject");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
			var defaultMethod2 = GetType().GetMethod("DefaultDimensionData");
			if (defaultMethod2 != null)
				defaultMethod2.Invoke(this, null);
		}
		/// <summary>
		/// Adopts the handle as given, without copying it, and the finalizer will later destroy it.
		/// </summary>
		public DimensionData(IntPtr psharedptr) : base()
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The returned copy does not depend on this instance's lifetime, so its receiver must
		/// release it, for example with DestroySharedPtr.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopyDimensionData(_sharedPtr);
			else
				return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrDimensionData(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				DrawingData_destroyDimensionData(psharedptr);
		}

		~DimensionData()
		{
			lock(this) {
				if (_sharedPtr != IntPtr.Zero) {
					DrawingData_destroyDimensionData(_sharedPtr);
					// Zeroing after destruction keeps a second pass from destroying the same
					// handle twice.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		public Fensarex.StrakonInterfaces.DrawingData.PartID ModelViewId {
			get {
				var ip = DrawingData_getModelViewIdDimensionData(_sharedPtr);
				if (ip == IntPtr.Zero) return null;
				return (new Fensarex.StrakonInterfaces.DrawingData.PartID(ip));
			} 
			set {
				if (value == null)
				{
					// Null clears the value by passing IntPtr.Zero.
					DrawingData_setModelViewIdDimensionData(_sharedPtr, IntPtr.Zero);
					return;
				}
				DrawingData_setModelViewIdDimensionData(_sharedPtr, value.SharedPtr);
			}
		}

	}
}
