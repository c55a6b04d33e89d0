/*
 * Wraps a native reinforcement category in dkse-x64.dll that holds a description string, a color
 * value, an id and a factory-reinforcement flag. Each property reads or writes the native object
 * through _sharedPtr at the moment it is used. The description crosses the boundary as an
 * ArrayFromC buffer that is converted to or from a string. The object owns its handle: the
 * finalizer destroys it, while clones and copies are separate handles with their own owners.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Xml.Serialization;
using System.ComponentModel;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;

namespace Fensarex.StrakonInterfaces.ReinforcementData
{
	[System.Serializable]
  public class ReinforcementCategory: IEquatable<ReinforcementCategory>, IHasSharedPtr, System.ICloneable
  {
    #region members
    /// <summary>
    /// Zero means no native object. Every property passes this handle unchecked, so it must be set
    /// before use.
    /// </summary>
    protected IntPtr _sharedPtr;
    #region static functions
     [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern IntPtr ReinforcementData_makeReinforcementCategory ();
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr ReinforcementData_makeCopyReinforcementCategory (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr ReinforcementData_makeCloneReinforcementCategory(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern IntPtr ReinforcementData_makeEmptySharedPtrReinforcementCategory ();
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode) ] 
    static extern bool ReinforcementData_isEmptySharedPtrReinforcementCategory (IntPtr ptr);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_destroyReinforcementCategory (IntPtr ptr);
    

    /// <summary>
    /// The text is moved in an ArrayFromC buffer. The getter fills one by reference, and the setter
    /// passes one in.
    /// </summary>
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void ReinforcementData_getDescriptionReinforcementCategory(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setDescriptionReinforcementCategory(IntPtr ptr, ArrayFromC Description);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern int ReinforcementData_getColorReinforcementCategory (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setColorReinforcementCategory (IntPtr ptr, int Color);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern int ReinforcementData_getIdReinforcementCategory (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setIdReinforcementCategory (IntPtr ptr, int Id);


    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern bool ReinforcementData_getIsFactoryReinforcementReinforcementCategory (IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void ReinforcementData_setIsFactoryReinforcementReinforcementCategory (IntPtr ptr, bool IsFactoryReinforcement);

    
    #endregion
    #endregion


    /// <summary>
    /// Compares in order and stops at the first difference. Description and other must not be null.
    /// Description uses string.Equals, which is ordinal, so "Mesh" and "mesh" are different.
    /// </summary>
    public bool Equals(ReinforcementCategory other)
    {
 			if (!(Description.Equals(other.Description))) return false;
			if (!(Color.Equals(other.Color))) return false;
			if (!(Id.Equals(other.Id))) return false;
			if (!(IsFactoryReinforcement.Equals(other.IsFactoryReinforcement))) return false;
			return true;
    }
		
		/// <summary>
		/// Returns null for a zero handle. Otherwise it returns a wrapper owning a native clone.
		/// </summary>
		public ReinforcementCategory MakeClone()
		{
			if(_sharedPtr == null || _sharedPtr == IntPtr.Zero)
				return null;
			return new ReinforcementCategory(
			ReinforcementData_makeCloneReinforcementCategory(_sharedPtr)
			);
		}
		
		/// <summary>
		/// Always throws, because a shallow copy would give two finalizers one handle.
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
			return ReinforcementData_makeEmptySharedPtrReinforcementCategory();
		}

    /// <summary>
    /// Creates the native object first. It then calls a public DefaultReinforcementCategory method
    /// by reflection only if the runtime type defines one.
    /// </summary>
    public ReinforcementCategory()
    {
      _sharedPtr = ReinforcementData_makeReinforcementCategory();
      MethodInfo func = GetType().GetMethod("DefaultReinforcementCategory");
      if (func != null)
        func.Invoke(this, null);
    }

    /// <summary>
    /// Stores the handle without copying it. The finalizer will destroy it, so no other owner may
    /// release it.
    /// </summary>
    public ReinforcementCategory(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }
    
    /// <summary>
    /// Hands out a new native copy of the handle, or zero when none is held. This instance never
    /// releases the copy.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if(_sharedPtr != IntPtr.Zero)
      {
        return ReinforcementData_makeCopyReinforcementCategory(_sharedPtr);
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// A zero pointer counts as empty before any native call.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if(psharedptr == IntPtr.Zero)
        return true;
      return ReinforcementData_isEmptySharedPtrReinforcementCategory(psharedptr);
    }
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if(psharedptr != IntPtr.Zero)
      {
        ReinforcementData_destroyReinforcementCategory(psharedptr);
      }
    }
    
    /// <summary>
    /// Locked on the instance. It destroys and zeroes the handle so that running twice is harmless.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    ~ReinforcementCategory()
    {
      if(_sharedPtr != IntPtr.Zero)
      {
        ReinforcementData_destroyReinforcementCategory(_sharedPtr);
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
    
    /// <summary>
    /// The getter converts the native buffer with DataAsString. The setter fills a temporary buffer
    /// from the string, passes it to native code, and then disposes it.
    /// </summary>
    public string
      Description
    {
      get
      {
        ArrayFromC pData = new ArrayFromC();
        ReinforcementData_getDescriptionReinforcementCategory(ref pData, this._sharedPtr);
        return ArrayFromCSpecialization.DataAsString(pData, () => Description );
      }
      set
      {
        ArrayFromC PData = new ArrayFromC();
        ArrayFromCSpecialization.ReadFrom(ref PData, value );
        ReinforcementData_setDescriptionReinforcementCategory(this._sharedPtr, PData);
        PData.Dispose();
      }
    }
    public Int32
      Color
    {
      get
      {
        return ReinforcementData_getColorReinforcementCategory(this._sharedPtr);
      }
      set
      {
        ReinforcementData_setColorReinforcementCategory(this._sharedPtr,  value);
      }
    }
    public Int32
      Id
    {
      get
      {
        return ReinforcementData_getIdReinforcementCategory(this._sharedPtr);
      }
      set
      {
        ReinforcementData_setIdReinforcementCategory(this._sharedPtr,  value);
      }
    }
    public bool
      IsFactoryReinforcement
    {
      get
      {
        return ReinforcementData_getIsFactoryReinforcementReinforcementCategory(this._sharedPtr);
      }
      set
      {
        ReinforcementData_setIsFactoryReinforcementReinforcementCategory(this._sharedPtr,  value);
      }
    } }
}
