/*
 * Wraps a native settings object that lives in dkse-x64.dll and is reached through the opaque
 * handle in _sharedPtr. The wrapper stores no values itself, so every property read or write is a
 * native call that carries that handle. A wrapper gets its handle in one of two ways: the
 * parameterless constructor asks the library for a new object and then runs an optional
 * DefaultDoubleWallData hook, or the IntPtr constructor takes over a handle the caller passes in.
 * MakeClone and CreateNonOwnedSharedPtr get further handles from the library, and the finalizer
 * releases the handle the wrapper holds. Equality compares the nine values read back through the
 * library, not the handles.
 */
using System;
using System.Runtime.InteropServices; // for PInvoke/DllImport
using System.Drawing;           // for Colour


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class DoubleWallData: IEquatable<DoubleWallData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Zero means the wrapper has no native object; the finalizer resets the field to zero
        /// after releasing it. The property accessors pass this value to the library without
        /// checking it.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// The first six imports manage handles and the rest each read or write one setting. Bool
        /// results and parameters use the default marshalling as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeDoubleWallData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeCopyDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeCloneDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern IntPtr DialogConfiguration_makeEmptySharedPtrDoubleWallData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_isEmptySharedPtrDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_destroyDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern double DialogConfiguration_getPlateThicknessLeftDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPlateThicknessLeftDoubleWallData(IntPtr ptr, double PlateThicknessLeft);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getPlateThicknessLeftEnabledDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPlateThicknessLeftEnabledDoubleWallData(IntPtr ptr, bool PlateThicknessLeftEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern double DialogConfiguration_getPlateThicknessRightDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPlateThicknessRightDoubleWallData(IntPtr ptr, double PlateThicknessRight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getPlateThicknessRightEnabledDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setPlateThicknessRightEnabledDoubleWallData(IntPtr ptr, bool PlateThicknessRightEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern int DialogConfiguration_getMaterialLeftDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setMaterialLeftDoubleWallData(IntPtr ptr, int MaterialLeft);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getMaterialLeftEnabledDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setMaterialLeftEnabledDoubleWallData(IntPtr ptr, bool MaterialLeftEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern int DialogConfiguration_getMaterialRightDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setMaterialRightDoubleWallData(IntPtr ptr, int MaterialRight);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getMaterialRightEnabledDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setMaterialRightEnabledDoubleWallData(IntPtr ptr, bool MaterialRightEnabled);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern bool DialogConfiguration_getRecalculateLatticeGirderDoubleWallData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
