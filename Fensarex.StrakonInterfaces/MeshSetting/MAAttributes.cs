/*
 * Wraps a native attribute record holding reference parts (Item, Text, Repr, LegText) and plain
 * numeric and flag values, all read and written through P/Invoke on the pointer in _sharedPtr. The
 * record can be created by the library, wrapped from an existing pointer, copied or cloned through
 * native calls. Whatever pointer the instance holds is destroyed by its finalizer. Reference-typed
 * properties wrap each returned pointer in a fresh managed object, and scalar properties pass
 * values straight through. Equals compares every property in a fixed order and stops at the first
 * difference.
 */
namespace Fensarex.StrakonInterfaces.MeshSetting
{
	using System;
	using System.Runtime.InteropServices;
	using Fensarex.StrakonInterfaces.DrawingData;
	[Serializable]
	public class MAAttributes : IEquatable<MAAttributes>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Protected so subclasses can reach it. IntPtr.Zero means nothing is held, and the
		/// lifecycle methods skip native calls in that case.
		/// </summary>
		protected IntPtr _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeMAAttributes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeCopyMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeCloneMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_makeEmptySharedPtrMAAttributes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool MeshSetting_isEmptySharedPtrMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_destroyMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getItemMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setItemMAAttributes(IntPtr ptr, IntPtr Item);

		/// <summary>
		/// TextTemplate, BarRepresentationKind, AddRepresentationKind and UnitIndexLegText cross
		/// the boundary as raw ints, with no range check on the managed side.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int MeshSetting_getTextTemplateMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setTextTemplateMAAttributes(IntPtr ptr, int TextTemplate);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getTextMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setTextMAAttributes(IntPtr ptr, IntPtr Text);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double MeshSetting_getTextAngleMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setTextAngleMAAttributes(IntPtr ptr, double TextAngle);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getReprMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setReprMAAttributes(IntPtr ptr, IntPtr Repr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int MeshSetting_getBarRepresentationKindMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setBarRepresentationKindMAAttributes(
			IntPtr ptr,
			int BarRepresentationKind
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int MeshSetting_getAddRepresentationKindMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setAddRepresentationKindMAAttributes(
			IntPtr ptr,
			int AddRepresentationKind
		);

