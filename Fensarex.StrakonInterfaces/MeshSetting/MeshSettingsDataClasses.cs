/*
 * Wraps three native settings objects from dkse-x64.dll in managed classes. Each class holds one
 * native handle in _sharedPtr and forwards every property read and write to a matching exported
 * function. A wrapper comes either from the parameterless constructor or from the IntPtr
 * constructor. The parameterless one asks the library for a new object and then runs an optional
 * Default… method found by reflection; the IntPtr one adopts a handle the library returned.
 * Object-valued getters return fresh wrappers around handles the library returns, and setters pass
 * in the argument's own handle. Equality compares property values read back through the library
 * rather than handles, and each finalizer releases its wrapper's handle, so a handle placed in two
 * wrappers would reach the destroy export twice.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.MeshSetting
{
    /// <summary>
    /// Groups seven optional sub-settings, each a separate native object reached through its own
    /// handle; a sub-setting the library reports as absent shows up as a null property.
    /// </summary>
    [Serializable]
    public class NAAttributes : IEquatable<NAAttributes>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native object; IntPtr.Zero means no object. MakeClone,
        /// CreateNonOwnedSharedPtr and the finalizer check for zero before calling into the
        /// library, while the property accessors pass the handle through unchecked.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;
        #region DLLImports
        /// <summary>
        /// Each export takes the handle as its first argument. The get/set pairs map one to one
        /// onto the public properties, and the make, copy, clone, empty, isEmpty and destroy
        /// exports back the memory-management members.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeNAAttributes")]
        static extern IntPtr MeshSetting_makeNAAttributes();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeCopyNAAttributes")]
        static extern IntPtr MeshSetting_makeCopyNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeCloneNAAttributes")]
        static extern IntPtr MeshSetting_makeCloneNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeEmptySharedPtrNAAttributes")]
        static extern IntPtr MeshSetting_makeEmptySharedPtrNAAttributes();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_isEmptySharedPtrNAAttributes")]
        static extern bool MeshSetting_isEmptySharedPtrNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_destroyNAAttributes")]
        static extern void MeshSetting_destroyNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getItemNAAttributes")]
        static extern IntPtr MeshSetting_getItemNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setItemNAAttributes")]
        static extern void MeshSetting_setItemNAAttributes(IntPtr ptr, IntPtr Item);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getTextNAAttributes")]
        static extern IntPtr MeshSetting_getTextNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setTextNAAttributes")]
        static extern void MeshSetting_setTextNAAttributes(IntPtr ptr, IntPtr Text);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getAddTextNAAttributes")]
        static extern IntPtr MeshSetting_getAddTextNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setAddTextNAAttributes")]
        static extern void MeshSetting_setAddTextNAAttributes(IntPtr ptr, IntPtr AddText);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getMeshDisplayNAAttributes")]
        static extern IntPtr MeshSetting_getMeshDisplayNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setMeshDisplayNAAttributes")]
        static extern void MeshSetting_setMeshDisplayNAAttributes(IntPtr ptr, IntPtr MeshDisplay);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getBarDisplayNAAttributes")]
        static extern IntPtr MeshSetting_getBarDisplayNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setBarDisplayNAAttributes")]
        static extern void MeshSetting_setBarDisplayNAAttributes(IntPtr ptr, IntPtr BarDisplay);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getBaelNAAttributes")]
        static extern IntPtr MeshSetting_getBaelNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setBaelNAAttributes")]
        static extern void MeshSetting_setBaelNAAttributes(IntPtr ptr, IntPtr Bael);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getOtherNAAttributes")]
        static extern IntPtr MeshSetting_getOtherNAAttributes(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setOtherNAAttributes")]
        static extern void MeshSetting_setOtherNAAttributes(IntPtr ptr, IntPtr Other);
        #endregion
        #region Equality Tests
        /// <summary>
        /// Compares the seven sub-settings in order and stops at the first difference. Every
        /// property read calls the library and builds a new wrapper, so each side's property is
        /// fetched up to three times per step. Two wrappers with different handles count as equal
        /// when all sub-settings match.
        /// </summary>
        public bool Equals(NAAttributes other)
        {
            // Exclusive-or is true when exactly one side is null. For example, Item present here
            // but absent in other gives true ^ false, so the objects differ, while both null falls
            // through as a match.
            if(Item == null ^ other.Item == null )
                return false;
            // Only runs the comparison when both sides are present, using the sub-setting type's
            // own Equals; both null skips it.
            if (Item != null && other.Item != null && !Item.Equals(other.Item))
                return false;
            if(Text == null ^ other.Text == null )
                return false;
            if (Text != null && other.Text != null && !Text.Equals(other.Text))
                return false;
            if(AddText == null ^ other.AddText == null )
                return false;
            if (AddText != null && other.AddText != null && !AddText.Equals(other.AddText))
                return false;
            if(MeshDisplay == null ^ other.MeshDisplay == null )
                return false;
            if (MeshDisplay != null && other.MeshDisplay != null && !MeshDisplay.Equals(other.MeshDisplay))
                return false;
            if(BarDisplay == null ^ other.BarDisplay == null )
                return false;
            if (BarDisplay != null && other.BarDisplay != null && !BarDisplay.Equals(other.BarDisplay))
                return false;
            if(Bael == null ^ other.Bael == null )
                return false;
            if (Bael != null && other.Bael != null && !Bael.Equals(other.Bael))
                return false;
            if(Other == null ^ other.Other == null )
                return false;
            if (Other != null && other.Other != null && !Other.Equals(other.Other))
                return false;
            return true;
        }
        #endregion
        #region Memory Management
        /// <summary>
        /// Asks the library for an independent clone and wraps it, so the result owns a separate
        /// handle that its own finalizer releases. A wrapper whose handle is already zero yields
        /// null instead.
        /// </summary>
        public NAAttributes MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            else return new NAAttributes(MeshSetting_makeCloneNAAttributes(_sharedPtr));
        } 
        /// <summary>
        /// Hides Object.MemberwiseClone inside the class. A field-by-field copy would put the same
        /// handle into two wrappers, and both finalizers would then pass it to the destroy export.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point; it returns MakeClone's result unchanged, so it can also return
        /// null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// Returns a raw handle to an empty native pointer with no wrapper attached. Nothing here
        /// releases it unless the caller passes it to DestroySharedPtr or to the IntPtr
        /// constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshSetting_makeEmptySharedPtrNAAttributes();
        }

        /// <summary>
        /// Creates a fresh native object that this wrapper owns from the start.
        /// </summary>
        public NAAttributes()
        {
            _sharedPtr = MeshSetting_makeNAAttributes();
            // GetType() gives the runtime type, so a public DefaultNAAttributes declared on a
            // derived class is found as well. GetMethod by name alone throws
            // AmbiguousMatchException if that type has several public overloads of the name.
            MethodInfo pDefaultMethod = GetType().GetMethod("DefaultNAAttributes");
            // Invoke passes no arguments, so the found method must take none. When no such public
            // method exists, the object keeps whatever the make export produced.
            if (pDefaultMethod != null)
                pDefaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the given handle without copying it. The finalizer later destroys it, so the
        /// caller must not release it again or give it to a second wrapper. A zero handle gives a
        /// wrapper whose MakeClone returns null.
        /// </summary>
        public NAAttributes(IntPtr psharedptr)
        {   _sharedPtr = psharedptr;    }
        /// <summary>
        /// Returns a library-made copy of the handle for passing elsewhere. Unlike MakeClone it is
        /// left unwrapped, so whoever receives it must call DestroySharedPtr. Returns IntPtr.Zero
        /// when this wrapper holds no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return MeshSetting_makeCopyNAAttributes(_sharedPtr);
            else return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // The zero test comes first and short-circuits, so the library is asked only about
            // non-zero handles. A zero pointer and one the library reports empty both count as
            // empty.
            return psharedptr == IntPtr.Zero || MeshSetting_isEmptySharedPtrNAAttributes(psharedptr);
        }
        /// <summary>
        /// Releases a raw handle such as one from CreateNonOwnedSharedPtr, and ignores zero. A
        /// handle still held by a wrapper must not be passed here, because that wrapper's finalizer
        /// destroys it again.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyNAAttributes(psharedptr);
        }
        /// <summary>
        /// Locks on the wrapper itself while it checks and releases the owned handle.
        /// </summary>
        ~NAAttributes()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    MeshSetting_destroyNAAttributes(_sharedPtr);
                    // Zeroing the field after the destroy call makes any later pass through this
                    // block skip the library entirely.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion
        /// <summary>
        /// Exposes the raw handle without copying it. Setters of other wrappers pass it to the
        /// library, and it stays valid only while this wrapper is alive, since the finalizer
        /// destroys it.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Each read asks the library for the item's handle and wraps it in a new Item, so two
        /// reads give distinct wrapper objects. Compare them with Equals rather than by reference.
        /// </summary>
        public Item Item
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getItemNAAttributes(_sharedPtr);
                // A zero handle from the library means the sub-setting is absent and is reported
                // as null.
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new Item(temp_sharedPtr);
            }
            set
            {
                // Null clears the sub-setting by passing IntPtr.Zero. Otherwise the argument's own
                // handle is passed rather than a copy from CreateNonOwnedSharedPtr, and that
                // handle stays owned by the argument's wrapper.
                if (value == null) MeshSetting_setItemNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setItemNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// This property and the five after it follow Item's pattern: a read wraps a non-zero
        /// returned handle in a new object of the property's type, and writing null sends
        /// IntPtr.Zero.
        /// </summary>
        public PosmarkText Text
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getTextNAAttributes(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new PosmarkText(temp_sharedPtr);
            }
            set
            {
                if (value == null) MeshSetting_setTextNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setTextNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
        public AdditionalText AddText
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getAddTextNAAttributes(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new AdditionalText(temp_sharedPtr);
            }
            set
            {
                if (value == null) MeshSetting_setAddTextNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setAddTextNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
        public MeshRepresentation MeshDisplay
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getMeshDisplayNAAttributes(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new MeshRepresentation(temp_sharedPtr);
            }
            set
            {
                if (value == null) MeshSetting_setMeshDisplayNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setMeshDisplayNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
        public BarRepresentation BarDisplay
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getBarDisplayNAAttributes(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new BarRepresentation(temp_sharedPtr);
            }
            set
            {
                if (value == null) MeshSetting_setBarDisplayNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setBarDisplayNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
        public BAEL Bael
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getBaelNAAttributes(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new BAEL(temp_sharedPtr);
            }
            set
            {
                if (value == null) MeshSetting_setBaelNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setBaelNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// The property type shares the member's name, so inside this class the name Other refers
        /// to the property wherever a value is expected.
        /// </summary>
        public Other Other
        {
            get
            {
                IntPtr temp_sharedPtr = MeshSetting_getOtherNAAttributes(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new Other(temp_sharedPtr);
            }
            set
            {
                if (value == null) MeshSetting_setOtherNAAttributes(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setOtherNAAttributes(_sharedPtr, value.SharedPtr);
            }
        }
    }
}
namespace Fensarex.StrakonInterfaces.MeshSetting
{
    /// <summary>
    /// Holds five plain numeric settings stored directly in the native object, so unlike
    /// NAAttributes it has no nested wrappers and no null cases.
    /// </summary>
    [Serializable]
    public class DimTerminator : IEquatable<DimTerminator>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Same handle role as in NAAttributes; the double accessors pass it to the library without
        /// checking for zero.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;
        #region DLLImports
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeDimTerminator")]
        static extern IntPtr MeshSetting_makeDimTerminator();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeCopyDimTerminator")]
        static extern IntPtr MeshSetting_makeCopyDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeCloneDimTerminator")]
        static extern IntPtr MeshSetting_makeCloneDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeEmptySharedPtrDimTerminator")]
        static extern IntPtr MeshSetting_makeEmptySharedPtrDimTerminator();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_isEmptySharedPtrDimTerminator")]
        static extern bool MeshSetting_isEmptySharedPtrDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_destroyDimTerminator")]
        static extern void MeshSetting_destroyDimTerminator(IntPtr ptr);
        /// <summary>
        /// Doubles are blittable, so these exports pass and return values directly with no
        /// marshaling conversion.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getLabelLengthDimTerminator")]
        static extern double MeshSetting_getLabelLengthDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setLabelLengthDimTerminator")]
        static extern void MeshSetting_setLabelLengthDimTerminator(IntPtr ptr, double LabelLength);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getOverhangLabellineDimTerminator")]
        static extern double MeshSetting_getOverhangLabellineDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setOverhangLabellineDimTerminator")]
        static extern void MeshSetting_setOverhangLabellineDimTerminator(IntPtr ptr, double OverhangLabelline);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getSlashLengthDimTerminator")]
        static extern double MeshSetting_getSlashLengthDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setSlashLengthDimTerminator")]
        static extern void MeshSetting_setSlashLengthDimTerminator(IntPtr ptr, double SlashLength);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getCircleDiameterDimTerminator")]
        static extern double MeshSetting_getCircleDiameterDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setCircleDiameterDimTerminator")]
        static extern void MeshSetting_setCircleDiameterDimTerminator(IntPtr ptr, double CircleDiameter);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getArrowLengthDimTerminator")]
        static extern double MeshSetting_getArrowLengthDimTerminator(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setArrowLengthDimTerminator")]
        static extern void MeshSetting_setArrowLengthDimTerminator(IntPtr ptr, double ArrowLength);
        #endregion
        #region Equality Tests
        /// <summary>
        /// Reads the five lengths back from the library in order and returns false at the first
        /// mismatch.
        /// </summary>
        public bool Equals(DimTerminator other)
        {
            // double.Equals compares exactly, with no tolerance. Storing 0.1 + 0.2 on one side and
            // 0.3 on the other reads back as 0.30000000000000004 and 0.3, which differ. Unlike ==,
            // double.Equals treats two NaN values as equal.
            if(!LabelLength.Equals(other.LabelLength))
                return false;
            if(!OverhangLabelline.Equals(other.OverhangLabelline))
                return false;
            if(!SlashLength.Equals(other.SlashLength))
                return false;
            if(!CircleDiameter.Equals(other.CircleDiameter))
                return false;
            if(!ArrowLength.Equals(other.ArrowLength))
                return false;
            return true;
        }
        #endregion
        #region Memory Management
        /// <summary>
        /// Returns null for a zero handle, and otherwise a new wrapper that owns a library-made
        /// clone.
        /// </summary>
        public DimTerminator MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            else return new DimTerminator(MeshSetting_makeCloneDimTerminator(_sharedPtr));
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
            return MeshSetting_makeEmptySharedPtrDimTerminator();
        }

        /// <summary>
        /// Builds a new native object, then runs a public parameterless method named
        /// DefaultDimTerminator if the runtime type declares one.
        /// </summary>
        public DimTerminator()
        {
            _sharedPtr = MeshSetting_makeDimTerminator();
            // Lookup is by name only on the runtime type, so a derived class can supply the
            // defaults method.
            MethodInfo pDefaultMethod = GetType().GetMethod("DefaultDimTerminator");
            if (pDefaultMethod != null)
                pDefaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of the handle as given; the finalizer destroys it, so it must not also
        /// sit in another wrapper.
        /// </summary>
        public DimTerminator(IntPtr psharedptr)
        {   _sharedPtr = psharedptr;    }
        /// <summary>
        /// Returns an unwrapped library copy for handing out, which the receiver releases through
        /// DestroySharedPtr; zero when this wrapper has no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return MeshSetting_makeCopyDimTerminator(_sharedPtr);
            else return IntPtr.Zero;
        }
        /// <summary>
        /// Zero short-circuits to true before the library is called.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || MeshSetting_isEmptySharedPtrDimTerminator(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyDimTerminator(psharedptr);
        }
        /// <summary>
        /// Destroys the owned handle under a lock on this wrapper and zeroes the field, so the
        /// destroy export runs at most once per wrapper.
        /// </summary>
        ~DimTerminator()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    MeshSetting_destroyDimTerminator(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion
        /// <summary>
        /// Raw handle of this wrapper, as passed by other classes' setters.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Every read and write goes straight to the library. Nothing is cached in managed memory,
        /// so each read returns the native object's current value.
        /// </summary>
        public double LabelLength
        {
            get
            {
                return MeshSetting_getLabelLengthDimTerminator(_sharedPtr);
            }
            set
            {
                MeshSetting_setLabelLengthDimTerminator(_sharedPtr, value);
            }
        }
        public double OverhangLabelline
        {
            get
            {
                return MeshSetting_getOverhangLabellineDimTerminator(_sharedPtr);
            }
            set
            {
                MeshSetting_setOverhangLabellineDimTerminator(_sharedPtr, value);
            }
        }
        public double SlashLength
        {
            get
            {
                return MeshSetting_getSlashLengthDimTerminator(_sharedPtr);
            }
            set
            {
                MeshSetting_setSlashLengthDimTerminator(_sharedPtr, value);
            }
        }
        public double CircleDiameter
        {
            get
            {
                return MeshSetting_getCircleDiameterDimTerminator(_sharedPtr);
            }
            set
            {
                MeshSetting_setCircleDiameterDimTerminator(_sharedPtr, value);
            }
        }
        public double ArrowLength
        {
            get
            {
                return MeshSetting_getArrowLengthDimTerminator(_sharedPtr);
            }
            set
            {
                MeshSetting_setArrowLengthDimTerminator(_sharedPtr, value);
            }
        }
    }
}
namespace Fensarex.StrakonInterfaces.MeshSetting
{
    /// <summary>
    /// Mixes value settings with one nested wrapper, Repr, which may be absent.
    /// </summary>
    [Serializable]
    public class EndMark : IEquatable<EndMark>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native EndMark; zero means no object, as in the other two classes.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;
        #region DLLImports
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeEndMark")]
        static extern IntPtr MeshSetting_makeEndMark();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeCopyEndMark")]
        static extern IntPtr MeshSetting_makeCopyEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeCloneEndMark")]
        static extern IntPtr MeshSetting_makeCloneEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_makeEmptySharedPtrEndMark")]
        static extern IntPtr MeshSetting_makeEmptySharedPtrEndMark();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_isEmptySharedPtrEndMark")]
        static extern bool MeshSetting_isEmptySharedPtrEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_destroyEndMark")]
        static extern void MeshSetting_destroyEndMark(IntPtr ptr);
        /// <summary>
        /// Type crosses the boundary as a 32-bit int, with no enum mapping in this class.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getTypeEndMark")]
        static extern int MeshSetting_getTypeEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setTypeEndMark")]
        static extern void MeshSetting_setTypeEndMark(IntPtr ptr, int Type);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getReprEndMark")]
        static extern IntPtr MeshSetting_getReprEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setReprEndMark")]
        static extern void MeshSetting_setReprEndMark(IntPtr ptr, IntPtr Repr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getAngleEndMark")]
        static extern double MeshSetting_getAngleEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setAngleEndMark")]
        static extern void MeshSetting_setAngleEndMark(IntPtr ptr, double Angle);
        /// <summary>
        /// A bool with no MarshalAs attribute is marshaled as a four-byte Win32 BOOL in both
        /// directions, with any nonzero value read back as true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getFillTriangleEndMark")]
        static extern bool MeshSetting_getFillTriangleEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setFillTriangleEndMark")]
        static extern void MeshSetting_setFillTriangleEndMark(IntPtr ptr, bool FillTriangle);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_getMarkLengthEndMark")]
        static extern double MeshSetting_getMarkLengthEndMark(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "MeshSetting_setMarkLengthEndMark")]
        static extern void MeshSetting_setMarkLengthEndMark(IntPtr ptr, double MarkLength);
        #endregion
        #region Equality Tests
        /// <summary>
        /// Compares Type, Repr, Angle, FillTriangle and MarkLength in that order, stopping at the
        /// first difference.
        /// </summary>
        public bool Equals(EndMark other)
        {
            if(!Type.Equals(other.Type))
                return false;
            // Repr is the only nullable member. Exactly one side null means unequal, both null
            // counts as equal, and both present defers to LineAttrib's Equals.
            if(Repr == null ^ other.Repr == null )
                return false;
            if (Repr != null && other.Repr != null && !Repr.Equals(other.Repr))
                return false;
            // Angle uses exact double comparison, so two angles computed different ways that
            // differ only in the last bit are unequal.
            if(!Angle.Equals(other.Angle))
                return false;
            if(!FillTriangle.Equals(other.FillTriangle))
                return false;
            if(!MarkLength.Equals(other.MarkLength))
                return false;
            return true;
        }
        #endregion
        #region Memory Management
        /// <summary>
        /// Returns null for a zero handle; otherwise the new wrapper owns the library's clone and
        /// releases it on finalization.
        /// </summary>
        public EndMark MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            else return new EndMark(MeshSetting_makeCloneEndMark(_sharedPtr));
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
            return MeshSetting_makeEmptySharedPtrEndMark();
        }

        /// <summary>
        /// Creates the native object, then applies DefaultEndMark through reflection when a public
        /// method of that name exists on the runtime type. Invoke passes no arguments, so such a
        /// method must take none.
        /// </summary>
        public EndMark()
        {
            _sharedPtr = MeshSetting_makeEndMark();
            MethodInfo pDefaultMethod = GetType().GetMethod("DefaultEndMark");
            if (pDefaultMethod != null)
                pDefaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the handle as is; this wrapper's finalizer destroys it later.
        /// </summary>
        public EndMark(IntPtr psharedptr)
        {   _sharedPtr = psharedptr;    }
        /// <summary>
        /// Returns an unwrapped library copy, or zero when this wrapper has no handle; the caller
        /// releases the copy with DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return MeshSetting_makeCopyEndMark(_sharedPtr);
            else return IntPtr.Zero;
        }
        /// <summary>
        /// Treats a zero pointer as empty without asking the library, and otherwise defers to the
        /// isEmpty export.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || MeshSetting_isEmptySharedPtrEndMark(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyEndMark(psharedptr);
        }
        /// <summary>
        /// Releases the handle under a lock on this wrapper and then zeroes it, so the destroy
        /// export is never reached twice through this field.
        /// </summary>
        ~EndMark()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    MeshSetting_destroyEndMark(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        #endregion
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Raw int as stored by the library; this class neither checks nor names its values.
        /// </summary>
        public int Type
        {
            get
            {
                return MeshSetting_getTypeEndMark(_sharedPtr);
            }
            set
            {
                MeshSetting_setTypeEndMark(_sharedPtr, value);
            }
        }
        public LineAttrib Repr
        {
            get
            {
                // Each non-zero handle returned is wrapped in a new LineAttrib, whose finalizer
                // later destroys that handle. Zero becomes null.
                IntPtr temp_sharedPtr = MeshSetting_getReprEndMark(_sharedPtr);
                if(temp_sharedPtr == IntPtr.Zero) return null;
                return new LineAttrib(temp_sharedPtr);
            }
            set
            {
                // Null is written as IntPtr.Zero. A value passes its own handle, which stays owned
                // by that LineAttrib wrapper.
                if (value == null) MeshSetting_setReprEndMark(_sharedPtr, IntPtr.Zero);
                else MeshSetting_setReprEndMark(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// No range check or unit conversion happens here; the value reaches the library unchanged
        /// and is read back the same way.
        /// </summary>
        public double Angle
        {
            get
            {
                return MeshSetting_getAngleEndMark(_sharedPtr);
            }
            set
            {
                MeshSetting_setAngleEndMark(_sharedPtr, value);
            }
        }
        public bool FillTriangle
        {
            get
            {
                return MeshSetting_getFillTriangleEndMark(_sharedPtr);
            }
            set
            {
                MeshSetting_setFillTriangleEndMark(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Passes through unchanged like Angle, and also takes part in Equals with exact
        /// comparison.
        /// </summary>
        public double MarkLength
        {
            get
            {
                return MeshSetting_getMarkLengthEndMark(_sharedPtr);
            }
            set
            {
                MeshSetting_setMarkLengthEndMark(_sharedPtr, value);
            }
        }
    }
}
