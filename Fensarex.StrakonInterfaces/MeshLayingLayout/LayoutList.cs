namespace Fensarex.StrakonInterfaces.MeshLayingLayout
{
	using System;
	using System.Runtime.InteropServices;
	using Fensarex.StrakonInterfaces.Core;
	
	/// <summary>
	/// Container of Strakon Layouts
	/// </summary>
	[Serializable]
	public class LayoutList :
	    IEquatable<LayoutList>,
	    IHasSharedPtr,
	    ICloneable
	{
	    /// <summary>
	    /// Handle to the native list; IntPtr.Zero means no native object, and the finalizer
	    /// releases any non-zero value.
	    /// </summary>
	    protected IntPtr _sharedPtr;

        #region dll_imports
	    [ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_makeLayoutList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr MeshLayingLayout_makeLayoutList(); //default constructor
	    [ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_makeCopyLayoutList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr MeshLayingLayout_makeCopyLayoutList(IntPtr ptr); //construct a non-owned shared ptr that sits within the scope
	    [ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_makeCloneLayoutList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr MeshLayingLayout_makeCloneLayoutList(IntPtr ptr); //construct a clone of an empty shared ptr (a new one as copy does not make sense)
	    [ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_makeEmptySharedPtrLayoutList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr MeshLayingLayout_makeEmptySharedPtrLayoutList(); //construct an empty non-owned shared ptr, i.e. a null ptr
	    [ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_isEmptySharedPtrLayoutList",  CharSet= CharSet.Unicode)]
		private static extern bool MeshLayingLayout_isEmptySharedPtrLayoutList(IntPtr ptr); //check if a shared ptr is empty or not
	    [ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_destroyLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_destroyLayoutList(IntPtr ptr); //destructor
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_resizeAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_resizeAllLayoutsLayoutList(IntPtr ptr,int newSize);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_addAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_addAllLayoutsLayoutList(IntPtr ptr, IntPtr objSharedPtr);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_clearAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_clearAllLayoutsLayoutList(IntPtr ptr);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_insertAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_insertAllLayoutsLayoutList(IntPtr ptr,int idx, IntPtr objSharedPtr);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_removeAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern bool MeshLayingLayout_removeAllLayoutsLayoutList(IntPtr ptr, IntPtr objSharedPtr);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_removeAtAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_removeAtAllLayoutsLayoutList(IntPtr ptr,int idx);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_getAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_getAllLayoutsLayoutList(ref ArrayFromC retVal,IntPtr ptr);
		[ DllImport("dkse-x64.dll", EntryPoint = "MeshLayingLayout_setAllLayoutsLayoutList",  CharSet= CharSet.Unicode)]
		private static extern void MeshLayingLayout_setAllLayoutsLayoutList(IntPtr ptr, ArrayFromC AllLayouts);
	    #endregion dll_imports

	    #region Operators and Overrides
	    /// <summary>
	    /// Check equality to another LayoutList
	    /// </summary>
	    /// <param name="other">other LayoutList</param>
	    /// <returns>True iff the two LayoutList are equal</returns>
	    public bool Equals(LayoutList other)
	    {
	        //AllLayouts
			if (!AllLayouts.Equals(other.AllLayouts))
				return false;
	        
	        
	        // Equality is decided only by the AllLayouts contents.
	        return true;
	    }

	    /// <summary>
	    /// Allocate a new struct and copy data, called by clone
	    /// </summary>
	    public LayoutList MakeClone()
	    {
	        // A wrapper with no handle clones to null rather than to a new empty native list.
	        if (_sharedPtr == IntPtr.Zero)
	            return null;
	        else
	            return new LayoutList(MeshLayingLayout_makeCloneLayoutList(_sharedPtr));
	    }
	    
	    /// <summary>
	    /// Disable memberwise clone
	    /// </summary>
	    private object MemberwiseClone()
	    {
	        // Hides object.MemberwiseClone inside this class; a field copy would share _sharedPtr,
	        // and both finalizers would destroy it.
	        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	    }
	    
	    /// <summary>
	    /// Make clones all the way through
	    /// </summary>
	    public object Clone()
	    {
	        // Delegates to MakeClone, so Clone returns null when there is no handle.
	        return MakeClone();
	    }
	    #endregion
	    
	    #region Static methods
	    public static IntPtr CreateNonOwnedEmptySharedPtr()
	    {
	        // The returned handle is not owned by any wrapper, so the caller is responsible for
	        // releasing it.
	        return MeshLayingLayout_makeEmptySharedPtrLayoutList();
	    }
	    #endregion
	    
	    #region Constructors and Destructors
	    /// <summary>
	    /// Default constructor
	    /// </summary>
		public LayoutList()
	    {
	        // The native default constructor allocates first, so the optional DefaultLayoutList
	        // hook below can already read and write through _sharedPtr.
	        _sharedPtr = MeshLayingLayout_makeLayoutList();
	        
	        //Custom initializations and default values
            System.Reflection.MethodInfo defaultConstructor = this.GetType().GetMethod("DefaultLayoutList");
            // Looked up by name on the runtime type, so a derived or partial class only needs a
            // public parameterless DefaultLayoutList method to set default values; without one,
            // this step is skipped.
            if (defaultConstructor != null)
                 defaultConstructor.Invoke(this, null);
	        
	    }
		/// <summary>
		/// Construct from an existing shared ptr.
		/// </summary>
		/// <param name="psharedptr">Shared ptr to an Strakon LayoutList</param>
		/// <since_tag>1.0</since_tag>
		public LayoutList(IntPtr psharedptr)
	    {
	        // The pointer is stored as is, and the finalizer destroys whatever is stored, so this
	        // instance takes over the handle; wrapping one handle in two instances would destroy
	        // it twice.
	        _sharedPtr = psharedptr;
	    }
        
	    /// <summary>
	    /// Make a non-owned shared ptr that sits within the scope of the class.
	    /// </summary>
	    /// <returns>A non-owned shared ptr of the Strakon LayoutList.</returns>
	    public IntPtr CreateNonOwnedSharedPtr()
	    {
	        // Each call returns a new handle from the native copy, which the caller must release
	        // with DestroySharedPtr; with no handle, IntPtr.Zero is returned and nothing is
	        // allocated.
	        if (_sharedPtr != IntPtr.Zero)
	            return MeshLayingLayout_makeCopyLayoutList(_sharedPtr);
	        else
	            return IntPtr.Zero;
	    }
	    
	    /// <summary>
	    /// Check if the passed shared ptr is an empty non-owned shared ptr, i.e. a null ptr.
	    /// </summary>
	    /// <param name="psharedptr">A shared ptr of the Strakon LayoutList to be checked for whether it points to nothing.</param>
	    /// <returns>A bool that is true if the passed ptr points to nothing.</returns>
	    public static bool IsEmptySharedPtr(IntPtr psharedptr)
	    {
	        // IntPtr.Zero is treated as empty without a native call, so the native check only ever
	        // sees a non-zero handle.
	        return (psharedptr == IntPtr.Zero || MeshLayingLayout_isEmptySharedPtrLayoutList(psharedptr));
	    }

	    /// <summary>
	    /// Destroy the passed shared ptr to a Strakon LayoutList
	    /// </summary>
	    /// <param name="psharedptr">A shared ptr of the Strakon LayoutList to be destroyed</param>
		public static void DestroySharedPtr(IntPtr psharedptr)
	    {
	        // A zero handle is ignored, so passing the result of CreateNonOwnedSharedPtr on an
	        // empty wrapper is harmless.
	        if (psharedptr != IntPtr.Zero)
	            MeshLayingLayout_destroyLayoutList(psharedptr);
	    }
	    
	    /// <summary>
	    /// Destructor
	    /// </summary>
	    ~LayoutList()
	    {
	        // The instance is locked so a concurrent lock holder cannot observe the handle midway
	        // through being released.
	        lock(this)
	        {
	            if (_sharedPtr != IntPtr.Zero)
	            {
	                MeshLayingLayout_destroyLayoutList(_sharedPtr);
	                // Zeroing after destroy means any later call on this instance sees IntPtr.Zero
	                // and no handle is destroyed twice through it.
	                _sharedPtr = IntPtr.Zero;
	            }
	        }
	    }
	    #endregion
 	

	    /// <summary>
	    /// Return the shared Ptr
	    /// </summary>
	    public IntPtr SharedPtr { get { return _sharedPtr; } }
	    
		public ListWrapper<Layout> AllLayouts {
			//getter
			get {
				ArrayFromC retVal = new ArrayFromC(0);
				// The native side fills retVal with the element handles; each handle is wrapped in
				// a new Layout by the factory lambda.
				MeshLayingLayout_getAllLayoutsLayoutList(ref retVal, _sharedPtr);
				
				// The returned list is given a separate copy handle to this list plus the matching
				// destroy function, and it routes add, clear, insert, remove and remove-at to the
				// native list.
				return ArrayFromCSpecialization.DataAsListStructPtr(retVal,
				    (IntPtr intptr) => { return new Layout(intptr); },
				    CreateNonOwnedSharedPtr(),
				    MeshLayingLayout_destroyLayoutList,
				    MeshLayingLayout_addAllLayoutsLayoutList,
				    MeshLayingLayout_clearAllLayoutsLayoutList,
				    MeshLayingLayout_insertAllLayoutsLayoutList,
				    MeshLayingLayout_removeAllLayoutsLayoutList,
				    MeshLayingLayout_removeAtAllLayoutsLayoutList);
			}
			//setter
			set {
				ArrayFromC retVal = new ArrayFromC(0);
				// Only each element's SharedPtr is collected, so the native list receives handles
				// to the existing Layout objects.
				ArrayFromCSpecialization.ReadFromListStructPtr(ref retVal, value, 
					(Layout structPtr) => { return structPtr.SharedPtr; });
				MeshLayingLayout_setAllLayoutsLayoutList(_sharedPtr, retVal);
				// The marshaled array is disposed once the native setter has returned, since it is
				// not used again.
				retVal.Dispose();
			}
		}
		
		/// <summary>
		/// Resize the list to a new size.
		/// </summary>
		/// <param name="newSize">New size of the list.</param>
		/// <since_tag>1.0</since_tag>
		public void ResizeAllLayouts(int newSize)
		{
			// Resizing is done natively; the list returned by AllLayouts reflects the new size
			// only when read again.
			MeshLayingLayout_resizeAllLayoutsLayoutList(_sharedPtr, newSize);
		}
		
	}
}
