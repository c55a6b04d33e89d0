/*
 * Wraps one native line type translation entry in dkse-x64.dll through the handle in _sharedPtr.
 * Its properties are the line type number, the UseStrakon and FromLayer flags, the AutoCAD line
 * type name and the line type factor. Each access calls the matching native getter or setter, with
 * no managed copy. The finalizer destroys the owned handle, and the static helpers create, test
 * and release handles that no wrapper owns.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DxfExportSetting
{ 
  [Serializable]
  public class TranslationFileLine : IEquatable<TranslationFileLine>, IHasSharedPtr, ICloneable
  {
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeTranslationFileLine();
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCopyTranslationFileLine(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCloneTranslationFileLine(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFileLine();
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFileLine(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_destroyTranslationFileLine(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getLineTypeNumberTranslationFileLine(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setLineTypeNumberTranslationFileLine(IntPtr ptr, int LineTypeNumber);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getUseStrakonTranslationFileLine(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setUseStrakonTranslationFileLine(IntPtr ptr, bool UseStrakon);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAutoCadLineTypeTranslationFileLine(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAutoCadLineTypeTranslationFileLine(IntPtr ptr, ArrayFromC AutoCadLineType);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DxfExportSetting_getLineTypeFactorTranslationFileLine(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setLineTypeFactorTranslationFileLine(IntPtr ptr, double LineTypeFactor);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getFromLayerTranslationFileLine(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setFromLayerTranslationFileLine(IntPtr ptr, bool FromLayer);
      
    /// <summary>
    /// Reads each of the five properties from both native objects and stops at the first
    /// difference. other must be non-null. AutoCadLineType compares ordinally, so names differing
    /// only in case are unequal.
    /// </summary>
    public bool Equals(TranslationFileLine other)
    {
      if(!this.LineTypeNumber.Equals(other.LineTypeNumber)) return false;
      if(!this.UseStrakon.Equals(other.UseStrakon)) return false;
      if(!this.AutoCadLineType.Equals(other.AutoCadLineType)) return false;
      if(!this.LineTypeFactor.Equals(other.LineTypeFactor)) return false;
      if(!this.FromLayer.Equals(other.FromLayer)) return false;
      return true;
    }

    /// <summary>
    /// Yields null for a zero handle. Otherwise it wraps the native clone, which the new wrapper
    /// owns and destroys on its own.
    /// </summary>
    public TranslationFileLine MakeClone()
    {
      if(this._sharedPtr == IntPtr.Zero)
        return null;
      else
        return new TranslationFileLine(DxfExportSetting_makeCloneTranslationFileLine(this._sharedPtr));
    }

    /// <summary>
    /// Makes any MemberwiseClone call within this class throw, because a field copy would leave two
    /// wrappers destroying one handle.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
      return this.MakeClone();
    }

    /// <summary>
    /// A zero handle reaches the property accessors unchecked. Only MakeClone,
    /// CreateNonOwnedSharedPtr and the finalizer test it.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// The returned handle is untracked and must be released with DestroySharedPtr or adopted by
    /// the IntPtr constructor.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
      return DxfExportSetting_makeEmptySharedPtrTranslationFileLine();
    }

    /// <summary>
    /// Allocates the native object before calling any public DefaultTranslationFileLine method
    /// found on the runtime type. If such a method exists, it can therefore set properties on a
    /// live handle.
    /// </summary>
    public TranslationFileLine()
    {
      _sharedPtr = DxfExportSetting_makeTranslationFileLine();
      MethodInfo method = this.GetType().GetMethod("DefaultTranslationFileLine");
      if(method != null)
        method.Invoke(this, null);
    }

    /// <summary>
    /// Takes ownership of psharedptr as-is. Passing one handle to two wrappers leads to two destroy
    /// calls when they are finalized.
    /// </summary>
    public TranslationFileLine(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Zero in gives zero out. Otherwise the native copy handle is left for the caller to release.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr != IntPtr.Zero)
        return DxfExportSetting_makeCopyTranslationFileLine(_sharedPtr);
      return IntPtr.Zero;
    }
    /// <summary>
    /// Treats zero as empty without calling native code.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero)
        return true;
      else
        return DxfExportSetting_isEmptySharedPtrTranslationFileLine(psharedptr);
    }
    /// <summary>
    /// Skips zero. Never use it on a handle a wrapper still owns.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero)
        DxfExportSetting_destroyTranslationFileLine(psharedptr);
    }
    
    /// <summary>
    /// Zeroing the handle under lock(this) after destroying it means a repeated pass does nothing.
    /// </summary>
    ~TranslationFileLine ()
    {
      lock(this)
      {
        if(_sharedPtr != IntPtr.Zero)
        {
          DxfExportSetting_destroyTranslationFileLine(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    public IntPtr SharedPtr
    {
      get { return _sharedPtr; }
    }
    
    public int LineTypeNumber
    {
      get
      {
        return DxfExportSetting_getLineTypeNumberTranslationFileLine(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setLineTypeNumberTranslationFileLine(_sharedPtr, value);
      }
    }

    public bool UseStrakon
    {
      get
      {
        return DxfExportSetting_getUseStrakonTranslationFileLine(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setUseStrakonTranslationFileLine(_sharedPtr, value);
      }
    }
    
    public string AutoCadLineType
    {
      get
      {
        // The buffer starts empty and is filled by the native getter. The helper also gets a
        // delegate that rereads AutoCadLineType.
        ArrayFromC retVal = new ArrayFromC(0);
        DxfExportSetting_getAutoCadLineTypeTranslationFileLine(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => AutoCadLineType);
      }
      set
      {
        // Copies value into a temporary buffer for the native setter and disposes it once the call
        // returns.
        ArrayFromC valueInArray =new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref valueInArray, value);
        DxfExportSetting_setAutoCadLineTypeTranslationFileLine(_sharedPtr, valueInArray);
        valueInArray.Dispose();
      }
    }
    
    public double LineTypeFactor
    {
      get
      {
        return DxfExportSetting_getLineTypeFactorTranslationFileLine(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setLineTypeFactorTranslationFileLine(_sharedPtr, value);
      }
    }

    public bool FromLayer
    {
      get
      {
        return DxfExportSetting_getFromLayerTranslationFileLine(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setFromLayerTranslationFileLine(_sharedPtr, value);
      }
    }
  }
}
