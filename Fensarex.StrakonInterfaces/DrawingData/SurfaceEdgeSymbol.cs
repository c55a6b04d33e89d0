/*
 * Wraps a native SurfaceEdgeSymbol object that has a string Id and an integer Numein, both read
 * and written through dkse-x64.dll exports on the handle this class inherits. The parameterless
 * constructor creates the native object and then runs DefaultObject and DefaultSurfaceEdgeSymbol
 * if they exist. The other constructor adopts an existing handle. Strings pass through temporary
 * ArrayFromC buffers, while the integer passes directly. The finalizer releases the owned handle
 * once, and MakeClone or CreateNonOwnedSharedPtr give out extra handles.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class SurfaceEdgeSymbol : Fensarex.StrakonInterfaces.Core.Object, IEquatable<SurfaceEdgeSymbol>, IHasSharedPtr, ICloneable
    {

        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeSurfaceEdgeSymbol();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopySurfaceEdgeSymbol(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneSurfaceEdgeSymbol(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrSurfaceEdgeSymbol();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrSurfaceEdgeSymbol(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroySurfaceEdgeSymbol(IntPtr ptr);
        #region p/Invoke member declarations

        //fensarex.StrakonInterfaces.Core
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_getIdSurfaceEdgeSymbol(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setIdSurfaceEdgeSymbol(IntPtr ptr, ArrayFromC Id);
        //Fensarex.StrakonInterfaces.DrawingData
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawingData_getNumeinSurfaceEdgeSymbol(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setNumeinSurfaceEdgeSymbol(IntPtr ptr, int Numein);
        #endregion

        #region IEquatable

        public bool Equals(SurfaceEdgeSymbol other)
        {
            // Id uses ordinal string equality and Numein integer equality; each side is read from
            // native code.
            if (!Id .Equals(other.Id)) return false;
            if (!Numein .Equals(other.Numein)) return false;
            return true;
        }

        #endregion
        #region ICloneable
        public SurfaceEdgeSymbol MakeClone()
        {
            // Returns null for a zero handle; otherwise the new wrapper owns the cloned handle.
            if (_sharedPtr == System.IntPtr.Zero)  return null;
            return new SurfaceEdgeSymbol(DrawingData_makeCloneSurfaceEdgeSymbol(_sharedPtr) );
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
            // The returned handle is unwrapped, so the caller must release it.
            return DrawingData_makeEmptySharedPtrSurfaceEdgeSymbol();
        }

        /// <summary> Create a SurfaceEdgeSymbol with default parameter values</summary>
        public SurfaceEdgeSymbol() 
        {
            // The native object must exist before the reflection-found default methods run, since
            // they may set properties.
            _sharedPtr = DrawingData_makeSurfaceEdgeSymbol();
            // Base-level defaults run first so the type-level DefaultSurfaceEdgeSymbol can
            // overwrite them.
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultObject");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
            defaultMethod = GetType().GetMethod("DefaultSurfaceEdgeSymbol");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
        }
        #endregion

        #region Parameter constructor
        /// <summary>
        /// This is an internal constructor. You may not call this constructor from outside of this library.
        /// </summary>
        public SurfaceEdgeSymbol(IntPtr psharedptr)
        {
            // Takes ownership of the handle, which this instance's finalizer will destroy.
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
                // The caller must destroy the copied handle; a zero handle gives zero.
                return DrawingData_makeCopySurfaceEdgeSymbol(_sharedPtr);
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is treated as empty without asking the library.
            if (psharedptr == System.IntPtr.Zero) return true;
            return DrawingData_isEmptySharedPtrSurfaceEdgeSymbol(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                DrawingData_destroySurfaceEdgeSymbol(psharedptr);
            }
        }

        #endregion

        #region Finalizer
        ~SurfaceEdgeSymbol()
        {
            lock (this)
            {
                // The handle is zeroed after it is destroyed so it is released at most once.
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroySurfaceEdgeSymbol(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        #endregion

        #region Public properties

        public String Id
        {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                DrawingData_getIdSurfaceEdgeSymbol(ref retVal, _sharedPtr);
                // DataAsString turns the filled native buffer into a managed string.
                return retVal.DataAsString(() => Id);
            }
            set {
                 ArrayFromC valueC = new ArrayFromC(0);
                 // The temporary buffer is disposed straight after the setter returns.
                 valueC.ReadFrom(value);
                 DrawingData_setIdSurfaceEdgeSymbol(_sharedPtr, valueC);
                 valueC.Dispose();
            }
        }

        // Original parameter name is Numein
        public int Numein
        {
            get {
                // Returned directly from native code with no managed conversion or check.
                return DrawingData_getNumeinSurfaceEdgeSymbol(_sharedPtr 	);
            }
            set {
                 DrawingData_setNumeinSurfaceEdgeSymbol(_sharedPtr, value); 
            }
        }

        #endregion

    }

}
