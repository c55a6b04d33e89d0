/*
 * Gives managed access to a native second label text record from dkse-x64.dll, pairing a part type
 * id with a label string. The wrapper owns one native pointer, releasing it in its finalizer, and
 * forwards each property to a getter or setter export. The id crosses as a PartTypeId pointer, and
 * the text crosses as an ArrayFromC buffer.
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
	public class DimensionSecondLabelText : IEquatable<DimensionSecondLabelText>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeDimensionSecondLabelText();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeCopyDimensionSecondLabelText(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeCloneDimensionSecondLabelText(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_makeEmptySharedPtrDimensionSecondLabelText();
		/// <summary>
		/// The return value is marshalled as a single byte, so only that byte decides the result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		static private extern bool DrawingData_isEmptySharedPtrDimensionSecondLabelText(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_destroyDimensionSecondLabelText(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern System.IntPtr DrawingData_getIdDimensionSecondLabelText(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setIdDimensionSecondLabelText(System.IntPtr ptr, System.IntPtr Id);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_getLabelTextDimensionSecondLabelText(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static private extern void DrawingData_setLabelTextDimensionSecondLabelText(System.IntPtr ptr, ArrayFromC LabelText);
		/// <summary>
		/// The Id is compared null-aware: both null matches and one null fails, while two set ids
		/// use PartTypeId.Equals. LabelText is then compared ordinally with case sensitivity.
		/// </summary>
		public bool Equals(DimensionSecondLabelText other)
		{
			if ((this.Id == null) != (other.Id == null)) { return false; }
			if ((this.Id != null) && (other.Id != null)) {
				if (!this.Id.Equals(other.Id)) { return false; }
			}
			if (!this.LabelText.Equals(other.LabelText)) { return false; }
			return true;
		}
		/// <summary>
		/// Null when no handle is held. Otherwise the clone pointer is adopted by a fresh wrapper
		/// with its own lifetime.
		/// </summary>
		public DimensionSecondLabelText MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new DimensionSecondLabelText(DrawingData_makeCloneDimensionSecondLabelText(_sharedPtr));
		}
		/// <summary>
		/// Shadows the object method inside this class, since a field copy would leave two
		/// finalizers destroying the same pointer.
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
			return DrawingData_makeEmptySharedPtrDimensionSecondLabelText();
		}
		/// <summary>
		/// Reflection looks up a public DefaultDimensionSecondLabelText on the runtime type and
		/// calls it with no arguments after the native object is created.
		/// </summary>
		public DimensionSecondLabelText()
		{
			this._sharedPtr = DrawingData_makeDimensionSecondLabelText();
			var theMethod = this.GetType().GetMethod("DefaultDimensionSecondLabelText");
			if (theMethod != null) { theMethod.Invoke(this, null); }
		}
		/// <summary>
		/// The given pointer becomes owned by this instance and is destroyed by its finalizer.
		/// </summary>
		public DimensionSecondLabelText(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The caller owns the result, because this wrapper never stores or releases it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero) {
				return DrawingData_makeCopyDimensionSecondLabelText(_sharedPtr);
			} else {
				return IntPtr.Zero;
			}
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return ((psharedptr == IntPtr.Zero) || (DrawingData_isEmptySharedPtrDimensionSecondLabelText(psharedptr) != false));
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero) {
				DrawingData_destroyDimensionSecondLabelText(psharedptr);
			}
		}
		/// <summary>
		/// The lock and reset to zero make a second pass skip the destroy call.
		/// </summary>
		~DimensionSecondLabelText()
		{
			lock (this) { if (_sharedPtr != IntPtr.Zero) { DrawingData_destroyDimensionSecondLabelText(_sharedPtr); _sharedPtr = IntPtr.Zero; } }
		}
		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public PartTypeId Id
		{
			get
			{
				var retVal = DrawingData_getIdDimensionSecondLabelText(_sharedPtr);
				if (retVal == IntPtr.Zero) { return null; }
				return new PartTypeId(retVal);
			}
			set
			{
				// A null id is sent as zero. Otherwise the id's own handle is passed without
				// copying.
				if (value == null) {
					DrawingData_setIdDimensionSecondLabelText(_sharedPtr, IntPtr.Zero);
				} else {
					DrawingData_setIdDimensionSecondLabelText(_sharedPtr, value.SharedPtr);
				}
			}
		}
		public string LabelText
		{
			get
			{
				// The native getter fills an empty ArrayFromC by reference, and DataAsString
				// produces the string, given a delegate that rereads this property.
				ArrayFromC retVal = new ArrayFromC(0);
				DrawingData_getLabelTextDimensionSecondLabelText(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => this.LabelText);
			}
			set
			{
				// The temporary buffer built by ReadFrom is disposed only after the setter call
				// has returned.
				ArrayFromC value_non_const = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref value_non_const, value);
				DrawingData_setLabelTextDimensionSecondLabelText(_sharedPtr, value_non_const);
				value_non_const.Dispose();
			}
		}
	}
}
