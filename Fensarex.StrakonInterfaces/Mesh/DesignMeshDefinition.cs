/*
 * Wraps a native mesh design record in dkse-x64.dll behind an IntPtr handle and forwards each
 * property to a matching exported getter or setter, so the values live only on the native side.
 * Nine numeric fields cross as six doubles and three ints. Shape refers to a BarShape: it is sent
 * as that object's SharedPtr and wrapped in a new BarShape on every read. Lifetime follows the
 * same scheme as Bar: the parameterless constructor creates a native object, the IntPtr
 * constructor adopts one, and the finalizer destroys the held handle. Equals compares every field
 * including Shape, and MakeClone relies on the native clone function.
 */
using System; 
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.Mesh {

[Serializable]
public class DesignMeshDefinition : System.IEquatable<DesignMeshDefinition>, IHasSharedPtr, System.ICloneable {
  /// <summary>
  /// Handle to the native object, owned by this instance and destroyed by the finalizer; zero means
  /// none.
  /// </summary>
  protected IntPtr _sharedPtr;

  

  /// <summary>
  /// Each import takes this instance's handle first; the six diameters, distances and measurements
  /// cross as double, the two bar kinds and LocationCutBars as int, and Shape as a raw handle.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeDesignMeshDefinition")]
  private static extern IntPtr Mesh_makeDesignMeshDefinition();
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeCopyDesignMeshDefinition")]
  private static extern IntPtr Mesh_makeCopyDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeCloneDesignMeshDefinition")]
  private static extern IntPtr Mesh_makeCloneDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_makeEmptySharedPtrDesignMeshDefinition")]
  private static extern IntPtr Mesh_makeEmptySharedPtrDesignMeshDefinition();
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_isEmptySharedPtrDesignMeshDefinition")]
  private static extern bool Mesh_isEmptySharedPtrDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_destroyDesignMeshDefinition")]
  private static extern void Mesh_destroyDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getDiameterMainDirDesignMeshDefinition")]
  private static extern double Mesh_getDiameterMainDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setDiameterMainDirDesignMeshDefinition")]
  private static extern void Mesh_setDiameterMainDirDesignMeshDefinition(IntPtr ptr, double DiameterMainDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getDiameterAuxDirDesignMeshDefinition")]
  private static extern double Mesh_getDiameterAuxDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setDiameterAuxDirDesignMeshDefinition")]
  private static extern void Mesh_setDiameterAuxDirDesignMeshDefinition(IntPtr ptr, double DiameterAuxDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getDistanceMainDirDesignMeshDefinition")]
  private static extern double Mesh_getDistanceMainDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setDistanceMainDirDesignMeshDefinition")]
  private static extern void Mesh_setDistanceMainDirDesignMeshDefinition(IntPtr ptr, double DistanceMainDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getDistanceAuxDirDesignMeshDefinition")]
  private static extern double Mesh_getDistanceAuxDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setDistanceAuxDirDesignMeshDefinition")]
  private static extern void Mesh_setDistanceAuxDirDesignMeshDefinition(IntPtr ptr, double DistanceAuxDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getMeasurementMainDirDesignMeshDefinition")]
  private static extern double Mesh_getMeasurementMainDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setMeasurementMainDirDesignMeshDefinition")]
  private static extern void Mesh_setMeasurementMainDirDesignMeshDefinition(IntPtr ptr, double MeasurementMainDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getMeasurementAuxDirDesignMeshDefinition")]
  private static extern double Mesh_getMeasurementAuxDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setMeasurementAuxDirDesignMeshDefinition")]
  private static extern void Mesh_setMeasurementAuxDirDesignMeshDefinition(IntPtr ptr, double MeasurementAuxDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getKindOfBarMainDirDesignMeshDefinition")]
  private static extern int Mesh_getKindOfBarMainDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setKindOfBarMainDirDesignMeshDefinition")]
  private static extern void Mesh_setKindOfBarMainDirDesignMeshDefinition(IntPtr ptr, int KindOfBarMainDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getKindOfBarAuxDirDesignMeshDefinition")]
  private static extern int Mesh_getKindOfBarAuxDirDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setKindOfBarAuxDirDesignMeshDefinition")]
  private static extern void Mesh_setKindOfBarAuxDirDesignMeshDefinition(IntPtr ptr, int KindOfBarAuxDir);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getLocationCutBarsDesignMeshDefinition")]
  private static extern int Mesh_getLocationCutBarsDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setLocationCutBarsDesignMeshDefinition")]
  private static extern void Mesh_setLocationCutBarsDesignMeshDefinition(IntPtr ptr, int LocationCutBars);
  /// <summary>
  /// Shape crosses the boundary as a bare handle, and zero stands for no shape both when read and
  /// when written.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_getShapeDesignMeshDefinition")]
  private static extern IntPtr Mesh_getShapeDesignMeshDefinition(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint="Mesh_setShapeDesignMeshDefinition")]
  private static extern void Mesh_setShapeDesignMeshDefinition(IntPtr ptr, IntPtr Shape);
 /// <summary>
 /// Unlike Bar.Equals, a null argument returns false before any property is read. The nine numbers
 /// use double.Equals or int.Equals, so NaN matches NaN, and the first mismatch ends the scan.
 /// </summary>
 public bool Equals(DesignMeshDefinition other) {
    if(other == null) {
        return false;
    }
    if(!DiameterMainDir.Equals(other.DiameterMainDir)) {
        return false;
    }
    if(!DiameterAuxDir.Equals(other.DiameterAuxDir)) {
        return false;
    }
    if(!DistanceMainDir.Equals(other.DistanceMainDir)) {
        return false;
    }
    if(!DistanceAuxDir.Equals(other.DistanceAuxDir)) {
        return false;
    }
    if(!MeasurementMainDir.Equals(other.MeasurementMainDir)) {
        return false;
    }
    if(!MeasurementAuxDir.Equals(other.MeasurementAuxDir)) {
        return false;
    }
    if(!KindOfBarMainDir.Equals(other.KindOfBarMainDir)) {
        return false;
    }
    if(!KindOfBarAuxDir.Equals(other.KindOfBarAuxDir)) {
        return false;
    }
    if(!LocationCutBars.Equals(other.LocationCutBars)) {
        return false;
    }
    // Parses as (Shape == null) != (other.Shape == null): if exactly one side has no shape the
    // objects differ, and if both have none this passes and the next test is skipped by its null
    // guards.
    if(Shape == null != (other.Shape == null)) {
        return false;
    }
    // Each Shape read builds a new BarShape wrapper, so reference equality would never hold; the
    // comparison defers to BarShape.Equals instead.
    if(Shape != null && other.Shape != null && !Shape.Equals(other.Shape)) {
        return false;
    }
    return true;
}

  /// <summary>
  /// Returns null for a zero handle; otherwise the native clone is adopted by a new wrapper whose
  /// finalizer will release it.
  /// </summary>
  public DesignMeshDefinition MakeClone() {
     if(_sharedPtr == IntPtr.Zero) {
	    return null;
	 }
     return new DesignMeshDefinition(Mesh_makeCloneDesignMeshDefinition(_sharedPtr));
}
/// <summary>
/// Hidden so no field copy can produce two wrappers sharing one handle that both finalizers would
/// destroy.
/// </summary>
private Object MemberwiseClone() {
	throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
}
/// <summary>
/// ICloneable form of MakeClone, returning null in the same case.
/// </summary>
public Object Clone() {
    return MakeClone();
}
/// <summary>
/// The handle from the native empty-pointer function is not tracked by any wrapper; it is released
/// only through DestroySharedPtr or by handing it to the IntPtr constructor.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr() { 
  return Mesh_makeEmptySharedPtrDesignMeshDefinition();
}


  /// <summary>
  /// The native object is created first so that a public method named DefaultDesignMeshDefinition
  /// can set defaults through the properties, which need a valid handle. Reflection looks that
  /// method up on the runtime type and invokes it with no arguments.
  /// </summary>
  public DesignMeshDefinition() {
    _sharedPtr = Mesh_makeDesignMeshDefinition();
    System.Reflection.MethodInfo method;
    method = this.GetType().GetMethod("DefaultDesignMeshDefinition");
    if(method != null) {
        method.Invoke(this, null);
    }
  }
  /// <summary>
  /// Takes ownership of the given handle without copying; its later destruction comes from the
  /// finalizer.
  /// </summary>
  public DesignMeshDefinition(IntPtr psharedptr) {
    _sharedPtr = psharedptr;
  }

  /// <summary>
  /// The copy is handed out unwrapped, so the caller decides when it is destroyed; an instance
  /// without a handle gives zero.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr() {
      if(_sharedPtr != IntPtr.Zero) {
	return Mesh_makeCopyDesignMeshDefinition(_sharedPtr);
      } else {
        return IntPtr.Zero;
      }
  }

  /// <summary>
  /// Zero short-circuits to true; other values are judged by the DLL.
  /// </summary>
  public static bool IsEmptySharedPtr(IntPtr psharedptr) { 
    if (psharedptr == IntPtr.Zero) return(true); 
    return(Mesh_isEmptySharedPtrDesignMeshDefinition(psharedptr));
  }          

  /// <summary>
  /// Ignores zero, so the zero returned by CreateNonOwnedSharedPtr for an empty instance can be
  /// passed in without effect.
  /// </summary>
  public static void DestroySharedPtr(IntPtr psharedptr) { 
    if (psharedptr != IntPtr.Zero) {
      Mesh_destroyDesignMeshDefinition(psharedptr);
    }
  }

  /// <summary>
  /// Destroys the handle and zeroes it, so a repeated run of this body makes no second native call.
  /// </summary>
  ~DesignMeshDefinition() {
    lock(this) {
       if(_sharedPtr != IntPtr.Zero) {
         Mesh_destroyDesignMeshDefinition(_sharedPtr);
         _sharedPtr = IntPtr.Zero;
       }
    }
  }  public IntPtr SharedPtr {
      // Raw handle, still owned by this instance and released by its finalizer.
      get {
        return _sharedPtr;
      }
    }

  /// <summary>
  /// Each accessor forwards to the native getter or setter with _sharedPtr unchecked, so every read
  /// or write is a call into the DLL.
  /// </summary>
  public double DiameterMainDir {
      get { 
	 return Mesh_getDiameterMainDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setDiameterMainDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public double DiameterAuxDir {
      get { 
	 return Mesh_getDiameterAuxDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setDiameterAuxDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public double DistanceMainDir {
      get { 
	 return Mesh_getDistanceMainDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setDistanceMainDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public double DistanceAuxDir {
      get { 
	 return Mesh_getDistanceAuxDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setDistanceAuxDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public double MeasurementMainDir {
      get { 
	 return Mesh_getMeasurementMainDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setMeasurementMainDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public double MeasurementAuxDir {
      get { 
	 return Mesh_getMeasurementAuxDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setMeasurementAuxDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public int KindOfBarMainDir {
      get { 
	 return Mesh_getKindOfBarMainDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setKindOfBarMainDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public int KindOfBarAuxDir {
      get { 
	 return Mesh_getKindOfBarAuxDirDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setKindOfBarAuxDirDesignMeshDefinition(_sharedPtr, value);
      }
    }public int LocationCutBars {
      get { 
	 return Mesh_getLocationCutBarsDesignMeshDefinition(_sharedPtr);
      }
      set { 
	Mesh_setLocationCutBarsDesignMeshDefinition(_sharedPtr, value);
      }
    }public BarShape Shape {
      // Wraps any non-zero pointer that comes back in a new BarShape, so two reads of Shape give
      // two distinct objects; zero maps to null.
      get { 
	 IntPtr cPtr = Mesh_getShapeDesignMeshDefinition(_sharedPtr);
    if (cPtr == IntPtr.Zero) return null; 
    return new BarShape(cPtr);

      }
      set { 
	// A null value is sent as IntPtr.Zero; otherwise the SharedPtr held by value is passed on as
	// is.
	if (value == null) {
	Mesh_setShapeDesignMeshDefinition(_sharedPtr, IntPtr.Zero);
      } else {
      Mesh_setShapeDesignMeshDefinition(_sharedPtr, value.SharedPtr);
     }

      }
    }


}
}
