/*
 * Wraps a native layout object behind an IntPtr handle, and every property forwards to
 * dkse-x64.dll with that handle, so values live only on the native side. Scalar settings travel as
 * int or double, while Description goes through an ArrayFromC buffer. StartLengthRows comes back
 * as a ListWrapper of Length wrappers, built with the native add, insert, remove and clear
 * functions. LastSizeBearing and LastSizeCross are nested LastSizeRule objects passed by handle.
 * The constructors create or adopt a handle and the finalizer destroys it; non-owned handles
 * handed out must be released by their receiver.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable SYSLIB1054
namespace Fensarex.StrakonInterfaces.MeshLayingLayout
{
[Serializable]
public class Layout : IEquatable<Layout>, IHasSharedPtr, ICloneable
{
    /// <summary>
    /// Owned native handle; zero means no object and is what the finalizer leaves behind.
    /// </summary>
    protected System.IntPtr _sharedPtr;

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeLayout();

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeCopyLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeCloneLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_makeEmptySharedPtrLayout();

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern bool MeshLayingLayout_isEmptySharedPtrLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_destroyLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_getDescriptionLayout(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setDescriptionLayout(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Description);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern int MeshLayingLayout_getCrossLapKindLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setCrossLapKindLayout(System.IntPtr ptr, int CrossLapKind);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_resizeStartLengthRowsLayout(System.IntPtr ptr, int newSize);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_addStartLengthRowsLayout(System.IntPtr ptr, System.IntPtr objSharedPtr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_clearStartLengthRowsLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_insertStartLengthRowsLayout(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern bool MeshLayingLayout_removeStartLengthRowsLayout(System.IntPtr ptr, System.IntPtr objSharedPtr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_removeAtStartLengthRowsLayout(System.IntPtr ptr, int idx);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_getStartLengthRowsLayout(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setStartLengthRowsLayout(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC StartLengthRows);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern double MeshLayingLayout_getStartWidthRowsLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setStartWidthRowsLayout(System.IntPtr ptr, double StartWidthRows);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern int MeshLayingLayout_getSwitchRowConstructionLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setSwitchRowConstructionLayout(System.IntPtr ptr, int SwitchRowConstruction);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern int MeshLayingLayout_getKindOfLastSizeBearingLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setKindOfLastSizeBearingLayout(System.IntPtr ptr, int KindOfLastSizeBearing);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_getLastSizeBearingLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setLastSizeBearingLayout(System.IntPtr ptr, System.IntPtr LastSizeBearing);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern int MeshLayingLayout_getKindOfLastSizeCrossLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setKindOfLastSizeCrossLayout(System.IntPtr ptr, int KindOfLastSizeCross);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern System.IntPtr MeshLayingLayout_getLastSizeCrossLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setLastSizeCrossLayout(System.IntPtr ptr, System.IntPtr LastSizeCross);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern int MeshLayingLayout_getGroupFromIndexLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setGroupFromIndexLayout(System.IntPtr ptr, int GroupFromIndex);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern int MeshLayingLayout_getGroupUntilIndexLayout(System.IntPtr ptr);

[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   private static extern void MeshLayingLayout_setGroupUntilIndexLayout(System.IntPtr ptr, int GroupUntilIndex);

    /// <summary>
    /// Field-by-field comparison of values read fresh through the properties, so each read of
    /// LastSizeBearing or LastSizeCross builds a new wrapper. Nested rules are compared with
    /// LastSizeRule.Equals only when both sides have one. Example: if this layout has a bearing
    /// rule and other has none, the null check returns false before any rule comparison; if both
    /// have none, both checks pass. StartLengthRows is compared with the Equals of the ListWrapper
    /// each getter returns.
    /// </summary>
    public bool Equals(Layout other)
    {
        if (!Description.Equals(other.Description)) {
            return false;
        }
        if (!CrossLapKind.Equals(other.CrossLapKind)) {
            return false;
        }
        if (!StartLengthRows.Equals(other.StartLengthRows)) {
            return false;
        }
        if (!StartWidthRows.Equals(other.StartWidthRows)) {
            return false;
        }
        if (!SwitchRowConstruction.Equals(other.SwitchRowConstruction)) {
            return false;
        }
        if (!KindOfLastSizeBearing.Equals(other.KindOfLastSizeBearing)) {
            return false;
        }
        if ((LastSizeBearing == null) != (other.LastSizeBearing == null)) {
            return false;
        }
        if ((LastSizeBearing != null) && (other.LastSizeBearing != null) && !LastSizeBearing.Equals(other.LastSizeBearing)) {
            return false;
        }
        if (!KindOfLastSizeCross.Equals(other.KindOfLastSizeCross)) {
            return false;
        }
        if ((LastSizeCross == null) != (other.LastSizeCross == null)) {
            return false;
        }
        if ((LastSizeCross != null) && (other.LastSizeCross != null) && !LastSizeCross.Equals(other.LastSizeCross)) {
            return false;
        }
        if (!GroupFromIndex.Equals(other.GroupFromIndex)) {
            return false;
        }
        if (!GroupUntilIndex.Equals(other.GroupUntilIndex)) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns null without a handle; otherwise the new Layout owns the handle returned by the
    /// native clone call.
    /// </summary>
    public Layout MakeClone()
    {
        if (_sharedPtr == System.IntPtr.Zero) {
            return null;
        }
        return new Layout(MeshLayingLayout_makeCloneLayout(_sharedPtr));
    }

    /// <summary>
    /// Throws instead of copying fields, since two wrappers holding the same _sharedPtr would each
    /// destroy it in their finalizers.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone()
    {
        return MakeClone();
    }

    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return MeshLayingLayout_makeEmptySharedPtrLayout();
    }

    /// <summary>
    /// Creates the native object first, then invokes a public parameterless DefaultLayout method if
    /// the runtime type has one, letting a subclass set starting values on the new handle.
    /// </summary>
    public Layout()
    {
        _sharedPtr = MeshLayingLayout_makeLayout();
        System.Reflection.MethodInfo DefaultMethodInfo = this.GetType().GetMethod("DefaultLayout");
        if (DefaultMethodInfo != null) {
            DefaultMethodInfo.Invoke(this, null);
        }
    }

    /// <summary>
    /// Takes ownership of the handle as given; this wrapper's finalizer destroys it.
    /// </summary>
    public Layout(System.IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Hands out a second handle from the native copy call, or zero when there is none; this
    /// wrapper never destroys it, so the receiver must. The StartLengthRows getter passes one to
    /// its list wrapper together with the destroy function.
    /// </summary>
    public System.IntPtr CreateNonOwnedSharedPtr()
    {
        if (_sharedPtr != System.IntPtr.Zero) {
            return MeshLayingLayout_makeCopyLayout(_sharedPtr);
        }
        return System.IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
    {
        if (psharedptr == System.IntPtr.Zero) {
            return true;
        }
        return MeshLayingLayout_isEmptySharedPtrLayout(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if (psharedptr != System.IntPtr.Zero) {
            MeshLayingLayout_destroyLayout(psharedptr);
        }
    }

    /// <summary>
    /// Runs at most one destroy per handle: the lock on this instance and the reset to zero make a
    /// repeated pass a no-op.
    /// </summary>
    ~Layout()
    {
        lock (this) {
            if (_sharedPtr != System.IntPtr.Zero) {
                MeshLayingLayout_destroyLayout(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
            }
        }
    }

    public System.IntPtr SharedPtr
    {
        get
        {
            return _sharedPtr;
        }
    }

    public string Description
    {
        get
        {
            // The buffer starts with size 0 and is filled by the native getter through the ref
            // parameter; DataAsString also receives a lambda that reads Description again.
            Fensarex.StrakonInterfaces.Core.ArrayFromC _unpackRet = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
            MeshLayingLayout_getDescriptionLayout(ref _unpackRet, _sharedPtr);
            return _unpackRet.DataAsString(() => Description);
        }
        set{
            // The string is packed into a buffer, handed to the native setter, and disposed only
            // after that call returns, so the buffer still exists while the library reads it.
            Fensarex.StrakonInterfaces.Core.ArrayFromC _unpackValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
            _unpackValue.ReadFrom(value);
            MeshLayingLayout_setDescriptionLayout(_sharedPtr, _unpackValue);
            _unpackValue.Dispose();
        }
    }

    public int CrossLapKind
    {
        get
        {
            return MeshLayingLayout_getCrossLapKindLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setCrossLapKindLayout(_sharedPtr, value);
        }
    }

    public ListWrapper<Length> StartLengthRows
    {
        get
        {
            // Each read builds a new ListWrapper. Native elements are wrapped as Length objects.
            // The wrapper also gets a fresh non-owned handle to this layout, the layout destroy
            // function, and the native add, clear, insert, remove and remove-at functions for
            // StartLengthRows.
            Fensarex.StrakonInterfaces.Core.ArrayFromC _unpackRet = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
            MeshLayingLayout_getStartLengthRowsLayout(ref _unpackRet, _sharedPtr);
            return _unpackRet.DataAsListStructPtr<Length>(intptr => new Length(intptr), 
CreateNonOwnedSharedPtr(), 
MeshLayingLayout_destroyLayout, 
MeshLayingLayout_addStartLengthRowsLayout, 
MeshLayingLayout_clearStartLengthRowsLayout, 
MeshLayingLayout_insertStartLengthRowsLayout, 
MeshLayingLayout_removeStartLengthRowsLayout, 
MeshLayingLayout_removeAtStartLengthRowsLayout);
        }
        set{
            // Packs the SharedPtr of each Length element into a buffer, replaces the native list
            // with it, then disposes the buffer after the native call.
            Fensarex.StrakonInterfaces.Core.ArrayFromC _unpackValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
            _unpackValue.ReadFromListStructPtr<Length>(value, structPtr => structPtr.SharedPtr
);
            MeshLayingLayout_setStartLengthRowsLayout(_sharedPtr, _unpackValue);
            _unpackValue.Dispose();
        }
    }

    /// <summary>
    /// Resizes the native StartLengthRows directly, without building a ListWrapper.
    /// </summary>
    public void ResizeStartLengthRows(int newSize)
    {
        MeshLayingLayout_resizeStartLengthRowsLayout(_sharedPtr, newSize);
    }

    public double StartWidthRows
    {
        get
        {
            return MeshLayingLayout_getStartWidthRowsLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setStartWidthRowsLayout(_sharedPtr, value);
        }
    }

    public int SwitchRowConstruction
    {
        get
        {
            return MeshLayingLayout_getSwitchRowConstructionLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setSwitchRowConstructionLayout(_sharedPtr, value);
        }
    }

    public int KindOfLastSizeBearing
    {
        get
        {
            return MeshLayingLayout_getKindOfLastSizeBearingLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setKindOfLastSizeBearingLayout(_sharedPtr, value);
        }
    }

    public LastSizeRule LastSizeBearing
    {
        get
        {
            // A zero handle from the native getter means no rule and maps to null; otherwise a new
            // LastSizeRule owns the handle, so each read returns a different wrapper object.
            System.IntPtr sharedPtr = MeshLayingLayout_getLastSizeBearingLayout(_sharedPtr);
            if (sharedPtr == System.IntPtr.Zero) {
                return null;
            }
            return new LastSizeRule(sharedPtr);
        }
        set{
            // Null clears the rule by passing a zero handle; otherwise the rule's own SharedPtr is
            // passed rather than a copy from CreateNonOwnedSharedPtr, so that wrapper's finalizer
            // still destroys its handle.
            if (value == null) {
                MeshLayingLayout_setLastSizeBearingLayout(_sharedPtr, System.IntPtr.Zero);
            } else {
                MeshLayingLayout_setLastSizeBearingLayout(_sharedPtr, value.SharedPtr);
            }
        }
    }

    public int KindOfLastSizeCross
    {
        get
        {
            return MeshLayingLayout_getKindOfLastSizeCrossLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setKindOfLastSizeCrossLayout(_sharedPtr, value);
        }
    }

    public LastSizeRule LastSizeCross
    {
        get
        {
            // Same mapping as LastSizeBearing: zero becomes null, and any other handle gets a new
            // owning LastSizeRule.
            System.IntPtr sharedPtr = MeshLayingLayout_getLastSizeCrossLayout(_sharedPtr);
            if (sharedPtr == System.IntPtr.Zero) {
                return null;
            }
            return new LastSizeRule(sharedPtr);
        }
        set{
            // Null is sent as a zero handle; a rule is sent as its own SharedPtr.
            if (value == null) {
                MeshLayingLayout_setLastSizeCrossLayout(_sharedPtr, System.IntPtr.Zero);
            } else {
                MeshLayingLayout_setLastSizeCrossLayout(_sharedPtr, value.SharedPtr);
            }
        }
    }

    /// <summary>
    /// Plain int passed to and from the native object, like GroupUntilIndex, CrossLapKind and the
    /// other int settings; no range is checked here.
    /// </summary>
    public int GroupFromIndex
    {
        get
        {
            return MeshLayingLayout_getGroupFromIndexLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setGroupFromIndexLayout(_sharedPtr, value);
        }
    }

    public int GroupUntilIndex
    {
        get
        {
            return MeshLayingLayout_getGroupUntilIndexLayout(_sharedPtr);
        }
        set{
            MeshLayingLayout_setGroupUntilIndexLayout(_sharedPtr, value);
        }
    }

}
}
#pragma warning restore SYSLIB1054
