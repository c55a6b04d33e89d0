namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    using Core;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Generated from class <see cref = "::Fensarex::ReinforcementData::SteelBarData">Fensarex::ReinforcementData::SteelBarData</see>.
    /// </summary>
    [System.Serializable]
    public class SteelBarData : TypeData, System.IEquatable<SteelBarData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Makes the SteelBarData.
        /// </summary>
        /// <returns>
        /// The share pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeSteelBarData();

        /// <summary>
        /// Makes a copy of the SteelBarData.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be shared.
        /// </param>
        /// <returns>
        /// The shared pointer to the copy of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCopySteelBarData(System.IntPtr ptr);

        /// <summary>
        /// Makes a clone of the SteelBarData.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be cloned.
        /// </param>
        /// <returns>
        /// The shared pointer to the clone of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCloneSteelBarData(System.IntPtr ptr);

        /// <summary>
        /// Makes an empty shared pointer to this ReinforcementData::SteelBarData.
        /// </summary>
        /// <returns>
        /// The shared pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrSteelBarData();

        /// <summary>
        /// Checks if this SteelBarData shared pointer is an empty shared pointer.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to check.
        /// </param>
        /// <retruns>
        /// True if the shared pointer is empty (no owned data).
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReinforcementData_isEmptySharedPtrSteelBarData(System.IntPtr ptr);

        /// <summary>
        /// Destroys the SteelBarData.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to the data to destroy.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_destroySteelBarData(System.IntPtr ptr);
        /// <summary>
        /// Gets the FirstBarIndex member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::SteelBarData instance.
        /// </param>
        /// <returns>
        /// FirstBarIndex.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Int32 ReinforcementData_getFirstBarIndexSteelBarData(System.IntPtr ptr);
        /// <summary>
        /// Sets the FirstBarIndex member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::SteelBarData instance.
        /// </param>
        /// <param name="FirstBarIndex">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setFirstBarIndexSteelBarData(System.IntPtr ptr, System.Int32 FirstBarIndex);

        /// <summary>
        /// Checks equality by comparing all public members.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if all public members are equal.
        /// </returns>
        public System.Boolean Equals(SteelBarData other)
        {
            // Only FirstBarIndex is compared, so members inherited from TypeData do not take part.
            // other must not be null.
            if (!this.FirstBarIndex.Equals(other.FirstBarIndex)) { return false; }

            return true;
        }

        /// <summary>
        /// Clones this SteelBarData.
        /// </summary>
        /// <returns>
        /// A new object that is a clone of this.
        /// </returns>
        public new SteelBarData MakeClone()
        {
            // A zero pointer has nothing to clone, so null is returned.
            if (_sharedPtr == System.IntPtr.Zero)
            {
                return null;
            }

            // The returned wrapper owns the cloned native object and destroys it in its finalizer.
            return new SteelBarData(ReinforcementData_makeCloneSteelBarData(_sharedPtr));
        }

        /// <summary>
        /// Use MakeClone instead.
        /// </summary>
        /// <returns>
        /// Throws an exception.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2229:ImplementSerializationConstructors")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "context"), 
        System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        private object MemberwiseClone()
        {
            // Hides object.MemberwiseClone, because a shallow copy would let two wrappers destroy
            // one pointer.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Clone implementation of System.ICloneable.
        /// </summary>
        /// <returns>
        /// A clone of this object, equaling what is returned by MakeClone().
        /// </returns>
        public System.Object Clone()
        {
            // Returns null for a wrapper with no pointer, the same as MakeClone.
            return MakeClone();
        }

        /// <summary>
        /// Creates an empty non-null shared pointer to ReinforcementData::SteelBarData.
        /// </summary>
        /// <returns>
        /// A non-null but empty shared pointer.
        /// </returns>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The result is non-zero but reports empty, and the caller releases it with
            // DestroySharedPtr.
            return ReinforcementData_makeEmptySharedPtrSteelBarData();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public SteelBarData()
        {
            // The native SteelBarData exists before any default hook runs.
            _sharedPtr = ReinforcementData_makeSteelBarData();
            
            // Hooks run in order: Object, then TypeData, then SteelBarData, so the most specific
            // defaults are applied last. Each must be public and parameterless and is skipped if
            // absent.
            var myMethod = this.GetType().GetMethod("DefaultObject");
            if (myMethod != null)
            {
                myMethod.Invoke(this, null);
            }

            var myMethod2 = this.GetType().GetMethod("DefaultTypeData");
            if (myMethod2 != null)
            {
                myMethod2.Invoke(this, null);
            }
            

            var myMethod3 = this.GetType().GetMethod("DefaultSteelBarData");
            if (myMethod3 != null)
            {
                myMethod3.Invoke(this, null);
            }
        }
        /// <summary>
        /// Constructor with existing shared pointer value.
        /// </summary>
        /// <param name ="psharedptr">
        /// An existing shared pointer to use in const
        /// </param>
        public SteelBarData(System.IntPtr psharedptr)
        {
            // The pointer is adopted, and the finalizer destroys it; pass a handle no other
            // wrapper will release.
            _sharedPtr = psharedptr;            
        }

        /// <summary>
        /// Makes a copy of the shared pointer (may be used when passing the shared pointer into a function as a parameter).
        /// </summary>
        /// <returns>
        /// The shared pointer copy.
        /// </returns>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
            {
                // Each call returns a fresh handle that the caller must release.
                return ReinforcementData_makeCopySteelBarData(_sharedPtr);
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Checks if pointer is empty (often used when returning values from functions).
        /// </summary>
        /// <param name ="psharedptr">
        /// The shared pointer to check.
        /// </param>
        /// <returns>
        /// True if pointer is empty.
        /// </returns>
        public static System.Boolean IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero)
            {
                return true;
            }
            // Reached only for non-zero pointers; an empty but non-zero handle still reports true.
            return ReinforcementData_isEmptySharedPtrSteelBarData(psharedptr);
        }

        /// <summary>
        /// Destroys the stored data in a given pointer (often used when returning values from functions).
        /// </summary>
        /// <param name ="psharedptr">
        /// The shared pointer to destroy.
        /// </param>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is skipped, so unchecked function results may be passed.
            if (!psharedptr.Equals(System.IntPtr.Zero))
            {
                ReinforcementData_destroySteelBarData(psharedptr);
            }
        }

        /// <summary>
        /// Destroys the SteelBarData.
        /// </summary>
        /// <returns>
        /// void.
        /// </returns>
        ~SteelBarData()
        {
            lock (this)
            {
                if(_sharedPtr != System.IntPtr.Zero)
                {
                    // The pointer is zeroed right after destroy, so this code releases the handle
                    // only once.
                    ReinforcementData_destroySteelBarData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Gets the FirstBarIndex.
        /// </summary>
        public System.Int32 FirstBarIndex 
        { 
            get
            {
                return ReinforcementData_getFirstBarIndexSteelBarData(_sharedPtr);
            }
            set
            {                
                // The value is sent unchecked, so a negative index reaches native code as given.
                ReinforcementData_setFirstBarIndexSteelBarData(_sharedPtr, value);
            }
        }
    }
}
