/*
 * Wraps a handle to a native mesh administration record in dkse-x64.dll and exposes its mesh list,
 * supporter list and measurement unit as properties that go through P/Invoke on every access.
 * Nothing is cached on the managed side. Each getter asks the native library again, and each list
 * getter builds a fresh ListWrapper whose edit callbacks call straight back into the native lists.
 * The handle in _sharedPtr comes from the default constructor or is adopted through the IntPtr
 * constructor, and the finalizer destroys it. MakeClone and CreateNonOwnedSharedPtr hand out
 * further native handles.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.MeshAdmin
{
    [Serializable ()]
    public class MeshAdministrationData : IEquatable<MeshAdministrationData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Compares the three properties in order and returns false at the first mismatch. Each
        /// comparison reads both sides from native code, so two list wrappers are built before the
        /// first check. other must be non-null, because its properties are read directly.
        /// </summary>
        public bool Equals(MeshAdministrationData other)
        {
            if (!this.AllMeshes.Equals(other.AllMeshes)) { return false; }
            if (!this.AllSupporter.Equals(other.AllSupporter)) { return false; }
            if (!this.MeasurementUnit.Equals(other.MeasurementUnit)) { return false; }
            return true;
        }
        
        /// <summary>
        /// Asks the native side for a clone and wraps it in a new instance, whose finalizer then
        /// owns that handle. A zeroed handle gives null rather than an exception, so Clone can
        /// return null too.
        /// </summary>
        public MeshAdministrationData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new MeshAdministrationData(MeshAdmin_makeCloneMeshAdministrationData(_sharedPtr));
        }
        
        /// <summary>
        /// This private method hides Object.MemberwiseClone, so a call to MemberwiseClone inside
        /// this class resolves here and throws. That prevents two managed objects from sharing one
        /// handle that both finalizers would destroy.
        /// </summary>
        object MemberwiseClone() {throw new System.Exception("Can not memberwise clone! Use MakeClone instead." );}
        public object Clone() { return MakeClone();}
        
        /// <summary>
        /// The returned handle is not wrapped, and nothing in this class destroys it, so whoever
        /// receives it has to release it, for example through DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr ()
        {
            return MeshAdmin_makeEmptySharedPtrMeshAdministrationData();
        }
        
        // Constructors
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeMeshAdministrationData();
        /// <summary>
        /// The native object is created first so that a hook found by reflection can already set
        /// properties on a live handle.
        /// </summary>
        public MeshAdministrationData ()
        {
            _sharedPtr = MeshAdmin_makeMeshAdministrationData();
            // call DefaultMeshAdministrationData() if it is defined
            System.Reflection.MethodInfo info = GetType().GetMethod("DefaultMeshAdministrationData");
            // GetMethod(string) searches only public methods of the runtime type, so a subclass
            // can supply the hook. The hook is invoked with no arguments, so it must take no
            // parameters. If the name is overloaded, GetMethod throws AmbiguousMatchException.
            if (info != null) info.Invoke(this, null);
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCopyMeshAdministrationData(IntPtr ptr);
        /// <summary>
        /// Adopts the handle without copying it. The finalizer later destroys it, so the caller
        /// must not destroy the same handle itself or pass it to a second wrapper.
        /// </summary>
        public MeshAdministrationData(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Returns a second native handle made by makeCopy, or IntPtr.Zero when this instance holds
        /// none. The list getters pass this handle to each wrapper they build, so the wrapper keeps
        /// its own reference to the parent.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero)
                return MeshAdmin_makeCopyMeshAdministrationData(_sharedPtr);
            return IntPtr.Zero;
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCloneMeshAdministrationData(IntPtr ptr);

        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeEmptySharedPtrMeshAdministrationData();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_isEmptySharedPtrMeshAdministrationData(IntPtr ptr);
        /// <summary>
        /// A zero handle counts as empty without a native call. Any other handle is checked by the
        /// library.
        /// </summary>
        public static bool IsEmptySharedPtr (IntPtr psharedptr) { return psharedptr == IntPtr.Zero || MeshAdmin_isEmptySharedPtrMeshAdministrationData(psharedptr); }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_destroyMeshAdministrationData(IntPtr ptr);
        /// <summary>
        /// A zero handle is skipped, so passing IntPtr.Zero or an empty result from
        /// CreateNonOwnedSharedPtr does nothing.
        /// </summary>
        public static void DestroySharedPtr (IntPtr psharedptr) { if (psharedptr != IntPtr.Zero) MeshAdmin_destroyMeshAdministrationData(psharedptr); }

        // Destructor (finalizer)
        ~MeshAdministrationData()
        {
            // The lock and the reset to zero together ensure this instance calls destroy at most
            // once, even if the finalizer body were run again.
            lock(this) {
                if (_sharedPtr != IntPtr.Zero) {
                    MeshAdmin_destroyMeshAdministrationData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        
        


        /// <summary>
        /// Holds the native handle this instance owns. It is zero only after finalization or when
        /// the object was built from a zero pointer.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Exposes the handle without transferring ownership. The AllMeshes setter reads it from
        /// each MeshData, and other wrappers can do the same.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }

        // Property AllMeshes
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_addAllMeshesMeshAdministrationData(IntPtr ptr, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_clearAllMeshesMeshAdministrationData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_insertAllMeshesMeshAdministrationData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_removeAllMeshesMeshAdministrationData(IntPtr ptr, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_removeAtAllMeshesMeshAdministrationData(IntPtr ptr, int idx);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getAllMeshesMeshAdministrationData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setAllMeshesMeshAdministrationData(IntPtr ptr, ArrayFromC AllMeshes);
        /// <summary>
        /// The getter fills an ArrayFromC from native code and wraps it as a ListWrapper of
        /// MeshData, creating each element with the MeshData IntPtr constructor. It passes a parent
        /// handle from CreateNonOwnedSharedPtr together with a matching destroy callback, plus the
        /// add, clear, insert, remove and removeAt entry points. Edits made through the wrapper are
        /// therefore sent to the native list of this record.
        /// </summary>
        public ListWrapper<MeshData> AllMeshes {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getAllMeshesMeshAdministrationData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<MeshData>(retVal, (IntPtr intptr) => { return new MeshData(intptr);}, 
                        CreateNonOwnedSharedPtr(), 
                        (IntPtr ptr) => { MeshAdmin_destroyMeshAdministrationData(ptr);},
                        (IntPtr ptr, IntPtr obj) => { MeshAdmin_addAllMeshesMeshAdministrationData(ptr, obj);},
                        (IntPtr ptr) => { MeshAdmin_clearAllMeshesMeshAdministrationData(ptr);},
                        (IntPtr ptr, int idx, IntPtr obj) => { MeshAdmin_insertAllMeshesMeshAdministrationData(ptr, idx, obj);},
                        (IntPtr ptr, IntPtr obj) => { return MeshAdmin_removeAllMeshesMeshAdministrationData(ptr, obj);},
                        (IntPtr ptr, int idx) => { MeshAdmin_removeAtAllMeshesMeshAdministrationData(ptr, idx);}
                        );
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                // Collects the SharedPtr of each MeshData in value into a temporary array. Only
                // the handles travel to native code, not copies of the meshes.
                ArrayFromCSpecialization.ReadFromListStructPtr<MeshData>(ref valuearr, value, (MeshData structPtr) => { return structPtr.SharedPtr; });
                MeshAdmin_setAllMeshesMeshAdministrationData(_sharedPtr, valuearr);
                // The temporary array is disposed only after the native set call returns, because
                // that call still reads it.
                valuearr.Dispose();
            }
        }

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_resizeAllMeshesMeshAdministrationData(IntPtr ptr, int newSize);
        /// <summary>
        /// newSize is passed on unchanged, so any range check is left to the native side.
        /// </summary>
        public void ResizeAllMeshes(int newSize) 
        {
            MeshAdmin_resizeAllMeshesMeshAdministrationData(_sharedPtr, newSize); 
        }

        // Property AllSupporter
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_addAllSupporterMeshAdministrationData(IntPtr ptr, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_clearAllSupporterMeshAdministrationData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_insertAllSupporterMeshAdministrationData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_removeAllSupporterMeshAdministrationData(IntPtr ptr, IntPtr objSharedPtr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_removeAtAllSupporterMeshAdministrationData(IntPtr ptr, int idx);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getAllSupporterMeshAdministrationData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setAllSupporterMeshAdministrationData(IntPtr ptr, ArrayFromC AllSupporter);
        /// <summary>
        /// AllSupporter follows the same pattern as AllMeshes. Its elements are SupporterData
        /// objects built from native handles, and edits go to the native supporter list.
        /// </summary>
        public ListWrapper<SupporterData> AllSupporter {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getAllSupporterMeshAdministrationData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<SupporterData>(retVal, (IntPtr intptr) => { return new SupporterData(intptr);}, 
                        CreateNonOwnedSharedPtr(), 
                        (IntPtr ptr) => { MeshAdmin_destroyMeshAdministrationData(ptr);},
                        (IntPtr ptr, IntPtr obj) => { MeshAdmin_addAllSupporterMeshAdministrationData(ptr, obj);},
                        (IntPtr ptr) => { MeshAdmin_clearAllSupporterMeshAdministrationData(ptr);},
                        (IntPtr ptr, int idx, IntPtr obj) => { MeshAdmin_insertAllSupporterMeshAdministrationData(ptr, idx, obj);},
                        (IntPtr ptr, IntPtr obj) => { return MeshAdmin_removeAllSupporterMeshAdministrationData(ptr, obj);},
                        (IntPtr ptr, int idx) => { MeshAdmin_removeAtAllSupporterMeshAdministrationData(ptr, idx);}
                        );
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<SupporterData>(ref valuearr, value, (SupporterData structPtr) => { return structPtr.SharedPtr; });
                MeshAdmin_setAllSupporterMeshAdministrationData(_sharedPtr, valuearr);
                valuearr.Dispose();
            }
        }

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_resizeAllSupporterMeshAdministrationData(IntPtr ptr, int newSize);
        public void ResizeAllSupporter(int newSize) 
        {
            MeshAdmin_resizeAllSupporterMeshAdministrationData(_sharedPtr, newSize); 
        }

        // Property MeasurementUnit
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int MeshAdmin_getMeasurementUnitMeshAdministrationData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setMeasurementUnitMeshAdministrationData(IntPtr ptr, int MeasurementUnit);
        /// <summary>
        /// The unit is a plain int passed through unchanged in both directions. Equals compares
        /// this integer value.
        /// </summary>
        public int MeasurementUnit {
            get {
                return MeshAdmin_getMeasurementUnitMeshAdministrationData(_sharedPtr);
            }
            set {
                MeshAdmin_setMeasurementUnitMeshAdministrationData(_sharedPtr, value);
            }
        }

    } // end class MeshAdministrationData
} // end namespace Fensarex.StrakonInterfaces.MeshAdmin
