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
   public partial class Point2DGroupList : IEquatable<Point2DGroupList>, IHasSharedPtr, ICloneable
   {
      /// <summary>
      /// Handle to the native shared pointer this list wrapper owns; the finalizer destroys it and
      /// then sets it to zero, so zero means no native object is held.
      /// </summary>
      protected IntPtr _sharedPtr;
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makePoint2DGroupList();
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makeCopyPoint2DGroupList(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makeClonePoint2DGroupList(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern IntPtr Geometry2D_makeEmptySharedPtrPoint2DGroupList();
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern bool Geometry2D_isEmptySharedPtrPoint2DGroupList(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_destroyPoint2DGroupList(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_resizeGroupsPoint2DGroupList(IntPtr ptr, int newSize);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_addGroupsPoint2DGroupList(IntPtr ptr, IntPtr objSharedPtr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_clearGroupsPoint2DGroupList(IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_insertGroupsPoint2DGroupList(IntPtr ptr, int idx, IntPtr objSharedPtr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern bool Geometry2D_removeGroupsPoint2DGroupList(IntPtr ptr, IntPtr objSharedPtr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_removeAtGroupsPoint2DGroupList(IntPtr ptr, int idx);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_getGroupsPoint2DGroupList(ref ArrayFromC retVal, IntPtr ptr);
      
      [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
      private static extern void Geometry2D_setGroupsPoint2DGroupList(IntPtr ptr, ArrayFromC Groups);
      
      /// <summary>
      /// Equality depends only on Groups, and each call reads both lists across the native
      /// boundary. A null argument throws.
      /// </summary>
      public bool Equals(Point2DGroupList other)
      {
         if(!Groups.Equals(other.Groups))
            return false;
         return true;
      }
      /// <summary>
      /// Makes a deep copy clone of this object. Beware that Point2DGroupList is a reference, not by-value type.
      /// If you directly assigned another variable to this variable, the contents will be changed by either.
      /// Use this method to have two separate copies of the data.
      /// </summary>
      /// <returns>The new clone as reference type.</returns>
      public Point2DGroupList MakeClone()
      {
        // A wrapper whose pointer is already zero returns null instead of asking native code to
        // clone nothing.
        if(_sharedPtr == IntPtr.Zero)
          return null;
        return new Point2DGroupList(Geometry2D_makeClonePoint2DGroupList(_sharedPtr));
      }
      /// <summary>
      /// This hides object.MemberwiseClone so that two wrappers never share one owned pointer and
      /// destroy it twice in their finalizers.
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
      /// native memeory manually, although the destructor of Point2DGroupList will also do it for you automatically.
      /// The returned pointer is non-owned, it will not be destroyed if managed handle is destroyed 
      /// as can happen when GC collects the managed handle.
      /// </summary>
      /// <returns>shared pointer pointer</returns>
      public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return Geometry2D_makeEmptySharedPtrPoint2DGroupList();
      }
      /// <summary>
      /// Initializes a new instance of the <see cref="Point2DGroupList"/> class.
      /// </summary>
      public Point2DGroupList()
      {
        // The native list is created first, so the optional default hook can set properties on it.
        _sharedPtr = Geometry2D_makePoint2DGroupList();
        // The hook is found by name through reflection, so renaming DefaultPoint2DGroupList
        // silently stops the defaults from being applied.
        MethodInfo setDefaultProps = GetType().GetMethod("DefaultPoint2DGroupList");
        if(setDefaultProps != null)
        {
          setDefaultProps.Invoke(this, null);
        }
      }
      /// <summary>
      /// Initializes a new instance of the <see cref="Point2DGroupList"/> class.
      /// INTERNAL USE ONLY
      /// </summary>
      public Point2DGroupList(IntPtr psharedptr)
      {   
        // The given pointer becomes owned by this wrapper and will be destroyed by its finalizer.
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
        // This returns a separate native copy of the shared pointer, which the caller must release
        // with DestroySharedPtr.
        if (_sharedPtr != IntPtr.Zero)
          return Geometry2D_makeCopyPoint2DGroupList(_sharedPtr);
        return IntPtr.Zero;
      }
      public static bool IsEmptySharedPtr(IntPtr psharedptr) {
        if(psharedptr == IntPtr.Zero)
          return true;
        return Geometry2D_isEmptySharedPtrPoint2DGroupList(psharedptr);
      }
      public static void DestroySharedPtr(IntPtr psharedptr) {
        if(psharedptr != IntPtr.Zero)
          Geometry2D_destroyPoint2DGroupList(psharedptr);
      }
      /// <summary>
      /// NEVER call this finalizer manually. C# GC calls this method automatically during finalization. Improper use can result in malfunction.
      /// </summary>
      ~Point2DGroupList()
      {
        // The lock and the zeroing after destroy together make sure the native list is released at
        // most once.
        lock (this)
        {
          if (_sharedPtr != IntPtr.Zero)
          {
              Geometry2D_destroyPoint2DGroupList(_sharedPtr);
              _sharedPtr = IntPtr.Zero;
          }
        }
      }
      
      
      public IntPtr SharedPtr { get { return _sharedPtr; } }
      
      public ListWrapper<Point2DGroup> Groups
      {
         get {
           ArrayFromC retVal = new ArrayFromC(0);
           Geometry2D_getGroupsPoint2DGroupList(ref retVal, _sharedPtr);
           // Each element is wrapped as a Point2DGroup, and that wrapper owns the pointer it
           // receives. The list is bound to a fresh copy of this list's pointer, so edits reach
           // the native groups.
           return retVal.DataAsListStructPtr<Point2DGroup>((IntPtr intptr) => { return new Point2DGroup(intptr);}, (CreateNonOwnedSharedPtr()), Geometry2D_destroyPoint2DGroupList, Geometry2D_addGroupsPoint2DGroupList, Geometry2D_clearGroupsPoint2DGroupList, Geometry2D_insertGroupsPoint2DGroupList, Geometry2D_removeGroupsPoint2DGroupList, Geometry2D_removeAtGroupsPoint2DGroupList);}
         set {
           ArrayFromC tmpArray = new ArrayFromC(0);
           // Only each group's shared pointer is passed, and the temporary array is disposed after
           // the native setter has run.
           tmpArray.ReadFromListStructPtr<Point2DGroup>(value, (Point2DGroup structPtr) => { return structPtr.SharedPtr;});
            Geometry2D_setGroupsPoint2DGroupList(_sharedPtr, tmpArray);
            tmpArray.Dispose();
         }
      }
      public void ResizeGroups(int newSize){
        Geometry2D_resizeGroupsPoint2DGroupList(_sharedPtr, newSize);
      }
   }
}
