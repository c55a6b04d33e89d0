/*
 * Wraps a native settings object reached through the handle in _sharedPtr, so every property get
 * or set is a call into the native library rather than a read of managed state. The parameterless
 * constructor creates a fresh native object, the IntPtr constructor adopts a handle made
 * elsewhere, and the finalizer destroys whichever handle the wrapper holds. Equals reads all five
 * values through their properties. The static helpers let callers make, test and release handles
 * that no wrapper owns.
 */
using System;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Geometry3D;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.Core;
using System.Reflection;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.DxfImportSetting
{
    [Serializable]
    public class ACADDrawingValues : System.IEquatable<ACADDrawingValues>, IHasSharedPtr, System.ICloneable
    {
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeACADDrawingValues();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCopyACADDrawingValues(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCloneACADDrawingValues(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeEmptySharedPtrACADDrawingValues();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrACADDrawingValues(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroyACADDrawingValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getExtensionXACADDrawingValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setExtensionXACADDrawingValues(IntPtr ptr, double ExtensionX);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getExtensionYACADDrawingValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setExtensionYACADDrawingValues(IntPtr ptr, double ExtensionY);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getXFoundOriginExtensionACADDrawingValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setXFoundOriginExtensionACADDrawingValues(IntPtr ptr, double XFoundOriginExtension);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getYFoundOriginExtensionACADDrawingValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setYFoundOriginExtensionACADDrawingValues(IntPtr ptr, double YFoundOriginExtension);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getFoundOriginCoorACADDrawingValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setFoundOriginCoorACADDrawingValues(IntPtr ptr, IntPtr FoundOriginCoor);

        /// <summary>
        /// Compares value by value in declaration order and returns at the first difference, so
        /// later native getters are not called. Doubles use double.Equals, an exact match with no
        /// tolerance: 2.5 against 2.5000001 is unequal, while NaN against NaN counts as equal.
        /// </summary>
        public bool Equals(ACADDrawingValues other)
        {
			if (!this.ExtensionX.Equals(other.ExtensionX)) return false;
			if (!this.ExtensionY.Equals(other.ExtensionY)) return false;
			if (!this.XFoundOriginExtension.Equals(other.XFoundOriginExtension)) return false;
			if (!this.YFoundOriginExtension.Equals(other.YFoundOriginExtension)) return false;
			// A point present on exactly one side is a mismatch; both missing counts as equal.
			if ((this.FoundOriginCoor == null) != (other.FoundOriginCoor == null)) return false;
			// With both present, the result comes from Point3D.Equals on two fresh wrappers, one
			// from each getter call.
			if (this.FoundOriginCoor != null && other.FoundOriginCoor != null && !this.FoundOriginCoor.Equals(other.FoundOriginCoor)) return false;
			return true;
		}

		public ACADDrawingValues MakeClone()
		{
			// A wrapper whose handle is zero yields null instead of calling the native clone.
			if (this._sharedPtr == IntPtr.Zero) return null;
			return new ACADDrawingValues(DxfImportSetting_makeCloneACADDrawingValues(this._sharedPtr));
		}

		/// <summary>
		/// A shallow copy would leave two wrappers holding one handle, each finalizer destroying
		/// it; calls to this method inside the class throw instead.
		/// </summary>
		private System.Object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public System.Object Clone()
		{
			// Returns null rather than throwing when the handle is zero.
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// The returned handle belongs to no wrapper; the caller releases it with
			// DestroySharedPtr.
			return DxfImportSetting_makeEmptySharedPtrACADDrawingValues();
		}
		/// <summary>
		/// Owned handle; zero means nothing is held or it was already released.
		/// </summary>
		protected IntPtr _sharedPtr;
        public ACADDrawingValues()
		{
			this._sharedPtr = DxfImportSetting_makeACADDrawingValues();
			// Looks up a public method named DefaultACADDrawingValues on the runtime type, for
			// example one declared in a derived class. It is invoked with no arguments only after
			// the native object exists, so it can set starting values through the properties.
			var callDefaultMethod = this.GetType().GetMethod("DefaultACADDrawingValues");
			if (callDefaultMethod != null) callDefaultMethod.Invoke(this, null);
		}
		/// <summary>
		/// Adopts the handle, and the finalizer will destroy it later, so the caller must not
		/// release the same handle itself.
		/// </summary>
		public ACADDrawingValues(IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}
		
		public IntPtr CreateNonOwnedSharedPtr()
		{
			// Returns a separate handle from the copy export that this wrapper does not own, to be
			// released with DestroySharedPtr.
			if (this._sharedPtr != IntPtr.Zero) return DxfImportSetting_makeCopyACADDrawingValues(this._sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Zero is reported as empty without a native call.
			if(psharedptr == IntPtr.Zero) return true;
			return DxfImportSetting_isEmptySharedPtrACADDrawingValues(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero) DxfImportSetting_destroyACADDrawingValues(psharedptr);
		}
		~ACADDrawingValues()
		{
			lock(this) 
			{ 
				if(this._sharedPtr != IntPtr.Zero)
				{
					DxfImportSetting_destroyACADDrawingValues(this._sharedPtr);
					// Zeroing after the destroy means a repeated run of this block does nothing.
					this._sharedPtr = IntPtr.Zero; 
				}
			}
		}
		/// <summary>
		/// The handle stays owned by this wrapper and is destroyed in its finalizer, so it is
		/// usable only while the wrapper is reachable.
		/// </summary>
		public IntPtr SharedPtr { get { return this._sharedPtr; } }

		///<summary>get value</summary>
		public double ExtensionX 
		{
			get { return DxfImportSetting_getExtensionXACADDrawingValues(this._sharedPtr); }
			set { DxfImportSetting_setExtensionXACADDrawingValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public double ExtensionY 
		{
			get { return DxfImportSetting_getExtensionYACADDrawingValues(this._sharedPtr); }
			set { DxfImportSetting_setExtensionYACADDrawingValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public double XFoundOriginExtension 
		{
			get { return DxfImportSetting_getXFoundOriginExtensionACADDrawingValues(this._sharedPtr); }
			set { DxfImportSetting_setXFoundOriginExtensionACADDrawingValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public double YFoundOriginExtension 
		{
			get { return DxfImportSetting_getYFoundOriginExtensionACADDrawingValues(this._sharedPtr); }
			set { DxfImportSetting_setYFoundOriginExtensionACADDrawingValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public Point3D FoundOriginCoor 
		{
			// Each read builds a new Point3D around the returned handle; a zero handle becomes
			// null.
			get { IntPtr result = DxfImportSetting_getFoundOriginCoorACADDrawingValues(this._sharedPtr); if (result == IntPtr.Zero) return null; return new Point3D(result); }
			// Null goes to the native side as a zero handle; otherwise the point's own handle is
			// passed.
			set { if (value == null) { DxfImportSetting_setFoundOriginCoorACADDrawingValues(this._sharedPtr, IntPtr.Zero); return; } DxfImportSetting_setFoundOriginCoorACADDrawingValues(this._sharedPtr, value.SharedPtr); }
		}

    }
}
