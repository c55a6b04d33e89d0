namespace Fensarex.StrakonInterfaces.PDF
{
	using System;
	using System.Runtime.InteropServices;
	using Fensarex.StrakonInterfaces.Core;
	
	[Serializable]
	public class PdfObjectDescriptorList :
	    IEquatable<PdfObjectDescriptorList>,
	    IHasSharedPtr,
	    ICloneable
	{
	    protected IntPtr _sharedPtr;

        #region dll_imports
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makePdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makePdfObjectDescriptorList(); //default constructor
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makeCopyPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makeCopyPdfObjectDescriptorList(IntPtr ptr); //construct a non-owned shared ptr that sits within the scope
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makeClonePdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makeClonePdfObjectDescriptorList(IntPtr ptr); //construct a clone of an empty shared ptr (a new one as copy does not make sense)
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_makeEmptySharedPtrPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern IntPtr PDF_makeEmptySharedPtrPdfObjectDescriptorList(); //construct an empty non-owned shared ptr, i.e. a null ptr
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_isEmptySharedPtrPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern bool PDF_isEmptySharedPtrPdfObjectDescriptorList(IntPtr ptr); //check if a shared ptr is empty or not
	    [ DllImport("dkse-x64.dll", EntryPoint = "PDF_destroyPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_destroyPdfObjectDescriptorList(IntPtr ptr); //destructor
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_resizeDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_resizeDescriptorsPdfObjectDescriptorList(IntPtr ptr,int newSize);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_addDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_addDescriptorsPdfObjectDescriptorList(IntPtr ptr, IntPtr objSharedPtr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_clearDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_clearDescriptorsPdfObjectDescriptorList(IntPtr ptr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_insertDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_insertDescriptorsPdfObjectDescriptorList(IntPtr ptr,int idx, IntPtr objSharedPtr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_removeDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern bool PDF_removeDescriptorsPdfObjectDescriptorList(IntPtr ptr, IntPtr objSharedPtr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_removeAtDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_removeAtDescriptorsPdfObjectDescriptorList(IntPtr ptr,int idx);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_getDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_getDescriptorsPdfObjectDescriptorList(ref ArrayFromC retVal,IntPtr ptr);
		[ DllImport("dkse-x64.dll", EntryPoint = "PDF_setDescriptorsPdfObjectDescriptorList",  CharSet= CharSet.Unicode)]
		private static extern void PDF_setDescriptorsPdfObjectDescriptorList(IntPtr ptr, ArrayFromC Descriptors);
	    #endregion dll_imports

	    #region Operators and Overrides
	    /// <summary>
	    /// Check equality to another PdfObjectDescriptorList
	    /// </summary>
	    /// <param name="other">other PdfObjectDescriptorList</param>
	    /// <returns>True iff the two PdfObjectDescriptorList are equal</returns>
	    public bool Equals(PdfObjectDescriptorList other)
	    {
	        //Descriptors
			if (!Descriptors.Equals(other.Descriptors))
				return false;
	        
	        
	        // Only the Descriptors contents decide equality.
	        return true;
	    }

	    /// <summary>
	    /// Allocate a new struct and copy data, called by clone
	    /// </summary>
	    public PdfObjectDescriptorList MakeClone()
	    {
	        // An empty wrapper clones to null, not to a new native list.
	        if (_sharedPtr == IntPtr.Zero)
	            return null;
	        else
	            return new PdfObjectDescriptorList(PDF_makeClonePdfObjectDescriptorList(_sharedPtr));
	    }
	    
	    /// <summary>
	    /// Disable memberwise clone
	    /// </summary>
	    private object MemberwiseClone()
	    {
	        // Hides object.MemberwiseClone, since a field copy would leave two finalizers
	        // releasing one handle.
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
	        // The returned handle belongs to the caller, who must release it.
	        return PDF_makeEmptySharedPtrPdfObjectDescriptorList();
	    }
	    #endregion
	    
	    #region Constructors and Destructors
	    /// <summary>
	    /// Default constructor
	    /// </summary>
		public PdfObjectDescriptorList()
	    {
	        // Allocation comes before the DefaultPdfObjectDescriptorList hook so the hook can fill
	        // Descriptors.
	        _sharedPtr = PDF_makePdfObjectDescriptorList();
	        
	        //Custom initializations and default values
            System.Reflection.MethodInfo defaultConstructor = this.GetType().GetMethod("DefaultPdfObjectDescriptorList");
            // Found by name at run time; without such a public parameterless method, the list
            // stays as the native constructor left it.
            if (defaultConstructor != null)
                 defaultConstructor.Invoke(this, null);
	        
	    }
		/// <summary>
		/// Construct from an existing shared ptr.
		/// </summary>
		/// <param name="psharedptr">Shared ptr to an Strakon PdfObjectDescriptorList</param>
		/// <since_tag>1.0</since_tag>
		public PdfObjectDescriptorList(IntPtr psharedptr)
	    {
	        // Ownership passes to this instance, because the finalizer destroys the stored handle.
	        _sharedPtr = psharedptr;
	    }
        
	    /// <summary>
	    /// Make a non-owned shared ptr that sits within the scope of the class.
	    /// </summary>
	    /// <returns>A non-owned shared ptr of the Strakon PdfObjectDescriptorList.</returns>
	    public IntPtr CreateNonOwnedSharedPtr()
	    {
	        // A new copy handle is allocated per call and must be released by the caller; an empty
	        // wrapper returns IntPtr.Zero.
	        if (_sharedPtr != IntPtr.Zero)
	            return PDF_makeCopyPdfObjectDescriptorList(_sharedPtr);
	        else
	            return IntPtr.Zero;
	    }
	    
	    /// <summary>
	    /// Check if the passed shared ptr is an empty non-owned shared ptr, i.e. a null ptr.
	    /// </summary>
	    /// <param name="psharedptr">A shared ptr of the Strakon PdfObjectDescriptorList to be checked for whether it points to nothing.</param>
	    /// <returns>A bool that is true if the passed ptr points to nothing.</returns>
	    public static bool IsEmptySharedPtr(IntPtr psharedptr)
	    {
	        // IntPtr.Zero counts as empty without calling into native code.
	        return (psharedptr == IntPtr.Zero || PDF_isEmptySharedPtrPdfObjectDescriptorList(psharedptr));
	    }

	    /// <summary>
	    /// Destroy the passed shared ptr to a Strakon PdfObjectDescriptorList
	    /// </summary>
	    /// <param name="psharedptr">A shared ptr of the Strakon PdfObjectDescriptorList to be destroyed</param>
		public static void DestroySharedPtr(IntPtr psharedptr)
	    {
	        // Zero is ignored, so releasing an empty result is harmless.
	        if (psharedptr != IntPtr.Zero)
	            PDF_destroyPdfObjectDescriptorList(psharedptr);
	    }
	    
	    /// <summary>
	    /// Destructor
	    /// </summary>
	    ~PdfObjectDescriptorList()
	    {
	        // The lock covers both the release and the reset of the handle.
	        lock(this)
	        {
	            if (_sharedPtr != IntPtr.Zero)
	            {
	                PDF_destroyPdfObjectDescriptorList(_sharedPtr);
	                // Once reset, a second pass through the destructor or any later call finds no
	                // handle.
	                _sharedPtr = IntPtr.Zero;
	            }
	        }
	    }
	    #endregion
 	

	    /// <summary>
	    /// Return the shared Ptr
	    /// </summary>
	    public IntPtr SharedPtr { get { return _sharedPtr; } }
	    
		public ListWrapper<PdfObjectDescriptor> Descriptors {
			//getter
			get {
				ArrayFromC retVal = new ArrayFromC(0);
				// The native call fills retVal with one handle per descriptor; each becomes a new
				// PdfObjectDescriptor through the lambda below.
				PDF_getDescriptorsPdfObjectDescriptorList(ref retVal, _sharedPtr);
				
				// The list is given a separate copy handle to this list with its destroy function,
				// and edits such as add, insert and remove-at are forwarded to the native list.
				return ArrayFromCSpecialization.DataAsListStructPtr(retVal,
				    (IntPtr intptr) => { return new PdfObjectDescriptor(intptr); },
				    CreateNonOwnedSharedPtr(),
				    PDF_destroyPdfObjectDescriptorList,
				    PDF_addDescriptorsPdfObjectDescriptorList,
				    PDF_clearDescriptorsPdfObjectDescriptorList,
				    PDF_insertDescriptorsPdfObjectDescriptorList,
				    PDF_removeDescriptorsPdfObjectDescriptorList,
				    PDF_removeAtDescriptorsPdfObjectDescriptorList);
			}
			//setter
			set {
				ArrayFromC retVal = new ArrayFromC(0);
				// Only each descriptor's SharedPtr is marshaled, so the native list refers to the
				// given descriptor objects.
				ArrayFromCSpecialization.ReadFromListStructPtr(ref retVal, value, 
					(PdfObjectDescriptor structPtr) => { return structPtr.SharedPtr; });
				PDF_setDescriptorsPdfObjectDescriptorList(_sharedPtr, retVal);
				// The marshaled array is disposed right after the native setter returns.
				retVal.Dispose();
			}
		}
		
		/// <summary>
		/// Resize the list to a new size.
		/// </summary>
		/// <param name="newSize">New size of the list.</param>
		/// <since_tag>1.0</since_tag>
		public void ResizeDescriptors(int newSize)
		{
			// Resizing happens natively, so Descriptors must be read again to see the new length.
			PDF_resizeDescriptorsPdfObjectDescriptorList(_sharedPtr, newSize);
		}
		
	}
}
