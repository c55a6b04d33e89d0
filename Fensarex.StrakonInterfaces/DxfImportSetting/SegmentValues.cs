/*
 * Holds a native settings record of flags, numbers, a point, a segment list and a name behind the
 * handle in _sharedPtr. Each property forwards to a get or set export with that handle, so nothing
 * is cached in managed memory. A handle made by the parameterless constructor or by MakeClone, or
 * passed to the IntPtr constructor, is destroyed by this wrapper's finalizer. Handles from
 * CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr must be released by the caller through
 * DestroySharedPtr. Reference-typed properties return fresh wrappers on each read, and the string
 * property is marshalled through a temporary ArrayFromC buffer in both directions.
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
    public class SegmentValues : System.IEquatable<SegmentValues>, IHasSharedPtr, System.ICloneable
    {
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeSegmentValues();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCopySegmentValues(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeCloneSegmentValues(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_makeEmptySharedPtrSegmentValues();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_isEmptySharedPtrSegmentValues(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_destroySegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_getSetWKSOriginSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setSetWKSOriginSegmentValues(IntPtr ptr, bool SetWKSOrigin);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_getSearchWKSOriginSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setSearchWKSOriginSegmentValues(IntPtr ptr, bool SearchWKSOrigin);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getWksOriginSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setWksOriginSegmentValues(IntPtr ptr, IntPtr WksOrigin);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DxfImportSetting_getImportSegmentNumberSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setImportSegmentNumberSegmentValues(IntPtr ptr, int ImportSegmentNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getConversionFactorSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setConversionFactorSegmentValues(IntPtr ptr, double ConversionFactor);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DxfImportSetting_getPlanSegmentsSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setPlanSegmentsSegmentValues(IntPtr ptr, IntPtr PlanSegments);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_getNewSegmentSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setNewSegmentSegmentValues(IntPtr ptr, bool NewSegment);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getNewSegmentScaleSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setNewSegmentScaleSegmentValues(IntPtr ptr, double NewSegmentScale);
		/// <summary>
		/// The name crosses the boundary as an ArrayFromC. The getter export fills one passed by
		/// reference, and the setter export receives a filled one by value.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_getNewSegmentNameSegmentValues(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setNewSegmentNameSegmentValues(IntPtr ptr, ArrayFromC NewSegmentName);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DxfImportSetting_getUseExistingWksSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setUseExistingWksSegmentValues(IntPtr ptr, bool UseExistingWks);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DxfImportSetting_getWksAngleSegmentValues(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DxfImportSetting_setWksAngleSegmentValues(IntPtr ptr, double WksAngle);

        /// <summary>
        /// Checks the eleven properties in declaration order and stops at the first difference.
        /// Each value is read through its native getter, so an early mismatch skips the remaining
        /// calls.
        /// </summary>
        public bool Equals(SegmentValues other)
        {
			if (!this.SetWKSOrigin.Equals(other.SetWKSOrigin)) return false;
			if (!this.SearchWKSOrigin.Equals(other.SearchWKSOrigin)) return false;
			// For WksOrigin and PlanSegments alike, null on exactly one side fails and null on
			// both sides passes; only two present values reach their own Equals.
			if ((this.WksOrigin == null) != (other.WksOrigin == null)) return false;
			if (this.WksOrigin != null && other.WksOrigin != null && !this.WksOrigin.Equals(other.WksOrigin)) return false;
			if (!this.ImportSegmentNumber.Equals(other.ImportSegmentNumber)) return false;
			// Exact double comparison: a ConversionFactor of 0.001 against 0.0010000001 is
			// unequal.
			if (!this.ConversionFactor.Equals(other.ConversionFactor)) return false;
			if ((this.PlanSegments == null) != (other.PlanSegments == null)) return false;
			// Decided by SegmentList.Equals on the two wrappers just built by the getters.
			if (this.PlanSegments != null && other.PlanSegments != null && !this.PlanSegments.Equals(other.PlanSegments)) return false;
			if (!this.NewSegment.Equals(other.NewSegment)) return false;
			if (!this.NewSegmentScale.Equals(other.NewSegmentScale)) return false;
			// string.Equals here is ordinal and case-sensitive, so "Plan" and "plan" differ.
			if (!this.NewSegmentName.Equals(other.NewSegmentName)) return false;
			if (!this.UseExistingWks.Equals(other.UseExistingWks)) return false;
			if (!this.WksAngle.Equals(other.WksAngle)) return false;
			return true;
		}

		public SegmentValues MakeClone()
		{
			// Null instead of a native clone when the handle is zero.
			if (this._sharedPtr == IntPtr.Zero) return null;
			return new SegmentValues(DxfImportSetting_makeCloneSegmentValues(this._sharedPtr));
		}

		private System.Object MemberwiseClone()
		{
			// Guards against two wrappers sharing one handle and both destroying it.
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public System.Object Clone()
		{
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// The empty handle is owned by the caller, not by any wrapper.
			return DxfImportSetting_makeEmptySharedPtrSegmentValues();
		}
		protected IntPtr _sharedPtr;
        public SegmentValues()
		{
			this._sharedPtr = DxfImportSetting_makeSegmentValues();
			// Same default hook as elsewhere: a public method named DefaultSegmentValues on the
			// runtime type is invoked with no arguments once the native object exists.
			var callDefaultMethod = this.GetType().GetMethod("DefaultSegmentValues");
			if (callDefaultMethod != null) callDefaultMethod.Invoke(this, null);
		}
		/// <summary>
		/// Takes ownership, so the finalizer will destroy this handle.
		/// </summary>
		public SegmentValues(IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}
		
		public IntPtr CreateNonOwnedSharedPtr()
		{
			// The copy handle is the caller's to release with DestroySharedPtr; zero when nothing
			// is held.
			if (this._sharedPtr != IntPtr.Zero) return DxfImportSetting_makeCopySegmentValues(this._sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// A zero handle counts as empty without asking the native side.
			if(psharedptr == IntPtr.Zero) return true;
			return DxfImportSetting_isEmptySharedPtrSegmentValues(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Zero is ignored, so passing the zero returned by CreateNonOwnedSharedPtr on an empty
			// wrapper does nothing.
			if(psharedptr != IntPtr.Zero) DxfImportSetting_destroySegmentValues(psharedptr);
		}
		~SegmentValues()
		{
			lock(this) 
			{ 
				if(this._sharedPtr != IntPtr.Zero)
				{
					DxfImportSetting_destroySegmentValues(this._sharedPtr);
					// Cleared after destroying so the block cannot release the same handle twice.
					this._sharedPtr = IntPtr.Zero; 
				}
			}
		}
		/// <summary>
		/// Still owned by this wrapper; callers that need a handle of their own use
		/// CreateNonOwnedSharedPtr.
		/// </summary>
		public IntPtr SharedPtr { get { return this._sharedPtr; } }

		///<summary>get value</summary>
		public bool SetWKSOrigin 
		{
			get { return DxfImportSetting_getSetWKSOriginSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setSetWKSOriginSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public bool SearchWKSOrigin 
		{
			get { return DxfImportSetting_getSearchWKSOriginSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setSearchWKSOriginSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public Point3D WksOrigin 
		{
			// A zero handle from the native getter becomes null; otherwise a new Point3D wraps it.
			get { IntPtr result = DxfImportSetting_getWksOriginSegmentValues(this._sharedPtr); if (result == IntPtr.Zero) return null; return new Point3D(result); }
			// Null is sent as a zero handle, any other point as its own handle.
			set { if (value == null) { DxfImportSetting_setWksOriginSegmentValues(this._sharedPtr, IntPtr.Zero); return; } DxfImportSetting_setWksOriginSegmentValues(this._sharedPtr, value.SharedPtr); }
		}
		///<summary>get value</summary>
		public int ImportSegmentNumber 
		{
			// The int is passed through unchanged; this wrapper applies no range check.
			get { return DxfImportSetting_getImportSegmentNumberSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setImportSegmentNumberSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public double ConversionFactor 
		{
			get { return DxfImportSetting_getConversionFactorSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setConversionFactorSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public SegmentList PlanSegments 
		{
			// A new SegmentList wrapper is built on every read, or null for a zero handle.
			get { IntPtr result = DxfImportSetting_getPlanSegmentsSegmentValues(this._sharedPtr); if (result == IntPtr.Zero) return null; return new SegmentList(result); }
			// Clearing with null sends a zero handle to the native setter.
			set { if (value == null) { DxfImportSetting_setPlanSegmentsSegmentValues(this._sharedPtr, IntPtr.Zero); return; } DxfImportSetting_setPlanSegmentsSegmentValues(this._sharedPtr, value.SharedPtr); }
		}
		///<summary>get value</summary>
		public bool NewSegment 
		{
			get { return DxfImportSetting_getNewSegmentSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setNewSegmentSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public double NewSegmentScale 
		{
			get { return DxfImportSetting_getNewSegmentScaleSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setNewSegmentScaleSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public string NewSegmentName 
		{
			// A zero-length ArrayFromC is filled by the native getter and turned into a string by
			// DataAsString. DataAsString also receives a callback that reads this property again.
			get { ArrayFromC result = new ArrayFromC(0); DxfImportSetting_getNewSegmentNameSegmentValues(ref result, this._sharedPtr); return ArrayFromCSpecialization.DataAsString(result, () => this.NewSegmentName); }
			// ReadFrom loads the string into a temporary buffer, and the buffer is disposed right
			// after the native call returns, so it lives only for that call.
			set { ArrayFromC tmp_value = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref tmp_value, value); DxfImportSetting_setNewSegmentNameSegmentValues(this._sharedPtr, tmp_value); tmp_value.Dispose(); }
		}
		///<summary>get value</summary>
		public bool UseExistingWks 
		{
			get { return DxfImportSetting_getUseExistingWksSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setUseExistingWksSegmentValues(this._sharedPtr, value); }
		}
		///<summary>get value</summary>
		public double WksAngle 
		{
			// Stored and returned as given; this wrapper does no unit conversion or normalisation
			// of the angle.
			get { return DxfImportSetting_getWksAngleSegmentValues(this._sharedPtr); }
			set { DxfImportSetting_setWksAngleSegmentValues(this._sharedPtr, value); }
		}

    }
}
