/*
 * Wraps one native pen translation entry in dkse-x64.dll through the handle in _sharedPtr. It
 * exposes a pen number, an AutoCAD color number kept as a string, and a FromLayer flag, all read
 * and written directly in native code. The wrapper owns its handle and destroys it when finalized.
 * The static helpers make, test and release handles outside that ownership.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DxfExportSetting
{ 
  [Serializable]
  public class TranslationFilePen : IEquatable<TranslationFilePen>, IHasSharedPtr, ICloneable
  {
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeTranslationFilePen();
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCopyTranslationFilePen(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCloneTranslationFilePen(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFilePen();
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFilePen(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_destroyTranslationFilePen(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getPenNumberTranslationFilePen(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setPenNumberTranslationFilePen(IntPtr ptr, int PenNumber);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAutoCadColorNumberTranslationFilePen(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAutoCadColorNumberTranslationFilePen(IntPtr ptr, ArrayFromC AutoCadColorNumber);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getFromLayerTranslationFilePen(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setFromLayerTranslationFilePen(IntPtr ptr, bool FromLayer);
      
    /// <summary>
    /// All three properties are read from both sides, so other must be non-null. AutoCadColorNumber
    /// is a string compared ordinally, so "7" and "07" count as different.
    /// </summary>
    public bool Equals(TranslationFilePen other)
    {
      if(!this.PenNumber.Equals(other.PenNumber)) return false;
      if(!this.AutoCadColorNumber.Equals(other.AutoCadColorNumber)) return false;
      if(!this.FromLayer.Equals(other.FromLayer)) return false;
      return true;
    }

    /// <summary>
    /// A zero handle gives null. Any other handle is cloned natively, and the result is owned by
    /// the returned wrapper.
    /// </summary>
    public TranslationFilePen MakeClone()
    {
      if(this._sharedPtr == IntPtr.Zero)
        return null;
      else
        return new TranslationFilePen(DxfExportSetting_makeCloneTranslationFilePen(this._sharedPtr));
    }

    /// <summary>
    /// Throws on any MemberwiseClone call within this class, since a copied _sharedPtr would be
    /// destroyed by two finalizers.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
      return this.MakeClone();
    }

    protected IntPtr _sharedPtr;

    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
      return DxfExportSetting_makeEmptySharedPtrTranslationFilePen();
    }

    /// <summary>
    /// Creates the native object first, then invokes a public DefaultTranslationFilePen method on
    /// the runtime type if one exists.
    /// </summary>
    public TranslationFilePen()
    {
      _sharedPtr = DxfExportSetting_makeTranslationFilePen();
      MethodInfo method = this.GetType().GetMethod("DefaultTranslationFilePen");
      if(method != null)
        method.Invoke(this, null);
    }

    /// <summary>
    /// Adopts psharedptr, and the finalizer will destroy it. Do not hand the same handle to another
    /// wrapper.
    /// </summary>
    public TranslationFilePen(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns zero when there is no handle. Otherwise it returns an untracked native copy that the
    /// caller frees with DestroySharedPtr.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr != IntPtr.Zero)
        return DxfExportSetting_makeCopyTranslationFilePen(_sharedPtr);
      return IntPtr.Zero;
    }
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero)
        return true;
      else
        return DxfExportSetting_isEmptySharedPtrTranslationFilePen(psharedptr);
    }
    /// <summary>
    /// Ignores zero. Meant only for handles that no wrapper owns.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero)
        DxfExportSetting_destroyTranslationFilePen(psharedptr);
    }
    
    /// <summary>
    /// Destroys the handle under lock(this) and then zeroes it, so it is released once.
    /// </summary>
    ~TranslationFilePen ()
    {
      lock(this)
      {
        if(_sharedPtr != IntPtr.Zero)
        {
          DxfExportSetting_destroyTranslationFilePen(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    public IntPtr SharedPtr
    {
      get { return _sharedPtr; }
    }
    
    public int PenNumber
    {
      get
      {
        return DxfExportSetting_getPenNumberTranslationFilePen(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setPenNumberTranslationFilePen(_sharedPtr, value);
      }
    }

    public string AutoCadColorNumber
    {
      get
      {
        // The native getter fills the empty buffer, and a delegate rereading AutoCadColorNumber
        // goes to the string conversion.
        ArrayFromC retVal = new ArrayFromC(0);
        DxfExportSetting_getAutoCadColorNumberTranslationFilePen(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => AutoCadColorNumber);
      }
      set
      {
        // Converts value into a temporary buffer that is disposed after the native setter returns.
        ArrayFromC valueInArray =new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref valueInArray, value);
        DxfExportSetting_setAutoCadColorNumberTranslationFilePen(_sharedPtr, valueInArray);
        valueInArray.Dispose();
      }
    }
    
    public bool FromLayer
    {
      get
      {
        return DxfExportSetting_getFromLayerTranslationFilePen(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setFromLayerTranslationFilePen(_sharedPtr, value);
      }
    }
  }
}