static extern void DialogConfiguration_setRecalculateLatticeGirderDoubleWallData(IntPtr ptr, bool RecalculateLatticeGirder);
        /// <summary>
        /// Reads each value through the native getters on both objects and returns at the first
        /// mismatch; other must not be null. Doubles use exact Equals, so 0.1+0.2 and 0.3 count as
        /// different, while two NaN values count as equal.
        /// </summary>
        public bool Equals(DoubleWallData other)
        {
            if (!(PlateThicknessLeft.Equals(other.PlateThicknessLeft)))
                return false;
            if (!(PlateThicknessLeftEnabled.Equals(other.PlateThicknessLeftEnabled)))
                return false;
            if (!(PlateThicknessRight.Equals(other.PlateThicknessRight)))
                return false;
            if (!(PlateThicknessRightEnabled.Equals(other.PlateThicknessRightEnabled)))
                return false;
            if (!(MaterialLeft.Equals(other.MaterialLeft)))
                return false;
            if (!(MaterialLeftEnabled.Equals(other.MaterialLeftEnabled)))
                return false;
            if (!(MaterialRight.Equals(other.MaterialRight)))
                return false;
            if (!(MaterialRightEnabled.Equals(other.MaterialRightEnabled)))
                return false;
            if (!(RecalculateLatticeGirder.Equals(other.RecalculateLatticeGirder)))
                return false;
            return true;
        }
        /// <summary>
        /// Returns null when the handle is zero. Otherwise it wraps the handle the library returns,
        /// so the new object's finalizer releases that handle separately from this one.
        /// </summary>
        public DoubleWallData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new DoubleWallData(DialogConfiguration_makeCloneDoubleWallData(_sharedPtr));
        }
        /// <summary>
        /// Same signature as Object.MemberwiseClone, so calls made inside this class land here and
        /// throw. A field-by-field copy would leave two wrappers whose finalizers both destroy one
        /// handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is not stored anywhere. The caller must free it with
        /// DestroySharedPtr or hand it to the IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrDoubleWallData();
        }
        /// <summary>
        /// GetType() returns the runtime type, so a public DefaultDoubleWallData declared on a
        /// subclass is found and called once the native object exists. At that point the subclass's
        /// field initializers have run but its constructor body has not. The hook must take no
        /// parameters, because it is invoked with null arguments.
        /// </summary>
        public DoubleWallData()
        {
            _sharedPtr = DialogConfiguration_makeDoubleWallData();
            // we cannot just call virtual method in general because it may be overriden in derived class and call it before the derived class has not yet been constructed
            // locate DefaultDoubleWallData method using reflection
            System.Reflection.MethodInfo method = this.GetType().GetMethod("DefaultDoubleWallData");
            // invoke if the method exists and is not from the base class (which is exactly the position where we are now). It will be from derived class.
            if (method != null)
               method.Invoke(this, null);
        }
        /// <summary>
        /// Takes over the handle without copying it, and this wrapper's finalizer will destroy it.
        /// The same handle must not also go to a second wrapper or to DestroySharedPtr.
        /// </summary>
        public DoubleWallData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Gets a further handle from the library that this wrapper neither records nor frees.
        /// Returns zero when the wrapper holds no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyDoubleWallData(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty without a native call; any other value is checked by the library.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DialogConfiguration_isEmptySharedPtrDoubleWallData(psharedptr);
        }
        /// <summary>
        /// Zero is skipped; a nonzero handle must be passed here only once.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyDoubleWallData(psharedptr);
        }
        /// <summary>
        /// The handle is cleared inside the lock after it is destroyed, so a repeated pass sees
        /// zero and does nothing.
        /// </summary>
        ~DoubleWallData()
        {
           lock(this)
          {
           if (_sharedPtr != IntPtr.Zero)
           {
              DialogConfiguration_destroyDoubleWallData(_sharedPtr);
              _sharedPtr = IntPtr.Zero;
           }
          }
        }
        /// <summary>
        /// Gives out the raw handle without a new reference. It stays valid only while this wrapper
        /// is reachable, because the finalizer destroys it.
        /// </summary>
        public IntPtr SharedPtr
        {
           get
           {
             return _sharedPtr;
           }
        }

          public double PlateThicknessLeft
        {
           get
           {
             // No value is cached; each read goes to the native object, so it reflects every write
             // made through this handle.
             return DialogConfiguration_getPlateThicknessLeftDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPlateThicknessLeftDoubleWallData(_sharedPtr, value);
          }
        }          public bool PlateThicknessLeftEnabled
        {
           get
           {
             // The flag and PlateThicknessLeft are stored and changed separately; setting one does
             // not touch the other here.
             return DialogConfiguration_getPlateThicknessLeftEnabledDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPlateThicknessLeftEnabledDoubleWallData(_sharedPtr, value);
          }
        }          public double PlateThicknessRight
        {
           get
           {
             return DialogConfiguration_getPlateThicknessRightDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPlateThicknessRightDoubleWallData(_sharedPtr, value);
          }
        }          public bool PlateThicknessRightEnabled
        {
           get
           {
             return DialogConfiguration_getPlateThicknessRightEnabledDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setPlateThicknessRightEnabledDoubleWallData(_sharedPtr, value);
          }
        }          public int MaterialLeft
        {
           get
           {
             return DialogConfiguration_getMaterialLeftDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setMaterialLeftDoubleWallData(_sharedPtr, value);
          }
        }          public bool MaterialLeftEnabled
        {
           get
           {
             return DialogConfiguration_getMaterialLeftEnabledDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setMaterialLeftEnabledDoubleWallData(_sharedPtr, value);
          }
        }          public int MaterialRight
        {
           get
           {
             return DialogConfiguration_getMaterialRightDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setMaterialRightDoubleWallData(_sharedPtr, value);
          }
        }          public bool MaterialRightEnabled
        {
           get
           {
             return DialogConfiguration_getMaterialRightEnabledDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setMaterialRightEnabledDoubleWallData(_sharedPtr, value);
          }
        }          public bool RecalculateLatticeGirder
        {
           get
           {
             // The only bool setting here without an Enabled partner; Equals compares it last.
             return DialogConfiguration_getRecalculateLatticeGirderDoubleWallData(_sharedPtr);
           }
           set
           {
            DialogConfiguration_setRecalculateLatticeGirderDoubleWallData(_sharedPtr, value);
          }
        }
    };
} // end of Fensarex.StrakonInterfaces.DialogConfiguration
