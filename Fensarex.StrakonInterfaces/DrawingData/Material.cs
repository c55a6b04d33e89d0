/*
 * Wraps a material record that lives in native memory behind one handle, `_sharedPtr`, and exposes
 * each of its fields as a .NET property. Each property's getter and setter call a matching
 * exported function of the native library. An instance either creates a fresh native material (the
 * parameterless constructor, which then runs a public `DefaultMaterial` method if the runtime type
 * has one) or adopts an existing handle (the IntPtr constructor and `MakeClone`); in both cases
 * the finalizer later passes that handle to the native destroy function. Strings cross the
 * boundary in `Core.ArrayFromC` buffers, while pen and hatch sub-records cross as handles and come
 * back as new wrapper objects. Static helpers create, test and destroy raw handles that no
 * Material instance owns, and equality compares the values read through the properties, not the
 * handles.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Managed view of one native material: apart from the handle the class stores no field values,
    /// so every property read or write is a round trip into the native library.
    /// </summary>
    [System.Serializable]
    public class Material : IEquatable<Material>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle for this material; IntPtr.Zero means there is no native object. Only the
        /// constructors set it and only the finalizer clears it; it is protected so derived types
        /// can reach it. The property accessors pass it to native code without testing it, so a
        /// live handle is a precondition for every property, unlike `MakeClone` and
        /// `CreateNonOwnedSharedPtr`, which check for zero.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Value equality across all fields: each property is read from both objects through the
        /// native library and compared in a fixed order, returning false at the first difference.
        /// Handles are never compared, so two materials with different handles but identical values
        /// are equal, and comparing an instance with itself still performs every native read.
        /// </summary>
        public bool Equals(Material other)
        {
            // A null argument is unequal; this is the only check made on the argument, so `other`
            // is dereferenced freely on the lines below.
            if (other == null) return false;
            if (!NumberOfChapter.Equals(other.NumberOfChapter)) return false;
            // Strings use `string.Equals`, an ordinal, case-sensitive comparison, so "C30" and
            // "c30" differ. The call is made on this object's value, so it relies on the getter
            // returning a non-null string.
            if (!ShortName.Equals(other.ShortName)) return false;
            if (!Type.Equals(other.Type)) return false;
            if (!Description.Equals(other.Description)) return false;
            if (!GroupString.Equals(other.GroupString)) return false;
            if (!GroupNumber.Equals(other.GroupNumber)) return false;
            if (!Classification.Equals(other.Classification)) return false;
            // Doubles use `double.Equals` rather than ==, so two NaN values count as equal here
            // and 0.0 equals -0.0. There is no tolerance, so 2.5 and 2.5000000001 differ.
            if (!SpecificWeight.Equals(other.SpecificWeight)) return false;
            if (!Priority.Equals(other.Priority)) return false;
            if (!ModulusElasticity.Equals(other.ModulusElasticity)) return false;
            if (!PoissonsRatio.Equals(other.PoissonsRatio)) return false;
            if (!CoefficientThermalExpansion.Equals(other.CoefficientThermalExpansion)) return false;
            if (!Color3d.Equals(other.Color3d)) return false;
            if (!Transparency3d.Equals(other.Transparency3d)) return false;
            if (!Texture.Equals(other.Texture)) return false;
            // For sub-record properties a mismatch in nullness ends the comparison first: with
            // this `PenDataInScale1` null and the other's non-null, (true) != (false) returns
            // false. Only when both are non-null does the next line compare contents.
            if ((PenDataInScale1 == null) != (other.PenDataInScale1 == null)) return false;
            // This line reads each getter twice more, so comparing this one field makes three
            // native reads per side. Each non-null read builds a new `MaterialAndScaleData`
            // wrapper, so the outcome rests on that type's `Equals` comparing contents rather than
            // references.
            if (PenDataInScale1 != null && other.PenDataInScale1 != null && !PenDataInScale1.Equals(other.PenDataInScale1)) return false;
            if ((PenDataInScale2 == null) != (other.PenDataInScale2 == null)) return false;
            if (PenDataInScale2 != null && other.PenDataInScale2 != null && !PenDataInScale2.Equals(other.PenDataInScale2)) return false;
            if ((PenDataInScale3 == null) != (other.PenDataInScale3 == null)) return false;
            if (PenDataInScale3 != null && other.PenDataInScale3 != null && !PenDataInScale3.Equals(other.PenDataInScale3)) return false;
            if ((PenDataInReinforcementDrawing == null) != (other.PenDataInReinforcementDrawing == null)) return false;
            if (PenDataInReinforcementDrawing != null && other.PenDataInReinforcementDrawing != null && !PenDataInReinforcementDrawing.Equals(other.PenDataInReinforcementDrawing)) return false;
            // The enabled flags are compared separately from the hatch records beside them, so two
            // materials with identical hatch records but one differing flag are unequal.
            if (!EnabledHatchDataInScale1.Equals(other.EnabledHatchDataInScale1)) return false;
            if (!EnabledHatchDataInScale2.Equals(other.EnabledHatchDataInScale2)) return false;
            if (!EnabledHatchDataInScale3.Equals(other.EnabledHatchDataInScale3)) return false;
            if (!EnabledHatch2DataInScale1.Equals(other.EnabledHatch2DataInScale1)) return false;
            if (!EnabledHatch2DataInScale2.Equals(other.EnabledHatch2DataInScale2)) return false;
            if (!EnabledHatch2DataInScale3.Equals(other.EnabledHatch2DataInScale3)) return false;
            if (!EnabledHatchDataInReinforcementDrawing.Equals(other.EnabledHatchDataInReinforcementDrawing)) return false;
            // Same null-then-contents pattern as the pen data, now for `HatchData` wrappers, in
            // the order `HatchDataInScale1`, `HatchData`, `HatchDataInScale3`, then the Hatch2
            // set.
            if ((HatchDataInScale1 == null) != (other.HatchDataInScale1 == null)) return false;
            if (HatchDataInScale1 != null && other.HatchDataInScale1 != null && !HatchDataInScale1.Equals(other.HatchDataInScale1)) return false;
            if ((HatchData == null) != (other.HatchData == null)) return false;
            if (HatchData != null && other.HatchData != null && !HatchData.Equals(other.HatchData)) return false;
            if ((HatchDataInScale3 == null) != (other.HatchDataInScale3 == null)) return false;
            if (HatchDataInScale3 != null && other.HatchDataInScale3 != null && !HatchDataInScale3.Equals(other.HatchDataInScale3)) return false;
            if ((Hatch2DataInScale1 == null) != (other.Hatch2DataInScale1 == null)) return false;
            if (Hatch2DataInScale1 != null && other.Hatch2DataInScale1 != null && !Hatch2DataInScale1.Equals(other.Hatch2DataInScale1)) return false;
            if ((Hatch2Data == null) != (other.Hatch2Data == null)) return false;
            if (Hatch2Data != null && other.Hatch2Data != null && !Hatch2Data.Equals(other.Hatch2Data)) return false;
            if ((Hatch2DataInScale3 == null) != (other.Hatch2DataInScale3 == null)) return false;
            if (Hatch2DataInScale3 != null && other.Hatch2DataInScale3 != null && !Hatch2DataInScale3.Equals(other.Hatch2DataInScale3)) return false;
            if ((HatchDataInReinforcementDrawing == null) != (other.HatchDataInReinforcementDrawing == null)) return false;
            if (HatchDataInReinforcementDrawing != null && other.HatchDataInReinforcementDrawing != null && !HatchDataInReinforcementDrawing.Equals(other.HatchDataInReinforcementDrawing)) return false;
            if ((HatchDataVisibleFaces == null) != (other.HatchDataVisibleFaces == null)) return false;
            if (HatchDataVisibleFaces != null && other.HatchDataVisibleFaces != null && !HatchDataVisibleFaces.Equals(other.HatchDataVisibleFaces)) return false;
            if ((HatchDataHiddenCuttingFaces == null) != (other.HatchDataHiddenCuttingFaces == null)) return false;
            if (HatchDataHiddenCuttingFaces != null && other.HatchDataHiddenCuttingFaces != null && !HatchDataHiddenCuttingFaces.Equals(other.HatchDataHiddenCuttingFaces)) return false;
            if (!EnabledHatchDataVisibleFaces.Equals(other.EnabledHatchDataVisibleFaces)) return false;
            if (!EnabledHatchDataHiddenCuttingFaces.Equals(other.EnabledHatchDataHiddenCuttingFaces)) return false;
            // Reached only when every field matched, which includes a sub-record being null on
            // both sides.
            return true;
        }
        #region Cloning
        /// <summary>
        /// make a clone from this object
        /// </summary>
        /// <returns>the clone if already instantiated, else null</returns>
        public DrawingData.Material MakeClone()
        {
            // A zero handle means there is no native object to copy, so null is returned instead
            // of passing IntPtr.Zero to the native clone function.
            if (_sharedPtr == System.IntPtr.Zero)
            {
                return null;
            }
            // The native clone result is adopted by the IntPtr constructor, which skips
            // `DefaultMaterial`, so the copy keeps the source's values, and the new instance's
            // finalizer later destroys the returned handle. The result is always a Material, even
            // when this is called on a derived type.
            return new DrawingData.Material(DrawingData_makeCloneMaterial(_sharedPtr));
        }

        /// <summary>
        /// Declared private with the same signature, this hides `object.MemberwiseClone` for calls
        /// made inside this class. A field-by-field copy would leave two instances holding one
        /// handle, and each of their finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            // Any call that reaches this fails at run time with this message, pointing callers to
            // `MakeClone`.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// same as MakeClone
        /// </summary>
        /// <returns>returns the clone or null if not instantiated</returns>
        public object Clone()
        {
            // `ICloneable` entry point: returns the `MakeClone` result typed as object, so it is
            // null for an instance whose handle is zero and callers must cast it to Material.
            return MakeClone();
        }
        #endregion

        // create an object wich holds an empty shared pointer. The lifetime of this object has to be controlled by the parent
        static public System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The handle is returned raw, not wrapped in a Material, so no finalizer will destroy
            // it. `DestroySharedPtr` is the matching release and `IsEmptySharedPtr` can test it.
            return DrawingData_makeEmptySharedPtrMaterial();
        }

        // constructors

        #region DllImports
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_makeMaterial();
        /// <summary>
        /// No EntryPoint is given on any import, so each one binds to the exported function whose
        /// name equals the C# method name. This one takes an existing handle and returns another,
        /// which `CreateNonOwnedSharedPtr` hands out unwrapped.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_makeCopyMaterial(
            System.IntPtr ptr);
        /// <summary>
        /// Private, so only `MakeClone` in this class calls it; unlike the copy import above, its
        /// result is wrapped in a Material that then owns it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_makeCloneMaterial(
            System.IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_makeEmptySharedPtrMaterial();
        /// <summary>
        /// This bool return, like every bool parameter and return in this region, carries no
        /// MarshalAs attribute. The marshaller therefore treats it as a 4-byte Win32 BOOL, where
        /// any non-zero value reads as true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_isEmptySharedPtrMaterial(
            System.IntPtr ptr);
        /// <summary>
        /// Called from the finalizer and from `DestroySharedPtr`, both of which skip it when the
        /// handle is IntPtr.Zero.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_destroyMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern Int32 DrawingData_getNumberOfChapterMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setNumberOfChapterMaterial(
            System.IntPtr ptr,
            Int32 NumberOfChapter);
        /// <summary>
        /// String getters fill a caller-supplied `ArrayFromC` passed by ref instead of returning a
        /// value; the matching setters pass the buffer without ref.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getShortNameMaterial(ref Core.ArrayFromC retVal,
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setShortNameMaterial(
            System.IntPtr ptr,
            Core.ArrayFromC ShortName);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern Int32 DrawingData_getTypeMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setTypeMaterial(
            System.IntPtr ptr,
            Int32 Type);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getDescriptionMaterial(ref Core.ArrayFromC retVal,
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setDescriptionMaterial(
            System.IntPtr ptr,
            Core.ArrayFromC Description);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getGroupStringMaterial(ref Core.ArrayFromC retVal,
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setGroupStringMaterial(
            System.IntPtr ptr,
            Core.ArrayFromC GroupString);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getGroupNumberMaterial(ref Core.ArrayFromC retVal,
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setGroupNumberMaterial(
            System.IntPtr ptr,
            Core.ArrayFromC GroupNumber);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getClassificationMaterial(ref Core.ArrayFromC retVal,
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setClassificationMaterial(
            System.IntPtr ptr,
            Core.ArrayFromC Classification);
        /// <summary>
        /// Doubles cross the boundary unchanged as 8-byte floating point, just as the Int32 imports
        /// pass plain 32-bit integers.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DrawingData_getSpecificWeightMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setSpecificWeightMaterial(
            System.IntPtr ptr,
            double SpecificWeight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern Int32 DrawingData_getPriorityMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPriorityMaterial(
            System.IntPtr ptr,
            Int32 Priority);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DrawingData_getModulusElasticityMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setModulusElasticityMaterial(
            System.IntPtr ptr,
            double ModulusElasticity);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DrawingData_getPoissonsRatioMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPoissonsRatioMaterial(
            System.IntPtr ptr,
            double PoissonsRatio);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DrawingData_getCoefficientThermalExpansionMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setCoefficientThermalExpansionMaterial(
            System.IntPtr ptr,
            double CoefficientThermalExpansion);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern Int32 DrawingData_getColor3dMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setColor3dMaterial(
            System.IntPtr ptr,
            Int32 Color3d);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getTransparency3dMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setTransparency3dMaterial(
            System.IntPtr ptr,
            bool Transparency3d);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern Int32 DrawingData_getTextureMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setTextureMaterial(
            System.IntPtr ptr,
            Int32 Texture);
        /// <summary>
        /// Sub-record getters return a raw handle, or IntPtr.Zero when the native side has none;
        /// the property wraps any non-zero result in a new object.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getPenDataInScale1Material(
            System.IntPtr ptr);
        /// <summary>
        /// Sub-record setters receive either IntPtr.Zero or the `SharedPtr` of the assigned
        /// wrapper; nothing in this class copies the wrapper before the call.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPenDataInScale1Material(
            System.IntPtr ptr,
            System.IntPtr PenDataInScale1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getPenDataInScale2Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPenDataInScale2Material(
            System.IntPtr ptr,
            System.IntPtr PenDataInScale2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getPenDataInScale3Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPenDataInScale3Material(
            System.IntPtr ptr,
            System.IntPtr PenDataInScale3);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getPenDataInReinforcementDrawingMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPenDataInReinforcementDrawingMaterial(
            System.IntPtr ptr,
            System.IntPtr PenDataInReinforcementDrawing);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataInScale1Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataInScale1Material(
            System.IntPtr ptr,
            bool EnabledHatchDataInScale1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataInScale2Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataInScale2Material(
            System.IntPtr ptr,
            bool EnabledHatchDataInScale2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataInScale3Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataInScale3Material(
            System.IntPtr ptr,
            bool EnabledHatchDataInScale3);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatch2DataInScale1Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatch2DataInScale1Material(
            System.IntPtr ptr,
            bool EnabledHatch2DataInScale1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatch2DataInScale2Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatch2DataInScale2Material(
            System.IntPtr ptr,
            bool EnabledHatch2DataInScale2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatch2DataInScale3Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatch2DataInScale3Material(
            System.IntPtr ptr,
            bool EnabledHatch2DataInScale3);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataInReinforcementDrawingMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataInReinforcementDrawingMaterial(
            System.IntPtr ptr,
            bool EnabledHatchDataInReinforcementDrawing);
        /// <summary>
        /// The hatch imports have the same handle-in, handle-out shape as the pen imports, with
        /// `DialogConfiguration.HatchData` as the managed wrapper.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatchDataInScale1Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataInScale1Material(
            System.IntPtr ptr,
            System.IntPtr HatchDataInScale1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatchDataMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataMaterial(
            System.IntPtr ptr,
            System.IntPtr HatchData);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatchDataInScale3Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataInScale3Material(
            System.IntPtr ptr,
            System.IntPtr HatchDataInScale3);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatch2DataInScale1Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatch2DataInScale1Material(
            System.IntPtr ptr,
            System.IntPtr Hatch2DataInScale1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatch2DataMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatch2DataMaterial(
            System.IntPtr ptr,
            System.IntPtr Hatch2Data);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatch2DataInScale3Material(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatch2DataInScale3Material(
            System.IntPtr ptr,
            System.IntPtr Hatch2DataInScale3);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatchDataInReinforcementDrawingMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataInReinforcementDrawingMaterial(
            System.IntPtr ptr,
            System.IntPtr HatchDataInReinforcementDrawing);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatchDataVisibleFacesMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataVisibleFacesMaterial(
            System.IntPtr ptr,
            System.IntPtr HatchDataVisibleFaces);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern System.IntPtr DrawingData_getHatchDataHiddenCuttingFacesMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataHiddenCuttingFacesMaterial(
            System.IntPtr ptr,
            System.IntPtr HatchDataHiddenCuttingFaces);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataVisibleFacesMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataVisibleFacesMaterial(
            System.IntPtr ptr,
            bool EnabledHatchDataVisibleFaces);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataHiddenCuttingFacesMaterial(
            System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataHiddenCuttingFacesMaterial(
            System.IntPtr ptr,
            bool EnabledHatchDataHiddenCuttingFaces);
        #endregion

        /// <summary>
        /// Creates a fresh native material and, when one exists, lets a public `DefaultMaterial`
        /// method set initial values.
        /// </summary>
        public Material()
        {
            // The handle is stored first, so any property access made by `DefaultMaterial` reaches
            // this new native object rather than IntPtr.Zero.
            _sharedPtr = DrawingData_makeMaterial();
            // `GetType()` returns the runtime type, so a public `DefaultMaterial` declared on a
            // derived class is found as well. `GetMethod(string)` considers public instance and
            // static methods and throws `AmbiguousMatchException` if several overloads share the
            // name.
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultMaterial");
            if (method != null)
            {
                // Invoked with no arguments, so a `DefaultMaterial` that declares parameters makes
                // `Invoke` throw `TargetParameterCountException`, and any exception the method
                // raises arrives wrapped in `TargetInvocationException`. Either propagates out of
                // the constructor; the finalizer still runs later and destroys the handle stored
                // above.
                method.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adopts an existing native handle as is and skips `DefaultMaterial`, so the current
        /// native values are kept. The finalizer will pass this handle to
        /// `DrawingData_destroyMaterial`, so the new instance takes over its release. IntPtr.Zero
        /// is accepted and gives an instance whose `MakeClone` returns null.
        /// </summary>
        public Material(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a second handle obtained from the native copy function and leaves this
        /// instance's own handle untouched. No Material tracks the returned handle, so
        /// `DestroySharedPtr` is the way to release it.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return DrawingData_makeCopyMaterial(_sharedPtr);
            }
            else
            {
                // With no native object there is nothing to copy; the IntPtr.Zero returned here is
                // what `IsEmptySharedPtr` reports as empty.
                return System.IntPtr.Zero;
            }
        }
        static public bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            // Short-circuits: IntPtr.Zero counts as empty without a native call, and only a
            // non-zero handle reaches the native test.
            return psharedptr == System.IntPtr.Zero || DrawingData_isEmptySharedPtrMaterial(psharedptr);
        }
        
        /// <summary>
        /// Releases a raw handle such as one from `CreateNonOwnedEmptySharedPtr` or
        /// `CreateNonOwnedSharedPtr`, and ignores zero. It must not be given the `SharedPtr` of a
        /// live Material, because that instance's finalizer destroys the same handle again.
        /// </summary>
        static public void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                DrawingData_destroyMaterial(psharedptr);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the instance is collected and releases the handle this
        /// instance owns.
        /// </summary>
        ~Material()
        {
            // Locks the instance itself, so this release cannot overlap other code that takes a
            // lock on the same Material.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyMaterial(_sharedPtr);
                    // Zeroing the field after the destroy call means a later zero check in this
                    // class, such as in `MakeClone` or `CreateNonOwnedSharedPtr`, sees no native
                    // object instead of the released handle.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Exposes the raw handle without copying it. The handle stays valid only while this
        /// instance is alive, since the finalizer destroys it; the sub-record setters in this class
        /// read the same property from their wrappers.
        /// </summary>
        public System.IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }

        /// <summary>
        /// Scalar properties forward straight to the native getter and setter, with no caching or
        /// validation here, so each read returns the native value at that moment.
        /// </summary>
        public Int32 NumberOfChapter
        {
            get
            {
                return DrawingData_getNumberOfChapterMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setNumberOfChapterMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// String properties marshal through a `Core.ArrayFromC` buffer in both directions.
        /// </summary>
        public string ShortName
        {
            get
            {
                // An empty buffer is created for the native getter to fill through the ref
                // parameter.
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DrawingData_getShortNameMaterial(ref carr, _sharedPtr);
                // The lambda reads this same property again, so every time `DataAsString` invokes
                // it, the whole native read is repeated.
                string res = carr.DataAsString(
                    () => ShortName);
                return res;
            }

            set
            {
                // The setter builds its own buffer from value, so the managed string itself is
                // never handed to native code.
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                carr.ReadFrom(value);
                DrawingData_setShortNameMaterial(_sharedPtr, carr);
                // Disposed only after the native call has returned, so the buffer stays live for
                // the whole call.
                carr.Dispose();
            }
        }

        public Int32 Type
        {
            get
            {
                return DrawingData_getTypeMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setTypeMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Same buffer pattern as `ShortName`, through the description pair of native functions.
        /// </summary>
        public string Description
        {
            get
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DrawingData_getDescriptionMaterial(ref carr, _sharedPtr);
                string res = carr.DataAsString(
                    () => Description);
                return res;
            }

            set
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                carr.ReadFrom(value);
                DrawingData_setDescriptionMaterial(_sharedPtr, carr);
                carr.Dispose();
            }
        }

        /// <summary>
        /// Same buffer pattern as `ShortName`, through the group-string pair of native functions.
        /// </summary>
        public string GroupString
        {
            get
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DrawingData_getGroupStringMaterial(ref carr, _sharedPtr);
                string res = carr.DataAsString(
                    () => GroupString);
                return res;
            }

            set
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                carr.ReadFrom(value);
                DrawingData_setGroupStringMaterial(_sharedPtr, carr);
                carr.Dispose();
            }
        }

        /// <summary>
        /// `GroupNumber` is text, not an integer: it travels through the string buffer, and
        /// `Equals` compares it ordinally, so "2" and "02" differ.
        /// </summary>
        public string GroupNumber
        {
            get
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DrawingData_getGroupNumberMaterial(ref carr, _sharedPtr);
                string res = carr.DataAsString(
                    () => GroupNumber);
                return res;
            }

            set
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                carr.ReadFrom(value);
                DrawingData_setGroupNumberMaterial(_sharedPtr, carr);
                carr.Dispose();
            }
        }

        /// <summary>
        /// Same buffer pattern as `ShortName`, through the classification pair of native functions.
        /// </summary>
        public string Classification
        {
            get
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DrawingData_getClassificationMaterial(ref carr, _sharedPtr);
                string res = carr.DataAsString(
                    () => Classification);
                return res;
            }

            set
            {
                Core.ArrayFromC carr = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                carr.ReadFrom(value);
                DrawingData_setClassificationMaterial(_sharedPtr, carr);
                carr.Dispose();
            }
        }

        /// <summary>
        /// `SpecificWeight`, `ModulusElasticity`, `PoissonsRatio` and `CoefficientThermalExpansion`
        /// all use this double pass-through; any value, including NaN or a negative number, is
        /// handed to native code as is.
        /// </summary>
        public double SpecificWeight
        {
            get
            {
                return DrawingData_getSpecificWeightMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setSpecificWeightMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// `Priority`, like `Type` and `NumberOfChapter`, is a plain Int32 pass-through with no
        /// range applied on this side.
        /// </summary>
        public Int32 Priority
        {
            get
            {
                return DrawingData_getPriorityMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setPriorityMaterial(_sharedPtr, value);
            }
        }

        public double ModulusElasticity
        {
            get
            {
                return DrawingData_getModulusElasticityMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setModulusElasticityMaterial(_sharedPtr, value);
            }
        }

        public double PoissonsRatio
        {
            get
            {
                return DrawingData_getPoissonsRatioMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setPoissonsRatioMaterial(_sharedPtr, value);
            }
        }

        public double CoefficientThermalExpansion
        {
            get
            {
                return DrawingData_getCoefficientThermalExpansionMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setCoefficientThermalExpansionMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// `Color3d` is a single Int32 passed through unchanged; this class does not split it into
        /// components.
        /// </summary>
        public Int32 Color3d
        {
            get
            {
                return DrawingData_getColor3dMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setColor3dMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// `Transparency3d` crosses the boundary as a BOOL, so it reads back as true for any
        /// non-zero native value.
        /// </summary>
        public bool Transparency3d
        {
            get
            {
                return DrawingData_getTransparency3dMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setTransparency3dMaterial(_sharedPtr, value);
            }
        }

        public Int32 Texture
        {
            get
            {
                return DrawingData_getTextureMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setTextureMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Each read returns a new `MaterialAndScaleData` wrapper around the handle from that call,
        /// never a cached object, so two reads give two distinct wrapper instances.
        /// </summary>
        public DialogConfiguration.MaterialAndScaleData PenDataInScale1
        {
            get
            {
                System.IntPtr prop = DrawingData_getPenDataInScale1Material(_sharedPtr);
                // A zero handle from native code is mapped to null, which is why `Equals` checks
                // nullness before comparing contents.
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                // The wrapper is built from the raw handle through its IntPtr constructor; what it
                // does with that handle is decided by that type.
                return new DialogConfiguration.MaterialAndScaleData(prop);
            }

            set
            {
                // null is sent as IntPtr.Zero, the same value the getter maps back to null.
                if (value == null)
                {
                    DrawingData_setPenDataInScale1Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    // The wrapper's `SharedPtr` is passed, so the handle inside value has to be
                    // valid for the duration of this call.
                    DrawingData_setPenDataInScale1Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Same pattern as `PenDataInScale1`, through the scale 2 pair of native functions.
        /// </summary>
        public DialogConfiguration.MaterialAndScaleData PenDataInScale2
        {
            get
            {
                System.IntPtr prop = DrawingData_getPenDataInScale2Material(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.MaterialAndScaleData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setPenDataInScale2Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setPenDataInScale2Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Same pattern as `PenDataInScale1`, through the scale 3 pair of native functions.
        /// </summary>
        public DialogConfiguration.MaterialAndScaleData PenDataInScale3
        {
            get
            {
                System.IntPtr prop = DrawingData_getPenDataInScale3Material(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.MaterialAndScaleData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setPenDataInScale3Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setPenDataInScale3Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Same pattern as `PenDataInScale1`, through the reinforcement-drawing pair of native
        /// functions.
        /// </summary>
        public DialogConfiguration.MaterialAndScaleData PenDataInReinforcementDrawing
        {
            get
            {
                System.IntPtr prop = DrawingData_getPenDataInReinforcementDrawingMaterial(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.MaterialAndScaleData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setPenDataInReinforcementDrawingMaterial(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setPenDataInReinforcementDrawingMaterial(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Each enabled flag has its own native getter and setter; this setter calls only the
        /// flag's function and does not touch the matching hatch record from the managed side.
        /// </summary>
        public bool EnabledHatchDataInScale1
        {
            get
            {
                return DrawingData_getEnabledHatchDataInScale1Material(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatchDataInScale1Material(_sharedPtr, value);
            }
        }

        public bool EnabledHatchDataInScale2
        {
            get
            {
                return DrawingData_getEnabledHatchDataInScale2Material(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatchDataInScale2Material(_sharedPtr, value);
            }
        }

        public bool EnabledHatchDataInScale3
        {
            get
            {
                return DrawingData_getEnabledHatchDataInScale3Material(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatchDataInScale3Material(_sharedPtr, value);
            }
        }

        public bool EnabledHatch2DataInScale1
        {
            get
            {
                return DrawingData_getEnabledHatch2DataInScale1Material(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatch2DataInScale1Material(_sharedPtr, value);
            }
        }

        public bool EnabledHatch2DataInScale2
        {
            get
            {
                return DrawingData_getEnabledHatch2DataInScale2Material(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatch2DataInScale2Material(_sharedPtr, value);
            }
        }

        public bool EnabledHatch2DataInScale3
        {
            get
            {
                return DrawingData_getEnabledHatch2DataInScale3Material(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatch2DataInScale3Material(_sharedPtr, value);
            }
        }

        public bool EnabledHatchDataInReinforcementDrawing
        {
            get
            {
                return DrawingData_getEnabledHatchDataInReinforcementDrawingMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatchDataInReinforcementDrawingMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Hatch properties mirror the pen properties: zero maps to null on read, null maps to zero
        /// on write, and each read builds a new `HatchData` wrapper.
        /// </summary>
        public DialogConfiguration.HatchData HatchDataInScale1
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatchDataInScale1Material(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatchDataInScale1Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatchDataInScale1Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Uses its own `getHatchData` and `setHatchData` native pair, not any of the InScale
        /// functions, and sits between the scale 1 and scale 3 hatch properties in `Equals`.
        /// </summary>
        public DialogConfiguration.HatchData HatchData
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatchDataMaterial(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatchDataMaterial(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatchDataMaterial(_sharedPtr, value.SharedPtr);
                }
            }
        }

        public DialogConfiguration.HatchData HatchDataInScale3
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatchDataInScale3Material(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatchDataInScale3Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatchDataInScale3Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// First member of the Hatch2 set; it has its own native pair and its own enable flag,
        /// `EnabledHatch2DataInScale1`.
        /// </summary>
        public DialogConfiguration.HatchData Hatch2DataInScale1
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatch2DataInScale1Material(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatch2DataInScale1Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatch2DataInScale1Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Uses its own `getHatch2Data` and `setHatch2Data` native pair, in the same position among
        /// the Hatch2 properties as `HatchData` among the first set.
        /// </summary>
        public DialogConfiguration.HatchData Hatch2Data
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatch2DataMaterial(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatch2DataMaterial(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatch2DataMaterial(_sharedPtr, value.SharedPtr);
                }
            }
        }

        public DialogConfiguration.HatchData Hatch2DataInScale3
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatch2DataInScale3Material(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatch2DataInScale3Material(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatch2DataInScale3Material(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Reinforcement-drawing hatch record, handled like the scale variants; its flag is
        /// `EnabledHatchDataInReinforcementDrawing`.
        /// </summary>
        public DialogConfiguration.HatchData HatchDataInReinforcementDrawing
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatchDataInReinforcementDrawingMaterial(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatchDataInReinforcementDrawingMaterial(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatchDataInReinforcementDrawingMaterial(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Visible-face hatch record; `Equals` compares it before the two face flags near the end
        /// of the method.
        /// </summary>
        public DialogConfiguration.HatchData HatchDataVisibleFaces
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatchDataVisibleFacesMaterial(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatchDataVisibleFacesMaterial(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatchDataVisibleFacesMaterial(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Hidden cutting-face hatch record, the last sub-record compared in `Equals`.
        /// </summary>
        public DialogConfiguration.HatchData HatchDataHiddenCuttingFaces
        {
            get
            {
                System.IntPtr prop = DrawingData_getHatchDataHiddenCuttingFacesMaterial(_sharedPtr);
                if (prop == System.IntPtr.Zero)
                {
                    return null;
                }
                return new DialogConfiguration.HatchData(prop);
            }

            set
            {
                if (value == null)
                {
                    DrawingData_setHatchDataHiddenCuttingFacesMaterial(_sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DrawingData_setHatchDataHiddenCuttingFacesMaterial(_sharedPtr, value.SharedPtr);
                }
            }
        }

        /// <summary>
        /// Flag for the visible-face hatch; as with the other flags, it is compared independently
        /// of `HatchDataVisibleFaces`.
        /// </summary>
        public bool EnabledHatchDataVisibleFaces
        {
            get
            {
                return DrawingData_getEnabledHatchDataVisibleFacesMaterial(_sharedPtr);
            }

            set
            {
                DrawingData_setEnabledHatchDataVisibleFacesMaterial(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Flag for the hidden cutting-face hatch, the final field compared in `Equals`.
        /// </summary>
        public bool EnabledHatchDataHiddenCuttingFaces
        {
            get
            {
                return DrawingData_getEnabledHatchDataHiddenCuttingFacesMaterial(_sharedPtr);
            }

            set
            {
                // Like every setter here, this writes straight through the handle, so a finalized
                // instance, whose handle is zero, would pass IntPtr.Zero to native code.
                DrawingData_setEnabledHatchDataHiddenCuttingFacesMaterial(_sharedPtr, value);
            }
        }
    }
}
