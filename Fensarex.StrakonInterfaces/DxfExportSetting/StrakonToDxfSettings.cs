/*
 * Wraps a settings object that lives in the native library dkse-x64.dll and is reached only
 * through the opaque handle _sharedPtr. Every property is a pass-through to a pair of P/Invoke
 * functions that take that handle, so nothing is cached on the managed side and each read returns
 * the native state at that moment. Strings travel through ArrayFromC buffers converted by
 * ArrayFromCSpecialization. The two string lists come back as ListWrapper objects whose add,
 * clear, insert, remove and removeAt operations are bound to native functions. Handles are created
 * by the constructors, MakeClone and CreateNonOwnedSharedPtr, and the one a wrapper owns is
 * released by its finalizer.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonInterfaces.DxfExportSetting
{
/// <summary>
/// Copying a reference to an instance shares one native object, so a setter called through one
/// reference is seen through every other. MakeClone and Clone instead return a wrapper around a new
/// handle from the native clone function.
/// </summary>
[Serializable]
public class StrakonToDxfSettings : IEquatable<StrakonToDxfSettings>, IHasSharedPtr, ICloneable {
/// <summary>
/// Compares 38 properties, which is every public property except SharedPtr, in declaration order
/// and returns false at the first mismatch. Two wrappers around different native objects are
/// therefore equal when their values match. Each comparison reads both sides from native code
/// again. other must be non-null, because reading other.Path on a null reference throws
/// NullReferenceException. String comparisons are ordinal and case-sensitive, so "Out" and "out"
/// are unequal.
/// </summary>
public bool Equals(StrakonToDxfSettings other)
{
    // Path is checked first, so a differing Path ends the comparison before any later setting is
    // read from native code.
    if(!Path.Equals(other.Path))
        return false;
    if(!FileName.Equals(other.FileName))
        return false;
    if(!TargetFormat.Equals(other.TargetFormat))
        return false;
    // List equality is left to ListWrapper's Equals. Each side's getter builds a new wrapper with
    // its own extra handle from CreateNonOwnedSharedPtr, so this one line creates two native
    // handles.
    if(!AutoCadVersions.Equals(other.AutoCadVersions))
        return false;
    if(!TargetVersion.Equals(other.TargetVersion))
        return false;
    if(!Canvas.Equals(other.Canvas))
        return false;
    if(!AllSegments.Equals(other.AllSegments))
        return false;
    if(!NploElements.Equals(other.NploElements))
        return false;
    if(!WksCoordinates.Equals(other.WksCoordinates))
        return false;
    if(!OutputAsBks.Equals(other.OutputAsBks))
        return false;
    if(!BorderAndMarkings.Equals(other.BorderAndMarkings))
        return false;
    if(!OverwriteDimensionTexts.Equals(other.OverwriteDimensionTexts))
        return false;
    if(!OverwriteByLayerLines.Equals(other.OverwriteByLayerLines))
        return false;
    if(!OverwriteByLayerPens.Equals(other.OverwriteByLayerPens))
        return false;
    if(!EmptyLayers.Equals(other.EmptyLayers))
        return false;
    if(!TargetArea.Equals(other.TargetArea))
        return false;
    if(!AutoCadUnits.Equals(other.AutoCadUnits))
        return false;
    if(!ModelAreaUnitIndex.Equals(other.ModelAreaUnitIndex))
        return false;
    if(!ModelAreaAsBlockUnitIndex.Equals(other.ModelAreaAsBlockUnitIndex))
        return false;
    if(!PaperAreaUnitIndex.Equals(other.PaperAreaUnitIndex))
        return false;
    // double.Equals is exact. A factor computed as 0.1 + 0.2 differs from 0.3 in the last bit and
    // compares unequal, while two NaN values compare equal.
    if(!UnitAsFactor.Equals(other.UnitAsFactor))
        return false;
    if(!Polygon.Equals(other.Polygon))
        return false;
    if(!Reinforcement.Equals(other.Reinforcement))
        return false;
    if(!LinearDimensions.Equals(other.LinearDimensions))
        return false;
    if(!RadiiDimensions.Equals(other.RadiiDimensions))
        return false;
    if(!DiameterDimensions.Equals(other.DiameterDimensions))
        return false;
    if(!AngleDimensions.Equals(other.AngleDimensions))
        return false;
    if(!ArcDimensions.Equals(other.ArcDimensions))
        return false;
    if(!DatumLevelDimensions.Equals(other.DatumLevelDimensions))
        return false;
    if(!SlopeDimensions.Equals(other.SlopeDimensions))
        return false;
    if(!IsometricDimensions.Equals(other.IsometricDimensions))
        return false;
    if(!StandardHatch.Equals(other.StandardHatch))
        return false;
    if(!DesignHatch.Equals(other.DesignHatch))
        return false;
    if(!ColorHatch.Equals(other.ColorHatch))
        return false;
    if(!AssignFileName.Equals(other.AssignFileName))
        return false;
    if(!AttributesWithoutAssignment.Equals(other.AttributesWithoutAssignment))
        return false;
    if(!PlotStyleSheet.Equals(other.PlotStyleSheet))
        return false;
    if(!StreetNrw.Equals(other.StreetNrw))
        return false;
    // Reached only when all 38 checks found equal values.
    return true;
}

/// <summary>
/// Returns null for a wrapper whose handle is zero, such as one built from IntPtr.Zero. Otherwise
/// the native clone function returns a new handle that goes to the IntPtr constructor. The new
/// wrapper owns that handle and releases it in its own finalizer, independently of this one.
/// </summary>
public StrakonToDxfSettings MakeClone()
{
    if(_sharedPtr == IntPtr.Zero)
        return null;
    return new StrakonToDxfSettings(DxfExportSetting_makeCloneStrakonToDxfSettings(_sharedPtr));
}

/// <summary>
/// Hides object.MemberwiseClone for calls inside this class and throws instead. A field-by-field
/// copy would duplicate _sharedPtr, and both wrappers' finalizers would then pass the same handle
/// to the native destroy function.
/// </summary>
private new object MemberwiseClone()
{
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
}

/// <summary>
/// ICloneable entry point. It returns the MakeClone result as object, which is null when this
/// wrapper's handle is zero.
/// </summary>
public object Clone()
{
    return MakeClone();
}
/// <summary>
/// Lifecycle entry points: make returns the handle of a new native object, makeCopy and makeClone
/// each take an existing handle and return another, and destroy releases one handle. IntPtr values
/// cross the boundary unchanged.
/// </summary>
[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeStrakonToDxfSettings();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCopyStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeCloneStrakonToDxfSettings(IntPtr ptr);
    
    /// <summary>
    /// Called only through CreateNonOwnedEmptySharedPtr.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DxfExportSetting_makeEmptySharedPtrStrakonToDxfSettings();
    
    /// <summary>
    /// Returns the native empty handle without wrapping it. No instance holds this handle, so no
    /// finalizer releases it, and DestroySharedPtr is the release call this class offers for it.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return DxfExportSetting_makeEmptySharedPtrStrakonToDxfSettings();
    }

    /// <summary>
    /// Like every bool in these imports, the result uses default marshalling as a 4-byte Win32
    /// BOOL, so any nonzero native value reads as true.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_isEmptySharedPtrStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_destroyStrakonToDxfSettings(IntPtr ptr);

    /// <summary>
    /// Creates a new native object and stores its handle before the reflection hook runs, so the
    /// hook can already read and write every property.
    /// </summary>
    public StrakonToDxfSettings()
    {
        _sharedPtr = DxfExportSetting_makeStrakonToDxfSettings();
        // GetType returns the runtime type, so a derived class can supply the hook.
        // GetMethod(string) finds only public methods and throws AmbiguousMatchException if that
        // name is overloaded.
        var m = GetType().GetMethod("DefaultStrakonToDxfSettings");
        // If no such method exists, the object keeps whatever values the native constructor set.
        // Invoke passes no arguments, so a hook that declares parameters throws
        // TargetParameterCountException.
        if(m != null)
            m.Invoke(this, null);
    }
    /// <summary>
    /// Adopts an existing handle, for example one from the native clone call in MakeClone, and the
    /// finalizer later destroys it. Wrapping the same handle in two instances would destroy it
    /// twice. IntPtr.Zero is accepted: the resulting wrapper's MakeClone returns null and its
    /// CreateNonOwnedSharedPtr returns zero.
    /// </summary>
    public StrakonToDxfSettings(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }

    /// <summary>
    /// Asks native code for a second handle to this object through makeCopy. No wrapper holds the
    /// result, so whoever receives it is responsible for releasing it, for example with
    /// DestroySharedPtr. The list getters pass it, together with the destroy function, to their
    /// ListWrapper. A zero handle yields zero without a native call.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        if(_sharedPtr != IntPtr.Zero)
            return DxfExportSetting_makeCopyStrakonToDxfSettings(_sharedPtr);
        return IntPtr.Zero;
    }

    /// <summary>
    /// Zero counts as empty without a native call. Any other value is judged by native code.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        if(psharedptr == IntPtr.Zero)
            return true;
        return DxfExportSetting_isEmptySharedPtrStrakonToDxfSettings(psharedptr);
    }

    /// <summary>
    /// Releases one handle. Zero is ignored, so passing the zero that CreateNonOwnedSharedPtr
    /// returns for a zero-handle wrapper does nothing.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        if(psharedptr != IntPtr.Zero)
            DxfExportSetting_destroyStrakonToDxfSettings(psharedptr);
    }

    /// <summary>
    /// The class has no Dispose, so the owned native object is released only when the garbage
    /// collector finalizes this wrapper, on the finalizer thread.
    /// </summary>
    ~StrakonToDxfSettings ()
    {
        // Taking the lock on the instance serializes the release with any other code that locks
        // the same instance.
        lock(this)
        {
            if(_sharedPtr != IntPtr.Zero)
            {
                DxfExportSetting_destroyStrakonToDxfSettings(_sharedPtr);
                // Zeroing after the destroy call makes any later pass skip the native call instead
                // of releasing the handle a second time.
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    /// <summary>
    /// The owned handle, passed by every native call in this class. It is protected, so derived
    /// types can read or replace it. It is zero only for a wrapper built from IntPtr.Zero or after
    /// finalization.
    /// </summary>
    protected IntPtr _sharedPtr;
    /// <summary>
    /// Hands out the owned handle without transferring ownership. The value stays valid only while
    /// this wrapper is alive, because the finalizer destroys it. CreateNonOwnedSharedPtr gives a
    /// handle with its own lifetime.
    /// </summary>
    public IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }

    /// <summary>
    /// String getters work through an out buffer: native code fills an ArrayFromC that is passed by
    /// ref.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getPathStrakonToDxfSettings(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setPathStrakonToDxfSettings(IntPtr ptr,
        ArrayFromC Path);

    public string Path
    {
        get {
            // Starts from an empty ArrayFromC(0) for the native getter to fill.
            ArrayFromC retVal = new ArrayFromC(0);
            DxfExportSetting_getPathStrakonToDxfSettings(ref retVal, _sharedPtr);
            // Converts the filled buffer to a managed string. The lambda, which reads Path again,
            // is only passed along and is not called here.
            return ArrayFromCSpecialization.DataAsString(retVal, ()=>Path);
        }
        set {
            // Copies the string into a temporary native buffer and passes it to native code by
            // value. The buffer is disposed as soon as the call returns, so anything native code
            // keeps has to be copied during the call.
            var value_native = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref value_native, value);
            DxfExportSetting_setPathStrakonToDxfSettings(_sharedPtr, value_native);
            value_native.Dispose();
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getFileNameStrakonToDxfSettings(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setFileNameStrakonToDxfSettings(IntPtr ptr,
        ArrayFromC FileName);

    /// <summary>
    /// Uses the same buffer round trip as Path. Each read allocates and converts again, so a caller
    /// that needs the value several times should read it once into a local.
    /// </summary>
    public string FileName
    {
        get {
            ArrayFromC retVal = new ArrayFromC(0);
            DxfExportSetting_getFileNameStrakonToDxfSettings(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(retVal, ()=>FileName);
        }
        set {
            var value_native = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref value_native, value);
            DxfExportSetting_setFileNameStrakonToDxfSettings(_sharedPtr, value_native);
            value_native.Dispose();
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getTargetFormatStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setTargetFormatStrakonToDxfSettings(IntPtr ptr,
        int TargetFormat);

    /// <summary>
    /// An int passed to and from native code unchanged. No range check happens here, so any int
    /// value reaches the native setter.
    /// </summary>
    public int TargetFormat
    {
        get {
            return DxfExportSetting_getTargetFormatStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setTargetFormatStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    /// <summary>
    /// Edit functions for the AutoCadVersions list. The getter binds add, clear, insert, remove and
    /// removeAt to the ListWrapper it returns, so edits made through that wrapper go to native
    /// code.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_resizeAutoCadVersionsStrakonToDxfSettings(IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_addAutoCadVersionsStrakonToDxfSettings(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_clearAutoCadVersionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_insertAutoCadVersionsStrakonToDxfSettings(IntPtr ptr, int idx, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_removeAutoCadVersionsStrakonToDxfSettings(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_removeAtAutoCadVersionsStrakonToDxfSettings(IntPtr ptr, int idx);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAutoCadVersionsStrakonToDxfSettings(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAutoCadVersionsStrakonToDxfSettings(IntPtr ptr,
        ArrayFromC AutoCadVersions);

    /// <summary>
    /// Each get builds a new ListWrapper. The native getter fills an array whose entries are each
    /// wrapped as a StringStruct, and the wrapper also receives a fresh handle from
    /// CreateNonOwnedSharedPtr plus the destroy function. Reading the property twice yields two
    /// wrappers and two extra native handles.
    /// </summary>
    public ListWrapper<StringStruct> AutoCadVersions
    {
        get {
            ArrayFromC retVal = new ArrayFromC(0);
            DxfExportSetting_getAutoCadVersionsStrakonToDxfSettings(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsListStructPtr<StringStruct>(retVal, intptr => new StringStruct(intptr), CreateNonOwnedSharedPtr(), DxfExportSetting_destroyStrakonToDxfSettings, DxfExportSetting_addAutoCadVersionsStrakonToDxfSettings, DxfExportSetting_clearAutoCadVersionsStrakonToDxfSettings, DxfExportSetting_insertAutoCadVersionsStrakonToDxfSettings, DxfExportSetting_removeAutoCadVersionsStrakonToDxfSettings, DxfExportSetting_removeAtAutoCadVersionsStrakonToDxfSettings);
        }
        set {
            var value_native = new ArrayFromC(0);
            // Collects each element's SharedPtr into a native array, so the entries travel as
            // handles rather than text. The array goes to native code in one call and is disposed
            // afterwards.
            ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref value_native, value, structPtr => structPtr.SharedPtr);
            DxfExportSetting_setAutoCadVersionsStrakonToDxfSettings(_sharedPtr, value_native);
            value_native.Dispose();
        }
    }
    /// <summary>
    /// Changes the native list length directly. newSize is not checked on this side, so only a
    /// fresh AutoCadVersions read shows the result.
    /// </summary>
    public void ResizeAutoCadVersions(int newSize)
    {
        DxfExportSetting_resizeAutoCadVersionsStrakonToDxfSettings(_sharedPtr, newSize);
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getTargetVersionStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setTargetVersionStrakonToDxfSettings(IntPtr ptr,
        int TargetVersion);

    /// <summary>
    /// An int pass-through. Nothing on this side links it to the AutoCadVersions list, so setting
    /// one leaves the other unchanged here.
    /// </summary>
    public int TargetVersion
    {
        get {
            return DxfExportSetting_getTargetVersionStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setTargetVersionStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getCanvasStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setCanvasStrakonToDxfSettings(IntPtr ptr,
        bool Canvas);

    /// <summary>
    /// A flag written through at once. Like every setter here, it changes the shared native object
    /// for every handle that refers to it.
    /// </summary>
    public bool Canvas
    {
        get {
            return DxfExportSetting_getCanvasStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setCanvasStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getAllSegmentsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAllSegmentsStrakonToDxfSettings(IntPtr ptr,
        bool AllSegments);

    /// <summary>
    /// Read again from native code on every access.
    /// </summary>
    public bool AllSegments
    {
        get {
            return DxfExportSetting_getAllSegmentsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setAllSegmentsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getNploElementsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setNploElementsStrakonToDxfSettings(IntPtr ptr,
        bool NploElements);

    /// <summary>
    /// A pass-through flag with no managed backing field.
    /// </summary>
    public bool NploElements
    {
        get {
            return DxfExportSetting_getNploElementsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setNploElementsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getWksCoordinatesStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setWksCoordinatesStrakonToDxfSettings(IntPtr ptr,
        bool WksCoordinates);

    /// <summary>
    /// A pass-through flag. Equals compares it in the same position it takes here.
    /// </summary>
    public bool WksCoordinates
    {
        get {
            return DxfExportSetting_getWksCoordinatesStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setWksCoordinatesStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getOutputAsBksStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setOutputAsBksStrakonToDxfSettings(IntPtr ptr,
        bool OutputAsBks);

    /// <summary>
    /// A pass-through flag, read and written on each access.
    /// </summary>
    public bool OutputAsBks
    {
        get {
            return DxfExportSetting_getOutputAsBksStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setOutputAsBksStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getBorderAndMarkingsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setBorderAndMarkingsStrakonToDxfSettings(IntPtr ptr,
        bool BorderAndMarkings);

    /// <summary>
    /// A pass-through flag. The getter calls native code each time it is read.
    /// </summary>
    public bool BorderAndMarkings
    {
        get {
            return DxfExportSetting_getBorderAndMarkingsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setBorderAndMarkingsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getOverwriteDimensionTextsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setOverwriteDimensionTextsStrakonToDxfSettings(IntPtr ptr,
        bool OverwriteDimensionTexts);

    /// <summary>
    /// A pass-through flag. Its value is not kept in this wrapper.
    /// </summary>
    public bool OverwriteDimensionTexts
    {
        get {
            return DxfExportSetting_getOverwriteDimensionTextsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setOverwriteDimensionTextsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getOverwriteByLayerLinesStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setOverwriteByLayerLinesStrakonToDxfSettings(IntPtr ptr,
        bool OverwriteByLayerLines);

    /// <summary>
    /// A pass-through flag. It sits beside OverwriteByLayerPens, but the code keeps no rule between
    /// the two.
    /// </summary>
    public bool OverwriteByLayerLines
    {
        get {
            return DxfExportSetting_getOverwriteByLayerLinesStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setOverwriteByLayerLinesStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getOverwriteByLayerPensStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setOverwriteByLayerPensStrakonToDxfSettings(IntPtr ptr,
        bool OverwriteByLayerPens);

    /// <summary>
    /// Independent of OverwriteByLayerLines on this side; each flag has its own native setter.
    /// </summary>
    public bool OverwriteByLayerPens
    {
        get {
            return DxfExportSetting_getOverwriteByLayerPensStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setOverwriteByLayerPensStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getEmptyLayersStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setEmptyLayersStrakonToDxfSettings(IntPtr ptr,
        bool EmptyLayers);

    /// <summary>
    /// A pass-through flag, compared last among the block of flags that Equals checks before
    /// TargetArea.
    /// </summary>
    public bool EmptyLayers
    {
        get {
            return DxfExportSetting_getEmptyLayersStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setEmptyLayersStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getTargetAreaStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setTargetAreaStrakonToDxfSettings(IntPtr ptr,
        int TargetArea);

    /// <summary>
    /// An int passed unchanged in both directions, with no range check here.
    /// </summary>
    public int TargetArea
    {
        get {
            return DxfExportSetting_getTargetAreaStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setTargetAreaStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    /// <summary>
    /// The AutoCadUnits list uses its own native edit functions, built in the same pattern as the
    /// AutoCadVersions list.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_resizeAutoCadUnitsStrakonToDxfSettings(IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_addAutoCadUnitsStrakonToDxfSettings(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_clearAutoCadUnitsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_insertAutoCadUnitsStrakonToDxfSettings(IntPtr ptr, int idx, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_removeAutoCadUnitsStrakonToDxfSettings(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_removeAtAutoCadUnitsStrakonToDxfSettings(IntPtr ptr, int idx);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAutoCadUnitsStrakonToDxfSettings(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAutoCadUnitsStrakonToDxfSettings(IntPtr ptr,
        ArrayFromC AutoCadUnits);

    /// <summary>
    /// Like AutoCadVersions, each read returns a new ListWrapper holding its own extra handle and
    /// the destroy function.
    /// </summary>
    public ListWrapper<StringStruct> AutoCadUnits
    {
        get {
            ArrayFromC retVal = new ArrayFromC(0);
            DxfExportSetting_getAutoCadUnitsStrakonToDxfSettings(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsListStructPtr<StringStruct>(retVal, intptr => new StringStruct(intptr), CreateNonOwnedSharedPtr(), DxfExportSetting_destroyStrakonToDxfSettings, DxfExportSetting_addAutoCadUnitsStrakonToDxfSettings, DxfExportSetting_clearAutoCadUnitsStrakonToDxfSettings, DxfExportSetting_insertAutoCadUnitsStrakonToDxfSettings, DxfExportSetting_removeAutoCadUnitsStrakonToDxfSettings, DxfExportSetting_removeAtAutoCadUnitsStrakonToDxfSettings);
        }
        set {
            var value_native = new ArrayFromC(0);
            // Elements go to native code as their handles, not their text.
            ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref value_native, value, structPtr => structPtr.SharedPtr);
            DxfExportSetting_setAutoCadUnitsStrakonToDxfSettings(_sharedPtr, value_native);
            value_native.Dispose();
        }
    }
    /// <summary>
    /// Resizes the native list directly, with no check of newSize here.
    /// </summary>
    public void ResizeAutoCadUnits(int newSize)
    {
        DxfExportSetting_resizeAutoCadUnitsStrakonToDxfSettings(_sharedPtr, newSize);
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getModelAreaUnitIndexStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setModelAreaUnitIndexStrakonToDxfSettings(IntPtr ptr,
        int ModelAreaUnitIndex);

    /// <summary>
    /// Stored as a plain int. Nothing here ties it to the length of AutoCadUnits, so an index past
    /// the end of that list is accepted by this setter.
    /// </summary>
    public int ModelAreaUnitIndex
    {
        get {
            return DxfExportSetting_getModelAreaUnitIndexStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setModelAreaUnitIndexStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getModelAreaAsBlockUnitIndexStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setModelAreaAsBlockUnitIndexStrakonToDxfSettings(IntPtr ptr,
        int ModelAreaAsBlockUnitIndex);

    /// <summary>
    /// A separate index with its own native field, set and read independently of
    /// ModelAreaUnitIndex.
    /// </summary>
    public int ModelAreaAsBlockUnitIndex
    {
        get {
            return DxfExportSetting_getModelAreaAsBlockUnitIndexStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setModelAreaAsBlockUnitIndexStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getPaperAreaUnitIndexStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setPaperAreaUnitIndexStrakonToDxfSettings(IntPtr ptr,
        int PaperAreaUnitIndex);

    /// <summary>
    /// A third independent index. None of the three is validated on this side.
    /// </summary>
    public int PaperAreaUnitIndex
    {
        get {
            return DxfExportSetting_getPaperAreaUnitIndexStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setPaperAreaUnitIndexStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern double DxfExportSetting_getUnitAsFactorStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setUnitAsFactorStrakonToDxfSettings(IntPtr ptr,
        double UnitAsFactor);

    /// <summary>
    /// A double passed unchanged. Zero, negative values, NaN and infinity all reach native code,
    /// since no check happens here.
    /// </summary>
    public double UnitAsFactor
    {
        get {
            return DxfExportSetting_getUnitAsFactorStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setUnitAsFactorStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getPolygonStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setPolygonStrakonToDxfSettings(IntPtr ptr,
        bool Polygon);

    /// <summary>
    /// A pass-through flag.
    /// </summary>
    public bool Polygon
    {
        get {
            return DxfExportSetting_getPolygonStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setPolygonStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getReinforcementStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setReinforcementStrakonToDxfSettings(IntPtr ptr,
        int Reinforcement);

    /// <summary>
    /// An int pass-through with no range check.
    /// </summary>
    public int Reinforcement
    {
        get {
            return DxfExportSetting_getReinforcementStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setReinforcementStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getLinearDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setLinearDimensionsStrakonToDxfSettings(IntPtr ptr,
        int LinearDimensions);

    /// <summary>
    /// The dimension settings from here through IsometricDimensions are plain ints, each with its
    /// own native getter and setter.
    /// </summary>
    public int LinearDimensions
    {
        get {
            return DxfExportSetting_getLinearDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setLinearDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getRadiiDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setRadiiDimensionsStrakonToDxfSettings(IntPtr ptr,
        int RadiiDimensions);

    /// <summary>
    /// An int pass-through, independent of LinearDimensions.
    /// </summary>
    public int RadiiDimensions
    {
        get {
            return DxfExportSetting_getRadiiDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setRadiiDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getDiameterDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setDiameterDimensionsStrakonToDxfSettings(IntPtr ptr,
        int DiameterDimensions);

    /// <summary>
    /// An int pass-through.
    /// </summary>
    public int DiameterDimensions
    {
        get {
            return DxfExportSetting_getDiameterDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setDiameterDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getAngleDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAngleDimensionsStrakonToDxfSettings(IntPtr ptr,
        int AngleDimensions);

    /// <summary>
    /// An int pass-through, read again from native code on every access.
    /// </summary>
    public int AngleDimensions
    {
        get {
            return DxfExportSetting_getAngleDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setAngleDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getArcDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setArcDimensionsStrakonToDxfSettings(IntPtr ptr,
        int ArcDimensions);

    /// <summary>
    /// An int pass-through.
    /// </summary>
    public int ArcDimensions
    {
        get {
            return DxfExportSetting_getArcDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setArcDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getDatumLevelDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setDatumLevelDimensionsStrakonToDxfSettings(IntPtr ptr,
        int DatumLevelDimensions);

    /// <summary>
    /// An int pass-through.
    /// </summary>
    public int DatumLevelDimensions
    {
        get {
            return DxfExportSetting_getDatumLevelDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setDatumLevelDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getSlopeDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setSlopeDimensionsStrakonToDxfSettings(IntPtr ptr,
        int SlopeDimensions);

    /// <summary>
    /// An int pass-through.
    /// </summary>
    public int SlopeDimensions
    {
        get {
            return DxfExportSetting_getSlopeDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setSlopeDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getIsometricDimensionsStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setIsometricDimensionsStrakonToDxfSettings(IntPtr ptr,
        int IsometricDimensions);

    /// <summary>
    /// The last dimension setting. Equals compares it just before the hatch settings.
    /// </summary>
    public int IsometricDimensions
    {
        get {
            return DxfExportSetting_getIsometricDimensionsStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setIsometricDimensionsStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getStandardHatchStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setStandardHatchStrakonToDxfSettings(IntPtr ptr,
        int StandardHatch);

    /// <summary>
    /// The three hatch settings are independent ints with separate native fields.
    /// </summary>
    public int StandardHatch
    {
        get {
            return DxfExportSetting_getStandardHatchStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setStandardHatchStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getDesignHatchStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setDesignHatchStrakonToDxfSettings(IntPtr ptr,
        int DesignHatch);

    /// <summary>
    /// An int pass-through.
    /// </summary>
    public int DesignHatch
    {
        get {
            return DxfExportSetting_getDesignHatchStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setDesignHatchStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern int DxfExportSetting_getColorHatchStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setColorHatchStrakonToDxfSettings(IntPtr ptr,
        int ColorHatch);

    /// <summary>
    /// An int pass-through.
    /// </summary>
    public int ColorHatch
    {
        get {
            return DxfExportSetting_getColorHatchStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setColorHatchStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getAssignFileNameStrakonToDxfSettings(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAssignFileNameStrakonToDxfSettings(IntPtr ptr,
        ArrayFromC AssignFileName);

    /// <summary>
    /// Uses the same buffer round trip as Path, with a temporary native buffer in the setter that
    /// is disposed after the call.
    /// </summary>
    public string AssignFileName
    {
        get {
            ArrayFromC retVal = new ArrayFromC(0);
            DxfExportSetting_getAssignFileNameStrakonToDxfSettings(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(retVal, ()=>AssignFileName);
        }
        set {
            var value_native = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref value_native, value);
            DxfExportSetting_setAssignFileNameStrakonToDxfSettings(_sharedPtr, value_native);
            value_native.Dispose();
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getAttributesWithoutAssignmentStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setAttributesWithoutAssignmentStrakonToDxfSettings(IntPtr ptr,
        bool AttributesWithoutAssignment);

    /// <summary>
    /// A pass-through flag. It is compared between AssignFileName and PlotStyleSheet in Equals.
    /// </summary>
    public bool AttributesWithoutAssignment
    {
        get {
            return DxfExportSetting_getAttributesWithoutAssignmentStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setAttributesWithoutAssignmentStrakonToDxfSettings(_sharedPtr, value);
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_getPlotStyleSheetStrakonToDxfSettings(ref ArrayFromC retVal, IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setPlotStyleSheetStrakonToDxfSettings(IntPtr ptr,
        ArrayFromC PlotStyleSheet);

    /// <summary>
    /// A string property using the same buffer round trip as Path. Each read allocates and converts
    /// again.
    /// </summary>
    public string PlotStyleSheet
    {
        get {
            ArrayFromC retVal = new ArrayFromC(0);
            DxfExportSetting_getPlotStyleSheetStrakonToDxfSettings(ref retVal, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(retVal, ()=>PlotStyleSheet);
        }
        set {
            var value_native = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref value_native, value);
            DxfExportSetting_setPlotStyleSheetStrakonToDxfSettings(_sharedPtr, value_native);
            value_native.Dispose();
        }
    }

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool DxfExportSetting_getStreetNrwStrakonToDxfSettings(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void DxfExportSetting_setStreetNrwStrakonToDxfSettings(IntPtr ptr,
        bool StreetNrw);

    /// <summary>
    /// The last property that Equals compares. A mismatch here is found only after every earlier
    /// setting has matched.
    /// </summary>
    public bool StreetNrw
    {
        get {
            return DxfExportSetting_getStreetNrwStrakonToDxfSettings(_sharedPtr);
        }
        set {
            DxfExportSetting_setStreetNrwStrakonToDxfSettings(_sharedPtr, value);
        }
    }
} 
} // namespace Fensarex.StrakonInterfaces.DxfExportSetting
