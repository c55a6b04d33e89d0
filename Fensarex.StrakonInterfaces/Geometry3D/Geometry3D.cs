/*
 * Wraps four native 3D geometry types (a line, a circle with angles and radius, a loop of points
 * and a polygon of loops) as managed classes that hold a handle into a native library and forward
 * their geometry properties through P/Invoke. Each class follows the same lifecycle: the
 * parameterless constructor asks the library for a new object, the IntPtr constructor adopts a
 * handle the caller supplies, and the finalizer releases whatever handle is still held.
 * Point-valued properties wrap returned pointers in new Point3D objects. List-valued properties
 * build a ListWrapper that is given a separate copied handle plus the add, clear, insert, remove
 * and remove-at entry points. Cloning goes through the library's clone function and never through
 * a memberwise copy.
 */
using System;
using System.Runtime.InteropServices;
namespace Fensarex.StrakonInterfaces.Geometry3D
{ 
  /// <summary>
  /// Line segment handle whose only managed state is _sharedPtr, so every read of StartPoint or
  /// EndPoint queries the native object instead of a cached value.
  /// </summary>
  [Serializable]
  public class Line3D : IEquatable<Line3D>, IHasSharedPtr, ICloneable
  {
    /// <summary>
    /// Native handle, where IntPtr.Zero means no object; MakeClone and CreateNonOwnedSharedPtr test
    /// for zero before calling into the library, and the finalizer destroys any non-zero value held
    /// here.
    /// </summary>
    protected IntPtr _sharedPtr;
    /// <summary>
    /// Lifecycle entry points: create, copy, clone, create empty, test for empty and destroy, each
    /// taking or returning a raw handle.
    /// </summary>
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeLine3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCopyLine3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCloneLine3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeEmptySharedPtrLine3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Geometry3D_isEmptySharedPtrLine3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_destroyLine3D(IntPtr ptr);

    /// <summary>
    /// Endpoint accessors exchange Point3D handles, and IntPtr.Zero stands for an unset point in
    /// both directions.
    /// </summary>
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern IntPtr Geometry3D_getStartPointLine3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setStartPointLine3D ( IntPtr ptr, IntPtr StartPoint );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern IntPtr Geometry3D_getEndPointLine3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setEndPointLine3D ( IntPtr ptr, IntPtr EndPoint );

