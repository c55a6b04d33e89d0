/*
 * Wraps a native laying-outline object behind an opaque handle: a cover value, one outer polygon
 * and a list of inner polygons. Its lifetime rules are the same as for the other generated
 * wrappers: the wrapper owns the handle, the finalizer destroys it, clones get new handles, and
 * raw copies from CreateNonOwnedSharedPtr belong to the caller. The inner-polygon list is the part
 * that differs. Reading it builds a ListWrapper that receives a private copy of this object's
 * handle, together with the native add, clear, insert, remove and remove-at functions. The setter
 * instead converts a managed list into a temporary native array.
 */
namespace Fensarex.StrakonInterfaces.MeshLayingOutlines
{
        [global::System.Serializable]
    public class LayingOutlines: global::System.IEquatable<LayingOutlines>, IHasSharedPtr, global::System.ICloneable
    {
        /// <summary>
        /// Owned native handle that every extern call receives. It is zero only after the finalizer
        /// has run or when a zero pointer was adopted.
        /// </summary>
        protected global::System.IntPtr _sharedPtr;
        
        /// Return Type: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_makeLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLayingOutlines_makeLayingOutlines();
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_makeCopyLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLayingOutlines_makeCopyLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_makeCloneLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLayingOutlines_makeCloneLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_makeEmptySharedPtrLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLayingOutlines_makeEmptySharedPtrLayingOutlines();
        
        /// Return Type: _Bool
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_isEmptySharedPtrLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLayingOutlines_isEmptySharedPtrLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_destroyLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_destroyLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: double
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_getFirstCoverLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double MeshLayingOutlines_getFirstCoverLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///FirstCover: double
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_setFirstCoverLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setFirstCoverLayingOutlines(global::System.IntPtr ptr, double FirstCover);
        
        /// Return Type: void*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_getOuterPolygonLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern global::System.IntPtr MeshLayingOutlines_getOuterPolygonLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///OuterPolygon: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_setOuterPolygonLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setOuterPolygonLayingOutlines(global::System.IntPtr ptr, global::System.IntPtr OuterPolygon);
        
        /// Return Type: void
        ///ptr: void*
        ///newSize: int
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_resizeInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_resizeInnerPolygonsLayingOutlines(global::System.IntPtr ptr, int newSize);
        
        /// Return Type: void
        ///ptr: void*
        ///objSharedPtr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_addInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_addInnerPolygonsLayingOutlines(global::System.IntPtr ptr, global::System.IntPtr objSharedPtr);
        
