/*
 * Wraps a native mesh-attribute record that lives behind an opaque handle, so every property read
 * or write becomes a call into the native library with that handle and nothing is cached on the
 * managed side. A wrapper gets its handle in one of two ways: the parameterless constructor asks
 * the native side for a new object and then runs an optional DefaultMeshAttributes method, while
 * the pointer constructor adopts a handle it is given. From then on the wrapper owns the handle,
 * and its finalizer destroys it. MakeClone and CreateNonOwnedSharedPtr each ask the native side
 * for a new handle; the first wraps it, and the second returns it raw for the caller to manage.
 * Equals compares the two records property by property, so each comparison is a chain of native
 * reads on both objects.
 */
namespace Fensarex.StrakonInterfaces.MeshLaying
{
        [global::System.Serializable]
    public class MeshAttributes: global::System.IEquatable<MeshAttributes>, IHasSharedPtr, global::System.ICloneable
    {
        /// <summary>
        /// Opaque native handle that every extern call receives as its first argument. It is zero
        /// only when a zero pointer was adopted or after the finalizer has released it. This object
        /// owns the handle and destroys it exactly once, in the finalizer.
        /// </summary>
        protected global::System.IntPtr _sharedPtr;
        
        /// Return Type: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_makeMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLaying_makeMeshAttributes();
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_makeCopyMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLaying_makeCopyMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_makeCloneMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLaying_makeCloneMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_makeEmptySharedPtrMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLaying_makeEmptySharedPtrMeshAttributes();
        
        /// Return Type: _Bool
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_isEmptySharedPtrMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLaying_isEmptySharedPtrMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_destroyMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_destroyMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: int
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getPosNumberMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getPosNumberMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///PosNumber: int
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setPosNumberMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setPosNumberMeshAttributes(global::System.IntPtr ptr, int PosNumber);
        
        /// Return Type: enum PositionKind
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getKindOfPositionMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getKindOfPositionMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///KindOfPosition: enum PositionKind
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setKindOfPositionMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setKindOfPositionMeshAttributes(global::System.IntPtr ptr, int KindOfPosition);
        
