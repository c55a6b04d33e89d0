namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    using Core;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Generated from class <see cref = "::Fensarex::ReinforcementData::ReinforcementCategoriesList">Fensarex::ReinforcementData::ReinforcementCategoriesList</see>.
    /// </summary>
    [System.Serializable]
    public class ReinforcementCategoriesList : System.IEquatable<ReinforcementCategoriesList>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// The shared pointer.
        /// </summary>
        protected System.IntPtr _sharedPtr;

        /// <summary>
        /// Makes the ReinforcementCategoriesList.
        /// </summary>
        /// <returns>
        /// The share pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeReinforcementCategoriesList();

        /// <summary>
        /// Makes a copy of the ReinforcementCategoriesList.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be shared.
        /// </param>
        /// <returns>
        /// The shared pointer to the copy of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCopyReinforcementCategoriesList(System.IntPtr ptr);

        /// <summary>
        /// Makes a clone of the ReinforcementCategoriesList.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be cloned.
        /// </param>
        /// <returns>
        /// The shared pointer to the clone of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCloneReinforcementCategoriesList(System.IntPtr ptr);

        /// <summary>
        /// Makes an empty shared pointer to this ReinforcementData::ReinforcementCategoriesList.
        /// </summary>
        /// <returns>
        /// The shared pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrReinforcementCategoriesList();

        /// <summary>
        /// Checks if this ReinforcementCategoriesList shared pointer is an empty shared pointer.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to check.
        /// </param>
        /// <retruns>
        /// True if the shared pointer is empty (no owned data).
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReinforcementData_isEmptySharedPtrReinforcementCategoriesList(System.IntPtr ptr);

        /// <summary>
        /// Destroys the ReinforcementCategoriesList.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to the data to destroy.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_destroyReinforcementCategoriesList(System.IntPtr ptr);
        /// <summary>
        /// Resizes the Categories member list.
        /// </summary>
        /// <param name="newSize">
        /// The new size.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_resizeCategoriesReinforcementCategoriesList(System.IntPtr ptr, int newSize);
        
        /// <summary>
        /// Adds a SERIALIZABLE object to the Categories list.
        /// </summary>
        /// <param name="sharedPtr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        /// <param name="objSharedPtr">
        /// Shared pointer to the object that should be added.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_addCategoriesReinforcementCategoriesList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        /// <summary>
        /// Clears the Categories member list.
        /// </summary>
        /// <param name="sharedPtr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_clearCategoriesReinforcementCategoriesList(System.IntPtr ptr);
        
        /// <summary>
        /// Inserts a SERIALIZABLE object in the Categories list.
        /// </summary>
        /// <param name="sharedPtr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        /// <param name="idx">
        /// Zero based index of inserted object.
        /// </param>
        /// <param name="objSharedPtr">
        /// Shared pointer to the object that should be added.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_insertCategoriesReinforcementCategoriesList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);

        /// <summary>
        /// Removes a SERIALIZABLE item from the Categories list.
        /// </summary>
        /// <param name="sharedPtr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        /// <param name="objSharedPtr">
        /// Shared pointer to the object that should be removed.
        /// </param>
        /// <returns>
        /// True if the object existed and was removed from the list.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReinforcementData_removeCategoriesReinforcementCategoriesList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        /// <summary>
        /// Removes a SERIALIZABLE item from the Categories list.
        /// </summary>
        /// <param name="sharedPtr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        /// <param name="idx">
        /// Index of element that should be removed.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_removeAtCategoriesReinforcementCategoriesList(System.IntPtr ptr, int idx);
        /// <summary>
        /// Gets the Categories member.
        /// </summary>
        /// <param name="retVal">
        /// The return value.
        /// </param>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_getCategoriesReinforcementCategoriesList(ref ArrayFromC retVal, System.IntPtr ptr);
        /// <summary>
        /// Sets the Categories member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::ReinforcementCategoriesList instance.
        /// </param>
        /// <param name="Categories">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setCategoriesReinforcementCategoriesList(System.IntPtr ptr, ArrayFromC Categories);

        /// <summary>
        /// Checks equality by comparing all public members.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if all public members are equal.
        /// </returns>
        public System.Boolean Equals(ReinforcementCategoriesList other)
        {
            // Equality reads Categories from native data on both sides, so other must not be null;
            // what counts as equal lists is up to ListWrapper's own Equals.
            if (!this.Categories.Equals(other.Categories)) { return false; }

            return true;
        }

        /// <summary>
        /// Clones this ReinforcementCategoriesList.
        /// </summary>
        /// <returns>
        /// A new object that is a clone of this.
        /// </returns>
        public new ReinforcementCategoriesList MakeClone()
        {
            // A wrapper whose pointer is zero, built from a zero pointer or already finalized, has
            // no native data to clone, so null is returned instead of passing zero to native code.
            if (_sharedPtr == System.IntPtr.Zero)
            {
                return null;
            }

            // The clone is a separate native object owned by the new wrapper, which releases it in
            // its own finalizer independently of this one.
            return new ReinforcementCategoriesList(ReinforcementData_makeCloneReinforcementCategoriesList(_sharedPtr));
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
            // Hides object.MemberwiseClone: a shallow copy would leave two wrappers holding the
            // same pointer, and each finalizer would destroy it.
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
            // Returns null when this wrapper holds no pointer, exactly as MakeClone does.
            return MakeClone();
        }

        /// <summary>
        /// Creates an empty non-null shared pointer to ReinforcementData::ReinforcementCategoriesList.
        /// </summary>
        /// <returns>
        /// A non-null but empty shared pointer.
        /// </returns>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The returned pointer is non-zero, yet IsEmptySharedPtr reports it as empty; the
            // caller owns it and must release it with DestroySharedPtr.
            return ReinforcementData_makeEmptySharedPtrReinforcementCategoriesList();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public ReinforcementCategoriesList()
        {
            // The native object must exist before the default hook runs, so that a Default method
            // can set fields through the properties.
            _sharedPtr = ReinforcementData_makeReinforcementCategoriesList();
            
            // GetMethod finds a public method by name on the runtime type, so a partial or derived
            // class may supply the defaults. Invoke passes no arguments, so the method must be
            // parameterless. Without it, the native defaults stay.
            var myMethod = this.GetType().GetMethod("DefaultReinforcementCategoriesList");
            if (myMethod != null)
            {
                myMethod.Invoke(this, null);
            }
        }
        /// <summary>
        /// Constructor with existing shared pointer value.
        /// </summary>
        /// <param name ="psharedptr">
        /// An existing shared pointer to use in const
        /// </param>
        public ReinforcementCategoriesList(System.IntPtr psharedptr)
        {
            // The pointer is adopted, not copied, and the finalizer destroys it. Pass a handle
            // nobody else will release, such as one from CreateNonOwnedSharedPtr or a native call.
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
            // Every call returns a new native handle that the caller must release. A zero pointer
            // yields zero instead of a native call.
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return ReinforcementData_makeCopyReinforcementCategoriesList(_sharedPtr);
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
            // Zero counts as empty without calling native code. A non-zero pointer from
            // CreateNonOwnedEmptySharedPtr can still report true.
            if (psharedptr == System.IntPtr.Zero)
            {
                return true;
            }
            return ReinforcementData_isEmptySharedPtrReinforcementCategoriesList(psharedptr);
        }

        /// <summary>
        /// Destroys the stored data in a given pointer (often used when returning values from functions).
        /// </summary>
        /// <param name ="psharedptr">
        /// The shared pointer to destroy.
        /// </param>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is skipped, so results from functions can be passed here unchecked.
            if (!psharedptr.Equals(System.IntPtr.Zero))
            {
                ReinforcementData_destroyReinforcementCategoriesList(psharedptr);
            }
        }

        /// <summary>
        /// Destroys the ReinforcementCategoriesList.
        /// </summary>
        /// <returns>
        /// void.
        /// </returns>
        ~ReinforcementCategoriesList()
        {
            // The pointer is zeroed after destroy, so a later pass through this code never
            // releases the same handle twice.
            lock (this)
            {
                if(_sharedPtr != System.IntPtr.Zero)
                {
                    ReinforcementData_destroyReinforcementCategoriesList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }


        /// <summary>
        /// Getter for the shared pointer.
        /// </summary>
        public System.IntPtr SharedPtr { get => _sharedPtr; }
        
        /// <summary>
        /// Gets the Categories.
        /// </summary>
        public ListWrapper<ReinforcementCategory> Categories 
        { 
            get
            {
                var retVal = new ArrayFromC(0);
                // retVal receives the nested category entries of the native list.
                ReinforcementData_getCategoriesReinforcementCategoriesList(ref retVal, _sharedPtr); // nested shared ptr
                // The list wrapper receives its own pointer copy, separate from _sharedPtr,
                // together with the native add, clear, insert and remove entry points. That is how
                // edits through the returned list reach this native list.
                return ArrayFromCSpecialization.DataAsListStructPtr<ReinforcementCategory>(retVal, (intptr) => new ReinforcementCategory(intptr), CreateNonOwnedSharedPtr(), ReinforcementData_destroyReinforcementCategoriesList, ReinforcementData_addCategoriesReinforcementCategoriesList, ReinforcementData_clearCategoriesReinforcementCategoriesList, ReinforcementData_insertCategoriesReinforcementCategoriesList, ReinforcementData_removeCategoriesReinforcementCategoriesList, ReinforcementData_removeAtCategoriesReinforcementCategoriesList);
            }
            set
            {
                var tmp = new ArrayFromC(0);
                // Each item contributes its SharedPtr; no item may be null.
                ArrayFromCSpecialization.ReadFromListStructPtr<ReinforcementCategory>(ref tmp, value, structPtr => structPtr.SharedPtr);
                ReinforcementData_setCategoriesReinforcementCategoriesList(_sharedPtr, tmp);
                // tmp is released only after the native setter returns; an exception in the setter
                // skips this Dispose.
                tmp.Dispose();
            }
        }
        /// <summary>
        /// Resizes the Categories list.
        /// </summary>
        /// <param name="newSize">
        /// New size of the list. Will be padded with default values.
        /// </param>
        public void ResizeCategories(int newSize)
        {
            // As the doc notes, growing pads with default entries; the range of newSize is left to
            // the native side.
            ReinforcementData_resizeCategoriesReinforcementCategoriesList(_sharedPtr, newSize);
        }
    }
}
