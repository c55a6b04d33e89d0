/*
 * Wraps a native line-data object whose one field, the string Id, is read and written through the
 * native library via the handle in _sharedPtr. A new instance either creates the native object and
 * then runs optional DefaultObject and DefaultLineData hooks found by reflection, or adopts a
 * handle passed to it. The finalizer destroys whichever handle the instance holds. Clones and
 * handle copies come from native calls, so each clone receives its own handle.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// The handle in _sharedPtr belongs to this instance; a handle given to the IntPtr constructor
    /// is destroyed by this instance's finalizer.
    /// </summary>
    [Serializable]
    public class LineData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<LineData>, IHasSharedPtr, ICloneable
    {
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeLineData();
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyLineData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneLineData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrLineData();
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrLineData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyLineData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getIdLineData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setIdLineData(IntPtr ptr, ArrayFromC Id);

        /// <summary>
        /// True when both Id strings match ordinally; each side's Id is fetched by a native call.
        /// </summary>
        public bool Equals(LineData other)
        {
            if (!Id.Equals(other.Id)) return false;
            return true;
        }
        /// <summary>
        /// Returns null without a handle; otherwise the returned instance owns a new native clone
        /// handle.
        /// </summary>
        public LineData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new LineData(DrawingData_makeCloneLineData(_sharedPtr));
        }
        /// <summary>
        /// Throws so that no field copy can leave two instances finalizing the same handle.
        /// </summary>
        object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is neither stored nor released here.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrLineData();
        }
        /// <summary>
        /// The native object exists before the hooks run; DefaultObject runs before
        /// DefaultLineData, each only if a public method of that name exists on the runtime type.
        /// </summary>
        public LineData() {
            _sharedPtr = DrawingData_makeLineData();
            MethodInfo initFunctionLineData = GetType().GetMethod("DefaultObject");
            if (initFunctionLineData != null)
            { initFunctionLineData.Invoke(this, null); }
            MethodInfo initFunctionLineData2 = GetType().GetMethod("DefaultLineData");
            if (initFunctionLineData2 != null)
            { initFunctionLineData2.Invoke(this, null); }
        }

        /// <summary>
        /// Adopts psharedptr without copying; zero is accepted, and MakeClone then returns null.
        /// </summary>
        public LineData(IntPtr psharedptr)
        {
           _sharedPtr = psharedptr;
        }
        /// <summary>
        /// The copy is not stored here, so its receiver must release it, for example with
        /// DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyLineData(_sharedPtr);
            else return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DrawingData_isEmptySharedPtrLineData(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyLineData(psharedptr);
        }
        /// <summary>
        /// Zeroing the field after the destroy means a later run skips the native call.
        /// </summary>
        ~LineData() {
            lock (this) {
              if (_sharedPtr != IntPtr.Zero) {
                DrawingData_destroyLineData(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
              }
            }
        }
        /// <summary>
        /// The getter converts a native-filled buffer to a string; the setter fills a temporary
        /// buffer from value and disposes it only after the native setter has read it.
        /// </summary>
        public string Id { 
            get {
                ArrayFromC temp = new ArrayFromC(0);
                DrawingData_getIdLineData(ref temp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(temp, (() => Id));
            }
            set {
                ArrayFromC temp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref temp, value);
                DrawingData_setIdLineData(_sharedPtr, temp);
                temp.Dispose();
            }
        }
    }
}
