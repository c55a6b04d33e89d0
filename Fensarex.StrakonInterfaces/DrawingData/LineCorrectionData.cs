/*
 * Wraps a native LineCorrectionData object with a string Id and an optional LineAttrib, reaching
 * both through exports of dkse-x64.dll. Unlike the sibling wrappers it has no base class, so it
 * declares its own handle field and its own SharedPtr property. The parameterless constructor
 * creates the native object and runs only DefaultLineCorrectionData, if that method exists. String
 * values go through temporary ArrayFromC buffers, and nested LineAttrib objects go through their
 * handles. The finalizer destroys the owned handle once.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class LineCorrectionData : IEquatable<LineCorrectionData>, IHasSharedPtr, ICloneable
    {

        /// <summary>
        /// The instance's native handle. Zero means there is no native object, and MakeClone and
        /// CreateNonOwnedSharedPtr check for it.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeLineCorrectionData();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyLineCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneLineCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrLineCorrectionData();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrLineCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyLineCorrectionData(IntPtr ptr);
        #region p/Invoke member declarations

        //fensarex.StrakonInterfaces.Core
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_getIdLineCorrectionData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setIdLineCorrectionData(IntPtr ptr, ArrayFromC Id);
        //Fensarex.StrakonInterfaces.DrawingData
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_getAttribLineCorrectionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setAttribLineCorrectionData(IntPtr ptr, IntPtr Attrib);
        #endregion

        #region IEquatable
        public bool Equals(LineCorrectionData other)
        {
            // Id uses string equality, which is ordinal and case-sensitive. Attrib is compared as
            // equal when both are null or when LineAttrib.Equals holds; a null on one side only
            // returns false.
            if (!Id .Equals(other.Id)) return false;
            if (!(Attrib==null == (other.Attrib==null))) return false;
            if (Attrib!=null && other.Attrib!=null && !Attrib.Equals(other.Attrib)) return false;
            return true;
        }


        #endregion

        #region ICloneable
        public LineCorrectionData MakeClone()
        {
            // A zero handle gives null; otherwise the new wrapper owns the cloned handle.
            if (_sharedPtr == System.IntPtr.Zero)  return null;
            return new LineCorrectionData(DrawingData_makeCloneLineCorrectionData(_sharedPtr) );
        }
        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        #endregion
        #region Non parameter constructor
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The caller must release the returned handle, for example with DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrLineCorrectionData();
        }

        /// <summary> Create a LineCorrectionData with default parameter values</summary>
        public LineCorrectionData() 
        {
            _sharedPtr = DrawingData_makeLineCorrectionData();
            // Only one default method is looked up, since this class has no base type with
            // defaults of its own.
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultLineCorrectionData");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
        }
        #endregion

        #region Parameter constructor
        /// <summary>
        /// This is an internal constructor. You may not call this constructor from outside of this library.
        /// </summary>
        public LineCorrectionData(IntPtr psharedptr)
        {
            // Stores the handle without copying it; the finalizer will destroy it, so no other
            // owner may.
            _sharedPtr = psharedptr;
        }
		#endregion


        #region Generic methods for IHasSharedPtr

        /// <summary>
        /// Creates a new shared pointer based on the shared pointer of this instance
        /// </summary>
        /// <returns>Shared pointer that has to be destroyed manually</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
            {
                // Returns a second handle that the caller must destroy; a zero handle gives zero.
                return DrawingData_makeCopyLineCorrectionData(_sharedPtr);
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero counts as empty without a native call.
            if (psharedptr == System.IntPtr.Zero) return true;
            return DrawingData_isEmptySharedPtrLineCorrectionData(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is a no-op.
            if (psharedptr != System.IntPtr.Zero)
            {
                DrawingData_destroyLineCorrectionData(psharedptr);
            }
        }

        #endregion

        #region Finalizer
        ~LineCorrectionData()
        {
            lock (this)
            {
                // The handle is destroyed once and then zeroed, so a later pass does nothing.
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyLineCorrectionData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// The raw handle, passed by other wrappers to native setters. It stays owned by this
        /// instance.
        /// </summary>
        public IntPtr SharedPtr => _sharedPtr;

        public String Id
        {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                DrawingData_getIdLineCorrectionData(ref retVal, _sharedPtr);
                // DataAsString converts the buffer that the native getter filled into a managed
                // string.
                return retVal.DataAsString(() => Id);
            }
            set {
                 ArrayFromC valueC = new ArrayFromC(0);
                 // The string is copied into a temporary buffer, passed to the native setter and
                 // then disposed, all within this call.
                 valueC.ReadFrom(value);
                 DrawingData_setIdLineCorrectionData(_sharedPtr, valueC);
                 valueC.Dispose();
            }
        }

        // Original parameter name is Attrib
        public LineAttrib Attrib
        {
            get {
                // Each read returns a new LineAttrib wrapper, or null when the native side returns
                // zero.
                IntPtr retValIntPtr = DrawingData_getAttribLineCorrectionData(_sharedPtr);
                if (retValIntPtr == System.IntPtr.Zero) {
                    return null;
                }
                else {
                    return new LineAttrib(retValIntPtr); ;
                }
            }
            set {
                // Null clears the attribute by passing a zero handle.
                if (value == null) {
                    DrawingData_setAttribLineCorrectionData(_sharedPtr, System.IntPtr.Zero); 
                }
                else {
                    DrawingData_setAttribLineCorrectionData(_sharedPtr, value.SharedPtr); 
                };
            }
        }

        #endregion

    }

}
