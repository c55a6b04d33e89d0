/*
 * Wraps a native mesh-data object held through a shared-pointer handle. Its six sub-objects are
 * exposed as properties whose reads and writes go straight to the native library through P/Invoke.
 * The handle lives in _sharedPtr, which this class does not declare and so inherits from its base
 * class; the properties, MakeClone and CreateNonOwnedSharedPtr all use it, and the finalizer
 * releases it. An instance either creates a new native object and runs optional default hooks
 * found by reflection, or adopts a handle it is given. Equals reads each property several times on
 * both sides, and every read is a native call that builds a new wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.MeshAdmin
{
    [Serializable]
    public class MeshData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<MeshData>, IHasSharedPtr, ICloneable
    {
        // constructor
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeMeshData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeCopyMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeCloneMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_makeEmptySharedPtrMeshData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool MeshAdmin_isEmptySharedPtrMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_destroyMeshData(IntPtr ptr);

        // method: std::shared_ptr<MeshAdmin::Identifier> MeshAdmin::MeshData::getIdentifier() const
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_getIdentifierMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setIdentifierMeshData(IntPtr ptr, IntPtr Identifier);

        // method: std::shared_ptr<MeshAdmin::GenericSpecification> MeshAdmin::MeshData::getGeneral() const
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_getGeneralMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setGeneralMeshData(IntPtr ptr, IntPtr General);

        // method: std::shared_ptr<MeshAdmin::MainDirectionSpecification> MeshAdmin::MeshData::getMainDirection() const
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_getMainDirectionMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setMainDirectionMeshData(IntPtr ptr, IntPtr MainDirection);

        // method: std::shared_ptr<MeshAdmin::AuxDirectionSpecification> MeshAdmin::MeshData::getAuxDirection() const
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_getAuxDirectionMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setAuxDirectionMeshData(IntPtr ptr, IntPtr AuxDirection);

        // method: std::shared_ptr<Mesh::DesignMeshBars> MeshAdmin::MeshData::getDesignMeshConstruction() const
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_getDesignMeshConstructionMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setDesignMeshConstructionMeshData(IntPtr ptr, IntPtr DesignMeshConstruction);

        // method: std::shared_ptr<MeshAdmin::MeshDimensioning> MeshAdmin::MeshData::getDesignMeshDimensioning() const
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr MeshAdmin_getDesignMeshDimensioningMeshData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void MeshAdmin_setDesignMeshDimensioningMeshData(IntPtr ptr, IntPtr DesignMeshDimensioning);

        /// <summary>
        /// Compares property by property in a fixed order and stops at the first difference. Two
        /// nulls match, a null against a non-null never matches, and two non-nulls defer to that
        /// type's Equals. other is read without a null check, so it must not be null.
        /// </summary>
        public bool Equals(MeshData other)
        {
            // Example: Identifier null here and set on other gives true != false, so the result is
            // false without calling Equals.
            if ((Identifier == null) != (other.Identifier == null))
            {
                return false;
            }
            if (Identifier != null && other.Identifier != null && !(Identifier.Equals(other.Identifier)))
            {
                return false;
            }

            if ((General == null) != (other.General == null))
            {
                return false;
            }
            if (General != null && other.General != null && !(General.Equals(other.General)))
            {
                return false;
            }

            if ((MainDirection == null) != (other.MainDirection == null))
            {
                return false;
            }
            if (MainDirection != null && other.MainDirection != null && !(MainDirection.Equals(other.MainDirection)))
            {
                return false;
            }

            if ((AuxDirection == null) != (other.AuxDirection == null))
            {
                return false;
            }
            if (AuxDirection != null && other.AuxDirection != null && !(AuxDirection.Equals(other.AuxDirection)))
            {
                return false;
            }

            if ((DesignMeshConstruction == null) != (other.DesignMeshConstruction == null))
            {
                return false;
            }
            if (DesignMeshConstruction != null && other.DesignMeshConstruction != null && !(DesignMeshConstruction.Equals(other.DesignMeshConstruction)))
            {
                return false;
            }

            if ((DesignMeshDimensioning == null) != (other.DesignMeshDimensioning == null))
            {
                return false;
            }
            if (DesignMeshDimensioning != null && other.DesignMeshDimensioning != null && !(DesignMeshDimensioning.Equals(other.DesignMeshDimensioning)))
            {
                return false;
            }


            // Reached only when all six properties either matched or were null on both sides.
            return true;
        }

        /// <summary>
        /// Returns null when the handle is zero, for example when the instance was built from
        /// IntPtr.Zero. Otherwise it uses the native clone entry, not the copy entry used by
        /// CreateNonOwnedSharedPtr, and wraps the result in a new instance that owns it.
        /// </summary>
        public MeshData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }

            return new MeshData(MeshAdmin_makeCloneMeshData(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited MemberwiseClone for calls made inside this class, so such a call
        /// throws. A member copy would otherwise carry the same _sharedPtr into a second wrapper,
        /// leaving two finalizers to destroy one handle.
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
            return MeshAdmin_makeEmptySharedPtrMeshData();
        }

        /// <summary>
        /// Creates a fresh native object, then looks up public hooks by name on the runtime type,
        /// so a derived class can supply them. DefaultObject runs before DefaultMeshData, each is
        /// invoked with no arguments, and a missing hook is skipped.
        /// </summary>
        public MeshData()
        {
            _sharedPtr = MeshAdmin_makeMeshData();
            var _method = GetType().GetMethod("DefaultObject");
            if (_method != null)
            {
                _method.Invoke(this, null);
            }
            _method = GetType().GetMethod("DefaultMeshData");
            if (_method != null)
            {
                _method.Invoke(this, null);
            }
        }


        /// <summary>
        /// Adopts the given handle without copying it: this instance becomes the owner and its
        /// finalizer destroys the handle. The same handle must not be given to a second owner or
        /// destroyed elsewhere.
        /// </summary>
        public MeshData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
		}

        /// <summary>
        /// Returns a separate native copy of the handle that this instance does not track, so the
        /// caller releases it with DestroySharedPtr. A zero handle yields zero without a native
        /// call.
        /// </summary>
        public new IntPtr CreateNonOwnedSharedPtr()
        => _sharedPtr != IntPtr.Zero ? MeshAdmin_makeCopyMeshData(_sharedPtr) : IntPtr.Zero;

        /// <summary>
        /// Zero counts as empty without a native call; any other value is checked by the native
        /// library.
        /// </summary>
        public new static bool IsEmptySharedPtr(IntPtr psharedptr)
        => psharedptr == IntPtr.Zero || MeshAdmin_isEmptySharedPtrMeshData(psharedptr);

        /// <summary>
        /// Zero is ignored, so passing a zero result from CreateNonOwnedSharedPtr does nothing.
        /// </summary>
        public new static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
			{
                MeshAdmin_destroyMeshData(psharedptr);
			}
		}

        /// <summary>
        /// Destroys the owned handle, then zeroes it under the lock so a repeated pass cannot
        /// destroy it a second time.
        /// </summary>
        ~MeshData()
        {
            lock (this)
            {
				if (_sharedPtr != IntPtr.Zero)
                {
		            MeshAdmin_destroyMeshData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public Fensarex.StrakonInterfaces.MeshAdmin.Identifier Identifier
        {
            get
            {
                IntPtr refval = MeshAdmin_getIdentifierMeshData(_sharedPtr);
                // A zero handle from native code means no identifier is set and maps to null.
                // Otherwise a new wrapper adopts the returned handle, so every read yields a
                // distinct object.
                return refval == IntPtr.Zero ? null : new Fensarex.StrakonInterfaces.MeshAdmin.Identifier(refval);
            }
			set
			{
				// Null clears the native identifier by passing zero.
				if (value == null)
                {
					MeshAdmin_setIdentifierMeshData(_sharedPtr, IntPtr.Zero);
					return;
				}
                // Passes the value's own handle, not a copy made with CreateNonOwnedSharedPtr.
                MeshAdmin_setIdentifierMeshData(_sharedPtr, value.SharedPtr);
			}
        }
        public Fensarex.StrakonInterfaces.MeshAdmin.GenericSpecification General
        {
            get
            {
                IntPtr refval = MeshAdmin_getGeneralMeshData(_sharedPtr);
                // Same null mapping and handle adoption as Identifier.
                return refval == IntPtr.Zero ? null : new Fensarex.StrakonInterfaces.MeshAdmin.GenericSpecification(refval);
            }
			set
			{
				if (value == null)
                {
					MeshAdmin_setGeneralMeshData(_sharedPtr, IntPtr.Zero);
					return;
				}
                MeshAdmin_setGeneralMeshData(_sharedPtr, value.SharedPtr);
			}
        }
        public Fensarex.StrakonInterfaces.MeshAdmin.MainDirectionSpecification MainDirection
        {
            get
            {
                IntPtr refval = MeshAdmin_getMainDirectionMeshData(_sharedPtr);
                return refval == IntPtr.Zero ? null : new Fensarex.StrakonInterfaces.MeshAdmin.MainDirectionSpecification(refval);
            }
			set
			{
				if (value == null)
                {
					MeshAdmin_setMainDirectionMeshData(_sharedPtr, IntPtr.Zero);
					return;
				}
                MeshAdmin_setMainDirectionMeshData(_sharedPtr, value.SharedPtr);
			}
        }
        public Fensarex.StrakonInterfaces.MeshAdmin.AuxDirectionSpecification AuxDirection
        {
            get
            {
                IntPtr refval = MeshAdmin_getAuxDirectionMeshData(_sharedPtr);
                return refval == IntPtr.Zero ? null : new Fensarex.StrakonInterfaces.MeshAdmin.AuxDirectionSpecification(refval);
            }
			set
			{
				if (value == null)
                {
					MeshAdmin_setAuxDirectionMeshData(_sharedPtr, IntPtr.Zero);
					return;
				}
                MeshAdmin_setAuxDirectionMeshData(_sharedPtr, value.SharedPtr);
			}
        }
        public Fensarex.StrakonInterfaces.Mesh.DesignMeshBars DesignMeshConstruction
        {
            get
            {
                IntPtr refval = MeshAdmin_getDesignMeshConstructionMeshData(_sharedPtr);
                // The wrapper type here comes from the Mesh namespace rather than MeshAdmin; null
                // mapping and handle adoption match the other properties.
                return refval == IntPtr.Zero ? null : new Fensarex.StrakonInterfaces.Mesh.DesignMeshBars(refval);
            }
			set
			{
				if (value == null)
                {
					MeshAdmin_setDesignMeshConstructionMeshData(_sharedPtr, IntPtr.Zero);
					return;
				}
                MeshAdmin_setDesignMeshConstructionMeshData(_sharedPtr, value.SharedPtr);
			}
        }
        public Fensarex.StrakonInterfaces.MeshAdmin.MeshDimensioning DesignMeshDimensioning
        {
            get
            {
                IntPtr refval = MeshAdmin_getDesignMeshDimensioningMeshData(_sharedPtr);
                // Same pattern again; the result adopts the returned handle, and its lists are
                // reached through the MeshDimensioning wrapper.
                return refval == IntPtr.Zero ? null : new Fensarex.StrakonInterfaces.MeshAdmin.MeshDimensioning(refval);
            }
			set
			{
				if (value == null)
                {
					MeshAdmin_setDesignMeshDimensioningMeshData(_sharedPtr, IntPtr.Zero);
					return;
				}
                MeshAdmin_setDesignMeshDimensioningMeshData(_sharedPtr, value.SharedPtr);
			}
        }
    }
}
