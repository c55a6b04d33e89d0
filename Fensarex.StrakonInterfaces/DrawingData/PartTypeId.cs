/*
 * Wraps a native part-type identifier reached through an opaque handle, with the same ownership
 * and cloning rules as GraphicRepresentations. The instance destroys its handle when finalized,
 * and its single Int32 Id is read and written through native calls instead of being stored in
 * managed memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class PartTypeId : IEquatable<PartTypeId>, IHasSharedPtr, ICloneable {

        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makePartTypeId();
            
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeCopyPartTypeId(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeClonePartTypeId(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeEmptySharedPtrPartTypeId();

        [DllImport("dkse-x64.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean DrawingData_isEmptySharedPtrPartTypeId(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_destroyPartTypeId(IntPtr ptr);
        
        [DllImport("dkse-x64.dll")]
        static extern Int32 DrawingData_getIdPartTypeId(IntPtr ptr);

        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setIdPartTypeId(IntPtr ptr, Int32 Id);

        public Boolean Equals(PartTypeId other) {
            // Compares only Id, read from each side's native object. other must be non-null.
            if (!Id.Equals(other.Id)) {
                return false;
            }
            return true;
        }

        public PartTypeId MakeClone() {
            // With no handle this returns null. Otherwise the new instance owns the handle from
            // the native clone call.
            if (_sharedPtr == IntPtr.Zero) {
                return null;
            }
            return new PartTypeId(DrawingData_makeClonePartTypeId(_sharedPtr));
        }

        //Clone not possible w/o sharedPtr copy - use deep copy of representation
        private object MemberwiseClone()
        {
            // Hides object.MemberwiseClone so that no shallow copy shares the handle between two
            // instances that both destroy it.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        //Use MakeClone to clone
        public object Clone()
        {
            return this.MakeClone();
        }

        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DrawingData_makeEmptySharedPtrPartTypeId();
        }

        public PartTypeId() {
            _sharedPtr = DrawingData_makePartTypeId();

            //call any extra default constructor code
            System.Reflection.MethodInfo extra = this.GetType().GetMethod("DefaultPartTypeId");
            // Runs a public parameterless method named DefaultPartTypeId if the runtime type
            // defines one.
            if (extra != null) {
                extra.Invoke(this,null);
            }
    
        }

        public PartTypeId(IntPtr psharedptr) {
            // Adopts the handle as given, and the finalizer later destroys it.
            _sharedPtr = psharedptr;
        }

        public IntPtr CreateNonOwnedSharedPtr() {
            // The copied handle is not tracked here, so its holder must release it, for instance
            // with DestroySharedPtr.
            if (_sharedPtr != IntPtr.Zero) {
                return DrawingData_makeCopyPartTypeId(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        public static Boolean IsEmptySharedPtr(IntPtr psharedptr) {
            if (psharedptr == IntPtr.Zero) {
                return true;
            }
            return DrawingData_isEmptySharedPtrPartTypeId(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero) {
                DrawingData_destroyPartTypeId(psharedptr);
            }
        }


        ~PartTypeId() {
            lock (this) {
                // Setting the handle to zero after destroying it stops a repeated run from
                // destroying it again.
                if (_sharedPtr != IntPtr.Zero) {
                    DrawingData_destroyPartTypeId(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr {
            get {
                return _sharedPtr;
            }
        }

        public Int32 Id {
            get {
                // Each get and set goes straight to the native object through the handle, and no
                // value is cached here.
                return DrawingData_getIdPartTypeId(_sharedPtr);
            }
            set {
                DrawingData_setIdPartTypeId(_sharedPtr,value);
            }
        }

    };
}
