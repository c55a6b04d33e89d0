/*
 * Wraps a native object whose single piece of data is a list of BendingLegRadii, itself a list of
 * leg radii, so this is a list of lists. The handle from dkse-x64.dll lives in _sharedPtr and is
 * destroyed by the finalizer. MakeClone copies the native object itself, while
 * CreateNonOwnedSharedPtr only adds a handle to the same one. The BendingLegRadii property moves
 * the nested list both ways through ArrayFromC and forwards edits to the native entry points.
 */
using System;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    /// <summary>
    /// Owns the handle in _sharedPtr. Inside this class the name BendingLegRadii means both the
    /// property and the element type, and C# binds it to the type in `new` and in generic
    /// arguments.
    /// </summary>
    [Serializable]
    public class LayingLegRadii: IEquatable<LayingLegRadii>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Zero marks a wrapper without a native object; MakeClone and CreateNonOwnedSharedPtr test
        /// for it, and the other members pass it on as is.
        /// </summary>
        protected IntPtr _sharedPtr = IntPtr.Zero;
        
        /// <summary>
        /// Lifetime entry points: create, copy handle, deep clone, empty handle, emptiness test and
        /// destroy.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeLayingLegRadii();
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeCopyLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeCopyLayingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeCloneLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeCloneLayingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_makeEmptySharedPtrLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern IntPtr ReinforcementData_makeEmptySharedPtrLayingLegRadii();
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_isEmptySharedPtrLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern bool ReinforcementData_isEmptySharedPtrLayingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_destroyLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_destroyLayingLegRadii(IntPtr ptr);

        /// <summary>
        /// Element operations on the nested list, each taking this object's handle first and, where
        /// needed, an element handle or an index.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_resizeBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_resizeBendingLegRadiiLayingLegRadii(IntPtr ptr, Int32 newSize);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_addBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_addBendingLegRadiiLayingLegRadii(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_clearBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_clearBendingLegRadiiLayingLegRadii(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_insertBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_insertBendingLegRadiiLayingLegRadii(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_removeBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern bool ReinforcementData_removeBendingLegRadiiLayingLegRadii(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_removeAtBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_removeAtBendingLegRadiiLayingLegRadii(IntPtr ptr, Int32 idx);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_getBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_getBendingLegRadiiLayingLegRadii(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint="ReinforcementData_setBendingLegRadiiLayingLegRadii", CharSet=CharSet.Unicode)]
        private static extern void ReinforcementData_setBendingLegRadiiLayingLegRadii(IntPtr ptr, ArrayFromC BendingLegRadii);

        /// <summary>
        /// Forwards newSize without checking it or testing _sharedPtr for zero.
        /// </summary>
        public void ResizeBendingLegRadii(int newSize)
        {
            ReinforcementData_resizeBendingLegRadiiLayingLegRadii(_sharedPtr, newSize);
        }
        
        /// <summary>
        /// Returns false for null; otherwise the result rests on the list's Equals. Both sides are
        /// fetched freshly from the native object on every call.
        /// </summary>
        public bool Equals(LayingLegRadii other)
        {
            if(other == null) return false;
            if(!BendingLegRadii.Equals(other.BendingLegRadii)) return false;
            return true;
        }
        
        /// <summary>
        /// The clone is a separate native object with its own nested lists, owned by the returned
        /// instance. A zero handle gives null.
        /// </summary>
        public LayingLegRadii MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero) return null;
            return new LayingLegRadii(ReinforcementData_makeCloneLayingLegRadii(_sharedPtr));
        }
        
        // disable MemberwiseClone, so that it hopefully will throw an exception or fail to compile
        private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }
        
        /// <summary>
        /// Same result as MakeClone, typed as object for ICloneable.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        
        /// <summary>
        /// The returned handle belongs to no instance, so the caller must release it with
        /// DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return ReinforcementData_makeEmptySharedPtrLayingLegRadii();
        }

        /// <summary>
        /// The native object exists before the optional default method runs, so that method can
        /// fill the list.
        /// </summary>
        public LayingLegRadii()
        {
            _sharedPtr = ReinforcementData_makeLayingLegRadii();
            // Looks for a public method with this name on the runtime type and calls it with no
            // arguments when found.
            var defaultMethod = GetType().GetMethod("DefaultLayingLegRadii");
            if(defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }
        }

        /// <summary>
        /// The instance takes ownership: its finalizer will destroy psharedptr, so do not pass a
        /// handle that is released elsewhere.
        /// </summary>
        public LayingLegRadii(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// A new handle to the same native object, outside this instance's finalizer, or zero once
        /// the wrapper has been cleared.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero)
            {
                return ReinforcementData_makeCopyLayingLegRadii(_sharedPtr);
            }
            else return IntPtr.Zero;
        }

        /// <summary>
        /// For example, IntPtr.Zero returns true without calling into the DLL.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || ReinforcementData_isEmptySharedPtrLayingLegRadii(psharedptr);
        }

        /// <summary>
        /// Safe no-op on zero, matching what CreateNonOwnedSharedPtr returns for a cleared wrapper.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero)
            {
                ReinforcementData_destroyLayingLegRadii(psharedptr);
            }
        }

        ~LayingLegRadii()
        {
            lock(this)
            {
                // The zero check plus the reset below means the native destroy runs at most once
                // through this path.
                if(_sharedPtr != IntPtr.Zero)
                {
                    ReinforcementData_destroyLayingLegRadii(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }

        public ListWrapper<BendingLegRadii> BendingLegRadii
        {
            set
            {
                // Builds a temporary C array from each inner list's SharedPtr, passes it to the
                // native setter, and frees it after the call.
                var array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<BendingLegRadii>(ref array, value, (structPtr) => structPtr.SharedPtr);
                ReinforcementData_setBendingLegRadiiLayingLegRadii(_sharedPtr, array);
                array.Dispose();
            }
            get
            {
                // Fetches the nested list into a C array. Each element handle is wrapped by a
                // BendingLegRadii that owns it and destroys it when finalized.
                var array = new ArrayFromC(0);
                ReinforcementData_getBendingLegRadiiLayingLegRadii(ref array, _sharedPtr);
                // The wrapper receives a handle copy of this object together with the
                // LayingLegRadii destroy call, so it releases that copy with the matching
                // function. It also gets the edit calls, which change this native object.
                return ArrayFromCSpecialization.DataAsListStructPtr<BendingLegRadii>(
					array,
					(intptr) => new BendingLegRadii(intptr),
					CreateNonOwnedSharedPtr(),
					ReinforcementData_destroyLayingLegRadii,
					ReinforcementData_addBendingLegRadiiLayingLegRadii,
					ReinforcementData_clearBendingLegRadiiLayingLegRadii,
					ReinforcementData_insertBendingLegRadiiLayingLegRadii,
					ReinforcementData_removeBendingLegRadiiLayingLegRadii,
					ReinforcementData_removeAtBendingLegRadiiLayingLegRadii);
            }
        }
    }
}
