/*
 * Wraps a native HAAttributes object from dkse-x64.dll behind an IntPtr handle, so managed code
 * reads and writes NrPenPosSymbol, NrPenPosNum, BewText, Darst and DarstArt through P/Invoke
 * calls. Each instance owns the handle it holds in _sharedPtr. That handle is created by the
 * parameterless constructor or adopted from a caller, and the finalizer passes it to the native
 * destroy function. Nested TextAttrib and LineAttrib values travel as handles: getters wrap the
 * returned handle in a new wrapper, and setters pass in the assigned wrapper's own handle. Cloning
 * goes through the native clone call rather than copying managed fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.SteelBarSetting {
	[Serializable()]
	public class HAAttributes : IEquatable<HAAttributes>, IHasSharedPtr, ICloneable {
		/// <summary>
		/// IntPtr.Zero marks a wrapper with no native object: MakeClone then returns null and
		/// CreateNonOwnedSharedPtr returns Zero.
		/// </summary>
		protected IntPtr _sharedPtr = new IntPtr();

		/// <summary>
		/// Every entry point takes the handle as its first argument; the make functions return new
		/// handles, and the wrappers built around them pass those handles to the destroy function
		/// when finalized.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SteelBarSetting_makeHAAttributes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SteelBarSetting_makeCopyHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SteelBarSetting_makeCloneHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SteelBarSetting_makeEmptySharedPtrHAAttributes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool SteelBarSetting_isEmptySharedPtrHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void SteelBarSetting_destroyHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int SteelBarSetting_getNrPenPosSymbolHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void SteelBarSetting_setNrPenPosSymbolHAAttributes(IntPtr ptr, int NrPenPosSymbol);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int SteelBarSetting_getNrPenPosNumHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void SteelBarSetting_setNrPenPosNumHAAttributes(IntPtr ptr, int NrPenPosNum);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SteelBarSetting_getBewTextHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void SteelBarSetting_setBewTextHAAttributes(IntPtr ptr, IntPtr BewText);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SteelBarSetting_getDarstHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void SteelBarSetting_setDarstHAAttributes(IntPtr ptr, IntPtr Darst);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int SteelBarSetting_getDarstArtHAAttributes(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void SteelBarSetting_setDarstArtHAAttributes(IntPtr ptr, int DarstArt);

		/// <summary>
		/// Compares value by value through the native getters, so every read crosses into the DLL
		/// and each attribute read allocates a fresh wrapper. Nested attributes match when both are
		/// null or when their own Equals agrees. For example, BewText null here but set in other
		/// fails the null-mismatch check and returns false before Darst is read.
		/// </summary>
		public bool Equals(HAAttributes other) {
			if (!NrPenPosSymbol.Equals(other.NrPenPosSymbol))
				return false;
			if (!NrPenPosNum.Equals(other.NrPenPosNum))
				return false;
			if (BewText == null != (other.BewText == null))
				return false;
			if (BewText != null && other.BewText != null)
				if (!BewText.Equals(other.BewText))
					return false;
			if (Darst == null != (other.Darst == null))
				return false;
			if (Darst != null && other.Darst != null)
				if (!Darst.Equals(other.Darst))
					return false;
			if (!DarstArt.Equals(other.DarstArt))
				return false;
			return true;
		}

		/// <summary>
		/// The native clone call yields a new handle, which the new wrapper owns and frees in its
		/// finalizer, independent of this one.
		/// </summary>
		public HAAttributes MakeClone() {
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new HAAttributes(SteelBarSetting_makeCloneHAAttributes(_sharedPtr));
		}

		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// ICloneable entry point with the same result as MakeClone, including null for a wrapper
		/// without a handle.
		/// </summary>
		public object Clone() {
			return MakeClone();
		}

		/// <summary>
		/// The returned handle is not stored by any wrapper, so the caller owns it and can release
		/// it with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return SteelBarSetting_makeEmptySharedPtrHAAttributes();
		}

		/// <summary>
		/// After creating the native object, looks up a public method named DefaultHAAttributes on
		/// the runtime type and invokes it with no arguments, so a derived class can fill in
		/// defaults by declaring one. Without such a method the object stays as the native make
		/// call returned it.
		/// </summary>
		public HAAttributes() {
			this._sharedPtr = SteelBarSetting_makeHAAttributes();
			var DefMethod = GetType().GetMethod("DefaultHAAttributes");
			if (DefMethod != null)
				DefMethod.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the handle as is; the finalizer will destroy it, so the caller must not destroy
		/// it as well or give it to a second wrapper.
		/// </summary>
		public HAAttributes(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}

		/// <summary>
		/// Hands out a second handle from the native copy call that this wrapper does not track. It
		/// outlives this object and needs its own DestroySharedPtr. Returns Zero when this wrapper
		/// is empty.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (this._sharedPtr != IntPtr.Zero)
				return SteelBarSetting_makeCopyHAAttributes(this._sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Zero counts as empty without calling into the DLL; any other handle is checked natively.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || SteelBarSetting_isEmptySharedPtrHAAttributes(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero)
				SteelBarSetting_destroyHAAttributes(psharedptr);
		}

		/// <summary>
		/// Resetting the handle to Zero under the lock turns any later run into a no-op, so the
		/// handle is destroyed at most once.
		/// </summary>
		~HAAttributes() {
			lock (this) {
				if (this._sharedPtr != IntPtr.Zero) {
					SteelBarSetting_destroyHAAttributes(this._sharedPtr);
					this._sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		public int NrPenPosSymbol {
			get {
				return SteelBarSetting_getNrPenPosSymbolHAAttributes(this._sharedPtr);
			}
			set {
				SteelBarSetting_setNrPenPosSymbolHAAttributes(_sharedPtr, value);
			}
		}

		public int NrPenPosNum {
			get {
				return SteelBarSetting_getNrPenPosNumHAAttributes(this._sharedPtr);
			}
			set {
				SteelBarSetting_setNrPenPosNumHAAttributes(_sharedPtr, value);
			}
		}

		/// <summary>
		/// A Zero handle from the DLL reads as null; otherwise the TextAttrib created here owns
		/// that handle and frees it when finalized.
		/// </summary>
		public TextAttrib BewText {
			get {
				IntPtr tmp_ptr = SteelBarSetting_getBewTextHAAttributes(this._sharedPtr);
				if (tmp_ptr == IntPtr.Zero)
					return null;
				else
					return new TextAttrib(tmp_ptr);
			}
			// Null clears the attribute by passing Zero. Otherwise the assigned TextAttrib keeps
			// its own handle and still frees it in its finalizer.
			set {
				if (value == null)
					SteelBarSetting_setBewTextHAAttributes(_sharedPtr, IntPtr.Zero);
				else
					SteelBarSetting_setBewTextHAAttributes(_sharedPtr, value.SharedPtr);
			}
		}

		/// <summary>
		/// Same handle pattern as BewText, with LineAttrib as the wrapper type.
		/// </summary>
		public LineAttrib Darst {
			get {
				IntPtr tmp_ptr = SteelBarSetting_getDarstHAAttributes(this._sharedPtr);
				if (tmp_ptr == IntPtr.Zero)
					return null;
				else
					return new LineAttrib(tmp_ptr);
			}
			set {
				if (value == null)
					SteelBarSetting_setDarstHAAttributes(_sharedPtr, IntPtr.Zero);
				else
					SteelBarSetting_setDarstHAAttributes(_sharedPtr, value.SharedPtr);
			}
		}

		/// <summary>
		/// Forwarded unchanged in both directions; no range is checked on the managed side.
		/// </summary>
		public int DarstArt {
			get {
				return SteelBarSetting_getDarstArtHAAttributes(this._sharedPtr);
			}
			set {
				SteelBarSetting_setDarstArtHAAttributes(_sharedPtr, value);
			}
		}
	};
}
