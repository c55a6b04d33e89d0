/*
 * Wraps a native dimension-type settings object, reached only through an opaque handle, as seven
 * on/off flags. Every property read or write calls straight into dkse-x64.dll with the stored
 * handle, so nothing is cached on the managed side. A wrapper owns the handle it holds and
 * destroys it in its finalizer. MakeClone returns a new owning wrapper, while
 * CreateNonOwnedSharedPtr hands out a handle that no wrapper tracks. A new instance gets its
 * handle from the native constructor and then runs any public Default methods found by reflection.
 */
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [System.Serializable]
    public class DimensionTypes : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<DimensionTypes>, IHasSharedPtr, System.ICloneable
    {
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeDimensionTypes();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyDimensionTypes (System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneDimensionTypes(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrDimensionTypes();
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrDimensionTypes(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseStraightDimensionsDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseStraightDimensionsDimensionTypes(System.IntPtr ptr, bool UseStraightDimensions);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseArcDimensionsDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseArcDimensionsDimensionTypes(System.IntPtr ptr, bool UseArcDimensions);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseRadialDimensionsDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseRadialDimensionsDimensionTypes(System.IntPtr ptr, bool UseRadialDimensions);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseAngleDimensionsDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseAngleDimensionsDimensionTypes(System.IntPtr ptr, bool UseAngleDimensions);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseDiameterDimensionsDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseDiameterDimensionsDimensionTypes(System.IntPtr ptr, bool UseDiameterDimensions);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseSlopeDimensionDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseSlopeDimensionDimensionTypes(System.IntPtr ptr, bool UseSlopeDimension);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUseCurveDimensionDimensionTypes(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUseCurveDimensionDimensionTypes(System.IntPtr ptr, bool UseCurveDimension);

        /// <summary>
        /// Reads the seven flags from both native objects and returns false at the first
        /// difference, so two wrappers around distinct handles with identical flags compare equal.
        /// Example: if only UseCurveDimension differs, the first six checks pass and the last
        /// returns false.
        /// </summary>
        public bool Equals(DimensionTypes other)
        {
            if (!UseStraightDimensions.Equals(other.UseStraightDimensions)) return false;
            if (!UseArcDimensions.Equals(other.UseArcDimensions)) return false;
            if (!UseRadialDimensions.Equals(other.UseRadialDimensions)) return false;
            if (!UseAngleDimensions.Equals(other.UseAngleDimensions)) return false;
            if (!UseDiameterDimensions.Equals(other.UseDiameterDimensions)) return false;
            if (!UseSlopeDimension.Equals(other.UseSlopeDimension)) return false;
            if (!UseCurveDimension.Equals(other.UseCurveDimension)) return false;

            return true;
        }

        /// <summary>
        /// Returns null when this wrapper has no handle; otherwise a new wrapper adopts the native
        /// clone and destroys it in its own finalizer, independently of this one.
        /// </summary>
        public DimensionTypes MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero) return null;
            return new DimensionTypes(DialogConfiguration_makeCloneDimensionTypes(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited Object.MemberwiseClone inside this class so a shallow copy cannot
        /// duplicate the handle field; two wrappers holding one handle would both destroy it when
        /// finalized.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point with the same result as MakeClone, including null for an empty
        /// wrapper.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        
        /// <summary>
        /// The returned handle belongs to no wrapper and is released only by DestroySharedPtr or by
        /// handing it to the IntPtr constructor.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrDimensionTypes();
        }

        /// <summary>
        /// Stores a fresh native object's handle, then invokes public methods named DefaultObject
        /// and DefaultDimensionTypes if they exist, in that order, so the more specific one can
        /// overwrite what the general one set.
        /// </summary>
        public DimensionTypes() : base()
        {
            _sharedPtr = DialogConfiguration_makeDimensionTypes();
            // GetType() returns the runtime type, so for a subclass these lookups also find
            // methods the subclass declares; GetMethod throws AmbiguousMatchException if a name is
            // overloaded.
            var defaultmethod = GetType().GetMethod("DefaultObject");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
            defaultmethod = GetType().GetMethod("DefaultDimensionTypes");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the given handle as is, and this wrapper's finalizer will destroy it, so the
        /// handle must not be destroyed elsewhere too. GeneralDimensionData.Types builds its
        /// results this way.
        /// </summary>
        public DimensionTypes(System.IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns zero for an empty wrapper, otherwise the result of the native copy call, which
        /// no wrapper tracks and which the caller must release.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
                return DialogConfiguration_makeCopyDimensionTypes(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrDimensionTypes(psharedptr);
        }

        /// <summary>
        /// Ignores zero. It is meant for handles from the CreateNonOwned methods and not for one a
        /// wrapper still holds, whose finalizer would destroy it again.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyDimensionTypes(psharedptr);
        }

        /// <summary>
        /// The lock serialises the finalizer with other code locking this instance, and resetting
        /// the field to zero makes any later pass skip the destroy call.
        /// </summary>
        ~DimensionTypes()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyDimensionTypes(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }




		/// <summary>
		/// Each get and set here and in the six properties below is one native call on the current
		/// handle, so reading a flag twice costs two calls.
		/// </summary>
		public bool UseStraightDimensions
		{
			get
			{
                return DialogConfiguration_getUseStraightDimensionsDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseStraightDimensionsDimensionTypes(_sharedPtr, value);
			}
		}

		public bool UseArcDimensions
		{
			get
			{
                return DialogConfiguration_getUseArcDimensionsDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseArcDimensionsDimensionTypes(_sharedPtr, value);
			}
		}

		public bool UseRadialDimensions
		{
			get
			{
                return DialogConfiguration_getUseRadialDimensionsDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseRadialDimensionsDimensionTypes(_sharedPtr, value);
			}
		}

		public bool UseAngleDimensions
		{
			get
			{
                return DialogConfiguration_getUseAngleDimensionsDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseAngleDimensionsDimensionTypes(_sharedPtr, value);
			}
		}

		public bool UseDiameterDimensions
		{
			get
			{
                return DialogConfiguration_getUseDiameterDimensionsDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseDiameterDimensionsDimensionTypes(_sharedPtr, value);
			}
		}

		public bool UseSlopeDimension
		{
			get
			{
                return DialogConfiguration_getUseSlopeDimensionDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseSlopeDimensionDimensionTypes(_sharedPtr, value);
			}
		}

		public bool UseCurveDimension
		{
			get
			{
                return DialogConfiguration_getUseCurveDimensionDimensionTypes(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setUseCurveDimensionDimensionTypes(_sharedPtr, value);
			}
		}

    }
}
