/*
 * Implements ITesterinoKlass by forwarding each virtual method to a matching native export.
 * Strings and arrays cross in ArrayFromC buffers: input buffers are filled with ReadFrom and
 * disposed after the call, and results come back in a buffer the native side fills before they are
 * converted to managed values. Wrapped geometry and text objects are passed by their SharedPtr
 * handle. For a null ref object parameter a temporary empty native object is passed instead. If
 * the native call leaves it non-empty, it is wrapped and assigned back to the caller; otherwise it
 * is destroyed.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonInterfaces.Implementation
{
	
	/// <summary>
	/// Wraps Fensarex::TesterinoKlass
	/// </summary>
	
	// Definition of native virtual functions
	public class TesterinoKlass: Fensarex.StrakonInterfaces.ITesterinoKlass
	{
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void TesterinoKlass_multiCalculateMagnitude(ref ArrayFromC cRetVal, ref ArrayFromC point_x, System.Double point_y, System.Double point_z);
		/// <summary>
		/// point_x travels as an array buffer while point_y and point_z are plain doubles;
		/// DataAsArrayFloat reads the result buffer into a double array.
		/// </summary>
		public virtual System.Double[] MultiCalculateMagnitude(System.Double[] point_x, System.Double point_y, System.Double point_z)
		{
			ArrayFromC retVal = new ArrayFromC(0);
			ArrayFromC inArg0 = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref inArg0, point_x);
			TesterinoKlass_multiCalculateMagnitude(ref retVal, ref inArg0, point_y, point_z);
			inArg0.Dispose();

			return ArrayFromCSpecialization.DataAsArrayFloat(retVal, true);
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void TesterinoKlass_pointsEqual(ref ArrayFromC cRetVal, IntPtr inPoint, IntPtr inPoint2);
		public virtual System.String PointsEqual(ref Fensarex.StrakonInterfaces.Geometry3D.Point3D inPoint, ref Fensarex.StrakonInterfaces.Geometry3D.Point3D inPoint2)
		{
			ArrayFromC retVal = new ArrayFromC(0);
			// Each null point gets its own empty handle so the native side has an object it can
			// fill; a non-null point is passed by its own handle and the variable is left
			// unchanged.
			IntPtr inPoint_needToMakeEmpty = (inPoint == null) ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr inPoint2_needToMakeEmpty = (inPoint2 == null) ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			TesterinoKlass_pointsEqual(ref retVal, (inPoint == null) ? inPoint_needToMakeEmpty : inPoint.SharedPtr, (inPoint2 == null) ? inPoint2_needToMakeEmpty : inPoint2.SharedPtr);
			// Example: with inPoint null, if the native call filled the temporary it becomes the
			// caller's new Point3D; if it stayed empty it is destroyed and inPoint remains null.
			// inPoint2 follows the same steps independently.
			if ((inPoint == null) && (!Point3D.IsEmptySharedPtr(inPoint_needToMakeEmpty)))
				inPoint = new Point3D(inPoint_needToMakeEmpty);
			else if (inPoint_needToMakeEmpty != IntPtr.Zero)
				Point3D.DestroySharedPtr(inPoint_needToMakeEmpty);
			if ((inPoint2 == null) && (!Point3D.IsEmptySharedPtr(inPoint2_needToMakeEmpty)))
				inPoint2 = new Point3D(inPoint2_needToMakeEmpty);
			else if (inPoint2_needToMakeEmpty != IntPtr.Zero)
				Point3D.DestroySharedPtr(inPoint2_needToMakeEmpty);

			return ArrayFromCSpecialization.DataAsString(retVal, true);
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern System.Double TesterinoKlass_biggerLine(IntPtr line1, IntPtr line2);
		/// <summary>
		/// Only line1 is ref, so only it gets a temporary empty handle; a null line2 is passed as
		/// IntPtr.Zero, and nothing is created or released for it.
		/// </summary>
		public virtual System.Double BiggerLine(ref Fensarex.StrakonInterfaces.Geometry3D.Line3D line1, Fensarex.StrakonInterfaces.Geometry3D.Line3D line2)
		{
			IntPtr line1_needToMakeEmpty = (line1 == null) ? Line3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			System.Double retValU = TesterinoKlass_biggerLine((line1 == null) ? line1_needToMakeEmpty : line1.SharedPtr, (line2 == null) ? System.IntPtr.Zero : line2.SharedPtr);
			if ((line1 == null) && (!Line3D.IsEmptySharedPtr(line1_needToMakeEmpty)))
			{
				line1 = new Line3D(line1_needToMakeEmpty);
				return retValU;
			}
			else
			{
				// Reached both when line1 was non-null (the handle is IntPtr.Zero, so nothing
				// happens) and when the temporary came back empty.
				if (line1_needToMakeEmpty != IntPtr.Zero) Line3D.DestroySharedPtr(line1_needToMakeEmpty);;
				return retValU;
			}
			
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr TesterinoKlass_returnStructTest(ref ArrayFromC values);
		/// <summary>
		/// The returned native handle goes straight to a new Point3D with no empty check, so the
		/// result is never null.
		/// </summary>
		public virtual Fensarex.StrakonInterfaces.Geometry3D.Point3D ReturnStructTest(System.String values)
		{
			ArrayFromC inArg0 = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref inArg0, values);
			IntPtr retValU = TesterinoKlass_returnStructTest(ref inArg0);
			inArg0.Dispose();

			return new Point3D(retValU);
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern System.Double TesterinoKlass_givePointList(IntPtr values);
		/// <summary>
		/// Handles nulls like line1 in BiggerLine: a null loop is replaced by an empty native loop,
		/// which is kept only if the native call filled it.
		/// </summary>
		public virtual System.Double GivePointList(ref Fensarex.StrakonInterfaces.Geometry3D.Loop3D values)
		{
			IntPtr values_needToMakeEmpty = (values == null) ? Loop3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			System.Double retValU = TesterinoKlass_givePointList((values == null) ? values_needToMakeEmpty : values.SharedPtr);
			if ((values == null) && (!Loop3D.IsEmptySharedPtr(values_needToMakeEmpty)))
			{
				values = new Loop3D(values_needToMakeEmpty);
				return retValU;
			}
			else
			{
				if (values_needToMakeEmpty != IntPtr.Zero) Loop3D.DestroySharedPtr(values_needToMakeEmpty);;
				return retValU;
			}
			
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern System.Int32 TesterinoKlass_stringArrayTest(ref ArrayFromC values);
		/// <summary>
		/// The input buffer is disposed before the native integer is returned unchanged.
		/// </summary>
		public virtual System.Int32 StringArrayTest(System.String[] values)
		{
			ArrayFromC inArg0 = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref inArg0, values);
			System.Int32 retVal = TesterinoKlass_stringArrayTest(ref inArg0);
			inArg0.Dispose();
			return retVal;
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void TesterinoKlass_outFloatArrayTest(ref ArrayFromC values);
		/// <summary>
		/// The native side fills the empty buffer, which is then converted to the out array.
		/// </summary>
		public virtual void OutFloatArrayTest(out System.Double[] values)
		{
			ArrayFromC inArg0 = new ArrayFromC(0);
			TesterinoKlass_outFloatArrayTest(ref inArg0);
			values = ArrayFromCSpecialization.DataAsArrayFloat(inArg0, true);
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void TesterinoKlass_outStringTest(System.Int32 sw, ref ArrayFromC values);
		/// <summary>
		/// sw is passed through unchanged, and the native side fills the string buffer for the out
		/// value.
		/// </summary>
		public virtual void OutStringTest(System.Int32 sw, out System.String values)
		{
			ArrayFromC inArg1 = new ArrayFromC(0);
			TesterinoKlass_outStringTest(sw, ref inArg1);
			values = ArrayFromCSpecialization.DataAsString(inArg1, true);
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void TesterinoKlass_outStringArrayTest(ref ArrayFromC values);
		/// <summary>
		/// Uses the same steps as OutFloatArrayTest, but the buffer is read as a string array.
		/// </summary>
		public virtual void OutStringArrayTest(out System.String[] values)
		{
			ArrayFromC inArg0 = new ArrayFromC(0);
			TesterinoKlass_outStringArrayTest(ref inArg0);
			values = ArrayFromCSpecialization.DataAsArrayString(inArg0, true);
		}

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern System.Int32 TesterinoKlass_stringInStructTest(IntPtr values);
		/// <summary>
		/// A null pair is replaced by an empty native StringPair and handed back only if the native
		/// call filled it; a given pair is passed by its handle, and the reference stays the same.
		/// </summary>
		public virtual System.Int32 StringInStructTest(ref Fensarex.StrakonInterfaces.TextManagement.StringPair values)
		{
			IntPtr values_needToMakeEmpty = (values == null) ? StringPair.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			System.Int32 retValU = TesterinoKlass_stringInStructTest((values == null) ? values_needToMakeEmpty : values.SharedPtr);
			if ((values == null) && (!StringPair.IsEmptySharedPtr(values_needToMakeEmpty)))
			{
				values = new StringPair(values_needToMakeEmpty);
				return retValU;
			}
			else
			{
				if (values_needToMakeEmpty != IntPtr.Zero) StringPair.DestroySharedPtr(values_needToMakeEmpty);;
				return retValU;
			}
			
		}
	}
}
