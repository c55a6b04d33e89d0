/*
 * Wraps a native settings object in dkse-x64.dll, reached through the opaque handle in _sharedPtr.
 * It exposes fourteen properties, each a direct forward to a native getter and setter, with
 * nothing held on the managed side. Handles come from the parameterless constructor, which creates
 * a native object and then runs an optional DefaultThermoWallData hook on the runtime type, or
 * from a caller-supplied handle that the wrapper takes over. MakeClone and CreateNonOwnedSharedPtr
 * ask the library for further handles; the first is wrapped and freed by its own finalizer, and
 * the second is left for the caller to release. The finalizer destroys the held handle once and
 * then zeroes it.
 */
using System;
using System.Runtime.InteropServices; // for PInvoke/DllImport
using System.Drawing;           // for Colour


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class ThermoWallData: IEquatable<ThermoWallData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Handle to the native object, or zero when there is none. Every accessor passes it
        /// unchecked to the library, and the finalizer resets it to zero after destroying it.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Entry points come in pairs: the six handle-management functions first, then one getter
        /// and one setter per setting. The native types are int for MaterialInsulation and
        /// PositionInsulation, double for the thickness, AsQ, AsT and cover values, and 4-byte BOOL
        /// for the flags.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeThermoWallData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeCopyThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeCloneThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeEmptySharedPtrThermoWallData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_isEmptySharedPtrThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_destroyThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern int DialogConfiguration_getMaterialInsulationThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setMaterialInsulationThermoWallData(IntPtr ptr, int MaterialInsulation);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getMaterialInsulationEnabledThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setMaterialInsulationEnabledThermoWallData(IntPtr ptr, bool MaterialInsulationEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern double DialogConfiguration_getThicknessInsulationThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setThicknessInsulationThermoWallData(IntPtr ptr, double ThicknessInsulation);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getThicknessInsulationEnabledThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setThicknessInsulationEnabledThermoWallData(IntPtr ptr, bool ThicknessInsulationEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern double DialogConfiguration_getAsQThirdThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setAsQThirdThermoWallData(IntPtr ptr, double AsQThird);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getAsQThirdEnabledThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setAsQThirdEnabledThermoWallData(IntPtr ptr, bool AsQThirdEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern double DialogConfiguration_getAsTThirdThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setAsTThirdThermoWallData(IntPtr ptr, double AsTThird);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getAsTThirdEnabledThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setAsTThirdEnabledThermoWallData(IntPtr ptr, bool AsTThirdEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern double DialogConfiguration_getCoverThirdThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setCoverThirdThermoWallData(IntPtr ptr, double CoverThird);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getCoverThirdEnabledThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setCoverThirdEnabledThermoWallData(IntPtr ptr, bool CoverThirdEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getPlaceThirdThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPlaceThirdThermoWallData(IntPtr ptr, bool PlaceThird);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getPlaceThirdEnabledThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPlaceThirdEnabledThermoWallData(IntPtr ptr, bool PlaceThirdEnabled);
        /// <summary>
        /// PositionInsulation and AsQComputedThird are the only settings imported without an
        /// Enabled getter and setter pair.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern int DialogConfiguration_getPositionInsulationThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPositionInsulationThermoWallData(IntPtr ptr, int PositionInsulation);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getAsQComputedThirdThermoWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setAsQComputedThirdThermoWallData(IntPtr ptr, bool AsQComputedThird);
        /// <summary>
        /// Compares all fourteen settings, each read through the native getters on both objects,
        /// and stops at the first mismatch; other must not be null. The doubles use exact Equals,
        /// so a thickness of 0.1+0.2 does not equal 0.3, while NaN equals NaN. Two wrappers over
        /// different handles are equal when their values match.
        /// </summary>
        public bool Equals(ThermoWallData other)
        {
            if (!(MaterialInsulation.Equals(other.MaterialInsulation)))
                return false;
            if (!(MaterialInsulationEnabled.Equals(other.MaterialInsulationEnabled)))
                return false;
            if (!(ThicknessInsulation.Equals(other.ThicknessInsulation)))
                return false;
            if (!(ThicknessInsulationEnabled.Equals(other.ThicknessInsulationEnabled)))
                return false;
            if (!(AsQThird.Equals(other.AsQThird)))
                return false;
            if (!(AsQThirdEnabled.Equals(other.AsQThirdEnabled)))
                return false;
            if (!(AsTThird.Equals(other.AsTThird)))
                return false;
            if (!(AsTThirdEnabled.Equals(other.AsTThirdEnabled)))
                return false;
            if (!(CoverThird.Equals(other.CoverThird)))
                return false;
            if (!(CoverThirdEnabled.Equals(other.CoverThirdEnabled)))
                return false;
            if (!(PlaceThird.Equals(other.PlaceThird)))
                return false;
            if (!(PlaceThirdEnabled.Equals(other.PlaceThirdEnabled)))
                return false;
            if (!(PositionInsulation.Equals(other.PositionInsulation)))
                return false;
            if (!(AsQComputedThird.Equals(other.AsQComputedThird)))
                return false;
            return true;
        }
        /// <summary>
        /// A zero handle gives null. Otherwise the library's clone handle goes into a fresh wrapper
        /// that owns it, so the clone and this object are released separately.
        /// </summary>
        public ThermoWallData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new ThermoWallData(DialogConfiguration_makeCloneThermoWallData(_sharedPtr));
        }
        /// <summary>
        /// Has the signature of Object.MemberwiseClone, so calls made inside this class reach this
        /// method and throw. A copied wrapper would share _sharedPtr, and both finalizers would
        /// destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// Returns null instead of throwing when the handle is zero, so callers of ICloneable must
        /// check the result.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// Nothing keeps the returned handle. The caller frees it with DestroySharedPtr or gives it
        /// to the IntPtr constructor, whose wrapper will free it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrThermoWallData();
        }
        /// <summary>
        /// Because GetType() gives the runtime type, a public DefaultThermoWallData on a subclass
        /// is found and run after the native object is created. By then the subclass's field
        /// initializers have run but its constructor body has not. The hook must be parameterless,
        /// since Invoke passes null arguments.
        /// </summary>
        public ThermoWallData()
        {
            _sharedPtr = DialogConfiguration_makeThermoWallData();
            // we cannot just call virtual method in general because it may be overriden in derived class and call it before the derived class has not yet been constructed
            // locate DefaultThermoWallData method using reflection
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultThermoWallData");
            // invoke if the method exists and is not from the base class (which is exactly the position where we are now). It will be from derived class.
            if (method != null)
               method.Invoke(this, null);
        }
        /// <summary>
        /// The handle is adopted as is and destroyed by this wrapper's finalizer. Handing it to
        /// another wrapper or to DestroySharedPtr as well would release it twice.
        /// </summary>
        public ThermoWallData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns zero for a wrapper with no handle; otherwise it returns a library handle that
        /// this wrapper never frees.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyThermoWallData(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero is treated as empty without calling the library; only nonzero handles are passed to
        /// the native check.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DialogConfiguration_isEmptySharedPtrThermoWallData(psharedptr);
        }
        /// <summary>
        /// Zero is ignored. Each nonzero handle must come here only once and must not also belong
        /// to a wrapper.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyThermoWallData(psharedptr);
        }
        /// <summary>
        /// Destroys the handle under a lock on this object, then clears the field so another pass
        /// finds zero and skips the native call.
        /// </summary>
        ~ThermoWallData()
        {
           lock(this)
          {
           if (_sharedPtr != IntPtr.Zero)
           {
              DialogConfiguration_destroyThermoWallData(_sharedPtr);
              _sharedPtr = IntPtr.Zero;
           }
          }
        }
        /// <summary>
        /// Returns the handle without adding a reference. It becomes invalid once this wrapper is
        /// finalized, so the wrapper must stay reachable while the value is used.
        /// </summary>
        public IntPtr SharedPtr
        {
           get
           {
             return _sharedPtr;
           }
        }

          public int MaterialInsulation
        {
           get
           {
             // Each read is a native call, so the value always reflects the native object,
             // including writes made through any other code that holds the same handle.
             return DialogConfiguration_getMaterialInsulationThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setMaterialInsulationThermoWallData(_sharedPtr, value);
          }
        }          public bool MaterialInsulationEnabled
        {
           get
           {
             // This flag and MaterialInsulation are separate native fields; writing one leaves the
             // other unchanged.
             return DialogConfiguration_getMaterialInsulationEnabledThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setMaterialInsulationEnabledThermoWallData(_sharedPtr, value);
          }
        }          public double ThicknessInsulation
        {
           get
           {
             // Passes the double through unchanged; this wrapper applies no range check or
             // rounding.
             return DialogConfiguration_getThicknessInsulationThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setThicknessInsulationThermoWallData(_sharedPtr, value);
          }
        }          public bool ThicknessInsulationEnabled
        {
           get
           {
             return DialogConfiguration_getThicknessInsulationEnabledThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setThicknessInsulationEnabledThermoWallData(_sharedPtr, value);
          }
        }          public double AsQThird
        {
           get
           {
             // AsQThird and AsQThirdEnabled are set independently, like the other value and flag
             // pairs here.
             return DialogConfiguration_getAsQThirdThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setAsQThirdThermoWallData(_sharedPtr, value);
          }
        }          public bool AsQThirdEnabled
        {
           get
           {
             return DialogConfiguration_getAsQThirdEnabledThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setAsQThirdEnabledThermoWallData(_sharedPtr, value);
          }
        }          public double AsTThird
        {
           get
           {
             return DialogConfiguration_getAsTThirdThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setAsTThirdThermoWallData(_sharedPtr, value);
          }
        }          public bool AsTThirdEnabled
        {
           get
           {
             return DialogConfiguration_getAsTThirdEnabledThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setAsTThirdEnabledThermoWallData(_sharedPtr, value);
          }
        }          public double CoverThird
        {
           get
           {
             return DialogConfiguration_getCoverThirdThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setCoverThirdThermoWallData(_sharedPtr, value);
          }
        }          public bool CoverThirdEnabled
        {
           get
           {
             return DialogConfiguration_getCoverThirdEnabledThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setCoverThirdEnabledThermoWallData(_sharedPtr, value);
          }
        }          public bool PlaceThird
        {
           get
           {
             // A bool setting that still has its own Enabled flag, PlaceThirdEnabled, unlike
             // AsQComputedThird.
             return DialogConfiguration_getPlaceThirdThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPlaceThirdThermoWallData(_sharedPtr, value);
          }
        }          public bool PlaceThirdEnabled
        {
           get
           {
             return DialogConfiguration_getPlaceThirdEnabledThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPlaceThirdEnabledThermoWallData(_sharedPtr, value);
          }
        }          public int PositionInsulation
        {
           get
           {
             // An int setting with no Enabled partner; Equals compares it as a plain integer.
             return DialogConfiguration_getPositionInsulationThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPositionInsulationThermoWallData(_sharedPtr, value);
          }
        }          public bool AsQComputedThird
        {
           get
           {
             // A bool with no Enabled partner, and the last value Equals compares.
             return DialogConfiguration_getAsQComputedThirdThermoWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setAsQComputedThirdThermoWallData(_sharedPtr, value);
          }
        }
    };
} // end of Fensarex.StrakonInterfaces.DialogConfiguration
