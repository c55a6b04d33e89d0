/*
 * A managed wrapper around a native stair-configuration object kept in dkse-x64.dll and reached
 * only through the handle in _sharedPtr. Every property getter asks the library for a child handle
 * and wraps it in a new managed object. Every setter passes the child's SharedPtr, or IntPtr.Zero
 * for null. The parameterless constructor creates the native object and then fills defaults
 * through reflection. The finalizer destroys the handle. Equals walks the inherited scalar members
 * and then each child object in turn. MakeClone and CreateNonOwnedSharedPtr produce new native
 * handles from the current one.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// The native object sits behind _sharedPtr. This class keeps no managed copy of its fields, so
    /// every read and write goes through a P/Invoke call on that handle.
    /// </summary>
    [Serializable]
    public class StairDoubleWinderData : StairGeneralTypeData, IEquatable<StairDoubleWinderData>, IHasSharedPtr, ICloneable
    {

        /// <summary>
        /// Creates a fresh native object and returns its handle. Only the parameterless constructor
        /// calls it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeStairDoubleWinderData();

        /// <summary>
        /// Used only by CreateNonOwnedSharedPtr. It returns a second handle built from an existing
        /// one.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCopyStairDoubleWinderData(IntPtr ptr);

        /// <summary>
        /// Used only by MakeClone. The handle it returns is wrapped by the IntPtr constructor, so
        /// the new wrapper's finalizer destroys it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCloneStairDoubleWinderData(IntPtr ptr);

        /// <summary>
        /// Backs the static CreateNonOwnedEmptySharedPtr, which hands the raw handle to the caller.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairDoubleWinderData();

        /// <summary>
        /// Called by IsEmptySharedPtr only after it has ruled out IntPtr.Zero.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrStairDoubleWinderData(IntPtr ptr);

        /// <summary>
        /// Releases a handle. The finalizer calls it for _sharedPtr, and DestroySharedPtr calls it
        /// for handles the caller passes in.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_destroyStairDoubleWinderData(IntPtr ptr);


    /// <summary>
    /// Each pair below follows one contract: the getter takes this object's handle and returns a
    /// child handle, and the setter takes this object's handle plus a child handle. The property of
    /// the same name further down wraps each pair.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getUpperLandingLevelStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setUpperLandingLevelStairDoubleWinderData(IntPtr ptr, IntPtr UpperLandingLevel);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getLowerLandingLevelStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setLowerLandingLevelStairDoubleWinderData(IntPtr ptr, IntPtr LowerLandingLevel);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getMaterialDataStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setMaterialDataStairDoubleWinderData(IntPtr ptr, IntPtr MaterialData);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getFinishingStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setFinishingStairDoubleWinderData(IntPtr ptr, IntPtr Finishing);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getStandardGeometryStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setStandardGeometryStairDoubleWinderData(IntPtr ptr, IntPtr StandardGeometry);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getWinderGeometryStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setWinderGeometryStairDoubleWinderData(IntPtr ptr, IntPtr WinderGeometry);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getWindingRulesStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setWindingRulesStairDoubleWinderData(IntPtr ptr, IntPtr WindingRules);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getFootStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setFootStairDoubleWinderData(IntPtr ptr, IntPtr Foot);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getHeadStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setHeadStairDoubleWinderData(IntPtr ptr, IntPtr Head);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getBuiltInPartsStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setBuiltInPartsStairDoubleWinderData(IntPtr ptr, IntPtr BuiltInParts);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getReinforcementStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setReinforcementStairDoubleWinderData(IntPtr ptr, IntPtr Reinforcement);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getAdditionalElementsStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setAdditionalElementsStairDoubleWinderData(IntPtr ptr, IntPtr AdditionalElements);

    /// <summary>
    /// The last pair backs AdditionalPropertiesElements. Like the rest, it is used only through its
    /// property, never called directly elsewhere in the class.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DialogConfiguration_getAdditionalPropertiesElementsStairDoubleWinderData(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DialogConfiguration_setAdditionalPropertiesElementsStairDoubleWinderData(IntPtr ptr, IntPtr AdditionalPropertiesElements);



/// <summary>
/// The parameterless constructor finds this method by its exact name through reflection. If it is
/// renamed, GetMethod returns null and the defaults are skipped without an error. StairType must be
/// assigned before MaterialData, because the material defaults are built from StairType. Each
/// assignment goes through a property setter, so the values land in the native object right away.
/// </summary>
public void DefaultStairDoubleWinderData()
{
StairType = 3;
UpperLandingLevel = new StairLandingLevelData();
LowerLandingLevel = new StairLandingLevelData();
MaterialData = StairMaterialData.StairMaterialDataByStairType(StairType);
Finishing = new StairFinishingData();
StandardGeometry = new StairStandardGeometryData();
WinderGeometry = new StairDoubleWinderGeometryData();
WindingRules = new StairDoubleWindingRulesData();
Foot = new StairFootData();
Head = new StairHeadData();
BuiltInParts = new StairBuiltInPartData();
Reinforcement = new StairReinforcementData();
AdditionalElements = new GeneralCubeModel();
AdditionalPropertiesElements = new StairPropertiesAssignmentData();
}

/// <summary>
/// other must not be null, because the first comparison reads other.StairType. StairType,
/// ParentData, GuidStairBody and StairFileVersion come from the base type. Every child property
/// read here makes a native call and a fresh wrapper on both sides, so a full comparison costs two
/// calls per child property.
/// </summary>
public bool Equals(StairDoubleWinderData other)
          {
              if (!StairType.Equals(other.StairType)) return false;
                // Each reference member is checked in two steps. The first step rejects a pair
                // where exactly one side is null. The second calls Equals only when both are
                // non-null. For example, null and null counts as equal. Null against an instance
                // returns false before Equals could be called on a null reference.
                if ((ParentData == null) != (other.ParentData == null)) return false;
if ((ParentData != null) && (other.ParentData != null) && (!ParentData.Equals(other.ParentData))) return false;
if (!GuidStairBody.Equals(other.GuidStairBody)) return false;
if (!StairFileVersion.Equals(other.StairFileVersion)) return false;
if ((UpperLandingLevel == null) != (other.UpperLandingLevel == null)) return false;
if ((UpperLandingLevel != null) && (other.UpperLandingLevel != null) && (!UpperLandingLevel.Equals(other.UpperLandingLevel))) return false;
if ((LowerLandingLevel == null) != (other.LowerLandingLevel == null)) return false;
if ((LowerLandingLevel != null) && (other.LowerLandingLevel != null) && (!LowerLandingLevel.Equals(other.LowerLandingLevel))) return false;
if ((MaterialData == null) != (other.MaterialData == null)) return false;
if ((MaterialData != null) && (other.MaterialData != null) && (!MaterialData.Equals(other.MaterialData))) return false;
if ((Finishing == null) != (other.Finishing == null)) return false;
if ((Finishing != null) && (other.Finishing != null) && (!Finishing.Equals(other.Finishing))) return false;
if ((StandardGeometry == null) != (other.StandardGeometry == null)) return false;
if ((StandardGeometry != null) && (other.StandardGeometry != null) && (!StandardGeometry.Equals(other.StandardGeometry))) return false;
if ((WinderGeometry == null) != (other.WinderGeometry == null)) return false;
if ((WinderGeometry != null) && (other.WinderGeometry != null) && (!WinderGeometry.Equals(other.WinderGeometry))) return false;
if ((WindingRules == null) != (other.WindingRules == null)) return false;
if ((WindingRules != null) && (other.WindingRules != null) && (!WindingRules.Equals(other.WindingRules))) return false;
if ((Foot == null) != (other.Foot == null)) return false;
if ((Foot != null) && (other.Foot != null) && (!Foot.Equals(other.Foot))) return false;
if ((Head == null) != (other.Head == null)) return false;
if ((Head != null) && (other.Head != null) && (!Head.Equals(other.Head))) return false;
if ((BuiltInParts == null) != (other.BuiltInParts == null)) return false;
if ((BuiltInParts != null) && (other.BuiltInParts != null) && (!BuiltInParts.Equals(other.BuiltInParts))) return false;
if ((Reinforcement == null) != (other.Reinforcement == null)) return false;
if ((Reinforcement != null) && (other.Reinforcement != null) && (!Reinforcement.Equals(other.Reinforcement))) return false;
if ((AdditionalElements == null) != (other.AdditionalElements == null)) return false;
if ((AdditionalElements != null) && (other.AdditionalElements != null) && (!AdditionalElements.Equals(other.AdditionalElements))) return false;
if ((AdditionalPropertiesElements == null) != (other.AdditionalPropertiesElements == null)) return false;
if ((AdditionalPropertiesElements != null) && (other.AdditionalPropertiesElements != null) && (!AdditionalPropertiesElements.Equals(other.AdditionalPropertiesElements))) return false;
              return true;
          }

              
/// <summary>
/// Hides the base MakeClone so that the result has this type. When no native handle exists it
/// returns null rather than calling the library with IntPtr.Zero.
/// </summary>
public new StairDoubleWinderData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            else return new StairDoubleWinderData(DialogConfiguration_makeCloneStairDoubleWinderData(_sharedPtr));
        }

        /// <summary>
        /// A memberwise copy would copy _sharedPtr, and the finalizers of both instances would then
        /// destroy the same handle. Calls inside this class that bind to this private method throw
        /// and point to MakeClone.
        /// </summary>
        private new object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// The ICloneable entry point. It can return null, in the same case where MakeClone does.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Returns a raw handle that no wrapper holds. Nothing here releases it unless it is passed
        /// to the IntPtr constructor or to DestroySharedPtr.
        /// </summary>
        static new public IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairDoubleWinderData();
        }


        /// <summary>
        /// The base receives IntPtr.Zero, and _sharedPtr is then set to the newly created native
        /// object. The base defaults are invoked first and this class's defaults second, so where
        /// both assign the same member, the values from DefaultStairDoubleWinderData remain. Both
        /// lookups are by name, and either one is skipped when GetMethod finds no public method of
        /// that name.
        /// </summary>
        public StairDoubleWinderData() : base(IntPtr.Zero)
        {
            _sharedPtr = DialogConfiguration_makeStairDoubleWinderData();
            System.Reflection.MethodInfo x_defaultDoors = this.GetType().GetMethod("DefaultStairGeneralTypeData");
            if (x_defaultDoors != null) x_defaultDoors.Invoke(this, null);
            System.Reflection.MethodInfo x_default = this.GetType().GetMethod("DefaultStairDoubleWinderData");
            if (x_default != null) x_default.Invoke(this, null);
        }

        /// <summary>
        /// Takes over the given handle, and this instance's finalizer will destroy it. The same
        /// handle must not be wrapped by two instances, or it would be destroyed twice. Property
        /// getters use this constructor to wrap the child handles they receive.
        /// </summary>
        public StairDoubleWinderData(IntPtr psharedptr) : base(psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a new handle made by the native copy call, or IntPtr.Zero when this wrapper has
        /// no handle. The caller decides what releases the result; this method does not.
        /// </summary>
        new public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) return DialogConfiguration_makeCopyStairDoubleWinderData(_sharedPtr);
            return IntPtr.Zero;
        }

        /// <summary>
        /// IntPtr.Zero is treated as empty without calling into the library. Any other handle is
        /// answered by the native check.
        /// </summary>
        static new public bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero) return true;
            return DialogConfiguration_isEmptySharedPtrStairDoubleWinderData(psharedptr);
        }

        /// <summary>
        /// IntPtr.Zero is ignored. Any other handle is released, so each handle must reach this
        /// method at most once and must not also belong to a wrapper whose finalizer will release
        /// it.
        /// </summary>
        static new public void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) DialogConfiguration_destroyStairDoubleWinderData(psharedptr);
        }

        /// <summary>
        /// Runs on the finalizer thread. The lock is on this instance.
        /// </summary>
        ~StairDoubleWinderData()
        {
            lock(this)
            {
                // After the handle is destroyed, the field is set to IntPtr.Zero. Any later
                // MakeClone or CreateNonOwnedSharedPtr on this instance then sees no handle and
                // does not pass the freed one to the library.
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairDoubleWinderData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Every get makes a new StairLandingLevelData around the handle the library returns. Two
        /// reads therefore give different managed objects, and they should be compared with Equals,
        /// not by reference. A zero handle from the library is returned as null.
        /// </summary>
        public StairLandingLevelData UpperLandingLevel
        {
            get { IntPtr psharedres = DialogConfiguration_getUpperLandingLevelStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairLandingLevelData(psharedres); } 
            set { 
// A null value is sent as IntPtr.Zero, because reading value.SharedPtr on null would throw.
if (value == null) {DialogConfiguration_setUpperLandingLevelStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setUpperLandingLevelStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// This property follows the same get and set contract as UpperLandingLevel but uses the
        /// lower-landing native pair. Equals compares the two landing levels separately.
        /// </summary>
        public StairLandingLevelData LowerLandingLevel
        {
            get { IntPtr psharedres = DialogConfiguration_getLowerLandingLevelStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairLandingLevelData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setLowerLandingLevelStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setLowerLandingLevelStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// The default value comes from StairMaterialData.StairMaterialDataByStairType. Setting
        /// StairType later does not touch this property; only an explicit set replaces it.
        /// </summary>
        public StairMaterialData MaterialData
        {
            get { IntPtr psharedres = DialogConfiguration_getMaterialDataStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairMaterialData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setMaterialDataStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setMaterialDataStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// A getter that returns null here means the native getter gave IntPtr.Zero. A wrapper is
        /// never created around a zero handle.
        /// </summary>
        public StairFinishingData Finishing
        {
            get { IntPtr psharedres = DialogConfiguration_getFinishingStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairFinishingData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setFinishingStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setFinishingStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        public StairStandardGeometryData StandardGeometry
        {
            get { IntPtr psharedres = DialogConfiguration_getStandardGeometryStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairStandardGeometryData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setStandardGeometryStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setStandardGeometryStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// The getter always wraps the result as StairDoubleWinderGeometryData. WindingRules below
        /// likewise always uses StairDoubleWindingRulesData.
        /// </summary>
        public StairDoubleWinderGeometryData WinderGeometry
        {
            get { IntPtr psharedres = DialogConfiguration_getWinderGeometryStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairDoubleWinderGeometryData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setWinderGeometryStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setWinderGeometryStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        public StairDoubleWindingRulesData WindingRules
        {
            get { IntPtr psharedres = DialogConfiguration_getWindingRulesStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairDoubleWindingRulesData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setWindingRulesStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setWindingRulesStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// Foot and Head use separate native pairs and separate wrapper types, and Equals checks
        /// each of them on its own.
        /// </summary>
        public StairFootData Foot
        {
            get { IntPtr psharedres = DialogConfiguration_getFootStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairFootData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setFootStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setFootStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        public StairHeadData Head
        {
            get { IntPtr psharedres = DialogConfiguration_getHeadStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairHeadData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setHeadStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setHeadStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// The setter passes value.SharedPtr directly. Whatever the library does with that handle
        /// decides whether later changes through the value are seen here.
        /// </summary>
        public StairBuiltInPartData BuiltInParts
        {
            get { IntPtr psharedres = DialogConfiguration_getBuiltInPartsStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairBuiltInPartData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setBuiltInPartsStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setBuiltInPartsStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// Reinforcement is defaulted to a new StairReinforcementData in
        /// DefaultStairDoubleWinderData. A new wrapper is made on each read.
        /// </summary>
        public StairReinforcementData Reinforcement
        {
            get { IntPtr psharedres = DialogConfiguration_getReinforcementStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairReinforcementData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setReinforcementStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setReinforcementStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// The wrapped type is GeneralCubeModel. Apart from that type, the property has the same
        /// handle-in, handle-out pattern as the stair-specific properties.
        /// </summary>
        public GeneralCubeModel AdditionalElements
        {
            get { IntPtr psharedres = DialogConfiguration_getAdditionalElementsStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new GeneralCubeModel(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setAdditionalElementsStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setAdditionalElementsStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// This is the last member that Equals compares and the last one
        /// DefaultStairDoubleWinderData assigns.
        /// </summary>
        public StairPropertiesAssignmentData AdditionalPropertiesElements
        {
            get { IntPtr psharedres = DialogConfiguration_getAdditionalPropertiesElementsStairDoubleWinderData(_sharedPtr);
if (psharedres == IntPtr.Zero) return null; else return new StairPropertiesAssignmentData(psharedres); } 
            set { 
if (value == null) {DialogConfiguration_setAdditionalPropertiesElementsStairDoubleWinderData(_sharedPtr, IntPtr.Zero); }
else {DialogConfiguration_setAdditionalPropertiesElementsStairDoubleWinderData(_sharedPtr, value.SharedPtr); }
            }
        }

    }
}
