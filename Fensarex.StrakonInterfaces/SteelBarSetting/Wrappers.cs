/*
 * Wraps native settings objects for managed code. Each class keeps one native pointer in
 * _sharedPtr and reaches the native object only through P/Invoke calls into a 64-bit native
 * library. Equality reads the wrapped properties field by field; their getters and setters are in
 * the other part of each partial class. Cloning asks the native side for a new object and wraps it
 * in a new instance, which then owns that pointer. The static empty-pointer helper hands out a raw
 * pointer that no wrapper instance holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using NUnit.Framework;

using Fensarex.StrakonInterfaces.DrawingData;
namespace Fensarex.StrakonInterfaces.SteelBarSetting
{
    /// <summary>
    /// C# Native wrapper for AllSettings
    /// </summary>
    [Serializable]
    public partial class AllSettings :
        IEquatable<AllSettings>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native pointer held by this instance. IntPtr.Zero means it holds none, and that is how
        /// MakeClone and the finalizer tell a live instance from a cleared one.
        /// </summary>
        protected IntPtr _sharedPtr;
        #region PInvoke
        /// <summary>
        /// Every import takes or returns the native pointer as IntPtr. The make, copy and clone
        /// calls each return a new pointer, and in this code such pointers are released only by
        /// passing them to the destroy import.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_makeAllSettings();
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_makeCopyAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_makeCloneAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_makeEmptySharedPtrAllSettings();
        [DllImport("dkse-x64.dll")]
        private static extern bool SteelBarSetting_isEmptySharedPtrAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void SteelBarSetting_destroyAllSettings(IntPtr ptr);

        /// <summary>
        /// Getter and setter pairs for the four nested settings. Object-valued members cross as
        /// native pointers, with IntPtr.Zero standing for null in both directions.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_getHAAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void SteelBarSetting_setHAAllSettings(IntPtr ptr, IntPtr HA);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_getNAAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void SteelBarSetting_setNAAllSettings(IntPtr ptr, IntPtr NA);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_getEAAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void SteelBarSetting_setEAAllSettings(IntPtr ptr, IntPtr EA);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr SteelBarSetting_getTABAllSettings(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void SteelBarSetting_setTABAllSettings(IntPtr ptr, IntPtr TAB);
        #endregion
        /// <summary>
        /// Compares HA, NA, EA and TAB in that order and stops at the first difference. For each
        /// member, both sides must be null or both non-null, and only when both are present does it
        /// call that member's own Equals. Example: if HA is null here but set on other, it returns
        /// false at once without reading NA.
        /// </summary>
        public bool Equals(AllSettings other)
        {
            if (HA == null != (other.HA == null)) return false;
            if (HA != null && other.HA != null) {
                if (!HA.Equals(other.HA)) return false;
            }
            if (NA == null != (other.NA == null)) return false;
            if (NA != null && other.NA != null) {
                if (!NA.Equals(other.NA)) return false;
            }
            if (EA == null != (other.EA == null)) return false;
            if (EA != null && other.EA != null) {
                if (!EA.Equals(other.EA)) return false;
            }
            if (TAB == null != (other.TAB == null)) return false;
            if (TAB != null && other.TAB != null) {
                if (!TAB.Equals(other.TAB)) return false;
            }
            return true;
        }
        /// <summary>
        /// Returns null when this instance holds no pointer, so a wrapper whose pointer was cleared
        /// gives no clone instead of making a native call with zero.
        /// </summary>
        public AllSettings MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) {
                return null;
            }
            // The pointer from the native clone call goes to the IntPtr constructor, so the new
            // instance owns it and its finalizer destroys it separately from this one.
            return new AllSettings((AllSettings.SteelBarSetting_makeCloneAllSettings(_sharedPtr)));
        }
        /// <summary>
        /// Because it is declared in the class, this private method hides the inherited
        /// Object.MemberwiseClone for calls made inside the class. Such a call throws instead of
        /// copying the pointer field into a second instance, which would leave two finalizers
        /// destroying the same pointer.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point. It returns the MakeClone result typed as object, including null
        /// when no pointer is held.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// Returns the native result directly without wrapping it, so no finalizer in this code
        /// destroys it. The caller holds it until it is passed to DestroySharedPtr or to a wrapper
        /// constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return AllSettings.SteelBarSetting_makeEmptySharedPtrAllSettings();
        }
    }
}
namespace Fensarex.StrakonInterfaces.MeshSetting
{
    /// <summary>
    /// C# Native wrapper for Item
    /// </summary>
    [Serializable]
    public partial class Item :
        IEquatable<Item>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Same ownership rule as AllSettings: a non-zero value here is destroyed by this
        /// instance's finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;
        #region PInvoke
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeItem();
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeCopyItem(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeCloneItem(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrItem();
        [DllImport("dkse-x64.dll")]
        private static extern bool MeshSetting_isEmptySharedPtrItem(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_destroyItem(IntPtr ptr);

        /// <summary>
        /// ItemText crosses as a native pointer, while HeightPosMark and PenPosMark cross as plain
        /// double and int values.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_getItemTextItem(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_setItemTextItem(IntPtr ptr, IntPtr ItemText);
        [DllImport("dkse-x64.dll")]
        private static extern double MeshSetting_getHeightPosMarkItem(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_setHeightPosMarkItem(IntPtr ptr, double HeightPosMark);
        [DllImport("dkse-x64.dll")]
        private static extern int MeshSetting_getPenPosMarkItem(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_setPenPosMarkItem(IntPtr ptr, int PenPosMark);
        #endregion
        /// <summary>
        /// Compares ItemText by null-ness and then by its own Equals, and only then the two scalar
        /// values.
        /// </summary>
        public bool Equals(Item other)
        {
            if (ItemText == null != (other.ItemText == null)) return false;
            if (ItemText != null && other.ItemText != null) {
                if (!ItemText.Equals(other.ItemText)) return false;
            }
            // double.Equals treats two NaN values as equal, unlike ==, so an item whose
            // HeightPosMark is NaN still equals another item with NaN there.
            if (!HeightPosMark.Equals(other.HeightPosMark)) return false;
            if (PenPosMark != other.PenPosMark) return false;
            return true;
        }
        public Item MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) {
                return null;
            }
            // Wraps the native clone in a new owning instance. As with the other classes, it
            // returns null when no pointer is held.
            return new Item((Item.MeshSetting_makeCloneItem(_sharedPtr)));
        }
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return Item.MeshSetting_makeEmptySharedPtrItem();
        }
    }
    /// <summary>
    /// C# Native wrapper for PosmarkText
    /// </summary>
    [Serializable]
    public partial class PosmarkText :
        IEquatable<PosmarkText>, IHasSharedPtr, ICloneable
    {
        protected IntPtr _sharedPtr;
        #region PInvoke
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makePosmarkText();
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeCopyPosmarkText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeClonePosmarkText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrPosmarkText();
        [DllImport("dkse-x64.dll")]
        private static extern bool MeshSetting_isEmptySharedPtrPosmarkText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_destroyPosmarkText(IntPtr ptr);

        /// <summary>
        /// Both members are TextAttrib objects that cross as native pointers.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_getTypePosmarkText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_setTypePosmarkText(IntPtr ptr, IntPtr Type);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_getMeasurementPosmarkText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_setMeasurementPosmarkText(IntPtr ptr, IntPtr Measurement);
        #endregion
        /// <summary>
        /// Type is checked before Measurement. A mismatch in null-ness on either member ends the
        /// comparison with false.
        /// </summary>
        public bool Equals(PosmarkText other)
        {
            if (Type == null != (other.Type == null)) return false;
            if (Type != null && other.Type != null) {
                if (!Type.Equals(other.Type)) return false;
            }
            if (Measurement == null != (other.Measurement == null)) return false;
            if (Measurement != null && other.Measurement != null) {
                if (!Measurement.Equals(other.Measurement)) return false;
            }
            return true;
        }
        public PosmarkText MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) {
                return null;
            }
            return new PosmarkText((PosmarkText.MeshSetting_makeClonePosmarkText(_sharedPtr)));
        }
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return PosmarkText.MeshSetting_makeEmptySharedPtrPosmarkText();
        }
    }
    /// <summary>
    /// C# Native wrapper for AdditionalText
    /// </summary>
    [Serializable]
    public partial class AdditionalText :
        IEquatable<AdditionalText>, IHasSharedPtr, ICloneable
    {
        protected IntPtr _sharedPtr;
        #region PInvoke
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeAdditionalText();
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeCopyAdditionalText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeCloneAdditionalText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrAdditionalText();
        [DllImport("dkse-x64.dll")]
        private static extern bool MeshSetting_isEmptySharedPtrAdditionalText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_destroyAdditionalText(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        private static extern IntPtr MeshSetting_getAdditionalAdditionalText(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        private static extern void MeshSetting_setAdditionalAdditionalText(IntPtr ptr, IntPtr Additional);
        #endregion
        /// <summary>
        /// Only the Additional member decides equality, so two instances that both have it null
        /// compare equal.
        /// </summary>
        public bool Equals(AdditionalText other)
        {
            if (Additional == null != (other.Additional == null)) return false;
            if (Additional != null && other.Additional != null) {
                if (!Additional.Equals(other.Additional)) return false;
            }
            return true;
        }
        public AdditionalText MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) {
                return null;
            }
            return new AdditionalText((AdditionalText.MeshSetting_makeCloneAdditionalText(_sharedPtr)));
        }
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return AdditionalText.MeshSetting_makeEmptySharedPtrAdditionalText();
        }
    }
}
