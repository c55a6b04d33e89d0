/*
 * Wraps a native radio-button configuration object that is reached only through the opaque pointer
 * in _sharedPtr, so each property call crosses into the native library through P/Invoke.
 * Construction either creates a fresh native object, then runs a DefaultRadioButton method by
 * reflection if one exists, or adopts a pointer handed in by the caller. The finalizer destroys
 * that native object. String fields travel through ArrayFromC buffers, while integer fields pass
 * straight through. Equality compares all twelve properties one by one, and cloning asks the
 * native side for a clone rather than copying managed fields.
 */
#nullable disable

using System;
using System.Reflection;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
   [Serializable]
   public class RadioButton : IEquatable<RadioButton>, IHasSharedPtr, ICloneable
   {
	   /// <summary>
	   /// Creates the native object first, because a DefaultRadioButton method invoked afterwards
	   /// would set properties through _sharedPtr. GetType() finds the method on the runtime type,
	   /// so a subclass can supply it. Invoke with null arguments means such a method must take no
	   /// parameters. If no method is found, the object keeps whatever values the native
	   /// constructor gave it.
	   /// </summary>
	   public RadioButton()
	   {
		   _sharedPtr = RadioButton.DialogConfiguration_makeRadioButton();
		   var defaultMethodInfo = GetType().GetMethod("DefaultRadioButton");
		   if (defaultMethodInfo != null)
			   defaultMethodInfo.Invoke(this, null);
	   }

	   /// <summary>
	   /// Stores the pointer as given, without copying it. The finalizer later destroys it, so the
	   /// caller hands ownership over and should not also release the same pointer itself.
	   /// </summary>
	   public RadioButton(IntPtr psharedptr)
	   {
		   _sharedPtr = psharedptr;
	   }

	   /// <summary>
	   /// Uses the native copy call to produce a separate handle to the same object that this
	   /// instance does not track and its finalizer never frees, so the caller must release it, for
	   /// example through DestroySharedPtr. Returns zero when this instance holds no pointer.
	   /// </summary>
	   public IntPtr CreateNonOwnedSharedPtr()
	   {
		   return _sharedPtr != IntPtr.Zero ? RadioButton.DialogConfiguration_makeCopyRadioButton(_sharedPtr) : IntPtr.Zero;
	   }

	   /// <summary>
	   /// The returned empty handle is not tracked by any instance, so the caller owns its release
	   /// as well.
	   /// </summary>
	   public static IntPtr CreateNonOwnedEmptySharedPtr()
	   {
		   return DialogConfiguration_makeEmptySharedPtrRadioButton();
	   }

	   /// <summary>
	   /// A zero pointer counts as empty without a native call, and the short-circuit keeps zero
	   /// from ever reaching the native check.
	   /// </summary>
	   public static bool IsEmptySharedPtr( IntPtr psharedptr )
	   {
		   return !( psharedptr != IntPtr.Zero ) || DialogConfiguration_isEmptySharedPtrRadioButton( psharedptr );
	   }

	   /// <summary>
	   /// Zero is ignored, but any other value is handed to the native destroy call. Each handle
	   /// should therefore pass through here only once.
	   /// </summary>
	   public static void DestroySharedPtr( IntPtr psharedptr )
	   {
		   if( psharedptr != IntPtr.Zero )
			   DialogConfiguration_destroyRadioButton( psharedptr );
	   }

	   /// <summary>
	   /// Locks on the instance, destroys the native object, then zeroes the field so that a
	   /// repeated run finds nothing to destroy. The class has no Dispose, so this is the only
	   /// place an owned pointer is released.
	   /// </summary>
	   ~RadioButton()
	   {
		   lock( this )
		   {
			   if( _sharedPtr != IntPtr.Zero )
			   {
				   DialogConfiguration_destroyRadioButton( _sharedPtr );
				   _sharedPtr = IntPtr.Zero;
			   }
		   }
	   }

	   /// <summary>
	   /// Exposes the raw pointer without copying it, so it is only usable while this instance has
	   /// not been finalized.
	   /// </summary>
	   public IntPtr SharedPtr => _sharedPtr;

	   /// <summary>
	   /// Protected, so derived types share the same handle and ownership. Zero means no native
	   /// object is attached.
	   /// </summary>
	   protected IntPtr _sharedPtr;
	   
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern IntPtr DialogConfiguration_makeRadioButton(  );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern IntPtr DialogConfiguration_makeCopyRadioButton( IntPtr ptr );

	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern IntPtr DialogConfiguration_makeCloneRadioButton( IntPtr ptr );

	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern IntPtr DialogConfiguration_makeEmptySharedPtrRadioButton();

	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern bool DialogConfiguration_isEmptySharedPtrRadioButton( IntPtr ptr );

	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_destroyRadioButton( IntPtr ptr );

		  
	   /// <summary>
	   /// Each string getter passes an empty ArrayFromC by reference for the native side to fill,
	   /// then converts it with DataAsString.
	   /// </summary>
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getNameRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setNameRadioButton( [In] IntPtr ptr, [In] ArrayFromC Name /* hashed = String */ );
		  		  
	   public String Name
	   {
		   // The lambda passed to DataAsString refers to this property itself, and the same
		   // pattern repeats in every string getter below.
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getNameRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => Name); }
		   // The value is copied into a new buffer, lent to the native setter for the call, and
		   // disposed as soon as the call returns. The other string setters follow the same steps.
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setNameRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getInquiryTextRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setInquiryTextRadioButton( [In] IntPtr ptr, [In] ArrayFromC InquiryText /* hashed = String */ );
		  		  
	   public String InquiryText
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getInquiryTextRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => InquiryText); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setInquiryTextRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getInvisibleWhenRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setInvisibleWhenRadioButton( [In] IntPtr ptr, [In] ArrayFromC InvisibleWhen /* hashed = String */ );
		  		  
	   public String InvisibleWhen
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getInvisibleWhenRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => InvisibleWhen); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setInvisibleWhenRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getReadOnlyWhenRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setReadOnlyWhenRadioButton( [In] IntPtr ptr, [In] ArrayFromC ReadOnlyWhen /* hashed = String */ );
		  		  
	   public String ReadOnlyWhen
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getReadOnlyWhenRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => ReadOnlyWhen); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setReadOnlyWhenRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getDefaultNameRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setDefaultNameRadioButton( [In] IntPtr ptr, [In] ArrayFromC DefaultName /* hashed = String */ );
		  		  
	   public String DefaultName
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getDefaultNameRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => DefaultName); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setDefaultNameRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getListNameRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setListNameRadioButton( [In] IntPtr ptr, [In] ArrayFromC ListName /* hashed = String */ );
		  		  
	   public String ListName
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getListNameRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => ListName); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setListNameRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getMaskNameRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setMaskNameRadioButton( [In] IntPtr ptr, [In] ArrayFromC MaskName /* hashed = String */ );
		  		  
	   public String MaskName
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getMaskNameRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => MaskName); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setMaskNameRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getFieldValueRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setFieldValueRadioButton( [In] IntPtr ptr, [In] ArrayFromC FieldValue /* hashed = String */ );
		  		  
	   public String FieldValue
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getFieldValueRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => FieldValue); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setFieldValueRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_getButtonVariableRadioButton( ref ArrayFromC retVal, [In] IntPtr ptr );
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setButtonVariableRadioButton( [In] IntPtr ptr, [In] ArrayFromC ButtonVariable /* hashed = String */ );
		  		  
	   public String ButtonVariable
	   {
		   get { var retVal = new ArrayFromC( 0 );  DialogConfiguration_getButtonVariableRadioButton( ref retVal, _sharedPtr ); return retVal.DataAsString( () => ButtonVariable); }
		   set { var P0 = new ArrayFromC( 0 );  P0.ReadFrom( value ); DialogConfiguration_setButtonVariableRadioButton( _sharedPtr, P0); P0.Dispose(); } 
	   }
		  
	   /// <summary>
	   /// Integer fields return their value directly, with no buffer involved.
	   /// </summary>
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern int DialogConfiguration_getListColumnsRadioButton( [In] IntPtr ptr );
		  	  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setListColumnsRadioButton( [In] IntPtr ptr, [In] int ListColumns );
		  		  
	   /// <summary>
	   /// The value goes to the native setter unchanged, with no range check on the managed side.
	   /// The same holds for ButtonPosition and Mask.
	   /// </summary>
	   public int ListColumns
	   {
		   get {  return DialogConfiguration_getListColumnsRadioButton( _sharedPtr ); }
		   set { DialogConfiguration_setListColumnsRadioButton( _sharedPtr, value); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern int DialogConfiguration_getButtonPositionRadioButton( [In] IntPtr ptr );
		  	  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setButtonPositionRadioButton( [In] IntPtr ptr, [In] int ButtonPosition );
		  		  
	   public int ButtonPosition
	   {
		   get {  return DialogConfiguration_getButtonPositionRadioButton( _sharedPtr ); }
		   set { DialogConfiguration_setButtonPositionRadioButton( _sharedPtr, value); } 
	   }
		  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern int DialogConfiguration_getMaskRadioButton( [In] IntPtr ptr );
		  	  
	   [DllImport( "dkse-x64.dll", CharSet = CharSet.Unicode )]
	   private static extern void DialogConfiguration_setMaskRadioButton( [In] IntPtr ptr, [In] int Mask );
		  		  
	   public int Mask
	   {
		   get {  return DialogConfiguration_getMaskRadioButton( _sharedPtr ); }
		   set { DialogConfiguration_setMaskRadioButton( _sharedPtr, value); } 
	   }
		  
	   /// <summary>
	   /// Compares the properties in a fixed order and returns false at the first mismatch. Each
	   /// comparison reads both sides through native getters, so a full match costs twenty-four
	   /// native calls. Strings use String.Equals, which is ordinal and case-sensitive. For
	   /// example, two buttons that agree everywhere except Mask 1 against 2 pass eleven checks and
	   /// return false at the last one.
	   /// </summary>
	   public bool Equals(RadioButton other)
		  {
	   		  				   if (  !( Name.Equals (other.Name) )  ) 
				   return false;
			  				   if (  !( InquiryText.Equals (other.InquiryText) )  ) 
				   return false;
			  				   if (  !( InvisibleWhen.Equals (other.InvisibleWhen) )  ) 
				   return false;
			  				   if (  !( ReadOnlyWhen.Equals (other.ReadOnlyWhen) )  ) 
				   return false;
			  				   if (  !( DefaultName.Equals (other.DefaultName) )  ) 
				   return false;
			  				   if (  !( ListName.Equals (other.ListName) )  ) 
				   return false;
			  				   if (  !( MaskName.Equals (other.MaskName) )  ) 
				   return false;
			  				   if (  !( FieldValue.Equals (other.FieldValue) )  ) 
				   return false;
			  				   if (  !( ButtonVariable.Equals (other.ButtonVariable) )  ) 
				   return false;
			  				   if (  !( ListColumns.Equals (other.ListColumns) )  ) 
				   return false;
			  				   if (  !( ButtonPosition.Equals (other.ButtonPosition) )  ) 
				   return false;
			  				   if (  !( Mask.Equals (other.Mask) )  ) 
				   return false;
			  return true;
		  }

	   /// <summary>
	   /// The native clone call yields a new pointer, which the new RadioButton owns and later
	   /// finalizes. This differs from CreateNonOwnedSharedPtr, which uses the copy call and
	   /// returns an untracked handle. Returns null when this instance holds no pointer.
	   /// </summary>
	   public RadioButton MakeClone()
	   {
			return ( _sharedPtr != IntPtr.Zero ) ? new RadioButton( DialogConfiguration_makeCloneRadioButton( _sharedPtr ) ) : null;
	   }
	   /// memberwise clone is not meant to be used, instead use MakeClone because of default C++ structures assignment
	   private object MemberwiseClone()
	   {
		   throw new Exception( "Can not memberwise clone! Use MakeClone instead." );
	   }
	   /// <summary>
	   /// Satisfies ICloneable by delegating to MakeClone, so it also returns null when _sharedPtr
	   /// is zero.
	   /// </summary>
	   public object Clone()
	   {
		   return MakeClone();
	   }
   }
}
