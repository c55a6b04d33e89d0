/*
 * Wraps a native reinforcement object that holds a list of LegRadius items, reached through a
 * handle returned by dkse-x64.dll. All reads and edits go to the native side; the handle stays in
 * _sharedPtr until the finalizer destroys it. Copies come from two native calls: a copy call gives
 * a second handle to the same object, and the clone call builds a new native object. LegRadii
 * marshals the list both ways through ArrayFromC.
 */
using System;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    /// <summary>
    /// Each instance owns the handle in _sharedPtr: the finalizer passes it to the native destroy
    /// call, so the handle must not be released elsewhere.
    /// </summary>
    [Serializable]
    public class BendingLegRadii: IEquatable<BendingLegRadii>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Zero means this wrapper holds no native object, for example after finalization;
        /// MakeClone and CreateNonOwnedSharedPtr check for it.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;
        
        /// <summary>
        /// Every entry point below takes a handle produced by one of the make calls in this group.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeBendingLegRadii();
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeCopyBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeCopyBendingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeCloneBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeCloneBendingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeEmptySharedPtrBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeEmptySharedPtrBendingLegRadii();
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_isEmptySharedPtrBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern bool ReinforcementData_isEmptySharedPtrBendingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_destroyBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_destroyBendingLegRadii(IntPtr ptr);

        /// <summary>
        /// Element-level list operations, handed to the list wrapper in LegRadii so that list edits
        /// reach this native object.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_resizeLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_resizeLegRadiiBendingLegRadii(IntPtr ptr, Int32 newSize);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_addLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_addLegRadiiBendingLegRadii(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_clearLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_clearLegRadiiBendingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_insertLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_insertLegRadiiBendingLegRadii(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_removeLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern bool ReinforcementData_removeLegRadiiBendingLegRadii(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_removeAtLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_removeAtLegRadiiBendingLegRadii(IntPtr ptr, Int32 idx);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_getLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_getLegRadiiBendingLegRadii(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_setLegRadiiBendingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_setLegRadiiBendingLegRadii(IntPtr ptr, ArrayFromC LegRadii);

        /// <summary>
        /// newSize goes to the native call unchecked, and _sharedPtr is not tested for zero here.
        /// </summary>
        public void ResizeLegRadii(int newSize)
        {
            ReinforcementData_resizeLegRadiiBendingLegRadii(_sharedPtr, newSize);
        }
        
        /// <summary>
        /// A null argument gives false, and otherwise the result is the list's own Equals. Each
        /// LegRadii read builds a new wrapper and a new handle copy, so a call makes two native
        /// fetches.
        /// </summary>
        public bool Equals(BendingLegRadii other)
        {
            if(other == null) return false;
            if(!LegRadii.Equals(other.LegRadii)) return false;
            return true;
        }
        
        /// <summary>
        /// Builds a separate native object, unlike CreateNonOwnedSharedPtr, and wraps it in a new
        /// instance that owns the new handle.
        /// </summary>
        public BendingLegRadii MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero) return null;
            return new BendingLegRadii(ReinforcementData_makeCloneBendingLegRadii(_sharedPtr));
        }
        
        // disable MemberwiseClone, so that it hopefully will throw an exception or fail to compile
        private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
        
        /// <summary>
        /// Satisfies ICloneable with the same native clone, so Clone on an instance whose handle is
        /// zero returns null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        
        /// <summary>
        /// No instance takes this handle, so whoever keeps it must release it through
        /// DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return ReinforcementData_makeEmptySharedPtrBendingLegRadii();
        }

        /// <summary>
        /// Creates the native object first so that any default method found next can already work
        /// on it.
        /// </summary>
        public BendingLegRadii()
        {
            _sharedPtr = ReinforcementData_makeBendingLegRadii();
            // GetMethod looks up a public method with this name on the runtime type, so a derived
            // class can supply defaults. It is invoked with no arguments.
            var defaultMethod = GetType().GetMethod("DefaultBendingLegRadii");
            if(defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }
        }

        /// <summary>
        /// Takes ownership of psharedptr, so pass only a handle this instance may destroy, such as
        /// one from MakeClone or CreateNonOwnedSharedPtr.
        /// </summary>
        public BendingLegRadii(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a fresh native copy of the handle that this instance's finalizer will not
        /// destroy, or zero when the wrapper holds nothing.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero)
            {
                return ReinforcementData_makeCopyBendingLegRadii(_sharedPtr);
            }
            else return IntPtr.Zero;
        }

        /// <summary>
        /// A zero handle short-circuits to true, so the native check never receives IntPtr.Zero.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || ReinforcementData_isEmptySharedPtrBendingLegRadii(psharedptr);
        }

        /// <summary>
        /// Zero is ignored, so passing the result of a failed CreateNonOwnedSharedPtr does nothing.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero)
            {
                ReinforcementData_destroyBendingLegRadii(psharedptr);
            }
        }

        ~BendingLegRadii()
        {
            lock(this)
            {
                if(_sharedPtr != IntPtr.Zero)
                {
                    ReinforcementData_destroyBendingLegRadii(_sharedPtr);
                    // Clearing the field makes later MakeClone calls return null and
                    // CreateNonOwnedSharedPtr return zero, instead of using the destroyed handle.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }

        public ListWrapper<LegRadius> LegRadii
        {
            set
            {
                // The setter gathers each item's SharedPtr into a temporary C array, sends it to
                // the native setter, and disposes the array only after that call returns.
                var array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<LegRadius>(ref array, value, (structPtr) => structPtr.SharedPtr);
                ReinforcementData_setLegRadiiBendingLegRadii(_sharedPtr, array);
                array.Dispose();
            }
            get
            {
                // The getter fills a C array from the native list. It then hands the list wrapper
                // a factory that wraps each element handle as an owning LegRadius.
                var array = new ArrayFromC(0);
                ReinforcementData_getLegRadiiBendingLegRadii(ref array, _sharedPtr);
                // The wrapper also gets its own handle copy with the matching destroy call, plus
                // the edit entry points, so each read yields a separate wrapper that edits this
                // object.
                return ArrayFromCSpecialization.DataAsListStructPtr<LegRadius>(
					array,
					(intptr) => new LegRadius(intptr),
					CreateNonOwnedSharedPtr(),
					ReinforcementData_destroyBendingLegRadii,
					ReinforcementData_addLegRadiiBendingLegRadii,
					ReinforcementData_clearLegRadiiBendingLegRadii,
					ReinforcementData_insertLegRadiiBendingLegRadii,
					ReinforcementData_removeLegRadiiBendingLegRadii,
					ReinforcementData_removeAtLegRadiiBendingLegRadii);
            }
        }
    }
}
