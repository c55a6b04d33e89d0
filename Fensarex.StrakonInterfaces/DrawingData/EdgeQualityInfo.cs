/*
 * Wraps a native EdgeQualityInfo object from dkse-x64.dll behind the handle in _sharedPtr, a field
 * this class inherits from its base. Every property getter and setter calls a native export on
 * that handle, so nothing is cached on the managed side and each read reaches native memory. An
 * instance gets its handle in one of two ways: the parameterless constructor asks the library for
 * a new object and then runs optional default-setting methods found by reflection, or the other
 * constructor adopts a handle it is given. The finalizer releases the handle.
 * CreateNonOwnedSharedPtr and MakeClone produce further handles that the caller or a new wrapper
 * must release.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class EdgeQualityInfo : Fensarex.StrakonInterfaces.Core.Object, IEquatable<EdgeQualityInfo>, IHasSharedPtr, ICloneable
    {

        /// <summary>
        /// Native lifecycle exports. The makeCopy export backs CreateNonOwnedSharedPtr and the
        /// makeClone export backs MakeClone; destroy is used by both the finalizer and
        /// DestroySharedPtr.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEdgeQualityInfo();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyEdgeQualityInfo(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneEdgeQualityInfo(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrEdgeQualityInfo();
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrEdgeQualityInfo(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyEdgeQualityInfo(IntPtr ptr);
        #region p/Invoke member declarations

        //Fensarex.StrakonInterfaces.DrawingData
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr DrawingData_getVertexInfoEdgeQualityInfo(IntPtr ptr);
        /// <summary>
        /// Every getter and setter takes the instance handle first. The VertexInfo setter takes a
        /// nested object's handle rather than a plain value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setVertexInfoEdgeQualityInfo(IntPtr ptr, IntPtr VertexInfo);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawingData_getEdgeQualityIdEdgeQualityInfo(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setEdgeQualityIdEdgeQualityInfo(IntPtr ptr, int EdgeQualityId);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DrawingData_getAngleEdgeQualityInfo(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setAngleEdgeQualityInfo(IntPtr ptr, double Angle);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawingData_getStrakonBipNumberEdgeQualityInfo(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setStrakonBipNumberEdgeQualityInfo(IntPtr ptr, int StrakonBipNumber);
        #endregion

        #region IEquatable

        /// <summary>
        /// Each comparison goes through the properties, so every check is a separate native call. A
        /// null other is not checked for here. Angle uses double.Equals, which needs exact
        /// equality: 0.1 + 0.2 and 0.3 compare unequal, while NaN does equal NaN.
        /// </summary>
        public bool Equals(EdgeQualityInfo other)
        {
            // The outer test is true when exactly one side's VertexInfo is null, so that case
            // returns false before Equals is ever called on a null.
            if (!(VertexInfo==null == (other.VertexInfo==null))) return false;
            if (VertexInfo!=null && other.VertexInfo!=null && !VertexInfo.Equals(other.VertexInfo)) return false;
            if (!EdgeQualityId .Equals(other.EdgeQualityId)) return false;
            if (!Angle .Equals(other.Angle)) return false;
            if (!StrakonBipNumber .Equals(other.StrakonBipNumber)) return false;
            return true;
        }
        #endregion
        #region ICloneable
        /// <summary>
        /// Returns null when this wrapper holds a zero handle. Otherwise it wraps the handle
        /// returned by the clone export in a new instance, whose finalizer then destroys that
        /// handle.
        /// </summary>
        public EdgeQualityInfo MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero)  return null;
            return new EdgeQualityInfo(DrawingData_makeCloneEdgeQualityInfo(_sharedPtr) );
        }
        /// <summary>
        /// Private method with the same name as object.MemberwiseClone; it only throws, with a
        /// message that points callers to MakeClone.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// The ICloneable entry point; it returns what MakeClone returns, including null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        #endregion
        #region Non parameter constructor
        /// <summary>
        /// The handle is returned unwrapped, so no finalizer here will release it; the caller must
        /// pass it to DestroySharedPtr or hand it to a wrapper.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrEdgeQualityInfo();
        }

        /// <summary> Create a EdgeQualityInfo with default parameter values</summary>
        public EdgeQualityInfo() 
        {
            // The native object is created first because the default methods below may set
            // properties, and every property needs a valid handle.
            _sharedPtr = DrawingData_makeEdgeQualityInfo();
            // Invokes public parameterless methods named DefaultObject and then
            // DefaultEdgeQualityInfo on the runtime type, where they exist, so the type-level
            // defaults can overwrite the base-level ones. GetMethod throws if a name has several
            // overloads.
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultObject");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
            defaultMethod = GetType().GetMethod("DefaultEdgeQualityInfo");
            if(defaultMethod != null) defaultMethod.Invoke(this, null);
        }
        #endregion

        #region Parameter constructor
        /// <summary>
        /// This is an internal constructor. You may not call this constructor from outside of this library.
        /// </summary>
        public EdgeQualityInfo(IntPtr psharedptr)
        {
            // The handle is stored without a copy, so this wrapper's finalizer will destroy it;
            // the caller must not keep it or give it to another owner.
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
            // A zero handle is returned as zero without calling the library. Any other result is a
            // separate handle that no wrapper tracks, so the caller must destroy it.
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return DrawingData_makeCopyEdgeQualityInfo(_sharedPtr);
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero counts as empty without a native call; any other handle is checked by the
            // library.
            if (psharedptr == System.IntPtr.Zero) return true;
            return DrawingData_isEmptySharedPtrEdgeQualityInfo(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is ignored, so a handle that was never set or was already cleared causes no
            // native call.
            if (psharedptr != System.IntPtr.Zero)
            {
                DrawingData_destroyEdgeQualityInfo(psharedptr);
            }
        }

        #endregion

        #region Finalizer
        ~EdgeQualityInfo()
        {
            // The handle is zeroed after it is destroyed, so a second pass through this code skips
            // the destroy call.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyEdgeQualityInfo(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        #endregion

        #region Public properties

        // Original parameter name is VertexInfo
        public VertexInfo VertexInfo
        {
            get {
                // Each read builds a new VertexInfo wrapper around the returned handle, so two
                // reads give different managed objects. Compare them with Equals, not by
                // reference.
                IntPtr retValIntPtr = DrawingData_getVertexInfoEdgeQualityInfo(_sharedPtr);
                if (retValIntPtr == System.IntPtr.Zero) {
                    return null;
                }
                else {
                    return new VertexInfo(retValIntPtr); ;
                }
            }
            set {
                // Null is passed to the native setter as a zero handle; otherwise the value's
                // SharedPtr is passed.
                if (value == null) {
                    DrawingData_setVertexInfoEdgeQualityInfo(_sharedPtr, System.IntPtr.Zero); 
                }
                else {
                    DrawingData_setVertexInfoEdgeQualityInfo(_sharedPtr, value.SharedPtr); 
                };
            }
        }

        // Original parameter name is EdgeQualityId
        public int EdgeQualityId
        {
            get {
                return DrawingData_getEdgeQualityIdEdgeQualityInfo(_sharedPtr 	);
            }
            set {
                 DrawingData_setEdgeQualityIdEdgeQualityInfo(_sharedPtr, value); 
            }
        }

        // Original parameter name is Angle
        public double Angle
        {
            get {
                return DrawingData_getAngleEdgeQualityInfo(_sharedPtr 	);
            }
            set {
                 DrawingData_setAngleEdgeQualityInfo(_sharedPtr, value); 
            }
        }

        // Original parameter name is StrakonBipNumber
        public int StrakonBipNumber
        {
            get {
                return DrawingData_getStrakonBipNumberEdgeQualityInfo(_sharedPtr 	);
            }
            set {
                 DrawingData_setStrakonBipNumberEdgeQualityInfo(_sharedPtr, value); 
            }
        }

        #endregion

    }

}
