/*
 * Wraps a native single-winder stair configuration object, reached through the _sharedPtr handle,
 * as a managed object whose sub-object properties read and write through imported native
 * functions. The parameterless constructor creates the native object and then fills it with
 * defaults by calling DefaultStairGeneralTypeData and DefaultStairSingleWinderData through
 * reflection. The IntPtr constructor adopts an existing handle instead. Property getters return
 * fresh wrapper objects around the handles native code hands back, and Equals compares two
 * instances by reading those properties on both sides. Handles are released by the finalizer or by
 * the static DestroySharedPtr helper, and cloning goes through native code rather than a
 * memberwise copy.
 */
using System;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public partial class StairSingleWinderData : StairGeneralTypeData, IEquatable<StairSingleWinderData>, IHasSharedPtr, ICloneable
    {

        /// <summary>
        /// Resets this object's own members to a default state. Each assignment goes through a
        /// property setter that writes into the native object, so _sharedPtr must already be valid.
        /// The parameterless constructor calls this by name after DefaultStairGeneralTypeData, so
        /// values set here overwrite any that the base defaults wrote to the same members.
        /// </summary>
        public void DefaultStairSingleWinderData()
        {
            // Set first because the MaterialData assignment below reads StairType back to choose
            // its material defaults.
            StairType = 2;
            // Each member except MaterialData gets a wrapper built by its parameterless
            // constructor, and the setter passes that wrapper's SharedPtr to native code.
            UpperLandingLevel = new StairLandingLevelData();
            LowerLandingLevel = new StairLandingLevelData();
            // Reading StairType back, rather than repeating the literal, keeps the material
            // defaults in step with the stair type assigned above if that assignment changes.
            MaterialData = StairMaterialData.StairMaterialDataByStairType(StairType);
            Finishing = new StairFinishingData();
            StandardGeometry = new StairStandardGeometryData();
            WinderGeometry = new StairSingleWinderGeometryData();
            WindingRules = new StairSingleWindingRulesData();
            Foot = new StairFootData();
            Head = new StairHeadData();
            BuiltInParts = new StairBuiltInPartData();
            Reinforcement = new StairReinforcementData();
            AdditionalElements = new GeneralCubeModel();
            AdditionalPropertiesElements = new StairPropertiesAssignmentData();
        }


        /// <summary>
        /// Compares member by member and returns false at the first difference, so it returns true
        /// only when every checked member matches. Expects a non-null other, because
        /// other.StairType is read without a check. Sub-objects are compared with their own Equals
        /// and never by reference, since each property read builds a new wrapper instance.
        /// </summary>
        public bool Equals(StairSingleWinderData other)
        {
            // The first four checks cover StairType, ParentData, GuidStairBody and
            // StairFileVersion. The rest cover the sub-object properties in the same order that
            // DefaultStairSingleWinderData sets them.
            if (!StairType.Equals(other.StairType))
            {
                return false;
            }
            // Null pattern used for every reference member: the XOR is true when exactly one side
            // is null, which makes the objects unequal. When both sides are null, the member
            // counts as equal and the check moves on. Only when both are present is the member's
            // Equals called. For example, ParentData null on both sides passes, and null on one
            // side returns false.
            if ((ParentData == null) ^ (other.ParentData == null))
            {
                return false;
            }
            else if (((ParentData != null) && (other.ParentData != null)))
            {
                if (!ParentData.Equals(other.ParentData))
                {
                    return false;
                }
            }
            // These two are compared directly, without the null pattern used for the reference
            // members.
            if (!GuidStairBody.Equals(other.GuidStairBody))
            {
                return false;
            }
            if (!StairFileVersion.Equals(other.StairFileVersion))
            {
                return false;
            }
            // Each getter runs once per side for the XOR test, once per side for the non-null test
            // and once per side for Equals. A non-null member is therefore fetched from native
            // code, and wrapped anew, three times per side.
            if ((UpperLandingLevel == null) ^ (other.UpperLandingLevel == null))
            {
                return false;
            }
            else if (((UpperLandingLevel != null) && (other.UpperLandingLevel != null)))
            {
                if (!UpperLandingLevel.Equals(other.UpperLandingLevel))
                {
                    return false;
                }
            }
            if ((LowerLandingLevel == null) ^ (other.LowerLandingLevel == null))
            {
                return false;
            }
            else if (((LowerLandingLevel != null) && (other.LowerLandingLevel != null)))
            {
                if (!LowerLandingLevel.Equals(other.LowerLandingLevel))
                {
                    return false;
                }
            }
            if ((MaterialData == null) ^ (other.MaterialData == null))
            {
                return false;
            }
            else if (((MaterialData != null) && (other.MaterialData != null)))
            {
                if (!MaterialData.Equals(other.MaterialData))
                {
                    return false;
                }
            }
            if ((Finishing == null) ^ (other.Finishing == null))
            {
                return false;
            }
            else if (((Finishing != null) && (other.Finishing != null)))
            {
                if (!Finishing.Equals(other.Finishing))
                {
                    return false;
                }
            }
            if ((StandardGeometry == null) ^ (other.StandardGeometry == null))
            {
                return false;
            }
            else if (((StandardGeometry != null) && (other.StandardGeometry != null)))
            {
                if (!StandardGeometry.Equals(other.StandardGeometry))
                {
                    return false;
                }
            }
            if ((WinderGeometry == null) ^ (other.WinderGeometry == null))
            {
                return false;
            }
            else if (((WinderGeometry != null) && (other.WinderGeometry != null)))
            {
                if (!WinderGeometry.Equals(other.WinderGeometry))
                {
                    return false;
                }
            }
            if ((WindingRules == null) ^ (other.WindingRules == null))
            {
                return false;
            }
            else if (((WindingRules != null) && (other.WindingRules != null)))
            {
                if (!WindingRules.Equals(other.WindingRules))
                {
                    return false;
                }
            }
            if ((Foot == null) ^ (other.Foot == null))
            {
                return false;
            }
            else if (((Foot != null) && (other.Foot != null)))
            {
                if (!Foot.Equals(other.Foot))
                {
                    return false;
                }
            }
            if ((Head == null) ^ (other.Head == null))
            {
                return false;
            }
            else if (((Head != null) && (other.Head != null)))
            {
                if (!Head.Equals(other.Head))
                {
                    return false;
                }
            }
            if ((BuiltInParts == null) ^ (other.BuiltInParts == null))
            {
                return false;
            }
            else if (((BuiltInParts != null) && (other.BuiltInParts != null)))
            {
                if (!BuiltInParts.Equals(other.BuiltInParts))
                {
                    return false;
                }
            }
            if ((Reinforcement == null) ^ (other.Reinforcement == null))
            {
                return false;
            }
            else if (((Reinforcement != null) && (other.Reinforcement != null)))
            {
                if (!Reinforcement.Equals(other.Reinforcement))
                {
                    return false;
                }
            }
            if ((AdditionalElements == null) ^ (other.AdditionalElements == null))
            {
                return false;
            }
            else if (((AdditionalElements != null) && (other.AdditionalElements != null)))
            {
                if (!AdditionalElements.Equals(other.AdditionalElements))
                {
                    return false;
                }
            }
            // Last member checked. Reaching the return below means all seventeen checks passed:
            // four leading members and thirteen sub-objects.
            if ((AdditionalPropertiesElements == null) ^ (other.AdditionalPropertiesElements == null))
            {
                return false;
            }
            else if (((AdditionalPropertiesElements != null) && (other.AdditionalPropertiesElements != null)))
            {
                if (!AdditionalPropertiesElements.Equals(other.AdditionalPropertiesElements))
                {
                    return false;
                }
            }

            return true;
        }

        #region Clone / Copy

        /// <summary>
        /// Asks native code for a clone of the object behind _sharedPtr and wraps the resulting
        /// handle. Returns null when this instance holds no handle, for example one built with the
        /// IntPtr constructor from IntPtr.Zero.
        /// </summary>
        public StairSingleWinderData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            // The new wrapper adopts the cloned handle and releases it in its own finalizer, while
            // this instance keeps its own handle.
            IntPtr p = DialogConfiguration_makeCloneStairSingleWinderData(_sharedPtr);
            return new StairSingleWinderData(p);
        }


        /// <summary>
        /// Hides Object.MemberwiseClone inside this class. A shallow copy would duplicate the
        /// _sharedPtr value, and two wrappers holding one handle would each destroy it in their
        /// finalizers. Any call to MemberwiseClone from this class's code lands here and throws.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }


        /// <summary>
        /// ICloneable entry point. It returns the MakeClone result as object, so it can be null
        /// when no handle is held.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        #endregion Clone / Copy

        #region SharedPtr

        /// <summary>
        /// Imported native entry points are bound by exact export name. CharSet only affects string
        /// marshaling, and none of these signatures carries a string. No managed-side checks happen
        /// in these declarations, so callers test for IntPtr.Zero themselves where it matters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeStairSingleWinderData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairSingleWinderData();

        /// <summary>
        /// The bool return uses the default Win32 BOOL marshaling: a 4-byte value where any nonzero
        /// value means true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairSingleWinderData(System.IntPtr ptr);

        /// <summary>
        /// Both callers in this class skip IntPtr.Zero before calling this destroy function.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairSingleWinderData(System.IntPtr ptr);

        /// <summary>
        /// No finalizer in this class tracks the returned handle. Releasing it is up to the
        /// receiver, for example with DestroySharedPtr or by handing it to the IntPtr constructor.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairSingleWinderData();
        }

        /// <summary>
        /// The base constructor receives IntPtr.Zero, and the handle is created in the body
        /// instead.
        /// </summary>
        public StairSingleWinderData() : base(System.IntPtr.Zero)
        {
            // Must come before the reflective calls below, because every property setter they run
            // passes _sharedPtr to native code.
            _sharedPtr = DialogConfiguration_makeStairSingleWinderData();

            // GetMethod by name looks only at public methods of the runtime type, including
            // inherited ones. When no such method exists, the null check skips the call. The base
            // defaults run first and the single-winder ones second, so the second set overwrites
            // any member both of them assign.
            System.Reflection.MethodInfo m1 = this.GetType().GetMethod("DefaultStairGeneralTypeData");
            if (m1 != null)
                m1.Invoke(this, null);

            // Found for this class, since DefaultStairSingleWinderData is declared public above.
            // It is invoked with a null argument list to match its empty parameter list.
            System.Reflection.MethodInfo m2 = this.GetType().GetMethod("DefaultStairSingleWinderData");
            if (m2 != null)
                m2.Invoke(this, null);
        }

        /// <summary>
        /// Adopts an existing handle without copying it: both the base and _sharedPtr receive it,
        /// and this instance's finalizer later passes it to the native destroy function. Give it a
        /// handle that nothing else releases, such as one from CreateNonOwnedSharedPtr. With
        /// IntPtr.Zero, MakeClone returns null and CreateNonOwnedSharedPtr returns IntPtr.Zero.
        /// </summary>
        public StairSingleWinderData(System.IntPtr psharedptr) : base(psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a second handle from native copy code, or IntPtr.Zero when this instance holds
        /// none. No finalizer in this class tracks the result, so its receiver decides when it is
        /// released.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyStairSingleWinderData(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// IntPtr.Zero counts as empty without a native call. Any other handle is judged by native
        /// code.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;

            return DialogConfiguration_isEmptySharedPtrStairSingleWinderData(psharedptr);
        }

        /// <summary>
        /// Zero handles are skipped, so the call does nothing for IntPtr.Zero. Do not call it on a
        /// handle a live wrapper still holds, because that wrapper's finalizer passes its own
        /// handle to the same destroy function.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyStairSingleWinderData(psharedptr);
        }

        /// <summary>
        /// Releases the native object when the wrapper is collected.
        /// </summary>
        ~StairSingleWinderData()
        {
            // Locking on the instance makes the release and the zeroing below one step with
            // respect to any other code that locks this object.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairSingleWinderData(_sharedPtr);
                    // Zeroing after the release stops a later pass through this block from
                    // destroying the handle a second time. It also makes MakeClone and
                    // CreateNonOwnedSharedPtr see no handle.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        #endregion SharedPtr
    }




    #region Data-partials

    public partial class StairSingleWinderData
    {
        /// <summary>
        /// Each partial block pairs a native getter and setter for one sub-object and exposes them
        /// as a property. The blocks differ only in names and wrapper types.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getUpperLandingLevelStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getUpperLandingLevelStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setUpperLandingLevelStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setUpperLandingLevelStairSingleWinderData(System.IntPtr ptr, System.IntPtr UpperLandingLevel);


        /// <summary>
        /// Reads and writes go to the native object every time, and nothing is cached on the
        /// managed side. Two reads therefore return two distinct wrapper instances, which must be
        /// compared with Equals rather than by reference.
        /// </summary>
        public StairLandingLevelData UpperLandingLevel
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getUpperLandingLevelStairSingleWinderData(this._sharedPtr);

                // A zero handle from native code comes back as null, which is the case the null
                // pattern in Equals handles.
                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    // The wrapper is built with its type's IntPtr constructor around the handle
                    // the native getter returned.
                    return new StairLandingLevelData(intptr);
                }
            }
            set
            {
                // Null is passed on as IntPtr.Zero, the same value the getter maps back to null.
                if (value == null)
                {
                    DialogConfiguration_setUpperLandingLevelStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    // Only value's handle is passed. This class keeps no reference to the managed
                    // wrapper.
                    DialogConfiguration_setUpperLandingLevelStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getLowerLandingLevelStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getLowerLandingLevelStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setLowerLandingLevelStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setLowerLandingLevelStairSingleWinderData(System.IntPtr ptr, System.IntPtr LowerLandingLevel);


        /// <summary>
        /// Follows the same handle-per-read pattern as UpperLandingLevel, against the lower landing
        /// entry points.
        /// </summary>
        public StairLandingLevelData LowerLandingLevel
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getLowerLandingLevelStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairLandingLevelData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setLowerLandingLevelStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setLowerLandingLevelStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getMaterialDataStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getMaterialDataStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setMaterialDataStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setMaterialDataStairSingleWinderData(System.IntPtr ptr, System.IntPtr MaterialData);


        /// <summary>
        /// DefaultStairSingleWinderData fills this from StairMaterialDataByStairType. After default
        /// construction it therefore depends on StairType, unlike the other members, which start
        /// from parameterless constructors.
        /// </summary>
        public StairMaterialData MaterialData
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getMaterialDataStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairMaterialData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setMaterialDataStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setMaterialDataStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getFinishingStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getFinishingStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setFinishingStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setFinishingStairSingleWinderData(System.IntPtr ptr, System.IntPtr Finishing);


        /// <summary>
        /// Like every sub-object property, each read costs a native call and an allocation. Code
        /// that uses a member repeatedly can keep the returned wrapper in a local variable.
        /// </summary>
        public StairFinishingData Finishing
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getFinishingStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairFinishingData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setFinishingStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setFinishingStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getStandardGeometryStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getStandardGeometryStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setStandardGeometryStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setStandardGeometryStairSingleWinderData(System.IntPtr ptr, System.IntPtr StandardGeometry);


        /// <summary>
        /// Holds a StairStandardGeometryData, while WinderGeometry below holds a
        /// StairSingleWinderGeometryData. Equals checks both, in that order.
        /// </summary>
        public StairStandardGeometryData StandardGeometry
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getStandardGeometryStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairStandardGeometryData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setStandardGeometryStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setStandardGeometryStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getWinderGeometryStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getWinderGeometryStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setWinderGeometryStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setWinderGeometryStairSingleWinderData(System.IntPtr ptr, System.IntPtr WinderGeometry);


        /// <summary>
        /// Read and written through the winder geometry entry points, with a zero handle mapped to
        /// null in both directions.
        /// </summary>
        public StairSingleWinderGeometryData WinderGeometry
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getWinderGeometryStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairSingleWinderGeometryData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setWinderGeometryStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setWinderGeometryStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getWindingRulesStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getWindingRulesStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setWindingRulesStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setWindingRulesStairSingleWinderData(System.IntPtr ptr, System.IntPtr WindingRules);


        /// <summary>
        /// Setting null passes IntPtr.Zero, matching the zero handle the getter maps back to null.
        /// </summary>
        public StairSingleWindingRulesData WindingRules
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getWindingRulesStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairSingleWindingRulesData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setWindingRulesStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setWindingRulesStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getFootStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getFootStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setFootStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setFootStairSingleWinderData(System.IntPtr ptr, System.IntPtr Foot);


        /// <summary>
        /// Foot and Head below share the same pattern and are compared one after the other in
        /// Equals.
        /// </summary>
        public StairFootData Foot
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getFootStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairFootData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setFootStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setFootStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getHeadStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getHeadStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setHeadStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setHeadStairSingleWinderData(System.IntPtr ptr, System.IntPtr Head);


        public StairHeadData Head
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getHeadStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairHeadData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setHeadStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setHeadStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getBuiltInPartsStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getBuiltInPartsStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setBuiltInPartsStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setBuiltInPartsStairSingleWinderData(System.IntPtr ptr, System.IntPtr BuiltInParts);


        /// <summary>
        /// Each read wraps the returned handle in a new StairBuiltInPartData, so changes made
        /// through that wrapper act on whatever native object its handle refers to.
        /// </summary>
        public StairBuiltInPartData BuiltInParts
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getBuiltInPartsStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairBuiltInPartData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setBuiltInPartsStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setBuiltInPartsStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getReinforcementStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getReinforcementStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setReinforcementStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setReinforcementStairSingleWinderData(System.IntPtr ptr, System.IntPtr Reinforcement);


        /// <summary>
        /// Reinforcement is compared after BuiltInParts and before AdditionalElements in Equals,
        /// matching the default order.
        /// </summary>
        public StairReinforcementData Reinforcement
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getReinforcementStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairReinforcementData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setReinforcementStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setReinforcementStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getAdditionalElementsStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getAdditionalElementsStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setAdditionalElementsStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setAdditionalElementsStairSingleWinderData(System.IntPtr ptr, System.IntPtr AdditionalElements);


        /// <summary>
        /// Typed GeneralCubeModel rather than a stair-specific class, but it uses the same handle
        /// wrapping as the other members.
        /// </summary>
        public GeneralCubeModel AdditionalElements
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getAdditionalElementsStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new GeneralCubeModel(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setAdditionalElementsStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setAdditionalElementsStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }

    public partial class StairSingleWinderData
    {
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getAdditionalPropertiesElementsStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getAdditionalPropertiesElementsStairSingleWinderData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setAdditionalPropertiesElementsStairSingleWinderData", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setAdditionalPropertiesElementsStairSingleWinderData(System.IntPtr ptr, System.IntPtr AdditionalPropertiesElements);


        /// <summary>
        /// Last sub-object property. It is also the last member set by DefaultStairSingleWinderData
        /// and the last one compared by Equals.
        /// </summary>
        public StairPropertiesAssignmentData AdditionalPropertiesElements
        {
            get
            {
                System.IntPtr intptr = DialogConfiguration_getAdditionalPropertiesElementsStairSingleWinderData(this._sharedPtr);

                if (intptr == System.IntPtr.Zero)
                {
                    return null;
                }
                else
                {
                    return new StairPropertiesAssignmentData(intptr);
                }
            }
            set
            {
                if (value == null)
                {
                    DialogConfiguration_setAdditionalPropertiesElementsStairSingleWinderData(this._sharedPtr, System.IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setAdditionalPropertiesElementsStairSingleWinderData(this._sharedPtr, value.SharedPtr);
                }
            }
        }
    }
    #endregion
}
