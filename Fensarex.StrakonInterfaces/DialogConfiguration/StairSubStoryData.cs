/*
 * Wraps a native stair sub-story record held in dkse-x64.dll behind the handle in _sharedPtr, and
 * each property reads or writes the record through an exported get or set function on every
 * access, with no cached copy on the managed side. Nested parts (lower level, stair origin, stair
 * selection, landing polygon) are returned as new wrapper objects around the handle the native
 * getter gives back, and are stored by passing the wrapper's own handle. The public constructor
 * creates a native record and then fills it with defaults, while the IntPtr constructor adopts an
 * existing handle. The finalizer releases the handle, and cloning asks the native side for a clone
 * instead of copying fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class StairSubStoryData : IEquatable<StairSubStoryData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle to the record, passed as the first argument to every import. When it is
        /// zero, MakeClone returns null, CreateNonOwnedSharedPtr returns zero and the finalizer has
        /// nothing to release.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// All imports use the Cdecl convention. The make, makeCopy, makeClone and
        /// makeEmptySharedPtr functions each return a handle, and destroy releases one.
        /// </summary>
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern System.IntPtr
			DialogConfiguration_makeStairSubStoryData();

        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern System.IntPtr
			DialogConfiguration_makeCopyStairSubStoryData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern System.IntPtr
			DialogConfiguration_makeCloneStairSubStoryData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern System.IntPtr
			DialogConfiguration_makeEmptySharedPtrStairSubStoryData();

        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool
			DialogConfiguration_isEmptySharedPtrStairSubStoryData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern void
			DialogConfiguration_destroyStairSubStoryData(System.IntPtr ptr);


	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern System.IntPtr
		DialogConfiguration_getLowerLevelStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLowerLevelStairSubStoryData(System.IntPtr ptr, System.IntPtr LowerLevel);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern System.IntPtr
		DialogConfiguration_getStairOriginStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setStairOriginStairSubStoryData(System.IntPtr ptr, System.IntPtr StairOrigin);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern double
		DialogConfiguration_getDirectionFirstLegStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setDirectionFirstLegStairSubStoryData(System.IntPtr ptr, double DirectionFirstLeg);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern System.IntPtr
		DialogConfiguration_getStairSelectionStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setStairSelectionStairSubStoryData(System.IntPtr ptr, System.IntPtr StairSelection);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern System.IntPtr
		DialogConfiguration_getLandingPolygonStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLandingPolygonStairSubStoryData(System.IntPtr ptr, System.IntPtr LandingPolygon);

	/// <summary>
	/// The string getter writes into a caller-supplied ArrayFromC passed by ref, while the setter
	/// receives the buffer by value.
	/// </summary>
	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_getLandingPolygonNameStairSubStoryData(ref ArrayFromC retVal, System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLandingPolygonNameStairSubStoryData(System.IntPtr ptr, ArrayFromC LandingPolygonName);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern int
		DialogConfiguration_getLandingSlabMaterialIdStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLandingSlabMaterialIdStairSubStoryData(System.IntPtr ptr, int LandingSlabMaterialId);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern int
		DialogConfiguration_getLandingScreedMaterialIdStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLandingScreedMaterialIdStairSubStoryData(System.IntPtr ptr, int LandingScreedMaterialId);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern int
		DialogConfiguration_getLandingPartTypeIdStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLandingPartTypeIdStairSubStoryData(System.IntPtr ptr, int LandingPartTypeId);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern int
		DialogConfiguration_getLandingScreedPartTypeIdStairSubStoryData(System.IntPtr ptr);

	[DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
	private static extern void
		DialogConfiguration_setLandingScreedPartTypeIdStairSubStoryData(System.IntPtr ptr, int LandingScreedPartTypeId);

        
	
        /// <summary>
        /// Found by name and invoked through reflection from the parameterless constructor, so
        /// renaming it or making it non-public stops the defaults from being applied. Each
        /// assignment goes through a property setter, which hands the handle of a freshly built
        /// wrapper to the native record.
        /// </summary>
        public void DefaultStairSubStoryData() {
      this.LowerLevel = new StairLandingLevelData();
      
      // The origin is a polygon with exactly one vertex at a default-constructed Point2D.
      this.StairOrigin = new Polygon2D(){ Vertex = new List<Point2D>(){ new Point2D() }};
      
      this.StairSelection = new StairTypeSelectionData();
      
      // The landing polygon is set to an empty vertex list, not to null. This means Equals
      // compares two defaulted records polygon to polygon instead of taking the both-null path.
      this.LandingPolygon = new Polygon2D(){ Vertex = new List<Point2D>(){  }};
      
      this.LandingPolygonName = @"";
      
      this.LandingScreedMaterialId = 0;
      
      this.LandingSlabMaterialId = 0;
      
        }
	
        /// <summary>
        /// Leaves the lower level's DatumFinishedFloor at okFFB minus that level's ScreedThickness.
        /// For example, okFFB 3.00 with a screed of 0.05 gives 2.95. The unreduced okFFB is what
        /// goes to the stair selection.
        /// </summary>
        public void SetLowerLevelHeights(double okFFB) {
      this.LowerLevel.DatumFinishedFloor = okFFB;
      
      this.LowerLevel.DatumFinishedFloor = (okFFB - this.LowerLevel.ScreedThickness);
      
      this.StairSelection.SetLowerLevelHeights(okFFB);
      
        }
	
        /// <summary>
        /// Only the stair selection receives the upper height; no field of this record is written.
        /// </summary>
        public void SetUpperLevelHeights(double okFFB) {
      this.StairSelection.SetUpperLevelHeights(okFFB);
      
        }
	
        /// <summary>
        /// Compares field by field and returns false at the first difference. Every getter call
        /// makes a native call and, for nested parts, a new wrapper.
        /// </summary>
        public bool Equals(StairSubStoryData other) {
      if(other == null) {
        return false;
      }
      // Works as an exclusive-or of the two null tests. If this side is null and the other is not,
      // true != false yields true and the method returns false. If both are null, the flag is
      // false and the value comparison below is skipped, so two nulls count as equal.
      bool onlyOneLowerLevelIsNull = (this.LowerLevel == null);
      onlyOneLowerLevelIsNull = (onlyOneLowerLevelIsNull != (other.LowerLevel == null));
      if(onlyOneLowerLevelIsNull) {
        return false;
      }
      if(((this.LowerLevel != null) && (other.LowerLevel != null)) && (!this.LowerLevel.Equals(other.LowerLevel))) {
        return false;
      }
      bool onlyOneStairOriginIsNull = (this.StairOrigin == null);
      onlyOneStairOriginIsNull = (onlyOneStairOriginIsNull != (other.StairOrigin == null));
      if(onlyOneStairOriginIsNull) {
        return false;
      }
      if(((this.StairOrigin != null) && (other.StairOrigin != null)) && (!this.StairOrigin.Equals(other.StairOrigin))) {
        return false;
      }
      // Uses double.Equals, so the directions must match exactly. Under this method two NaN values
      // compare equal.
      if(!this.DirectionFirstLeg.Equals(other.DirectionFirstLeg)) {
        return false;
      }
      bool onlyOneStairSelectionIsNull = (this.StairSelection == null);
      onlyOneStairSelectionIsNull = (onlyOneStairSelectionIsNull != (other.StairSelection == null));
      if(onlyOneStairSelectionIsNull) {
        return false;
      }
      if(((this.StairSelection != null) && (other.StairSelection != null)) && (!this.StairSelection.Equals(other.StairSelection))) {
        return false;
      }
      bool onlyOneLandingPolygonIsNull = (this.LandingPolygon == null);
      onlyOneLandingPolygonIsNull = (onlyOneLandingPolygonIsNull != (other.LandingPolygon == null));
      if(onlyOneLandingPolygonIsNull) {
        return false;
      }
      if(((this.LandingPolygon != null) && (other.LandingPolygon != null)) && (!this.LandingPolygon.Equals(other.LandingPolygon))) {
        return false;
      }
      if(!this.LandingPolygonName.Equals(other.LandingPolygonName)) {
        return false;
      }
      if(!this.LandingSlabMaterialId.Equals(other.LandingSlabMaterialId)) {
        return false;
      }
      if(!this.LandingScreedMaterialId.Equals(other.LandingScreedMaterialId)) {
        return false;
      }
      if(!this.LandingPartTypeId.Equals(other.LandingPartTypeId)) {
        return false;
      }
      if(!this.LandingScreedPartTypeId.Equals(other.LandingScreedPartTypeId)) {
        return false;
      }
      return true;
    
        }
	
        /// <summary>
        /// The clone comes from the native clone function and gets its own handle, owned by the new
        /// wrapper.
        /// </summary>
        public StairSubStoryData MakeClone() {
			
	  if(this._sharedPtr == IntPtr.Zero) return null;
	  return new StairSubStoryData(DialogConfiguration_makeCloneStairSubStoryData(this._sharedPtr));
      
        }
	
        /// <summary>
        /// Inside this class this private method takes the place of object.MemberwiseClone and
        /// throws. A field copy would leave two wrappers holding one handle, and each finalizer
        /// would then destroy it.
        /// </summary>
        private object MemberwiseClone()
	{
	  throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	/// <summary>
	/// Implements ICloneable by delegating to MakeClone, so it returns null when the handle is
	/// zero.
	/// </summary>
	public object Clone() {
	  return this.MakeClone();
	}
	
   /// <summary>
   /// Returns a handle to an empty native shared pointer that no wrapper owns; DestroySharedPtr can
   /// release it.
   /// </summary>
   public static IntPtr CreateNonOwnedEmptySharedPtr() {
     return DialogConfiguration_makeEmptySharedPtrStairSubStoryData();
   }

   public StairSubStoryData() {
     this._sharedPtr = DialogConfiguration_makeStairSubStoryData();
     // GetType() gives the runtime type, so the lookup runs against a derived type when one is
     // being constructed.
     MethodInfo methodDefault = this.GetType().GetMethod("DefaultStairSubStoryData");
   	 if(methodDefault != null) methodDefault.Invoke(this, null);
   }
   /// <summary>
   /// Adopts the given handle without copying it. This wrapper's finalizer will destroy it later,
   /// so the caller must not destroy it as well.
   /// </summary>
   public StairSubStoryData(IntPtr psharedptr) {
     this._sharedPtr = psharedptr;
   }
   /// <summary>
   /// Returns a new handle from the native copy function. This wrapper does not track it, so its
   /// finalizer leaves it alone, and DestroySharedPtr is the way to release it. It returns zero
   /// when this wrapper has no record.
   /// </summary>
   public IntPtr CreateNonOwnedSharedPtr() {
     if(this._sharedPtr != System.IntPtr.Zero) return DialogConfiguration_makeCopyStairSubStoryData(this._sharedPtr);
     return System.IntPtr.Zero;
   }
   /// <summary>
   /// A zero handle counts as empty without calling into the DLL; any other handle is checked
   /// natively.
   /// </summary>
   public static bool IsEmptySharedPtr(IntPtr psharedptr) {
     return (psharedptr == System.IntPtr.Zero) ? true : DialogConfiguration_isEmptySharedPtrStairSubStoryData(psharedptr);
   }
   /// <summary>
   /// Zero is ignored, so calling this with a cleared handle does nothing.
   /// </summary>
   public static void DestroySharedPtr(IntPtr psharedptr) {
     if(psharedptr != System.IntPtr.Zero) DialogConfiguration_destroyStairSubStoryData(psharedptr);
   }

   /// <summary>
   /// Clears the field after destroying the record so that a second pass finds zero and releases
   /// nothing.
   /// </summary>
   ~StairSubStoryData()
   {
     lock(this){
       if(this._sharedPtr != System.IntPtr.Zero) {
         DialogConfiguration_destroyStairSubStoryData(this._sharedPtr);
         this._sharedPtr = System.IntPtr.Zero;
       }
     }
   }

   /// <summary>
   /// Exposes the raw handle without copying it. Its lifetime stays tied to this wrapper.
   /// </summary>
   public IntPtr SharedPtr {
     get { return this._sharedPtr; }
   }

	/// <summary>
	/// Each get returns a separate wrapper around the handle the native getter hands back. A null
	/// value is sent as a zero handle.
	/// </summary>
	public StairLandingLevelData LowerLevel {
	  get {
	    System.IntPtr ptr = DialogConfiguration_getLowerLevelStairSubStoryData(this._sharedPtr);
	    if(ptr == System.IntPtr.Zero) return null;
	    return new StairLandingLevelData(ptr);
	  }
	  set {
        if(value == null) {
          DialogConfiguration_setLowerLevelStairSubStoryData(this._sharedPtr, System.IntPtr.Zero);
          return;
        }
	    DialogConfiguration_setLowerLevelStairSubStoryData(this._sharedPtr, value.SharedPtr);
	  }
	}
	public Polygon2D StairOrigin {
	  get {
	    System.IntPtr ptr = DialogConfiguration_getStairOriginStairSubStoryData(this._sharedPtr);
	    if(ptr == System.IntPtr.Zero) return null;
	    return new Polygon2D(ptr);
	  }
	  set {
        if(value == null) {
          DialogConfiguration_setStairOriginStairSubStoryData(this._sharedPtr, System.IntPtr.Zero);
          return;
        }
	    DialogConfiguration_setStairOriginStairSubStoryData(this._sharedPtr, value.SharedPtr);
	  }
	}
	/// <summary>
	/// Plain value passthrough with no range check on the managed side.
	/// </summary>
	public double DirectionFirstLeg {
	  get {
        
	    return DialogConfiguration_getDirectionFirstLegStairSubStoryData(this._sharedPtr);
	  }
	  set {
	    DialogConfiguration_setDirectionFirstLegStairSubStoryData(this._sharedPtr, value);
	  }
	}
	public StairTypeSelectionData StairSelection {
	  get {
	    System.IntPtr ptr = DialogConfiguration_getStairSelectionStairSubStoryData(this._sharedPtr);
	    if(ptr == System.IntPtr.Zero) return null;
	    return new StairTypeSelectionData(ptr);
	  }
	  set {
        if(value == null) {
          DialogConfiguration_setStairSelectionStairSubStoryData(this._sharedPtr, System.IntPtr.Zero);
          return;
        }
	    DialogConfiguration_setStairSelectionStairSubStoryData(this._sharedPtr, value.SharedPtr);
	  }
	}
	public Polygon2D LandingPolygon {
	  get {
	    System.IntPtr ptr = DialogConfiguration_getLandingPolygonStairSubStoryData(this._sharedPtr);
	    if(ptr == System.IntPtr.Zero) return null;
	    return new Polygon2D(ptr);
	  }
	  set {
        if(value == null) {
          DialogConfiguration_setLandingPolygonStairSubStoryData(this._sharedPtr, System.IntPtr.Zero);
          return;
        }
	    DialogConfiguration_setLandingPolygonStairSubStoryData(this._sharedPtr, value.SharedPtr);
	  }
	}
	
	/// <summary>
	/// Each get fills a fresh ArrayFromC from native memory and converts it to a string.
	/// </summary>
	public string LandingPolygonName {
	  get {
		ArrayFromC arrayCSharp = new ArrayFromC(0);
		DialogConfiguration_getLandingPolygonNameStairSubStoryData(ref arrayCSharp, this._sharedPtr);
		return ArrayFromCSpecialization.DataAsString(arrayCSharp, () => LandingPolygonName);
	  }
	  set {
		ArrayFromC arrayCSharp = new ArrayFromC(0);
		// Fills the buffer from the string before the call.
		ArrayFromCSpecialization.ReadFrom(ref arrayCSharp, value);
	    DialogConfiguration_setLandingPolygonNameStairSubStoryData(this._sharedPtr, arrayCSharp);
		// Disposed only after the native setter has returned, so the buffer stays valid while the
		// DLL reads it.
		arrayCSharp.Dispose();
	  }
	}
	/// <summary>
	/// These integer ids, like the two after them, are passed through unchanged with no check on
	/// the managed side. Only the two material ids receive a default of 0 in
	/// DefaultStairSubStoryData.
	/// </summary>
	public int LandingSlabMaterialId {
	  get {
        
	    return DialogConfiguration_getLandingSlabMaterialIdStairSubStoryData(this._sharedPtr);
	  }
	  set {
	    DialogConfiguration_setLandingSlabMaterialIdStairSubStoryData(this._sharedPtr, value);
	  }
	}
	public int LandingScreedMaterialId {
	  get {
        
	    return DialogConfiguration_getLandingScreedMaterialIdStairSubStoryData(this._sharedPtr);
	  }
	  set {
	    DialogConfiguration_setLandingScreedMaterialIdStairSubStoryData(this._sharedPtr, value);
	  }
	}
	public int LandingPartTypeId {
	  get {
        
	    return DialogConfiguration_getLandingPartTypeIdStairSubStoryData(this._sharedPtr);
	  }
	  set {
	    DialogConfiguration_setLandingPartTypeIdStairSubStoryData(this._sharedPtr, value);
	  }
	}
	public int LandingScreedPartTypeId {
	  get {
        
	    return DialogConfiguration_getLandingScreedPartTypeIdStairSubStoryData(this._sharedPtr);
	  }
	  set {
	    DialogConfiguration_setLandingScreedPartTypeIdStairSubStoryData(this._sharedPtr, value);
	  }
	}
    }
}
