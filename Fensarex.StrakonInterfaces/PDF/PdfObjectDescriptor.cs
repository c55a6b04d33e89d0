namespace Fensarex.StrakonInterfaces.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using Fensarex.StrakonInterfaces.Core;
	
	/// <summary>
	/// Every property reads and writes the native object directly, so no field besides _sharedPtr
	/// holds state.
	/// </summary>
	[Serializable]
	public class PdfObjectDescriptor :
	    IEquatable<PdfObjectDescriptor>,
	    IHasSharedPtr,
	    ICloneable
	{
	    protected IntPtr _sharedPtr;

        #region dll_imports
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makePdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makePdfObjectDescriptor(); //default constructor
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makeCopyPdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makeCopyPdfObjectDescriptor(IntPtr ptr); //construct a non-owned shared ptr that sits within the scope
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makeClonePdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makeClonePdfObjectDescriptor(IntPtr ptr); //construct a clone of an empty shared ptr (a new one as copy does not make sense)
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makeEmptySharedPtrPdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makeEmptySharedPtrPdfObjectDescriptor(); //construct an empty non-owned shared ptr, i.e. a null ptr
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_isEmptySharedPtrPdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern bool PDF_isEmptySharedPtrPdfObjectDescriptor(IntPtr ptr); //check if a shared ptr is empty or not
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_destroyPdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern void PDF_destroyPdfObjectDescriptor(IntPtr ptr); //destructor
		/// <summary>
		/// Id and ObjectType are passed as plain ints, so no string marshaling applies despite the
		/// Unicode CharSet.
		/// </summary>
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_getIdPdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern int PDF_getIdPdfObjectDescriptor(IntPtr ptr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_setIdPdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern void PDF_setIdPdfObjectDescriptor(IntPtr ptr, int Id);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_getObjectTypePdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern int PDF_getObjectTypePdfObjectDescriptor(IntPtr ptr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_setObjectTypePdfObjectDescriptor",  CharSet= CharSet.Unicode)]
		private static extern void PDF_setObjectTypePdfObjectDescriptor(IntPtr ptr, int ObjectType);
	    #endregion dll_imports

	    #region Operators and Overrides
	    /// <summary>
	    /// Check equality to another PdfObjectDescriptor
	    /// </summary>
	    /// <param name="other">other PdfObjectDescriptor</param>
	    /// <returns>True iff the two PdfObjectDescriptor are equal</returns>
	    public bool Equals(PdfObjectDescriptor other)
	    {
	        //Id
			if (!Id.Equals(other.Id))
				return false;
	        //ObjectType
			if (!ObjectType.Equals(other.ObjectType))
				return false;
	        
	        
	        // Two descriptors are equal when both Id and ObjectType match; the handles themselves
	        // are not compared.
	        return true;
	    }

	    /// <summary>
	    /// Allocate a new struct and copy data, called by clone
	    /// </summary>
	    public PdfObjectDescriptor MakeClone()
	    {
	        // A wrapper without a handle clones to null.
	        if (_sharedPtr == IntPtr.Zero)
	            return null;
	        else
	            return new PdfObjectDescriptor(PDF_makeClonePdfObjectDescriptor(_sharedPtr));
	    }
	    
	    /// <summary>
	    /// Disable memberwise clone
	    /// </summary>
	    private object MemberwiseClone()
	    {
	        // Hides object.MemberwiseClone here, because a field copy would share one handle
	        // between two finalizers.
	        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	    }
	    
	    /// <summary>
	    /// Make clones all the way through
	    /// </summary>
	    public object Clone()
	    {
	        return MakeClone();
	    }
	    #endregion
	    
	    #region Static methods
	    public static IntPtr CreateNonOwnedEmptySharedPtr()
	    {
	        // The caller owns the returned handle and must release it.
	        return PDF_makeEmptySharedPtrPdfObjectDescriptor();
	    }
	    #endregion
	    
	    #region Constructors and Destructors
	    /// <summary>
	    /// Default constructor
	    /// </summary>
		public PdfObjectDescriptor()
	    {
	        // The native object is allocated before the optional DefaultPdfObjectDescriptor hook
	        // runs, so that hook can set Id and ObjectType.
	        _sharedPtr = PDF_makePdfObjectDescriptor();
	        
	        //Custom initializations and default values
            System.Reflection.MethodInfo defaultConstructor = this.GetType().GetMethod("DefaultPdfObjectDescriptor");
            // Found by name on the runtime type; when no public parameterless
            // DefaultPdfObjectDescriptor exists, the native defaults stay.
            if (defaultConstructor != null)
                 defaultConstructor.Invoke(this, null);
	        
	    }
		/// <summary>
		/// Construct from an existing shared ptr.
		/// </summary>
		/// <param name="psharedptr">Shared ptr to an Strakon PdfObjectDescriptor</param>
		/// <since_tag>1.0</since_tag>
		public PdfObjectDescriptor(IntPtr psharedptr)
	    {
	        // The finalizer destroys the stored handle, so this instance takes ownership; the same
	        // handle must not be given to a second wrapper.
	        _sharedPtr = psharedptr;
	    }
        
	    /// <summary>
	    /// Make a non-owned shared ptr that sits within the scope of the class.
	    /// </summary>
	    /// <returns>A non-owned shared ptr of the Strakon PdfObjectDescriptor.</returns>
	    public IntPtr CreateNonOwnedSharedPtr()
	    {
	        // Each call allocates a new native copy handle that the caller releases with
	        // DestroySharedPtr; an empty wrapper yields IntPtr.Zero.
	        if (_sharedPtr != IntPtr.Zero)
	            return PDF_makeCopyPdfObjectDescriptor(_sharedPtr);
	        else
	            return IntPtr.Zero;
	    }
	    
	    /// <summary>
	    /// Check if the passed shared ptr is an empty non-owned shared ptr, i.e. a null ptr.
	    /// </summary>
	    /// <param name="psharedptr">A shared ptr of the Strakon PdfObjectDescriptor to be checked for whether it points to nothing.</param>
	    /// <returns>A bool that is true if the passed ptr points to nothing.</returns>
	    public static bool IsEmptySharedPtr(IntPtr psharedptr)
	    {
	        // Zero is answered locally, so the native check only receives non-zero handles.
	        return (psharedptr == IntPtr.Zero || PDF_isEmptySharedPtrPdfObjectDescriptor(psharedptr));
	    }

	    /// <summary>
	    /// Destroy the passed shared ptr to a Strakon PdfObjectDescriptor
	    /// </summary>
	    /// <param name="psharedptr">A shared ptr of the Strakon PdfObjectDescriptor to be destroyed</param>
		public static void DestroySharedPtr(IntPtr psharedptr)
	    {
	        // Zero handles are skipped, so the result of CreateNonOwnedSharedPtr can always be
	        // passed here.
	        if (psharedptr != IntPtr.Zero)
	            PDF_destroyPdfObjectDescriptor(psharedptr);
	    }
	    
	    /// <summary>
	    /// Destructor
	    /// </summary>
	    ~PdfObjectDescriptor()
	    {
	        // The lock keeps the release and the reset of the handle together as one step.
	        lock(this)
	        {
	            if (_sharedPtr != IntPtr.Zero)
	            {
	                PDF_destroyPdfObjectDescriptor(_sharedPtr);
	                // After the reset, this instance never hands the destroyed handle to native
	                // code again.
	                _sharedPtr = IntPtr.Zero;
	            }
	        }
	    }
	    #endregion
 	

	    /// <summary>
	    /// Return the shared Ptr
	    /// </summary>
	    public IntPtr SharedPtr { get { return _sharedPtr; } }
	    
        /// <summary>
		/// Unique ID for the Object
        /// </summary>
		public int Id {
			//getter
			get { return PDF_getIdPdfObjectDescriptor(_sharedPtr); }
			//setter
			set { PDF_setIdPdfObjectDescriptor(_sharedPtr, value); }
		}
	    
        /// <summary>
		/// Object type can be Librarypart, ChannelObject, Circle, Rectangle, Outline, Mesh, Layout, Page, Constraint
        /// </summary>
		public int ObjectType {
			//getter
			get { return PDF_getObjectTypePdfObjectDescriptor(_sharedPtr); }
			//setter
			set { PDF_setObjectTypePdfObjectDescriptor(_sharedPtr, value); }
		}
	}
}
