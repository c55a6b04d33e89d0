/*
 * Wraps a native check-box description reached through an opaque handle, with eight text
 * properties and two integer properties that each call into the native library on every get or
 * set. Nothing is cached on the managed side, so two reads of the same property show whatever the
 * native object holds at that moment. The instance owns its handle from construction until the
 * finalizer destroys it. MakeClone yields a new owning instance, while CreateNonOwnedSharedPtr
 * yields a raw handle the caller must release. Strings cross as ArrayFromC buffers: getters
 * convert a buffer the native side filled, and setters build a temporary buffer and dispose it
 * after the call.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
  [Serializable]
  public class CheckBox : IEquatable<CheckBox>, IHasSharedPtr, ICloneable {
    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCheckBox", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCheckBox();

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyCheckBox", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCopyCheckBox(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneCheckBox", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCloneCheckBox(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrCheckBox", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeEmptySharedPtrCheckBox();

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrCheckBox", CharSet = CharSet.Unicode)]
    private static extern bool DialogConfiguration_isEmptySharedPtrCheckBox(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_destroyCheckBox(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getNameCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getNameCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setNameCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setNameCheckBox(IntPtr ptr, ArrayFromC Name);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getInquiryTextCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInquiryTextCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setInquiryTextCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInquiryTextCheckBox(IntPtr ptr, ArrayFromC InquiryText);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getInvisibleWhenCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInvisibleWhenCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setInvisibleWhenCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInvisibleWhenCheckBox(IntPtr ptr, ArrayFromC InvisibleWhen);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getReadOnlyWhenCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getReadOnlyWhenCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setReadOnlyWhenCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setReadOnlyWhenCheckBox(IntPtr ptr, ArrayFromC ReadOnlyWhen);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getDefaultNameCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getDefaultNameCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setDefaultNameCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setDefaultNameCheckBox(IntPtr ptr, ArrayFromC DefaultName);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getListNameCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getListNameCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setListNameCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setListNameCheckBox(IntPtr ptr, ArrayFromC ListName);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getListColumnsCheckBox", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getListColumnsCheckBox(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setListColumnsCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setListColumnsCheckBox(IntPtr ptr, int ListColumns);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getButtonPositionCheckBox", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getButtonPositionCheckBox(IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setButtonPositionCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setButtonPositionCheckBox(IntPtr ptr, int ButtonPosition);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getInTextCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getInTextCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setInTextCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setInTextCheckBox(IntPtr ptr, ArrayFromC InText);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_getOutTextCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getOutTextCheckBox(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport(@"dkse-x64.dll", EntryPoint = "DialogConfiguration_setOutTextCheckBox", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setOutTextCheckBox(IntPtr ptr, ArrayFromC OutText);

    /// <summary>
    /// Compares all ten properties in declaration order and returns false at the first mismatch, so
    /// two equal check boxes cost twenty native reads. Text comparison is ordinal and
    /// case-sensitive, so "Yes" and "yes" differ. A null other fails at the first read of
    /// other.Name.
    /// </summary>
    public bool Equals(CheckBox other) {
      if (!Name.Equals(other.Name))
        return false;
      if (!InquiryText.Equals(other.InquiryText))
        return false;
      if (!InvisibleWhen.Equals(other.InvisibleWhen))
        return false;
      if (!ReadOnlyWhen.Equals(other.ReadOnlyWhen))
        return false;
      if (!DefaultName.Equals(other.DefaultName))
        return false;
      if (!ListName.Equals(other.ListName))
        return false;
      // The two integer properties compare by plain value; for example, ListColumns 3 against 3
      // passes, and ButtonPosition is checked next.
      if (!ListColumns.Equals(other.ListColumns))
        return false;
      if (!ButtonPosition.Equals(other.ButtonPosition))
        return false;
      if (!InText.Equals(other.InText))
        return false;
      if (!OutText.Equals(other.OutText))
        return false;
      return true;
    }

    /// <summary>
    /// A zero handle yields null rather than a wrapper around nothing. Otherwise the returned
    /// instance owns the new native object and releases it in its own finalizer.
    /// </summary>
    public CheckBox MakeClone() {
      if (_sharedPtr == IntPtr.Zero)
        return null;
      return new CheckBox(DialogConfiguration_makeCloneCheckBox(_sharedPtr));
    }

    /// <summary>
    /// Shadows the inherited shallow copy, so no second wrapper can share this handle and destroy
    /// it a second time.
    /// </summary>
    private object MemberwiseClone() {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// This is the ICloneable entry point, and it returns null under the same zero-handle condition
    /// as MakeClone.
    /// </summary>
    public object Clone() {
      return MakeClone();
    }

    protected IntPtr _sharedPtr;
    /// <summary>
    /// Allocates a native empty holder that no instance owns. Release it through DestroySharedPtr
    /// unless it is handed to the IntPtr constructor.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
      return DialogConfiguration_makeEmptySharedPtrCheckBox();
    }
    /// <summary>
    /// The reflective lookup uses the runtime type. A subclass that declares a public parameterless
    /// DefaultCheckBox has it called right after the native object is created; without one,
    /// whatever the native constructor set stays in place.
    /// </summary>
    public CheckBox() {
      _sharedPtr = DialogConfiguration_makeCheckBox();
      var m = GetType().GetMethod("DefaultCheckBox");
      if (m != null)
        m.Invoke(this, null);
    }
    /// <summary>
    /// Adopts the handle as it is, zero included. The finalizer destroys it, so the caller gives up
    /// any claim to release it.
    /// </summary>
    public CheckBox(IntPtr psharedptr) {
      _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Each call makes one more native copy that this instance never destroys, so every returned
    /// handle needs its own release.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr() {
      if (_sharedPtr != IntPtr.Zero)
        return DialogConfiguration_makeCopyCheckBox(_sharedPtr);
      return IntPtr.Zero;
    }
    /// <summary>
    /// Zero is treated as empty without a native call; any other handle is asked whether its holder
    /// is empty.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr){
      if (psharedptr == IntPtr.Zero)
        return true;
      return DialogConfiguration_isEmptySharedPtrCheckBox(psharedptr);
    }
    /// <summary>
    /// A zero handle is ignored, so releasing one that was never created does nothing.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr){
      if (psharedptr != IntPtr.Zero)
        DialogConfiguration_destroyCheckBox(psharedptr);
    }
    ~CheckBox() {
      // The handle is zeroed after release so that MakeClone and CreateNonOwnedSharedPtr return
      // null and zero instead of passing on a destroyed handle.
      lock (this) {
        if (_sharedPtr != IntPtr.Zero) {
          DialogConfiguration_destroyCheckBox(_sharedPtr);
          _sharedPtr = IntPtr.Zero;
        }
      }
    }
    /// <summary>
    /// The raw handle stays owned by this instance, so callers that keep it must not destroy it.
    /// </summary>
    public IntPtr SharedPtr { get { return _sharedPtr; } }
    public string Name {
      get {
        // retVal starts as an empty buffer that the native getter fills. DataAsString turns it
        // into a string and also receives a callback that reads Name again.
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getNameCheckBox(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        // The value is copied into a temporary native buffer, which must stay alive until the
        // native setter returns and is disposed right after.
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setNameCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public string InquiryText {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        // InquiryText uses the same fill-then-convert path as Name, so every read is a fresh
        // native call.
        DialogConfiguration_getInquiryTextCheckBox(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => InquiryText);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setInquiryTextCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public string InvisibleWhen {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getInvisibleWhenCheckBox(ref retVal, _sharedPtr);
        // No parsing or validation of the condition text happens on this side; the native object
        // receives whatever the setter is given.
        return ArrayFromCSpecialization.DataAsString(retVal, () => InvisibleWhen);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setInvisibleWhenCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public string ReadOnlyWhen {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getReadOnlyWhenCheckBox(ref retVal, _sharedPtr);
        // ReadOnlyWhen behaves like InvisibleWhen; an assigned value is not checked here.
        return ArrayFromCSpecialization.DataAsString(retVal, () => ReadOnlyWhen);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setReadOnlyWhenCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public string DefaultName {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getDefaultNameCheckBox(ref retVal, _sharedPtr);
        // DefaultName and ListName are separate native fields, so changing one leaves the other's
        // stored value untouched in this wrapper.
        return ArrayFromCSpecialization.DataAsString(retVal, () => DefaultName);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setDefaultNameCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public string ListName {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getListNameCheckBox(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => ListName);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setListNameCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public int ListColumns {
      get {
        // The int passes straight through, so zero or negative values are not rejected here.
        return DialogConfiguration_getListColumnsCheckBox(_sharedPtr);
      }
      set {
        DialogConfiguration_setListColumnsCheckBox(_sharedPtr, value);
      }
    }
    public int ButtonPosition {
      get {
        // ButtonPosition is also a plain int pass-through, and the managed side gives its numbers
        // no meaning.
        return DialogConfiguration_getButtonPositionCheckBox(_sharedPtr);
      }
      set {
        DialogConfiguration_setButtonPositionCheckBox(_sharedPtr, value);
      }
    }
    public string InText {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getInTextCheckBox(ref retVal, _sharedPtr);
        // Reading InText after assigning it returns what the native object stored, since nothing
        // is kept on the managed side.
        return ArrayFromCSpecialization.DataAsString(retVal, () => InText);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        DialogConfiguration_setInTextCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
    public string OutText {
      get {
        ArrayFromC retVal = new ArrayFromC(0);
        DialogConfiguration_getOutTextCheckBox(ref retVal, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(retVal, () => OutText);
      }
      set {
        ArrayFromC tmpvalue = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref tmpvalue, value);
        // As in every text setter, the temporary buffer is disposed only after the native call has
        // copied what it needs.
        DialogConfiguration_setOutTextCheckBox(_sharedPtr, tmpvalue);
        tmpvalue.Dispose();
      }
    }
  }
}
