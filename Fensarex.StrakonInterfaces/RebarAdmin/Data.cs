/*
 * Wraps a native rebar administration record in dkse-x64.dll, reached through the shared-pointer
 * handle in _sharedPtr. Every property get and set calls the native library directly, so nothing
 * is cached in managed memory. The parameterless constructor allocates the native object, and the
 * finalizer destroys it. The steel-grade list is exposed as a ListWrapper whose edits go back
 * through the native add, clear, insert and remove functions.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;

namespace Fensarex.StrakonInterfaces.RebarAdmin
{
	[System.Serializable]
  public class Data: IEquatable<Data>, IHasSharedPtr, System.ICloneable
  {
    #region members
    /// <summary>
    /// Zero means no native object. Every accessor passes this handle to the native library as it
    /// is, so it must be non-zero before any property is used.
    /// </summary>
    protected IntPtr _sharedPtr;
    #region static functions
     [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern IntPtr RebarAdmin_makeData ();
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr RebarAdmin_makeCopyData (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr RebarAdmin_makeCloneData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr RebarAdmin_makeEmptySharedPtrData ();
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern bool RebarAdmin_isEmptySharedPtrData (IntPtr ptr);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_destroyData (IntPtr ptr);
    

    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern int RebarAdmin_getDefaultSteelGradeIdData (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void RebarAdmin_setDefaultSteelGradeIdData (IntPtr ptr, int DefaultSteelGradeId);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern int RebarAdmin_getHookCalculationData (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void RebarAdmin_setHookCalculationData (IntPtr ptr, int HookCalculation);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern double RebarAdmin_getStirupAngleData (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void RebarAdmin_setStirupAngleData (IntPtr ptr, double StirupAngle);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern double RebarAdmin_getThresholdAngleData (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void RebarAdmin_setThresholdAngleData (IntPtr ptr, double ThresholdAngle);


    /// <summary>
    /// These list functions are passed as callbacks to the ListWrapper built by the SteelGrades
    /// getter.
    /// </summary>
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_resizeSteelGradesData(IntPtr ptr, int newSize);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_addSteelGradesData(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_clearSteelGradesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_insertSteelGradesData(IntPtr ptr, int idx, IntPtr objSharedPtr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern bool RebarAdmin_removeSteelGradesData(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_removeAtSteelGradesData(IntPtr ptr, int idx);

    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void RebarAdmin_getSteelGradesData(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void RebarAdmin_setSteelGradesData(IntPtr ptr, ArrayFromC SteelGrades);

    
    #endregion
    #endregion


    /// <summary>
    /// Compares field by field through the native getters and stops at the first difference. other
    /// must not be null. The angles use double.Equals, so two NaN values compare equal, and so do
    /// 0.0 and -0.0.
    /// </summary>
    public bool Equals(Data other)
    {
 			if (!(DefaultSteelGradeId.Equals(other.DefaultSteelGradeId))) return false;
			if (!(HookCalculation.Equals(other.HookCalculation))) return false;
			if (!(StirupAngle.Equals(other.StirupAngle))) return false;
			if (!(ThresholdAngle.Equals(other.ThresholdAngle))) return false;
			if (!(SteelGrades.Equals(other.SteelGrades))) return false;
			return true;
    }
		
		/// <summary>
		/// Returns null when no handle is held. Otherwise it wraps a native clone in a new Data,
		/// which owns that handle and destroys it in its finalizer.
		/// </summary>
		public Data MakeClone()
		{
			if(_sharedPtr == null || _sharedPtr == IntPtr.Zero)
				return null;
			return new Data(
			RebarAdmin_makeCloneData(_sharedPtr)
			);
		}
		
		/// <summary>
		/// Inside this class, this method hides the inherited shallow copy and always throws. A
		/// shallow copy would give two finalizers the same handle to destroy.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// The returned empty handle belongs to no instance, so the caller must release it, for
		/// example with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return RebarAdmin_makeEmptySharedPtrData();
		}

    /// <summary>
    /// Allocates the native object first. It then uses reflection to look for a public method named
    /// DefaultData on the runtime type and calls it with no arguments if found, so defaults are
    /// applied only once the handle is valid.
    /// </summary>
    public Data()
    {
      _sharedPtr = RebarAdmin_makeData();
      MethodInfo func = GetType().GetMethod("DefaultData");
      if (func != null)
        func.Invoke(this, null);
    }

    /// <summary>
    /// Takes the handle as it is and owns it, because the finalizer destroys it. The same handle
    /// must not be given to a second owner.
    /// </summary>
    public Data(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }
    
    /// <summary>
    /// Returns a new native copy of the handle, or IntPtr.Zero when none is held. This object does
    /// not track the copy, so the receiver must release it.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if(_sharedPtr != IntPtr.Zero)
      {
        return RebarAdmin_makeCopyData(_sharedPtr);
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// A zero pointer counts as empty without a native call.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if(psharedptr == IntPtr.Zero)
        return true;
      return RebarAdmin_isEmptySharedPtrData(psharedptr);
    }
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if(psharedptr != IntPtr.Zero)
      {
        RebarAdmin_destroyData(psharedptr);
      }
    }
    
    /// <summary>
    /// Runs under a lock on this instance. It zeroes the handle after destroying it, so a second
    /// pass does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    ~Data()
    {
      if(_sharedPtr != IntPtr.Zero)
      {
        RebarAdmin_destroyData(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }

    public IntPtr SharedPtr
    {
      get
      {
        return _sharedPtr;
      }
    }
    
    public Int32
      DefaultSteelGradeId
    {
      get
      {
        return RebarAdmin_getDefaultSteelGradeIdData(this._sharedPtr);
      }
      set
      {
        RebarAdmin_setDefaultSteelGradeIdData(this._sharedPtr,  value);
      }
    }
    public Int32
      HookCalculation
    {
      get
      {
        return RebarAdmin_getHookCalculationData(this._sharedPtr);
      }
      set
      {
        RebarAdmin_setHookCalculationData(this._sharedPtr,  value);
      }
    }
    public double
      StirupAngle
    {
      get
      {
        return RebarAdmin_getStirupAngleData(this._sharedPtr);
      }
      set
      {
        RebarAdmin_setStirupAngleData(this._sharedPtr,  value);
      }
    }
    public double
      ThresholdAngle
    {
      get
      {
        return RebarAdmin_getThresholdAngleData(this._sharedPtr);
      }
      set
      {
        RebarAdmin_setThresholdAngleData(this._sharedPtr,  value);
      }
    }
    /// <summary>
    /// Each read fetches the native array and builds one SteelGrade per element pointer. It also
    /// passes a fresh handle from CreateNonOwnedSharedPtr together with the destroy and edit
    /// functions, so every read allocates a new native handle.
    /// </summary>
    public ListWrapper<SteelGrade>
      SteelGrades
    {
      get
      {
        ArrayFromC pData = new ArrayFromC();
        RebarAdmin_getSteelGradesData(ref pData, this._sharedPtr);
        return ArrayFromCSpecialization.DataAsListStructPtr<SteelGrade>(pData, intptr => new SteelGrade(intptr), CreateNonOwnedSharedPtr(), RebarAdmin_destroyData,
            RebarAdmin_addSteelGradesData,
            RebarAdmin_clearSteelGradesData,
            RebarAdmin_insertSteelGradesData,
            RebarAdmin_removeSteelGradesData,
            RebarAdmin_removeAtSteelGradesData);
      }
      // Copies each element's SharedPtr into a temporary ArrayFromC, passes it to the native
      // setter, then disposes the buffer.
      set
      {
        ArrayFromC PData = new ArrayFromC();
        ArrayFromCSpecialization.ReadFromListStructPtr(ref PData, value, structPtr => structPtr.SharedPtr);
        RebarAdmin_setSteelGradesData(this._sharedPtr, PData);
        PData.Dispose();
      }
    }
        public void ResizeSteelGrades(int newSize)
    {    
        RebarAdmin_resizeSteelGradesData(_sharedPtr, newSize );
    } }
}
