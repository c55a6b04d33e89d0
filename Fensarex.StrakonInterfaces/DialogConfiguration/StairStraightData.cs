/*
 * Wraps a native straight-stair configuration object held in `_sharedPtr` and exposes its fields
 * as .NET properties through P/Invoke calls into dkse-x64.dll. Nested-object getters wrap each
 * returned native pointer in a fresh managed wrapper, and setters pass the value's `SharedPtr`, or
 * `IntPtr.Zero` for null. The parameterless constructor creates the native object and then applies
 * defaults by reflection, base-class defaults first. The pointer constructor wraps an existing
 * native pointer instead. Cloning, equality, empty-pointer checks and destruction all work on that
 * one pointer, which the finalizer releases.
 */
using System;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Marked serializable, but all state beyond the inherited fields lives in native memory behind
    /// `_sharedPtr`, so every property read or write crosses into the native library.
    /// </summary>
    [Serializable()]
    public class StairStraightData: StairGeneralTypeData, System.IEquatable<StairStraightData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Native entry points follow one naming pattern: make, copy, clone, empty, isEmpty and
        /// destroy manage the object, and a get/set pair exists for each property of this class.
        /// Each takes the object's pointer as its first argument.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_makeStairStraightData();

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_makeCopyStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_makeCloneStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_makeEmptySharedPtrStairStraightData();

        [DllImport("dkse-x64.dll")]
        static extern bool
        DialogConfiguration_isEmptySharedPtrStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_destroyStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getUpperLandingLevelStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setUpperLandingLevelStairStraightData(System.IntPtr ptr, System.IntPtr UpperLandingLevel);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getLowerLandingLevelStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setLowerLandingLevelStairStraightData(System.IntPtr ptr, System.IntPtr LowerLandingLevel);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getMaterialDataStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setMaterialDataStairStraightData(System.IntPtr ptr, System.IntPtr MaterialData);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getFinishingStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setFinishingStairStraightData(System.IntPtr ptr, System.IntPtr Finishing);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getStandardGeometryStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setStandardGeometryStairStraightData(System.IntPtr ptr, System.IntPtr StandardGeometry);

        [DllImport("dkse-x64.dll")]
        static extern double
        DialogConfiguration_getStairWidthStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setStairWidthStairStraightData(System.IntPtr ptr, double StairWidth);

        [DllImport("dkse-x64.dll")]
        static extern bool
        DialogConfiguration_getCalculateThicknessFromHeadDataStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setCalculateThicknessFromHeadDataStairStraightData(System.IntPtr ptr, bool CalculateThicknessFromHeadData);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getFootStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setFootStairStraightData(System.IntPtr ptr, System.IntPtr Foot);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getHeadStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setHeadStairStraightData(System.IntPtr ptr, System.IntPtr Head);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getBuiltInPartsStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setBuiltInPartsStairStraightData(System.IntPtr ptr, System.IntPtr BuiltInParts);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getReinforcementStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setReinforcementStairStraightData(System.IntPtr ptr, System.IntPtr Reinforcement);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getAdditionalElementsStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setAdditionalElementsStairStraightData(System.IntPtr ptr, System.IntPtr AdditionalElements);

        [DllImport("dkse-x64.dll")]
        static extern System.IntPtr
        DialogConfiguration_getAdditionalPropertiesElementsStairStraightData(System.IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void
        DialogConfiguration_setAdditionalPropertiesElementsStairStraightData(System.IntPtr ptr, System.IntPtr AdditionalPropertiesElements);

        /// <summary>
        /// Resets every field of this class to a default. The constructor calls it by reflection
        /// after the base-class defaults, so base members such as `StairType` may already hold
        /// values that this method overwrites.
        /// </summary>
        public void DefaultStairStraightData()
        {this.StairType = 1;
// Each `new` here creates a separate native sub-object through that type's own constructor, and
// the setter then hands its pointer to the native stair.
this.UpperLandingLevel = new StairLandingLevelData();
this.LowerLandingLevel = new StairLandingLevelData();
// The material defaults come from a factory keyed on the stair type. With `StairType` set to 1
// above, this asks for the type-1 material set instead of a blank `StairMaterialData`.
this.MaterialData = StairMaterialData.StairMaterialDataByStairType(this.StairType);
this.Finishing = new StairFinishingData();
this.StandardGeometry = new StairStandardGeometryData();
// Width and the thickness flag are plain values written straight through to native memory, with no
// wrapper object.
this.StairWidth = 1;
this.CalculateThicknessFromHeadData = false;
this.Foot = new StairFootData();
this.Head = new StairHeadData();
this.BuiltInParts = new StairBuiltInPartData();
this.Reinforcement = new StairReinforcementData();
this.AdditionalElements = new GeneralCubeModel();
this.AdditionalPropertiesElements = new StairPropertiesAssignmentData(); }
        /// <summary>
        /// Compares field by field and returns false at the first difference. Inherited members
        /// come first: type, parent, body GUID and file version. Fields declared here follow.
        /// Because each getter builds a new wrapper, equality rests on the nested types' own
        /// `Equals` and never on reference identity.
        /// </summary>
        public bool Equals(StairStraightData other)
        {
if(!this.StairType.Equals(other.StairType)){
return false;}

// Shows the null pattern used for every reference field. If exactly one side is null, the objects
// differ. If both are null, the field counts as equal. Only when both are present is `Equals`
// delegated.
if((this.ParentData==null)!=(other.ParentData==null)){
return false;}

// Both getters run again here, so each side makes two native reads and builds a new wrapper per
// read.
if(this.ParentData!=null && other.ParentData!=null){if(!this.ParentData.Equals(other.ParentData)){
return false;}}

if(!this.GuidStairBody.Equals(other.GuidStairBody)){
return false;}

if(!this.StairFileVersion.Equals(other.StairFileVersion)){
return false;}

if((this.UpperLandingLevel==null)!=(other.UpperLandingLevel==null)){
return false;}

if(this.UpperLandingLevel!=null && other.UpperLandingLevel!=null){if(!this.UpperLandingLevel.Equals(other.UpperLandingLevel)){
return false;}}

if((this.LowerLandingLevel==null)!=(other.LowerLandingLevel==null)){
return false;}

if(this.LowerLandingLevel!=null && other.LowerLandingLevel!=null){if(!this.LowerLandingLevel.Equals(other.LowerLandingLevel)){
return false;}}

if((this.MaterialData==null)!=(other.MaterialData==null)){
return false;}

if(this.MaterialData!=null && other.MaterialData!=null){if(!this.MaterialData.Equals(other.MaterialData)){
return false;}}

if((this.Finishing==null)!=(other.Finishing==null)){
return false;}

if(this.Finishing!=null && other.Finishing!=null){if(!this.Finishing.Equals(other.Finishing)){
return false;}}

if((this.StandardGeometry==null)!=(other.StandardGeometry==null)){
return false;}

if(this.StandardGeometry!=null && other.StandardGeometry!=null){if(!this.StandardGeometry.Equals(other.StandardGeometry)){
return false;}}

// `double.Equals` is used, so two NaN widths compare as equal, unlike `==`. Widths must otherwise
// match exactly, with no tolerance.
if(!this.StairWidth.Equals(other.StairWidth)){
return false;}

if(!this.CalculateThicknessFromHeadData.Equals(other.CalculateThicknessFromHeadData)){
return false;}

if((this.Foot==null)!=(other.Foot==null)){
return false;}

if(this.Foot!=null && other.Foot!=null){if(!this.Foot.Equals(other.Foot)){
return false;}}

if((this.Head==null)!=(other.Head==null)){
return false;}

if(this.Head!=null && other.Head!=null){if(!this.Head.Equals(other.Head)){
return false;}}

if((this.BuiltInParts==null)!=(other.BuiltInParts==null)){
return false;}

if(this.BuiltInParts!=null && other.BuiltInParts!=null){if(!this.BuiltInParts.Equals(other.BuiltInParts)){
return false;}}

if((this.Reinforcement==null)!=(other.Reinforcement==null)){
return false;}

if(this.Reinforcement!=null && other.Reinforcement!=null){if(!this.Reinforcement.Equals(other.Reinforcement)){
return false;}}

if((this.AdditionalElements==null)!=(other.AdditionalElements==null)){
return false;}

if(this.AdditionalElements!=null && other.AdditionalElements!=null){if(!this.AdditionalElements.Equals(other.AdditionalElements)){
return false;}}

if((this.AdditionalPropertiesElements==null)!=(other.AdditionalPropertiesElements==null)){
return false;}

if(this.AdditionalPropertiesElements!=null && other.AdditionalPropertiesElements!=null){if(!this.AdditionalPropertiesElements.Equals(other.AdditionalPropertiesElements)){
return false;}}
// Only reached when all checked fields matched, including pairs that were both null.
return true; }
        /// <summary>
        /// Asks the native library for a clone of the wrapped object and wraps the returned pointer
        /// in a new instance. A wrapper whose pointer is zero, for example after finalization,
        /// yields null instead of calling native code.
        /// </summary>
        public StairStraightData MakeClone()
        {
if (this._sharedPtr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairStraightData(DialogConfiguration_makeCloneStairStraightData(this._sharedPtr)); }
        /// <summary>
        /// Hides the inherited `MemberwiseClone` so that a shallow copy, which would share
        /// `_sharedPtr` between two wrappers, throws instead of being made.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// Satisfies `ICloneable` by delegating to `MakeClone`, so it can also return null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Static helper that returns a native empty pointer, not wrapped by any instance. Nothing
        /// in this class releases it.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairStraightData();
        }

        //only use to create a new DialogConfiguration::StairStraightData that is to be owned by this class;
        public StairStraightData() : base(System.IntPtr.Zero) {
            // The base constructor has already run with `IntPtr.Zero`. The native object is
            // created only now, before any defaults are applied.
            this._sharedPtr = DialogConfiguration_makeStairStraightData();
            // invoke overridable method
            var m = this.GetType().GetMethod("DefaultStairGeneralTypeData");
            if (m != null)
                m.Invoke(this, null);
            // invoke overridable method
            var m1 = this.GetType().GetMethod("DefaultStairStraightData");
            if (m1 != null)
                m1.Invoke(this, null);
        }

        //use to create a ref to unmanaged code class;
        public StairStraightData(System.IntPtr psharedptr) : base(psharedptr) {
            // The given pointer is stored as is, so this instance's finalizer will destroy it.
            // Property getters use this constructor for every nested pointer they return.
            this._sharedPtr = psharedptr;
        }

        //use to create a non-owned DialogConfiguration::StairStraightData* pointer
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns a new native copy of the pointer that this wrapper does not track, so the
            // wrapper's finalizer leaves it alone. A wrapper with no object yields zero.
            if (_sharedPtr != System.IntPtr.Zero)
                return DialogConfiguration_makeCopyStairStraightData(_sharedPtr);
            else
                return System.IntPtr.Zero;
        }

        /// <summary>
        /// Treats a zero pointer as empty without calling native code, because the native check
        /// expects a real pointer. Any other value is answered by the library.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero)
            {
                return true;
            }
            return DialogConfiguration_isEmptySharedPtrStairStraightData(psharedptr);
        }

        /// <summary>
        /// Releases a pointer that was obtained without a wrapper. Zero is ignored, so calling it
        /// on an empty result does nothing.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                DialogConfiguration_destroyStairStraightData(psharedptr);
            }
        }

        /// <summary>
        /// Destroys the native object once and zeroes the pointer inside the lock, so a repeated
        /// run skips the destroy call. After this, `MakeClone` and `CreateNonOwnedSharedPtr` return
        /// null or zero.
        /// </summary>
        ~StairStraightData()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairStraightData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Typical nested-object property. The getter returns null for a zero native pointer and
        /// otherwise a new wrapper on each read. The setter sends either the value's `SharedPtr` or
        /// `IntPtr.Zero` for null.
        /// </summary>
        public StairLandingLevelData UpperLandingLevel
        {
            get
            {
// Two reads return two distinct wrapper objects, so compare them with `Equals`, not `==`.
var ptr = DialogConfiguration_getUpperLandingLevelStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairLandingLevelData(ptr);
 }
            set
            {
// Assigning null stores a zero pointer natively. The getter then returns null, and `Equals` treats
// the field as absent.
if (value == null)
{
DialogConfiguration_setUpperLandingLevelStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setUpperLandingLevelStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Same wrapping and null rules as `UpperLandingLevel`, applied to the lower landing.
        /// </summary>
        public StairLandingLevelData LowerLandingLevel
        {
            get
            {
var ptr = DialogConfiguration_getLowerLandingLevelStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairLandingLevelData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setLowerLandingLevelStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setLowerLandingLevelStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// The default value set in `DefaultStairStraightData` depends on `StairType`. Assigning a
        /// new `StairType` later does not update this field.
        /// </summary>
        public StairMaterialData MaterialData
        {
            get
            {
var ptr = DialogConfiguration_getMaterialDataStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairMaterialData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setMaterialDataStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setMaterialDataStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Follows the same get/set wrapping rules as the landing levels.
        /// </summary>
        public StairFinishingData Finishing
        {
            get
            {
var ptr = DialogConfiguration_getFinishingStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairFinishingData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setFinishingStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setFinishingStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Follows the same get/set wrapping rules as the landing levels.
        /// </summary>
        public StairStandardGeometryData StandardGeometry
        {
            get
            {
var ptr = DialogConfiguration_getStandardGeometryStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairStandardGeometryData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setStandardGeometryStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setStandardGeometryStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Passed straight to native memory with no range check here. The default constructor sets
        /// it to 1.
        /// </summary>
        public double StairWidth
        {
            get
            {
return DialogConfiguration_getStairWidthStairStraightData(_sharedPtr);
 }
            set
            {
DialogConfiguration_setStairWidthStairStraightData(_sharedPtr, value);
             }
        }
        /// <summary>
        /// Native boolean flag, false after default construction. It has no wrapper and no null
        /// state.
        /// </summary>
        public bool CalculateThicknessFromHeadData
        {
            get
            {
return DialogConfiguration_getCalculateThicknessFromHeadDataStairStraightData(_sharedPtr);
 }
            set
            {
DialogConfiguration_setCalculateThicknessFromHeadDataStairStraightData(_sharedPtr, value);
             }
        }
        /// <summary>
        /// Foot and Head follow the same null-to-zero wrapping as the other nested objects.
        /// </summary>
        public StairFootData Foot
        {
            get
            {
var ptr = DialogConfiguration_getFootStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairFootData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setFootStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setFootStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        public StairHeadData Head
        {
            get
            {
var ptr = DialogConfiguration_getHeadStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairHeadData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setHeadStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setHeadStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Follows the same get/set wrapping rules as the landing levels.
        /// </summary>
        public StairBuiltInPartData BuiltInParts
        {
            get
            {
var ptr = DialogConfiguration_getBuiltInPartsStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairBuiltInPartData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setBuiltInPartsStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setBuiltInPartsStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Follows the same get/set wrapping rules as the landing levels.
        /// </summary>
        public StairReinforcementData Reinforcement
        {
            get
            {
var ptr = DialogConfiguration_getReinforcementStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairReinforcementData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setReinforcementStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setReinforcementStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Typed as `GeneralCubeModel` rather than a stair-specific type, but it wraps and nulls
        /// the same way as the other nested properties.
        /// </summary>
        public GeneralCubeModel AdditionalElements
        {
            get
            {
var ptr = DialogConfiguration_getAdditionalElementsStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.GeneralCubeModel(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setAdditionalElementsStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setAdditionalElementsStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
        /// <summary>
        /// Last field compared by `Equals`. It uses the same pointer wrapping as the nested objects
        /// above.
        /// </summary>
        public StairPropertiesAssignmentData AdditionalPropertiesElements
        {
            get
            {
var ptr = DialogConfiguration_getAdditionalPropertiesElementsStairStraightData(_sharedPtr);
if (ptr == System.IntPtr.Zero)
{
return null;
}
return new DialogConfiguration.StairPropertiesAssignmentData(ptr);
 }
            set
            {
if (value == null)
{
DialogConfiguration_setAdditionalPropertiesElementsStairStraightData(_sharedPtr, System.IntPtr.Zero);
}
else
{
DialogConfiguration_setAdditionalPropertiesElementsStairStraightData(_sharedPtr, value.SharedPtr);
}
             }
        }
    }
}