		/// <summary>
		/// The bool results and arguments here and below use the default 4-byte Win32 BOOL
		/// marshalling.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool MeshSetting_getSiaFormMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setSiaFormMAAttributes(IntPtr ptr, bool SiaForm);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double MeshSetting_getDistanceBarLegTextMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setDistanceBarLegTextMAAttributes(
			IntPtr ptr,
			double DistanceBarLegText
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double MeshSetting_getDistanceBarPosMarkMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setDistanceBarPosMarkMAAttributes(
			IntPtr ptr,
			double DistanceBarPosMark
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshSetting_getLegTextMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setLegTextMAAttributes(IntPtr ptr, IntPtr LegText);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int MeshSetting_getUnitIndexLegTextMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setUnitIndexLegTextMAAttributes(
			IntPtr ptr,
			int UnitIndexLegText
		);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool MeshSetting_getDisplayUnitLegTextMAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void MeshSetting_setDisplayUnitLegTextMAAttributes(IntPtr ptr, bool DisplayUnitLegText);

		public bool Equals(MAAttributes other)
		{
			// Exactly one null side is a mismatch: if this.Item is null and other.Item is not,
			// true ^ false is true and Equals returns false. If both are null, neither this check
			// nor the next one fires.
			if (Item == null ^ other.Item == null)
			{
				return false;
			}
			// Compares through Item.Equals, not by reference, because each getter call builds a
			// new wrapper. This field alone can create up to six wrappers.
			if (Item != null && other.Item != null && !Item.Equals(other.Item))
			{
				return false;
			}
			// Each scalar comparison makes one native read per side.
			if (!TextTemplate.Equals(other.TextTemplate))
			{
				return false;
			}
			if (Text == null ^ other.Text == null)
			{
				return false;
			}
			if (Text != null && other.Text != null && !Text.Equals(other.Text))
			{
				return false;
			}
			// double.Equals counts NaN as equal to NaN, so two records whose TextAngle both read
			// NaN still match here, whereas == would report a difference. It also treats 0.0 and
			// -0.0 as equal.
			if (!TextAngle.Equals(other.TextAngle))
			{
				return false;
			}
			if (Repr == null ^ other.Repr == null)
			{
				return false;
			}
			if (Repr != null && other.Repr != null && !Repr.Equals(other.Repr))
			{
				return false;
			}
			if (!BarRepresentationKind.Equals(other.BarRepresentationKind))
			{
				return false;
			}
			if (!AddRepresentationKind.Equals(other.AddRepresentationKind))
			{
				return false;
			}
			if (!SiaForm.Equals(other.SiaForm))
			{
				return false;
			}
			// The two distances follow the same double.Equals rule, so a NaN on both sides
			// matches.
			if (!DistanceBarLegText.Equals(other.DistanceBarLegText))
			{
				return false;
			}
			if (!DistanceBarPosMark.Equals(other.DistanceBarPosMark))
			{
				return false;
			}
			if (LegText == null ^ other.LegText == null)
			{
				return false;
			}
			if (LegText != null && other.LegText != null && !LegText.Equals(other.LegText))
			{
				return false;
			}
			if (!UnitIndexLegText.Equals(other.UnitIndexLegText))
			{
				return false;
			}
			if (!DisplayUnitLegText.Equals(other.DisplayUnitLegText))
			{
				return false;
			}
			// Returned only after all fourteen properties agree.
			return true;
		}

		public MAAttributes MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
			{
				return null;
			}
			// The new wrapper takes ownership of the cloned pointer, so the clone and this
			// instance are destroyed separately.
			return new MAAttributes(MeshSetting_makeCloneMAAttributes(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			// Hiding the inherited method here stops an internal call from duplicating _sharedPtr,
			// which would lead two finalizers to destroy the same pointer.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			// Returns null when this instance holds IntPtr.Zero.
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// Static, and the pointer is not stored in any wrapper, so nothing here frees it.
			// Callers can free it with DestroySharedPtr.
			return MeshSetting_makeEmptySharedPtrMAAttributes();
		}

		public MAAttributes()
		{
			_sharedPtr = MeshSetting_makeMAAttributes();
			// Runs only after the native record exists, so a public parameterless
			// DefaultMAAttributes on a subclass can set properties through _sharedPtr.
			var method = GetType().GetMethod("DefaultMAAttributes");
			if (method != null)
			{
				method.Invoke(this, null);
			}
		}

		/// <summary>
		/// Constructs a new unowned Fensarex.StrakonInterfaces.MeshSetting.MAAttributes using the given shared pointer.
		/// </summary>
		public MAAttributes(IntPtr psharedptr)
		{
			// No native call is made. The finalizer will still destroy this pointer, which ties
			// its lifetime to this wrapper.
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Creates a new unowned copy of this instance.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
			{
				// The returned pointer is held by no wrapper, so the caller decides who frees it.
				return MeshSetting_makeCopyMAAttributes(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// Checks whether the given shared pointer is an empty shared pointer.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero)
			{
				return true;
			}
			// IntPtr.Zero counts as empty without a native call. Any other value is checked by the
			// library.
			return MeshSetting_isEmptySharedPtrMAAttributes(psharedptr);
		}

		/// <summary>
		/// Deletes the data at the given shared pointer.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
			{
				// Zero is ignored, so passing an unset pointer is a no-op.
				MeshSetting_destroyMAAttributes(psharedptr);
			}
		}

		/// <summary>
		/// Deletes the data owned by this instance. (Called by the garbage collector when no longer needed.)
		/// </summary>
		~MAAttributes()
		{
			// The lock and the zeroing afterwards keep the destroy call to at most once for this
			// instance.
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					MeshSetting_destroyMAAttributes(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Returns the shared pointer of this instance.
		/// </summary>
		public IntPtr SharedPtr => _sharedPtr;

		public Item Item
		{
			get
			{
				// A zero pointer from the library becomes null, which Equals' XOR checks rely on.
				// Any other pointer gets a new Item wrapper that will destroy it when finalized.
				IntPtr psharedptr = MeshSetting_getItemMAAttributes(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				return new Item(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setItemMAAttributes(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					// The wrapper's own pointer is passed, not a copy; null is sent as
					// IntPtr.Zero.
					MeshSetting_setItemMAAttributes(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public int TextTemplate
		{
			// Each get or set is one native call on _sharedPtr, with no managed caching, so reads
			// always reflect the current native state.
			get => MeshSetting_getTextTemplateMAAttributes(_sharedPtr);
			set => MeshSetting_setTextTemplateMAAttributes(_sharedPtr, value);
		}

		public TextAttrib Text
		{
			get
			{
				IntPtr psharedptr = MeshSetting_getTextMAAttributes(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				// Text and LegText both map to TextAttrib but use separate native getters and
				// setters, so they are independent values.
				return new TextAttrib(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setTextMAAttributes(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					MeshSetting_setTextMAAttributes(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public double TextAngle
		{
			// The angle is passed unchanged as a double; any unit or normalisation is left to the
			// library.
			get => MeshSetting_getTextAngleMAAttributes(_sharedPtr);
			set => MeshSetting_setTextAngleMAAttributes(_sharedPtr, value);
		}

		public LineAttrib Repr
		{
			get
			{
				// Repr follows the same wrap-or-null pattern, with LineAttrib as the wrapper type.
				IntPtr psharedptr = MeshSetting_getReprMAAttributes(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				return new LineAttrib(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setReprMAAttributes(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					// null clears Repr by sending IntPtr.Zero, after which the getter returns null
					// again.
					MeshSetting_setReprMAAttributes(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public int BarRepresentationKind
		{
			// The two representation kinds are separate ints, and Equals compares them one after
			// the other.
			get => MeshSetting_getBarRepresentationKindMAAttributes(_sharedPtr);
			set => MeshSetting_setBarRepresentationKindMAAttributes(_sharedPtr, value);
		}

		public int AddRepresentationKind
		{
			get => MeshSetting_getAddRepresentationKindMAAttributes(_sharedPtr);
			set => MeshSetting_setAddRepresentationKindMAAttributes(_sharedPtr, value);
		}

		public bool SiaForm
		{
			// SiaForm is a flag read fresh from the library on every access.
			get => MeshSetting_getSiaFormMAAttributes(_sharedPtr);
			set => MeshSetting_setSiaFormMAAttributes(_sharedPtr, value);
		}

		public double DistanceBarLegText
		{
			// DistanceBarLegText and DistanceBarPosMark are separate doubles with their own
			// setters, so setting one leaves the other unchanged.
			get => MeshSetting_getDistanceBarLegTextMAAttributes(_sharedPtr);
			set => MeshSetting_setDistanceBarLegTextMAAttributes(_sharedPtr, value);
		}

		public double DistanceBarPosMark
		{
			get => MeshSetting_getDistanceBarPosMarkMAAttributes(_sharedPtr);
			set => MeshSetting_setDistanceBarPosMarkMAAttributes(_sharedPtr, value);
		}

		public TextAttrib LegText
		{
			get
			{
				IntPtr psharedptr = MeshSetting_getLegTextMAAttributes(_sharedPtr);
				if (psharedptr == IntPtr.Zero)
				{
					return null;
				}
				// As with Text, each read builds a new TextAttrib whose finalizer destroys the
				// returned pointer.
				return new TextAttrib(psharedptr);
			}
			set
			{
				if (value == null)
				{
					MeshSetting_setLegTextMAAttributes(_sharedPtr, IntPtr.Zero);
				}
				else
				{
					MeshSetting_setLegTextMAAttributes(_sharedPtr, value.SharedPtr);
				}
			}
		}

		public int UnitIndexLegText
		{
			// UnitIndexLegText passes through as an int with no bounds check here.
			get => MeshSetting_getUnitIndexLegTextMAAttributes(_sharedPtr);
			set => MeshSetting_setUnitIndexLegTextMAAttributes(_sharedPtr, value);
		}

		public bool DisplayUnitLegText
		{
			// DisplayUnitLegText is the last property Equals compares.
			get => MeshSetting_getDisplayUnitLegTextMAAttributes(_sharedPtr);
			set => MeshSetting_setDisplayUnitLegTextMAAttributes(_sharedPtr, value);
		}
	}
}