        /// Return Type: void
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_clearInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_clearInnerPolygonsLayingOutlines(global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///idx: int
        ///objSharedPtr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_insertInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_insertInnerPolygonsLayingOutlines(global::System.IntPtr ptr, int idx, global::System.IntPtr objSharedPtr);
        
        /// Return Type: _Bool
        ///ptr: void*
        ///objSharedPtr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_removeInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
        private static extern bool MeshLayingOutlines_removeInnerPolygonsLayingOutlines(global::System.IntPtr ptr, global::System.IntPtr objSharedPtr);
        
        /// Return Type: void
        ///ptr: void*
        ///idx: int
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_removeAtInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_removeAtInnerPolygonsLayingOutlines(global::System.IntPtr ptr, int idx);
        
        /// Return Type: void
        ///retVal: ArrayFromC*
        ///ptr: void*
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_getInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_getInnerPolygonsLayingOutlines(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, global::System.IntPtr ptr);
        
        /// Return Type: void
        ///ptr: void*
        ///InnerPolygons: ArrayFromC->ListWrapperTS(OutlinePolygon,void*)
        [global::System.Runtime.InteropServices.DllImport("dkse-x64.dll",
            EntryPoint="MeshLayingOutlines_setInnerPolygonsLayingOutlines", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void MeshLayingOutlines_setInnerPolygonsLayingOutlines(global::System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InnerPolygons);

        /// <summary>
        /// Compares the cover value, then the outer polygon with its null state, then the
        /// inner-polygon lists, and stops at the first difference. Each side of each check is a
        /// fresh native read.
        /// </summary>
        public bool Equals(LayingOutlines other)
    {
    // double.Equals counts NaN as equal to NaN, unlike ==.
    if(this.FirstCover.Equals(other.FirstCover)==false)
        return false;
    // The OuterPolygon getter returns null for a zero native pointer, so a record with no outer
    // polygon differs from one that has one.
    if((this.OuterPolygon==null) != (other.OuterPolygon==null))
        return false;
    if(this.OuterPolygon!=null && other.OuterPolygon!=null)
    {
        if(this.OuterPolygon.Equals(other.OuterPolygon)==false)
            return false;
    }
    // Each read of InnerPolygons builds a new ListWrapper, so this result depends entirely on how
    // ListWrapper defines Equals.
    if(this.InnerPolygons.Equals(other.InnerPolygons)==false)
        return false;
    return true;
    }

    /// <summary>
    /// Returns null when there is no handle. Otherwise the wrapper it returns owns a new native
    /// clone with its own lifetime.
    /// </summary>
    public LayingOutlines MakeClone()
    {
        if(this._sharedPtr == global::System.IntPtr.Zero)
            return null;
        else
            return new LayingOutlines(MeshLayingOutlines_makeCloneLayingOutlines(this._sharedPtr));
    }
    /// <summary>
    /// Blocks field-by-field copying inside this class, because a copied _sharedPtr would be
    /// destroyed by two finalizers.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new global::System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    public object Clone()
    {
        return MakeClone();
    }
    public static global::System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
        return MeshLayingOutlines_makeEmptySharedPtrLayingOutlines();
    }
    /// <summary>
    /// Creates the native object, then calls a public DefaultLayingOutlines method on the runtime
    /// type if one exists, so defaults are applied through the properties after the handle is set.
    /// </summary>
    public LayingOutlines()
    {
        this._sharedPtr = MeshLayingOutlines_makeLayingOutlines();
        global::System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultLayingOutlines");
        if(mi!=null)
        {
            mi.Invoke(this, null);
        }
    }
    /// <summary>
    /// Takes ownership of the given handle without copying it, so the handle must not be destroyed
    /// elsewhere or adopted twice.
    /// </summary>
    public LayingOutlines (global::System.IntPtr psharedptr)
    {
        this._sharedPtr = psharedptr;
    }
    /// <summary>
    /// Returns a new, unwrapped handle made by the native copy function, or zero when this wrapper
    /// has no handle. The InnerPolygons getter uses this to give its list a handle of its own.
    /// </summary>
    public global::System.IntPtr CreateNonOwnedSharedPtr()
    {
        if(_sharedPtr!=global::System.IntPtr.Zero)
            return MeshLayingOutlines_makeCopyLayingOutlines(this._sharedPtr);
        else
            return global::System.IntPtr.Zero;
    }
    /// <summary>
    /// Zero counts as empty without calling the native side.
    /// </summary>
    public static bool IsEmptySharedPtr(global::System.IntPtr psharedptr)
    {
        if(psharedptr==global::System.IntPtr.Zero)
        return true;
    return MeshLayingOutlines_isEmptySharedPtrLayingOutlines(psharedptr);
    }
    /// <summary>
    /// Frees a raw handle; zero is ignored.
    /// </summary>
    public static void DestroySharedPtr(global::System.IntPtr psharedptr)
    {
        if(psharedptr!=global::System.IntPtr.Zero)
            MeshLayingOutlines_destroyLayingOutlines(psharedptr);
    }
    /// <summary>
    /// Destroys the owned handle once and clears it, so any later check sees the object as empty.
    /// </summary>
    ~LayingOutlines()
    {
        lock( this )
            {
            if(this._sharedPtr!=global::System.IntPtr.Zero)
            {
                MeshLayingOutlines_destroyLayingOutlines(this._sharedPtr);
                this._sharedPtr = global::System.IntPtr.Zero;
            }
        }
    }
                /// <summary>
                /// The owned handle itself, valid only while this wrapper lives; destroying it
                /// elsewhere would lead to a second destroy in the finalizer.
                /// </summary>
                public  global::System.IntPtr SharedPtr {
        get {
            return _sharedPtr;
        }
    }
            public double  FirstCover {
        get {
            return MeshLayingOutlines_getFirstCoverLayingOutlines(_sharedPtr);
        }
        set {
            MeshLayingOutlines_setFirstCoverLayingOutlines(_sharedPtr, value);
        }
    }
            /// <summary>
            /// Reads wrap the returned pointer in a new OutlinePolygon, or return null when it is
            /// zero. Writes pass the value's own handle, or zero for null.
            /// </summary>
            public OutlinePolygon  OuterPolygon {
        get {
            global::System.IntPtr OuterPolygonPtr = MeshLayingOutlines_getOuterPolygonLayingOutlines(_sharedPtr);
                if(OuterPolygonPtr==global::System.IntPtr.Zero)
                    return null;
                return new OutlinePolygon(OuterPolygonPtr);
        }
        set {
            if(value==null)
                MeshLayingOutlines_setOuterPolygonLayingOutlines(_sharedPtr, global::System.IntPtr.Zero);
            else
                MeshLayingOutlines_setOuterPolygonLayingOutlines(_sharedPtr, value.SharedPtr);
        }
    }
            /// <summary>
            /// The native side fills an ArrayFromC with the inner polygons, and the helper wraps
            /// each element pointer in an OutlinePolygon through the lambda.
            /// </summary>
            public ListWrapper<OutlinePolygon> InnerPolygons {
        get {
            Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                MeshLayingOutlines_getInnerPolygonsLayingOutlines( ref retVal,  _sharedPtr);
                // The list receives a fresh handle copy instead of _sharedPtr, plus the destroy
                // function, so it can outlive this wrapper and release its own handle. Its add,
                // clear, insert and remove operations call straight into the native list through
                // that handle.
                return ArrayFromCSpecialization.DataAsListStructPtr<OutlinePolygon>
                    ( retVal, 
                        (global::System.IntPtr intptr) => { return new OutlinePolygon(intptr); },
                        this.CreateNonOwnedSharedPtr(),
                        MeshLayingOutlines_destroyLayingOutlines,
                        MeshLayingOutlines_addInnerPolygonsLayingOutlines,
                        MeshLayingOutlines_clearInnerPolygonsLayingOutlines,
                        MeshLayingOutlines_insertInnerPolygonsLayingOutlines,
                        MeshLayingOutlines_removeInnerPolygonsLayingOutlines,
                        MeshLayingOutlines_removeAtInnerPolygonsLayingOutlines);
        }
        // Builds a temporary native array from the managed list, taking each element's SharedPtr,
        // and passes it to the native setter. The array is disposed as soon as the call returns.
        set {
            Fensarex.StrakonInterfaces.Core.ArrayFromC arrayValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<OutlinePolygon>(ref arrayValue, value, (OutlinePolygon structPtr) => {return structPtr.SharedPtr;});
                MeshLayingOutlines_setInnerPolygonsLayingOutlines(_sharedPtr, arrayValue);
                arrayValue.Dispose();
        }
    }
        /// <summary>
        /// Changes the native list's length directly through the native resize function; no managed
        /// list is built or checked on the way.
        /// </summary>
        public void ResizeInnerPolygons(int newSize)
    {
        MeshLayingOutlines_resizeInnerPolygonsLayingOutlines(_sharedPtr, newSize);
    }
    }
}
