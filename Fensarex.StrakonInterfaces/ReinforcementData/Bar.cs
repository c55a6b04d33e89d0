/*
 * Wraps a native bar in dkse-x64.dll that holds a list of 3D points, a style value, a rod radius
 * and a rod number, built on Core.Object and its inherited _sharedPtr. Property access goes
 * straight to the native library with that handle. The points are exposed as a ListWrapper of
 * Point3D whose edits route back through the native list functions. Construction, cloning, copying
 * and destruction work as in the other wrappers, but Bar hides the base members with new versions
 * that call the Bar-specific entry points.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;

namespace Fensarex.StrakonInterfaces.ReinforcementData
{
	[System.Serializable]
  public class Bar: Fensarex.StrakonInterfaces.Core.Object, IEquatable<Bar>, IHasSharedPtr, System.ICloneable
  {
    #region members
    #region static functions
     [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern IntPtr ReinforcementData_makeBar ();
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr ReinforcementData_makeCopyBar (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr ReinforcementData_makeCloneBar(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr ReinforcementData_makeEmptySharedPtrBar ();
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern bool ReinforcementData_isEmptySharedPtrBar (IntPtr ptr);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_destroyBar (IntPtr ptr);
    

    /// <summary>
    /// These are the Bar list functions. Apart from resize, all of them are handed to the
    /// ListWrapper in the Points getter.
    /// </summary>
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_resizePointsBar(IntPtr ptr, int newSize);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_addPointsBar(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_clearPointsBar(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_insertPointsBar(IntPtr ptr, int idx, IntPtr objSharedPtr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern bool ReinforcementData_removePointsBar(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_removeAtPointsBar(IntPtr ptr, int idx);

    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_getPointsBar(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setPointsBar(IntPtr ptr, ArrayFromC Points);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern int ReinforcementData_getBarStyleBar (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setBarStyleBar (IntPtr ptr, int BarStyle);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern double ReinforcementData_getRodRadiusBar (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setRodRadiusBar (IntPtr ptr, double RodRadius);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern int ReinforcementData_getRodNumberBar (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setRodNumberBar (IntPtr ptr, int RodNumber);

    
    #endregion
    #endregion


    /// <summary>
    /// Checks Points first, then the scalar fields, and stops at the first difference. other must
    /// not be null. RodRadius uses double.Equals, so NaN equals NaN.
    /// </summary>
    public bool Equals(Bar other)
    {
 			if (!(Points.Equals(other.Points))) return false;
			if (!(BarStyle.Equals(other.BarStyle))) return false;
			if (!(RodRadius.Equals(other.RodRadius))) return false;
			if (!(RodNumber.Equals(other.RodNumber))) return false;
			return true;
    }
		
		/// <summary>
		/// Returns null for a zero handle. Otherwise it wraps a native clone that the new Bar owns.
		/// </summary>
		public Bar MakeClone()
		{
			if(_sharedPtr == null || _sharedPtr == IntPtr.Zero)
				return null;
			return new Bar(
			ReinforcementData_makeCloneBar(_sharedPtr)
			);
		}
		
		/// <summary>
		/// Always throws. A shallow copy would leave two finalizers holding one handle.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		public object Clone()
		{
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return ReinforcementData_makeEmptySharedPtrBar();
		}

    /// <summary>
    /// The base constructor runs first, and then _sharedPtr is replaced by a newly made native bar.
    /// After that, DefaultObject and then DefaultBar are called by reflection if the runtime type
    /// has them as public methods. Both run only after the handle is set.
    /// </summary>
    public Bar(): base()
    {
      _sharedPtr = ReinforcementData_makeBar();
      MethodInfo func = GetType().GetMethod("DefaultObject");
      if (func != null)
        func.Invoke(this, null);
      MethodInfo func2 = GetType().GetMethod("DefaultBar");
      if (func2 != null)
        func2.Invoke(this, null);
    }

    /// <summary>
    /// The parameterless base constructor still runs implicitly before the given handle is stored.
    /// Bar owns that handle from then on.
    /// </summary>
    public Bar(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }
    
    /// <summary>
    /// Hides the base version with new. A call made through a Core.Object reference gets the base
    /// method, not this Bar copy. The caller must release the returned handle.
    /// </summary>
    public new IntPtr CreateNonOwnedSharedPtr()
    {
      if(_sharedPtr != IntPtr.Zero)
      {
        return ReinforcementData_makeCopyBar(_sharedPtr);
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// Hides the base version as well. Zero is reported as empty without a native call.
    /// </summary>
    public static new bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if(psharedptr == IntPtr.Zero)
        return true;
      return ReinforcementData_isEmptySharedPtrBar(psharedptr);
    }
    /// <summary>
    /// Zero is ignored. Any other handle is destroyed with the Bar entry point, whatever wrapper it
    /// came from.
    /// </summary>
    public static new void DestroySharedPtr(IntPtr psharedptr)
    {
      if(psharedptr != IntPtr.Zero)
      {
        ReinforcementData_destroyBar(psharedptr);
      }
    }
    
    /// <summary>
    /// Runs locked on the instance. It destroys the handle once and zeroes it so a repeat does
    /// nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    ~Bar()
    {
      if(_sharedPtr != IntPtr.Zero)
      {
        ReinforcementData_destroyBar(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
    /// <summary>
    /// Every read wraps a fresh native array in a ListWrapper and allocates a new handle copy
    /// through CreateNonOwnedSharedPtr, alongside the destroy and list-editing callbacks.
    /// </summary>
    public ListWrapper<Point3D>
      Points
    {
      get
      {
        ArrayFromC pData = new ArrayFromC();
        ReinforcementData_getPointsBar(ref pData, this._sharedPtr);
        return ArrayFromCSpecialization.DataAsListStructPtr<Point3D>(pData, intptr => new Point3D(intptr), CreateNonOwnedSharedPtr(), ReinforcementData_destroyBar,
            ReinforcementData_addPointsBar,
            ReinforcementData_clearPointsBar,
            ReinforcementData_insertPointsBar,
            ReinforcementData_removePointsBar,
            ReinforcementData_removeAtPointsBar);
      }
      // Collects each point's SharedPtr into a temporary buffer, hands it to the native setter,
      // and then disposes the buffer.
      set
      {
        ArrayFromC PData = new ArrayFromC();
        ArrayFromCSpecialization.ReadFromListStructPtr(ref PData, value, structPtr => structPtr.SharedPtr);
        ReinforcementData_setPointsBar(this._sharedPtr, PData);
        PData.Dispose();
      }
    }
        /// <summary>
        /// Sets the native point count to newSize directly, without going through a ListWrapper.
        /// </summary>
        public void ResizePoints(int newSize)
    {    
        ReinforcementData_resizePointsBar(_sharedPtr, newSize );
    }
    public Int32
      BarStyle
    {
      get
      {
        return ReinforcementData_getBarStyleBar(this._sharedPtr);
      }
      set
      {
        ReinforcementData_setBarStyleBar(this._sharedPtr,  value);
      }
    }
    public double
      RodRadius
    {
      get
      {
        return ReinforcementData_getRodRadiusBar(this._sharedPtr);
      }
      set
      {
        ReinforcementData_setRodRadiusBar(this._sharedPtr,  value);
      }
    }
    public Int32
      RodNumber
    {
      get
      {
        return ReinforcementData_getRodNumberBar(this._sharedPtr);
      }
      set
      {
        ReinforcementData_setRodNumberBar(this._sharedPtr,  value);
      }
    } }
}
