/*
 * Wraps a native stair double-winder geometry record held through the _sharedPtr handle, so every
 * property read or write goes straight through a P/Invoke call into dkse-x64.dll and no value is
 * kept in managed fields. The default constructor allocates the native record and then applies
 * defaults in two stages, found by name through reflection: base-class defaults first, then this
 * class's own. Cloning, equality and the shared-pointer helpers all work on that handle. MakeClone
 * asks the native side for a clone and wraps it, CreateNonOwnedSharedPtr hands out a further
 * handle the instance does not own, and the finalizer destroys the handle the instance holds.
 */
using Fensarex.StrakonInterfaces.Core;

using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Adds to the base winder geometry a turn direction, two angles, three leg lengths, three
    /// stair widths and an equal-widths flag, all stored natively. Equals covers both these members
    /// and the inherited tread-modification and walking-area members.
    /// </summary>
    [Serializable]
    public class StairDoubleWinderGeometryData : StairBaseWinderGeometryData, IEquatable<StairDoubleWinderGeometryData>, IHasSharedPtr, ICloneable
    {
        #region External

        /// <summary>
        /// Allocates a new native record and returns its handle. The default constructor stores
        /// that handle and then overwrites the record's values through the property setters.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeStairDoubleWinderGeometryData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCopyStairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCloneStairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairDoubleWinderGeometryData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrStairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_destroyStairDoubleWinderGeometryData(IntPtr ptr);

        /// <summary>
        /// Strings cross the boundary as ArrayFromC buffers: the getter fills a caller-supplied
        /// buffer passed by reference, and the setter takes a filled one by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_getTurnDirectionStairDoubleWinderGeometryData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setTurnDirectionStairDoubleWinderGeometryData(IntPtr ptr, ArrayFromC TurnDirection);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getAngle1StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setAngle1StairDoubleWinderGeometryData(IntPtr ptr, Double Angle1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getAngle2StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setAngle2StairDoubleWinderGeometryData(IntPtr ptr, Double Angle2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getLengthLeg1StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setLengthLeg1StairDoubleWinderGeometryData(IntPtr ptr, Double LengthLeg1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getLengthLeg2StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setLengthLeg2StairDoubleWinderGeometryData(IntPtr ptr, Double LengthLeg2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getLengthLeg3StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setLengthLeg3StairDoubleWinderGeometryData(IntPtr ptr, Double LengthLeg3);
        /// <summary>
        /// The Boolean result uses default P/Invoke bool marshalling, a four-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getEqualWidthsStairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setEqualWidthsStairDoubleWinderGeometryData(IntPtr ptr, Boolean EqualWidths);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStairWidth1StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStairWidth1StairDoubleWinderGeometryData(IntPtr ptr, Double StairWidth1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStairWidth2StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStairWidth2StairDoubleWinderGeometryData(IntPtr ptr, Double StairWidth2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStairWidth3StairDoubleWinderGeometryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStairWidth3StairDoubleWinderGeometryData(IntPtr ptr, Double StairWidth3);

        #endregion

        #region Construction and initialization
        /// <summary>
        /// Invoked by the default constructor through reflection after
        /// DefaultStairBaseWinderGeometryData, so the values it gives inherited members such as
        /// UndersideSmoothingFactor and the walking-area fields replace any the base defaults set.
        /// It must stay public, because GetMethod(string) finds only public methods and the
        /// constructor skips a name it cannot find without any error. A freshly built instance
        /// reads back 90.0 for both angles, 2.0 for every leg and 1.0 for every width.
        /// </summary>
        public void DefaultStairDoubleWinderGeometryData()
        {
            TurnDirection = "left";
            Angle1 = 90.0;
            Angle2 = 90.0;
            LengthLeg1 = 2.0;
            LengthLeg2 = 2.0;
            LengthLeg3 = 2.0;
            EqualWidths = true;
            StairWidth1 = 1.0;
            StairWidth2 = 1.0;
            StairWidth3 = 1.0;
            ModifyStartingTread = false;
            // Each modification slot gets its own fresh StairPlacementData instead of null, so
            // Equals goes on to compare the two slots' contents.
            ModificationStartingTread = new StairPlacementData();
            ModifyExitTread = false;
            ModificationExitTread = new StairPlacementData();
            UndersideSmoothingFactor = 21;
            // Selector strings are passed to the native side as they stand; Equals compares them
            // with ordinal string equality.
            WalkingLineAccordingToDIN = "DIN_18065_2000_01";
            HandrailSide = "inside";
            HandrailDistanceInside = 0.0;
            HandrailDistanceOutside = 0.0;
            WalkingAreaInnerRadius = 0.0;
            WalkingAreaOuterRadiusSelection = "fourTenths";
            WalkingAreaOuterRadius = 0.0;
            WalkingAreaWidth1 = 0.0;
            WalkingAreaWidth2 = 0.0;
            WalkingAreaWidth3 = 0.0;
        }

        /// <summary>
        /// Copies only the walking-line and walking-area members, from any object typed as the base
        /// winder geometry, including other derived kinds. Tread modifications, the smoothing
        /// factor and the leg, angle and width values stay as they are. Each value is read from
        /// other's native record and written into this one through the setters, so both handles
        /// remain separate afterwards.
        /// </summary>
        public void AssignWalkingAreaData(StairBaseWinderGeometryData other)
        {
            WalkingLineAccordingToDIN = other.WalkingLineAccordingToDIN;
            HandrailSide = other.HandrailSide;
            HandrailDistanceInside = other.HandrailDistanceInside;
            HandrailDistanceOutside = other.HandrailDistanceOutside;
            WalkingAreaInnerRadius = other.WalkingAreaInnerRadius;
            WalkingAreaOuterRadiusSelection = other.WalkingAreaOuterRadiusSelection;
            WalkingAreaOuterRadius = other.WalkingAreaOuterRadius;
            WalkingAreaWidth1 = other.WalkingAreaWidth1;
            WalkingAreaWidth2 = other.WalkingAreaWidth2;
            WalkingAreaWidth3 = other.WalkingAreaWidth3;
        }
        #endregion

        /// <summary>
        /// Compares the inherited members first and then this class's own, returning false at the
        /// first difference. Doubles use Double.Equals, so matches are exact: 2.0 and 2.0000001
        /// differ, while NaN matches NaN. For each tread modification, both null counts as a match
        /// and exactly one null as a difference; StairPlacementData.Equals is consulted only when
        /// both sides are set.
        /// </summary>
        public bool Equals(StairDoubleWinderGeometryData other)
        {
            if (!ModifyStartingTread.Equals(other.ModifyStartingTread))
                return false;
            if ((ModificationStartingTread == null) != (other.ModificationStartingTread == null))
                return false;
            if ((ModificationStartingTread != null) && (other.ModificationStartingTread != null) && !ModificationStartingTread.Equals(other.ModificationStartingTread))
                return false;
            if (!ModifyExitTread.Equals(other.ModifyExitTread))
                return false;
            if ((ModificationExitTread == null) != (other.ModificationExitTread == null))
                return false;
            if ((ModificationExitTread != null) && (other.ModificationExitTread != null) && !ModificationExitTread.Equals(other.ModificationExitTread))
                return false;
            if (!UndersideSmoothingFactor.Equals(other.UndersideSmoothingFactor))
                return false;
            if (!WalkingLineAccordingToDIN.Equals(other.WalkingLineAccordingToDIN))
                return false;
            if (!HandrailSide.Equals(other.HandrailSide))
                return false;
            if (!HandrailDistanceInside.Equals(other.HandrailDistanceInside))
                return false;
            if (!HandrailDistanceOutside.Equals(other.HandrailDistanceOutside))
                return false;
            if (!WalkingAreaInnerRadius.Equals(other.WalkingAreaInnerRadius))
                return false;
            if (!WalkingAreaOuterRadiusSelection.Equals(other.WalkingAreaOuterRadiusSelection))
                return false;
            if (!WalkingAreaOuterRadius.Equals(other.WalkingAreaOuterRadius))
                return false;
            if (!WalkingAreaWidth1.Equals(other.WalkingAreaWidth1))
                return false;
            if (!WalkingAreaWidth2.Equals(other.WalkingAreaWidth2))
                return false;
            if (!WalkingAreaWidth3.Equals(other.WalkingAreaWidth3))
                return false;

            // From here on the members declared in this class are compared. TurnDirection is
            // fetched through a new native string buffer on each side.
            if (!TurnDirection.Equals(other.TurnDirection))
                return false;
            if (!Angle1.Equals(other.Angle1))
                return false;
            if (!Angle2.Equals(other.Angle2))
                return false;
            if (!LengthLeg1.Equals(other.LengthLeg1))
                return false;
            if (!LengthLeg2.Equals(other.LengthLeg2))
                return false;
            if (!LengthLeg3.Equals(other.LengthLeg3))
                return false;
            if (!EqualWidths.Equals(other.EqualWidths))
                return false;
            if (!StairWidth1.Equals(other.StairWidth1))
                return false;
            if (!StairWidth2.Equals(other.StairWidth2))
                return false;
            if (!StairWidth3.Equals(other.StairWidth3))
                return false;
            return true;
        }
        /// <summary>
        /// Returns null when the handle is zero, for example for an instance built from IntPtr.Zero
        /// with the pointer constructor. Otherwise the native side builds a clone, and the new
        /// wrapper takes over that handle and destroys it in its own finalizer.
        /// </summary>
        public StairDoubleWinderGeometryData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new StairDoubleWinderGeometryData(DialogConfiguration_makeCloneStairDoubleWinderGeometryData(_sharedPtr));
        }
        /// <summary>
        /// Hides Object.MemberwiseClone inside this class. A field-by-field copy would give two
        /// wrappers the same handle, and both finalizers would then destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point; it returns the MakeClone result as object, so it also yields
        /// null when the handle is zero.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle belongs to no wrapper. The caller releases it with DestroySharedPtr
        /// or passes it to the pointer constructor, whose instance then destroys it when finalized.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairDoubleWinderGeometryData();
        }
        /// <summary>
        /// Allocates the native record first, because both default methods write through setters
        /// that need the handle. GetType() gives the runtime type, so for a subclass the public
        /// Default methods are looked up on that subclass.
        /// </summary>
        public StairDoubleWinderGeometryData() // default constructor
        {
            _sharedPtr = DialogConfiguration_makeStairDoubleWinderGeometryData();
            MethodInfo minfoBase = GetType().GetMethod("DefaultStairBaseWinderGeometryData");
            if (minfoBase != null)
                minfoBase.Invoke(this, null);
            MethodInfo minfo = GetType().GetMethod("DefaultStairDoubleWinderGeometryData");
            if (minfo != null)
                minfo.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the given handle without copying it, and this instance's finalizer will destroy
        /// it, so the caller must not destroy the same handle as well. No defaults are applied;
        /// values are whatever the native record already holds.
        /// </summary>
        public StairDoubleWinderGeometryData(System.IntPtr psharedptr) // by pointer
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns IntPtr.Zero for a zero handle without calling native code. Otherwise it returns
        /// a new handle made from this one, which this instance neither owns nor destroys.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyStairDoubleWinderGeometryData(_sharedPtr);
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty without a native call; any other handle is checked by the native
        /// side.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DialogConfiguration_isEmptySharedPtrStairDoubleWinderGeometryData(psharedptr);
        }
        /// <summary>
        /// Zero is ignored, so passing the IntPtr.Zero that CreateNonOwnedSharedPtr returns for a
        /// zero-handle instance does nothing.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyStairDoubleWinderGeometryData(psharedptr);
            }
        }
        /// <summary>
        /// Destroys the owned handle and then zeroes it, so the destroy call is not repeated for
        /// this instance. The lock serializes this with any other code that locks on the same
        /// instance.
        /// </summary>
        ~StairDoubleWinderGeometryData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairDoubleWinderGeometryData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        #region Member access
        /// <summary>
        /// Each read allocates a new ArrayFromC, lets the native getter fill it by reference and
        /// converts it with DataAsString. Each write copies the string into a buffer with ReadFrom
        /// and disposes that buffer only after the native setter has returned.
        /// </summary>
        public String TurnDirection
        {
            get
            {
                ArrayFromC retVal = new ArrayFromC(0);
                DialogConfiguration_getTurnDirectionStairDoubleWinderGeometryData(ref retVal, this._sharedPtr);
                return retVal.DataAsString(() => TurnDirection);
            }
            set
            {
                ArrayFromC TurnDirection_ = new ArrayFromC(0);
                TurnDirection_.ReadFrom(value);
                DialogConfiguration_setTurnDirectionStairDoubleWinderGeometryData(this._sharedPtr, TurnDirection_);

                TurnDirection_.Dispose();
            }
        }
        /// <summary>
        /// This and every property below forward to the native getter or setter on each access,
        /// with no managed caching, so a value read back is whatever the native record holds.
        /// </summary>
        public Double Angle1
        {
            get
            {
                return DialogConfiguration_getAngle1StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setAngle1StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        public Double Angle2
        {
            get
            {
                return DialogConfiguration_getAngle2StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setAngle2StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        public Double LengthLeg1
        {
            get
            {
                return DialogConfiguration_getLengthLeg1StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setLengthLeg1StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        public Double LengthLeg2
        {
            get
            {
                return DialogConfiguration_getLengthLeg2StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setLengthLeg2StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        public Double LengthLeg3
        {
            get
            {
                return DialogConfiguration_getLengthLeg3StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setLengthLeg3StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        /// <summary>
        /// Nothing in this class links this flag to the three width properties; each width is set
        /// and read on its own.
        /// </summary>
        public Boolean EqualWidths
        {
            get
            {
                return DialogConfiguration_getEqualWidthsStairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setEqualWidthsStairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        public Double StairWidth1
        {
            get
            {
                return DialogConfiguration_getStairWidth1StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setStairWidth1StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        public Double StairWidth2
        {
            get
            {
                return DialogConfiguration_getStairWidth2StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setStairWidth2StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        /// <summary>
        /// Last of the three widths, and also the last member Equals compares, so a difference here
        /// is found only after every other member has matched.
        /// </summary>
        public Double StairWidth3
        {
            get
            {
                return DialogConfiguration_getStairWidth3StairDoubleWinderGeometryData(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setStairWidth3StairDoubleWinderGeometryData(this._sharedPtr, value);
            }
        }
        #endregion
    }
}
