/*
 * Wraps two native dimension-data objects, arc and radial, each held as an opaque handle in
 * _sharedPtr that dkse-x64.dll functions create, copy, clone, test and destroy. The parameterless
 * constructor asks the library for a fresh object and then uses reflection to run whichever public
 * Default... methods exist, from the most general to the most specific. The IntPtr constructor
 * adopts a handle obtained elsewhere instead. Equality reads the shared dimension properties in a
 * fixed order and stops at the first mismatch. Each wrapper destroys its handle in its finalizer,
 * so a handle given to a wrapper should not also be destroyed elsewhere.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// This class declares no data fields. Every value sits behind the handle in _sharedPtr, and
    /// the class adds creation, cloning, handle helpers and cleanup for that handle.
    /// </summary>
    [Serializable]
    public class ArcDimensionData : GeneralDimensionData, IEquatable<ArcDimensionData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Name, Layer and DimensionNumber are compared with their own Equals directly. Parameter,
        /// TextParameter and Types also accept two nulls as a match.
        /// </summary>
        public bool Equals(ArcDimensionData other)
        {
            if (!this.Name.Equals(other.Name))
                return false;
            if (!this.Layer.Equals(other.Layer))
                return false;
            if (!this.DimensionNumber.Equals(other.DimensionNumber))
                return false;
            // Exactly one side null means unequal. For example, this.Parameter null and
            // other.Parameter set returns false here, while both null passes this check and the
            // next, and comparison moves on to TextParameter.
            if (this.Parameter == null && other.Parameter != null || this.Parameter != null && other.Parameter == null)
                return false;
            if (this.Parameter != null && other.Parameter != null && !this.Parameter.Equals(other.Parameter))
                return false;
            if (this.TextParameter == null && other.TextParameter != null || this.TextParameter != null && other.TextParameter == null)
                return false;
            if (this.TextParameter != null && other.TextParameter != null && !this.TextParameter.Equals(other.TextParameter))
                return false;
            if (this.Types == null && other.Types != null || this.Types != null && other.Types == null)
                return false;
            if (this.Types != null && other.Types != null && !this.Types.Equals(other.Types))
                return false;
            return true;
        }
        /// <summary>
        /// Returns null rather than throwing when this wrapper has no handle. Otherwise the handle
        /// from the native clone call is adopted by a new wrapper, which owns it and destroys it in
        /// its own finalizer.
        /// </summary>
        public ArcDimensionData MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero)
                return null;
            return new ArcDimensionData(DialogConfiguration_makeCloneArcDimensionData(this._sharedPtr));
        }
        /// <summary>
        /// This private method hides Object.MemberwiseClone inside this class and throws. A
        /// field-by-field copy would leave two wrappers whose finalizers both destroy the same
        /// handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// The ICloneable route goes through MakeClone, so it also yields null for a wrapper
        /// without a handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeArcDimensionData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyArcDimensionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneArcDimensionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrArcDimensionData();
        /// <summary>
        /// With default marshaling, the bool result is read as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrArcDimensionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyArcDimensionData(IntPtr ptr);
        /// <summary>
        /// Nothing on the managed side tracks the returned handle. The caller must either pass it
        /// to DestroySharedPtr or hand it to the IntPtr constructor so that a finalizer releases
        /// it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrArcDimensionData();
        }

        /// <summary>
        /// The native object is created before any Default method runs, because those methods act
        /// on this instance after _sharedPtr is set. GetMethod(string) only finds public methods,
        /// and Invoke with null arguments only works for parameterless ones. GetType() returns the
        /// runtime type, so a subclass's public methods with these names are found as well.
        /// </summary>
        public ArcDimensionData()
        {
            this._sharedPtr = DialogConfiguration_makeArcDimensionData();

            MethodInfo defaultMethod = this.GetType().GetMethod("DefaultObject");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

            defaultMethod = this.GetType().GetMethod("DefaultSpecificAssignmentData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

            defaultMethod = this.GetType().GetMethod("DefaultGeneralDimensionData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

            // The most specific defaults run last, so if two Default methods set the same value,
            // this call's value is the one kept.
            defaultMethod = this.GetType().GetMethod("DefaultArcDimensionData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

        }
        /// <summary>
        /// The wrapper adopts psharedptr and destroys it when finalized, so the caller must not
        /// destroy the same handle again.
        /// </summary>
        public ArcDimensionData(IntPtr psharedptr)
        {
            this._sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns a new handle from the native copy call that this wrapper does not own. It
        /// returns IntPtr.Zero when there is nothing to copy, and the caller is responsible for
        /// releasing a non-zero result.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyArcDimensionData(this._sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// The zero check short-circuits, so the native test is never called with IntPtr.Zero, and
        /// a zero handle counts as empty.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrArcDimensionData(psharedptr);
        }

        /// <summary>
        /// Zero handles are ignored, so passing the result of a failed CreateNonOwnedSharedPtr is
        /// harmless.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyArcDimensionData(psharedptr);
            }
        }
        /// <summary>
        /// The finalizer releases the owned handle unless it is already zero.
        /// </summary>
        ~ArcDimensionData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyArcDimensionData(_sharedPtr);
                    // Clearing the field means a second pass through this code will not destroy
                    // the same handle twice.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
    };

    /// <summary>
    /// The same pattern as ArcDimensionData, bound to the Radial... native entry points.
    /// </summary>
    [Serializable]
    public class RadialDimensionData : GeneralDimensionData, IEquatable<RadialDimensionData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The same comparison order and null rules as ArcDimensionData.Equals.
        /// </summary>
        public bool Equals(RadialDimensionData other)
        {
            if (!this.Name.Equals(other.Name))
                return false;
            if (!this.Layer.Equals(other.Layer))
                return false;
            if (!this.DimensionNumber.Equals(other.DimensionNumber))
                return false;
            if (this.Parameter == null && other.Parameter != null || this.Parameter != null && other.Parameter == null)
                return false;
            if (this.Parameter != null && other.Parameter != null && !this.Parameter.Equals(other.Parameter))
                return false;
            if (this.TextParameter == null && other.TextParameter != null || this.TextParameter != null && other.TextParameter == null)
                return false;
            if (this.TextParameter != null && other.TextParameter != null && !this.TextParameter.Equals(other.TextParameter))
                return false;
            if (this.Types == null && other.Types != null || this.Types != null && other.Types == null)
                return false;
            if (this.Types != null && other.Types != null && !this.Types.Equals(other.Types))
                return false;
            return true;
        }
        public RadialDimensionData MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero)
                return null;
            return new RadialDimensionData(DialogConfiguration_makeCloneRadialDimensionData(this._sharedPtr));
        }
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeRadialDimensionData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyRadialDimensionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneRadialDimensionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrRadialDimensionData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrRadialDimensionData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyRadialDimensionData(IntPtr ptr);
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrRadialDimensionData();
        }

        /// <summary>
        /// The same reflective default sequence as ArcDimensionData, with
        /// DefaultRadialDimensionData as the last step.
        /// </summary>
        public RadialDimensionData()
        {
            this._sharedPtr = DialogConfiguration_makeRadialDimensionData();

            MethodInfo defaultMethod = this.GetType().GetMethod("DefaultObject");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

            defaultMethod = this.GetType().GetMethod("DefaultSpecificAssignmentData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

            defaultMethod = this.GetType().GetMethod("DefaultGeneralDimensionData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

            defaultMethod = this.GetType().GetMethod("DefaultRadialDimensionData");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

        }
        public RadialDimensionData(IntPtr psharedptr)
        {
            this._sharedPtr = psharedptr;
        }
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyRadialDimensionData(this._sharedPtr);
            }
            return IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrRadialDimensionData(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyRadialDimensionData(psharedptr);
            }
        }
        /// <summary>
        /// The finalizer destroys the owned handle through the radial destroy call and then zeroes
        /// the field.
        /// </summary>
        ~RadialDimensionData()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyRadialDimensionData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
    };
}
