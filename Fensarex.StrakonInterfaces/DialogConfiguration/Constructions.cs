/*
 * Wraps two native objects from dkse-x64.dll, Mask and ImageButton, in .NET classes that hold only
 * an IntPtr handle and forward every property read and write to a native getter or setter. Both
 * classes share one lifecycle: the parameterless constructor creates a native object and then runs
 * an optional Default method found by reflection, the IntPtr constructor adopts a handle it is
 * given, and the finalizer destroys whatever handle the instance still holds. Strings cross the
 * boundary in ArrayFromC buffers, while numbers and flags pass by value. Cloning asks the native
 * side for a new object and wraps it, and Equals compares property values rather than handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// All seven properties read and write through the single handle in _sharedPtr, so a Mask keeps
    /// no managed copy of its values and every read reflects the current native state.
    /// </summary>
    [Serializable]
    public class Mask: IEquatable<Mask>,IHasSharedPtr,ICloneable
    {
	 #region Constructors
        #region SharedPtr Constructors
        /// <summary>
        /// IntPtr.Zero means no native object. Any other value is owned by this instance and
        /// released in the finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;

	/// <summary>
	/// In this class, every handle returned by a make function is released through destroy, either
	/// by the finalizer of the wrapper that adopted it or by an explicit DestroySharedPtr call.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static IntPtr DialogConfiguration_makeMask();
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static IntPtr DialogConfiguration_makeCopyMask(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static IntPtr DialogConfiguration_makeCloneMask(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
     	extern static IntPtr DialogConfiguration_makeEmptySharedPtrMask();
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static bool DialogConfiguration_isEmptySharedPtrMask(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
     	extern static void DialogConfiguration_destroyMask(IntPtr ptr);





	/// <summary>
	/// String getters take the result buffer by ref so the native side can fill it. String setters
	/// take a buffer that was already filled from the .NET string.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getNameMask(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setNameMask(IntPtr ptr,ArrayFromC Name);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getInvisibleWhenMask(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setInvisibleWhenMask(IntPtr ptr,ArrayFromC InvisibleWhen);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getReadOnlyWhenMask(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setReadOnlyWhenMask(IntPtr ptr,ArrayFromC ReadOnlyWhen);
	/// <summary>
	/// Row and Column cross as plain doubles by value, so no buffer or disposal is involved.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static double DialogConfiguration_getRowMask(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setRowMask(IntPtr ptr,double Row);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static double DialogConfiguration_getColumnMask(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setColumnMask(IntPtr ptr,double Column);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getImageFileMask(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setImageFileMask(IntPtr ptr,ArrayFromC ImageFile);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getNumericSuffixMask(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setNumericSuffixMask(IntPtr ptr,ArrayFromC NumericSuffix);

        #endregion
	#endregion
  #region interface for IEquatable<Mask>
     /// <summary>
     /// Properties are compared in declaration order, each read costing one native call per side,
     /// and the method returns at the first mismatch. A null other throws on the first property
     /// read. Double.Equals treats NaN as equal to NaN, so two masks whose Row is NaN still match.
     /// Equals(object) and GetHashCode are not overridden here, so untyped comparisons and hash
     /// collections use reference identity.
     /// </summary>
     public bool Equals(Mask other)
     {
           if( !Name.Equals(other.Name) ) return false;
           if( !InvisibleWhen.Equals(other.InvisibleWhen) ) return false;
           if( !ReadOnlyWhen.Equals(other.ReadOnlyWhen) ) return false;
           if( !Row.Equals(other.Row) ) return false;
           if( !Column.Equals(other.Column) ) return false;
           if( !ImageFile.Equals(other.ImageFile) ) return false;
           if( !NumericSuffix.Equals(other.NumericSuffix) ) return false;
           return true;
      }
      #endregion
  #region interface for ICloneable
      /// <summary>
      /// Returns null for a wrapper with no handle; otherwise the new Mask adopts the handle from
      /// the native clone and will destroy it in its own finalizer.
      /// </summary>
      public Mask MakeClone()
      {
          if(_sharedPtr==IntPtr.Zero) return null; 
	  return new Mask (DialogConfiguration_makeCloneMask(_sharedPtr));
      }
      /// <summary>
      /// Inside this class, a call to MemberwiseClone resolves here and throws. A field copy would
      /// give two wrappers the same handle, and both finalizers would destroy it.
      /// </summary>
      private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
      /// <summary>
      /// Returns the result of MakeClone as object, so it can also be null.
      /// </summary>
      public object Clone() { 
	  return MakeClone();
        }
      #endregion
  #region static Create and Dispose routines
      /// <summary>
      /// The returned handle belongs to no wrapper; the caller releases it with DestroySharedPtr or
      /// passes it to the IntPtr constructor to hand over ownership.
      /// </summary>
      public static IntPtr CreateNonOwnedEmptySharedPtr() {return DialogConfiguration_makeEmptySharedPtrMask();}
      #endregion
  #region constructors
        public Mask()
   {
      // The native object exists before the Default method runs, so that method can already set
      // properties through the handle.
      _sharedPtr = DialogConfiguration_makeMask();
      // GetMethod looks up a public method by name on the runtime type, so a derived or extending
      // class can supply DefaultMask. It is invoked with no arguments, so a DefaultMask that takes
      // parameters makes Invoke throw.
      var defaultmethodinfo= this.GetType().GetMethod("DefaultMask");
      if(defaultmethodinfo!=null) {
	      defaultmethodinfo.Invoke(this,null);
      }
   }
        /// <summary>
        /// Takes the handle without copying it. This instance's finalizer will destroy it, so the
        /// same handle must not be given to a second wrapper or destroyed elsewhere.
        /// </summary>
        public Mask(IntPtr psharedptr)
   {
      _sharedPtr = psharedptr;
   }
   #endregion

   #region interface for IHasSharedPtr
   /// <summary>
   /// Unlike SharedPtr, this returns a fresh handle from the native copy function that this wrapper
   /// does not track, so the caller is responsible for releasing it. A wrapper without a handle
   /// yields Zero instead.
   /// </summary>
   public IntPtr CreateNonOwnedSharedPtr()
   {
     if(_sharedPtr!=IntPtr.Zero) 
         return DialogConfiguration_makeCopyMask(_sharedPtr);
     else
         return IntPtr.Zero;
   }
   /// <summary>
   /// Zero counts as empty without a native call; any other value is checked by the native side,
   /// for example a handle from CreateNonOwnedEmptySharedPtr.
   /// </summary>
   public static bool IsEmptySharedPtr(IntPtr psharedptr)
   {
     if(psharedptr!=IntPtr.Zero) 
         return DialogConfiguration_isEmptySharedPtrMask(psharedptr);
     else
         return true;
   }
   /// <summary>
   /// Zero is ignored, so this can be called on a handle that was never filled.
   /// </summary>
   public static void DestroySharedPtr(IntPtr psharedptr)
   {
     if(psharedptr!=IntPtr.Zero) 
         DialogConfiguration_destroyMask(psharedptr);
   }
   #endregion
   #region destructor
       ~Mask()
    {
        // Locks on the instance so the destroy and the reset of the field happen together.
        // Clearing the field means any later check against Zero on this instance skips the
        // already-destroyed handle.
        lock (this)
        {
	    if(_sharedPtr!=IntPtr.Zero)
	    {
                DialogConfiguration_destroyMask(_sharedPtr);
	        _sharedPtr=IntPtr.Zero;
	    }
        }
    }
    #endregion

   #region properties
   /// <summary>
   /// Returns the owned handle itself, not a copy. Destroying it elsewhere would leave the
   /// finalizer destroying it again.
   /// </summary>
   public IntPtr SharedPtr{
     get{
        return _sharedPtr;
    }
   }






	public string Name {
	   get {
                 // Each read starts from an empty buffer of size zero, which the native getter
                 // then fills by ref.
                 UInt32 U32Zero = 0;
                 var _Name =new ArrayFromC(U32Zero);
		 DialogConfiguration_getNameMask( ref _Name,_sharedPtr);
                 // The lambda naming this property is passed to DataAsString together with the
                 // buffer contents.
                 return _Name.DataAsString(() => Name);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 // This local shadows the property, so Name inside the setter means the buffer.
                 // Name.Dispose releases the buffer, not the stored value.
                 var Name =new ArrayFromC(U32Zero);
		 Name.ReadFrom( value);
		 DialogConfiguration_setNameMask(_sharedPtr, Name);
		 Name.Dispose();
           }
	}

	/// <summary>
	/// Same buffer pattern as Name, with its own native getter and setter pair.
	/// </summary>
	public string InvisibleWhen {
	   get {
                 UInt32 U32Zero = 0;
                 var _InvisibleWhen =new ArrayFromC(U32Zero);
		 DialogConfiguration_getInvisibleWhenMask( ref _InvisibleWhen,_sharedPtr);
                 return _InvisibleWhen.DataAsString(() => InvisibleWhen);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 var InvisibleWhen =new ArrayFromC(U32Zero);
		 InvisibleWhen.ReadFrom( value);
		 DialogConfiguration_setInvisibleWhenMask(_sharedPtr, InvisibleWhen);
		 InvisibleWhen.Dispose();
           }
	}

	public string ReadOnlyWhen {
	   get {
                 UInt32 U32Zero = 0;
                 var _ReadOnlyWhen =new ArrayFromC(U32Zero);
		 DialogConfiguration_getReadOnlyWhenMask( ref _ReadOnlyWhen,_sharedPtr);
                 return _ReadOnlyWhen.DataAsString(() => ReadOnlyWhen);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 var ReadOnlyWhen =new ArrayFromC(U32Zero);
		 ReadOnlyWhen.ReadFrom( value);
		 DialogConfiguration_setReadOnlyWhenMask(_sharedPtr, ReadOnlyWhen);
		 ReadOnlyWhen.Dispose();
           }
	}

	/// <summary>
	/// Each access is one native call; nothing is cached, so repeated reads cost repeated calls.
	/// </summary>
	public double Row {
	   get {
	         return  DialogConfiguration_getRowMask(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setRowMask(_sharedPtr,value);
           }
	}

	public double Column {
	   get {
	         return  DialogConfiguration_getColumnMask(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setColumnMask(_sharedPtr,value);
           }
	}

	public string ImageFile {
	   get {
                 UInt32 U32Zero = 0;
                 var _ImageFile =new ArrayFromC(U32Zero);
		 DialogConfiguration_getImageFileMask( ref _ImageFile,_sharedPtr);
                 return _ImageFile.DataAsString(() => ImageFile);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 var ImageFile =new ArrayFromC(U32Zero);
		 ImageFile.ReadFrom( value);
		 DialogConfiguration_setImageFileMask(_sharedPtr, ImageFile);
		 ImageFile.Dispose();
           }
	}

	/// <summary>
	/// Last of Mask's string properties; it follows the same fill, call and dispose sequence as
	/// Name.
	/// </summary>
	public string NumericSuffix {
	   get {
                 UInt32 U32Zero = 0;
                 var _NumericSuffix =new ArrayFromC(U32Zero);
		 DialogConfiguration_getNumericSuffixMask( ref _NumericSuffix,_sharedPtr);
                 return _NumericSuffix.DataAsString(() => NumericSuffix);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 var NumericSuffix =new ArrayFromC(U32Zero);
		 NumericSuffix.ReadFrom( value);
		 DialogConfiguration_setNumericSuffixMask(_sharedPtr, NumericSuffix);
		 NumericSuffix.Dispose();
           }
	}

   #endregion
  }

    /// <summary>
    /// Same handle, ownership and lifecycle pattern as Mask, with nine properties that add Border,
    /// Toggle, File, ButtonRow and ButtonColumn.
    /// </summary>
    [Serializable]
    public class ImageButton: IEquatable<ImageButton>,IHasSharedPtr,ICloneable
    {
	 #region Constructors
        #region SharedPtr Constructors
        protected IntPtr _sharedPtr;

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static IntPtr DialogConfiguration_makeImageButton();
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static IntPtr DialogConfiguration_makeCopyImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static IntPtr DialogConfiguration_makeCloneImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
     	extern static IntPtr DialogConfiguration_makeEmptySharedPtrImageButton();
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        extern static bool DialogConfiguration_isEmptySharedPtrImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
     	extern static void DialogConfiguration_destroyImageButton(IntPtr ptr);





	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getNameImageButton(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setNameImageButton(IntPtr ptr,ArrayFromC Name);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getInvisibleWhenImageButton(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setInvisibleWhenImageButton(IntPtr ptr,ArrayFromC InvisibleWhen);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static double DialogConfiguration_getRowImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setRowImageButton(IntPtr ptr,double Row);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static double DialogConfiguration_getColumnImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setColumnImageButton(IntPtr ptr,double Column);
	/// <summary>
	/// Border crosses as an int and Toggle as a bool. A bool return uses the default four-byte BOOL
	/// marshaling, where any nonzero value reads as true.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static int DialogConfiguration_getBorderImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setBorderImageButton(IntPtr ptr,int Border);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static bool DialogConfiguration_getToggleImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setToggleImageButton(IntPtr ptr,bool Toggle);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_getFileImageButton(ref ArrayFromC retVal,IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setFileImageButton(IntPtr ptr,ArrayFromC File);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static double DialogConfiguration_getButtonRowImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setButtonRowImageButton(IntPtr ptr,double ButtonRow);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static double DialogConfiguration_getButtonColumnImageButton(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
     	extern static void DialogConfiguration_setButtonColumnImageButton(IntPtr ptr,double ButtonColumn);

        #endregion
	#endregion
  #region interface for IEquatable<ImageButton>
     /// <summary>
     /// Same early-exit comparison as Mask.Equals, covering all nine properties in order. A null
     /// other throws, and NaN in Row, Column, ButtonRow or ButtonColumn compares equal to NaN.
     /// </summary>
     public bool Equals(ImageButton other)
     {
           if( !Name.Equals(other.Name) ) return false;
           if( !InvisibleWhen.Equals(other.InvisibleWhen) ) return false;
           if( !Row.Equals(other.Row) ) return false;
           if( !Column.Equals(other.Column) ) return false;
           if( !Border.Equals(other.Border) ) return false;
           if( !Toggle.Equals(other.Toggle) ) return false;
           if( !File.Equals(other.File) ) return false;
           if( !ButtonRow.Equals(other.ButtonRow) ) return false;
           if( !ButtonColumn.Equals(other.ButtonColumn) ) return false;
           return true;
      }
      #endregion
  #region interface for ICloneable
      /// <summary>
      /// Returns null without a handle; otherwise the new wrapper adopts the native clone's handle.
      /// </summary>
      public ImageButton MakeClone()
      {
          if(_sharedPtr==IntPtr.Zero) return null; 
	  return new ImageButton (DialogConfiguration_makeCloneImageButton(_sharedPtr));
      }
      /// <summary>
      /// Throws for the same reason as in Mask: a copied field would share one handle between two
      /// finalizers.
      /// </summary>
      private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
      public object Clone() { 
	  return MakeClone();
        }
      #endregion
  #region static Create and Dispose routines
      /// <summary>
      /// The caller owns the returned handle until it is passed to DestroySharedPtr or adopted by
      /// the IntPtr constructor.
      /// </summary>
      public static IntPtr CreateNonOwnedEmptySharedPtr() {return DialogConfiguration_makeEmptySharedPtrImageButton();}
      #endregion
  #region constructors
        public ImageButton()
   {
      _sharedPtr = DialogConfiguration_makeImageButton();
      // Runs a public parameterless DefaultImageButton on the runtime type, if one exists, after
      // the native object has been created.
      var defaultmethodinfo= this.GetType().GetMethod("DefaultImageButton");
      if(defaultmethodinfo!=null) {
	      defaultmethodinfo.Invoke(this,null);
      }
   }
        /// <summary>
        /// Adopts the handle as is; this instance's finalizer destroys it.
        /// </summary>
        public ImageButton(IntPtr psharedptr)
   {
      _sharedPtr = psharedptr;
   }
   #endregion

   #region interface for IHasSharedPtr
   /// <summary>
   /// Hands out an untracked handle from the native copy function, or Zero when this wrapper has
   /// none.
   /// </summary>
   public IntPtr CreateNonOwnedSharedPtr()
   {
     if(_sharedPtr!=IntPtr.Zero) 
         return DialogConfiguration_makeCopyImageButton(_sharedPtr);
     else
         return IntPtr.Zero;
   }
   public static bool IsEmptySharedPtr(IntPtr psharedptr)
   {
     if(psharedptr!=IntPtr.Zero) 
         return DialogConfiguration_isEmptySharedPtrImageButton(psharedptr);
     else
         return true;
   }
   public static void DestroySharedPtr(IntPtr psharedptr)
   {
     if(psharedptr!=IntPtr.Zero) 
         DialogConfiguration_destroyImageButton(psharedptr);
   }
   #endregion
   #region destructor
       ~ImageButton()
    {
        // Same locked destroy-then-clear sequence as the Mask finalizer.
        lock (this)
        {
	    if(_sharedPtr!=IntPtr.Zero)
	    {
                DialogConfiguration_destroyImageButton(_sharedPtr);
	        _sharedPtr=IntPtr.Zero;
	    }
        }
    }
    #endregion

   #region properties
   /// <summary>
   /// The owned handle itself; callers must not destroy it.
   /// </summary>
   public IntPtr SharedPtr{
     get{
        return _sharedPtr;
    }
   }






	public string Name {
	   get {
                 UInt32 U32Zero = 0;
                 var _Name =new ArrayFromC(U32Zero);
		 DialogConfiguration_getNameImageButton( ref _Name,_sharedPtr);
                 return _Name.DataAsString(() => Name);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 var Name =new ArrayFromC(U32Zero);
		 Name.ReadFrom( value);
		 DialogConfiguration_setNameImageButton(_sharedPtr, Name);
		 Name.Dispose();
           }
	}

	public string InvisibleWhen {
	   get {
                 UInt32 U32Zero = 0;
                 var _InvisibleWhen =new ArrayFromC(U32Zero);
		 DialogConfiguration_getInvisibleWhenImageButton( ref _InvisibleWhen,_sharedPtr);
                 return _InvisibleWhen.DataAsString(() => InvisibleWhen);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 var InvisibleWhen =new ArrayFromC(U32Zero);
		 InvisibleWhen.ReadFrom( value);
		 DialogConfiguration_setInvisibleWhenImageButton(_sharedPtr, InvisibleWhen);
		 InvisibleWhen.Dispose();
           }
	}

	public double Row {
	   get {
	         return  DialogConfiguration_getRowImageButton(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setRowImageButton(_sharedPtr,value);
           }
	}

	public double Column {
	   get {
	         return  DialogConfiguration_getColumnImageButton(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setColumnImageButton(_sharedPtr,value);
           }
	}

	/// <summary>
	/// Border is read and written as an int with no range check on this side.
	/// </summary>
	public int Border {
	   get {
	         return  DialogConfiguration_getBorderImageButton(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setBorderImageButton(_sharedPtr,value);
           }
	}

	public bool Toggle {
	   get {
	         return  DialogConfiguration_getToggleImageButton(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setToggleImageButton(_sharedPtr,value);
           }
	}

	/// <summary>
	/// The locals use a leading underscore here, so File inside this property still refers to the
	/// property itself.
	/// </summary>
	public string File {
	   get {
                 UInt32 U32Zero = 0;
                 var _File =new ArrayFromC(U32Zero);
		 DialogConfiguration_getFileImageButton( ref _File,_sharedPtr);
                 return _File.DataAsString(() => File);
	   }
	   set {
                 UInt32 U32Zero = 0;
                 // The buffer is filled from the string, passed to the native setter, and disposed
                 // afterwards, as in Mask's setters.
                 var _File =new ArrayFromC(U32Zero);
		 _File.ReadFrom( value);
		 DialogConfiguration_setFileImageButton(_sharedPtr, _File);
		 _File.Dispose();
           }
	}

	public double ButtonRow {
	   get {
	         return  DialogConfiguration_getButtonRowImageButton(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setButtonRowImageButton(_sharedPtr,value);
           }
	}

	/// <summary>
	/// ButtonColumn, like ButtonRow, is a plain double forwarded by value.
	/// </summary>
	public double ButtonColumn {
	   get {
	         return  DialogConfiguration_getButtonColumnImageButton(_sharedPtr);
	   }
	   set {
	          DialogConfiguration_setButtonColumnImageButton(_sharedPtr,value);
           }
	}

   #endregion
  }


}
