/*
 * Wraps a native bar record held in dkse-x64.dll behind an IntPtr handle. Every property get or
 * set calls a matching exported function on _sharedPtr, so no field value is stored on the managed
 * side. The parameterless constructor creates a new native object, the IntPtr constructor adopts
 * an existing handle, and the finalizer destroys whichever handle the instance holds. MakeClone
 * and CreateNonOwnedSharedPtr obtain further handles through the native clone and copy functions.
 * Only MakeClone's handle is wrapped in a Bar, so only that one is released automatically.
 */
using System; 
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.Mesh {

[Serializable]
public class Bar : System.IEquatable<Bar>, IHasSharedPtr, System.ICloneable {
  /// <summary>
  /// Native handle owned by this instance; zero means no native object, and the finalizer destroys
  /// any non-zero value and resets it to zero.
  /// </summary>
  protected IntPtr _sharedPtr;

  

  /// <summary>
  /// Each import takes the handle as its first argument; setters write one field and getters read
  /// it back, with KindOfBar carried as int and every other field as double.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeBar")]
  private static extern IntPtr Mesh_makeBar();
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeCopyBar")]
  private static extern IntPtr Mesh_makeCopyBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeCloneBar")]
  private static extern IntPtr Mesh_makeCloneBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeEmptySharedPtrBar")]
  private static extern IntPtr Mesh_makeEmptySharedPtrBar();
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_isEmptySharedPtrBar")]
  private static extern bool Mesh_isEmptySharedPtrBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_destroyBar")]
  private static extern void Mesh_destroyBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getXStartBarBar")]
  private static extern double Mesh_getXStartBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setXStartBarBar")]
  private static extern void Mesh_setXStartBarBar(IntPtr ptr, double XStartBar);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getYStartBarBar")]
  private static extern double Mesh_getYStartBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setYStartBarBar")]
  private static extern void Mesh_setYStartBarBar(IntPtr ptr, double YStartBar);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getXEndBarBar")]
  private static extern double Mesh_getXEndBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setXEndBarBar")]
  private static extern void Mesh_setXEndBarBar(IntPtr ptr, double XEndBar);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getYEndBarBar")]
  private static extern double Mesh_getYEndBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setYEndBarBar")]
  private static extern void Mesh_setYEndBarBar(IntPtr ptr, double YEndBar);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getDiameterBar")]
  private static extern double Mesh_getDiameterBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setDiameterBar")]
  private static extern void Mesh_setDiameterBar(IntPtr ptr, double Diameter);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getKindOfBarBar")]
  private static extern int Mesh_getKindOfBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setKindOfBarBar")]
  private static extern void Mesh_setKindOfBarBar(IntPtr ptr, int KindOfBar);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getStartShortBarBar")]
  private static extern double Mesh_getStartShortBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setStartShortBarBar")]
  private static extern void Mesh_setStartShortBarBar(IntPtr ptr, double StartShortBar);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getLengthShortBarBar")]
  private static extern double Mesh_getLengthShortBarBar(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setLengthShortBarBar")]
  private static extern void Mesh_setLengthShortBarBar(IntPtr ptr, double LengthShortBar);
 /// <summary>
 /// Compares the eight values field by field through the properties, so each test reads both native
 /// objects and the first mismatch returns false. double.Equals treats NaN as equal to NaN, unlike
 /// ==, so two bars both holding NaN in XStartBar still pass that test; the handles themselves are
 /// never compared.
 /// </summary>
 public bool Equals(Bar other) {
    if(!XStartBar.Equals(other.XStartBar)) {
        return false;
    }
    if(!YStartBar.Equals(other.YStartBar)) {
        return false;
    }
    if(!XEndBar.Equals(other.XEndBar)) {
        return false;
    }
    if(!YEndBar.Equals(other.YEndBar)) {
        return false;
    }
    if(!Diameter.Equals(other.Diameter)) {
        return false;
    }
    // KindOfBar is an int, so this test is int.Equals while the other seven are double
    // comparisons.
    if(!KindOfBar.Equals(other.KindOfBar)) {
        return false;
    }
    if(!StartShortBar.Equals(other.StartShortBar)) {
        return false;
    }
    if(!LengthShortBar.Equals(other.LengthShortBar)) {
        return false;
    }
    return true;
}

  /// <summary>
  /// A Bar whose handle is zero yields null; otherwise the native clone handle is adopted by the
  /// IntPtr constructor, so the new Bar owns it and its finalizer destroys it.
  /// </summary>
  public Bar MakeClone() {
     if(_sharedPtr == IntPtr.Zero) {
	    return null;
	 }
     return new Bar(Mesh_makeCloneBar(_sharedPtr));
}
/// <summary>
/// Hides the inherited MemberwiseClone inside this class: a field copy would give two wrappers the
/// same handle, and both finalizers would destroy it.
/// </summary>
private Object MemberwiseClone() {
	throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}
/// <summary>
/// ICloneable entry point; returns null in the same case as MakeClone.
/// </summary>
public Object Clone() {
    return MakeClone();
}
/// <summary>
/// The returned handle is not wrapped, so nothing in this class destroys it unless it is passed to
/// DestroySharedPtr or to the IntPtr constructor.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr() { 
  return Mesh_makeEmptySharedPtrBar();
}


  /// <summary>
  /// After the native object exists, reflection looks up a public method named DefaultBar on the
  /// runtime type and calls it with no arguments, so a derived class can set initial values through
  /// the properties; without such a method the native defaults stand.
  /// </summary>
  public Bar() {
    _sharedPtr = Mesh_makeBar();
    System.Reflection.MethodInfo method;
    method = this.GetType().GetMethod("DefaultBar");
    if(method != null) {
        method.Invoke(this, null);
    }
  }
  /// <summary>
  /// Adopts the handle as is, without copying; this instance's finalizer will destroy it, so the
  /// same handle must not also be passed to DestroySharedPtr.
  /// </summary>
  public Bar(IntPtr psharedptr) {
    _sharedPtr = psharedptr;
  }

  /// <summary>
  /// Returns a second handle from the native copy function that no Bar wraps; an instance with a
  /// zero handle gives zero.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr() {
      if(_sharedPtr != IntPtr.Zero) {
	return Mesh_makeCopyBar(_sharedPtr);
      } else {
        return IntPtr.Zero;
      }
  }

  /// <summary>
  /// Zero counts as empty without calling into the DLL; any other value is judged by the native
  /// side.
  /// </summary>
  public static bool IsEmptySharedPtr(IntPtr psharedptr) { 
    if (psharedptr == IntPtr.Zero) return(true); 
    return(Mesh_isEmptySharedPtrBar(psharedptr));
  }          

  /// <summary>
  /// Zero is ignored, so passing the zero that CreateNonOwnedSharedPtr returns for an empty Bar
  /// does nothing.
  /// </summary>
  public static void DestroySharedPtr(IntPtr psharedptr) { 
    if (psharedptr != IntPtr.Zero) {
      Mesh_destroyBar(psharedptr);
    }
  }

  /// <summary>
  /// Resetting the field after the destroy call means a second pass through this block finds zero
  /// and skips the native call.
  /// </summary>
  ~Bar() {
    lock(this) {
       if(_sharedPtr != IntPtr.Zero) {
         Mesh_destroyBar(_sharedPtr);
         _sharedPtr = IntPtr.Zero;
       }
    }
  }  public IntPtr SharedPtr {
      get {
        return _sharedPtr;
      }
    }

  /// <summary>
  /// These accessors read and write the native object directly and do not check the handle for zero
  /// first.
  /// </summary>
  public double XStartBar {
      get { 
	 return Mesh_getXStartBarBar(_sharedPtr);
      }
      set { 
	Mesh_setXStartBarBar(_sharedPtr, value);
      }
    }public double YStartBar {
      get { 
	 return Mesh_getYStartBarBar(_sharedPtr);
      }
      set { 
	Mesh_setYStartBarBar(_sharedPtr, value);
      }
    }public double XEndBar {
      get { 
	 return Mesh_getXEndBarBar(_sharedPtr);
      }
      set { 
	Mesh_setXEndBarBar(_sharedPtr, value);
      }
    }public double YEndBar {
      get { 
	 return Mesh_getYEndBarBar(_sharedPtr);
      }
      set { 
	Mesh_setYEndBarBar(_sharedPtr, value);
      }
    }public double Diameter {
      get { 
	 return Mesh_getDiameterBar(_sharedPtr);
      }
      set { 
	Mesh_setDiameterBar(_sharedPtr, value);
      }
    }public int KindOfBar {
      get { 
	 return Mesh_getKindOfBarBar(_sharedPtr);
      }
      set { 
	Mesh_setKindOfBarBar(_sharedPtr, value);
      }
    }public double StartShortBar {
      get { 
	 return Mesh_getStartShortBarBar(_sharedPtr);
      }
      set { 
	Mesh_setStartShortBarBar(_sharedPtr, value);
      }
    }public double LengthShortBar {
      get { 
	 return Mesh_getLengthShortBarBar(_sharedPtr);
      }
      set { 
	Mesh_setLengthShortBarBar(_sharedPtr, value);
      }
    }


}
}
