/*
 * Wraps a native double-form object in dkse-x64.dll that holds two standard-form settings, reached
 * only through a handle. Each property access is a native call that either returns a handle, which
 * gets wrapped, or passes one in. The parameterless constructor creates the native object and then
 * sets both forms by reflection. The finalizer destroys whatever handle an instance holds.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
using System;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

[Serializable()]

public class StairWMStdDoubleFormData: IEquatable<StairWMStdDoubleFormData>
  , IHasSharedPtr
  , ICloneable
{

  /// <summary>
  /// Zero means no native object. The instance that holds a handle destroys it when finalized,
  /// including one adopted through the IntPtr constructor.
  /// </summary>
  protected IntPtr _sharedPtr;

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeStairWMStdDoubleFormData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeCopyStairWMStdDoubleFormData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeCloneStairWMStdDoubleFormData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairWMStdDoubleFormData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern bool DialogConfiguration_isEmptySharedPtrStairWMStdDoubleFormData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_destroyStairWMStdDoubleFormData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_getFirstFormStairWMStdDoubleFormData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setFirstFormStairWMStdDoubleFormData(IntPtr ptr, IntPtr FirstForm);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern IntPtr DialogConfiguration_getSecondFormStairWMStdDoubleFormData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  private static extern void DialogConfiguration_setSecondFormStairWMStdDoubleFormData(IntPtr ptr, IntPtr SecondForm);

  /// <summary>
  /// Runs after the native object exists, since the setters write into _sharedPtr. It gives each
  /// form a freshly constructed StairWMStdFormData whose handle goes to the native setter.
  /// </summary>
  public void DefaultStairWMStdDoubleFormData()
  {
      FirstForm = new StairWMStdFormData();
      SecondForm = new StairWMStdFormData();
  }


  /// <summary>
  /// other must be non-null. Each form matches when both sides are null, or when both are non-null
  /// and equal by StairWMStdFormData.Equals. Reads create new wrappers, so references are never
  /// compared.
  /// </summary>
  public bool Equals(StairWMStdDoubleFormData other)
  {
    if ((FirstForm == null) != (other.FirstForm == null)) return false;
    if ((FirstForm != null) && (other.FirstForm != null) && (!FirstForm.Equals(other.FirstForm))) return false;
    if ((SecondForm == null) != (other.SecondForm == null)) return false;
    if ((SecondForm != null) && (other.SecondForm != null) && (!SecondForm.Equals(other.SecondForm))) return false;
    return true;
  }

  /// <summary>
  /// Returns null without a native object. Otherwise the new instance owns the handle from the
  /// native clone call.
  /// </summary>
  public StairWMStdDoubleFormData MakeClone()
  {
    if (_sharedPtr == System.IntPtr.Zero)
    {
      return null;
    }
    else
    {
      return new StairWMStdDoubleFormData(DialogConfiguration_makeCloneStairWMStdDoubleFormData(_sharedPtr));
    }
  }

  /// <summary>
  /// Makes a shallow copy throw here, since a copy would share _sharedPtr and lead to a second
  /// destroy.
  /// </summary>
  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }

  public object Clone()
  {
    return MakeClone();
  }

  public static IntPtr CreateNonOwnedEmptySharedPtr()
  {
    return DialogConfiguration_makeEmptySharedPtrStairWMStdDoubleFormData();
  }
  
  /// <summary>
  /// Creates the native object before looking up DefaultStairWMStdDoubleFormData on the runtime
  /// type and invoking it.
  /// </summary>
  public StairWMStdDoubleFormData()
  {
    _sharedPtr = DialogConfiguration_makeStairWMStdDoubleFormData();
    System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultStairWMStdDoubleFormData");
    if (defaultMethod != null)
    {
      defaultMethod.Invoke(this, null);
    }
  }

  /// <summary>
  /// The handle is kept as is and destroyed by this instance's finalizer.
  /// </summary>
  public StairWMStdDoubleFormData(IntPtr psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != System.IntPtr.Zero)
    {
      return DialogConfiguration_makeCopyStairWMStdDoubleFormData(_sharedPtr);
    }
    return System.IntPtr.Zero;
  }

  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr == IntPtr.Zero) return true;
    return DialogConfiguration_isEmptySharedPtrStairWMStdDoubleFormData(psharedptr);
  }

  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr != IntPtr.Zero)
    {
      DialogConfiguration_destroyStairWMStdDoubleFormData(psharedptr);
    }
  }

  /// <summary>
  /// Setting the field to Zero after the destroy means a second run finds nothing to release.
  /// </summary>
  ~StairWMStdDoubleFormData()
  {
    lock(this){
      if (_sharedPtr != IntPtr.Zero)
      {
        DialogConfiguration_destroyStairWMStdDoubleFormData(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

  public System.IntPtr SharedPtr { get { return _sharedPtr; } }
  /// <summary>
  /// A Zero handle reads as null, and any other handle is wrapped in a new instance on each read.
  /// Setting null sends Zero, while a non-null value sends its own handle, which that value still
  /// holds.
  /// </summary>
  public Fensarex.StrakonInterfaces.DialogConfiguration.StairWMStdFormData FirstForm
  { 
    get { 
      var ptr = DialogConfiguration_getFirstFormStairWMStdDoubleFormData(_sharedPtr);
      if (ptr == System.IntPtr.Zero) {
        return null;
      } else {
        return new Fensarex.StrakonInterfaces.DialogConfiguration.StairWMStdFormData(ptr);
      }
    }
    set { 
      if (value == null) {
        DialogConfiguration_setFirstFormStairWMStdDoubleFormData(_sharedPtr, System.IntPtr.Zero);
      } else {
        DialogConfiguration_setFirstFormStairWMStdDoubleFormData(_sharedPtr, value.SharedPtr);
      }
    }
  }
  /// <summary>
  /// Follows the same null and handle rules as FirstForm.
  /// </summary>
  public Fensarex.StrakonInterfaces.DialogConfiguration.StairWMStdFormData SecondForm
  { 
    get { 
      var ptr = DialogConfiguration_getSecondFormStairWMStdDoubleFormData(_sharedPtr);
      if (ptr == System.IntPtr.Zero) {
        return null;
      } else {
        return new Fensarex.StrakonInterfaces.DialogConfiguration.StairWMStdFormData(ptr);
      }
    }
    set { 
      if (value == null) {
        DialogConfiguration_setSecondFormStairWMStdDoubleFormData(_sharedPtr, System.IntPtr.Zero);
      } else {
        DialogConfiguration_setSecondFormStairWMStdDoubleFormData(_sharedPtr, value.SharedPtr);
      }
    }
  }
}
}
