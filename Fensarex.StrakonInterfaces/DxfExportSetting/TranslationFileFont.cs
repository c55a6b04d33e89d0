/*
 * Wraps one native font translation entry held in dkse-x64.dll and reached through the handle in
 * _sharedPtr. Its properties cover the font number, Strakon font, AutoCAD font and style names,
 * width factor and replacement flag. Nothing is cached on the managed side, so every get and set
 * crosses into native code. The wrapper owns its handle and destroys it in the finalizer.
 * CreateNonOwnedSharedPtr, CreateNonOwnedEmptySharedPtr and DestroySharedPtr let callers create
 * and release handles that no wrapper tracks.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DxfExportSetting
{ 
  [Serializable]
  public class TranslationFileFont : IEquatable<TranslationFileFont>, IHasSharedPtr, ICloneable
  {
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeTranslationFileFont();
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCopyTranslationFileFont(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCloneTranslationFileFont(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFileFont();
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFileFont(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_destroyTranslationFileFont(IntPtr ptr);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getFontNumberTranslationFileFont(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setFontNumberTranslationFileFont(IntPtr ptr, int FontNumber);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getStrakonFontTranslationFileFont(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setStrakonFontTranslationFileFont(IntPtr ptr, ArrayFromC StrakonFont);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAutoCadFontNameTranslationFileFont(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAutoCadFontNameTranslationFileFont(IntPtr ptr, ArrayFromC AutoCadFontName);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAutoCadStyleNameTranslationFileFont(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAutoCadStyleNameTranslationFileFont(IntPtr ptr, ArrayFromC AutoCadStyleName);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DxfExportSetting_getWidthFactorTranslationFileFont(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setWidthFactorTranslationFileFont(IntPtr ptr, double WidthFactor);
      
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getReplacementFontTranslationFileFont(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setReplacementFontTranslationFileFont(IntPtr ptr, bool ReplacementFont);
      
    /// <summary>
    /// Compares through the properties, so each check is a fresh native read and the first mismatch
    /// returns false. other must be non-null, since its properties are read directly. Strings
    /// compare ordinally and doubles use Double.Equals, under which two NaN width factors count as
    /// equal.
    /// </summary>
    public bool Equals(TranslationFileFont other)
    {
      if(!this.FontNumber.Equals(other.FontNumber)) return false;
      if(!this.StrakonFont.Equals(other.StrakonFont)) return false;
      if(!this.AutoCadFontName.Equals(other.AutoCadFontName)) return false;
      if(!this.AutoCadStyleName.Equals(other.AutoCadStyleName)) return false;
      if(!this.WidthFactor.Equals(other.WidthFactor)) return false;
      if(!this.ReplacementFont.Equals(other.ReplacementFont)) return false;
      return true;
    }

    /// <summary>
    /// Returns null when the handle is zero. Otherwise the new wrapper owns the handle from the
    /// native clone call and destroys it in its own finalizer, independently of this one.
    /// </summary>
    public TranslationFileFont MakeClone()
    {
      if(this._sharedPtr == IntPtr.Zero)
        return null;
      else
        return new TranslationFileFont(DxfExportSetting_makeCloneTranslationFileFont(this._sharedPtr));
    }

    /// <summary>
    /// Hides Object.MemberwiseClone inside this class and throws instead. A shallow copy would
    /// share _sharedPtr, and both finalizers would then destroy the same handle.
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
    /// This is the owned native handle, where zero means no object. MakeClone and
    /// CreateNonOwnedSharedPtr check for zero, but the property accessors pass it straight to
    /// native code.
    /// </summary>
    protected IntPtr _sharedPtr;

    /// <summary>
    /// Returns a new empty handle that no wrapper tracks. The caller releases it with
    /// DestroySharedPtr or hands it to the IntPtr constructor, which then owns it.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
      return DxfExportSetting_makeEmptySharedPtrTranslationFileFont();
    }

    /// <summary>
    /// The handle is set first, then a public method named DefaultTranslationFileFont is looked up
    /// on the runtime type, so a derived class can supply defaults. If such a method exists it is
    /// invoked with no arguments and can already use the properties.
    /// </summary>
    public TranslationFileFont()
    {
      _sharedPtr = DxfExportSetting_makeTranslationFileFont();
      MethodInfo method = this.GetType().GetMethod("DefaultTranslationFileFont");
      if(method != null)
        method.Invoke(this, null);
    }

    /// <summary>
    /// Adopts psharedptr without copying it, and the finalizer will destroy it. The same handle
    /// must not go to a second wrapper or be released again by the caller.
    /// </summary>
    public TranslationFileFont(IntPtr psharedptr)
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Gives a separate handle from the native copy call that this wrapper never destroys, or zero
    /// when this wrapper has no handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
      if (_sharedPtr != IntPtr.Zero)
        return DxfExportSetting_makeCopyTranslationFileFont(_sharedPtr);
      return IntPtr.Zero;
    }
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr == IntPtr.Zero)
        return true;
      else
        return DxfExportSetting_isEmptySharedPtrTranslationFileFont(psharedptr);
    }
    /// <summary>
    /// Zero is ignored. Use this only for handles no wrapper owns, or that handle is destroyed a
    /// second time in the owner's finalizer.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero)
        DxfExportSetting_destroyTranslationFileFont(psharedptr);
    }
    
    /// <summary>
    /// Destroys the owned handle and zeroes it under lock(this), so a later pass sees zero and
    /// skips the native destroy.
    /// </summary>
    ~TranslationFileFont ()
    {
      lock(this)
      {
        if(_sharedPtr != IntPtr.Zero)
        {
          DxfExportSetting_destroyTranslationFileFont(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    public IntPtr SharedPtr
    {
      get { return _sharedPtr; }
    }
    
    public int FontNumber
    {
      get
      {
        return DxfExportSetting_getFontNumberTranslationFileFont(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setFontNumberTranslationFileFont(_sharedPtr, value);
      }
    }

    public string StrakonFont
    {
      get
      {
        // The native getter fills an initially empty buffer. The conversion helper also receives a
        // delegate that reads this same property again.
        ArrayFromC retVal = new ArrayFromC(0);
        DxfExportSetting_getStrakonFontTranslationFileFont(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => StrakonFont);
      }
      set
      {
        // The temporary buffer built from value exists only for the native call and is disposed
        // right after the setter returns.
        ArrayFromC valueInArray =new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref valueInArray, value);
        DxfExportSetting_setStrakonFontTranslationFileFont(_sharedPtr, valueInArray);
        valueInArray.Dispose();
      }
    }
    
    public string AutoCadFontName
    {
      get
      {
        ArrayFromC retVal = new ArrayFromC(0);
        DxfExportSetting_getAutoCadFontNameTranslationFileFont(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => AutoCadFontName);
      }
      set
      {
        ArrayFromC valueInArray =new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref valueInArray, value);
        DxfExportSetting_setAutoCadFontNameTranslationFileFont(_sharedPtr, valueInArray);
        valueInArray.Dispose();
      }
    }
    
    public string AutoCadStyleName
    {
      get
      {
        ArrayFromC retVal = new ArrayFromC(0);
        DxfExportSetting_getAutoCadStyleNameTranslationFileFont(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => AutoCadStyleName);
      }
      set
      {
        ArrayFromC valueInArray =new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref valueInArray, value);
        DxfExportSetting_setAutoCadStyleNameTranslationFileFont(_sharedPtr, valueInArray);
        valueInArray.Dispose();
      }
    }
    
    public double WidthFactor
    {
      get
      {
        return DxfExportSetting_getWidthFactorTranslationFileFont(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setWidthFactorTranslationFileFont(_sharedPtr, value);
      }
    }

    public bool ReplacementFont
    {
      get
      {
        return DxfExportSetting_getReplacementFontTranslationFileFont(_sharedPtr);
      }
      set
      {
        DxfExportSetting_setReplacementFontTranslationFileFont(_sharedPtr, value);
      }
    }
  }
}
