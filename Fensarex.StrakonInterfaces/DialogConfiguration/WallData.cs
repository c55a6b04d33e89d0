/*
 * Wraps a native WallData object in dkse-x64.dll that groups four sub-records, General, SolidWall,
 * DoubleWall and ThermoWall, each exposed through its own wrapper type. The handle in _sharedPtr
 * is owned by the instance: constructors store it, MakeClone wraps a native clone in a new owner,
 * and the finalizer destroys it. The sub-record properties pass raw handles in and out on every
 * access, and a zero handle stands for null in both directions. Raw handles from
 * CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr have no managed owner and must be
 * released with DestroySharedPtr.
 */
using System;
using Fensarex.StrakonInterfaces;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class WallData : IEquatable<WallData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle owned by this instance. Zero means there is no object, and in that case
        /// MakeClone returns null and CreateNonOwnedSharedPtr returns zero.
        /// </summary>
        protected nint _sharedPtr;
        /// <summary>
        /// The sub-record getters below return a handle directly rather than filling a buffer. The
        /// setters take the sub-record's handle, or zero to clear it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeWallData")]
        private static extern nint DialogConfiguration_makeWallData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCopyWallData")]
        private static extern nint DialogConfiguration_makeCopyWallData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCloneWallData")]
        private static extern nint DialogConfiguration_makeCloneWallData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeEmptySharedPtrWallData")]
        private static extern nint DialogConfiguration_makeEmptySharedPtrWallData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_isEmptySharedPtrWallData")]
        private static extern bool DialogConfiguration_isEmptySharedPtrWallData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_destroyWallData")]
        private static extern void DialogConfiguration_destroyWallData(
          nint ptr);
        /// <summary>
        /// A zero return from this getter means the sub-record is absent and becomes null in the
        /// General property.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getGeneralWallData")]
        private static extern nint DialogConfiguration_getGeneralWallData(
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setGeneralWallData")]
        private static extern void DialogConfiguration_setGeneralWallData(
    nint ptr,
    nint General);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getSolidWallWallData")]
        private static extern nint DialogConfiguration_getSolidWallWallData(
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setSolidWallWallData")]
        private static extern void DialogConfiguration_setSolidWallWallData(
    nint ptr,
    nint SolidWall);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getDoubleWallWallData")]
        private static extern nint DialogConfiguration_getDoubleWallWallData(
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setDoubleWallWallData")]
        private static extern void DialogConfiguration_setDoubleWallWallData(
    nint ptr,
    nint DoubleWall);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getThermoWallWallData")]
        private static extern nint DialogConfiguration_getThermoWallWallData(
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setThermoWallWallData")]
        private static extern void DialogConfiguration_setThermoWallWallData(
    nint ptr,
    nint ThermoWall);
        /// <summary>
        /// Compares the four sub-records in a fixed order. For each one, a null on exactly one side
        /// makes the objects unequal, two nulls count as a match, and two present values are
        /// compared with their own Equals. Every property read here calls native code and builds a
        /// fresh wrapper, so a field that is present on both sides costs four getter calls.
        /// </summary>
        public bool Equals(WallData other)
        {
            {
                if ((General == null) != (other.General == null)) return false;
                if (General != null && other.General != null)
                    if (!General.Equals(other.General)) return false;
            }
            {
                if ((SolidWall == null) != (other.SolidWall == null)) return false;
                if (SolidWall != null && other.SolidWall != null)
                    if (!SolidWall.Equals(other.SolidWall)) return false;
            }
            {
                if ((DoubleWall == null) != (other.DoubleWall == null)) return false;
                if (DoubleWall != null && other.DoubleWall != null)
                    if (!DoubleWall.Equals(other.DoubleWall)) return false;
            }
            {
                if ((ThermoWall == null) != (other.ThermoWall == null)) return false;
                if (ThermoWall != null && other.ThermoWall != null)
                    if (!ThermoWall.Equals(other.ThermoWall)) return false;
            }
            return true;
        }
        /// <summary>
        /// Returns null for a zero handle; otherwise the new instance owns the native clone and
        /// destroys it independently of this one.
        /// </summary>
        public WallData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new WallData(DialogConfiguration_makeCloneWallData(_sharedPtr));
        }
        /// <summary>
        /// Inside this class, calls to MemberwiseClone resolve here and throw, because a field copy
        /// would leave two finalizers destroying one handle.
        /// </summary>
        private object MemberwiseClone()
        {
          throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// This is the ICloneable entry point, and it returns null when this instance has no
        /// handle.
        /// </summary>
        public object Clone()
        {
          return MakeClone();
        }
        /// <summary>
        /// Returns a handle from the native empty factory that no managed object owns; release it
        /// with DestroySharedPtr when done.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
          return DialogConfiguration_makeEmptySharedPtrWallData();
        }
        /// <summary>
        /// Once the native object exists, the constructor calls a public parameterless method named
        /// DefaultWallData on the runtime type, if there is one, so such a type can set initial
        /// values.
        /// </summary>
        public WallData()
        {
            _sharedPtr = DialogConfiguration_makeWallData();
            var defaultFac = GetType().GetMethod("DefaultWallData");
            if (defaultFac != null) defaultFac.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the given handle without copying it. This instance's finalizer will destroy it,
        /// so the caller must not release it separately.
        /// </summary>
        public WallData(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Call this when passing this value to C++ by-shared-pointer. You are responsible for freeing memory once C++ is done. Otherwise, memory leak will be caused. 
        /// </summary>
        public nint CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) return DialogConfiguration_makeCopyWallData(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero is reported as empty without calling native code; any other handle is checked
        /// natively.
        /// </summary>
        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            if (psharedptr == IntPtr.Zero) return true;
            return DialogConfiguration_isEmptySharedPtrWallData(psharedptr);
        }
        /// <summary>
        /// Only for handles with no managed owner; zero is ignored. Passing SharedPtr here would
        /// leave this instance's finalizer destroying an already released handle.
        /// </summary>
        public static void DestroySharedPtr(nint psharedptr)
        {
            if (psharedptr != IntPtr.Zero) DialogConfiguration_destroyWallData(psharedptr);
        }
        /// <summary>
        /// Zeroing the field under the lock makes a repeated run a no-op instead of a second
        /// destroy.
        /// </summary>
        ~WallData()
        {
            lock (this)
            {
              if (_sharedPtr != IntPtr.Zero)
              {
                DialogConfiguration_destroyWallData(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
              }
            }
        }
        /// <summary>
        /// Returns the owned handle, not a copy. The sub-record setters below read this property
        /// from their value.
        /// </summary>
        public nint SharedPtr
        {
            get { return _sharedPtr; }
        }
		/// <summary>
		/// Each read asks native code for the current handle and wraps a non-zero one in a new
		/// GeneralWallData. Two reads therefore yield distinct objects, so compare them with Equals
		/// rather than by reference.
		/// </summary>
		public GeneralWallData General
        {
            get {
                var ptr = DialogConfiguration_getGeneralWallData(_sharedPtr);
                if (ptr == IntPtr.Zero) return null;
                return new GeneralWallData(ptr);
            }
            set {
                // Null is sent as a zero handle. A non-null value passes its own SharedPtr rather
                // than a CreateNonOwnedSharedPtr copy, so the value keeps ownership of that
                // handle.
                if (value == null) { DialogConfiguration_setGeneralWallData(_sharedPtr, IntPtr.Zero); return; }
                DialogConfiguration_setGeneralWallData(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Follows the same pattern as General: a zero handle reads back as null, and each read
        /// returns a new SolidWallData.
        /// </summary>
        public SolidWallData SolidWall
        {
            get {
                var ptr = DialogConfiguration_getSolidWallWallData(_sharedPtr);
                if (ptr == IntPtr.Zero) return null;
                return new SolidWallData(ptr);
            }
            set {
                if (value == null) { DialogConfiguration_setSolidWallWallData(_sharedPtr, IntPtr.Zero); return; }
                DialogConfiguration_setSolidWallWallData(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Follows the same pattern for DoubleWallData: a zero handle maps to null in both
        /// directions.
        /// </summary>
        public DoubleWallData DoubleWall
        {
            get {
                var ptr = DialogConfiguration_getDoubleWallWallData(_sharedPtr);
                if (ptr == IntPtr.Zero) return null;
                return new DoubleWallData(ptr);
            }
            set {
                if (value == null) { DialogConfiguration_setDoubleWallWallData(_sharedPtr, IntPtr.Zero); return; }
                DialogConfiguration_setDoubleWallWallData(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Follows the same pattern for ThermoWallData, and setting it passes the value's own
        /// handle.
        /// </summary>
        public ThermoWallData ThermoWall
        {
            get {
                var ptr = DialogConfiguration_getThermoWallWallData(_sharedPtr);
                if (ptr == IntPtr.Zero) return null;
                return new ThermoWallData(ptr);
            }
            set {
                if (value == null) { DialogConfiguration_setThermoWallWallData(_sharedPtr, IntPtr.Zero); return; }
                DialogConfiguration_setThermoWallWallData(_sharedPtr, value.SharedPtr);
            }
        }
    }
}
