/*
 * Wraps a native stair-head corbel configuration object, held as an opaque handle, and exposes its
 * flags, dimensions and gaps as .NET properties. Every property getter and setter calls straight
 * into the native library with _sharedPtr, so no value is cached on the managed side. Instances
 * get a handle in one of two ways: the parameterless constructor creates one, and the IntPtr
 * constructor adopts one. The finalizer releases the handle with the native destroy call. The
 * static helpers create, test and destroy handles that no wrapper holds, and MakeClone and
 * CreateNonOwnedSharedPtr ask the native side for new handles.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	/// <summary>
	/// Each instance owns the handle in _sharedPtr from construction until its finalizer runs. Two
	/// wrappers must never hold the same handle, or both would destroy it.
	/// </summary>
	[Serializable]
	public class StairHeadCorbelData : IEquatable<StairHeadCorbelData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// All native entry points take or return the raw handle. CharSet has no effect here
		/// because no strings are marshalled.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeStairHeadCorbelData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairHeadCorbelData();

		/// <summary>
		/// With default P/Invoke marshalling, a bool return is read as a 4-byte Win32 BOOL, and any
		/// nonzero value becomes true.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyStairHeadCorbelData(IntPtr ptr);

		/// <summary>
		/// From here on, the functions come in get/set pairs, one pair for each public property.
		/// Each pair reads or writes a single field of the native object named by the handle.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getEnterWidthStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setEnterWidthStairHeadCorbelData(IntPtr ptr, bool EnterWidth);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getWidthStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setWidthStairHeadCorbelData(IntPtr ptr, double Width);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getEnterHeightStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setEnterHeightStairHeadCorbelData(IntPtr ptr, bool EnterHeight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getHeightStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setHeightStairHeadCorbelData(IntPtr ptr, double Height);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getEnterCorbelHeightStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setEnterCorbelHeightStairHeadCorbelData(
			IntPtr ptr,
			bool EnterCorbelHeight
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getCorbelHeightStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCorbelHeightStairHeadCorbelData(IntPtr ptr, double CorbelHeight);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getCorbelNotchHeightStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCorbelNotchHeightStairHeadCorbelData(
			IntPtr ptr,
			double CorbelNotchHeight
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getCorbelWidthStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCorbelWidthStairHeadCorbelData(IntPtr ptr, double CorbelWidth);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getEnterUndersideLandingLengthStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setEnterUndersideLandingLengthStairHeadCorbelData(
			IntPtr ptr,
			bool EnterUndersideLandingLength
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getUndersideLandingLengthStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setUndersideLandingLengthStairHeadCorbelData(
			IntPtr ptr,
			double UndersideLandingLength
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getEnsureSlabThicknessOnInnerEdgeStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setEnsureSlabThicknessOnInnerEdgeStairHeadCorbelData(
			IntPtr ptr,
			bool EnsureSlabThicknessOnInnerEdge
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getAlternativeInnerTreadLengthStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAlternativeInnerTreadLengthStairHeadCorbelData(
			IntPtr ptr,
			double AlternativeInnerTreadLength
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getGap1_VerticalUpperStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setGap1_VerticalUpperStairHeadCorbelData(
			IntPtr ptr,
			double Gap1_VerticalUpper
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getGap2_HorizontalStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setGap2_HorizontalStairHeadCorbelData(IntPtr ptr, double Gap2_Horizontal);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getGap3_VerticalLowerStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setGap3_VerticalLowerStairHeadCorbelData(
			IntPtr ptr,
			double Gap3_VerticalLower
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getGap_LeftStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setGap_LeftStairHeadCorbelData(IntPtr ptr, double Gap_Left);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getGap_RightStairHeadCorbelData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setGap_RightStairHeadCorbelData(IntPtr ptr, double Gap_Right);

		/// <summary>
		/// Compares 17 properties in a fixed order and returns false at the first mismatch. Each
		/// comparison makes two native reads, so a full match costs 34 calls. The other instance
		/// must be non-null because it is dereferenced at once. double.Equals treats two NaN values
		/// as equal, unlike the == operator.
		/// </summary>
		public bool Equals(StairHeadCorbelData other)
		{
			if (!EnterWidth.Equals(other.EnterWidth)) return false;
			if (!Width.Equals(other.Width)) return false;
			if (!EnterHeight.Equals(other.EnterHeight)) return false;
			if (!Height.Equals(other.Height)) return false;
			if (!EnterCorbelHeight.Equals(other.EnterCorbelHeight)) return false;
			if (!CorbelHeight.Equals(other.CorbelHeight)) return false;
			if (!CorbelNotchHeight.Equals(other.CorbelNotchHeight)) return false;
			if (!CorbelWidth.Equals(other.CorbelWidth)) return false;
			if (!EnterUndersideLandingLength.Equals(other.EnterUndersideLandingLength)) return false;
			if (!UndersideLandingLength.Equals(other.UndersideLandingLength)) return false;
			if (!EnsureSlabThicknessOnInnerEdge.Equals(other.EnsureSlabThicknessOnInnerEdge)) return false;
			if (!AlternativeInnerTreadLength.Equals(other.AlternativeInnerTreadLength)) return false;
			if (!Gap1_VerticalUpper.Equals(other.Gap1_VerticalUpper)) return false;
			if (!Gap2_Horizontal.Equals(other.Gap2_Horizontal)) return false;
			if (!Gap3_VerticalLower.Equals(other.Gap3_VerticalLower)) return false;
			if (!Gap_Left.Equals(other.Gap_Left)) return false;
			return Gap_Right.Equals(other.Gap_Right);
		}

		/// <summary>
		/// Returns null when this instance holds no handle. Otherwise it wraps the native clone's
		/// new handle in a new instance through the IntPtr constructor, and that instance's
		/// finalizer later destroys it.
		/// </summary>
		public StairHeadCorbelData MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) return null;
			return new StairHeadCorbelData(DialogConfiguration_makeCloneStairHeadCorbelData(_sharedPtr));
		}

		/// <summary>
		/// Inside this class, a call to MemberwiseClone binds to this method and throws. A
		/// field-by-field copy would leave two instances with the same handle, and both finalizers
		/// would destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// Fulfils ICloneable through MakeClone, so it returns null under the same condition, a
		/// zero handle.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// IntPtr.Zero means no native object. Every path that would use the handle checks for zero
		/// first, except the property accessors.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero;

		/// <summary>
		/// No wrapper holds the returned handle, so nothing here will finalize it. DestroySharedPtr
		/// is the shown way to release it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairHeadCorbelData();
		}

		/// <summary>
		/// Creates a native object first. It then looks up a public method named
		/// DefaultStairHeadCorbelData on the runtime type, so a derived class can supply defaults.
		/// If the method exists, it is invoked with no arguments, so it must take no parameters. It
		/// runs only after _sharedPtr is set, so it can already use the properties.
		/// </summary>
		public StairHeadCorbelData()
		{
			_sharedPtr = DialogConfiguration_makeStairHeadCorbelData();
			var defaultMethod = this.GetType().GetMethod("DefaultStairHeadCorbelData");
			if (defaultMethod != null)
			{
				defaultMethod.Invoke(this, null);
			}
		}

		/// <summary>
		/// Adopts the given handle without copying it, and this instance's finalizer will destroy
		/// it. The caller must therefore not destroy it elsewhere or pass it to a second wrapper.
		/// Passing IntPtr.Zero gives an instance whose MakeClone and CreateNonOwnedSharedPtr return
		/// null and zero.
		/// </summary>
		public StairHeadCorbelData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a new handle from the native copy function, or IntPtr.Zero when this instance
		/// holds none. No wrapper holds the returned handle, so the caller decides its lifetime,
		/// for example through DestroySharedPtr.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero) return DialogConfiguration_makeCopyStairHeadCorbelData(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// The zero check short-circuits, so a zero handle counts as empty without a native call.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairHeadCorbelData(psharedptr);
		}

		/// <summary>
		/// A zero handle is ignored, so calling this on IntPtr.Zero does nothing.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero) DialogConfiguration_destroyStairHeadCorbelData(psharedptr);
		}

		/// <summary>
		/// Locks on the instance while it destroys the handle. Setting the handle to zero
		/// afterwards means a repeat run skips the destroy call.
		/// </summary>
		~StairHeadCorbelData()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					DialogConfiguration_destroyStairHeadCorbelData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Exposes the handle without handing over ownership. This instance still destroys it when
		/// finalized, so the caller must keep the wrapper reachable while using the raw pointer.
		/// </summary>
		public IntPtr SharedPtr => _sharedPtr;

		/// <summary>
		/// Each Enter* flag stands next to the value with the matching name. The flag is stored
		/// separately from that value, and setting one does not change the other on this side.
		/// </summary>
		public bool EnterWidth
		{
			get { return DialogConfiguration_getEnterWidthStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setEnterWidthStairHeadCorbelData(_sharedPtr, value); }
		}

		/// <summary>
		/// Reads and writes go straight to the native object, so two reads can differ if native
		/// code changes the field in between.
		/// </summary>
		public double Width
		{
			get { return DialogConfiguration_getWidthStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setWidthStairHeadCorbelData(_sharedPtr, value); }
		}

		public bool EnterHeight
		{
			get { return DialogConfiguration_getEnterHeightStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setEnterHeightStairHeadCorbelData(_sharedPtr, value); }
		}

		public double Height
		{
			get { return DialogConfiguration_getHeightStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setHeightStairHeadCorbelData(_sharedPtr, value); }
		}

		public bool EnterCorbelHeight
		{
			get { return DialogConfiguration_getEnterCorbelHeightStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setEnterCorbelHeightStairHeadCorbelData(_sharedPtr, value); }
		}

		public double CorbelHeight
		{
			get { return DialogConfiguration_getCorbelHeightStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setCorbelHeightStairHeadCorbelData(_sharedPtr, value); }
		}

		/// <summary>
		/// Unlike Width, Height and CorbelHeight, this value and CorbelWidth have no Enter* flag of
		/// their own.
		/// </summary>
		public double CorbelNotchHeight
		{
			get { return DialogConfiguration_getCorbelNotchHeightStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setCorbelNotchHeightStairHeadCorbelData(_sharedPtr, value); }
		}

		public double CorbelWidth
		{
			get { return DialogConfiguration_getCorbelWidthStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setCorbelWidthStairHeadCorbelData(_sharedPtr, value); }
		}

		public bool EnterUndersideLandingLength
		{
			get { return DialogConfiguration_getEnterUndersideLandingLengthStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setEnterUndersideLandingLengthStairHeadCorbelData(_sharedPtr, value); }
		}

		public double UndersideLandingLength
		{
			get { return DialogConfiguration_getUndersideLandingLengthStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setUndersideLandingLengthStairHeadCorbelData(_sharedPtr, value); }
		}

		/// <summary>
		/// A plain native flag with no paired double; AlternativeInnerTreadLength below is a
		/// separate field.
		/// </summary>
		public bool EnsureSlabThicknessOnInnerEdge
		{
			get { return DialogConfiguration_getEnsureSlabThicknessOnInnerEdgeStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setEnsureSlabThicknessOnInnerEdgeStairHeadCorbelData(_sharedPtr, value); }
		}

		public double AlternativeInnerTreadLength
		{
			get { return DialogConfiguration_getAlternativeInnerTreadLengthStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setAlternativeInnerTreadLengthStairHeadCorbelData(_sharedPtr, value); }
		}

		/// <summary>
		/// The three numbered gaps and the left and right gaps are five independent native fields.
		/// Equals compares all five in this order, after AlternativeInnerTreadLength.
		/// </summary>
		public double Gap1_VerticalUpper
		{
			get { return DialogConfiguration_getGap1_VerticalUpperStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setGap1_VerticalUpperStairHeadCorbelData(_sharedPtr, value); }
		}

		public double Gap2_Horizontal
		{
			get { return DialogConfiguration_getGap2_HorizontalStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setGap2_HorizontalStairHeadCorbelData(_sharedPtr, value); }
		}

		public double Gap3_VerticalLower
		{
			get { return DialogConfiguration_getGap3_VerticalLowerStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setGap3_VerticalLowerStairHeadCorbelData(_sharedPtr, value); }
		}

		public double Gap_Left
		{
			get { return DialogConfiguration_getGap_LeftStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setGap_LeftStairHeadCorbelData(_sharedPtr, value); }
		}

		/// <summary>
		/// Gap_Right is the last field that Equals checks, and it supplies the return value when
		/// every earlier field matches.
		/// </summary>
		public double Gap_Right
		{
			get { return DialogConfiguration_getGap_RightStairHeadCorbelData(_sharedPtr); }
			set { DialogConfiguration_setGap_RightStairHeadCorbelData(_sharedPtr, value); }
		}
	}
}
