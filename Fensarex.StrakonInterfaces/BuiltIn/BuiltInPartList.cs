/*
 * Wraps a native part list in dkse-x64.dll behind the handle kept in _sharedPtr, and exposes its
 * Items as a list wrapper. Each member forwards to a native entry point with that handle. The
 * instance owns the handle it was built with, and the finalizer destroys it. Handles returned by
 * CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr are not tracked here, and
 * DestroySharedPtr releases them. The Items getter reads a fresh native array on every call, and
 * the setter replaces the native items in one call.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.BuiltIn {
  [Serializable]
  public class BuiltInPartList : IHasSharedPtr, System.IEquatable<BuiltInPartList>, System.ICloneable {


      /// <summary>
      /// Native entry points: each takes the list handle first or returns a new one, and the name
      /// and parameter order must match the export in dkse-x64.dll.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern IntPtr BuiltIn_makeBuiltInPartList();
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern IntPtr BuiltIn_makeCopyBuiltInPartList(IntPtr ptr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern IntPtr BuiltIn_makeCloneBuiltInPartList(IntPtr ptr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern IntPtr BuiltIn_makeEmptySharedPtrBuiltInPartList();
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      [return: MarshalAs(UnmanagedType.Bool)]
      private static extern bool BuiltIn_isEmptySharedPtrBuiltInPartList(IntPtr ptr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_destroyBuiltInPartList(IntPtr ptr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_resizeItemsBuiltInPartList(IntPtr ptr, int newSize);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_addItemsBuiltInPartList(IntPtr ptr, IntPtr objSharedPtr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_clearItemsBuiltInPartList(IntPtr ptr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_insertItemsBuiltInPartList(IntPtr ptr, int idx, IntPtr objSharedPtr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      [return: MarshalAs(UnmanagedType.Bool)]
      private static extern bool BuiltIn_removeItemsBuiltInPartList(IntPtr ptr, IntPtr objSharedPtr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_removeAtItemsBuiltInPartList(IntPtr ptr, int idx);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_getItemsBuiltInPartList(ref ArrayFromC retVal, IntPtr ptr);
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void BuiltIn_setItemsBuiltInPartList(IntPtr ptr, ArrayFromC Items);

      /// <summary>
      /// Only the Items lists are compared, through their Equals. other must not be null, because
      /// its Items is read directly.
      /// </summary>
      public bool Equals(BuiltInPartList other) {
          if (!(Items.Equals(other.Items))) return false;
          return true;
      }
      /// <summary>
      /// A zero handle yields null rather than a wrapper; otherwise the returned object owns the
      /// new native clone.
      /// </summary>
      public BuiltInPartList MakeClone() {
          if (_sharedPtr == IntPtr.Zero)
              return null;
          else
              return new BuiltInPartList((BuiltIn_makeCloneBuiltInPartList(_sharedPtr)));
      }
      /// <summary>
      /// Hides Object.MemberwiseClone inside the class, because a field copy would share one handle
      /// between two finalizers that would each destroy it.
      /// </summary>
      private object MemberwiseClone() {
          throw new Exception("Can not memberwise clone! Use MakeClone instead.");
      }

      /// <summary>
      /// This is the ICloneable route, and like MakeClone it returns null instead of throwing when
      /// the handle is zero.
      /// </summary>
      public object Clone() {
          return MakeClone();
      }
      public static IntPtr CreateNonOwnedEmptySharedPtr() => BuiltIn_makeEmptySharedPtrBuiltInPartList();

    /// <summary>
    /// After creating the native object, looks up a public instance method named
    /// DefaultBuiltInPartList on the runtime type and runs it if there is one; GetMethod(string)
    /// only finds public methods.
    /// </summary>
    public BuiltInPartList() : this(BuiltIn_makeBuiltInPartList()) {
          System.Reflection.MethodInfo DefaultInitFunc = GetType().GetMethod("DefaultBuiltInPartList");
          if (DefaultInitFunc != null)
              DefaultInitFunc.Invoke(this, null);
      }
      /// <summary>
      /// Adopts psharedptr: the finalizer destroys it, so the caller must not destroy it too or
      /// give it to a second wrapper.
      /// </summary>
      public BuiltInPartList(IntPtr psharedptr) {
        _sharedPtr = psharedptr;
      }
      /// <summary>
      /// Returns a new native copy handle that this instance never frees, so the receiver must
      /// release it with DestroySharedPtr; a zero handle gives zero.
      /// </summary>
      public IntPtr CreateNonOwnedSharedPtr() {
          if (_sharedPtr != IntPtr.Zero)
          {
              return BuiltIn_makeCopyBuiltInPartList(_sharedPtr);
          }
          else 
              return IntPtr.Zero;
      }

      /// <summary>
      /// A zero pointer counts as empty without any call into native code.
      /// </summary>
      public static bool IsEmptySharedPtr(IntPtr psharedptr) {
          if (psharedptr == IntPtr.Zero) return true;
          return BuiltIn_isEmptySharedPtrBuiltInPartList(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr) {
          if (psharedptr != IntPtr.Zero)
            BuiltIn_destroyBuiltInPartList(psharedptr);
      }
      /// <summary>
      /// The field is cleared after destroying so the same handle is released at most once.
      /// </summary>
      ~BuiltInPartList() {
        lock (this) {
          if (_sharedPtr != IntPtr.Zero) {
            BuiltIn_destroyBuiltInPartList(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
          }
        }
      }
      //IHasSharedPtr
      protected IntPtr _sharedPtr;
      public IntPtr SharedPtr { get { return _sharedPtr; } }


        /// <summary>
        /// Each get builds a new wrapper from a freshly read native array. The wrapper gets its own
        /// copied handle rather than _sharedPtr, together with the native destroy, add, clear,
        /// insert, remove and removeAt functions.
        /// </summary>
        public ListWrapper<Data>  Items {
          get {
              ArrayFromC IntPtrTarget = new ArrayFromC(0);
              BuiltIn_getItemsBuiltInPartList(ref IntPtrTarget, _sharedPtr);
              return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsListStructPtr<Data>(IntPtrTarget, intptr => new Data(intptr), CreateNonOwnedSharedPtr(), BuiltIn_destroyBuiltInPartList, BuiltIn_addItemsBuiltInPartList, BuiltIn_clearItemsBuiltInPartList, BuiltIn_insertItemsBuiltInPartList, BuiltIn_removeItemsBuiltInPartList, BuiltIn_removeAtItemsBuiltInPartList);
          }
          // Gathers each element's SharedPtr into a temporary ArrayFromC, passes it to native code
          // in one call, then disposes the temporary array.
          set {
              ArrayFromC IntPtrTarget = new ArrayFromC(0);
              Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFromListStructPtr<Data>(ref IntPtrTarget, value, structPtr => structPtr.SharedPtr);
              BuiltIn_setItemsBuiltInPartList(_sharedPtr, IntPtrTarget);
              IntPtrTarget.Dispose();
          }
      }
      /// <summary>
      /// newSize is passed straight to native code and is not checked here.
      /// </summary>
      public void ResizeItems(int newSize) {
          BuiltIn_resizeItemsBuiltInPartList(_sharedPtr, newSize);
      }


    };
  }
