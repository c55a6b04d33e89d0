/*
 * Wraps a native mesh-dimensioning object that holds three lists, of wire spacing, diameter and
 * bar entries, and routes every list operation to the native library through P/Invoke. The class
 * owns its shared-pointer handle in _sharedPtr and releases it in the finalizer. Reading a list
 * property copies the current native contents into an ArrayFromC and turns them into a
 * ListWrapper. That wrapper is given a separate handle copy plus the native add, clear, insert and
 * remove entry points. Writing a list builds an ArrayFromC from the items' handles and replaces
 * the native list in one call, while the Resize methods set a list's length directly.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.MeshAdmin
{
    [Serializable]
    public class MeshDimensioning : IEquatable<MeshDimensioning>, IHasSharedPtr, ICloneable
    {
        // constructor
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeMeshDimensioning();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeCopyMeshDimensioning(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeCloneMeshDimensioning(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeEmptySharedPtrMeshDimensioning();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool MeshAdmin_isEmptySharedPtrMeshDimensioning(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_destroyMeshDimensioning(IntPtr ptr);

        // method: void MeshAdmin::MeshDimensioning::resizeWireDimensioning(const unsigned int newSize)
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_resizeWireDimensioningMeshDimensioning(IntPtr ptr, int newSize);

        // ListOfItem method: void MeshAdmin::MeshDimensioning::addWireDimensioning(std::shared_ptr<MeshAdmin::WireSpacingDimensioning>  obj)
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_addWireDimensioningMeshDimensioning(IntPtr ptr, IntPtr objSharedPtr); // adds a new raw obj/copy of the const obj referenced by objSharedPtr
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_clearWireDimensioningMeshDimensioning(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_insertWireDimensioningMeshDimensioning(IntPtr ptr, int idx, IntPtr objSharedPtr); // inserts a new raw obj/copy of the const obj referenced by objSharedPtr
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool MeshAdmin_removeWireDimensioningMeshDimensioning(IntPtr ptr, IntPtr objSharedPtr); // compares with == operator, returns true of found and removed
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_removeAtWireDimensioningMeshDimensioning(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_getWireDimensioningMeshDimensioning(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setWireDimensioningMeshDimensioning(IntPtr ptr, ArrayFromC WireDimensioning);
        // method: void MeshAdmin::MeshDimensioning::resizeDiameterDimensioning(const unsigned int newSize)
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_resizeDiameterDimensioningMeshDimensioning(IntPtr ptr, int newSize);

        // ListOfItem method: void MeshAdmin::MeshDimensioning::addDiameterDimensioning(std::shared_ptr<MeshAdmin::DiameterDimensioning>  obj)
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_addDiameterDimensioningMeshDimensioning(IntPtr ptr, IntPtr objSharedPtr); // adds a new raw obj/copy of the const obj referenced by objSharedPtr
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_clearDiameterDimensioningMeshDimensioning(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_insertDiameterDimensioningMeshDimensioning(IntPtr ptr, int idx, IntPtr objSharedPtr); // inserts a new raw obj/copy of the const obj referenced by objSharedPtr
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool MeshAdmin_removeDiameterDimensioningMeshDimensioning(IntPtr ptr, IntPtr objSharedPtr); // compares with == operator, returns true of found and removed
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_removeAtDiameterDimensioningMeshDimensioning(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_getDiameterDimensioningMeshDimensioning(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setDiameterDimensioningMeshDimensioning(IntPtr ptr, ArrayFromC DiameterDimensioning);
        // method: void MeshAdmin::MeshDimensioning::resizeBarDimensioning(const unsigned int newSize)
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_resizeBarDimensioningMeshDimensioning(IntPtr ptr, int newSize);

        // ListOfItem method: void MeshAdmin::MeshDimensioning::addBarDimensioning(std::shared_ptr<MeshAdmin::BarDimensioning>  obj)
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_addBarDimensioningMeshDimensioning(IntPtr ptr, IntPtr objSharedPtr); // adds a new raw obj/copy of the const obj referenced by objSharedPtr
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_clearBarDimensioningMeshDimensioning(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_insertBarDimensioningMeshDimensioning(IntPtr ptr, int idx, IntPtr objSharedPtr); // inserts a new raw obj/copy of the const obj referenced by objSharedPtr
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool MeshAdmin_removeBarDimensioningMeshDimensioning(IntPtr ptr, IntPtr objSharedPtr); // compares with == operator, returns true of found and removed
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_removeAtBarDimensioningMeshDimensioning(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_getBarDimensioningMeshDimensioning(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setBarDimensioningMeshDimensioning(IntPtr ptr, ArrayFromC BarDimensioning);

        /// <summary>
        /// Compares the three lists in order and stops at the first mismatch, so the result rests
        /// on ListWrapper's Equals. Each property read fetches a fresh list and a fresh handle
        /// copy, so a full match builds six ListWrapper objects. other is read without a null
        /// check, so it must not be null.
        /// </summary>
        public bool Equals(MeshDimensioning other)
        {
            if (!WireDimensioning.Equals(other.WireDimensioning))
            {
                return false;
            }

            if (!DiameterDimensioning.Equals(other.DiameterDimensioning))
            {
                return false;
            }

            if (!BarDimensioning.Equals(other.BarDimensioning))
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Returns null for a zero handle; otherwise it wraps the native clone in a new instance
        /// that owns it.
        /// </summary>
        public MeshDimensioning MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }

            return new MeshDimensioning(MeshAdmin_makeCloneMeshDimensioning(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class and throws instead. A member copy
        /// would duplicate _sharedPtr, leaving two finalizers to destroy one handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point; it returns MakeClone's result, so it can be null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Returns a native empty handle that no wrapper owns; the caller releases it with
        /// DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshAdmin_makeEmptySharedPtrMeshDimensioning();
        }

        /// <summary>
        /// Creates the native object, then runs a public parameterless hook named
        /// DefaultMeshDimensioning, found on the runtime type, when one exists. Unlike MeshData
        /// there is no DefaultObject step, since this class derives from no base wrapper type.
        /// </summary>
        public MeshDimensioning()
        {
            _sharedPtr = MeshAdmin_makeMeshDimensioning();
            var _method = GetType().GetMethod("DefaultMeshDimensioning");
            if (_method != null)
            {
                _method.Invoke(this, null);
            }
        }
        /// <summary>
        /// Adopts the handle without copying it; the finalizer destroys it, so it must not be owned
        /// or destroyed elsewhere.
        /// </summary>
        public MeshDimensioning(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
		}

        /// <summary>
        /// Returns an extra native copy of the handle that this instance does not track, or zero
        /// for a zero handle. The list getters use it to give each ListWrapper its own handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        => _sharedPtr != IntPtr.Zero ? MeshAdmin_makeCopyMeshDimensioning(_sharedPtr) : IntPtr.Zero;

        /// <summary>
        /// Zero counts as empty without a native call; any other value is checked by the native
        /// library.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        => psharedptr == IntPtr.Zero || MeshAdmin_isEmptySharedPtrMeshDimensioning(psharedptr);

        /// <summary>
        /// Zero is ignored; any other handle goes to the native destroy function.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
			{
                MeshAdmin_destroyMeshDimensioning(psharedptr);
			}
		}

        /// <summary>
        /// Destroys the owned handle, then zeroes it under the lock so a repeated pass cannot
        /// destroy it twice.
        /// </summary>
        ~MeshDimensioning()
        {
            lock (this)
            {
				if (_sharedPtr != IntPtr.Zero)
                {
		            MeshAdmin_destroyMeshDimensioning(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// The owned native handle, where zero means none. It is protected, so derived classes work
        /// on the same handle under the same ownership rule.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Exposes the handle without copying it; the finalizer still destroys it, so callers must
        /// not destroy it themselves.
        /// </summary>
        public IntPtr SharedPtr => _sharedPtr;

        public ListWrapper<WireSpacingDimensioning> WireDimensioning
        {
            get
            {
				// Starts empty; the native call overwrites it with the current wire list.
				ArrayFromC retval = new ArrayFromC(0);
                MeshAdmin_getWireDimensioningMeshDimensioning(ref retval, _sharedPtr);
                // The factory wraps each element handle in a WireSpacingDimensioning. The wrapper
                // also gets a new handle copy from CreateNonOwnedSharedPtr, with
                // MeshAdmin_destroyMeshDimensioning as the destroy function for that copy. It
                // receives the list's native add, clear, insert, remove and removeAt functions
                // too, so the returned list has what it needs to edit the native wire list.
                return retval.DataAsListStructPtr<WireSpacingDimensioning>((structPtr) => new WireSpacingDimensioning(structPtr), 
					                                                        CreateNonOwnedSharedPtr(),
			                                                                MeshAdmin_destroyMeshDimensioning,
			                                                                MeshAdmin_addWireDimensioningMeshDimensioning,
			                                                                MeshAdmin_clearWireDimensioningMeshDimensioning,
			                                                                MeshAdmin_insertWireDimensioningMeshDimensioning,
			                                                                MeshAdmin_removeWireDimensioningMeshDimensioning,
			                                                                MeshAdmin_removeAtWireDimensioningMeshDimensioning);
            }
            set
            {
                // Collects each item's SharedPtr, not a copy, into a temporary native array. The
                // whole native list is replaced in one call, and the array is then disposed.
                ArrayFromC setvalue = new ArrayFromC(0);
                setvalue.ReadFromListStructPtr(value, structPtr => structPtr.SharedPtr);
                MeshAdmin_setWireDimensioningMeshDimensioning(_sharedPtr, setvalue);
                setvalue.Dispose();
            }
        }


        /// <summary>
        /// Sets the wire list's length in one native call; the native signature takes an unsigned
        /// count.
        /// </summary>
        public void ResizeWireDimensioning(int newSize)
        {
            MeshAdmin_resizeWireDimensioningMeshDimensioning(_sharedPtr, newSize);
		}

        public ListWrapper<DiameterDimensioning> DiameterDimensioning
        {
            get
            {
				ArrayFromC retval = new ArrayFromC(0);
                MeshAdmin_getDiameterDimensioningMeshDimensioning(ref retval, _sharedPtr);
                // Same construction as WireDimensioning, with a DiameterDimensioning wrapper per
                // element and the diameter list's entry points.
                return retval.DataAsListStructPtr<DiameterDimensioning>((structPtr) => new DiameterDimensioning(structPtr), 
					                                                        CreateNonOwnedSharedPtr(),
			                                                                MeshAdmin_destroyMeshDimensioning,
			                                                                MeshAdmin_addDiameterDimensioningMeshDimensioning,
			                                                                MeshAdmin_clearDiameterDimensioningMeshDimensioning,
			                                                                MeshAdmin_insertDiameterDimensioningMeshDimensioning,
			                                                                MeshAdmin_removeDiameterDimensioningMeshDimensioning,
			                                                                MeshAdmin_removeAtDiameterDimensioningMeshDimensioning);
            }
            set
            {
                // Replaces the whole native diameter list from the items' handles, then disposes
                // the temporary array.
                ArrayFromC setvalue = new ArrayFromC(0);
                setvalue.ReadFromListStructPtr(value, structPtr => structPtr.SharedPtr);
                MeshAdmin_setDiameterDimensioningMeshDimensioning(_sharedPtr, setvalue);
                setvalue.Dispose();
            }
        }


        /// <summary>
        /// Sets the diameter list's length in one native call.
        /// </summary>
        public void ResizeDiameterDimensioning(int newSize)
        {
            MeshAdmin_resizeDiameterDimensioningMeshDimensioning(_sharedPtr, newSize);
		}

        public ListWrapper<BarDimensioning> BarDimensioning
        {
            get
            {
				ArrayFromC retval = new ArrayFromC(0);
                MeshAdmin_getBarDimensioningMeshDimensioning(ref retval, _sharedPtr);
                // Same construction again, with a BarDimensioning wrapper per element and the bar
                // list's entry points.
                return retval.DataAsListStructPtr<BarDimensioning>((structPtr) => new BarDimensioning(structPtr), 
					                                                        CreateNonOwnedSharedPtr(),
			                                                                MeshAdmin_destroyMeshDimensioning,
			                                                                MeshAdmin_addBarDimensioningMeshDimensioning,
			                                                                MeshAdmin_clearBarDimensioningMeshDimensioning,
			                                                                MeshAdmin_insertBarDimensioningMeshDimensioning,
			                                                                MeshAdmin_removeBarDimensioningMeshDimensioning,
			                                                                MeshAdmin_removeAtBarDimensioningMeshDimensioning);
            }
            set
            {
                // Replaces the whole native bar list from the items' handles, then disposes the
                // temporary array.
                ArrayFromC setvalue = new ArrayFromC(0);
                setvalue.ReadFromListStructPtr(value, structPtr => structPtr.SharedPtr);
                MeshAdmin_setBarDimensioningMeshDimensioning(_sharedPtr, setvalue);
                setvalue.Dispose();
            }
        }


        /// <summary>
        /// Sets the bar list's length in one native call.
        /// </summary>
        public void ResizeBarDimensioning(int newSize)
        {
            MeshAdmin_resizeBarDimensioningMeshDimensioning(_sharedPtr, newSize);
		}

    }
}
