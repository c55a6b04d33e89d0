#pragma warning disable 0108

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Geometry2D
{
   [Serializable]
   public partial class Point2DGroup : IEquatable<Point2DGroup>, IHasSharedPtr, ICloneable
   {
      /// <summary>
      /// Handle to the native shared pointer this wrapper owns; the finalizer destroys it and then
      /// sets it to zero, so zero means no native object is held.
      /// </summary>
      protected IntPtr _sharedPtr;
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makePoint2DGroup();
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makeCopyPoint2DGroup(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makeClonePoint2DGroup(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makeEmptySharedPtrPoint2DGroup();
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern bool Geometry2D_isEmptySharedPtrPoint2DGroup(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_destroyPoint2DGroup(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern int Geometry2D_getGroupTypePoint2DGroup(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_setGroupTypePoint2DGroup(IntPtr ptr, int GroupType);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_getLayerPoint2DGroup(ref ArrayFromC retVal, IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_setLayerPoint2DGroup(IntPtr ptr, ArrayFromC Layer);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_resizeVerticesPoint2DGroup(IntPtr ptr, int newSize);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_addVerticesPoint2DGroup(IntPtr ptr, IntPtr objSharedPtr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_clearVerticesPoint2DGroup(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_insertVerticesPoint2DGroup(IntPtr ptr, int idx, IntPtr objSharedPtr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern bool Geometry2D_removeVerticesPoint2DGroup(IntPtr ptr, IntPtr objSharedPtr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_removeAtVerticesPoint2DGroup(IntPtr ptr, int idx);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_getVerticesPoint2DGroup(ref ArrayFromC retVal, IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_setVerticesPoint2DGroup(IntPtr ptr, ArrayFromC Vertices);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_getTextPoint2DGroup(ref ArrayFromC retVal, IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_setTextPoint2DGroup(IntPtr ptr, ArrayFromC Text);
      
      /// <summary>
      /// Compares by value, one property at a time, and stops at the first mismatch. Each property
      /// read crosses into native code, and a null argument throws when its first property is read.
      /// </summary>
      public bool Equals(Point2DGroup other)
      {
         if(!GroupType.Equals(other.GroupType))
            return false;
         if(!Layer.Equals(other.Layer))
            return false;
         // Vertices compares wrapper lists from two separate getter calls, so the result depends
         // on how ListWrapper implements Equals.
         if(!Vertices.Equals(other.Vertices))
            return false;
         if(!Text.Equals(other.Text))
            return false;
         return true;
      }
      /// <summary>
      /// Makes a deep copy clone of this object. Beware that Point2DGroup is a reference, not by-value type.
      /// If you directly assigned another variable to this variable, the contents will be changed by either.
      /// Use this method to have two separate copies of the data.
      /// </summary>
      /// <returns>The new clone as reference type.</returns>
      public Point2DGroup MakeClone()
      {
        // A wrapper whose pointer is already zero has nothing to clone, so the method returns null
        // instead of passing zero to native code.
        if(_sharedPtr == IntPtr.Zero)
          return null;
        // The clone gets its own native object, and the new wrapper owns that pointer and destroys
        // it when it is finalized.
        return new Point2DGroup(Geometry2D_makeClonePoint2DGroup(_sharedPtr));
      }
      /// <summary>
      /// This hides object.MemberwiseClone so that a copy never shares _sharedPtr with its source.
      /// If it did, both finalizers would destroy the same native pointer.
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
      /// native memeory manually, although the destructor of Point2DGroup will also do it for you automatically.
      /// The returned pointer is non-owned, it will not be destroyed if managed handle is destroyed 
      /// as can happen when GC collects the managed handle.
      /// </summary>
      /// <returns>shared pointer pointer</returns>
      public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return Geometry2D_makeEmptySharedPtrPoint2DGroup();
      }
      /// <summary>
      /// Initializes a new instance of the <see cref="Point2DGroup"/> class.
      /// </summary>
      public Point2DGroup()
      {
        // The native object must exist before the optional default hook runs, because that hook
        // sets properties through _sharedPtr.
        _sharedPtr = Geometry2D_makePoint2DGroup();
        // The hook is looked up by name at runtime, so renaming DefaultPoint2DGroup silently stops
        // the defaults from being applied. GetMethod with no binding flags finds only public
        // methods.
        MethodInfo setDefaultProps = GetType().GetMethod("DefaultPoint2DGroup");
        if(setDefaultProps != null)
        {
          setDefaultProps.Invoke(this, null);
        }
      }
      /// <summary>
      /// Initializes a new instance of the <see cref="Point2DGroup"/> class.
      /// INTERNAL USE ONLY
      /// </summary>
      public Point2DGroup(IntPtr psharedptr)
      {   
        // The wrapper takes ownership of the pointer it is given, and its finalizer will destroy
        // it. Passing a pointer that another wrapper still owns leads to a double destroy.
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
        // This hands out a separate native copy of the shared pointer. The caller must release it,
        // because no wrapper owns it.
        if (_sharedPtr != IntPtr.Zero)
          return Geometry2D_makeCopyPoint2DGroup(_sharedPtr);
        return IntPtr.Zero;
      }
      public static bool IsEmptySharedPtr(IntPtr psharedptr) {
        // Zero is treated as empty without calling native code, so a null handle is never passed
        // across the boundary.
        if(psharedptr == IntPtr.Zero)
          return true;
        return Geometry2D_isEmptySharedPtrPoint2DGroup(psharedptr);
      }
      public static void DestroySharedPtr(IntPtr psharedptr) {
        // Passing zero is a no-op, so it is fine to call this on a pointer that was never set.
        if(psharedptr != IntPtr.Zero)
          Geometry2D_destroyPoint2DGroup(psharedptr);
      }
      /// <summary>
      /// NEVER call this finalizer manually. C# GC calls this method automatically during finalization. Improper use can result in malfunction.
      /// </summary>
      ~Point2DGroup()
      {
        // The lock and the zeroing after destroy together make sure the native object is released
        // at most once.
        lock (this)
        {
          if (_sharedPtr != IntPtr.Zero)
          {
              Geometry2D_destroyPoint2DGroup(_sharedPtr);
              _sharedPtr = IntPtr.Zero;
          }
        }
      }
      
      
      public IntPtr SharedPtr { get { return _sharedPtr; } }
      
      public int GroupType
      {
         get {
            return Geometry2D_getGroupTypePoint2DGroup(_sharedPtr);}
         set {
            Geometry2D_setGroupTypePoint2DGroup(_sharedPtr, value);
         }
      }
      
      public string Layer
      {
         get {
           ArrayFromC retVal = new ArrayFromC(0);
           Geometry2D_getLayerPoint2DGroup(ref retVal, _sharedPtr);
           // The lambda refers back to Layer and is passed to DataAsString; it is only a reference
           // and does not run the getter again here.
           return retVal.DataAsString(()=> Layer);}
         set {
           ArrayFromC tmpArray = new ArrayFromC(0);
           tmpArray.ReadFrom(value);
            Geometry2D_setLayerPoint2DGroup(_sharedPtr, tmpArray);
            // The temporary array is disposed only after the native setter has read it, so the
            // native side must have copied the data before this line.
            tmpArray.Dispose();
         }
      }
      
      public ListWrapper<Point2D> Vertices
      {
         get {
           ArrayFromC retVal = new ArrayFromC(0);
           Geometry2D_getVerticesPoint2DGroup(ref retVal, _sharedPtr);
           // The list is bound to a fresh copy of this group's shared pointer together with the
           // native add, clear, insert and remove functions, so edits made through the list reach
           // the native vertices. The list releases that copy with the destroy function.
           return retVal.DataAsListStructPtr<Point2D>((IntPtr intptr) => { return new Point2D(intptr);}, (CreateNonOwnedSharedPtr()), Geometry2D_destroyPoint2DGroup, Geometry2D_addVerticesPoint2DGroup, Geometry2D_clearVerticesPoint2DGroup, Geometry2D_insertVerticesPoint2DGroup, Geometry2D_removeVerticesPoint2DGroup, Geometry2D_removeAtVerticesPoint2DGroup);}
         set {
           ArrayFromC tmpArray = new ArrayFromC(0);
           // Each vertex contributes only its shared pointer, so the native setter works from
           // handles the managed wrappers still own.
           tmpArray.ReadFromListStructPtr<Point2D>(value, (Point2D structPtr) => { return structPtr.SharedPtr;});
            Geometry2D_setVerticesPoint2DGroup(_sharedPtr, tmpArray);
            tmpArray.Dispose();
         }
      }
      public void ResizeVertices(int newSize){
        Geometry2D_resizeVerticesPoint2DGroup(_sharedPtr, newSize);
      }
      
      public string Text
      {
         get {
           ArrayFromC retVal = new ArrayFromC(0);
           Geometry2D_getTextPoint2DGroup(ref retVal, _sharedPtr);
           return retVal.DataAsString(()=> Text);}
         set {
           ArrayFromC tmpArray = new ArrayFromC(0);
           tmpArray.ReadFrom(value);
            Geometry2D_setTextPoint2DGroup(_sharedPtr, tmpArray);
            tmpArray.Dispose();
         }
      }
   }
}
