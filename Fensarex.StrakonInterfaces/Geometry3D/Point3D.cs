#pragma warning disable 0108

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Geometry3D
{
   [Serializable]
   public partial class Point3D : IEquatable<Point3D>, IHasSharedPtr, ICloneable
   {
      /// <summary>
      /// Handle to the native shared pointer this point wrapper owns; the finalizer destroys it and
      /// then sets it to zero.
      /// </summary>
      protected IntPtr _sharedPtr;
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry3D_makePoint3D();
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry3D_makeCopyPoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry3D_makeClonePoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry3D_makeEmptySharedPtrPoint3D();
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern bool Geometry3D_isEmptySharedPtrPoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry3D_destroyPoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern double Geometry3D_getXPoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry3D_setXPoint3D(IntPtr ptr, double X);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern double Geometry3D_getYPoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry3D_setYPoint3D(IntPtr ptr, double Y);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern double Geometry3D_getZPoint3D(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry3D_setZPoint3D(IntPtr ptr, double Z);
      
      /// <summary>
      /// Coordinates are compared with double.Equals, which is exact and has no tolerance, so
      /// values such as 0.1+0.2 and 0.3 differ. Two NaN values count as equal. A null argument
      /// throws.
      /// </summary>
      public bool Equals(Point3D other)
      {
         if(!X.Equals(other.X))
            return false;
         if(!Y.Equals(other.Y))
            return false;
         if(!Z.Equals(other.Z))
            return false;
         return true;
      }
      /// <summary>
      /// Makes a deep copy clone of this object. Beware that Point3D is a reference, not by-value type.
      /// If you directly assigned another variable to this variable, the contents will be changed by either.
      /// Use this method to have two separate copies of the data.
      /// </summary>
      /// <returns>The new clone as reference type.</returns>
      public Point3D MakeClone()
      {
        // A wrapper whose pointer is already zero returns null instead of cloning nothing.
        if(_sharedPtr == IntPtr.Zero)
          return null;
        return new Point3D(Geometry3D_makeClonePoint3D(_sharedPtr));
      }
      /// <summary>
      /// This hides object.MemberwiseClone so that a copy cannot share _sharedPtr, which would
      /// cause a double destroy in the finalizers.
      /// </summary>
      private object MemberwiseClone(){
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
      }
      /// <summary>
      /// Clone method, necessary implementation for ICloneable interface.
      /// Use this method to avoid performance impact by reflection.
      /// </summary>
      /// <returns>The new clone as reference type.</returns>
      public object Clone(){
        return MakeClone();
      }
      /// <summary>
      /// Creates an empty(null) native shared pointer to be later assigned
      /// a return value from native code. You should call DestroySharedPtr on it to manage
      /// native memeory manually, although the destructor of Point3D will also do it for you automatically.
      /// The returned pointer is non-owned, it will not be destroyed if managed handle is destroyed 
      /// as can happen when GC collects the managed handle.
      /// </summary>
      /// <returns>shared pointer pointer</returns>
      public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return Geometry3D_makeEmptySharedPtrPoint3D();
      }
      /// <summary>
      /// Initializes a new instance of the <see cref="Point3D"/> class.
      /// </summary>
      public Point3D()
      {
        // The native point is created before the optional default hook runs, because the hook sets
        // X, Y and Z through the pointer.
        _sharedPtr = Geometry3D_makePoint3D();
        // The hook is found by name through reflection, so renaming DefaultPoint3D silently stops
        // the defaults from being applied.
        MethodInfo setDefaultProps = GetType().GetMethod("DefaultPoint3D");
        if(setDefaultProps != null)
        {
          setDefaultProps.Invoke(this, null);
        }
      }
      /// <summary>
      /// Initializes a new instance of the <see cref="Point3D"/> class.
      /// INTERNAL USE ONLY
      /// </summary>
      public Point3D(IntPtr psharedptr)
      {   
        // This wrapper takes ownership of the given pointer and destroys it when it is finalized.
        _sharedPtr = psharedptr;
      }
      /// <summary>
      /// Creates a new non-owned shared pointer from this object.
      /// The returned pointer shall be passed to managed code to copy from as necessary.
      /// The object will not be destroyed if managed handle is destroyed 
      /// as can happen when GC collects the managed handle.
      /// </summary>
      /// <returns>shared pointer pointer</returns>
      public IntPtr CreateNonOwnedSharedPtr() {
        // The copy that is returned is not owned by any wrapper, so the caller must free it with
        // DestroySharedPtr.
        if (_sharedPtr != IntPtr.Zero)
          return Geometry3D_makeCopyPoint3D(_sharedPtr);
        return IntPtr.Zero;
      }
      public static bool IsEmptySharedPtr(IntPtr psharedptr) {
        if(psharedptr == IntPtr.Zero)
          return true;
        return Geometry3D_isEmptySharedPtrPoint3D(psharedptr);
      }
      public static void DestroySharedPtr(IntPtr psharedptr) {
        if(psharedptr != IntPtr.Zero)
          Geometry3D_destroyPoint3D(psharedptr);
      }
      /// <summary>
      /// NEVER call this finalizer manually. C# GC calls this method automatically during finalization. Improper use can result in malfunction.
      /// </summary>
      ~Point3D()
      {
        // The lock and the zeroing after destroy together make sure the native point is released
        // at most once.
        lock (this)
        {
          if (_sharedPtr != IntPtr.Zero)
          {
              Geometry3D_destroyPoint3D(_sharedPtr);
              _sharedPtr = IntPtr.Zero;
          }
        }
      }
      
      
      public IntPtr SharedPtr { get { return _sharedPtr; } }
      
      public double X
      {
         get {
           // Every read of a coordinate is a native call, so a caller that reads it often should
           // cache the value in a local.
            return Geometry3D_getXPoint3D(_sharedPtr);}
         set {
            Geometry3D_setXPoint3D(_sharedPtr, value);
         }
      }
      
      public double Y
      {
         get {
            return Geometry3D_getYPoint3D(_sharedPtr);}
         set {
            Geometry3D_setYPoint3D(_sharedPtr, value);
         }
      }
      
      public double Z
      {
         get {
            return Geometry3D_getZPoint3D(_sharedPtr);}
         set {
            Geometry3D_setZPoint3D(_sharedPtr, value);
         }
      }
   }
}
