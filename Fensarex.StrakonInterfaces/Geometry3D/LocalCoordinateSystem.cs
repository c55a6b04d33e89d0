/*
 * Wraps a native local coordinate system made of an origin point and two axis vectors, U and V,
 * stored as nine doubles on the native side. Each property reads or writes one component through
 * its own native call, so nothing is cached and each get reflects the native state at that moment.
 * Handle lifetime follows the Object pattern. The parameterless constructor creates the native
 * object and runs an optional DefaultLocalCoordinateSystem hook, the IntPtr constructor adopts a
 * handle, and the finalizer destroys it. Equals compares the nine components, and MakeClone wraps
 * a native clone.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

using Fensarex.StrakonInterfaces.Core ;

namespace Fensarex.StrakonInterfaces.Geometry3D {
[Serializable]
public class LocalCoordinateSystem : IEquatable<LocalCoordinateSystem>, IHasSharedPtr, ICloneable {
    protected IntPtr _sharedPtr;
#region externFunctions 

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeLocalCoordinateSystem() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCopyLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCloneLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeEmptySharedPtrLocalCoordinateSystem() ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Geometry3D_isEmptySharedPtrLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_destroyLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getOriginXLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setOriginXLocalCoordinateSystem(IntPtr ptr, double OriginX) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getOriginYLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setOriginYLocalCoordinateSystem(IntPtr ptr, double OriginY) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getOriginZLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setOriginZLocalCoordinateSystem(IntPtr ptr, double OriginZ) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getUAxisXLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setUAxisXLocalCoordinateSystem(IntPtr ptr, double UAxisX) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getUAxisYLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setUAxisYLocalCoordinateSystem(IntPtr ptr, double UAxisY) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getUAxisZLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setUAxisZLocalCoordinateSystem(IntPtr ptr, double UAxisZ) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getVAxisXLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setVAxisXLocalCoordinateSystem(IntPtr ptr, double VAxisX) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getVAxisYLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setVAxisYLocalCoordinateSystem(IntPtr ptr, double VAxisY) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double Geometry3D_getVAxisZLocalCoordinateSystem(IntPtr ptr) ;
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_setVAxisZLocalCoordinateSystem(IntPtr ptr, double VAxisZ) ;

    #endregion  //externFunctions

#region operatorsEtc 
    /// <summary>
    /// Checks the origin, then the U axis, then the V axis, and returns false at the first
    /// differing component. That costs two native reads if OriginX already differs and eighteen if
    /// all nine match. double.Equals treats NaN as equal to NaN, so two systems with OriginX NaN
    /// still compare equal, and 0.0 equals -0.0.
    /// </summary>
    public bool Equals(LocalCoordinateSystem other) 
    {
        if (!this.OriginX.Equals(other.OriginX)) { return false; }
        if (!this.OriginY.Equals(other.OriginY)) { return false; }
        if (!this.OriginZ.Equals(other.OriginZ)) { return false; }
        if (!this.UAxisX.Equals(other.UAxisX)) { return false; }
        if (!this.UAxisY.Equals(other.UAxisY)) { return false; }
        if (!this.UAxisZ.Equals(other.UAxisZ)) { return false; }
        if (!this.VAxisX.Equals(other.VAxisX)) { return false; }
        if (!this.VAxisY.Equals(other.VAxisY)) { return false; }
        if (!this.VAxisZ.Equals(other.VAxisZ)) { return false; }
        return true; 
    }

    /// <summary>
    /// A zero handle yields null; otherwise the native side makes the clone and the new wrapper
    /// takes ownership of it.
    /// </summary>
    public LocalCoordinateSystem MakeClone() 
    { 
        if(_sharedPtr == IntPtr.Zero) { return null; } 
        return new LocalCoordinateSystem( Geometry3D_makeCloneLocalCoordinateSystem(_sharedPtr)  ); 
    }
    /// <summary>
    /// Calls from within this class bind here and throw, instead of copying _sharedPtr into a
    /// second wrapper whose finalizer would destroy the same handle.
    /// </summary>
    private object MemberwiseClone() {throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
    public object Clone() {return MakeClone(); }

    public static IntPtr CreateNonOwnedEmptySharedPtr()  { return Geometry3D_makeEmptySharedPtrLocalCoordinateSystem() ; }	

#endregion //operatorsEtc

#region constructors
    public LocalCoordinateSystem() 
    {
        _sharedPtr = Geometry3D_makeLocalCoordinateSystem();
        // The hook is a public parameterless method looked up by name on the runtime type, so a
        // subclass can set default values once the native object exists. Nothing runs when no such
        // method is found.
        MethodInfo callDefault = GetType().GetMethod("DefaultLocalCoordinateSystem");
        if(callDefault != null) { callDefault.Invoke(this, null); }
    }
    public LocalCoordinateSystem(IntPtr psharedptr) { _sharedPtr = psharedptr ; }
    /// <summary>
    /// Returns a new native handle from the copy function, or zero if this wrapper has none. This
    /// class never destroys the returned handle, so DestroySharedPtr has to release it.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if( _sharedPtr != IntPtr.Zero) {
            return Geometry3D_makeCopyLocalCoordinateSystem( _sharedPtr ) ;
        } else
        {
            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// Zero counts as empty without calling into native code.
    /// </summary>
    public static bool IsEmptySharedPtr (IntPtr psharedptr ) {
        if(psharedptr == IntPtr.Zero) { return true; }
        else { return Geometry3D_isEmptySharedPtrLocalCoordinateSystem( psharedptr ); }
    }

    public static void DestroySharedPtr(IntPtr psharedptr) 
    {
        if(psharedptr != IntPtr.Zero) {
            Geometry3D_destroyLocalCoordinateSystem( psharedptr );
        }
    }

    /// <summary>
    /// The lock on this instance makes the test and reset of _sharedPtr one step relative to other
    /// code locking on the same object.
    /// </summary>
    ~LocalCoordinateSystem() 
    {
        lock (this)
        {
            if(_sharedPtr != IntPtr.Zero) {
                Geometry3D_destroyLocalCoordinateSystem( _sharedPtr );
                _sharedPtr = IntPtr.Zero ;
            } 
        }
    }

#endregion //constructors

#region properties 
    /// <summary>
    /// Exposes the owned handle itself; it becomes invalid once the finalizer has destroyed it.
    /// </summary>
    public IntPtr SharedPtr {
        get { return _sharedPtr; }
    }
    /// <summary>
    /// The getter asks the native object on every access; OriginX, OriginY and OriginZ together
    /// give the origin point.
    /// </summary>
    public double OriginX {
        get { return Geometry3D_getOriginXLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setOriginXLocalCoordinateSystem(_sharedPtr, value);  }
    }
    public double OriginY {
        get { return Geometry3D_getOriginYLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setOriginYLocalCoordinateSystem(_sharedPtr, value);  }
    }
    public double OriginZ {
        get { return Geometry3D_getOriginZLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setOriginZLocalCoordinateSystem(_sharedPtr, value);  }
    }
    /// <summary>
    /// U components are forwarded exactly as set; nothing here normalizes the axis or keeps it at
    /// right angles to V.
    /// </summary>
    public double UAxisX {
        get { return Geometry3D_getUAxisXLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setUAxisXLocalCoordinateSystem(_sharedPtr, value);  }
    }
    public double UAxisY {
        get { return Geometry3D_getUAxisYLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setUAxisYLocalCoordinateSystem(_sharedPtr, value);  }
    }
    public double UAxisZ {
        get { return Geometry3D_getUAxisZLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setUAxisZLocalCoordinateSystem(_sharedPtr, value);  }
    }
    /// <summary>
    /// V components use the same per-component forwarding. Writing X, Y and Z takes three separate
    /// native calls, so a reader between them can see a partly updated vector.
    /// </summary>
    public double VAxisX {
        get { return Geometry3D_getVAxisXLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setVAxisXLocalCoordinateSystem(_sharedPtr, value);  }
    }
    public double VAxisY {
        get { return Geometry3D_getVAxisYLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setVAxisYLocalCoordinateSystem(_sharedPtr, value);  }
    }
    public double VAxisZ {
        get { return Geometry3D_getVAxisZLocalCoordinateSystem(_sharedPtr);  } 
        set { Geometry3D_setVAxisZLocalCoordinateSystem(_sharedPtr, value);  }
    }

#endregion //properties 
} //LocalCoordinateSystem

} //namespace Fensarex.StrakonInterfaces.Geometry3D
