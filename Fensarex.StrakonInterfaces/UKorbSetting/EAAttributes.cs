/*
 * Wraps a native EAAttributes object from dkse-x64.dll with two nested attributes, a LineAttrib
 * named Darstellung and a TextAttrib named Text. The handle in _sharedPtr is created or adopted at
 * construction and destroyed by the finalizer. AllSettings.EA returns instances of this type built
 * around a handle from the DLL, so each such instance frees that handle on its own. Nested
 * attributes move as handles, never as copied managed fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.UKorbSetting {
	[Serializable()]
	public class EAAttributes : IEquatable<EAAttributes>, IHasSharedPtr, ICloneable {
		protected IntPtr _sharedPtr = new IntPtr();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeEAAttributes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeCopyEAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeCloneEAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_makeEmptySharedPtrEAAttributes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool UKorbSetting_isEmptySharedPtrEAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void UKorbSetting_destroyEAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_getDarstellungEAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void UKorbSetting_setDarstellungEAAttributes(IntPtr ptr, IntPtr Darstellung);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr UKorbSetting_getTextEAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void UKorbSetting_setTextEAAttributes(IntPtr ptr, IntPtr Text);

		/// <summary>
		/// Darstellung and Text each match when both sides are null or their own Equals agrees. For
		/// example, Darstellung set here but null in other returns false before Text is read.
		/// </summary>
		public bool Equals(EAAttributes other) {
			if (Darstellung == null != (other.Darstellung == null))
				return false;
			if (Darstellung != null && other.Darstellung != null)
				if (!Darstellung.Equals(other.Darstellung))
					return false;
			if (Text == null != (other.Text == null))
				return false;
			if (Text != null && other.Text != null)
				if (!Text.Equals(other.Text))
					return false;
			return true;
		}

		/// <summary>
		/// Returns null when there is no handle; otherwise the new wrapper owns the handle from the
		/// native clone call.
		/// </summary>
		public EAAttributes MakeClone() {
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new EAAttributes(UKorbSetting_makeCloneEAAttributes(_sharedPtr));
		}

		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone() {
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return UKorbSetting_makeEmptySharedPtrEAAttributes();
		}

		/// <summary>
		/// After the native make call, a public parameterless DefaultEAAttributes found on the
		/// runtime type is invoked, so a derived class can set starting values.
		/// </summary>
		public EAAttributes() {
			this._sharedPtr = UKorbSetting_makeEAAttributes();
			var DefMethod = GetType().GetMethod("DefaultEAAttributes");
			if (DefMethod != null)
				DefMethod.Invoke(this, null);
		}

		/// <summary>
		/// Ownership of the handle moves to this wrapper, and its finalizer destroys it.
		/// </summary>
		public EAAttributes(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}

		/// <summary>
		/// Gives the caller an untracked handle from the native copy call, or Zero when this
		/// wrapper is empty; the caller frees it with DestroySharedPtr.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (this._sharedPtr != IntPtr.Zero)
				return UKorbSetting_makeCopyEAAttributes(this._sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Zero short-circuits to empty without calling into the DLL.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || UKorbSetting_isEmptySharedPtrEAAttributes(psharedptr);
		}

		/// <summary>
		/// Ignores Zero, so an empty handle can be passed here without checking first.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero)
				UKorbSetting_destroyEAAttributes(psharedptr);
		}

		/// <summary>
		/// Resetting the handle to Zero after destroying it makes any further run a no-op.
		/// </summary>
		~EAAttributes() {
			lock (this) {
				if (this._sharedPtr != IntPtr.Zero) {
					UKorbSetting_destroyEAAttributes(this._sharedPtr);
					this._sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		/// <summary>
		/// A Zero handle reads as null; otherwise the new LineAttrib owns the returned handle.
		/// </summary>
		public LineAttrib Darstellung {
			get {
				IntPtr tmp_ptr = UKorbSetting_getDarstellungEAAttributes(this._sharedPtr);
				if (tmp_ptr == IntPtr.Zero)
					return null;
				else
					return new LineAttrib(tmp_ptr);
			}
			// Null passes Zero to clear the attribute; otherwise the LineAttrib keeps ownership of
			// the handle it passes in.
			set {
				if (value == null)
					UKorbSetting_setDarstellungEAAttributes(_sharedPtr, IntPtr.Zero);
				else
					UKorbSetting_setDarstellungEAAttributes(_sharedPtr, value.SharedPtr);
			}
		}

		/// <summary>
		/// Same pattern as Darstellung, wrapping the returned handle in a new TextAttrib, or
		/// returning null for Zero.
		/// </summary>
		public TextAttrib Text {
			get {
				IntPtr tmp_ptr = UKorbSetting_getTextEAAttributes(this._sharedPtr);
				if (tmp_ptr == IntPtr.Zero)
					return null;
				else
					return new TextAttrib(tmp_ptr);
			}
			// Null passes Zero; a set value passes its own handle, which that TextAttrib still
			// frees when finalized.
			set {
				if (value == null)
					UKorbSetting_setTextEAAttributes(_sharedPtr, IntPtr.Zero);
				else
					UKorbSetting_setTextEAAttributes(_sharedPtr, value.SharedPtr);
			}
		}
	};
}
