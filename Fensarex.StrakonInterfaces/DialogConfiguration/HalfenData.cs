/*
 * Wraps one object that lives in a native library and is reached through an opaque handle,
 * exposing each of its fields as a property whose getter and setter call the matching exported
 * function. The handle is created in the constructor, or handed in from outside, and the finalizer
 * releases it, so the wrapper owns it for its whole lifetime. Strings cross the boundary as
 * ArrayFromC buffers, and numbers and flags are passed directly. Equality, cloning and the handle
 * helpers all go back to the native side rather than keeping any managed copy of the data.
 */
#nullable enable
#pragma warning disable 105
using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design.Serialization;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
#pragma warning restore 105

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class HalfenData : IEquatable<HalfenData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native object, with zero meaning none. MakeClone, CreateNonOwnedSharedPtr
        /// and the finalizer test it for zero, but the properties pass it on as is.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Every import below takes or returns the handle; by default the marshaller treats a bool
        /// return or argument as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeHalfenData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrHalfenData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyHalfenData(IntPtr ptr);

        /// <summary>
        /// String getters fill a caller-supplied ArrayFromC through ref, while string setters
        /// receive the buffer by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getProgrammPathHalfenData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setProgrammPathHalfenData(IntPtr ptr, ArrayFromC ProgrammPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getTransferFileHalfenData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTransferFileHalfenData(IntPtr ptr, ArrayFromC TransferFile);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getCnomContureHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCnomContureHalfenData(IntPtr ptr, double CnomConture);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getIsSlab90DriveHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setIsSlab90DriveHalfenData(IntPtr ptr, bool IsSlab90Drive);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getWidthBaseSlabHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWidthBaseSlabHalfenData(IntPtr ptr, double WidthBaseSlab);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getWidthFacingSlabHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWidthFacingSlabHalfenData(IntPtr ptr, double WidthFacingSlab);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getFacingSlabColorHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setFacingSlabColorHalfenData(IntPtr ptr, int FacingSlabColor);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getWidthInsulationHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWidthInsulationHalfenData(IntPtr ptr, double WidthInsulation);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getIdenticalSlabsHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setIdenticalSlabsHalfenData(IntPtr ptr, bool IdenticalSlabs);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getItemSymbolHalfenData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setItemSymbolHalfenData(IntPtr ptr, bool ItemSymbol);

        /// <summary>
        /// Compares the fields in declaration order and stops at the first mismatch, and each read
        /// on either side is a native call. A null other throws NullReferenceException on its first
        /// property read. double.Equals treats NaN as equal to NaN, so two objects whose
        /// CnomConture values are both NaN still compare equal here, unlike with ==.
        /// </summary>
        public bool Equals(HalfenData other)
        {
            if (!ProgrammPath.Equals(other.ProgrammPath))
                return false;
            if (!TransferFile.Equals(other.TransferFile))
                return false;
            if (!CnomConture.Equals(other.CnomConture))
                return false;
            if (!IsSlab90Drive.Equals(other.IsSlab90Drive))
                return false;
            if (!WidthBaseSlab.Equals(other.WidthBaseSlab))
                return false;
            if (!WidthFacingSlab.Equals(other.WidthFacingSlab))
                return false;
            if (!FacingSlabColor.Equals(other.FacingSlabColor))
                return false;
            if (!WidthInsulation.Equals(other.WidthInsulation))
                return false;
            if (!IdenticalSlabs.Equals(other.IdenticalSlabs))
                return false;
            if (!ItemSymbol.Equals(other.ItemSymbol))
                return false;
            return true;
        }
    
        /// <summary>
        /// Returns null when there is no handle; otherwise the new handle is wrapped in its own
        /// HalfenData, so the clone's finalizer releases it independently of this object.
        /// </summary>
        public HalfenData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new HalfenData(DialogConfiguration_makeCloneHalfenData(_sharedPtr));
        }

        /// <summary>
        /// A field-by-field copy would give two objects the same _sharedPtr, and both finalizers
        /// would then destroy it. Declaring this method makes calls from inside the class land here
        /// and throw.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Returns null through MakeClone when the handle is zero.
        /// </summary>
        public object Clone() { return MakeClone(); }

        /// <summary>
        /// The returned handle is not wrapped, so no finalizer releases it; the caller has to hand
        /// it to DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrHalfenData();
        }
        /// <summary>
        /// The native object is created before the reflection lookup, so a DefaultHalfenData method
        /// already writes through a live handle. GetType returns the runtime type, so a public
        /// method on a subclass is found as well. Invoke passes no arguments, so a method that
        /// needs parameters throws TargetParameterCountException.
        /// </summary>
        public HalfenData()
        {
            _sharedPtr = DialogConfiguration_makeHalfenData();
            var def = GetType().GetMethod("DefaultHalfenData");
            if (def != null)
                def.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership: the finalizer will destroy psharedptr. Wrapping the same handle twice
        /// makes both wrappers destroy it, and a zero handle is accepted as it is.
        /// </summary>
        public HalfenData(IntPtr psharedptr) { _sharedPtr = psharedptr; }

        /// <summary>
        /// This object keeps no reference to the returned handle, so its finalizer never releases
        /// it. The caller must pass it to DestroySharedPtr, and gets zero back when this object has
        /// no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyHalfenData(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// A zero handle counts as empty without any native call; any other handle is checked by
        /// the native side.
        /// </summary>
        public static Boolean IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DialogConfiguration_isEmptySharedPtrHalfenData(psharedptr);
        }

        /// <summary>
        /// Ignores zero. Never pass the SharedPtr of a live wrapper, because that wrapper's
        /// finalizer destroys the same handle later.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyHalfenData(psharedptr);
            }
        }

        /// <summary>
        /// Clearing _sharedPtr after the destroy call makes a second pass through this block skip
        /// the release.
        /// </summary>
        ~HalfenData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyHalfenData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// The handle stays owned by this object, and once the object is unreachable its finalizer
        /// can release it. Code that keeps only the IntPtr should keep the wrapper alive, for
        /// example with GC.KeepAlive.
        /// </summary>
        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }
        public String ProgrammPath
        {
            get
            {
                // Starts as an empty buffer of size 0, which the native getter fills with the
                // current value.
                ArrayFromC retVal = new ArrayFromC(0);
                DialogConfiguration_getProgrammPathHalfenData(ref retVal, _sharedPtr);
                // Converts the filled buffer to a managed string; the lambda that reads this
                // property again is passed along with it.
                return ArrayFromCSpecialization.DataAsString(retVal, () => ProgrammPath);
            }
            set
            {
                // The temporary buffer is filled from the managed string, passed to the native
                // setter by value, and disposed once that call has returned.
                ArrayFromC tmpValue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref tmpValue, value);
                DialogConfiguration_setProgrammPathHalfenData(_sharedPtr, tmpValue);
                tmpValue.Dispose();
            }
        }
        /// <summary>
        /// Uses the same buffer round trip as ProgrammPath, with its own pair of native functions.
        /// </summary>
        public String TransferFile
        {
            get
            {
                ArrayFromC retVal = new ArrayFromC(0);
                DialogConfiguration_getTransferFileHalfenData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => TransferFile);
            }
            set
            {
                ArrayFromC tmpValue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref tmpValue, value);
                DialogConfiguration_setTransferFileHalfenData(_sharedPtr, tmpValue);
                tmpValue.Dispose();
            }
        }
        /// <summary>
        /// The managed side checks no range here; any double, including NaN or a negative value,
        /// reaches the native setter unchanged.
        /// </summary>
        public double CnomConture
        {
            get
            {
                return DialogConfiguration_getCnomContureHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setCnomContureHalfenData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Both directions use the 4-byte BOOL marshalling that is the default for bool in
        /// P/Invoke.
        /// </summary>
        public bool IsSlab90Drive
        {
            get
            {
                return DialogConfiguration_getIsSlab90DriveHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setIsSlab90DriveHalfenData(_sharedPtr, value);
            }
        }
        public double WidthBaseSlab
        {
            get
            {
                return DialogConfiguration_getWidthBaseSlabHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setWidthBaseSlabHalfenData(_sharedPtr, value);
            }
        }
        public double WidthFacingSlab
        {
            get
            {
                return DialogConfiguration_getWidthFacingSlabHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setWidthFacingSlabHalfenData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// A plain int handed through in both directions, with no conversion or range check on the
        /// managed side.
        /// </summary>
        public int FacingSlabColor
        {
            get
            {
                return DialogConfiguration_getFacingSlabColorHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setFacingSlabColorHalfenData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Like the other widths, it is read from and written to the native object on every access,
        /// with nothing cached in managed memory.
        /// </summary>
        public double WidthInsulation
        {
            get
            {
                return DialogConfiguration_getWidthInsulationHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setWidthInsulationHalfenData(_sharedPtr, value);
            }
        }
        public bool IdenticalSlabs
        {
            get
            {
                return DialogConfiguration_getIdenticalSlabsHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setIdenticalSlabsHalfenData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Every property, this one included, needs a non-zero handle, which only the constructors
        /// set up.
        /// </summary>
        public bool ItemSymbol
        {
            get
            {
                return DialogConfiguration_getItemSymbolHalfenData(_sharedPtr);
            }
            set
            {
                DialogConfiguration_setItemSymbolHalfenData(_sharedPtr, value);
            }
        }


    }
}
