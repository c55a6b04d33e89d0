/*
 * Wraps a native stair single-winding rules object in dkse-x64.dll behind a handle, so every
 * property read or write is a P/Invoke call on _sharedPtr rather than a managed field. The
 * parameterless constructor creates the native object and then writes defaults through the
 * property setters. The IntPtr constructor adopts an existing handle, which the finalizer later
 * destroys. Nested settings appear as wrapper objects built around handles from the native
 * getters, and both cloning and equality work on the native state read at call time.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

[Serializable()]

public class StairSingleWindingRulesData: IEquatable<StairSingleWindingRulesData>
  , IHasSharedPtr
  , ICloneable
{

  /// <summary>
  /// Handle to the native object, where Zero means there is none. The finalizer destroys whatever
  /// handle an instance holds, so a handle passed to the IntPtr constructor becomes owned by that
  /// instance.
  /// </summary>
  protected IntPtr _sharedPtr;

  /// <summary>
  /// Each get/set entry point below takes the object handle first. WindingMethod crosses as an
  /// ArrayFromC buffer, and the nested settings cross as raw handles.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeStairSingleWindingRulesData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeCopyStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeCloneStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairSingleWindingRulesData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern bool DialogConfiguration_isEmptySharedPtrStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_destroyStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern int DialogConfiguration_getStraightStepsFromFootStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setStraightStepsFromFootStairSingleWindingRulesData(IntPtr ptr, int StraightStepsFromFoot);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern int DialogConfiguration_getWinderStepsStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setWinderStepsStairSingleWindingRulesData(IntPtr ptr, int WinderSteps);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern double DialogConfiguration_getMinimumTreadLengthRawStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setMinimumTreadLengthRawStairSingleWindingRulesData(IntPtr ptr, double MinimumTreadLengthRaw);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern double DialogConfiguration_getMinimumTreadLengthFinishedStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setMinimumTreadLengthFinishedStairSingleWindingRulesData(IntPtr ptr, double MinimumTreadLengthFinished);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_getWindingMethodStairSingleWindingRulesData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setWindingMethodStairSingleWindingRulesData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC WindingMethod);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern bool DialogConfiguration_getAppliesToFinishedEdgesStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setAppliesToFinishedEdgesStairSingleWindingRulesData(IntPtr ptr, bool AppliesToFinishedEdges);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_getManualWindingStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setManualWindingStairSingleWindingRulesData(IntPtr ptr, IntPtr ManualWinding);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_getStandardFormStairSingleWindingRulesData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setStandardFormStairSingleWindingRulesData(IntPtr ptr, IntPtr StandardForm);

  /// <summary>
  /// Runs after the native object exists, because each assignment goes through a setter that writes
  /// into _sharedPtr. Counts and lengths start at zero and the method name at "evolution". Both
  /// nested settings get freshly constructed wrappers whose handles go to the native setters.
  /// </summary>
  public void DefaultStairSingleWindingRulesData()
  {
      StraightStepsFromFoot = 0;
      WinderSteps = 0;
      MinimumTreadLengthRaw = 0.0;
      MinimumTreadLengthFinished = 0.0;
      WindingMethod = "evolution";
      AppliesToFinishedEdges = false;
      ManualWinding = new StairWindingMethodManualData();
      StandardForm = new StairWMStdFormData();
  }


  /// <summary>
  /// Compares the current native values one by one and returns false at the first mismatch. other
  /// must be non-null, because its properties are read directly. Doubles compare exactly, so
  /// 0.1+0.2 and 0.3 differ. Nested settings match when both are null, or when both are non-null
  /// and equal by their own Equals. Each read builds a new wrapper, so comparing references would
  /// fail.
  /// </summary>
  public bool Equals(StairSingleWindingRulesData other)
  {
    if (!StraightStepsFromFoot.Equals(other.StraightStepsFromFoot)) return false;
    if (!WinderSteps.Equals(other.WinderSteps)) return false;
    if (!MinimumTreadLengthRaw.Equals(other.MinimumTreadLengthRaw)) return false;
    if (!MinimumTreadLengthFinished.Equals(other.MinimumTreadLengthFinished)) return false;
    if (!WindingMethod.Equals(other.WindingMethod)) return false;
    if (!AppliesToFinishedEdges.Equals(other.AppliesToFinishedEdges)) return false;
    if ((ManualWinding == null) != (other.ManualWinding == null)) return false;
    if ((ManualWinding != null) && (other.ManualWinding != null) && (!ManualWinding.Equals(other.ManualWinding))) return false;
    if ((StandardForm == null) != (other.StandardForm == null)) return false;
    if ((StandardForm != null) && (other.StandardForm != null) && (!StandardForm.Equals(other.StandardForm))) return false;
    return true;
  }

  /// <summary>
  /// Returns null when there is no native object. Otherwise it wraps the handle from the native
  /// clone call in a new instance, which owns it from then on.
  /// </summary>
  public StairSingleWindingRulesData MakeClone()
  {
    if (_sharedPtr == System.IntPtr.Zero)
    {
      return null;
    }
    else
    {
      return new StairSingleWindingRulesData(DialogConfiguration_makeCloneStairSingleWindingRulesData(_sharedPtr));
    }
  }

  /// <summary>
  /// Hides object.MemberwiseClone inside this class. A shallow copy would share _sharedPtr and let
  /// two finalizers destroy one handle, so this version throws instead.
  /// </summary>
  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }

  /// <summary>
  /// Because this forwards to MakeClone, the ICloneable result can be null.
  /// </summary>
  public object Clone()
  {
    return MakeClone();
  }

  public static IntPtr CreateNonOwnedEmptySharedPtr()
  {
    return DialogConfiguration_makeEmptySharedPtrStairSingleWindingRulesData();
  }
  
  /// <summary>
  /// Order matters here. The native object is created before the Default method runs, because the
  /// defaults are written through setters that need _sharedPtr. GetType() resolves on the runtime
  /// type, and GetMethod also finds inherited public methods.
  /// </summary>
  public StairSingleWindingRulesData()
  {
    _sharedPtr = DialogConfiguration_makeStairSingleWindingRulesData();
    System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultStairSingleWindingRulesData");
    if (defaultMethod != null)
    {
      defaultMethod.Invoke(this, null);
    }
  }

  /// <summary>
  /// The handle is adopted as is, and this instance's finalizer will destroy it, so the caller must
  /// not also destroy it.
  /// </summary>
  public StairSingleWindingRulesData(IntPtr psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  /// <summary>
  /// Returns a new handle from the native copy call, or Zero when this instance has none. No
  /// instance tracks the result, so DestroySharedPtr is the way to release it here.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != System.IntPtr.Zero)
    {
      return DialogConfiguration_makeCopyStairSingleWindingRulesData(_sharedPtr);
    }
    return System.IntPtr.Zero;
  }

  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr == IntPtr.Zero) return true;
    return DialogConfiguration_isEmptySharedPtrStairSingleWindingRulesData(psharedptr);
  }

  /// <summary>
  /// Destroys a handle that no wrapper holds and ignores Zero. Passing a handle that an instance
  /// still holds would lead to a second destroy from that instance's finalizer.
  /// </summary>
  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr != IntPtr.Zero)
    {
      DialogConfiguration_destroyStairSingleWindingRulesData(psharedptr);
    }
  }

  /// <summary>
  /// Destroys the owned handle once, then sets the field to Zero so the handle is never destroyed
  /// twice and SharedPtr reports Zero afterwards.
  /// </summary>
  ~StairSingleWindingRulesData()
  {
    lock(this){
      if (_sharedPtr != IntPtr.Zero)
      {
        DialogConfiguration_destroyStairSingleWindingRulesData(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

  public System.IntPtr SharedPtr { get { return _sharedPtr; } }
  /// <summary>
  /// The scalar properties keep no managed copy, so each get returns the native value current at
  /// that moment.
  /// </summary>
  public int StraightStepsFromFoot
  { 
    get { return DialogConfiguration_getStraightStepsFromFootStairSingleWindingRulesData(_sharedPtr); }
    set { DialogConfiguration_setStraightStepsFromFootStairSingleWindingRulesData(_sharedPtr, value); }
  }
  public int WinderSteps
  { 
    get { return DialogConfiguration_getWinderStepsStairSingleWindingRulesData(_sharedPtr); }
    set { DialogConfiguration_setWinderStepsStairSingleWindingRulesData(_sharedPtr, value); }
  }
  public double MinimumTreadLengthRaw
  { 
    get { return DialogConfiguration_getMinimumTreadLengthRawStairSingleWindingRulesData(_sharedPtr); }
    set { DialogConfiguration_setMinimumTreadLengthRawStairSingleWindingRulesData(_sharedPtr, value); }
  }
  public double MinimumTreadLengthFinished
  { 
    get { return DialogConfiguration_getMinimumTreadLengthFinishedStairSingleWindingRulesData(_sharedPtr); }
    set { DialogConfiguration_setMinimumTreadLengthFinishedStairSingleWindingRulesData(_sharedPtr, value); }
  }
  public string WindingMethod
  { 
    get { Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); DialogConfiguration_getWindingMethodStairSingleWindingRulesData(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => WindingMethod);}
    // The string is copied into a temporary ArrayFromC, passed to the native setter, and disposed
    // once that call returns.
    set { Fensarex.StrakonInterfaces.Core.ArrayFromC inValue0 = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref inValue0, value); DialogConfiguration_setWindingMethodStairSingleWindingRulesData(_sharedPtr, inValue0); inValue0.Dispose();}
  }
  public bool AppliesToFinishedEdges
  { 
    get { return DialogConfiguration_getAppliesToFinishedEdgesStairSingleWindingRulesData(_sharedPtr); }
    set { DialogConfiguration_setAppliesToFinishedEdgesStairSingleWindingRulesData(_sharedPtr, value); }
  }
  /// <summary>
  /// A Zero handle from native code reads as null. Any other handle is wrapped in a new instance on
  /// every read, and that instance's finalizer destroys it. Setting null sends Zero, while a
  /// non-null value sends its own handle and keeps holding it.
  /// </summary>
  public Fensarex.StrakonInterfaces.DialogConfiguration.StairWindingMethodManualData ManualWinding
  { 
    get { 
      var ptr = DialogConfiguration_getManualWindingStairSingleWindingRulesData(_sharedPtr);
      if (ptr == System.IntPtr.Zero) {
        return null;
      } else {
        return new Fensarex.StrakonInterfaces.DialogConfiguration.StairWindingMethodManualData(ptr);
      }
    }
    set { 
      if (value == null) {
        DialogConfiguration_setManualWindingStairSingleWindingRulesData(_sharedPtr, System.IntPtr.Zero);
      } else {
        DialogConfiguration_setManualWindingStairSingleWindingRulesData(_sharedPtr, value.SharedPtr);
      }
    }
  }
  /// <summary>
  /// Follows the same null and handle rules as ManualWinding.
  /// </summary>
  public Fensarex.StrakonInterfaces.DialogConfiguration.StairWMStdFormData StandardForm
  { 
    get { 
      var ptr = DialogConfiguration_getStandardFormStairSingleWindingRulesData(_sharedPtr);
      if (ptr == System.IntPtr.Zero) {
        return null;
      } else {
        return new Fensarex.StrakonInterfaces.DialogConfiguration.StairWMStdFormData(ptr);
      }
    }
    set { 
      if (value == null) {
        DialogConfiguration_setStandardFormStairSingleWindingRulesData(_sharedPtr, System.IntPtr.Zero);
      } else {
        DialogConfiguration_setStandardFormStairSingleWindingRulesData(_sharedPtr, value.SharedPtr);
      }
    }
  }
}
}
