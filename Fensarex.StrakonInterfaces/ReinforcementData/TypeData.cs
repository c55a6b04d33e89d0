namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    using Core;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Generated from class <see cref = "::Fensarex::ReinforcementData::TypeData">Fensarex::ReinforcementData::TypeData</see>.
    /// </summary>
    [System.Serializable]
    public class TypeData : Core.Object, System.IEquatable<TypeData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Makes the TypeData.
        /// </summary>
        /// <returns>
        /// The share pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeTypeData();

        /// <summary>
        /// Makes a copy of the TypeData.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be shared.
        /// </param>
        /// <returns>
        /// The shared pointer to the copy of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCopyTypeData(System.IntPtr ptr);

        /// <summary>
        /// Makes a clone of the TypeData.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be cloned.
        /// </param>
        /// <returns>
        /// The shared pointer to the clone of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCloneTypeData(System.IntPtr ptr);

        /// <summary>
        /// Makes an empty shared pointer to this ReinforcementData::TypeData.
        /// </summary>
        /// <returns>
        /// The shared pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrTypeData();

        /// <summary>
        /// Checks if this TypeData shared pointer is an empty shared pointer.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to check.
        /// </param>
        /// <retruns>
        /// True if the shared pointer is empty (no owned data).
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReinforcementData_isEmptySharedPtrTypeData(System.IntPtr ptr);

        /// <summary>
        /// Destroys the TypeData.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to the data to destroy.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_destroyTypeData(System.IntPtr ptr);

        /// <summary>
        /// Checks equality by comparing all public members.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if all public members are equal.
        /// </returns>
        public System.Boolean Equals(TypeData other)
        {
            // TypeData declares no members of its own, so any two instances compare equal here,
            // and Core.Object members are not consulted.
            return true;
        }

        /// <summary>
        /// Clones this TypeData.
        /// </summary>
        /// <returns>
        /// A new object that is a clone of this.
        /// </returns>
        public new TypeData MakeClone()
        {
            // Nothing to clone when the pointer is zero or already released, so null is returned.
            if (_sharedPtr == System.IntPtr.Zero)
            {
                return null;
            }

            // The new wrapper owns the cloned native object and destroys it in its own finalizer.
            return new TypeData(ReinforcementData_makeCloneTypeData(_sharedPtr));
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
            // Hides object.MemberwiseClone, because two wrappers sharing one pointer would each
            // destroy it.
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
            return MakeClone();
        }

        /// <summary>
        /// Creates an empty non-null shared pointer to ReinforcementData::TypeData.
        /// </summary>
        /// <returns>
        /// A non-null but empty shared pointer.
        /// </returns>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The result is non-zero but reports empty, and the caller must release it with
            // DestroySharedPtr.
            return ReinforcementData_makeEmptySharedPtrTypeData();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public TypeData()
        {
            // The object is created first so the default hooks below can write to it.
            _sharedPtr = ReinforcementData_makeTypeData();
            
            // Hooks run base first: DefaultObject, then DefaultTypeData, so the more specific
            // defaults win. Each must be a public parameterless method and is skipped if absent.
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
        }
        /// <summary>
        /// Constructor with existing shared pointer value.
        /// </summary>
        /// <param name ="psharedptr">
        /// An existing shared pointer to use in const
        /// </param>
        public TypeData(System.IntPtr psharedptr)
        {
            // The pointer is adopted, and the finalizer destroys it; never hand in a pointer
            // another wrapper still owns.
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
                // A new handle each call, and the caller must release it.
                return ReinforcementData_makeCopyTypeData(_sharedPtr);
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
            // Zero counts as empty without calling native code.
            if (psharedptr == System.IntPtr.Zero)
            {
                return true;
            }
            return ReinforcementData_isEmptySharedPtrTypeData(psharedptr);
        }

        /// <summary>
        /// Destroys the stored data in a given pointer (often used when returning values from functions).
        /// </summary>
        /// <param name ="psharedptr">
        /// The shared pointer to destroy.
        /// </param>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is ignored, so unchecked function results may be passed.
            if (!psharedptr.Equals(System.IntPtr.Zero))
            {
                ReinforcementData_destroyTypeData(psharedptr);
            }
        }

        /// <summary>
        /// Destroys the TypeData.
        /// </summary>
        /// <returns>
        /// void.
        /// </returns>
        ~TypeData()
        {
            // The pointer is zeroed after destroy so the handle is never released twice through
            // this code.
            lock (this)
            {
                if(_sharedPtr != System.IntPtr.Zero)
                {
                    ReinforcementData_destroyTypeData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

    }
}
