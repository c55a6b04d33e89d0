/*
 * Wraps a native prefab correction settings object, held as an opaque handle in _sharedPtr, behind
 * a managed class whose properties read and write each setting through P/Invoke calls into
 * dkse-x64.dll. A wrapper gets its handle in one of two ways: the parameterless constructor
 * creates a fresh native object, or the IntPtr constructor adopts an existing handle. From then on
 * the wrapper owns that handle, and its finalizer passes it to the native destroy function.
 * Handles given out by CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr belong to no
 * wrapper, so the caller releases them with DestroySharedPtr or hands them to the IntPtr
 * constructor. Equality compares setting values read back from both native objects. Cloning goes
 * through the native clone function and never copies the managed field.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// The only managed state is the handle. Every setting lives in the native object, so
    /// comparing, cloning and reading all go through native calls. No IDisposable is implemented,
    /// so the native object's lifetime is tied to garbage collection of the wrapper.
    /// </summary>
    [Serializable]
    public class PrefabCorrectionData : IEquatable<PrefabCorrectionData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Opaque handle to the native object. IntPtr.Zero means empty, and every method here that
        /// checks the handle treats zero that way. It is protected, so derived classes can read or
        /// replace it. The finalizer zeroes it after destroying, so later checks in this wrapper
        /// see it as released.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Allocates a new native object and returns its handle. The parameterless constructor is
        /// its only caller, and the handle it returns is owned by that new wrapper.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makePrefabCorrectionData")]
        private static extern IntPtr DialogConfiguration_makePrefabCorrectionData();
        /// <summary>
        /// Returns a new handle made from the given one. CreateNonOwnedSharedPtr is its only caller
        /// and passes the result straight back to the caller without wrapping it. Whether the new
        /// handle shares or duplicates the object is settled in the native library.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCopyPrefabCorrectionData")]
        private static extern IntPtr DialogConfiguration_makeCopyPrefabCorrectionData(IntPtr ptr);
        /// <summary>
        /// Called only by MakeClone. Its result is adopted by a fresh wrapper, which destroys it
        /// when finalized, so the clone's lifetime is independent of the source wrapper's.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeClonePrefabCorrectionData")]
        private static extern IntPtr DialogConfiguration_makeClonePrefabCorrectionData(IntPtr ptr);
        /// <summary>
        /// Its result is returned unwrapped by CreateNonOwnedEmptySharedPtr, so no finalizer in
        /// this class ever destroys a handle made here; the receiver of that handle must release
        /// it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeEmptySharedPtrPrefabCorrectionData")]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrPrefabCorrectionData();
        /// <summary>
        /// Only reached through IsEmptySharedPtr for nonzero handles, because the zero test there
        /// short-circuits first. The bool return uses the default bool marshalling, a 4-byte value
        /// where any nonzero result reads as true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_isEmptySharedPtrPrefabCorrectionData")]
        private static extern bool DialogConfiguration_isEmptySharedPtrPrefabCorrectionData(IntPtr ptr);
        /// <summary>
        /// Called from the finalizer for owned handles and from DestroySharedPtr for unwrapped
        /// ones. Both callers skip IntPtr.Zero, so this class never passes it a zero handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_destroyPrefabCorrectionData")]
        private static extern void DialogConfiguration_destroyPrefabCorrectionData(IntPtr ptr);
        /// <summary>
        /// Every setting has a get and a set entry point that take the handle first. The properties
        /// below forward _sharedPtr unchanged and cache nothing, so each property read is a native
        /// call that reflects the current native state.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getThicknessHalfFinishedPartPrefabCorrectionData")]
        private static extern double DialogConfiguration_getThicknessHalfFinishedPartPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setThicknessHalfFinishedPartPrefabCorrectionData")]
        private static extern void DialogConfiguration_setThicknessHalfFinishedPartPrefabCorrectionData(IntPtr ptr, double ThicknessHalfFinishedPart);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getThicknessFinishedSlabPrefabCorrectionData")]
        private static extern double DialogConfiguration_getThicknessFinishedSlabPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setThicknessFinishedSlabPrefabCorrectionData")]
        private static extern void DialogConfiguration_setThicknessFinishedSlabPrefabCorrectionData(IntPtr ptr, double ThicknessFinishedSlab);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getTopEdgeFinishedSlabPrefabCorrectionData")]
        private static extern double DialogConfiguration_getTopEdgeFinishedSlabPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setTopEdgeFinishedSlabPrefabCorrectionData")]
        private static extern void DialogConfiguration_setTopEdgeFinishedSlabPrefabCorrectionData(IntPtr ptr, double TopEdgeFinishedSlab);
        /// <summary>
        /// The top and bottom stucco thicknesses are separate native settings with separate entry
        /// points. Setting one never touches the other from the managed side.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getStuccoThicknessTopPrefabCorrectionData")]
        private static extern double DialogConfiguration_getStuccoThicknessTopPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setStuccoThicknessTopPrefabCorrectionData")]
        private static extern void DialogConfiguration_setStuccoThicknessTopPrefabCorrectionData(IntPtr ptr, double StuccoThicknessTop);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getStuccoThicknessBottomPrefabCorrectionData")]
        private static extern double DialogConfiguration_getStuccoThicknessBottomPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setStuccoThicknessBottomPrefabCorrectionData")]
        private static extern void DialogConfiguration_setStuccoThicknessBottomPrefabCorrectionData(IntPtr ptr, double StuccoThicknessBottom);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getJointParallelToBearingDirectionPrefabCorrectionData")]
        private static extern double DialogConfiguration_getJointParallelToBearingDirectionPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setJointParallelToBearingDirectionPrefabCorrectionData")]
        private static extern void DialogConfiguration_setJointParallelToBearingDirectionPrefabCorrectionData(IntPtr ptr, double JointParallelToBearingDirection);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getJointParallelToCrossingDirectionPrefabCorrectionData")]
        private static extern double DialogConfiguration_getJointParallelToCrossingDirectionPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setJointParallelToCrossingDirectionPrefabCorrectionData")]
        private static extern void DialogConfiguration_setJointParallelToCrossingDirectionPrefabCorrectionData(IntPtr ptr, double JointParallelToCrossingDirection);
        /// <summary>
        /// Integer settings such as this grade, and the pen, font, line type, unit and separator
        /// settings further down, cross the boundary as raw int values. No range check happens on
        /// the managed side, so any int reaches the native setter exactly as given.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getConcreteGradePrefabCorrectionData")]
        private static extern int DialogConfiguration_getConcreteGradePrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setConcreteGradePrefabCorrectionData")]
        private static extern void DialogConfiguration_setConcreteGradePrefabCorrectionData(IntPtr ptr, int ConcreteGrade);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getPartTypeAdministrationPrefabCorrectionData")]
        private static extern int DialogConfiguration_getPartTypeAdministrationPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setPartTypeAdministrationPrefabCorrectionData")]
        private static extern void DialogConfiguration_setPartTypeAdministrationPrefabCorrectionData(IntPtr ptr, int PartTypeAdministration);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getTopSidePrefabCorrectionData")]
        private static extern int DialogConfiguration_getTopSidePrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setTopSidePrefabCorrectionData")]
        private static extern void DialogConfiguration_setTopSidePrefabCorrectionData(IntPtr ptr, int TopSide);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getSlabPenPrefabCorrectionData")]
        private static extern int DialogConfiguration_getSlabPenPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setSlabPenPrefabCorrectionData")]
        private static extern void DialogConfiguration_setSlabPenPrefabCorrectionData(IntPtr ptr, int SlabPen);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getSlabLineTypePrefabCorrectionData")]
        private static extern int DialogConfiguration_getSlabLineTypePrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setSlabLineTypePrefabCorrectionData")]
        private static extern void DialogConfiguration_setSlabLineTypePrefabCorrectionData(IntPtr ptr, int SlabLineType);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getItemNumberFontPrefabCorrectionData")]
        private static extern int DialogConfiguration_getItemNumberFontPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setItemNumberFontPrefabCorrectionData")]
        private static extern void DialogConfiguration_setItemNumberFontPrefabCorrectionData(IntPtr ptr, int ItemNumberFont);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getItemNumberPenPrefabCorrectionData")]
        private static extern int DialogConfiguration_getItemNumberPenPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setItemNumberPenPrefabCorrectionData")]
        private static extern void DialogConfiguration_setItemNumberPenPrefabCorrectionData(IntPtr ptr, int ItemNumberPen);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getItemNumberHeightPrefabCorrectionData")]
        private static extern double DialogConfiguration_getItemNumberHeightPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setItemNumberHeightPrefabCorrectionData")]
        private static extern void DialogConfiguration_setItemNumberHeightPrefabCorrectionData(IntPtr ptr, double ItemNumberHeight);
        /// <summary>
        /// bool parameters and returns in this and the other flag settings use the default bool
        /// marshalling as a 4-byte value. The native side receives 0 or 1, and any nonzero value it
        /// returns reads as true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getAngleItemTextAutomaticPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getAngleItemTextAutomaticPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setAngleItemTextAutomaticPrefabCorrectionData")]
        private static extern void DialogConfiguration_setAngleItemTextAutomaticPrefabCorrectionData(IntPtr ptr, bool AngleItemTextAutomatic);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getAngleItemTextPrefabCorrectionData")]
        private static extern double DialogConfiguration_getAngleItemTextPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setAngleItemTextPrefabCorrectionData")]
        private static extern void DialogConfiguration_setAngleItemTextPrefabCorrectionData(IntPtr ptr, double AngleItemText);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getRepresentationDimensionUnitPrefabCorrectionData")]
        private static extern int DialogConfiguration_getRepresentationDimensionUnitPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setRepresentationDimensionUnitPrefabCorrectionData")]
        private static extern void DialogConfiguration_setRepresentationDimensionUnitPrefabCorrectionData(IntPtr ptr, int RepresentationDimensionUnit);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getRepresentationShowDimensionUnitPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getRepresentationShowDimensionUnitPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setRepresentationShowDimensionUnitPrefabCorrectionData")]
        private static extern void DialogConfiguration_setRepresentationShowDimensionUnitPrefabCorrectionData(IntPtr ptr, bool RepresentationShowDimensionUnit);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getArrowLengthBearingDirectionPrefabCorrectionData")]
        private static extern double DialogConfiguration_getArrowLengthBearingDirectionPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setArrowLengthBearingDirectionPrefabCorrectionData")]
        private static extern void DialogConfiguration_setArrowLengthBearingDirectionPrefabCorrectionData(IntPtr ptr, double ArrowLengthBearingDirection);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getSlabDescriptionsPrefabCorrectionData")]
        private static extern int DialogConfiguration_getSlabDescriptionsPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setSlabDescriptionsPrefabCorrectionData")]
        private static extern void DialogConfiguration_setSlabDescriptionsPrefabCorrectionData(IntPtr ptr, int SlabDescriptions);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getTextSizePrefabCorrectionData")]
        private static extern int DialogConfiguration_getTextSizePrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setTextSizePrefabCorrectionData")]
        private static extern void DialogConfiguration_setTextSizePrefabCorrectionData(IntPtr ptr, int TextSize);
        /// <summary>
        /// Text settings travel as ArrayFromC instead of string. Note the argument order: the ref
        /// result parameter comes first and the handle second, the reverse of the plain getters, so
        /// a new text getter must keep this order.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getHeaderTextPrefabCorrectionData")]
        private static extern void DialogConfiguration_getHeaderTextPrefabCorrectionData(ref ArrayFromC retVal, IntPtr ptr);
        /// <summary>
        /// The setter takes the ArrayFromC by value after the handle. The HeaderText property fills
        /// it from the managed string beforehand and disposes it afterwards.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setHeaderTextPrefabCorrectionData")]
        private static extern void DialogConfiguration_setHeaderTextPrefabCorrectionData(IntPtr ptr, ArrayFromC HeaderText);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getRebarSteelGradePrefabCorrectionData")]
        private static extern int DialogConfiguration_getRebarSteelGradePrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setRebarSteelGradePrefabCorrectionData")]
        private static extern void DialogConfiguration_setRebarSteelGradePrefabCorrectionData(IntPtr ptr, int RebarSteelGrade);
        /// <summary>
        /// BearingDir and CrossingDir, and their Top variants below, are four independent double
        /// settings. No relation between them is enforced on the managed side.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getBearingDirPrefabCorrectionData")]
        private static extern double DialogConfiguration_getBearingDirPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setBearingDirPrefabCorrectionData")]
        private static extern void DialogConfiguration_setBearingDirPrefabCorrectionData(IntPtr ptr, double BearingDir);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getCrossingDirPrefabCorrectionData")]
        private static extern double DialogConfiguration_getCrossingDirPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setCrossingDirPrefabCorrectionData")]
        private static extern void DialogConfiguration_setCrossingDirPrefabCorrectionData(IntPtr ptr, double CrossingDir);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getBearingDirTopPrefabCorrectionData")]
        private static extern double DialogConfiguration_getBearingDirTopPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setBearingDirTopPrefabCorrectionData")]
        private static extern void DialogConfiguration_setBearingDirTopPrefabCorrectionData(IntPtr ptr, double BearingDirTop);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getCrossingDirTopPrefabCorrectionData")]
        private static extern double DialogConfiguration_getCrossingDirTopPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setCrossingDirTopPrefabCorrectionData")]
        private static extern void DialogConfiguration_setCrossingDirTopPrefabCorrectionData(IntPtr ptr, double CrossingDirTop);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getConcreteCoverPrefabCorrectionData")]
        private static extern double DialogConfiguration_getConcreteCoverPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setConcreteCoverPrefabCorrectionData")]
        private static extern void DialogConfiguration_setConcreteCoverPrefabCorrectionData(IntPtr ptr, double ConcreteCover);
        /// <summary>
        /// The flag that places the lap and the lap value below are stored through separate calls.
        /// Setting the flag to false leaves the stored ReinforcementLap value as it was on the
        /// managed side.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getPlaceReinforcementLapPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getPlaceReinforcementLapPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setPlaceReinforcementLapPrefabCorrectionData")]
        private static extern void DialogConfiguration_setPlaceReinforcementLapPrefabCorrectionData(IntPtr ptr, bool PlaceReinforcementLap);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getReinforcementLapPrefabCorrectionData")]
        private static extern double DialogConfiguration_getReinforcementLapPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setReinforcementLapPrefabCorrectionData")]
        private static extern void DialogConfiguration_setReinforcementLapPrefabCorrectionData(IntPtr ptr, double ReinforcementLap);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getBendingShapePrefabCorrectionData")]
        private static extern int DialogConfiguration_getBendingShapePrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setBendingShapePrefabCorrectionData")]
        private static extern void DialogConfiguration_setBendingShapePrefabCorrectionData(IntPtr ptr, int BendingShape);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getLabelReinforcementLapPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getLabelReinforcementLapPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setLabelReinforcementLapPrefabCorrectionData")]
        private static extern void DialogConfiguration_setLabelReinforcementLapPrefabCorrectionData(IntPtr ptr, bool LabelReinforcementLap);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getReinforcementLapFontPrefabCorrectionData")]
        private static extern int DialogConfiguration_getReinforcementLapFontPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setReinforcementLapFontPrefabCorrectionData")]
        private static extern void DialogConfiguration_setReinforcementLapFontPrefabCorrectionData(IntPtr ptr, int ReinforcementLapFont);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getReinforcementLapPenPrefabCorrectionData")]
        private static extern int DialogConfiguration_getReinforcementLapPenPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setReinforcementLapPenPrefabCorrectionData")]
        private static extern void DialogConfiguration_setReinforcementLapPenPrefabCorrectionData(IntPtr ptr, int ReinforcementLapPen);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getReinforcementLapHeightPrefabCorrectionData")]
        private static extern double DialogConfiguration_getReinforcementLapHeightPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setReinforcementLapHeightPrefabCorrectionData")]
        private static extern void DialogConfiguration_setReinforcementLapHeightPrefabCorrectionData(IntPtr ptr, double ReinforcementLapHeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getTextSpacingPrefabCorrectionData")]
        private static extern int DialogConfiguration_getTextSpacingPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setTextSpacingPrefabCorrectionData")]
        private static extern void DialogConfiguration_setTextSpacingPrefabCorrectionData(IntPtr ptr, int TextSpacing);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getReinforcementLapDimensionUnitPrefabCorrectionData")]
        private static extern int DialogConfiguration_getReinforcementLapDimensionUnitPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setReinforcementLapDimensionUnitPrefabCorrectionData")]
        private static extern void DialogConfiguration_setReinforcementLapDimensionUnitPrefabCorrectionData(IntPtr ptr, int ReinforcementLapDimensionUnit);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getReinforcementLapShowDimensionUnitPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getReinforcementLapShowDimensionUnitPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setReinforcementLapShowDimensionUnitPrefabCorrectionData")]
        private static extern void DialogConfiguration_setReinforcementLapShowDimensionUnitPrefabCorrectionData(IntPtr ptr, bool ReinforcementLapShowDimensionUnit);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getDecimalPlacesPrefabCorrectionData")]
        private static extern int DialogConfiguration_getDecimalPlacesPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setDecimalPlacesPrefabCorrectionData")]
        private static extern void DialogConfiguration_setDecimalPlacesPrefabCorrectionData(IntPtr ptr, int DecimalPlaces);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getDecimalSeparatorPrefabCorrectionData")]
        private static extern int DialogConfiguration_getDecimalSeparatorPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setDecimalSeparatorPrefabCorrectionData")]
        private static extern void DialogConfiguration_setDecimalSeparatorPrefabCorrectionData(IntPtr ptr, int DecimalSeparator);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getEnableAdditionalTextPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getEnableAdditionalTextPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setEnableAdditionalTextPrefabCorrectionData")]
        private static extern void DialogConfiguration_setEnableAdditionalTextPrefabCorrectionData(IntPtr ptr, bool EnableAdditionalText);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getAdditionalTextPenPrefabCorrectionData")]
        private static extern int DialogConfiguration_getAdditionalTextPenPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setAdditionalTextPenPrefabCorrectionData")]
        private static extern void DialogConfiguration_setAdditionalTextPenPrefabCorrectionData(IntPtr ptr, int AdditionalTextPen);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getAdditionalTextHeightPrefabCorrectionData")]
        private static extern double DialogConfiguration_getAdditionalTextHeightPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setAdditionalTextHeightPrefabCorrectionData")]
        private static extern void DialogConfiguration_setAdditionalTextHeightPrefabCorrectionData(IntPtr ptr, double AdditionalTextHeight);
        /// <summary>
        /// Follows the same layout as the header text pair: ref ArrayFromC result first, then the
        /// handle; the setter takes the array by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getAdditionalTextPrefabCorrectionData")]
        private static extern void DialogConfiguration_getAdditionalTextPrefabCorrectionData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setAdditionalTextPrefabCorrectionData")]
        private static extern void DialogConfiguration_setAdditionalTextPrefabCorrectionData(IntPtr ptr, ArrayFromC AdditionalText);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getShowLatticeGirderInPlanViewPrefabCorrectionData")]
        private static extern bool DialogConfiguration_getShowLatticeGirderInPlanViewPrefabCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setShowLatticeGirderInPlanViewPrefabCorrectionData")]
        private static extern void DialogConfiguration_setShowLatticeGirderInPlanViewPrefabCorrectionData(IntPtr ptr, bool ShowLatticeGirderInPlanView);

        /// <summary>
        /// Compares by value. It reads each of the 46 settings from both native objects in order
        /// and returns false at the first difference, so the cost depends on where the first
        /// mismatch sits. Handles are never compared, so two wrappers over different native objects
        /// with the same settings are equal. Each check makes two native calls, and the two text
        /// checks also build two strings each.
        /// </summary>
        public bool Equals(PrefabCorrectionData other)
        {
            // double.Equals is an exact comparison. Values that differ only in the last bit count
            // as different: 0.1 + 0.2 and 0.3 compare unequal here. Unlike ==, it treats NaN as
            // equal to NaN.
            if (!ThicknessHalfFinishedPart.Equals(other.ThicknessHalfFinishedPart)) return false;
            if (!ThicknessFinishedSlab.Equals(other.ThicknessFinishedSlab)) return false;
            if (!TopEdgeFinishedSlab.Equals(other.TopEdgeFinishedSlab)) return false;
            if (!StuccoThicknessTop.Equals(other.StuccoThicknessTop)) return false;
            if (!StuccoThicknessBottom.Equals(other.StuccoThicknessBottom)) return false;
            if (!JointParallelToBearingDirection.Equals(other.JointParallelToBearingDirection)) return false;
            if (!JointParallelToCrossingDirection.Equals(other.JointParallelToCrossingDirection)) return false;
            // Integer settings compare by exact value, so two grades of 25 and 25 match, while 25
            // and 30 stop the comparison here.
            if (!ConcreteGrade.Equals(other.ConcreteGrade)) return false;
            if (!PartTypeAdministration.Equals(other.PartTypeAdministration)) return false;
            if (!TopSide.Equals(other.TopSide)) return false;
            if (!SlabPen.Equals(other.SlabPen)) return false;
            if (!SlabLineType.Equals(other.SlabLineType)) return false;
            if (!ItemNumberFont.Equals(other.ItemNumberFont)) return false;
            if (!ItemNumberPen.Equals(other.ItemNumberPen)) return false;
            if (!ItemNumberHeight.Equals(other.ItemNumberHeight)) return false;
            // The automatic-angle flag and the angle below are checked separately. Wrappers that
            // both have the flag set still differ if their stored AngleItemText values differ.
            if (!AngleItemTextAutomatic.Equals(other.AngleItemTextAutomatic)) return false;
            if (!AngleItemText.Equals(other.AngleItemText)) return false;
            if (!RepresentationDimensionUnit.Equals(other.RepresentationDimensionUnit)) return false;
            if (!RepresentationShowDimensionUnit.Equals(other.RepresentationShowDimensionUnit)) return false;
            if (!ArrowLengthBearingDirection.Equals(other.ArrowLengthBearingDirection)) return false;
            if (!SlabDescriptions.Equals(other.SlabDescriptions)) return false;
            if (!TextSize.Equals(other.TextSize)) return false;
            // string.Equals compares ordinally and case-sensitively, so "Slab" and "slab" differ,
            // as do strings that differ only by trailing spaces.
            if (!HeaderText.Equals(other.HeaderText)) return false;
            if (!RebarSteelGrade.Equals(other.RebarSteelGrade)) return false;
            if (!BearingDir.Equals(other.BearingDir)) return false;
            if (!CrossingDir.Equals(other.CrossingDir)) return false;
            if (!BearingDirTop.Equals(other.BearingDirTop)) return false;
            if (!CrossingDirTop.Equals(other.CrossingDirTop)) return false;
            if (!ConcreteCover.Equals(other.ConcreteCover)) return false;
            // The lap flag and the lap value are compared independently, even when the flag is
            // false in both.
            if (!PlaceReinforcementLap.Equals(other.PlaceReinforcementLap)) return false;
            if (!ReinforcementLap.Equals(other.ReinforcementLap)) return false;
            if (!BendingShape.Equals(other.BendingShape)) return false;
            if (!LabelReinforcementLap.Equals(other.LabelReinforcementLap)) return false;
            if (!ReinforcementLapFont.Equals(other.ReinforcementLapFont)) return false;
            if (!ReinforcementLapPen.Equals(other.ReinforcementLapPen)) return false;
            if (!ReinforcementLapHeight.Equals(other.ReinforcementLapHeight)) return false;
            if (!TextSpacing.Equals(other.TextSpacing)) return false;
            if (!ReinforcementLapDimensionUnit.Equals(other.ReinforcementLapDimensionUnit)) return false;
            if (!ReinforcementLapShowDimensionUnit.Equals(other.ReinforcementLapShowDimensionUnit)) return false;
            if (!DecimalPlaces.Equals(other.DecimalPlaces)) return false;
            if (!DecimalSeparator.Equals(other.DecimalSeparator)) return false;
            if (!EnableAdditionalText.Equals(other.EnableAdditionalText)) return false;
            if (!AdditionalTextPen.Equals(other.AdditionalTextPen)) return false;
            if (!AdditionalTextHeight.Equals(other.AdditionalTextHeight)) return false;
            // Same ordinal, case-sensitive comparison as HeaderText, applied to the additional
            // text, whatever EnableAdditionalText holds.
            if (!AdditionalText.Equals(other.AdditionalText)) return false;
            if (!ShowLatticeGirderInPlanView.Equals(other.ShowLatticeGirderInPlanView)) return false;
            // Reached only when all 46 settings match.
            return true;
        }

        /// <summary>
        /// Returns null for an empty wrapper instead of asking the native side to clone a zero
        /// handle. Otherwise the new wrapper adopts the native clone's handle and is its sole
        /// owner, so it and this wrapper each destroy their own handle when finalized.
        /// </summary>
        public PrefabCorrectionData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            IntPtr temp = DialogConfiguration_makeClonePrefabCorrectionData(_sharedPtr);
            return new PrefabCorrectionData(temp);
        }

        /// <summary>
        /// Hides object.MemberwiseClone for calls made from within this class, so such a call
        /// throws instead of copying _sharedPtr into a second wrapper. A copied field would leave
        /// two finalizers passing the same handle to the destroy function. Being private, it does
        /// not affect calls made from a derived class.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point. It returns the MakeClone result typed as object, which is null
        /// when this wrapper is empty.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Static, and needs no wrapper. The returned handle belongs to the caller, who must
        /// eventually give it to DestroySharedPtr or to the IntPtr constructor, which then takes it
        /// over.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrPrefabCorrectionData();
        }

        /// <summary>
        /// Creates a fresh native object owned by this wrapper, then runs an optional initializer
        /// located by reflection.
        /// </summary>
        public PrefabCorrectionData()
        {
            // The handle is stored before the reflective call below, so an initializer that sets
            // properties already writes into the new native object.
            _sharedPtr = DialogConfiguration_makePrefabCorrectionData();
            // GetType returns the runtime type, so a derived class can supply the method.
            // Type.GetMethod with just a name finds only public methods and throws
            // AmbiguousMatchException if several public overloads share the name. Invoke with a
            // null argument list requires a method without parameters.
            var defaultconstructor = GetType().GetMethod("DefaultPrefabCorrectionData");
            // When no such method is found, the native object keeps whatever state the native
            // create function gave it.
            if (defaultconstructor != null)
                defaultconstructor.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the given handle without calling the native side. From here on this wrapper's
        /// finalizer destroys it, so the same handle must not also go to another wrapper or to
        /// DestroySharedPtr. IntPtr.Zero is accepted and gives an empty wrapper: MakeClone returns
        /// null and CreateNonOwnedSharedPtr returns zero for it.
        /// </summary>
        public PrefabCorrectionData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Gives the caller a new handle from the native copy function while this wrapper keeps its
        /// own. The returned handle is not tracked here, so the caller must release it with
        /// DestroySharedPtr or pass it to the IntPtr constructor. An empty wrapper returns
        /// IntPtr.Zero without any native call.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyPrefabCorrectionData(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// Treats IntPtr.Zero as empty without a native call. For any other handle the native check
        /// decides, so a nonzero handle is reported empty only when the native side says so.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrPrefabCorrectionData(psharedptr));
        }

        /// <summary>
        /// Releases a handle that no wrapper owns, such as one from the two CreateNonOwned methods;
        /// zero is ignored. It must not be used on a handle a wrapper still owns, such as the value
        /// of SharedPtr, because that wrapper's finalizer would destroy it again.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyPrefabCorrectionData(psharedptr);
        }

        /// <summary>
        /// Releases the owned handle when the garbage collector finalizes the wrapper. The class
        /// has no Dispose, so the native object stays alive until that point.
        /// </summary>
        ~PrefabCorrectionData()
        {
            // Locks on the wrapper instance itself. Any other code that locks the same instance is
            // held off until the release has finished.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyPrefabCorrectionData(_sharedPtr);
                    // Zeroing after the destroy call marks the wrapper as empty, so another pass
                    // through this block skips the destroy call instead of repeating it.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Exposes the owned handle itself. It remains valid only while this wrapper has not been
        /// finalized, and callers must not destroy it; CreateNonOwnedSharedPtr gives a handle with
        /// a lifetime of its own.
        /// </summary>
        public IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }

        /// <summary>
        /// Each property forwards to its native pair with _sharedPtr. Setters pass any value,
        /// including negative numbers or NaN, to the native side unchanged, and getters return
        /// whatever the native side reports.
        /// </summary>
        public double ThicknessHalfFinishedPart
        {
            get
            {
                return DialogConfiguration_getThicknessHalfFinishedPartPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setThicknessHalfFinishedPartPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double ThicknessFinishedSlab
        {
            get
            {
                return DialogConfiguration_getThicknessFinishedSlabPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setThicknessFinishedSlabPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double TopEdgeFinishedSlab
        {
            get
            {
                return DialogConfiguration_getTopEdgeFinishedSlabPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setTopEdgeFinishedSlabPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double StuccoThicknessTop
        {
            get
            {
                return DialogConfiguration_getStuccoThicknessTopPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setStuccoThicknessTopPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double StuccoThicknessBottom
        {
            get
            {
                return DialogConfiguration_getStuccoThicknessBottomPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setStuccoThicknessBottomPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double JointParallelToBearingDirection
        {
            get
            {
                return DialogConfiguration_getJointParallelToBearingDirectionPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setJointParallelToBearingDirectionPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double JointParallelToCrossingDirection
        {
            get
            {
                return DialogConfiguration_getJointParallelToCrossingDirectionPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setJointParallelToCrossingDirectionPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// A raw int crosses the boundary. The meaning of each number is defined by the native
        /// side, and nothing here limits the range.
        /// </summary>
        public int ConcreteGrade
        {
            get
            {
                return DialogConfiguration_getConcreteGradePrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setConcreteGradePrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int PartTypeAdministration
        {
            get
            {
                return DialogConfiguration_getPartTypeAdministrationPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setPartTypeAdministrationPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int TopSide
        {
            get
            {
                return DialogConfiguration_getTopSidePrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setTopSidePrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// The pen and line type for slabs are separate int settings. They are set and read
        /// independently, like the item number pen and font below.
        /// </summary>
        public int SlabPen
        {
            get
            {
                return DialogConfiguration_getSlabPenPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setSlabPenPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int SlabLineType
        {
            get
            {
                return DialogConfiguration_getSlabLineTypePrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setSlabLineTypePrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int ItemNumberFont
        {
            get
            {
                return DialogConfiguration_getItemNumberFontPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setItemNumberFontPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int ItemNumberPen
        {
            get
            {
                return DialogConfiguration_getItemNumberPenPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setItemNumberPenPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// The item number height is a double, whereas the font and pen above are ints; Equals
        /// compares it exactly like the other double settings.
        /// </summary>
        public double ItemNumberHeight
        {
            get
            {
                return DialogConfiguration_getItemNumberHeightPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setItemNumberHeightPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// This flag and AngleItemText are stored through separate native calls. Setting one here
        /// never changes the other.
        /// </summary>
        public bool AngleItemTextAutomatic
        {
            get
            {
                return DialogConfiguration_getAngleItemTextAutomaticPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setAngleItemTextAutomaticPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double AngleItemText
        {
            get
            {
                return DialogConfiguration_getAngleItemTextPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setAngleItemTextPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// This unit setting and the show-unit flag below are independent. There is a separate pair
        /// for reinforcement laps further down.
        /// </summary>
        public int RepresentationDimensionUnit
        {
            get
            {
                return DialogConfiguration_getRepresentationDimensionUnitPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setRepresentationDimensionUnitPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public bool RepresentationShowDimensionUnit
        {
            get
            {
                return DialogConfiguration_getRepresentationShowDimensionUnitPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setRepresentationShowDimensionUnitPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double ArrowLengthBearingDirection
        {
            get
            {
                return DialogConfiguration_getArrowLengthBearingDirectionPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setArrowLengthBearingDirectionPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int SlabDescriptions
        {
            get
            {
                return DialogConfiguration_getSlabDescriptionsPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setSlabDescriptionsPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int TextSize
        {
            get
            {
                return DialogConfiguration_getTextSizePrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setTextSizePrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Text setting marshalled through ArrayFromC in both directions, instead of a string
        /// parameter, which none of the externs here use.
        /// </summary>
        public string HeaderText
        {
            get
            {
                // Starts from an empty ArrayFromC that the native getter fills through the ref
                // parameter.
                ArrayFromC cppretval = new ArrayFromC(0);
                DialogConfiguration_getHeaderTextPrefabCorrectionData(ref cppretval, _sharedPtr);
                // DataAsString converts the filled array into the returned string. The delegate
                // passed along reads this same property again whenever it is invoked.
                return ArrayFromCSpecialization.DataAsString(cppretval, () => HeaderText);
            }

            set
            {
                ArrayFromC cppvalue = new ArrayFromC(0);
                // ReadFrom copies the managed string into the ArrayFromC before the native call
                // sees it.
                ArrayFromCSpecialization.ReadFrom(ref cppvalue, value);
                DialogConfiguration_setHeaderTextPrefabCorrectionData(_sharedPtr, cppvalue);
                // Dispose runs only after the native setter has returned, so the array stays alive
                // for the whole call.
                cppvalue.Dispose();
            }
        }

        public int RebarSteelGrade
        {
            get
            {
                return DialogConfiguration_getRebarSteelGradePrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setRebarSteelGradePrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Settings are identified only by their own native entry points. Adding a new property
        /// means adding both externs and the matching check in Equals, or Equals will ignore that
        /// setting.
        /// </summary>
        public double BearingDir
        {
            get
            {
                return DialogConfiguration_getBearingDirPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setBearingDirPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double CrossingDir
        {
            get
            {
                return DialogConfiguration_getCrossingDirPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setCrossingDirPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double BearingDirTop
        {
            get
            {
                return DialogConfiguration_getBearingDirTopPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setBearingDirTopPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double CrossingDirTop
        {
            get
            {
                return DialogConfiguration_getCrossingDirTopPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setCrossingDirTopPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double ConcreteCover
        {
            get
            {
                return DialogConfiguration_getConcreteCoverPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setConcreteCoverPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// The flag that places the lap, the lap value and the label flag further down are three
        /// independent native settings.
        /// </summary>
        public bool PlaceReinforcementLap
        {
            get
            {
                return DialogConfiguration_getPlaceReinforcementLapPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setPlaceReinforcementLapPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double ReinforcementLap
        {
            get
            {
                return DialogConfiguration_getReinforcementLapPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setReinforcementLapPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int BendingShape
        {
            get
            {
                return DialogConfiguration_getBendingShapePrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setBendingShapePrefabCorrectionData(_sharedPtr, value);
            }
        }

        public bool LabelReinforcementLap
        {
            get
            {
                return DialogConfiguration_getLabelReinforcementLapPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setLabelReinforcementLapPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// The lap label's font, pen and height mirror the item number settings but are stored
        /// separately, so changing one group leaves the other unchanged.
        /// </summary>
        public int ReinforcementLapFont
        {
            get
            {
                return DialogConfiguration_getReinforcementLapFontPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setReinforcementLapFontPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int ReinforcementLapPen
        {
            get
            {
                return DialogConfiguration_getReinforcementLapPenPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setReinforcementLapPenPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double ReinforcementLapHeight
        {
            get
            {
                return DialogConfiguration_getReinforcementLapHeightPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setReinforcementLapHeightPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int TextSpacing
        {
            get
            {
                return DialogConfiguration_getTextSpacingPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setTextSpacingPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int ReinforcementLapDimensionUnit
        {
            get
            {
                return DialogConfiguration_getReinforcementLapDimensionUnitPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setReinforcementLapDimensionUnitPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public bool ReinforcementLapShowDimensionUnit
        {
            get
            {
                return DialogConfiguration_getReinforcementLapShowDimensionUnitPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setReinforcementLapShowDimensionUnitPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// A raw int passed through unchanged. Nothing here restricts it to non-negative values.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return DialogConfiguration_getDecimalPlacesPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setDecimalPlacesPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int DecimalSeparator
        {
            get
            {
                return DialogConfiguration_getDecimalSeparatorPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setDecimalSeparatorPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// The flag and the additional text below are stored separately. Turning the flag off keeps
        /// the stored text on the managed side, and Equals still compares that text.
        /// </summary>
        public bool EnableAdditionalText
        {
            get
            {
                return DialogConfiguration_getEnableAdditionalTextPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setEnableAdditionalTextPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public int AdditionalTextPen
        {
            get
            {
                return DialogConfiguration_getAdditionalTextPenPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setAdditionalTextPenPrefabCorrectionData(_sharedPtr, value);
            }
        }

        public double AdditionalTextHeight
        {
            get
            {
                return DialogConfiguration_getAdditionalTextHeightPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setAdditionalTextHeightPrefabCorrectionData(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Same ArrayFromC round trip as HeaderText: an empty array filled through ref for reading,
        /// and an array filled from the string and disposed after the native call for writing.
        /// </summary>
        public string AdditionalText
        {
            get
            {
                ArrayFromC cppretval = new ArrayFromC(0);
                DialogConfiguration_getAdditionalTextPrefabCorrectionData(ref cppretval, _sharedPtr);
                // The delegate handed to DataAsString reads AdditionalText again when invoked,
                // matching the pattern used for HeaderText.
                return ArrayFromCSpecialization.DataAsString(cppretval, () => AdditionalText);
            }

            set
            {
                ArrayFromC cppvalue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref cppvalue, value);
                DialogConfiguration_setAdditionalTextPrefabCorrectionData(_sharedPtr, cppvalue);
                // Released only after the native setter has returned, so the native call never
                // works on a disposed array.
                cppvalue.Dispose();
            }
        }

        /// <summary>
        /// The last of the 46 settings that Equals compares. Its getter and setter forward the flag
        /// with the default 4-byte bool marshalling.
        /// </summary>
        public bool ShowLatticeGirderInPlanView
        {
            get
            {
                return DialogConfiguration_getShowLatticeGirderInPlanViewPrefabCorrectionData(_sharedPtr);
            }

            set
            {
                DialogConfiguration_setShowLatticeGirderInPlanViewPrefabCorrectionData(_sharedPtr, value);
            }
        }
    }
}
