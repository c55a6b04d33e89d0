namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    using Core;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Generated from class <see cref = "::Fensarex::ReinforcementData::MeshData">Fensarex::ReinforcementData::MeshData</see>.
    /// </summary>
    [System.Serializable]
    public class MeshData : TypeData, System.IEquatable<MeshData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Makes the MeshData.
        /// </summary>
        /// <returns>
        /// The share pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeMeshData();

        /// <summary>
        /// Makes a copy of the MeshData.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be shared.
        /// </param>
        /// <returns>
        /// The shared pointer to the copy of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCopyMeshData(System.IntPtr ptr);

        /// <summary>
        /// Makes a clone of the MeshData.
        /// </summary>
        /// <param name ="ptr">
        /// Pointer to the data that should be cloned.
        /// </param>
        /// <returns>
        /// The shared pointer to the clone of the data.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeCloneMeshData(System.IntPtr ptr);

        /// <summary>
        /// Makes an empty shared pointer to this ReinforcementData::MeshData.
        /// </summary>
        /// <returns>
        /// The shared pointer that was created.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrMeshData();

        /// <summary>
        /// Checks if this MeshData shared pointer is an empty shared pointer.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to check.
        /// </param>
        /// <retruns>
        /// True if the shared pointer is empty (no owned data).
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool ReinforcementData_isEmptySharedPtrMeshData(System.IntPtr ptr);

        /// <summary>
        /// Destroys the MeshData.
        /// </summary>
        /// <param name ="ptr">
        /// The shared pointer to the data to destroy.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_destroyMeshData(System.IntPtr ptr);
        /// <summary>
        /// Gets the MeshName member.
        /// </summary>
        /// <param name="retVal">
        /// The return value.
        /// </param>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_getMeshNameMeshData(ref ArrayFromC retVal, System.IntPtr ptr);
        /// <summary>
        /// Sets the MeshName member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="MeshName">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setMeshNameMeshData(System.IntPtr ptr, ArrayFromC MeshName);
        /// <summary>
        /// Gets the MeshType member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <returns>
        /// MeshType.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Int32 ReinforcementData_getMeshTypeMeshData(System.IntPtr ptr);
        /// <summary>
        /// Sets the MeshType member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="MeshType">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setMeshTypeMeshData(System.IntPtr ptr, System.Int32 MeshType);
        /// <summary>
        /// Gets the MeshLength member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <returns>
        /// MeshLength.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Double ReinforcementData_getMeshLengthMeshData(System.IntPtr ptr);
        /// <summary>
        /// Sets the MeshLength member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="MeshLength">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setMeshLengthMeshData(System.IntPtr ptr, System.Double MeshLength);
        /// <summary>
        /// Gets the MeshWidth member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <returns>
        /// MeshWidth.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Double ReinforcementData_getMeshWidthMeshData(System.IntPtr ptr);
        /// <summary>
        /// Sets the MeshWidth member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="MeshWidth">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setMeshWidthMeshData(System.IntPtr ptr, System.Double MeshWidth);
        /// <summary>
        /// Gets the RowIndex member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <returns>
        /// RowIndex.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Int32 ReinforcementData_getRowIndexMeshData(System.IntPtr ptr);
        /// <summary>
        /// Sets the RowIndex member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="RowIndex">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setRowIndexMeshData(System.IntPtr ptr, System.Int32 RowIndex);
        /// <summary>
        /// Gets the NumberInRowIndex member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <returns>
        /// NumberInRowIndex.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Int32 ReinforcementData_getNumberInRowIndexMeshData(System.IntPtr ptr);
        /// <summary>
        /// Sets the NumberInRowIndex member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="NumberInRowIndex">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setNumberInRowIndexMeshData(System.IntPtr ptr, System.Int32 NumberInRowIndex);
        /// <summary>
        /// Gets the Visible member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <returns>
        /// Visible.
        /// </returns>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.Boolean ReinforcementData_getVisibleMeshData(System.IntPtr ptr);
        /// <summary>
        /// Sets the Visible member.
        /// </summary>
        /// <param name="ptr">
        /// Shared pointer to the ReinforcementData::MeshData instance.
        /// </param>
        /// <param name="Visible">
        /// New value.
        /// </param>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void ReinforcementData_setVisibleMeshData(System.IntPtr ptr, System.Boolean Visible);

        /// <summary>
        /// Checks equality by comparing all public members.
        /// </summary>
        /// <param name="other">
        /// The object to compare to.
        /// </param>
        /// <returns>
        /// True if all public members are equal.
        /// </returns>
        public System.Boolean Equals(MeshData other)
        {
            // Members are compared in declaration order, and the first difference returns false;
            // other must not be null.
            if (!this.MeshName.Equals(other.MeshName)) { return false; }
            if (!this.MeshType.Equals(other.MeshType)) { return false; }
            // double.Equals is an exact comparison, so lengths that differ only by rounding are
            // unequal; NaN equals NaN.
            if (!this.MeshLength.Equals(other.MeshLength)) { return false; }
            if (!this.MeshWidth.Equals(other.MeshWidth)) { return false; }
            if (!this.RowIndex.Equals(other.RowIndex)) { return false; }
            if (!this.NumberInRowIndex.Equals(other.NumberInRowIndex)) { return false; }
            if (!this.Visible.Equals(other.Visible)) { return false; }

            return true;
        }

        /// <summary>
        /// Clones this MeshData.
        /// </summary>
        /// <returns>
        /// A new object that is a clone of this.
        /// </returns>
        public new MeshData MakeClone()
        {
            // A wrapper with a zero pointer yields null instead of passing zero to native code.
            if (_sharedPtr == System.IntPtr.Zero)
            {
                return null;
            }

            // The clone is a distinct native object owned and finally destroyed by the returned
            // wrapper.
            return new MeshData(ReinforcementData_makeCloneMeshData(_sharedPtr));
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
            // Hides object.MemberwiseClone, since a shallow copy would make two wrappers destroy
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
            return MakeClone();
        }

        /// <summary>
        /// Creates an empty non-null shared pointer to ReinforcementData::MeshData.
        /// </summary>
        /// <returns>
        /// A non-null but empty shared pointer.
        /// </returns>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The result is non-zero yet reports empty, and the caller releases it with
            // DestroySharedPtr.
            return ReinforcementData_makeEmptySharedPtrMeshData();
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public MeshData()
        {
            // The native MeshData is created before any hook, so defaults set through properties
            // land on it.
            _sharedPtr = ReinforcementData_makeMeshData();
            
            // Hooks run from most general to most specific: Object, then TypeData, then MeshData,
            // so later defaults overwrite earlier ones. Each hook must be a public parameterless
            // method and is skipped if absent.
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
            

            // This hook runs last, so its values override anything DefaultTypeData or
            // DefaultObject set on shared fields.
            var myMethod3 = this.GetType().GetMethod("DefaultMeshData");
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
        public MeshData(System.IntPtr psharedptr)
        {
            // The pointer is adopted, and the finalizer destroys it; it must not still be owned by
            // another wrapper.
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
                // Every call makes a new handle that the caller must release.
                return ReinforcementData_makeCopyMeshData(_sharedPtr);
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
            // Zero counts as empty without a native call.
            if (psharedptr == System.IntPtr.Zero)
            {
                return true;
            }
            return ReinforcementData_isEmptySharedPtrMeshData(psharedptr);
        }

        /// <summary>
        /// Destroys the stored data in a given pointer (often used when returning values from functions).
        /// </summary>
        /// <param name ="psharedptr">
        /// The shared pointer to destroy.
        /// </param>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is ignored, so callers may pass function results unchecked.
            if (!psharedptr.Equals(System.IntPtr.Zero))
            {
                ReinforcementData_destroyMeshData(psharedptr);
            }
        }

        /// <summary>
        /// Destroys the MeshData.
        /// </summary>
        /// <returns>
        /// void.
        /// </returns>
        ~MeshData()
        {
            // The pointer is zeroed after destroy, so this code never releases the handle twice.
            lock (this)
            {
                if(_sharedPtr != System.IntPtr.Zero)
                {
                    ReinforcementData_destroyMeshData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Gets the MeshName.
        /// </summary>
        public System.String MeshName 
        { 
            get
            {
                var retVal = new ArrayFromC(0);
                // The native side fills retVal with the string data.
                ReinforcementData_getMeshNameMeshData(ref retVal, _sharedPtr); // string 
                return ArrayFromCSpecialization.DataAsString(retVal, () => this.MeshName);
            }
            set
            {
                var tmp = new ArrayFromC(0);
                // The string is marshalled into tmp, a temporary buffer for the native setter.
                ArrayFromCSpecialization.ReadFrom(ref tmp, value);
                ReinforcementData_setMeshNameMeshData(_sharedPtr, tmp);
                // tmp is released only after the setter returns; an exception in the setter skips
                // this.
                tmp.Dispose();
            }
        }

        /// <summary>
        /// Gets the MeshType.
        /// </summary>
        public System.Int32 MeshType 
        { 
            get
            {
                return ReinforcementData_getMeshTypeMeshData(_sharedPtr);
            }
            set
            {                
                // Values pass through unchecked, so any range rule for MeshType lies with the
                // native side.
                ReinforcementData_setMeshTypeMeshData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Gets the MeshLength.
        /// </summary>
        public System.Double MeshLength 
        { 
            get
            {
                return ReinforcementData_getMeshLengthMeshData(_sharedPtr);
            }
            set
            {                
                // No validation here: zero, negative or NaN lengths reach native code as given.
                ReinforcementData_setMeshLengthMeshData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Gets the MeshWidth.
        /// </summary>
        public System.Double MeshWidth 
        { 
            get
            {
                return ReinforcementData_getMeshWidthMeshData(_sharedPtr);
            }
            set
            {                
                ReinforcementData_setMeshWidthMeshData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Gets the RowIndex.
        /// </summary>
        public System.Int32 RowIndex 
        { 
            get
            {
                return ReinforcementData_getRowIndexMeshData(_sharedPtr);
            }
            set
            {                
                // RowIndex and NumberInRowIndex are stored independently, and nothing here keeps
                // them consistent with each other.
                ReinforcementData_setRowIndexMeshData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Gets the NumberInRowIndex.
        /// </summary>
        public System.Int32 NumberInRowIndex 
        { 
            get
            {
                return ReinforcementData_getNumberInRowIndexMeshData(_sharedPtr);
            }
            set
            {                
                ReinforcementData_setNumberInRowIndexMeshData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Gets the Visible.
        /// </summary>
        public System.Boolean Visible 
        { 
            get
            {
                return ReinforcementData_getVisibleMeshData(_sharedPtr);
            }
            set
            {                
                ReinforcementData_setVisibleMeshData(_sharedPtr, value);
            }
        }
    }
}
