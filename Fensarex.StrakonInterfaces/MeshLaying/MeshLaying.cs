/*
 * Wraps two native objects that sit behind an exported C interface. Each class holds one opaque
 * handle in _sharedPtr and sends every property read and write straight to a matching native get
 * or set export, so no values are cached on the managed side. A handle comes either from the
 * parameterless constructor or from the IntPtr constructor, which adopts one it is given, and the
 * finalizer passes it to the destroy export. MakeClone and CreateNonOwnedSharedPtr both ask the
 * native side for a further handle. MakeClone gives its handle to a new wrapper, while
 * CreateNonOwnedSharedPtr hands it back raw. MeshLaying nests a LayingRepresentation and two other
 * wrapped types by handle, and it exposes its rows as a list whose edits go back through native
 * add, clear, insert and remove exports.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.MeshLaying
{
/// <summary>
/// Exposes thirteen display settings of one native object: eleven int values and two double text
/// heights. Every read goes to the native side, so a value written through the same handle by other
/// code shows up at once.
/// </summary>
[Serializable()] 
[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Security","CA2109")]
public class LayingRepresentation : IEquatable<LayingRepresentation>, IHasSharedPtr, ICloneable
{
    /// <summary>
    /// Native handle owned by this instance; IntPtr.Zero means it has none. MakeClone then returns
    /// null, CreateNonOwnedSharedPtr returns Zero and the finalizer skips destruction, but the
    /// property accessors pass the handle on without checking it.
    /// </summary>
    protected IntPtr _sharedPtr;

    // \cond
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeLayingRepresentation", CharSet = CharSet.Unicode)]  
    private static extern IntPtr MeshLaying_makeLayingRepresentation();

    /// <summary>
    /// Returns a second handle to the same kind of object. CreateNonOwnedSharedPtr uses it so that
    /// this wrapper's own handle is never handed out.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeCopyLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_makeCopyLayingRepresentation(IntPtr ptr);

    /// <summary>
    /// Clone export behind MakeClone. The handle it returns is adopted by a new wrapper, which
    /// destroys it on its own schedule.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeCloneLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_makeCloneLayingRepresentation(IntPtr ptr);

		/// <summary>
		/// Produces a handle that holds no object. CreateNonOwnedEmptySharedPtr returns it without
		/// wrapping it.
		/// </summary>
		[DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeEmptySharedPtrLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshLaying_makeEmptySharedPtrLayingRepresentation();

	  /// <summary>
	  /// With no MarshalAs, the bool result is read as a four-byte Win32 BOOL.
	  /// </summary>
	  [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_isEmptySharedPtrLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern bool MeshLaying_isEmptySharedPtrLayingRepresentation(IntPtr ptr);


    /// <summary>
    /// Releases one handle. It is reached from DestroySharedPtr and from the finalizer, and the
    /// finalizer zeroes the field right after the call.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_destroyLayingRepresentation", CharSet = CharSet.Unicode)]
    private static extern void MeshLaying_destroyLayingRepresentation(IntPtr ptr);

	 /// <summary>
	 /// Each get and set export from here on takes the handle first and moves only an int or a
	 /// double. No strings are marshaled, so CharSet.Unicode has nothing to convert here.
	 /// </summary>
	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getMeshBorderLinetypeLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getMeshBorderLinetypeLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setMeshBorderLinetypeLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setMeshBorderLinetypeLayingRepresentation(IntPtr ptr, int MeshBorderLinetype);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getPenMeshBorderLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getPenMeshBorderLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setPenMeshBorderLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setPenMeshBorderLayingRepresentation(IntPtr ptr, int PenMeshBorder);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getPenDiagonalLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getPenDiagonalLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setPenDiagonalLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setPenDiagonalLayingRepresentation(IntPtr ptr, int PenDiagonal);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getPenMeshnameTextLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getPenMeshnameTextLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setPenMeshnameTextLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setPenMeshnameTextLayingRepresentation(IntPtr ptr, int PenMeshnameText);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getPenMeasurementTextLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getPenMeasurementTextLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setPenMeasurementTextLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setPenMeasurementTextLayingRepresentation(IntPtr ptr, int PenMeasurementText);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getPenPositionLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getPenPositionLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setPenPositionLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setPenPositionLayingRepresentation(IntPtr ptr, int PenPosition);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getFontMeshnameLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getFontMeshnameLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setFontMeshnameLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setFontMeshnameLayingRepresentation(IntPtr ptr, int FontMeshname);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getFontMeasurementTextLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getFontMeasurementTextLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setFontMeasurementTextLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setFontMeasurementTextLayingRepresentation(IntPtr ptr, int FontMeasurementText);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getFontPositionLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getFontPositionLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setFontPositionLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setFontPositionLayingRepresentation(IntPtr ptr, int FontPosition);

	 /// <summary>
	 /// The two text heights are the only double-valued settings in this class; every other setting
	 /// is an int.
	 /// </summary>
	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getTextHeightMeshnameLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern double MeshLaying_getTextHeightMeshnameLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setTextHeightMeshnameLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setTextHeightMeshnameLayingRepresentation(IntPtr ptr, double TextHeightMeshname);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getTextHeightMeasurementTextLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern double MeshLaying_getTextHeightMeasurementTextLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setTextHeightMeasurementTextLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setTextHeightMeasurementTextLayingRepresentation(IntPtr ptr, double TextHeightMeasurementText);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getKindOfRepresentationLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getKindOfRepresentationLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setKindOfRepresentationLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setKindOfRepresentationLayingRepresentation(IntPtr ptr, int KindOfRepresentation);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getCoveringTextLayingRepresentation", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getCoveringTextLayingRepresentation(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setCoveringTextLayingRepresentation", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setCoveringTextLayingRepresentation(IntPtr ptr, int CoveringText);
	// \endcond

    
	public bool Equals(LayingRepresentation other)
	{
		// Compares all thirteen settings in a fixed order and returns false at the first
		// difference. Each value is fetched fresh from the native getters, and the handles
		// themselves are never compared, so two separate native objects with equal settings count
		// as equal. For example, if every setting matches except CoveringText (0 against 1), the
		// method makes twelve reads on each side and returns false only at the last check. other
		// must not be null, because its properties are read directly. The double settings use
		// double.Equals, which treats NaN as equal to NaN.
		if(!this.MeshBorderLinetype.Equals(other.MeshBorderLinetype))
			return false;
		if(!this.PenMeshBorder.Equals(other.PenMeshBorder))
			return false;
		if(!this.PenDiagonal.Equals(other.PenDiagonal))
			return false;
		if(!this.PenMeshnameText.Equals(other.PenMeshnameText))
			return false;
		if(!this.PenMeasurementText.Equals(other.PenMeasurementText))
			return false;
		if(!this.PenPosition.Equals(other.PenPosition))
			return false;
		if(!this.FontMeshname.Equals(other.FontMeshname))
			return false;
		if(!this.FontMeasurementText.Equals(other.FontMeasurementText))
			return false;
		if(!this.FontPosition.Equals(other.FontPosition))
			return false;
		if(!this.TextHeightMeshname.Equals(other.TextHeightMeshname))
			return false;
		if(!this.TextHeightMeasurementText.Equals(other.TextHeightMeasurementText))
			return false;
		if(!this.KindOfRepresentation.Equals(other.KindOfRepresentation))
			return false;
		if(!this.CoveringText.Equals(other.CoveringText))
			return false;
		return true;
	}

	/// <summary>
	/// Returns null for a wrapper without a handle. Otherwise it wraps the clone export's new
	/// handle in a fresh instance, which owns that handle and destroys it independently of this
	/// one.
	/// </summary>
	public LayingRepresentation MakeClone()
	{
       if(_sharedPtr == IntPtr.Zero)
	      return null;
   	   return new LayingRepresentation(MeshLaying_makeCloneLayingRepresentation(_sharedPtr));
	}

	/// <summary>
	/// Inside this class, calls to MemberwiseClone resolve here and throw. A shallow copy would
	/// leave two wrappers sharing one handle, and each finalizer would then destroy it.
	/// </summary>
	private new object MemberwiseClone()
	{
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	/// <summary>
	/// ICloneable entry point; it returns exactly what MakeClone returns, including null when there
	/// is no handle.
	/// </summary>
	public object Clone()
	{
        return this.MakeClone();
	}

	
	

	/// \brief Create empty Smart Pointer
	/// 
	/// Creates an empty Smart Pointer and retrieves its shared instance pointer.
    public static IntPtr CreateNonOwnedEmptySharedPtr()
	  {
        // The returned handle belongs to no wrapper. The caller either releases it through
        // DestroySharedPtr or hands it to the IntPtr constructor, which adopts it.
        return MeshLaying_makeEmptySharedPtrLayingRepresentation();
	  }

	/// \brief Create new class instance

    

    public LayingRepresentation()
    {
		// The native object is created first so that a Default method found below can already use
		// the properties.
		_sharedPtr = MeshLaying_makeLayingRepresentation();
        // GetType gives the runtime type, so a public method named DefaultLayingRepresentation on
        // a derived class is found too. It is invoked with no arguments. If that name is
        // overloaded, GetMethod throws AmbiguousMatchException.
        var method = this.GetType().GetMethod("DefaultLayingRepresentation");
        if (method != null)
              method.Invoke(this, null);
    }
    

    /// \internal 
    
    
    public LayingRepresentation(IntPtr psharedptr)
    {
		// Adopts the handle without copying it, and the finalizer will destroy it. The same handle
		// must therefore not be given to a second wrapper or also passed to DestroySharedPtr.
		_sharedPtr = psharedptr;
	}
    
	
	/// <summary>
	/// Gets a further handle from the copy export and does not store it; it returns Zero when this
	/// wrapper has no handle. Whoever receives the result is responsible for it, because the
	/// finalizer destroys only _sharedPtr.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
	    if (_sharedPtr != IntPtr.Zero)
		{
		    return MeshLaying_makeCopyLayingRepresentation(_sharedPtr);
        }
		return IntPtr.Zero;
    }

    /// \internal
    /// \brief Test whether a shared pointer is empty
    
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        // Zero counts as empty without calling into native code; any other value is checked by the
        // native export.
        return (psharedptr == IntPtr.Zero) ? true : MeshLaying_isEmptySharedPtrLayingRepresentation(psharedptr);
    }

	/// \internal
	/// \brief Destroy a shared pointer
	/// 
	/// Destroys a shared pointer.
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
	    // Zero is ignored, so passing a missing handle is harmless.
	    if (psharedptr != IntPtr.Zero)
		{
			MeshLaying_destroyLayingRepresentation(psharedptr);
		}
    }

	  /// \brief Deconstruct object
	  /// 
	  /// Calls the Destroy function of the underlying C interface.
      ~LayingRepresentation()
      {
        // Locks on the instance itself. The check-then-zero sequence below means the destroy
        // export runs at most once for this field.
        lock(this) {
	    if (_sharedPtr != IntPtr.Zero)
		{
			MeshLaying_destroyLayingRepresentation(_sharedPtr);
			// Puts the wrapper into the no-handle state that MakeClone and CreateNonOwnedSharedPtr
			// test for.
			_sharedPtr = IntPtr.Zero;
		}
		}
      }

    /// \brief Returns shared pointer
    /// 
    /// Returns shared pointer.
    public IntPtr SharedPtr { get { return _sharedPtr; } }

	/// \brief Get method for MeshBorderLinetype
	/// 
	///  Get method for MeshBorderLinetype
		public int MeshBorderLinetype
	{
        // Like every other accessor here, this passes _sharedPtr with no zero check, so on a
        // wrapper without a handle the native export receives a zero pointer.
        get {
        return MeshLaying_getMeshBorderLinetypeLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setMeshBorderLinetypeLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for PenMeshBorder
	/// 
	///  Get method for PenMeshBorder
		public int PenMeshBorder
	{
        get {
        return MeshLaying_getPenMeshBorderLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setPenMeshBorderLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for PenDiagonal
	/// 
	///  Get method for PenDiagonal
		public int PenDiagonal
	{
        get {
        return MeshLaying_getPenDiagonalLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setPenDiagonalLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for PenMeshnameText
	/// 
	///  Get method for PenMeshnameText
		public int PenMeshnameText
	{
        get {
        return MeshLaying_getPenMeshnameTextLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setPenMeshnameTextLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for PenMeasurementText
	/// 
	///  Get method for PenMeasurementText
		public int PenMeasurementText
	{
        get {
        return MeshLaying_getPenMeasurementTextLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setPenMeasurementTextLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for PenPosition
	/// 
	///  Get method for PenPosition
		public int PenPosition
	{
        get {
        return MeshLaying_getPenPositionLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setPenPositionLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for FontMeshname
	/// 
	///  Get method for FontMeshname
		public int FontMeshname
	{
        get {
        return MeshLaying_getFontMeshnameLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setFontMeshnameLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for FontMeasurementText
	/// 
	///  Get method for FontMeasurementText
		public int FontMeasurementText
	{
        get {
        return MeshLaying_getFontMeasurementTextLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setFontMeasurementTextLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for FontPosition
	/// 
	///  Get method for FontPosition
		public int FontPosition
	{
        get {
        return MeshLaying_getFontPositionLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setFontPositionLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for TextHeightMeshname
	/// 
	///  Get method for TextHeightMeshname
		public double TextHeightMeshname
	{
        // Returns the double exactly as the native getter reports it; no rounding or unit
        // conversion happens on this side.
        get {
        return MeshLaying_getTextHeightMeshnameLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setTextHeightMeshnameLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for TextHeightMeasurementText
	/// 
	///  Get method for TextHeightMeasurementText
		public double TextHeightMeasurementText
	{
        get {
        return MeshLaying_getTextHeightMeasurementTextLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setTextHeightMeasurementTextLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for KindOfRepresentation
	/// 
	///  Get method for KindOfRepresentation
		public int KindOfRepresentation
	{
        get {
        return MeshLaying_getKindOfRepresentationLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setKindOfRepresentationLayingRepresentation( this._sharedPtr, value );
        }
    }
	/// \brief Get method for CoveringText
	/// 
	///  Get method for CoveringText
		public int CoveringText
	{
        get {
        return MeshLaying_getCoveringTextLayingRepresentation( this._sharedPtr);
        }
        set {
        MeshLaying_setCoveringTextLayingRepresentation( this._sharedPtr, value );
        }
    }
}

/// <summary>
/// Native object holding one int (Bewnum), three nested wrapped objects and a vector of LayingRow
/// elements. Nested values come back as new wrappers on every read.
/// </summary>
[Serializable()] 
[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Security","CA2109")]
public class MeshLaying : IEquatable<MeshLaying>, IHasSharedPtr, ICloneable
{
    /// <summary>
    /// Native handle owned by this instance, following the same Zero-means-none rule as in
    /// LayingRepresentation.
    /// </summary>
    protected IntPtr _sharedPtr;

    // \cond
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeMeshLaying", CharSet = CharSet.Unicode)]  
    private static extern IntPtr MeshLaying_makeMeshLaying();

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeCopyMeshLaying", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_makeCopyMeshLaying(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeCloneMeshLaying", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_makeCloneMeshLaying(IntPtr ptr);

		[DllImport("dkse-x64.dll", EntryPoint="MeshLaying_makeEmptySharedPtrMeshLaying", CharSet = CharSet.Unicode)]
		private static extern IntPtr MeshLaying_makeEmptySharedPtrMeshLaying();

	  [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_isEmptySharedPtrMeshLaying", CharSet = CharSet.Unicode)]
		private static extern bool MeshLaying_isEmptySharedPtrMeshLaying(IntPtr ptr);


    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_destroyMeshLaying", CharSet = CharSet.Unicode)]
    private static extern void MeshLaying_destroyMeshLaying(IntPtr ptr);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getBewnumMeshLaying", CharSet = CharSet.Unicode)]  
		private static extern int MeshLaying_getBewnumMeshLaying(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setBewnumMeshLaying", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setBewnumMeshLaying(IntPtr ptr, int Bewnum);

	 /// <summary>
	 /// The nested-object getters return a raw handle, which the matching property wraps. Every
	 /// read therefore produces a handle that the new wrapper owns.
	 /// </summary>
	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getRepresentationDataMeshLaying", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_getRepresentationDataMeshLaying(IntPtr ptr);

    /// <summary>
    /// The setters receive the handle of the caller's wrapper itself, not a copy made here, and the
    /// caller's wrapper goes on owning it.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setRepresentationDataMeshLaying", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setRepresentationDataMeshLaying(IntPtr ptr, IntPtr RepresentationData);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getConstructionDataMeshLaying", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_getConstructionDataMeshLaying(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setConstructionDataMeshLaying", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setConstructionDataMeshLaying(IntPtr ptr, IntPtr ConstructionData);

	 [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getLayingAttributesMeshLaying", CharSet = CharSet.Unicode)]  
		private static extern IntPtr MeshLaying_getLayingAttributesMeshLaying(IntPtr ptr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setLayingAttributesMeshLaying", CharSet = CharSet.Unicode)]
		private static extern void MeshLaying_setLayingAttributesMeshLaying(IntPtr ptr, IntPtr LayingAttributes);

    //! @name Methods of LayingRows
	[DllImport("dkse-x64.dll", EntryPoint="MeshLaying_resizeLayingRowsMeshLaying", CharSet = CharSet.Unicode)]
	private static extern void MeshLaying_resizeLayingRowsMeshLaying(IntPtr ptr, int newSize);
    //! @}
    //! @name Methods of event list LayingRows
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_addLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! void function(IntPtr SharedPtr, IntPtr SharedPtr_Element);
	private static extern void MeshLaying_addLayingRowsMeshLaying(IntPtr ptr, IntPtr objSharedPtr);
    
    /// <summary>
    /// The list edit exports (add above, then clear, insert, remove and removeAt) are never called
    /// directly in this class. The LayingRows getter hands them to the list wrapper, so edits made
    /// on the list reach the native vector.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_clearLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! void function(IntPtr SharedPtr);
	private static extern void MeshLaying_clearLayingRowsMeshLaying(IntPtr ptr);
    
	/// <summary>
	/// Insert works by index. Remove matches an element handle and reports success as a bool, while
	/// removeAt works by index and returns nothing.
	/// </summary>
	[DllImport("dkse-x64.dll", EntryPoint="MeshLaying_insertLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! void function(IntPtr SharedPtr, int idx, IntPtr SharedPtr_Element);
	private static extern void MeshLaying_insertLayingRowsMeshLaying(IntPtr ptr, int idx, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_removeLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! bool function(IntPtr SharedPtr, IntPtr SharedPtr_Element);
	private static extern bool MeshLaying_removeLayingRowsMeshLaying(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_removeAtLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! void function(IntPtr SharedPtr, int idx);
	private static extern void MeshLaying_removeAtLayingRowsMeshLaying(IntPtr ptr, int idx);
    //! @}

    //! @name Methods of ListWrapper LayingRows
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_getLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! void function( IDCAllocArrayInterface* retVal, IntPtr SharedPtr );
	private static extern void MeshLaying_getLayingRowsMeshLaying(ref ArrayFromC retVal, IntPtr ptr);
    
    /// <summary>
    /// The get export fills an ArrayFromC passed by ref. The set export takes one by value, which
    /// the LayingRows setter builds from the elements' handles.
    /// </summary>
    [DllImport("dkse-x64.dll", EntryPoint="MeshLaying_setLayingRowsMeshLaying", CharSet = CharSet.Unicode)]  
    //! void function(IntPtr SharedPtr, IntPtr LayingRowsList);
		private static extern void MeshLaying_setLayingRowsMeshLaying(IntPtr ptr, ArrayFromC LayingRows);
    //! @}

	// \endcond

   


	  

   
	    
	public bool Equals(MeshLaying other)
	{
		// Compares Bewnum first, then each nested object in turn. When both are null, that pair
		// counts as equal; when only one is null, the method returns false; when both are present,
		// their own Equals decides. For example, if this has RepresentationData and other has
		// none, then (false) != (true) holds and the method returns false before ConstructionData
		// is read. Each property access builds a new wrapper, so RepresentationData can be read up
		// to three times on each side.
		if(!this.Bewnum.Equals(other.Bewnum))
			return false;
		if((this.RepresentationData == null) != (other.RepresentationData == null))
			return false;
		if(this.RepresentationData != null && other.RepresentationData != null)
		{
			if(!this.RepresentationData.Equals(other.RepresentationData))
				return false;
		}
		if((this.ConstructionData == null) != (other.ConstructionData == null))
			return false;
		if(this.ConstructionData != null && other.ConstructionData != null)
		{
			if(!this.ConstructionData.Equals(other.ConstructionData))
				return false;
		}
		if((this.LayingAttributes == null) != (other.LayingAttributes == null))
			return false;
		if(this.LayingAttributes != null && other.LayingAttributes != null)
		{
			if(!this.LayingAttributes.Equals(other.LayingAttributes))
				return false;
		}
		// Rows are compared with ListWrapper<LayingRow>.Equals on two list wrappers freshly built
		// by the LayingRows getter.
		if(!this.LayingRows.Equals(other.LayingRows))
			return false;
		return true;
	}

	/// <summary>
	/// Same rule as LayingRepresentation.MakeClone: null without a handle, otherwise a new wrapper
	/// that owns the clone export's handle.
	/// </summary>
	public MeshLaying MakeClone()
	{
       if(_sharedPtr == IntPtr.Zero)
	      return null;
   	   return new MeshLaying(MeshLaying_makeCloneMeshLaying(_sharedPtr));
	}

	/// <summary>
	/// Makes MemberwiseClone throw inside this class, so two wrappers can never share one handle
	/// and destroy it twice.
	/// </summary>
	private new object MemberwiseClone()
	{
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	public object Clone()
	{
        return this.MakeClone();
	}

	
	

	/// \brief Create empty Smart Pointer
	/// 
	/// Creates an empty Smart Pointer and retrieves its shared instance pointer.
    public static IntPtr CreateNonOwnedEmptySharedPtr()
	  {
        return MeshLaying_makeEmptySharedPtrMeshLaying();
	  }

	/// \brief Create new class instance

    

    public MeshLaying()
    {
		_sharedPtr = MeshLaying_makeMeshLaying();
        // The runtime type is searched for a public method named DefaultMeshLaying, which runs
        // after the native object exists; if none is found, construction ends here.
        var method = this.GetType().GetMethod("DefaultMeshLaying");
        if (method != null)
              method.Invoke(this, null);
    }
    

    /// \internal 
    
    
    public MeshLaying(IntPtr psharedptr)
    {
		_sharedPtr = psharedptr;
	}
    
	
	/// <summary>
	/// Returns an unstored copy handle, or Zero without one. The LayingRows getter calls this on
	/// every read to give each list wrapper a handle of its own.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
	    if (_sharedPtr != IntPtr.Zero)
		{
		    return MeshLaying_makeCopyMeshLaying(_sharedPtr);
        }
		return IntPtr.Zero;
    }

    /// \internal
    /// \brief Test whether a shared pointer is empty
    
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        // Zero is reported as empty without a native call; any other handle is checked by the
        // export.
        return (psharedptr == IntPtr.Zero) ? true : MeshLaying_isEmptySharedPtrMeshLaying(psharedptr);
    }

	/// \internal
	/// \brief Destroy a shared pointer
	/// 
	/// Destroys a shared pointer.
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
	    if (psharedptr != IntPtr.Zero)
		{
			MeshLaying_destroyMeshLaying(psharedptr);
		}
    }

	  /// \brief Deconstruct object
	  /// 
	  /// Calls the Destroy function of the underlying C interface.
      ~MeshLaying()
      {
        // Under the instance lock, destroys the owned handle once and zeroes the field.
        lock(this) {
	    if (_sharedPtr != IntPtr.Zero)
		{
			MeshLaying_destroyMeshLaying(_sharedPtr);
			_sharedPtr = IntPtr.Zero;
		}
		}
      }

    /// \brief Returns shared pointer
    /// 
    /// Returns shared pointer.
    public IntPtr SharedPtr { get { return _sharedPtr; } }

	/// \brief Get method for Bewnum
	/// 
	///  Get method for Bewnum
		public int Bewnum
	{
        get {
        return MeshLaying_getBewnumMeshLaying( this._sharedPtr);
        }
        set {
        MeshLaying_setBewnumMeshLaying( this._sharedPtr, value );
        }
    }
	/// \brief Get method for RepresentationData
	/// 
	///  Get method for RepresentationData
		public LayingRepresentation RepresentationData
	{
        // Zero becomes null. Any other handle is adopted by a new LayingRepresentation, so two
        // reads give two distinct wrapper objects, each destroying its own handle.
        get {
        IntPtr retVal = MeshLaying_getRepresentationDataMeshLaying( this._sharedPtr);
        if (retVal == System.IntPtr.Zero)
            return null;
        return new LayingRepresentation(retVal);
        }
        // A null value clears the slot by passing Zero. Otherwise the handle of value itself is
        // passed, and value stays responsible for it.
        set {
            if (value == null)
                MeshLaying_setRepresentationDataMeshLaying( this._sharedPtr, System.IntPtr.Zero);
            else
            MeshLaying_setRepresentationDataMeshLaying( this._sharedPtr, value.SharedPtr );
        }
    }
	/// \brief Get method for ConstructionData
	/// 
	///  Get method for ConstructionData
		public LayingConstructionData ConstructionData
	{
        // Same pattern as RepresentationData: Zero gives null, otherwise a new
        // LayingConstructionData adopts the handle.
        get {
        IntPtr retVal = MeshLaying_getConstructionDataMeshLaying( this._sharedPtr);
        if (retVal == System.IntPtr.Zero)
            return null;
        return new LayingConstructionData(retVal);
        }
        set {
            if (value == null)
                MeshLaying_setConstructionDataMeshLaying( this._sharedPtr, System.IntPtr.Zero);
            else
            MeshLaying_setConstructionDataMeshLaying( this._sharedPtr, value.SharedPtr );
        }
    }
	/// \brief Get method for LayingAttributes
	/// 
	///  Get method for LayingAttributes
		public LayingAttributes LayingAttributes
	{
        // Same pattern: each read wraps a newly returned handle in a new LayingAttributes, or
        // returns null for Zero.
        get {
        IntPtr retVal = MeshLaying_getLayingAttributesMeshLaying( this._sharedPtr);
        if (retVal == System.IntPtr.Zero)
            return null;
        return new LayingAttributes(retVal);
        }
        set {
            if (value == null)
                MeshLaying_setLayingAttributesMeshLaying( this._sharedPtr, System.IntPtr.Zero);
            else
            MeshLaying_setLayingAttributesMeshLaying( this._sharedPtr, value.SharedPtr );
        }
    }

	    //! @name Access function to vector LayingRows
        public ListWrapper<LayingRow> LayingRows
		{
            // The native side fills an empty ArrayFromC with the element handles, and
            // DataAsListStructPtr turns it into a ListWrapper whose elements are built by the
            // lambda as LayingRow wrappers. The list also receives its own copy handle from
            // CreateNonOwnedSharedPtr, the destroy export and the five edit exports, so edits on
            // the list go back to the native vector through that handle.
            get {
                ArrayFromC LayingRowsArr = new ArrayFromC(0);
                MeshLaying_getLayingRowsMeshLaying(ref LayingRowsArr, _sharedPtr);
                
    			return ArrayFromCSpecialization.DataAsListStructPtr<LayingRow>(LayingRowsArr, (IntPtr intptr) => new LayingRow(intptr),
                    CreateNonOwnedSharedPtr(), MeshLaying_destroyMeshLaying, 
						MeshLaying_addLayingRowsMeshLaying,
						MeshLaying_clearLayingRowsMeshLaying,
						MeshLaying_insertLayingRowsMeshLaying,
						MeshLaying_removeLayingRowsMeshLaying,
						MeshLaying_removeAtLayingRowsMeshLaying);
            }
            // Replaces the whole native vector with the elements of value.
            set
            {
                ArrayFromC LayingRowsArr = new ArrayFromC(0);
                // Each element contributes its SharedPtr through the lambda, so the array carries
                // the element wrappers' own handles rather than copies.
                ArrayFromCSpecialization.ReadFromListStructPtr<LayingRow>(ref LayingRowsArr, value, (structPtr)=>structPtr.SharedPtr);
				MeshLaying_setLayingRowsMeshLaying(_sharedPtr, LayingRowsArr);
                // The array is disposed only after the set export has returned and no longer needs
                // it.
                LayingRowsArr.Dispose();
            }
        }
        //! @}

        //! @name Methods of LayingRows
		public void ResizeLayingRows(int newSize)
		{
            // Passes newSize straight to the resize export, with no range check on this side.
            MeshLaying_resizeLayingRowsMeshLaying(_sharedPtr, newSize);
		}
		//! @}
}
}
