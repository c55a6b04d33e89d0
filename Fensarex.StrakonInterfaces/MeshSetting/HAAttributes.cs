/*
 * Wraps a native object in dkse-x64.dll that is reached through an opaque handle kept in
 * _sharedPtr. Each property except SharedPtr forwards to a native get/set export, passing that
 * handle first. Reference-typed properties pass the other wrapper's SharedPtr, or IntPtr.Zero for
 * null, and wrap a returned non-zero handle in a new wrapper. The default constructor creates the
 * native object and then runs DefaultHAAttributes by reflection. The finalizer releases the
 * handle, and MakeClone/Clone get a separate native clone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.MeshSetting
{
	[Serializable]
	public class HAAttributes
		: IEquatable<HAAttributes>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// The default constructor stores the handle returned here as the one this instance owns.
		/// </summary>
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_makeHAAttributes();

		/// <summary>
		/// CreateNonOwnedSharedPtr is the only caller, and this wrapper never stores or destroys
		/// the handle it returns.
		/// </summary>
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_makeCopyHAAttributes(IntPtr ptr);

		/// <summary>
		/// MakeClone wraps the result in a new instance, whose own finalizer later passes it to the
		/// destroy export.
		/// </summary>
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_makeCloneHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_makeEmptySharedPtrHAAttributes();

		[DllImport("dkse-x64.dll")]
		private static extern bool MeshSetting_isEmptySharedPtrHAAttributes(IntPtr ptr);

		/// <summary>
		/// The finalizer and DestroySharedPtr both call this, and each skips a zero handle before
		/// doing so.
		/// </summary>
		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_destroyHAAttributes(IntPtr ptr);

		/// <summary>
		/// In the reference-typed getters, a zero return means the value is unset and the property
		/// yields null.
		/// </summary>
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getItemHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setItemHAAttributes(IntPtr ptr, IntPtr Item);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getTextHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setTextHAAttributes(IntPtr ptr, IntPtr Text);

		/// <summary>
		/// The scalar exports take and return values directly, so those properties do no null or
		/// zero handling.
		/// </summary>
		[DllImport("dkse-x64.dll")]
		private static extern double MeshSetting_getTextAngleHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setTextAngleHAAttributes(IntPtr ptr, double TextAngle);

		[DllImport("dkse-x64.dll")]
		private static extern int MeshSetting_getTextTemplateHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setTextTemplateHAAttributes(IntPtr ptr, int TextTemplate);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getReprHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setReprHAAttributes(IntPtr ptr, IntPtr Repr);

		[DllImport("dkse-x64.dll")]
		private static extern int MeshSetting_getBentBarReprKindHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setBentBarReprKindHAAttributes(IntPtr ptr, int BentBarReprKind);

		[DllImport("dkse-x64.dll")]
		private static extern bool MeshSetting_getReprDashedHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setReprDashedHAAttributes(IntPtr ptr, bool ReprDashed);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getLabelHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setLabelHAAttributes(IntPtr ptr, IntPtr Label);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getDimTerminatorHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setDimTerminatorHAAttributes(IntPtr ptr, IntPtr DimTerminator);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getDimTermnatorRepresentHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setDimTermnatorRepresentHAAttributes(IntPtr ptr, IntPtr DimTermnatorRepresent);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getStartHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setStartHAAttributes(IntPtr ptr, IntPtr Start);

		[DllImport("dkse-x64.dll")]
		private static extern IntPtr MeshSetting_getEndHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll")]
		private static extern void MeshSetting_setEndHAAttributes(IntPtr ptr, IntPtr End);

		/// <summary>
		/// The handle owned by this instance. It is zero after finalization, or when the IntPtr
		/// constructor received zero, and most members pass it to native code without checking it.
		/// </summary>
		protected IntPtr _sharedPtr;

		#region AboveMethod



		/// <summary>
		/// Compares the twelve properties in declaration order and returns false at the first
		/// mismatch. Each property read goes through a native getter, and `other` must not be null
		/// because its properties are read directly. Example: if both Items are null, the first
		/// check passes and the non-null comparison is skipped; if only one Item is null, the
		/// result is false.
		/// </summary>
		public bool Equals(HAAttributes other)
		{
			{ if ((this.Item==null)!=(other.Item==null)) return false; }
			// Each getter call creates a fresh wrapper, so reference properties are compared with
			// the wrapped types' Equals rather than by reference.
			if(this.Item!=null && other.Item!=null)
			{ if (!this.Item.Equals(other.Item)) return false; }
			{ if ((Text==null)!=(other.Text==null)) return false; }
			if(Text!=null && other.Text!=null)
			{ if (!Text.Equals(other.Text)) return false; }
			{ var lhs=TextAngle; var rhs=other.TextAngle; if (!lhs.Equals(rhs)) return false; }
			{ var lhs=TextTemplate; var rhs=other.TextTemplate; if (!lhs.Equals(rhs)) return false; }
			{ if ((Repr==null)!=(other.Repr==null)) return false; }
			if(Repr!=null && other.Repr!=null)
			{ if (!Repr.Equals(other.Repr)) return false; }
			{ var lhs=BentBarReprKind; var rhs=other.BentBarReprKind; if (!lhs.Equals(rhs)) return false; }
			{ var lhs=ReprDashed; var rhs=other.ReprDashed; if (!lhs.Equals(rhs)) return false; }
			{ if ((Label==null)!=(other.Label==null)) return false; }
			if(Label!=null && other.Label!=null)
			{ if (!Label.Equals(other.Label)) return false; }
			{ if ((this.DimTerminator==null)!=(other.DimTerminator==null)) return false; }
			if(this.DimTerminator!=null && other.DimTerminator!=null)
			{ if (!this.DimTerminator.Equals(other.DimTerminator)) return false; }
			{ if ((DimTermnatorRepresent==null)!=(other.DimTermnatorRepresent==null)) return false; }
			if(DimTermnatorRepresent!=null && other.DimTermnatorRepresent!=null)
			{ if (!DimTermnatorRepresent.Equals(other.DimTermnatorRepresent)) return false; }
			{ if ((Start==null)!=(other.Start==null)) return false; }
			if(Start!=null && other.Start!=null)
			{ if (!Start.Equals(other.Start)) return false; }
			{ if ((End==null)!=(other.End==null)) return false; }
			if(End!=null && other.End!=null)
			{ if (!End.Equals(other.End)) return false; }
			// Reached only when all twelve properties have matched.
			return true;
		}

		/// <summary>
		/// Returns null instead of a wrapper when this instance holds no handle.
		/// </summary>
		public HAAttributes MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new HAAttributes(MeshSetting_makeCloneHAAttributes(_sharedPtr));
		}

		/// <summary>
		/// Inside this class, calls to MemberwiseClone resolve to this throwing method. A field
		/// copy would give two wrappers one handle, and both finalizers would then destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// Can return null, for the same reason MakeClone can.
		/// </summary>
		public System.Object Clone()
		{
			return MakeClone();
		}


		/// <summary>
		/// The returned handle is not wrapped, so only an explicit DestroySharedPtr call releases
		/// it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return MeshSetting_makeEmptySharedPtrHAAttributes();
		}

		#endregion


		/// <summary>
		/// GetType() gives the runtime type, so a DefaultHAAttributes declared on a derived class
		/// is found too. The method must be public, and it is invoked with no arguments after the
		/// native object already exists.
		/// </summary>
		public HAAttributes()
		{
			_sharedPtr = MeshSetting_makeHAAttributes();
			{
				var m=GetType().GetMethod("DefaultHAAttributes");
				if(m!=null)
					m.Invoke(this,null);
			}

		}

		#region BelowMethod

		/// <summary>
		/// Adopts the handle without copying it, and this instance's finalizer will destroy it. The
		/// same handle should therefore not also be adopted by another wrapper or passed to
		/// DestroySharedPtr.
		/// </summary>
		public HAAttributes(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a new handle from the copy export, or zero when this instance holds none. The
		/// result is never tracked by this instance.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return MeshSetting_makeCopyHAAttributes(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// A zero handle counts as empty without any native call.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || MeshSetting_isEmptySharedPtrHAAttributes(psharedptr);
		}

		/// <summary>
		/// A zero handle is ignored, so it is harmless to pass the result of a failed
		/// CreateNonOwnedSharedPtr.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				MeshSetting_destroyHAAttributes(psharedptr);
		}

		/// <summary>
		/// Zeroing the field under the lock makes a second pass skip the destroy call.
		/// </summary>
		~HAAttributes()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					MeshSetting_destroyHAAttributes(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion


		/// <summary>
		/// The handle stays owned by this instance, so it is valid only until this instance's
		/// finalizer destroys it.
		/// </summary>
		public IntPtr SharedPtr { get { return this._sharedPtr; } }

		public Fensarex.StrakonInterfaces.MeshSetting.Item Item
		{
			set
			{

				// Passing zero clears the native value, and the getter then reports null.
				if (value == null)
				{

					MeshSetting_setItemHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setItemHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				// Every read builds a new Item around the returned handle, so two reads give
				// distinct objects.
				var ptr=MeshSetting_getItemHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.MeshSetting.Item(ptr);

			}

		}

		public Fensarex.StrakonInterfaces.DrawingData.TextAttrib Text
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setTextHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setTextHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				var ptr=MeshSetting_getTextHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(ptr);

			}

		}

		/// <summary>
		/// The value is passed by value, and nothing here checks its range.
		/// </summary>
		public double TextAngle
		{
			set
			{
				MeshSetting_setTextAngleHAAttributes(_sharedPtr, value);

			}

			get
			{
				return MeshSetting_getTextAngleHAAttributes(_sharedPtr);

			}

		}

		/// <summary>
		/// Stored and returned as a plain int, with no mapping to named values here.
		/// </summary>
		public int TextTemplate
		{
			set
			{
				MeshSetting_setTextTemplateHAAttributes(_sharedPtr, value);

			}

			get
			{
				return MeshSetting_getTextTemplateHAAttributes(_sharedPtr);

			}

		}

		public Fensarex.StrakonInterfaces.DrawingData.LineAttrib Repr
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setReprHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setReprHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				var ptr=MeshSetting_getReprHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.DrawingData.LineAttrib(ptr);

			}

		}

		/// <summary>
		/// Treated like TextTemplate: a raw int that is passed through unchanged.
		/// </summary>
		public int BentBarReprKind
		{
			set
			{
				MeshSetting_setBentBarReprKindHAAttributes(_sharedPtr, value);

			}

			get
			{
				return MeshSetting_getBentBarReprKindHAAttributes(_sharedPtr);

			}

		}

		public bool ReprDashed
		{
			set
			{
				MeshSetting_setReprDashedHAAttributes(_sharedPtr, value);

			}

			get
			{
				return MeshSetting_getReprDashedHAAttributes(_sharedPtr);

			}

		}

		public Fensarex.StrakonInterfaces.DrawingData.LineAttrib Label
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setLabelHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setLabelHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				var ptr=MeshSetting_getLabelHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.DrawingData.LineAttrib(ptr);

			}

		}

		/// <summary>
		/// Despite its name, this property holds a LineAttrib. The DimTerminator type is exposed
		/// through DimTermnatorRepresent.
		/// </summary>
		public Fensarex.StrakonInterfaces.DrawingData.LineAttrib DimTerminator
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setDimTerminatorHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setDimTerminatorHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				var ptr=MeshSetting_getDimTerminatorHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.DrawingData.LineAttrib(ptr);

			}

		}

		/// <summary>
		/// Uses the DimTerminator type, so its getter wraps the handle in that type rather than in
		/// LineAttrib.
		/// </summary>
		public Fensarex.StrakonInterfaces.MeshSetting.DimTerminator DimTermnatorRepresent
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setDimTermnatorRepresentHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setDimTermnatorRepresentHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				var ptr=MeshSetting_getDimTermnatorRepresentHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.MeshSetting.DimTerminator(ptr);

			}

		}

		/// <summary>
		/// Start and End share the EndMark type but use separate native exports, so setting one
		/// does not change the other.
		/// </summary>
		public Fensarex.StrakonInterfaces.MeshSetting.EndMark Start
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setStartHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setStartHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				var ptr=MeshSetting_getStartHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.MeshSetting.EndMark(ptr);

			}

		}

		public Fensarex.StrakonInterfaces.MeshSetting.EndMark End
		{
			set
			{

				if (value == null)
				{

					MeshSetting_setEndHAAttributes(_sharedPtr, IntPtr.Zero);

				}
				else
				{

					MeshSetting_setEndHAAttributes(_sharedPtr, value.SharedPtr);

				}


			}

			get
			{
				// As with the other getters, a zero handle gives null and any other handle gives a
				// new EndMark.
				var ptr=MeshSetting_getEndHAAttributes(_sharedPtr);

				if (ptr==IntPtr.Zero)
					return null;
				else
					return new Fensarex.StrakonInterfaces.MeshSetting.EndMark(ptr);

			}

		}
	}
}
