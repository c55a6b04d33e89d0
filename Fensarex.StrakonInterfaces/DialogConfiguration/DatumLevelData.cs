/*
 * Wraps one native DatumLevelData object, held behind an opaque handle, and exposes its settings
 * as properties that read and write straight through P/Invoke calls, with nothing cached on the
 * managed side. The handle lives in the inherited _sharedPtr field. The default constructor asks
 * the library for a new object and then runs any public default-setting methods found by
 * reflection, while the IntPtr constructor adopts an existing handle. Equality walks every
 * property pair through the native getters, cloning goes through the native clone function, and
 * the finalizer releases the handle and clears the field. Static helpers let other code create,
 * test and destroy raw handles of this type without a wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
  /// <summary>
  /// This class provides access to the native object DatumLevelData.
  /// </summary>
  [System.Serializable]
  public class DatumLevelData: SpecificAssignmentData, IEquatable<DatumLevelData>, IHasSharedPtr, ICloneable
  {
    #region Native methods
    
    /// <summary>
    /// Every import binds to the same 64-bit native library, and every function after the creators
    /// takes the handle as its first argument. The bool results and parameters use default
    /// marshaling, which is a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static IntPtr DialogConfiguration_makeDatumLevelData();

    /// <summary>
    /// Takes an existing handle and returns a new one; CreateNonOwnedSharedPtr uses it to hand out
    /// a handle that this wrapper does not keep.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static IntPtr DialogConfiguration_makeCopyDatumLevelData(IntPtr ptr);

    /// <summary>
    /// Used only by MakeClone, which wraps the returned handle in a new wrapper that then owns it.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static IntPtr DialogConfiguration_makeCloneDatumLevelData(IntPtr ptr);

    /// <summary>
    /// Source of the handles that CreateNonOwnedEmptySharedPtr returns; IsEmptySharedPtr uses the
    /// native check below to recognise such handles.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static IntPtr DialogConfiguration_makeEmptySharedPtrDatumLevelData();

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_isEmptySharedPtrDatumLevelData(IntPtr ptr);

    /// <summary>
    /// Called from both the finalizer and DestroySharedPtr, so any given handle should reach this
    /// function through only one of those paths.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_destroyDatumLevelData(IntPtr ptr);

   
    /// <summary>
    /// The scalar getter/setter pairs from here on map one to one onto the properties below. Int
    /// values pass through unchanged, so any meaning or range check for them is left to the native
    /// side.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getTypeDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTypeDatumLevelData(IntPtr ptr, int Type);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getTriangleDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTriangleDatumLevelData(IntPtr ptr, int Triangle);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getTrianglePenDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTrianglePenDatumLevelData(IntPtr ptr, int TrianglePen);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getLinePenDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setLinePenDatumLevelData(IntPtr ptr, int LinePen);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getUnitDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setUnitDatumLevelData(IntPtr ptr, int Unit);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getWriteUnitOnDimensionTextDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setWriteUnitOnDimensionTextDatumLevelData(IntPtr ptr, bool WriteUnitOnDimensionText);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getDecimalPlacesDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setDecimalPlacesDatumLevelData(IntPtr ptr, int DecimalPlaces);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getOverlainDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setOverlainDatumLevelData(IntPtr ptr, bool Overlain);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getTextFontDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTextFontDatumLevelData(IntPtr ptr, int TextFont);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getTextPenDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTextPenDatumLevelData(IntPtr ptr, int TextPen);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static double DialogConfiguration_getTextHeightDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTextHeightDatumLevelData(IntPtr ptr, double TextHeight);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getTextPositionDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setTextPositionDatumLevelData(IntPtr ptr, int TextPosition);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_getAdditionalTextFrontDatumLevelData(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setAdditionalTextFrontDatumLevelData(IntPtr ptr, ArrayFromC AdditionalTextFront);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_getAdditionalTextCenterDatumLevelData(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setAdditionalTextCenterDatumLevelData(IntPtr ptr, ArrayFromC AdditionalTextCenter);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_getAdditionalTextBackDatumLevelData(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setAdditionalTextBackDatumLevelData(IntPtr ptr, ArrayFromC AdditionalTextBack);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static int DialogConfiguration_getNumberDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setNumberDatumLevelData(IntPtr ptr, int Number);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static double DialogConfiguration_getAngleDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setAngleDatumLevelData(IntPtr ptr, double Angle);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static double DialogConfiguration_getReferenceLevel1DatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setReferenceLevel1DatumLevelData(IntPtr ptr, double ReferenceLevel1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static double DialogConfiguration_getReferenceLevel2DatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setReferenceLevel2DatumLevelData(IntPtr ptr, double ReferenceLevel2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getUseReferenceLevel2DatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setUseReferenceLevel2DatumLevelData(IntPtr ptr, bool UseReferenceLevel2);
    /// <summary>
    /// The Enable... pairs are separate boolean settings stored natively; nothing in this class
    /// ties a flag to the value it is named after.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableTypeDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableTypeDatumLevelData(IntPtr ptr, bool EnableType);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableLayerDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableLayerDatumLevelData(IntPtr ptr, bool EnableLayer);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableTrianglePenDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableTrianglePenDatumLevelData(IntPtr ptr, bool EnableTrianglePen);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableLinePenDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableLinePenDatumLevelData(IntPtr ptr, bool EnableLinePen);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableUnitDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableUnitDatumLevelData(IntPtr ptr, bool EnableUnit);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableDecimalPlacesDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableDecimalPlacesDatumLevelData(IntPtr ptr, bool EnableDecimalPlaces);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableOverlainDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableOverlainDatumLevelData(IntPtr ptr, bool EnableOverlain);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableTextFontDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableTextFontDatumLevelData(IntPtr ptr, bool EnableTextFont);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableTextPenDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableTextPenDatumLevelData(IntPtr ptr, bool EnableTextPen);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableTextHeightDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableTextHeightDatumLevelData(IntPtr ptr, bool EnableTextHeight);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableTextPositionDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableTextPositionDatumLevelData(IntPtr ptr, bool EnableTextPosition);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static bool DialogConfiguration_getEnableAdditionalTextFrontDatumLevelData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    private extern static void DialogConfiguration_setEnableAdditionalTextFrontDatumLevelData(IntPtr ptr, bool EnableAdditionalTextFront);
    
    #endregion

    /// <summary>
    /// Compares two wrappers field by field, fetching each value from both native objects and
    /// returning false at the first mismatch. A full match therefore costs two native calls per
    /// property. Name and Layer are inherited members; the rest are defined below. The handles
    /// themselves are not compared, so two distinct native objects holding the same values count as
    /// equal.
    /// </summary>
    public bool Equals(DatumLevelData other)
    {
      if(!this.Name.Equals(other.Name))
        return false;
      if(!this.Layer.Equals(other.Layer))
        return false;
      if(!this.Type.Equals(other.Type))
        return false;
      if(!this.Triangle.Equals(other.Triangle))
        return false;
      if(!this.TrianglePen.Equals(other.TrianglePen))
        return false;
      if(!this.LinePen.Equals(other.LinePen))
        return false;
      if(!this.Unit.Equals(other.Unit))
        return false;
      if(!this.WriteUnitOnDimensionText.Equals(other.WriteUnitOnDimensionText))
        return false;
      if(!this.DecimalPlaces.Equals(other.DecimalPlaces))
        return false;
      if(!this.Overlain.Equals(other.Overlain))
        return false;
      if(!this.TextFont.Equals(other.TextFont))
        return false;
      if(!this.TextPen.Equals(other.TextPen))
        return false;
      // Double.Equals needs exact equality, so 1.0 and 1.0000000001 differ; unlike ==, it treats
      // two NaN values as equal.
      if(!this.TextHeight.Equals(other.TextHeight))
        return false;
      if(!this.TextPosition.Equals(other.TextPosition))
        return false;
      // The three text values are each converted from a native buffer on both sides and compared
      // with string Equals, which is ordinal and case-sensitive; this part of the chain allocates.
      if(!this.AdditionalTextFront.Equals(other.AdditionalTextFront))
        return false;
      if(!this.AdditionalTextCenter.Equals(other.AdditionalTextCenter))
        return false;
      if(!this.AdditionalTextBack.Equals(other.AdditionalTextBack))
        return false;
      if(!this.Number.Equals(other.Number))
        return false;
      if(!this.Angle.Equals(other.Angle))
        return false;
      if(!this.ReferenceLevel1.Equals(other.ReferenceLevel1))
        return false;
      if(!this.ReferenceLevel2.Equals(other.ReferenceLevel2))
        return false;
      if(!this.UseReferenceLevel2.Equals(other.UseReferenceLevel2))
        return false;
      if(!this.EnableType.Equals(other.EnableType))
        return false;
      if(!this.EnableLayer.Equals(other.EnableLayer))
        return false;
      if(!this.EnableTrianglePen.Equals(other.EnableTrianglePen))
        return false;
      if(!this.EnableLinePen.Equals(other.EnableLinePen))
        return false;
      if(!this.EnableUnit.Equals(other.EnableUnit))
        return false;
      if(!this.EnableDecimalPlaces.Equals(other.EnableDecimalPlaces))
        return false;
      if(!this.EnableOverlain.Equals(other.EnableOverlain))
        return false;
      if(!this.EnableTextFont.Equals(other.EnableTextFont))
        return false;
      if(!this.EnableTextPen.Equals(other.EnableTextPen))
        return false;
      if(!this.EnableTextHeight.Equals(other.EnableTextHeight))
        return false;
      if(!this.EnableTextPosition.Equals(other.EnableTextPosition))
        return false;
      // EnableAdditionalTextFront is the last field compared; a property takes part in equality
      // only if a check for it appears in this chain.
      if(!this.EnableAdditionalTextFront.Equals(other.EnableAdditionalTextFront))
        return false;
      return true;
    }
    
    /// <summary>
    /// Returns null instead of throwing when the wrapper holds no handle. Otherwise the native
    /// clone function yields a new handle, and the new wrapper adopts it through the IntPtr
    /// constructor, so that wrapper's own finalizer releases it.
    /// </summary>
    public DatumLevelData MakeClone()
    {
      if(_sharedPtr == IntPtr.Zero)
        return null;
      return new DatumLevelData(DialogConfiguration_makeCloneDatumLevelData(_sharedPtr));
    }

    /// <summary>
    /// Hides the inherited MemberwiseClone inside this class. A field copy would give two wrappers
    /// the same handle, and both finalizers would then destroy it.
    /// </summary>
    private object MemberwiseClone() // make MemberwiseClone unavailable
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable entry point, typed as object; it gives the same result as MakeClone, including
    /// null for an empty wrapper.
    /// </summary>
    public object Clone()
    {
      return MakeClone();
    }
    
    
    /// <summary>
    /// No wrapper keeps the returned handle, so the receiver has to release it, for example through
    /// DestroySharedPtr.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
      return DialogConfiguration_makeEmptySharedPtrDatumLevelData();
    }
    
    #region Constructor

    /// <summary>
    /// Construct a new native object and set automaticaly the pointer
    /// to the object. The native object uses the shared_ptr. 
    /// </summary>
    public DatumLevelData()
    {
      // The handle is created first so that the default methods invoked below already have a
      // native object to write their settings into.
      _sharedPtr = DialogConfiguration_makeDatumLevelData();
      // GetType returns the runtime type, so a derived class's public DefaultObject is found too.
      // GetMethod by name alone finds only public methods and throws AmbiguousMatchException if
      // that name is overloaded.
      MethodInfo methodInfo = GetType().GetMethod("DefaultObject");
      if(methodInfo != null)
         methodInfo.Invoke(this, null);
      // Steps run from general to specific (DefaultObject, then DefaultSpecificAssignmentData,
      // then DefaultDatumLevelData), so a later step can overwrite values set by an earlier one.
      MethodInfo defaultSpecificAssignmentDataMethod = GetType().GetMethod("DefaultSpecificAssignmentData");
      if(defaultSpecificAssignmentDataMethod != null)
         defaultSpecificAssignmentDataMethod.Invoke(this, null);
      MethodInfo defaultDatumLevelDataMethod = GetType().GetMethod("DefaultDatumLevelData");
      // Invoke with null arguments works only for parameterless methods; an exception thrown
      // inside the invoked method arrives wrapped in TargetInvocationException.
      if(defaultDatumLevelDataMethod != null)
         defaultDatumLevelDataMethod.Invoke(this, null);
    }

    #endregion

    #region Internal Constructors

    /// <summary>
    /// Construct a wrapper C# object to a native object. This constructor is
    /// for internal use only.
    /// </summary>
    /// <param name="psharedptr">Pointer to a pointer to the native object</param> 
    public DatumLevelData(IntPtr psharedptr)
    {
      // The wrapper adopts the handle without copying it, and its finalizer later destroys this
      // exact handle, so the caller must not destroy it as well or wrap it twice. IntPtr.Zero is
      // accepted and gives an empty wrapper, for which MakeClone returns null.
      _sharedPtr = psharedptr;
    }
    
    public IntPtr CreateNonOwnedSharedPtr()
    {
      // Produces a new handle from the native copy function and leaves this wrapper's own handle
      // untouched. The receiver owns the new handle and frees it with DestroySharedPtr. An empty
      // wrapper gives IntPtr.Zero.
      return (_sharedPtr != IntPtr.Zero) ? DialogConfiguration_makeCopyDatumLevelData(_sharedPtr) : IntPtr.Zero;
    }
    
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      // Short-circuits on IntPtr.Zero, so the native check only ever receives a nonzero handle.
      // Both zero and a handle the native side reports as empty count as empty.
      return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrDatumLevelData(psharedptr);
    }
    
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      // Zero is ignored, so passing IntPtr.Zero (for example what an empty wrapper's
      // CreateNonOwnedSharedPtr returns) does nothing.
      if(psharedptr != IntPtr.Zero)
        DialogConfiguration_destroyDatumLevelData(psharedptr);
    }
    
    ~DatumLevelData()
    {
      // The finalizer runs on the finalizer thread; locking the instance serialises this release
      // with any other code that locks the same object.
      lock(this)
      {
        if(_sharedPtr != IntPtr.Zero)
        {
          DialogConfiguration_destroyDatumLevelData(_sharedPtr);
          // Clearing the field after destruction means that a second run of this block finds zero
          // and destroys nothing.
          _sharedPtr = IntPtr.Zero;
        }
      }
    }
    #endregion

    #region Properties

    /// <summary>
    /// Property accessors from here on pass _sharedPtr to the native call without checking it, so
    /// they need a wrapper that holds a nonzero handle. Each read and each write is a separate
    /// native call.
    /// </summary>
    public int Type
    {
      get
      {
        return DialogConfiguration_getTypeDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTypeDatumLevelData(_sharedPtr, value);
      }
    }

    public int Triangle
    {
      get
      {
        return DialogConfiguration_getTriangleDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTriangleDatumLevelData(_sharedPtr, value);
      }
    }

    public int TrianglePen
    {
      get
      {
        return DialogConfiguration_getTrianglePenDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTrianglePenDatumLevelData(_sharedPtr, value);
      }
    }

    public int LinePen
    {
      get
      {
        return DialogConfiguration_getLinePenDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setLinePenDatumLevelData(_sharedPtr, value);
      }
    }

    public int Unit
    {
      get
      {
        return DialogConfiguration_getUnitDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setUnitDatumLevelData(_sharedPtr, value);
      }
    }

    /// <summary>
    /// Boolean properties round-trip through the same default BOOL marshaling as the imports above.
    /// </summary>
    public bool WriteUnitOnDimensionText
    {
      get
      {
        return DialogConfiguration_getWriteUnitOnDimensionTextDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setWriteUnitOnDimensionTextDatumLevelData(_sharedPtr, value);
      }
    }

    public int DecimalPlaces
    {
      get
      {
        return DialogConfiguration_getDecimalPlacesDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setDecimalPlacesDatumLevelData(_sharedPtr, value);
      }
    }

    public bool Overlain
    {
      get
      {
        return DialogConfiguration_getOverlainDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setOverlainDatumLevelData(_sharedPtr, value);
      }
    }

    public int TextFont
    {
      get
      {
        return DialogConfiguration_getTextFontDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTextFontDatumLevelData(_sharedPtr, value);
      }
    }

    public int TextPen
    {
      get
      {
        return DialogConfiguration_getTextPenDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTextPenDatumLevelData(_sharedPtr, value);
      }
    }

    /// <summary>
    /// TextHeight passes through as a double, with no rounding or range check in this class.
    /// </summary>
    public double TextHeight
    {
      get
      {
        return DialogConfiguration_getTextHeightDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTextHeightDatumLevelData(_sharedPtr, value);
      }
    }

    public int TextPosition
    {
      get
      {
        return DialogConfiguration_getTextPositionDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setTextPositionDatumLevelData(_sharedPtr, value);
      }
    }

    public string AdditionalTextFront
    {
      get
      {
        // The buffer starts from ArrayFromC(0) and is filled natively through the ref parameter.
        // DataAsString then turns it into the returned string and is handed a callback that reads
        // this same property again.
        ArrayFromC buff = new ArrayFromC(0);
        DialogConfiguration_getAdditionalTextFrontDatumLevelData(ref buff, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(buff, () => this.AdditionalTextFront);
      }

      set
      {
        ArrayFromC buff = new ArrayFromC(0);
        // ReadFrom loads the string into the buffer before the native call, and Dispose runs right
        // after it, so the managed buffer lives only for the length of this setter.
        ArrayFromCSpecialization.ReadFrom(ref buff, value);
        DialogConfiguration_setAdditionalTextFrontDatumLevelData(_sharedPtr, buff);
        buff.Dispose();
      }
    }

    public string AdditionalTextCenter
    {
      get
      {
        // Same read pattern as AdditionalTextFront: a fresh buffer filled natively, then converted
        // by DataAsString.
        ArrayFromC buff = new ArrayFromC(0);
        DialogConfiguration_getAdditionalTextCenterDatumLevelData(ref buff, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(buff, () => this.AdditionalTextCenter);
      }

      set
      {
        // Same write pattern as AdditionalTextFront: the buffer is filled by ReadFrom, passed by
        // value and then disposed.
        ArrayFromC buff = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref buff, value);
        DialogConfiguration_setAdditionalTextCenterDatumLevelData(_sharedPtr, buff);
        buff.Dispose();
      }
    }

    public string AdditionalTextBack
    {
      get
      {
        // Third text slot, read the same way as the front and center texts.
        ArrayFromC buff = new ArrayFromC(0);
        DialogConfiguration_getAdditionalTextBackDatumLevelData(ref buff, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(buff, () => this.AdditionalTextBack);
      }

      set
      {
        // Third text slot, written the same way as the front and center texts.
        ArrayFromC buff = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref buff, value);
        DialogConfiguration_setAdditionalTextBackDatumLevelData(_sharedPtr, buff);
        buff.Dispose();
      }
    }

    public int Number
    {
      get
      {
        return DialogConfiguration_getNumberDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setNumberDatumLevelData(_sharedPtr, value);
      }
    }

    /// <summary>
    /// Angle, ReferenceLevel1 and ReferenceLevel2 pass through as doubles exactly as given, with no
    /// conversion in this class.
    /// </summary>
    public double Angle
    {
      get
      {
        return DialogConfiguration_getAngleDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setAngleDatumLevelData(_sharedPtr, value);
      }
    }

    public double ReferenceLevel1
    {
      get
      {
        return DialogConfiguration_getReferenceLevel1DatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setReferenceLevel1DatumLevelData(_sharedPtr, value);
      }
    }

    public double ReferenceLevel2
    {
      get
      {
        return DialogConfiguration_getReferenceLevel2DatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setReferenceLevel2DatumLevelData(_sharedPtr, value);
      }
    }

    /// <summary>
    /// UseReferenceLevel2 is a separate native flag: setting it does not change ReferenceLevel2
    /// here, and Equals compares both fields regardless of the flag.
    /// </summary>
    public bool UseReferenceLevel2
    {
      get
      {
        return DialogConfiguration_getUseReferenceLevel2DatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setUseReferenceLevel2DatumLevelData(_sharedPtr, value);
      }
    }

    /// <summary>
    /// Each Enable... flag below is read and written on its own native slot; the value fields above
    /// keep their values whatever these flags are set to.
    /// </summary>
    public bool EnableType
    {
      get
      {
        return DialogConfiguration_getEnableTypeDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableTypeDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableLayer
    {
      get
      {
        return DialogConfiguration_getEnableLayerDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableLayerDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableTrianglePen
    {
      get
      {
        return DialogConfiguration_getEnableTrianglePenDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableTrianglePenDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableLinePen
    {
      get
      {
        return DialogConfiguration_getEnableLinePenDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableLinePenDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableUnit
    {
      get
      {
        return DialogConfiguration_getEnableUnitDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableUnitDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableDecimalPlaces
    {
      get
      {
        return DialogConfiguration_getEnableDecimalPlacesDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableDecimalPlacesDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableOverlain
    {
      get
      {
        return DialogConfiguration_getEnableOverlainDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableOverlainDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableTextFont
    {
      get
      {
        return DialogConfiguration_getEnableTextFontDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableTextFontDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableTextPen
    {
      get
      {
        return DialogConfiguration_getEnableTextPenDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableTextPenDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableTextHeight
    {
      get
      {
        return DialogConfiguration_getEnableTextHeightDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableTextHeightDatumLevelData(_sharedPtr, value);
      }
    }

    public bool EnableTextPosition
    {
      get
      {
        return DialogConfiguration_getEnableTextPositionDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableTextPositionDatumLevelData(_sharedPtr, value);
      }
    }

    /// <summary>
    /// Like the other flags, EnableAdditionalTextFront is read natively on every access, and it is
    /// the final item in the Equals chain.
    /// </summary>
    public bool EnableAdditionalTextFront
    {
      get
      {
        return DialogConfiguration_getEnableAdditionalTextFrontDatumLevelData(_sharedPtr);
      }

      set
      {
        DialogConfiguration_setEnableAdditionalTextFrontDatumLevelData(_sharedPtr, value);
      }
    }

    #endregion
  }
}
