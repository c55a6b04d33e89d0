/*
 * Wraps native objects from dkse-x64.dll in three managed classes: Base, Derived and BaseList,
 * which is a list of Base. Each wrapper holds one opaque handle in _sharedPtr. Each value property
 * forwards straight to a native accessor with that handle, so no field value is cached on the
 * managed side. The parameterless constructors create handles, the IntPtr constructors adopt them,
 * and the finalizers release owned handles. CreateNonOwnedSharedPtr and MakeClone obtain further
 * handles from the native copy and clone calls. Strings and lists cross the boundary in ArrayFromC
 * buffers.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq.Expressions;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.TestStructs
{
/// <summary>
/// Base has no _sharedPtr of its own and uses the one inherited from Core.Object. It owns that
/// handle, and its finalizer destroys it.
/// </summary>
[Serializable]
public class Base : Fensarex.StrakonInterfaces.Core.Object, IEquatable<Base>, IHasSharedPtr, ICloneable
{
  /// <summary>
  /// Native entry points for Base. Each one takes or returns the opaque handle as an IntPtr. No
  /// parameter is a string, so the Unicode CharSet setting changes nothing here.
  /// </summary>
  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeBase", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeBase();

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeCopyBase", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeCopyBase(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeCloneBase", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeCloneBase(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeEmptySharedPtrBase", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeEmptySharedPtrBase();

  /// <summary>
  /// The bool return uses default marshaling, which reads a 4-byte Win32 BOOL.
  /// </summary>
  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_isEmptySharedPtrBase", CharSet = CharSet.Unicode)]
  private static extern bool TestStructs_isEmptySharedPtrBase(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_destroyBase", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_destroyBase(IntPtr ptr);

  /// <summary>
  /// The getter passes an ArrayFromC by ref for the native side to fill. The setter passes by value
  /// a buffer that the caller has already filled.
  /// </summary>
  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_getStrValBase", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_getStrValBase(ref ArrayFromC retVal, IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_setStrValBase", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_setStrValBase(IntPtr ptr, ArrayFromC StrVal);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_getFloatValBase", CharSet = CharSet.Unicode)]
  private static extern double TestStructs_getFloatValBase(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_setFloatValBase", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_setFloatValBase(IntPtr ptr, double FloatVal);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_getIntValBase", CharSet = CharSet.Unicode)]
  private static extern int TestStructs_getIntValBase(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_setIntValBase", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_setIntValBase(IntPtr ptr, int IntVal);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_getBoolValBase", CharSet = CharSet.Unicode)]
  private static extern bool TestStructs_getBoolValBase(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_setBoolValBase", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_setBoolValBase(IntPtr ptr, bool BoolVal);

  /// <summary>
  /// Compares the four fields in order, each read through a native call, and returns at the first
  /// mismatch. Two wrappers over different native objects with equal values therefore compare
  /// equal.
  /// </summary>
  public bool Equals(Base other)
  {
    if (!this.StrVal.Equals(other.StrVal)) return false;
    if (!this.FloatVal.Equals(other.FloatVal)) return false;
    if (!this.IntVal.Equals(other.IntVal)) return false;
    if (!this.BoolVal.Equals(other.BoolVal)) return false;
    return true;
  }

  /// <summary>
  /// A wrapper with no handle yields null. Otherwise the native clone call returns a new handle,
  /// which the new Base adopts and will destroy in its finalizer.
  /// </summary>
  public Base MakeClone()
  {
    if (this._sharedPtr == IntPtr.Zero) return null;
    return new Base(TestStructs_makeCloneBase(this._sharedPtr));
  }

  /// <summary>
  /// Inside this class the name MemberwiseClone binds to this method, not the inherited shallow
  /// copy. A shallow copy would put the same _sharedPtr in two wrappers, and both finalizers would
  /// then destroy it.
  /// </summary>
  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }

  /// <summary>
  /// This is the ICloneable entry. Like MakeClone, it returns null when there is no handle.
  /// </summary>
  public object Clone()
  {
    return MakeClone();
  }
  
  /// <summary>
  /// Returns a fresh handle from the native empty-shared-pointer call. Nothing here stores it, so
  /// no finalizer releases it.
  /// </summary>
  public static IntPtr CreateNonOwnedEmptySharedPtr()
  {
    return TestStructs_makeEmptySharedPtrBase();
  }

  /// <summary>
  /// Allocates the native object first. It then looks up public methods named DefaultObject and
  /// DefaultBase on the runtime type and runs each one that exists. Any such method, including one
  /// declared by a subclass, therefore writes its initial values into a live native object.
  /// </summary>
  public Base()
  {
    _sharedPtr = TestStructs_makeBase();
    MethodInfo dmi = GetType ().GetMethod ("DefaultObject");
    if (dmi != null) dmi.Invoke (this, null);
    MethodInfo dmi2 = GetType ().GetMethod ("DefaultBase");
    if (dmi2 != null) dmi2.Invoke (this, null);
  }

  /// <summary>
  /// Adopts the given handle without copying it. The finalizer will destroy it later, so the caller
  /// must not destroy the same handle as well.
  /// </summary>
  public Base(IntPtr psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  /// <summary>
  /// The handle returned by the native copy call is separate from _sharedPtr, so this wrapper's
  /// finalizer never releases it. The method returns zero when the wrapper has no handle.
  /// </summary>
  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != IntPtr.Zero)
      return TestStructs_makeCopyBase(_sharedPtr);
    else
      return IntPtr.Zero;
  }
  /// <summary>
  /// Zero counts as empty without a native call. Any other handle is judged by the native side.
  /// </summary>
  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr == IntPtr.Zero) return true;
    return TestStructs_isEmptySharedPtrBase(psharedptr);
  }
  /// <summary>
  /// Ignores zero and passes any other handle to the native destroy call, so each non-zero handle
  /// should come here at most once.
  /// </summary>
  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr != IntPtr.Zero) TestStructs_destroyBase(psharedptr);
  }

  ~Base()
  {
    lock(this)
    {
      if (_sharedPtr != IntPtr.Zero)
      {
        TestStructs_destroyBase(_sharedPtr);
        // Clearing the field marks the handle as released. A later check of this field then sees
        // zero and skips a second destroy, which ~Derived depends on.
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

  public System.String StrVal 
  {
    get
    {
      // Starts from an empty buffer that the native getter fills, then DataAsString turns the
      // buffer into the returned string.
      ArrayFromC fcReturnValue = new ArrayFromC(0);
      TestStructs_getStrValBase(ref fcReturnValue, _sharedPtr);
      return ArrayFromCSpecialization.DataAsString(fcReturnValue, () => StrVal);
    }
    set 
    {
      ArrayFromC fcData = new ArrayFromC(0);
      // ReadFrom copies the string into the buffer. The buffer is disposed only after the native
      // setter returns, because that call reads from it.
      ArrayFromCSpecialization.ReadFrom(ref fcData, value);
      TestStructs_setStrValBase(_sharedPtr, fcData);
      fcData.Dispose();
    }
  }

  public System.Double FloatVal 
  {
    get { return TestStructs_getFloatValBase(_sharedPtr); }
    set { TestStructs_setFloatValBase(_sharedPtr, value); }
  }

  public System.Int32 IntVal 
  {
    get { return TestStructs_getIntValBase(_sharedPtr); }
    set { TestStructs_setIntValBase(_sharedPtr, value); }
  }

  public System.Boolean BoolVal 
  {
    get { return TestStructs_getBoolValBase(_sharedPtr); }
    set { TestStructs_setBoolValBase(_sharedPtr, value); }
  }

}

/// <summary>
/// Re-listing the interfaces makes ICloneable calls on a Derived bind to the Clone declared here,
/// not to Base's.
/// </summary>
[Serializable]
public class Derived : Base, IEquatable<Derived>, IHasSharedPtr, ICloneable
{
  /// <summary>
  /// Native entry points for Derived. The inherited Base properties call the Base accessors with
  /// this Derived handle.
  /// </summary>
  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeDerived", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeDerived();

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeCopyDerived", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeCopyDerived(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeCloneDerived", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeCloneDerived(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeEmptySharedPtrDerived", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeEmptySharedPtrDerived();

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_isEmptySharedPtrDerived", CharSet = CharSet.Unicode)]
  private static extern bool TestStructs_isEmptySharedPtrDerived(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_destroyDerived", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_destroyDerived(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_getDerivedValDerived", CharSet = CharSet.Unicode)]
  private static extern int TestStructs_getDerivedValDerived(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_setDerivedValDerived", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_setDerivedValDerived(IntPtr ptr, int DerivedVal);

  /// <summary>
  /// Runs the same field-by-field check as Base.Equals, plus DerivedVal. Which overload runs is
  /// chosen at compile time from the argument's static type.
  /// </summary>
  public bool Equals(Derived other)
  {
    if (!this.StrVal.Equals(other.StrVal)) return false;
    if (!this.FloatVal.Equals(other.FloatVal)) return false;
    if (!this.IntVal.Equals(other.IntVal)) return false;
    if (!this.BoolVal.Equals(other.BoolVal)) return false;
    if (!this.DerivedVal.Equals(other.DerivedVal)) return false;
    return true;
  }

  /// <summary>
  /// Hides Base.MakeClone rather than overriding it. Through a Base-typed reference the Base
  /// version runs, and it calls the Base clone entry on this handle.
  /// </summary>
  public new Derived MakeClone()
  {
    if (this._sharedPtr == IntPtr.Zero) return null;
    return new Derived(TestStructs_makeCloneDerived(this._sharedPtr));
  }

  private object MemberwiseClone()
  {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }

  /// <summary>
  /// Because the interface is re-listed, a Derived cloned through ICloneable gets the Derived
  /// clone.
  /// </summary>
  public object Clone()
  {
    return MakeClone();
  }
  
  public static IntPtr CreateNonOwnedEmptySharedPtr()
  {
    return TestStructs_makeEmptySharedPtrDerived();
  }

  /// <summary>
  /// Chains to the adopting Base constructor with zero, so Base allocates nothing. It then creates
  /// the native Derived object itself and runs Base's default hooks in the same order before
  /// DefaultDerived.
  /// </summary>
  public Derived() : base(IntPtr.Zero)
  {
    _sharedPtr = TestStructs_makeDerived();
    MethodInfo dmi = GetType ().GetMethod ("DefaultObject");
    if (dmi != null) dmi.Invoke (this, null);
    MethodInfo dmi2 = GetType ().GetMethod ("DefaultBase");
    if (dmi2 != null) dmi2.Invoke (this, null);
    MethodInfo dmi3 = GetType ().GetMethod ("DefaultDerived");
    if (dmi3 != null) dmi3.Invoke (this, null);
  }

  /// <summary>
  /// The base constructor and this line store the same handle, so ownership passes to this wrapper
  /// as it does in Base.
  /// </summary>
  public Derived(IntPtr psharedptr) : base(psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != IntPtr.Zero)
      return TestStructs_makeCopyDerived(_sharedPtr);
    else
      return IntPtr.Zero;
  }
  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr == IntPtr.Zero) return true;
    return TestStructs_isEmptySharedPtrDerived(psharedptr);
  }
  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr != IntPtr.Zero) TestStructs_destroyDerived(psharedptr);
  }

  ~Derived()
  {
    lock(this)
    {
      if (_sharedPtr != IntPtr.Zero)
      {
        TestStructs_destroyDerived(_sharedPtr);
        // ~Derived runs before ~Base. It destroys the handle through the Derived entry and zeroes
        // the field, so ~Base then sees zero and does not destroy the handle a second time.
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

  public System.Int32 DerivedVal 
  {
    get { return TestStructs_getDerivedValDerived(_sharedPtr); }
    set { TestStructs_setDerivedValDerived(_sharedPtr, value); }
  }

}

/// <summary>
/// Unlike Base, this class declares its own _sharedPtr field and SharedPtr property.
/// </summary>
[Serializable]
public class BaseList : IEquatable<BaseList>, IHasSharedPtr, ICloneable
{
  protected IntPtr _sharedPtr;
  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeBaseList", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeBaseList();

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeCopyBaseList", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeCopyBaseList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeCloneBaseList", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeCloneBaseList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_makeEmptySharedPtrBaseList", CharSet = CharSet.Unicode)]
  private static extern IntPtr TestStructs_makeEmptySharedPtrBaseList();

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_isEmptySharedPtrBaseList", CharSet = CharSet.Unicode)]
  private static extern bool TestStructs_isEmptySharedPtrBaseList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_destroyBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_destroyBaseList(IntPtr ptr);

  /// <summary>
  /// Besides the whole-list get and set, the native side exposes per-item edits. Items hands the
  /// add, clear, insert, remove and remove-at entries to the wrapper it returns.
  /// </summary>
  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_resizeItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_resizeItemsBaseList(IntPtr ptr, System.Int32 newSize);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_addItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_addItemsBaseList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_clearItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_clearItemsBaseList(IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_insertItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_insertItemsBaseList(IntPtr ptr, int idx, IntPtr objSharedPtr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_removeItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern bool TestStructs_removeItemsBaseList(IntPtr ptr, IntPtr objSharedPtr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_removeAtItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_removeAtItemsBaseList(IntPtr ptr, Int32 idx);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_getItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_getItemsBaseList(ref ArrayFromC retVal, IntPtr ptr);

  [DllImport ("dkse-x64.dll", EntryPoint="TestStructs_setItemsBaseList", CharSet = CharSet.Unicode)]
  private static extern void TestStructs_setItemsBaseList(IntPtr ptr, ArrayFromC Items);

  /// <summary>
  /// Delegates the comparison to ListWrapper's Equals. Each side builds a fresh wrapper, with a
  /// fresh list handle, just for this check.
  /// </summary>
  public bool Equals(BaseList other)
  {
    if (!this.Items.Equals(other.Items)) return false;
    return true;
  }

  public BaseList MakeClone()
  {
    if (this._sharedPtr == IntPtr.Zero) return null;
    return new BaseList(TestStructs_makeCloneBaseList(this._sharedPtr));
  }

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
    return TestStructs_makeEmptySharedPtrBaseList();
  }

  /// <summary>
  /// Allocates the native list, then runs a public DefaultBaseList method on the runtime type if
  /// one exists.
  /// </summary>
  public BaseList()
  {
    _sharedPtr = TestStructs_makeBaseList();
    MethodInfo dmi = GetType ().GetMethod ("DefaultBaseList");
    if (dmi != null) dmi.Invoke (this, null);
  }

  public BaseList(IntPtr psharedptr)
  {
    _sharedPtr = psharedptr;
  }

  public IntPtr CreateNonOwnedSharedPtr()
  {
    if (_sharedPtr != IntPtr.Zero)
      return TestStructs_makeCopyBaseList(_sharedPtr);
    else
      return IntPtr.Zero;
  }
  public static bool IsEmptySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr == IntPtr.Zero) return true;
    return TestStructs_isEmptySharedPtrBaseList(psharedptr);
  }
  public static void DestroySharedPtr(IntPtr psharedptr)
  {
    if (psharedptr != IntPtr.Zero) TestStructs_destroyBaseList(psharedptr);
  }

  ~BaseList()
  {
    lock(this)
    {
      if (_sharedPtr != IntPtr.Zero)
      {
        TestStructs_destroyBaseList(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }

  public IntPtr SharedPtr { get { return _sharedPtr; } }

  public ListWrapper<Fensarex.StrakonInterfaces.TestStructs.Base> Items 
  {
    get
    {
      ArrayFromC fcReturnValue = new ArrayFromC(0);
      TestStructs_getItemsBaseList(ref fcReturnValue, _sharedPtr);
      // Each read builds a new wrapper. The native getter fills a buffer of element handles, and
      // each handle becomes a Base that adopts it. The wrapper also gets a new handle to this list
      // from CreateNonOwnedSharedPtr, together with the native destroy and edit calls.
      return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.TestStructs.Base>(fcReturnValue, (intptr) => new Fensarex.StrakonInterfaces.TestStructs.Base(intptr), this.CreateNonOwnedSharedPtr(), (Fensarex.StrakonInterfaces.TestStructs.BaseList.TestStructs_destroyBaseList), (Fensarex.StrakonInterfaces.TestStructs.BaseList.TestStructs_addItemsBaseList), (Fensarex.StrakonInterfaces.TestStructs.BaseList.TestStructs_clearItemsBaseList), (Fensarex.StrakonInterfaces.TestStructs.BaseList.TestStructs_insertItemsBaseList), (Fensarex.StrakonInterfaces.TestStructs.BaseList.TestStructs_removeItemsBaseList), (Fensarex.StrakonInterfaces.TestStructs.BaseList.TestStructs_removeAtItemsBaseList));
    }
    set 
    {
      ArrayFromC fcData = new ArrayFromC(0);
      // Collects each item's SharedPtr into the buffer, so the native setter receives the items'
      // existing handles. The buffer is disposed once the call returns.
      ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.TestStructs.Base>(ref fcData, value, structPtr => structPtr.SharedPtr);
      TestStructs_setItemsBaseList(_sharedPtr, fcData);
      fcData.Dispose();
    }
  }

  /// <summary>
  /// Forwards the new size to the native list.
  /// </summary>
  public void ResizeItems(System.Int32 newSize)
  {
    TestStructs_resizeItemsBaseList(_sharedPtr,newSize);
  }
}
}
