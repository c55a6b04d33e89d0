/*
 * Wraps a native record from dkse-x64.dll that holds two integers, ReinforcementNumber and
 * Segment, and is reached only through the handle in _sharedPtr. Every property read or write is a
 * native call, so nothing is cached on the managed side. The wrapper releases its handle in the
 * finalizer. CreateNonOwnedSharedPtr and MakeClone ask native code for new handles rather than
 * duplicating the managed object.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry3D;
namespace Fensarex.StrakonInterfaces.MeshLaying {
    [Serializable]
    public class DependentReinforcementNumbers : System.IEquatable<DependentReinforcementNumbers>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Native handle. Zero means there is no record, and in that case MakeClone returns null
        /// and CreateNonOwnedSharedPtr returns Zero.
        /// </summary>
        protected System.IntPtr _sharedPtr = System.IntPtr.Zero;

        /// <summary>
        /// Each entry point takes the handle as its first argument. The make functions return new
        /// handles, which are either wrapped or passed to the destroy function.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeDependentReinforcementNumbers();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeCopyDependentReinforcementNumbers(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeCloneDependentReinforcementNumbers(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr MeshLaying_makeEmptySharedPtrDependentReinforcementNumbers();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool MeshLaying_isEmptySharedPtrDependentReinforcementNumbers(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_destroyDependentReinforcementNumbers(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getReinforcementNumberDependentReinforcementNumbers(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setReinforcementNumberDependentReinforcementNumbers(System.IntPtr ptr,int ReinforcementNumber);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getSegmentDependentReinforcementNumbers(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setSegmentDependentReinforcementNumbers(System.IntPtr ptr,int Segment);

/// <summary>
/// Compares the field values read live from native code, not the handles, and stops at the first
/// mismatch. Two wrappers around different records that both hold ReinforcementNumber 3 and Segment
/// 1 are equal.
/// </summary>
public bool Equals(DependentReinforcementNumbers other) {
            if (!ReinforcementNumber.Equals(other.ReinforcementNumber))
                return false;
            if (!Segment.Equals(other.Segment))
                return false;
                return true;
        }
        /// <summary>
        /// Wraps the handle from the native clone function in a new object that releases it in its
        /// finalizer. Returns null instead of wrapping Zero.
        /// </summary>
        public DependentReinforcementNumbers MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new DependentReinforcementNumbers(MeshLaying_makeCloneDependentReinforcementNumbers(_sharedPtr));
        }
        /// <summary>
        /// Hides object.MemberwiseClone in this class, because a field copy would give two
        /// finalizers the same handle.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone() {
            return MakeClone();
        }

        /// <summary>
        /// The returned handle is not stored, so releasing it is left to the caller, for example
        /// through DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshLaying_makeEmptySharedPtrDependentReinforcementNumbers();
        }

        /// <summary>
        ///  construct McDependentReinforcementNumbers and hold shared pointer to C structure
        /// </summary>
          public DependentReinforcementNumbers()
        {
            _sharedPtr = MeshLaying_makeDependentReinforcementNumbers();
            // GetType returns the runtime type, so a public DefaultDependentReinforcementNumbers
            // method declared on a derived class is found and run with no arguments once the
            // native record exists. If there is no such method, the native defaults stay.
            var defaultmethod = this.GetType().GetMethod("DefaultDependentReinforcementNumbers");
            if(defaultmethod != null)
                defaultmethod.Invoke(this, null);
        }

        /// <summary>
        /// Provide shared pointer to an existing DependentReinforcementNumbers structure 
        /// </summary>
        public DependentReinforcementNumbers(IntPtr psharedptr)
        {
            // Ownership of the handle moves to this object, and the finalizer later passes it to
            // the destroy function.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Create copy of this structure (by calling the copy constructor in C) and provide shared pointer to the copied structure
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The copy is returned without being stored, so this object never releases it. Zero in
            // gives Zero out.
            if (_sharedPtr != IntPtr.Zero)
                return MeshLaying_makeCopyDependentReinforcementNumbers(_sharedPtr);
            else return IntPtr.Zero;
        }

        /// <summary>
        /// Check if the shared pointer is valid
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is treated as empty without calling native code. Only a non-zero handle is
            // checked by the native side.
            if (psharedptr != IntPtr.Zero)
                return MeshLaying_isEmptySharedPtrDependentReinforcementNumbers(psharedptr);
            else return true;
        }

        /// <summary>
        /// Destroy the C structure referenced by the shared pointer
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // A Zero handle does nothing.
            if (psharedptr != IntPtr.Zero)
                MeshLaying_destroyDependentReinforcementNumbers(psharedptr);
        }
        ~DependentReinforcementNumbers()
        {
            // Locks the instance while releasing, then zeroes the field so this object never
            // destroys the handle twice.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    MeshLaying_destroyDependentReinforcementNumbers(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Direct backup of shared pointer (use with care)
        /// </summary>
        public IntPtr SharedPtr => _sharedPtr;

        /// <summary> wraps C++ DependentReinforcementNumbers::ReinforcementNumber and can get and set the value</summary>
        public int ReinforcementNumber
        {
            // The value lives only in the native record, so two wrappers built on the same handle
            // see each other's writes.
            get { return MeshLaying_getReinforcementNumberDependentReinforcementNumbers(_sharedPtr); }
            set { MeshLaying_setReinforcementNumberDependentReinforcementNumbers(_sharedPtr,value); }
        }

        /// <summary> wraps C++ DependentReinforcementNumbers::Segment and can get and set the value</summary>
        public int Segment
        {
            get { return MeshLaying_getSegmentDependentReinforcementNumbers(_sharedPtr); }
            set { MeshLaying_setSegmentDependentReinforcementNumbers(_sharedPtr,value); }
        }

    }
}