    /// <summary>
    /// Compares endpoints by value, not by handle: a pair where exactly one side is null is
    /// unequal, two nulls count as equal, and two present points defer to Point3D.Equals. Each
    /// property read here is a separate native call that returns a fresh wrapper, so the same
    /// endpoint is fetched several times per comparison.
    /// </summary>
    public bool Equals(Line3D other)
    {
      if (StartPoint == null != (other.StartPoint == null)) {
        return false;
      }
      if (StartPoint != null && other.StartPoint != null
        && !StartPoint.Equals(other.StartPoint)) {
        return false;
      }

      if (EndPoint == null != (other.EndPoint == null)) {
        return false;
      }
      if (EndPoint != null && other.EndPoint != null
        && !EndPoint.Equals(other.EndPoint)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns a new wrapper that owns the handle produced by the native clone function, or null
    /// when this wrapper holds no handle.
    /// </summary>
    public Line3D MakeClone()
    {
      if (_sharedPtr == IntPtr.Zero) {
        return null;
      }
      return new Line3D(Geometry3D_makeCloneLine3D(_sharedPtr));
    }

    /// <summary>
    /// Hides object.MemberwiseClone within this class because a field copy would give two wrappers
    /// the same handle, and both finalizers would then pass it to the destroy function.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// ICloneable entry point; like MakeClone it returns null instead of throwing when there is no
    /// handle.
    /// </summary>
    public object Clone()
    {
      return MakeClone ();
    }

    /// <summary>
    /// Produces a fresh handle from the library's empty-pointer function that no wrapper tracks, so
    /// the caller decides who releases it, for example through DestroySharedPtr.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr ()
    {
      return Geometry3D_makeEmptySharedPtrLine3D ();
    }

    /// <summary>
    /// Creates the native object first, then uses reflection to find a public method named
    /// DefaultLine3D on the runtime type and invokes it with no arguments, so a derived class can
    /// set initial values. If no such method exists nothing more happens; overloads of that name
    /// make GetMethod throw AmbiguousMatchException, and a method that needs arguments fails at
    /// Invoke.
    /// </summary>
    public Line3D ()
    {
       _sharedPtr = Geometry3D_makeLine3D();
       System.Reflection.MethodInfo method = this.GetType ().GetMethod ( "DefaultLine3D" );
       if (method != null) method.Invoke ( this, null );
     }

    /// <summary>
    /// Adopts the given handle without copying it, so the finalizer will destroy it; the same
    /// handle must therefore not be handed to a second wrapper or destroyed separately. Zero is
    /// accepted and yields a wrapper with no object.
    /// </summary>
    public Line3D ( IntPtr psharedptr )
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns a second handle from the native copy function that this wrapper neither stores nor
    /// frees, leaving its release to the caller; a wrapper without a handle yields IntPtr.Zero.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr ()
    {
      if (_sharedPtr != IntPtr.Zero) {
        return Geometry3D_makeCopyLine3D(_sharedPtr);
      } else {
        return IntPtr.Zero;
      }
    }

    /// <summary>
    /// Short-circuits on IntPtr.Zero, so the native test is only given non-zero handles.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      return psharedptr == IntPtr.Zero || Geometry3D_isEmptySharedPtrLine3D(psharedptr);
    }

    /// <summary>
    /// Releases a handle that no wrapper owns, such as one from CreateNonOwnedSharedPtr, and
    /// ignores zero. Passing a handle still held by a live wrapper would let that wrapper's
    /// finalizer destroy it a second time.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero) {
        Geometry3D_destroyLine3D(psharedptr);
      }
    }