        /// Return Type: _Bool
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getLongLabelMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLaying_getLongLabelMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///LongLabel: _Bool
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setLongLabelMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setLongLabelMeshAttributes(global::System.IntPtr ptr, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)] bool LongLabel);
        
        /// Return Type: void
        ///retVal: ArrayFromC*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getAdditionalTextMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_getAdditionalTextMeshAttributes(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///AdditionalText: ArrayFromC(unsigned char)
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setAdditionalTextMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setAdditionalTextMeshAttributes(global::System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC AdditionalText);
        
        /// Return Type: double
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getLapLengthMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLaying_getLapLengthMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///LapLength: double
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setLapLengthMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setLapLengthMeshAttributes(global::System.IntPtr ptr, double LapLength);
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getLocationOfLabelMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLaying_getLocationOfLabelMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///LocationOfLabel: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setLocationOfLabelMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setLocationOfLabelMeshAttributes(global::System.IntPtr ptr, global::System.IntPtr LocationOfLabel);
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getOffsetCreateDesignMeshMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLaying_getOffsetCreateDesignMeshMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///OffsetCreateDesignMesh: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setOffsetCreateDesignMeshMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setOffsetCreateDesignMeshMeshAttributes(global::System.IntPtr ptr, global::System.IntPtr OffsetCreateDesignMesh);
        
        /// Return Type: int
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getCreateDMNumberMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getCreateDMNumberMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///CreateDMNumber: int
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setCreateDMNumberMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setCreateDMNumberMeshAttributes(global::System.IntPtr ptr, int CreateDMNumber);
        
        /// Return Type: _Bool
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getDeletedMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLaying_getDeletedMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///Deleted: _Bool
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setDeletedMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setDeletedMeshAttributes(global::System.IntPtr ptr, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)] bool Deleted);
        
        /// Return Type: _Bool
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getDrawContourMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLaying_getDrawContourMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///DrawContour: _Bool
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setDrawContourMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setDrawContourMeshAttributes(global::System.IntPtr ptr, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)] bool DrawContour);
        
        /// Return Type: int
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getSiteMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int MeshLaying_getSiteMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///Site: int
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setSiteMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setSiteMeshAttributes(global::System.IntPtr ptr, int Site);
        
        /// Return Type: _Bool
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_getSiteLabelMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLaying_getSiteLabelMeshAttributes(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///SiteLabel: _Bool
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLaying_setSiteLabelMeshAttributes", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLaying_setSiteLabelMeshAttributes(global::System.IntPtr ptr, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)] bool SiteLabel);

        /// <summary>
        /// Reads each property from both objects and returns false at the first difference, so the
        /// order of checks only affects how many native calls run before a mismatch is found.
        /// Because every property getter goes through the native library, one full comparison of
        /// equal objects makes two native calls per property, plus the wrapper allocations for the
        /// two point properties.
        /// </summary>
        public bool Equals(MeshAttributes other)
    {
    // Integer and enum-coded fields compare by value; KindOfPosition is carried as a plain int, so
    // two records are equal only when their raw codes match.
    if(this.PosNumber.Equals(other.PosNumber)==false)
        return false;
    if(this.KindOfPosition.Equals(other.KindOfPosition)==false)
        return false;
    if(this.LongLabel.Equals(other.LongLabel)==false)
        return false;
    // string.Equals is ordinal and case-sensitive, so texts that differ only in letter case count
    // as different.
    if(this.AdditionalText.Equals(other.AdditionalText)==false)
        return false;
    // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. For example, two records
    // whose LapLength are both NaN pass this check, even though == would reject them.
    if(this.LapLength.Equals(other.LapLength)==false)
        return false;
    // The point getters return null when the native side hands back a zero pointer, so a record
    // with no label location never equals one that has a location.
    if((this.LocationOfLabel==null) != (other.LocationOfLabel==null))
        return false;
    // Both reads build fresh Point3D wrappers around the returned pointers, so this step relies on
    // Point3D's own Equals rather than on the references being the same.
    if(this.LocationOfLabel!=null && other.LocationOfLabel!=null)
    {
        if(this.LocationOfLabel.Equals(other.LocationOfLabel)==false)
            return false;
    }
    // Same null-then-value pattern as LocationOfLabel, applied to the second point-valued
    // property.
    if((this.OffsetCreateDesignMesh==null) != (other.OffsetCreateDesignMesh==null))
        return false;
    if(this.OffsetCreateDesignMesh!=null && other.OffsetCreateDesignMesh!=null)
    {
        if(this.OffsetCreateDesignMesh.Equals(other.OffsetCreateDesignMesh)==false)
            return false;
    }
    if(this.CreateDMNumber.Equals(other.CreateDMNumber)==false)
        return false;
    if(this.Deleted.Equals(other.Deleted)==false)
        return false;
    if(this.DrawContour.Equals(other.DrawContour)==false)
        return false;
    if(this.Site.Equals(other.Site)==false)
        return false;
    if(this.SiteLabel.Equals(other.SiteLabel)==false)
        return false;
    // Reached only when every property has matched.
    return true;
    }

    /// <summary>
    /// Returns null for a wrapper with no handle. Otherwise it asks the native side to clone the
    /// object and wraps the result, so the new wrapper owns a separate handle that its own
    /// finalizer will destroy.
    /// </summary>
    public MeshAttributes MakeClone()
    {
        if(this._sharedPtr == global::System.IntPtr.Zero)
            return null;
        else
            return new MeshAttributes(MeshLaying_makeCloneMeshAttributes(this._sharedPtr));
    }
    /// <summary>
    /// Hides object.MemberwiseClone inside this class. A field-by-field copy would duplicate
    /// _sharedPtr, and both finalizers would then destroy the same native handle; cloning has to go
    /// through MakeClone instead.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new global::System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    /// <summary>
    /// ICloneable entry point that returns the result of MakeClone, so it yields null when this
    /// wrapper has no handle.
    /// </summary>
    public object Clone()
    {
        return MakeClone();
    }
    /// <summary>
    /// Returns a native empty handle without wrapping it. No finalizer owns it, so the caller must
    /// either pass it to DestroySharedPtr or hand it to the pointer constructor.
    /// </summary>
    public static global::System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return MeshLaying_makeEmptySharedPtrMeshAttributes();
    }
    /// <summary>
    /// Allocates the native object first, so that the optional default method can already use the
    /// properties. GetMethod(string) looks for a public method with that name on the runtime type,
    /// so a derived class can supply the defaults.
    /// </summary>
    public MeshAttributes()
    {
        this._sharedPtr = MeshLaying_makeMeshAttributes();
        global::System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultMeshAttributes");
        // When no such method exists, the object keeps whatever values the native constructor gave
        // it. A match that takes parameters would make Invoke with null arguments throw.
        if(mi!=null)
        {
            mi.Invoke(this, null);
        }
    }
    /// <summary>
    /// Adopts the handle as-is without copying it, and this wrapper's finalizer will destroy it.
    /// The caller must therefore not destroy the handle itself or give the same handle to a second
    /// wrapper. A zero handle is accepted; MakeClone then returns null and CreateNonOwnedSharedPtr
    /// returns zero.
    /// </summary>
    public MeshAttributes (global::System.IntPtr psharedptr)
    {
        this._sharedPtr = psharedptr;
    }
    /// <summary>
    /// Produces a new native handle through the copy function and returns it unwrapped, so the
    /// caller is responsible for releasing it, for example through DestroySharedPtr. It returns
    /// zero when this wrapper has no handle.
    /// </summary>
    public global::System.IntPtr CreateNonOwnedSharedPtr()
    {
        if(_sharedPtr!=global::System.IntPtr.Zero)
            return MeshLaying_makeCopyMeshAttributes(this._sharedPtr);
        else
            return global::System.IntPtr.Zero;
    }
    /// <summary>
    /// A zero pointer counts as empty without any native call; any other pointer is checked by the
    /// native side.
    /// </summary>
    public static bool IsEmptySharedPtr(global::System.IntPtr psharedptr)
    {
        if(psharedptr==global::System.IntPtr.Zero)
        return true;
    return MeshLaying_isEmptySharedPtrMeshAttributes(psharedptr);
    }
    /// <summary>
    /// Releases a raw handle such as one from CreateNonOwnedSharedPtr; zero is ignored.
    /// </summary>
    public static void DestroySharedPtr(global::System.IntPtr psharedptr)
    {
        if(psharedptr!=global::System.IntPtr.Zero)
            MeshLaying_destroyMeshAttributes(psharedptr);
    }
    /// <summary>
    /// Runs when the wrapper is collected and destroys the owned handle once. Clearing the field
    /// afterwards means the release runs at most once even if the finalizer is entered again, and
    /// later checks see the object as empty.
    /// </summary>
    ~MeshAttributes()
    {
        lock( this )
            {
            if(this._sharedPtr!=global::System.IntPtr.Zero)
            {
                MeshLaying_destroyMeshAttributes(this._sharedPtr);
                this._sharedPtr = global::System.IntPtr.Zero;
            }
        }
    }
                /// <summary>
                /// Returns the owned handle itself, not a copy. It is valid only while this wrapper
                /// is alive, and destroying it elsewhere would lead the finalizer to destroy it a
                /// second time.
                /// </summary>
                public  global::System.IntPtr SharedPtr {
        get {
            return _sharedPtr;
        }
    }
            /// <summary>
            /// Like every value property below, this reads and writes the native field directly on
            /// each access, so two reads may differ if native code changed the object in between.
            /// </summary>
            public int  PosNumber {
        get {
            return MeshLaying_getPosNumberMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setPosNumberMeshAttributes(_sharedPtr, value);
        }
    }
            /// <summary>
            /// The native side declares this as an enum, but it crosses the boundary as a plain
            /// int, and no range check is made here.
            /// </summary>
            public int  KindOfPosition {
        get {
            return MeshLaying_getKindOfPositionMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setKindOfPositionMeshAttributes(_sharedPtr, value);
        }
    }
            /// <summary>
            /// Marshalled as a single byte on both get and set, which matches the native _Bool.
            /// </summary>
            public bool  LongLabel {
        get {
            return MeshLaying_getLongLabelMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setLongLabelMeshAttributes(_sharedPtr, value);
        }
    }
            /// <summary>
            /// The native getter fills an ArrayFromC with the bytes of the text, and the helper
            /// then turns that buffer into the returned string.
            /// </summary>
            public string  AdditionalText {
        get {
            Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                MeshLaying_getAdditionalTextMeshAttributes( ref retVal,  _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => AdditionalText);
        }
        set {
            // The string is converted into a temporary ArrayFromC and passed by value. It is
            // disposed as soon as the native call returns, so the buffer exists only for the
            // duration of that call.
            Fensarex.StrakonInterfaces.Core.ArrayFromC arrayValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref arrayValue, value);
                MeshLaying_setAdditionalTextMeshAttributes(_sharedPtr, arrayValue);
                arrayValue.Dispose();
        }
    }
            public double  LapLength {
        get {
            return MeshLaying_getLapLengthMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setLapLengthMeshAttributes(_sharedPtr, value);
        }
    }
            /// <summary>
            /// Each read wraps the pointer returned by the native side in a new Point3D, or returns
            /// null when that pointer is zero.
            /// </summary>
            public Fensarex.StrakonInterfaces.Geometry3D.Point3D  LocationOfLabel {
        get {
            global::System.IntPtr LocationOfLabelPtr = MeshLaying_getLocationOfLabelMeshAttributes(_sharedPtr);
                if(LocationOfLabelPtr==global::System.IntPtr.Zero)
                    return null;
                return new Fensarex.StrakonInterfaces.Geometry3D.Point3D(LocationOfLabelPtr);
        }
        // Passing null sends a zero pointer, which clears the native field. Otherwise the value's
        // own handle is passed over directly, without a managed copy.
        set {
            if(value==null)
                MeshLaying_setLocationOfLabelMeshAttributes(_sharedPtr, global::System.IntPtr.Zero);
            else
                MeshLaying_setLocationOfLabelMeshAttributes(_sharedPtr, value.SharedPtr);
        }
    }
            /// <summary>
            /// Same pattern as LocationOfLabel: a new Point3D wrapper on each read, and null both
            /// maps to and comes from a zero pointer.
            /// </summary>
            public Fensarex.StrakonInterfaces.Geometry3D.Point3D  OffsetCreateDesignMesh {
        get {
            global::System.IntPtr OffsetCreateDesignMeshPtr = MeshLaying_getOffsetCreateDesignMeshMeshAttributes(_sharedPtr);
                if(OffsetCreateDesignMeshPtr==global::System.IntPtr.Zero)
                    return null;
                return new Fensarex.StrakonInterfaces.Geometry3D.Point3D(OffsetCreateDesignMeshPtr);
        }
        set {
            if(value==null)
                MeshLaying_setOffsetCreateDesignMeshMeshAttributes(_sharedPtr, global::System.IntPtr.Zero);
            else
                MeshLaying_setOffsetCreateDesignMeshMeshAttributes(_sharedPtr, value.SharedPtr);
        }
    }
            public int  CreateDMNumber {
        get {
            return MeshLaying_getCreateDMNumberMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setCreateDMNumberMeshAttributes(_sharedPtr, value);
        }
    }
            /// <summary>
            /// Setting this flag only writes the native field; it does not release the handle or
            /// affect the wrapper's lifetime.
            /// </summary>
            public bool  Deleted {
        get {
            return MeshLaying_getDeletedMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setDeletedMeshAttributes(_sharedPtr, value);
        }
    }
            public bool  DrawContour {
        get {
            return MeshLaying_getDrawContourMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setDrawContourMeshAttributes(_sharedPtr, value);
        }
    }
            public int  Site {
        get {
            return MeshLaying_getSiteMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setSiteMeshAttributes(_sharedPtr, value);
        }
    }
            public bool  SiteLabel {
        get {
            return MeshLaying_getSiteLabelMeshAttributes(_sharedPtr);
        }
        set {
            MeshLaying_setSiteLabelMeshAttributes(_sharedPtr, value);
        }
    }
    }
}
