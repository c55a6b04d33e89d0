/*
 * Wraps a native set of four integer defaults used by DXF import settings: line type, pen, font
 * and layer numbers. The object lives in dkse-x64.dll and is reached through the handle in
 * _sharedPtr. Each property forwards on every access to a get or set export taking that handle, so
 * the native object always holds the current values. The lifecycle matches the other wrappers: it
 * is created natively and optionally initialised by a reflected DefaultTranslationFileDefaults
 * method, or it adopts a caller's handle. It is released by the finalizer, and it is cloned
 * through a native clone export.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DxfImportSetting {

[Serializable]
public partial class TranslationFileDefaults : IEquatable<TranslationFileDefaults>, IHasSharedPtr, ICloneable 
{
    #region delegates
    #endregion

    #region imports
    /// <summary>
    /// The make, copy and clone imports return handles. The remaining imports take a handle as
    /// their first argument.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfImportSetting_makeTranslationFileDefaults();

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCopyTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfImportSetting_makeCopyTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCloneTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfImportSetting_makeCloneTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeEmptySharedPtrTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfImportSetting_makeEmptySharedPtrTranslationFileDefaults();

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_isEmptySharedPtrTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern bool DxfImportSetting_isEmptySharedPtrTranslationFileDefaults(IntPtr ptr);    

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_destroyTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern void DxfImportSetting_destroyTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getLineTypeNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern Int32 DxfImportSetting_getLineTypeNumberTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setLineTypeNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern void DxfImportSetting_setLineTypeNumberTranslationFileDefaults(IntPtr ptr, Int32 LineTypeNumber);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getPenNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern Int32 DxfImportSetting_getPenNumberTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setPenNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern void DxfImportSetting_setPenNumberTranslationFileDefaults(IntPtr ptr, Int32 PenNumber);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getFontNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern Int32 DxfImportSetting_getFontNumberTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setFontNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern void DxfImportSetting_setFontNumberTranslationFileDefaults(IntPtr ptr, Int32 FontNumber);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getLayerNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern Int32 DxfImportSetting_getLayerNumberTranslationFileDefaults(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setLayerNumberTranslationFileDefaults",
        CharSet = CharSet.Unicode)]
    private static extern void DxfImportSetting_setLayerNumberTranslationFileDefaults(IntPtr ptr, Int32 LayerNumber);

    #endregion

    #region fields

/// <summary>
/// This is the handle owned by this instance; IntPtr.Zero means nothing is held and nothing will be
/// destroyed.
/// </summary>
protected IntPtr _sharedPtr = IntPtr.Zero;

    #endregion

    public TranslationFileDefaults() {
              _sharedPtr = DxfImportSetting_makeTranslationFileDefaults();
              // The lookup uses the runtime type, so a public DefaultTranslationFileDefaults
              // declared in another partial part or a subclass runs after the native object is
              // made.
              var defaultMethod = GetType().GetMethod("DefaultTranslationFileDefaults");
              if (defaultMethod != null)
                  defaultMethod.Invoke(this, null);
       
    }


    /// <summary>
    /// The handle is adopted as is and will be destroyed by this instance's finalizer, so the
    /// caller must not free it as well.
    /// </summary>
    public TranslationFileDefaults(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Each call yields a separate new handle that this instance does not track; the receiver must
    /// release it, for example through DestroySharedPtr. It returns IntPtr.Zero when no handle is
    /// held.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != IntPtr.Zero)
        {
            return DxfImportSetting_makeCopyTranslationFileDefaults(_sharedPtr);
        }
        return IntPtr.Zero;
    }

    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return DxfImportSetting_makeEmptySharedPtrTranslationFileDefaults();
    }


    public static bool IsEmptySharedPtr(IntPtr psharedptr) 
    {
        // IntPtr.Zero counts as empty without a native call. Any other handle is checked by the
        // library.
        return psharedptr == IntPtr.Zero || DxfImportSetting_isEmptySharedPtrTranslationFileDefaults(psharedptr);
    }
      
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        // Zero is ignored; any other handle is destroyed, whoever else may still refer to it.
        if (psharedptr != IntPtr.Zero)
        {
            DxfImportSetting_destroyTranslationFileDefaults(psharedptr);
        }
    }

    ~TranslationFileDefaults()
    {
       // Zeroing the field after the destroy call leaves nothing for a later pass to free twice.
       lock(this)
       {
         if (_sharedPtr != IntPtr.Zero) {
            DxfImportSetting_destroyTranslationFileDefaults(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
         }
       }
    }
    /// <summary>
    /// This is the raw owned handle, valid only while this instance lives; it is not a copy.
    /// </summary>
    public IntPtr SharedPtr { get { return _sharedPtr; } }


    /// <summary>
    /// All four numeric properties pass an Int32 straight through, with no range check on the
    /// managed side.
    /// </summary>
    public Int32 LineTypeNumber {

        get {
            return DxfImportSetting_getLineTypeNumberTranslationFileDefaults(_sharedPtr);
        }

        set {
            DxfImportSetting_setLineTypeNumberTranslationFileDefaults(_sharedPtr, value);
        }
    }


    public Int32 PenNumber {

        get {
            return DxfImportSetting_getPenNumberTranslationFileDefaults(_sharedPtr);
        }

        set {
            DxfImportSetting_setPenNumberTranslationFileDefaults(_sharedPtr, value);
        }
    }


    public Int32 FontNumber {

        get {
            return DxfImportSetting_getFontNumberTranslationFileDefaults(_sharedPtr);
        }

        set {
            DxfImportSetting_setFontNumberTranslationFileDefaults(_sharedPtr, value);
        }
    }


    public Int32 LayerNumber {

        get {
            return DxfImportSetting_getLayerNumberTranslationFileDefaults(_sharedPtr);
        }

        set {
            DxfImportSetting_setLayerNumberTranslationFileDefaults(_sharedPtr, value);
        }
    }

    #region IEquatable implementation
    /// <summary>
    /// The four numbers are compared in declaration order and the method stops at the first
    /// difference. Each read is a native call, and other must not be null.
    /// </summary>
    public bool Equals(TranslationFileDefaults other)
    {
        if (!LineTypeNumber.Equals(other.LineTypeNumber)) return false;
        if (!PenNumber.Equals(other.PenNumber)) return false;
        if (!FontNumber.Equals(other.FontNumber)) return false;
        if (!LayerNumber.Equals(other.LayerNumber)) return false;
        return true;
    }
    #endregion
    #region ICloneable implementation
    /// <summary>
    /// Returns null for an instance without a handle; otherwise it returns a new wrapper that owns
    /// the natively cloned handle.
    /// </summary>
    public TranslationFileDefaults MakeClone()
    {
        if (_sharedPtr == IntPtr.Zero) {
            return null;
        }
        return new TranslationFileDefaults(DxfImportSetting_makeCloneTranslationFileDefaults(_sharedPtr));
    }

    /// <summary>
    /// A memberwise copy would give two wrappers the same handle and two finalizer destroys, so
    /// inside this class the call throws instead.
    /// </summary>
    private new Object MemberwiseClone() {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable callers get MakeClone's result, which is null when no handle is held.
    /// </summary>
    public Object Clone()
    {
        return MakeClone();
    }
    #endregion
}
}