    /// <summary>
    /// Locks on the instance and zeroes the field after destroying, so this wrapper passes its
    /// handle to the destroy function at most once.
    /// </summary>
    ~Line3D()
    {
      lock (this) {
        if (_sharedPtr != IntPtr.Zero) {
          Geometry3D_destroyLine3D(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    /// <summary>
    /// Exposes the owned handle itself, not a copy, so anyone using it must keep this wrapper
    /// reachable until they are done.
    /// </summary>
    public IntPtr SharedPtr { get { return _sharedPtr; } }

    /// <summary>
    /// Each get wraps the returned pointer in a new Point3D, so two reads give distinct objects; a
    /// zero pointer yields null.
    /// </summary>
    public Geometry3D.Point3D StartPoint {
      get {
        IntPtr _structPtr = Geometry3D_getStartPointLine3D ( _sharedPtr );
        if ( _structPtr == IntPtr.Zero ) {
          return null;
        }
        return new Geometry3D.Point3D ( _structPtr );
      }
      // Passes the assigned point's own handle rather than a copy made here, and null is sent as
      // IntPtr.Zero.
      set {
        if ( value == null )
          Geometry3D_setStartPointLine3D ( _sharedPtr, IntPtr.Zero );
        else
          Geometry3D_setStartPointLine3D ( _sharedPtr, value.SharedPtr );
      }
    }

    public Geometry3D.Point3D EndPoint {
      get {
        IntPtr _structPtr = Geometry3D_getEndPointLine3D ( _sharedPtr );
        if ( _structPtr == IntPtr.Zero ) {
          return null;
        }
        return new Geometry3D.Point3D ( _structPtr );
      }
      set {
        if ( value == null )
          Geometry3D_setEndPointLine3D ( _sharedPtr, IntPtr.Zero );
        else
          Geometry3D_setEndPointLine3D ( _sharedPtr, value.SharedPtr );
      }
    }
  }
  /// <summary>
  /// Circular arc handle that combines a Point3D center with three doubles, each read and written
  /// through the library on every access with no managed caching.
  /// </summary>
  [Serializable]
  public class Circle3D : IEquatable<Circle3D>, IHasSharedPtr, ICloneable
  {
    protected IntPtr _sharedPtr;
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCircle3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCopyCircle3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCloneCircle3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeEmptySharedPtrCircle3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Geometry3D_isEmptySharedPtrCircle3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_destroyCircle3D(IntPtr ptr);

    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern IntPtr Geometry3D_getCenterCircle3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setCenterCircle3D ( IntPtr ptr, IntPtr Center );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern double Geometry3D_getStartAngleCircle3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setStartAngleCircle3D ( IntPtr ptr, double StartAngle );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern double Geometry3D_getEndAngleCircle3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setEndAngleCircle3D ( IntPtr ptr, double EndAngle );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern double Geometry3D_getRadiusCircle3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setRadiusCircle3D ( IntPtr ptr, double Radius );

    /// <summary>
    /// Center uses the same null rules as Line3D endpoints. The doubles use double.Equals, which is
    /// exact: radius 1.0 against 1.0000000001 is unequal, NaN against NaN counts as equal, and 0.0
    /// against -0.0 counts as equal.
    /// </summary>
    public bool Equals(Circle3D other)
    {
      if (Center == null != (other.Center == null)) {
        return false;
      }
      if (Center != null && other.Center != null
        && !Center.Equals(other.Center)) {
        return false;
      }

      if (!StartAngle.Equals(other.StartAngle)) {
        return false;
      }

      if (!EndAngle.Equals(other.EndAngle)) {
        return false;
      }

      if (!Radius.Equals(other.Radius)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Null without a handle; otherwise a new owning wrapper around the native clone.
    /// </summary>
    public Circle3D MakeClone()
    {
      if (_sharedPtr == IntPtr.Zero) {
        return null;
      }
      return new Circle3D(Geometry3D_makeCloneCircle3D(_sharedPtr));
    }

    /// <summary>
    /// Blocks memberwise copying for the same double-destroy reason as in Line3D.
    /// </summary>
    private object MemberwiseClone()
    {
      throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
      return MakeClone ();
    }

    public static IntPtr CreateNonOwnedEmptySharedPtr ()
    {
      return Geometry3D_makeEmptySharedPtrCircle3D ();
    }

    /// <summary>
    /// The reflection hook here is named DefaultCircle3D, and the native object already exists when
    /// it runs, so the hook can set Center, the angles or Radius through the properties.
    /// </summary>
    public Circle3D ()
    {
       _sharedPtr = Geometry3D_makeCircle3D();
       System.Reflection.MethodInfo method = this.GetType ().GetMethod ( "DefaultCircle3D" );
       if (method != null) method.Invoke ( this, null );
     }

    /// <summary>
    /// Takes ownership of the supplied handle, which the finalizer below will destroy.
    /// </summary>
    public Circle3D ( IntPtr psharedptr )
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// The copied handle is not recorded here, so this wrapper's finalizer never releases it.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr ()
    {
      if (_sharedPtr != IntPtr.Zero) {
        return Geometry3D_makeCopyCircle3D(_sharedPtr);
      } else {
        return IntPtr.Zero;
      }
    }

    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      return psharedptr == IntPtr.Zero || Geometry3D_isEmptySharedPtrCircle3D(psharedptr);
    }

    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero) {
        Geometry3D_destroyCircle3D(psharedptr);
      }
    }

    /// <summary>
    /// Destroys at most once, as in Line3D.
    /// </summary>
    ~Circle3D()
    {
      lock (this) {
        if (_sharedPtr != IntPtr.Zero) {
          Geometry3D_destroyCircle3D(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    public IntPtr SharedPtr { get { return _sharedPtr; } }

    /// <summary>
    /// Center follows the endpoint pattern: a new Point3D per read, null for zero, and the assigned
    /// point's handle passed straight through.
    /// </summary>
    public Geometry3D.Point3D Center {
      get {
        IntPtr _structPtr = Geometry3D_getCenterCircle3D ( _sharedPtr );
        if ( _structPtr == IntPtr.Zero ) {
          return null;
        }
        return new Geometry3D.Point3D ( _structPtr );
      }
      set {
        if ( value == null )
          Geometry3D_setCenterCircle3D ( _sharedPtr, IntPtr.Zero );
        else
          Geometry3D_setCenterCircle3D ( _sharedPtr, value.SharedPtr );
      }
    }

    /// <summary>
    /// Angles are forwarded unchanged, with no range check or normalisation here, so values such as
    /// -90 or 720 reach the library as given.
    /// </summary>
    public double StartAngle { get { return Geometry3D_getStartAngleCircle3D ( _sharedPtr ); } set { Geometry3D_setStartAngleCircle3D ( _sharedPtr, value ); } }

    public double EndAngle { get { return Geometry3D_getEndAngleCircle3D ( _sharedPtr ); } set { Geometry3D_setEndAngleCircle3D ( _sharedPtr, value ); } }

    /// <summary>
    /// Radius is forwarded unchecked as well, and zero or negative values are not rejected on this
    /// side.
    /// </summary>
    public double Radius { get { return Geometry3D_getRadiusCircle3D ( _sharedPtr ); } set { Geometry3D_setRadiusCircle3D ( _sharedPtr, value ); } }
  }
  /// <summary>
  /// Ordered collection of Point3D vertices held natively; Vertex turns it into a ListWrapper on
  /// read and sends a whole new array on write.
  /// </summary>
  [Serializable]
  public class Loop3D : IEquatable<Loop3D>, IHasSharedPtr, ICloneable
  {
    protected IntPtr _sharedPtr;
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeLoop3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCopyLoop3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCloneLoop3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeEmptySharedPtrLoop3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Geometry3D_isEmptySharedPtrLoop3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_destroyLoop3D(IntPtr ptr);
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_resizeVertexLoop3D ( IntPtr ptr, int newSize );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_addVertexLoop3D ( IntPtr ptr, IntPtr objSharedPtr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_clearVertexLoop3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_insertVertexLoop3D ( IntPtr ptr, int idx, IntPtr objSharedPtr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern bool Geometry3D_removeVertexLoop3D ( IntPtr ptr, IntPtr objSharedPtr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_removeAtVertexLoop3D ( IntPtr ptr, int idx );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_getVertexLoop3D (ref Core.ArrayFromC retVal,  IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setVertexLoop3D ( IntPtr ptr, Core.ArrayFromC Vertex );

    /// <summary>
    /// Equality is decided entirely by ListWrapper.Equals on two freshly built vertex lists, each
    /// carrying its own copied handle.
    /// </summary>
    public bool Equals(Loop3D other)
    {
      if (!Vertex.Equals(other.Vertex)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Null without a handle; otherwise a new owning wrapper around the native clone.
    /// </summary>
    public Loop3D MakeClone()
    {
      if (_sharedPtr == IntPtr.Zero) {
        return null;
      }
      return new Loop3D(Geometry3D_makeCloneLoop3D(_sharedPtr));
    }

    private object MemberwiseClone()
    {
      throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
      return MakeClone ();
    }

    public static IntPtr CreateNonOwnedEmptySharedPtr ()
    {
      return Geometry3D_makeEmptySharedPtrLoop3D ();
    }

    /// <summary>
    /// The reflection hook here is DefaultLoop3D, which runs after the native loop exists.
    /// </summary>
    public Loop3D ()
    {
       _sharedPtr = Geometry3D_makeLoop3D();
       System.Reflection.MethodInfo method = this.GetType ().GetMethod ( "DefaultLoop3D" );
       if (method != null) method.Invoke ( this, null );
     }

    public Loop3D ( IntPtr psharedptr )
    {
      _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Each call yields a new untracked copy, and the Vertex getter relies on this to give its list
    /// its own handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr ()
    {
      if (_sharedPtr != IntPtr.Zero) {
        return Geometry3D_makeCopyLoop3D(_sharedPtr);
      } else {
        return IntPtr.Zero;
      }
    }

    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      return psharedptr == IntPtr.Zero || Geometry3D_isEmptySharedPtrLoop3D(psharedptr);
    }

    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero) {
        Geometry3D_destroyLoop3D(psharedptr);
      }
    }

    /// <summary>
    /// Destroys at most once, as in Line3D.
    /// </summary>
    ~Loop3D()
    {
      lock (this) {
        if (_sharedPtr != IntPtr.Zero) {
          Geometry3D_destroyLoop3D(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    public IntPtr SharedPtr { get { return _sharedPtr; } }

    /// <summary>
    /// The getter fills an ArrayFromC from the library, then passes DataAsListStructPtr a factory
    /// that wraps each element pointer as Point3D, a new copied loop handle, the loop's destroy
    /// function and the five editing functions. The list therefore holds its own handle instead of
    /// borrowing _sharedPtr, and every read creates one more such handle.
    /// </summary>
    public ListWrapper < Geometry3D.Point3D > Vertex
    {
      get {
        Core.ArrayFromC _array = new Core.ArrayFromC ( 0 );
        Geometry3D_getVertexLoop3D ( ref _array, _sharedPtr );
        return ArrayFromCSpecialization.DataAsListStructPtr<Geometry3D.Point3D>
          ( _array, intptr => { return new Geometry3D.Point3D ( intptr ); }, CreateNonOwnedSharedPtr(),
              Geometry3D_destroyLoop3D, Geometry3D_addVertexLoop3D, Geometry3D_clearVertexLoop3D, Geometry3D_insertVertexLoop3D, Geometry3D_removeVertexLoop3D, Geometry3D_removeAtVertexLoop3D );
      }
      // Collects each vertex's SharedPtr into a temporary array and sends it in one set call.
      // Dispose comes only after that call, because the array must stay valid while the library
      // reads it.
      set {
        Core.ArrayFromC _array = new Core.ArrayFromC ( 0 );
        ArrayFromCSpecialization.ReadFromListStructPtr<Geometry3D.Point3D>
          ( ref _array, value, ( structPtr ) => { return structPtr.SharedPtr; } );
        Geometry3D_setVertexLoop3D ( _sharedPtr, _array );
        _array.Dispose ();
      }
    }

    /// <summary>
    /// newSize goes to the library unchecked, so a negative value is not caught here.
    /// </summary>
    public void ResizeVertex ( int newSize ) {
      Geometry3D_resizeVertexLoop3D(_sharedPtr, newSize );
    }
  }
  /// <summary>
  /// Same handle pattern one level up: a Polygon3D owns a native list of Loop3D objects, each of
  /// which owns Point3D vertices, giving a two-level structure reached through Loops and then
  /// Vertex.
  /// </summary>
  [Serializable]
  public class Polygon3D : IEquatable<Polygon3D>, IHasSharedPtr, ICloneable
  {
    protected IntPtr _sharedPtr;
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makePolygon3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeCopyPolygon3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeClonePolygon3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr Geometry3D_makeEmptySharedPtrPolygon3D();
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool Geometry3D_isEmptySharedPtrPolygon3D(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void Geometry3D_destroyPolygon3D(IntPtr ptr);
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_resizeLoopsPolygon3D ( IntPtr ptr, int newSize );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_addLoopsPolygon3D ( IntPtr ptr, IntPtr objSharedPtr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_clearLoopsPolygon3D ( IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_insertLoopsPolygon3D ( IntPtr ptr, int idx, IntPtr objSharedPtr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern bool Geometry3D_removeLoopsPolygon3D ( IntPtr ptr, IntPtr objSharedPtr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_removeAtLoopsPolygon3D ( IntPtr ptr, int idx );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_getLoopsPolygon3D (ref Core.ArrayFromC retVal,  IntPtr ptr );
    [DllImport ( "dkse-x64.dll", CharSet = CharSet.Unicode )]
    private static extern void Geometry3D_setLoopsPolygon3D ( IntPtr ptr, Core.ArrayFromC Loops );

    /// <summary>
    /// Equality is decided entirely by ListWrapper.Equals over two loop lists, each built with its
    /// own copied polygon handle.
    /// </summary>
    public bool Equals(Polygon3D other)
    {
      if (!Loops.Equals(other.Loops)) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Null without a handle; otherwise a new owning wrapper around the native clone.
    /// </summary>
    public Polygon3D MakeClone()
    {
      if (_sharedPtr == IntPtr.Zero) {
        return null;
      }
      return new Polygon3D(Geometry3D_makeClonePolygon3D(_sharedPtr));
    }

    private object MemberwiseClone()
    {
      throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
      return MakeClone ();
    }

    public static IntPtr CreateNonOwnedEmptySharedPtr ()
    {
      return Geometry3D_makeEmptySharedPtrPolygon3D ();
    }

    /// <summary>
    /// The reflection hook here is DefaultPolygon3D, invoked after the native polygon is created.
    /// </summary>
    public Polygon3D ()
    {
       _sharedPtr = Geometry3D_makePolygon3D();
       System.Reflection.MethodInfo method = this.GetType ().GetMethod ( "DefaultPolygon3D" );
       if (method != null) method.Invoke ( this, null );
     }

    /// <summary>
    /// Adopts the handle, so the finalizer will destroy it.
    /// </summary>
    public Polygon3D ( IntPtr psharedptr )
    {
      _sharedPtr = psharedptr;
    }

    public IntPtr CreateNonOwnedSharedPtr ()
    {
      if (_sharedPtr != IntPtr.Zero) {
        return Geometry3D_makeCopyPolygon3D(_sharedPtr);
      } else {
        return IntPtr.Zero;
      }
    }

    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
      return psharedptr == IntPtr.Zero || Geometry3D_isEmptySharedPtrPolygon3D(psharedptr);
    }

    public static void DestroySharedPtr(IntPtr psharedptr)
    {
      if (psharedptr != IntPtr.Zero) {
        Geometry3D_destroyPolygon3D(psharedptr);
      }
    }

    /// <summary>
    /// Destroys at most once, as in Line3D.
    /// </summary>
    ~Polygon3D()
    {
      lock (this) {
        if (_sharedPtr != IntPtr.Zero) {
          Geometry3D_destroyPolygon3D(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }

    public IntPtr SharedPtr { get { return _sharedPtr; } }

    /// <summary>
    /// Works like Loop3D.Vertex but wraps each element as Loop3D and gives the list a copied
    /// polygon handle together with Geometry3D_destroyPolygon3D.
    /// </summary>
    public ListWrapper < Geometry3D.Loop3D > Loops
    {
      get {
        Core.ArrayFromC _array = new Core.ArrayFromC ( 0 );
        Geometry3D_getLoopsPolygon3D ( ref _array, _sharedPtr );
        return ArrayFromCSpecialization.DataAsListStructPtr<Geometry3D.Loop3D>
          ( _array, intptr => { return new Geometry3D.Loop3D ( intptr ); }, CreateNonOwnedSharedPtr(),
              Geometry3D_destroyPolygon3D, Geometry3D_addLoopsPolygon3D, Geometry3D_clearLoopsPolygon3D, Geometry3D_insertLoopsPolygon3D, Geometry3D_removeLoopsPolygon3D, Geometry3D_removeAtLoopsPolygon3D );
      }
      // Collects each loop's SharedPtr into a temporary array, sends it in one call, and disposes
      // the array only afterwards.
      set {
        Core.ArrayFromC _array = new Core.ArrayFromC ( 0 );
        ArrayFromCSpecialization.ReadFromListStructPtr<Geometry3D.Loop3D>
          ( ref _array, value, ( structPtr ) => { return structPtr.SharedPtr; } );
        Geometry3D_setLoopsPolygon3D ( _sharedPtr, _array );
        _array.Dispose ();
      }
    }

    /// <summary>
    /// Forwards the new loop count to the library unchecked.
    /// </summary>
    public void ResizeLoops ( int newSize ) {
      Geometry3D_resizeLoopsPolygon3D(_sharedPtr, newSize );
    }
  }
}
