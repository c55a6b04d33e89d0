/*
 * Provides construction, pointer handling, finalization and property access for the partial
 * wrapper classes. The default constructor asks the native library for a new object and then runs
 * an optional default-setup partial method through reflection; the IntPtr constructor adopts a
 * pointer returned by the native side. Property getters either fetch a native pointer and wrap it
 * in a new instance, or pass scalar values straight through. Setters hand over the value's raw
 * SharedPtr, or IntPtr.Zero for null. Each finalizer destroys the held pointer and clears the
 * field, and the static helpers test or destroy pointers that no instance holds.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using NUnit.Framework;

using Fensarex.StrakonInterfaces.DrawingData;
namespace Fensarex.StrakonInterfaces.SteelBarSetting
{
    public partial class AllSettings :
        IEquatable<AllSettings>, IHasSharedPtr, ICloneable
    {partial void DefaultAllSettings();
        /// <summary>
        /// Construction regular
        /// </summary>
        public AllSettings() {
            // The native object is created before the default hook runs, so a hook implementation
            // can already use the property setters on this instance.
            _sharedPtr = AllSettings.SteelBarSetting_makeAllSettings();
            // A partial method with no implementation is removed at compile time, so GetMethod
            // finds nothing and the hook is skipped. An implementation would be private, which is
            // why NonPublic is in the binding flags.
            MethodInfo M = typeof(AllSettings).GetMethod("DefaultAllSettings", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (M != null) M.Invoke(this, null);
        }
    
        /// <summary>
        /// Construction one step from P-inv
        /// </summary>
        public AllSettings(IntPtr psharedptr) {
            // Adopts the pointer without copying it, and the finalizer later destroys it. Each
            // pointer passed here therefore belongs to this instance alone and must not be
            // destroyed elsewhere.
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Shared pointer is temporary but managed
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The native copy is returned to the caller and not stored, so this instance's
            // finalizer never destroys it. If no pointer is held, IntPtr.Zero comes back without a
            // native call.
            if (_sharedPtr != IntPtr.Zero) {
                return AllSettings.SteelBarSetting_makeCopyAllSettings(_sharedPtr);
            } else {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Static function to check if shared ptr is empty. This is sometimes
        /// required for managing a Cpp shared pointer but not allocating one
        /// here in the C# world.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Short-circuits on IntPtr.Zero, so the native check only ever receives a non-zero
            // pointer. For any other value the native result decides.
            return psharedptr == IntPtr.Zero ||  AllSettings.SteelBarSetting_isEmptySharedPtrAllSettings(psharedptr);
        }

        /// <summary>
        /// Static function to destroy a shared ptr.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // A zero pointer is ignored, so passing IntPtr.Zero does nothing.
            if (psharedptr != IntPtr.Zero) {
                AllSettings.SteelBarSetting_destroyAllSettings(psharedptr);
            }
        }
        ~AllSettings()
        {
            // Destroying and then zeroing inside the lock means a second pass through this block
            // sees IntPtr.Zero and skips the native destroy.
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    AllSettings.SteelBarSetting_destroyAllSettings(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Returns the held pointer itself, not a copy from CreateNonOwnedSharedPtr. The property
        /// setters in this file pass this value to native setters.
        /// </summary>
        public IntPtr SharedPtr { get {return _sharedPtr;} }
    }
}

namespace Fensarex.StrakonInterfaces.SteelBarSetting
{
    public partial class AllSettings :
        IEquatable<AllSettings>, IHasSharedPtr, ICloneable
    {
        public HAAttributes HA
        {
            get
            {
                // Each read asks the native side again and wraps a non-zero result in a new
                // HAAttributes through its IntPtr constructor. Two reads therefore give two
                // distinct instances, so compare them with Equals rather than by reference.
                IntPtr HA = AllSettings.SteelBarSetting_getHAAllSettings(_sharedPtr);
                if (HA == IntPtr.Zero) {
                    return null;
                } else {
                    return new HAAttributes(HA);
                }
            }
            set
            {
                // Null is sent as IntPtr.Zero. Otherwise the value's own SharedPtr is passed, not
                // a copy from CreateNonOwnedSharedPtr.
                if (value == null)
                    AllSettings.SteelBarSetting_setHAAllSettings(_sharedPtr, IntPtr.Zero);
                else
                    AllSettings.SteelBarSetting_setHAAllSettings(_sharedPtr, value.SharedPtr);
            }
        }
        public NAAttributes NA
        {
            get
            {
                // Same pattern as HA: zero maps to null, and anything else to a fresh NAAttributes
                // wrapper.
                IntPtr NA = AllSettings.SteelBarSetting_getNAAllSettings(_sharedPtr);
                if (NA == IntPtr.Zero) {
                    return null;
                } else {
                    return new NAAttributes(NA);
                }
            }
            set
            {
                if (value == null)
                    AllSettings.SteelBarSetting_setNAAllSettings(_sharedPtr, IntPtr.Zero);
                else
                    AllSettings.SteelBarSetting_setNAAllSettings(_sharedPtr, value.SharedPtr);
            }
        }
        public EAAttributes EA
        {
            get
            {
                // A new EAAttributes wrapper is built on every non-zero read.
                IntPtr EA = AllSettings.SteelBarSetting_getEAAllSettings(_sharedPtr);
                if (EA == IntPtr.Zero) {
                    return null;
                } else {
                    return new EAAttributes(EA);
                }
            }
            set
            {
                if (value == null)
                    AllSettings.SteelBarSetting_setEAAllSettings(_sharedPtr, IntPtr.Zero);
                else
                    AllSettings.SteelBarSetting_setEAAllSettings(_sharedPtr, value.SharedPtr);
            }
        }
        public TabAttributes TAB
        {
            get
            {
                // TAB follows the HA pattern, with TabAttributes as the wrapper type.
                IntPtr TAB = AllSettings.SteelBarSetting_getTABAllSettings(_sharedPtr);
                if (TAB == IntPtr.Zero) {
                    return null;
                } else {
                    return new TabAttributes(TAB);
                }
            }
            set
            {
                if (value == null)
                    AllSettings.SteelBarSetting_setTABAllSettings(_sharedPtr, IntPtr.Zero);
                else
                    AllSettings.SteelBarSetting_setTABAllSettings(_sharedPtr, value.SharedPtr);
            }
        }
    }
}
namespace Fensarex.StrakonInterfaces.MeshSetting
{
    public partial class Item :
        IEquatable<Item>, IHasSharedPtr, ICloneable
    {partial void DefaultItem();
        /// <summary>
        /// Construction regular
        /// </summary>
        public Item() {
            // Creates the native item first, then runs the optional DefaultItem hook found by
            // reflection.
            _sharedPtr = Item.MeshSetting_makeItem();
            MethodInfo M = typeof(Item).GetMethod("DefaultItem", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (M != null) M.Invoke(this, null);
        }
    
        /// <summary>
        /// Construction one step from P-inv
        /// </summary>
        public Item(IntPtr psharedptr) {
            // The adopted pointer is destroyed by this instance's finalizer, just as for
            // AllSettings.
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Shared pointer is temporary but managed
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Gives the caller a separate native copy that this instance does not track. With no
            // pointer held, it returns zero.
            if (_sharedPtr != IntPtr.Zero) {
                return Item.MeshSetting_makeCopyItem(_sharedPtr);
            } else {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Static function to check if shared ptr is empty. This is sometimes
        /// required for managing a Cpp shared pointer but not allocating one
        /// here in the C# world.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero counts as empty without calling into the native library.
            return psharedptr == IntPtr.Zero ||  Item.MeshSetting_isEmptySharedPtrItem(psharedptr);
        }

        /// <summary>
        /// Static function to destroy a shared ptr.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) {
                Item.MeshSetting_destroyItem(psharedptr);
            }
        }
        ~Item()
        {
            // Clears the field after destroying it so the native destroy runs at most once through
            // this finalizer.
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    Item.MeshSetting_destroyItem(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get {return _sharedPtr;} }
    }
}

namespace Fensarex.StrakonInterfaces.MeshSetting
{
    public partial class Item :
        IEquatable<Item>, IHasSharedPtr, ICloneable
    {
        public Fensarex.StrakonInterfaces.DrawingData.TextAttrib ItemText
        {
            get
            {
                // Zero from the native getter becomes null. Otherwise a new TextAttrib wraps the
                // returned pointer, and that wrapper's finalizer owns it.
                IntPtr ItemText = Item.MeshSetting_getItemTextItem(_sharedPtr);
                if (ItemText == IntPtr.Zero) {
                    return null;
                } else {
                    return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(ItemText);
                }
            }
            set
            {
                // Assigning null sends IntPtr.Zero. A non-null value sends its SharedPtr as is.
                if (value == null)
                    Item.MeshSetting_setItemTextItem(_sharedPtr, IntPtr.Zero);
                else
                    Item.MeshSetting_setItemTextItem(_sharedPtr, value.SharedPtr);
            }
        }
        public double HeightPosMark
        {
            get
            {
                // Scalar properties have no null mapping and no range check here; the double goes
                // to and from the native side unchanged.
                return Item.MeshSetting_getHeightPosMarkItem(_sharedPtr);
            }
            set
            {
                Item.MeshSetting_setHeightPosMarkItem(_sharedPtr, value);
            }
        }
        public int PenPosMark
        {
            get
            {
                // PenPosMark is read and written as a plain int with no conversion in this code.
                return Item.MeshSetting_getPenPosMarkItem(_sharedPtr);
            }
            set
            {
                Item.MeshSetting_setPenPosMarkItem(_sharedPtr, value);
            }
        }
    }
}
namespace Fensarex.StrakonInterfaces.MeshSetting
{
    public partial class PosmarkText :
        IEquatable<PosmarkText>, IHasSharedPtr, ICloneable
    {partial void DefaultPosmarkText();
        /// <summary>
        /// Construction regular
        /// </summary>
        public PosmarkText() {
            // Allocates the native object before the DefaultPosmarkText hook is looked up, so the
            // hook runs against a live pointer.
            _sharedPtr = PosmarkText.MeshSetting_makePosmarkText();
            MethodInfo M = typeof(PosmarkText).GetMethod("DefaultPosmarkText", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (M != null) M.Invoke(this, null);
        }
    
        /// <summary>
        /// Construction one step from P-inv
        /// </summary>
        public PosmarkText(IntPtr psharedptr) {
            // The instance takes over this pointer, and its finalizer is what destroys it.
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Shared pointer is temporary but managed
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) {
                // The copy goes to the caller untracked. This instance keeps its own pointer
                // unchanged.
                return PosmarkText.MeshSetting_makeCopyPosmarkText(_sharedPtr);
            } else {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Static function to check if shared ptr is empty. This is sometimes
        /// required for managing a Cpp shared pointer but not allocating one
        /// here in the C# world.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero ||  PosmarkText.MeshSetting_isEmptySharedPtrPosmarkText(psharedptr);
        }

        /// <summary>
        /// Static function to destroy a shared ptr.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) {
                PosmarkText.MeshSetting_destroyPosmarkText(psharedptr);
            }
        }
        ~PosmarkText()
        {
            // After the native destroy the field is set to zero, so a repeated pass does nothing.
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    PosmarkText.MeshSetting_destroyPosmarkText(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get {return _sharedPtr;} }
    }
}

namespace Fensarex.StrakonInterfaces.MeshSetting
{
    public partial class PosmarkText :
        IEquatable<PosmarkText>, IHasSharedPtr, ICloneable
    {
        public Fensarex.StrakonInterfaces.DrawingData.TextAttrib Type
        {
            get
            {
                // Type and Measurement each map zero to null and wrap any other pointer in a new
                // TextAttrib on every read.
                IntPtr Type = PosmarkText.MeshSetting_getTypePosmarkText(_sharedPtr);
                if (Type == IntPtr.Zero) {
                    return null;
                } else {
                    return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(Type);
                }
            }
            set
            {
                // Setting Type to null sends IntPtr.Zero and leaves Measurement untouched.
                if (value == null)
                    PosmarkText.MeshSetting_setTypePosmarkText(_sharedPtr, IntPtr.Zero);
                else
                    PosmarkText.MeshSetting_setTypePosmarkText(_sharedPtr, value.SharedPtr);
            }
        }
        public Fensarex.StrakonInterfaces.DrawingData.TextAttrib Measurement
        {
            get
            {
                IntPtr Measurement = PosmarkText.MeshSetting_getMeasurementPosmarkText(_sharedPtr);
                if (Measurement == IntPtr.Zero) {
                    return null;
                } else {
                    return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(Measurement);
                }
            }
            set
            {
                if (value == null)
                    PosmarkText.MeshSetting_setMeasurementPosmarkText(_sharedPtr, IntPtr.Zero);
                else
                    PosmarkText.MeshSetting_setMeasurementPosmarkText(_sharedPtr, value.SharedPtr);
            }
        }
    }
}
namespace Fensarex.StrakonInterfaces.MeshSetting
{
    public partial class AdditionalText :
        IEquatable<AdditionalText>, IHasSharedPtr, ICloneable
    {partial void DefaultAdditionalText();
        /// <summary>
        /// Construction regular
        /// </summary>
        public AdditionalText() {
            // Creates the native object, then invokes DefaultAdditionalText only if reflection
            // finds an implementation.
            _sharedPtr = AdditionalText.MeshSetting_makeAdditionalText();
            MethodInfo M = typeof(AdditionalText).GetMethod("DefaultAdditionalText", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (M != null) M.Invoke(this, null);
        }
    
        /// <summary>
        /// Construction one step from P-inv
        /// </summary>
        public AdditionalText(IntPtr psharedptr) {
            // Takes ownership of the given pointer for this instance's finalizer.
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Shared pointer is temporary but managed
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) {
                return AdditionalText.MeshSetting_makeCopyAdditionalText(_sharedPtr);
            } else {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Static function to check if shared ptr is empty. This is sometimes
        /// required for managing a Cpp shared pointer but not allocating one
        /// here in the C# world.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Checks for zero first, so the native emptiness check never receives IntPtr.Zero.
            return psharedptr == IntPtr.Zero ||  AdditionalText.MeshSetting_isEmptySharedPtrAdditionalText(psharedptr);
        }

        /// <summary>
        /// Static function to destroy a shared ptr.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero) {
                AdditionalText.MeshSetting_destroyAdditionalText(psharedptr);
            }
        }
        ~AdditionalText()
        {
            // Destroys and clears the pointer under the lock, in that order.
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    AdditionalText.MeshSetting_destroyAdditionalText(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get {return _sharedPtr;} }
    }
}

namespace Fensarex.StrakonInterfaces.MeshSetting
{
    public partial class AdditionalText :
        IEquatable<AdditionalText>, IHasSharedPtr, ICloneable
    {
        public Fensarex.StrakonInterfaces.DrawingData.TextAttrib Additional
        {
            get
            {
                // A non-zero pointer is wrapped in a new TextAttrib each time, so repeated reads
                // give distinct instances.
                IntPtr Additional = AdditionalText.MeshSetting_getAdditionalAdditionalText(_sharedPtr);
                if (Additional == IntPtr.Zero) {
                    return null;
                } else {
                    return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(Additional);
                }
            }
            set
            {
                // Null clears Additional by sending IntPtr.Zero. Otherwise the value's own pointer
                // is handed over.
                if (value == null)
                    AdditionalText.MeshSetting_setAdditionalAdditionalText(_sharedPtr, IntPtr.Zero);
                else
                    AdditionalText.MeshSetting_setAdditionalAdditionalText(_sharedPtr, value.SharedPtr);
            }
        }
    }
}
