/*
 * Wraps a native stair double-winding rules record that is reached through a pointer handle. Every
 * property getter and setter calls straight into the native library, so no field value is cached
 * on the managed side. The default constructor asks the native side for a new record, then finds
 * DefaultStairDoubleWindingRulesData by reflection and runs it to write starting values through
 * those setters. The pointer constructor adopts an existing handle, and the finalizer destroys
 * whatever handle is still held, once. Nested records are wrapped in a new managed object on each
 * read and passed by their handle on write, and Equals compares every field by reading it back
 * through the native calls.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
[Serializable]
public class StairDoubleWindingRulesData : IEquatable<StairDoubleWindingRulesData>, IHasSharedPtr, ICloneable {
    /// <summary>
    /// Handle to the native record, which every property passes to its native call. Zero means no
    /// record is held: MakeClone then returns null and CreateNonOwnedSharedPtr returns zero. The
    /// finalizer destroys the handle and resets it to zero.
    /// </summary>
    protected IntPtr _sharedPtr;

    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeStairDoubleWindingRulesData();

    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCopyStairDoubleWindingRulesData(IntPtr ptr);

    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeCloneStairDoubleWindingRulesData(IntPtr ptr);

    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairDoubleWindingRulesData();

    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DialogConfiguration_isEmptySharedPtrStairDoubleWindingRulesData(IntPtr ptr);

    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_destroyStairDoubleWindingRulesData(IntPtr ptr);

    /// <summary>
    /// Each assignment runs a property setter, so _sharedPtr must already hold a record; the
    /// default constructor calls this only after allocating one. SymmetryWanted is not assigned
    /// here, so it keeps whatever value the native record starts with.
    /// </summary>
    public void DefaultStairDoubleWindingRulesData() {
        StraightStepsFromFoot = 0;
        WinderSteps1 = 0;
        StraightStepsFromWind = 0;
        WinderSteps2 = 0;
        MinimumTreadLengthRaw = 0;
        MinimumTreadLengthFinished = 0;
        AppliesToFinishedEdges = false;
        WindingMethod = "evolution";
        ManualWinding = new StairWindingMethodManualData();
        StandardDoubleForm = new StairWMStdDoubleFormData();
    }
    /// <summary>
    /// Fields are compared in a fixed order and the first mismatch returns false, and each
    /// comparison reads both sides through native calls. The other object is dereferenced without a
    /// null check.
    /// </summary>
    public bool Equals(StairDoubleWindingRulesData other) {
        if (!StraightStepsFromFoot.Equals(other.StraightStepsFromFoot)) {
            return false;
        }
        if (!WinderSteps1.Equals(other.WinderSteps1)) {
            return false;
        }
        if (!StraightStepsFromWind.Equals(other.StraightStepsFromWind)) {
            return false;
        }
        if (!WinderSteps2.Equals(other.WinderSteps2)) {
            return false;
        }
        if (!MinimumTreadLengthRaw.Equals(other.MinimumTreadLengthRaw)) {
            return false;
        }
        if (!MinimumTreadLengthFinished.Equals(other.MinimumTreadLengthFinished)) {
            return false;
        }
        if (!WindingMethod.Equals(other.WindingMethod)) {
            return false;
        }
        if (!SymmetryWanted.Equals(other.SymmetryWanted)) {
            return false;
        }
        if (!AppliesToFinishedEdges.Equals(other.AppliesToFinishedEdges)) {
            return false;
        }
        // Nested records count as equal when both are null, and unequal when only one is null.
        // When both are present, their own Equals decides.
        if( (ManualWinding == null) != (other.ManualWinding == null))
            return false;
        if( ManualWinding != null && other.ManualWinding != null && !ManualWinding.Equals(other.ManualWinding))
            return false;
        if( (StandardDoubleForm == null) != (other.StandardDoubleForm == null))
            return false;
        if( StandardDoubleForm != null && other.StandardDoubleForm != null && !StandardDoubleForm.Equals(other.StandardDoubleForm))
            return false;
        return true;
    }

    /// <summary>
    /// Returns null when no record is held. Otherwise the handle from the native clone call goes to
    /// the pointer constructor, so the new wrapper's finalizer will destroy it.
    /// </summary>
    public StairDoubleWindingRulesData MakeClone() {
        if (_sharedPtr == IntPtr.Zero) return null;
        return new StairDoubleWindingRulesData(DialogConfiguration_makeCloneStairDoubleWindingRulesData(_sharedPtr));
    }
    /// <summary>
    /// Hides object.MemberwiseClone inside this class and throws. A field-by-field copy would put
    /// the same handle into two wrappers, and each finalizer would destroy it.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    /// <summary>
    /// ICloneable entry point that forwards to MakeClone, so it returns null when this wrapper
    /// holds no record.
    /// </summary>
    public object Clone()
    {
        return MakeClone();
    }
    /// <summary>
    /// Returns a raw handle from the native empty-record call. No wrapper takes it, so the caller
    /// is responsible for it, for example through DestroySharedPtr.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return DialogConfiguration_makeEmptySharedPtrStairDoubleWindingRulesData();
    }
    /// <summary>
    /// The order matters: allocate the native record first, then apply defaults, because every
    /// default is written through a setter that needs _sharedPtr.
    /// </summary>
    public StairDoubleWindingRulesData() {
        _sharedPtr = DialogConfiguration_makeStairDoubleWindingRulesData();
        // The lookup is by name on the runtime type. If no such method is found, the record keeps
        // its native starting values.
        var method = GetType().GetMethod("DefaultStairDoubleWindingRulesData");
        if (method != null) {
            method.Invoke(this, null);
        }
    }

    /// <summary>
    /// Stores the handle without copying it, and this wrapper's finalizer will destroy it. The same
    /// handle must therefore not be handed to a second wrapper or also passed to DestroySharedPtr.
    /// </summary>
    public StairDoubleWindingRulesData(IntPtr psharedptr) {
        _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Returns a separate handle from the native copy call for callers that need to keep one past
    /// this wrapper's lifetime, and zero when this wrapper holds none. No wrapper tracks the
    /// returned handle.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr() {
        if (_sharedPtr != IntPtr.Zero) {
            return DialogConfiguration_makeCopyStairDoubleWindingRulesData(_sharedPtr);
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// A zero handle counts as empty and short-circuits, so the native check never receives zero.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr) {
        return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairDoubleWindingRulesData(psharedptr));
    }

    /// <summary>
    /// A zero handle is ignored. Any other handle must not be used afterwards, and must not be one
    /// that a live wrapper still holds.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr) {
        if (psharedptr != IntPtr.Zero) {
            DialogConfiguration_destroyStairDoubleWindingRulesData(psharedptr);
        }
    }

    /// <summary>
    /// Runs under a lock on this object, and the handle is zeroed after destroying it, so a second
    /// pass skips the native call.
    /// </summary>
    ~StairDoubleWindingRulesData() {
        lock(this) {
            if (_sharedPtr != IntPtr.Zero) {
                DialogConfiguration_destroyStairDoubleWindingRulesData(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// Exposes the raw handle without copying it; it stays owned by this wrapper and is valid only
    /// while the wrapper lives. The nested-record setters pass handles obtained this way.
    /// </summary>
    public IntPtr SharedPtr
    {
        get { return _sharedPtr; }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getStraightStepsFromFootStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setStraightStepsFromFootStairDoubleWindingRulesData(IntPtr ptr, int StraightStepsFromFoot);
    /// <summary>
    /// Read and written directly in the native record, with no range check on the managed side. For
    /// example, a value of -1 is passed through unchanged.
    /// </summary>
    public int StraightStepsFromFoot {
        get {
            return DialogConfiguration_getStraightStepsFromFootStairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setStraightStepsFromFootStairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getWinderSteps1StairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setWinderSteps1StairDoubleWindingRulesData(IntPtr ptr, int WinderSteps1);
    public int WinderSteps1 {
        get {
            return DialogConfiguration_getWinderSteps1StairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setWinderSteps1StairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getStraightStepsFromWindStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setStraightStepsFromWindStairDoubleWindingRulesData(IntPtr ptr, int StraightStepsFromWind);
    public int StraightStepsFromWind {
        get {
            return DialogConfiguration_getStraightStepsFromWindStairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setStraightStepsFromWindStairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getWinderSteps2StairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setWinderSteps2StairDoubleWindingRulesData(IntPtr ptr, int WinderSteps2);
    public int WinderSteps2 {
        get {
            return DialogConfiguration_getWinderSteps2StairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setWinderSteps2StairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DialogConfiguration_getMinimumTreadLengthRawStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setMinimumTreadLengthRawStairDoubleWindingRulesData(IntPtr ptr, double MinimumTreadLengthRaw);
    /// <summary>
    /// Plain double passed by value. Equals compares it with double.Equals, so two NaN values count
    /// as equal.
    /// </summary>
    public double MinimumTreadLengthRaw {
        get {
            return DialogConfiguration_getMinimumTreadLengthRawStairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setMinimumTreadLengthRawStairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DialogConfiguration_getMinimumTreadLengthFinishedStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setMinimumTreadLengthFinishedStairDoubleWindingRulesData(IntPtr ptr, double MinimumTreadLengthFinished);
    public double MinimumTreadLengthFinished {
        get {
            return DialogConfiguration_getMinimumTreadLengthFinishedStairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setMinimumTreadLengthFinishedStairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_getWindingMethodStairDoubleWindingRulesData(ref ArrayFromC retVal, IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setWindingMethodStairDoubleWindingRulesData(IntPtr ptr, ArrayFromC WindingMethod);
    /// <summary>
    /// A zero-length ArrayFromC is filled by the native call through ref. It is then turned into a
    /// string by DataAsString, which also receives an expression naming this property.
    /// </summary>
    public string WindingMethod {
        get {
            var result = new ArrayFromC(0);
            DialogConfiguration_getWindingMethodStairDoubleWindingRulesData(ref result, _sharedPtr);
            return result.DataAsString( () => WindingMethod );
        }
        // The value is copied into a temporary buffer that is passed by value and disposed right
        // after the native call returns.
        set {
            var pvalue = new ArrayFromC(0);
            pvalue.ReadFrom(value);
            DialogConfiguration_setWindingMethodStairDoubleWindingRulesData(_sharedPtr, pvalue);
            pvalue.Dispose();
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DialogConfiguration_getSymmetryWantedStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setSymmetryWantedStairDoubleWindingRulesData(IntPtr ptr, int SymmetryWanted);
    /// <summary>
    /// Stored as an int rather than a bool. It is compared in Equals but left out of
    /// DefaultStairDoubleWindingRulesData.
    /// </summary>
    public int SymmetryWanted {
        get {
            return DialogConfiguration_getSymmetryWantedStairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setSymmetryWantedStairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    /// <summary>
    /// With no MarshalAs attribute, bool crosses the boundary in the default P/Invoke form, a
    /// 4-byte Win32 BOOL.
    /// </summary>
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DialogConfiguration_getAppliesToFinishedEdgesStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setAppliesToFinishedEdgesStairDoubleWindingRulesData(IntPtr ptr, bool AppliesToFinishedEdges);
    public bool AppliesToFinishedEdges {
        get {
            return DialogConfiguration_getAppliesToFinishedEdgesStairDoubleWindingRulesData(_sharedPtr);
        }
        set {
            DialogConfiguration_setAppliesToFinishedEdgesStairDoubleWindingRulesData(_sharedPtr, value);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_getManualWindingStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setManualWindingStairDoubleWindingRulesData(IntPtr ptr, IntPtr ManualWinding);
    /// <summary>
    /// Each read builds a new wrapper around the returned handle, so two reads give distinct
    /// objects. Compare them with Equals, not by reference.
    /// </summary>
    public StairWindingMethodManualData ManualWinding {
        get {
            var result = DialogConfiguration_getManualWindingStairDoubleWindingRulesData(_sharedPtr);
            if(result == IntPtr.Zero)
                return null;
            else
                return new StairWindingMethodManualData(result);
        }
        // Null is sent as a zero handle. Otherwise the given object's own handle is passed, with
        // no copy made here.
        set {
            if(value == null)
                DialogConfiguration_setManualWindingStairDoubleWindingRulesData(_sharedPtr, IntPtr.Zero);
            else
                DialogConfiguration_setManualWindingStairDoubleWindingRulesData(_sharedPtr, value.SharedPtr);
        }
    }
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DialogConfiguration_getStandardDoubleFormStairDoubleWindingRulesData(IntPtr ptr);
    [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DialogConfiguration_setStandardDoubleFormStairDoubleWindingRulesData(IntPtr ptr, IntPtr StandardDoubleForm);
    /// <summary>
    /// Follows the same pattern as ManualWinding: a zero handle reads as null, each read builds a
    /// new wrapper, and writes pass the object's handle or zero for null.
    /// </summary>
    public StairWMStdDoubleFormData StandardDoubleForm {
        get {
            var result = DialogConfiguration_getStandardDoubleFormStairDoubleWindingRulesData(_sharedPtr);
            if(result == IntPtr.Zero)
                return null;
            else
                return new StairWMStdDoubleFormData(result);
        }
        set {
            if(value == null)
                DialogConfiguration_setStandardDoubleFormStairDoubleWindingRulesData(_sharedPtr, IntPtr.Zero);
            else
                DialogConfiguration_setStandardDoubleFormStairDoubleWindingRulesData(_sharedPtr, value.SharedPtr);
        }
    }
}
}
