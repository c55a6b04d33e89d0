/*
 * Wraps a native text-data object with two fields, an integer Type and a string Data, both read
 * and written through the native library via the handle in _sharedPtr. A new instance either
 * creates the native object and then runs optional DefaultObject and DefaultTextData hooks found
 * by reflection, or adopts a handle passed to it. The finalizer destroys whichever handle the
 * instance holds. Clones and handle copies are made natively, so a clone never shares its owner's
 * handle.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// This instance owns the handle in _sharedPtr; a handle passed to the IntPtr constructor is
    /// destroyed by this instance's finalizer.
    /// </summary>
    [Serializable]
    public class TextData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<TextData>, IHasSharedPtr, ICloneable
    {
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeTextData();
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyTextData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneTextData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrTextData();
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrTextData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyTextData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern Int32 DrawingData_getTypeTextData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setTypeTextData(IntPtr ptr, Int32 Type);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getDataTextData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setDataTextData(IntPtr ptr, ArrayFromC Data);

        /// <summary>
        /// Compares Type first and Data second, each read by a native call, and stops at the first
        /// mismatch; strings compare ordinally.
        /// </summary>
        public bool Equals(TextData other)
        {
            if (!Type.Equals(other.Type)) return false;
            if (!Data.Equals(other.Data)) return false;
            return true;
        }
        /// <summary>
        /// Returns null without a handle; otherwise the returned instance owns a new native clone
        /// handle.
        /// </summary>
        public TextData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new TextData(DrawingData_makeCloneTextData(_sharedPtr));
        }
        /// <summary>
        /// Throws so that no field copy can leave two instances finalizing the same handle.
        /// </summary>
        object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// Yields null rather than throwing when there is no handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is neither stored nor released here.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrTextData();
        }
        /// <summary>
        /// The native object exists before the hooks run; DefaultObject runs before
        /// DefaultTextData, each only if a public method of that name exists on the runtime type.
        /// </summary>
        public TextData() {
            _sharedPtr = DrawingData_makeTextData();
            MethodInfo initFunctionTextData = GetType().GetMethod("DefaultObject");
            if (initFunctionTextData != null)
            { initFunctionTextData.Invoke(this, null); }
            MethodInfo initFunctionTextData2 = GetType().GetMethod("DefaultTextData");
            if (initFunctionTextData2 != null)
            { initFunctionTextData2.Invoke(this, null); }
        }

        /// <summary>
        /// Adopts psharedptr without copying; zero is accepted, and MakeClone then returns null.
        /// </summary>
        public TextData(IntPtr psharedptr)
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
                return DrawingData_makeCopyTextData(_sharedPtr);
            else return IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty with no native call.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DrawingData_isEmptySharedPtrTextData(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyTextData(psharedptr);
        }
        /// <summary>
        /// Zeroing the field after the destroy means a later run skips the native call.
        /// </summary>
        ~TextData() {
            lock (this) {
              if (_sharedPtr != IntPtr.Zero) {
                DrawingData_destroyTextData(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
              }
            }
        }
        /// <summary>
        /// Passed straight through as a 32-bit value, with no range check here.
        /// </summary>
        public Int32 Type { 
            get { return DrawingData_getTypeTextData(_sharedPtr);}
            set { DrawingData_setTypeTextData(_sharedPtr, value);}
        }
        /// <summary>
        /// The getter converts a native-filled buffer to a string; the setter fills a temporary
        /// buffer from value and disposes it only after the native setter has read it.
        /// </summary>
        public string Data { 
            get {
                ArrayFromC temp = new ArrayFromC(0);
                DrawingData_getDataTextData(ref temp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(temp, (() => Data));
            }
            set {
                ArrayFromC temp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref temp, value);
                DrawingData_setDataTextData(_sharedPtr, temp);
                temp.Dispose();
            }
        }
    }
}
