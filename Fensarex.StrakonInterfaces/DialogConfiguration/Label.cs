/*
 * Wraps a natively allocated dialog label object behind a managed class, so that each property
 * read or write becomes one call into dkse-x64.dll on the pointer held in _sharedPtr. A Label
 * either allocates its native object itself or adopts a pointer handed in, and its finalizer
 * destroys whatever pointer it still holds. Text properties pass through a Core.ArrayFromC buffer
 * and are converted by ArrayFromCSpecialization, while int and bool properties are marshaled
 * directly. Static helpers let callers create, test and destroy raw pointers that no Label
 * instance tracks.
 */
using System;
using System.Runtime.InteropServices;

namespace  Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
	public  class Label : IEquatable<Label>, IHasSharedPtr, ICloneable


	{			
			/// <summary>
			/// Handle to the native label that this instance destroys in its finalizer; zero means
			/// no native object, and MakeClone, CreateNonOwnedSharedPtr and the finalizer check for
			/// it, while the property accessors pass it on unchecked.
			/// </summary>
			protected IntPtr _sharedPtr;

			/// <summary>
			/// Every entry point below lives in dkse-x64.dll and takes the native label pointer as
			/// ptr; the constructors, copy and clone functions return a fresh pointer that the
			/// caller then owns.
			/// </summary>
			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern IntPtr DialogConfiguration_makeLabel ();

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern IntPtr DialogConfiguration_makeCopyLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern IntPtr DialogConfiguration_makeCloneLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern IntPtr DialogConfiguration_makeEmptySharedPtrLabel ();

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern bool DialogConfiguration_isEmptySharedPtrLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_destroyLabel (IntPtr ptr);



			/// <summary>
			/// Text getters fill a caller-created ArrayFromC passed by ref instead of returning a
			/// string, and setters take a filled ArrayFromC by value.
			/// </summary>
			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getNameLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setNameLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Name);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern int DialogConfiguration_getReturnFlagLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setReturnFlagLabel (IntPtr ptr, int ReturnFlag);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getInquiryTextLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setInquiryTextLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InquiryText);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getMinTextLengthLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setMinTextLengthLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MinTextLength);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getMaxTextLengthLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setMaxTextLengthLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MaxTextLength);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern int DialogConfiguration_getInputBorderLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setInputBorderLabel (IntPtr ptr, int InputBorder);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getInvisibleWhenLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setInvisibleWhenLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InvisibleWhen);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getReadOnlyWhenLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setReadOnlyWhenLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC ReadOnlyWhen);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getDefaultNameLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setDefaultNameLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC DefaultName);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getListNameLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setListNameLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC ListName);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern int DialogConfiguration_getSelectionLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setSelectionLabel (IntPtr ptr, int Selection);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_getMaskNameLabel (ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setMaskNameLabel (IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MaskName);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern int DialogConfiguration_getTextLengthLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setTextLengthLabel (IntPtr ptr, int TextLength);

			/// <summary>
			/// bool here uses the default P/Invoke marshaling, a 4-byte Win32 BOOL, in both the
			/// getter and the setter below.
			/// </summary>
			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern bool DialogConfiguration_getFilenameLabel (IntPtr ptr);

			[DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
			static extern void DialogConfiguration_setFilenameLabel (IntPtr ptr, bool Filename);

			/// <summary>
			/// Compares field by field, reading each property of both objects through native calls
			/// and stopping at the first mismatch; other must not be null, since other.Name is read
			/// before anything else.
			/// </summary>
			public bool Equals (Label other)
			{
				if (!Name.Equals (other.Name)) return false;
				if (!ReturnFlag.Equals (other.ReturnFlag)) return false;
				if (!InquiryText.Equals (other.InquiryText)) return false;
				if (!MinTextLength.Equals (other.MinTextLength)) return false;
				if (!MaxTextLength.Equals (other.MaxTextLength)) return false;
				if (!InputBorder.Equals (other.InputBorder)) return false;
				if (!InvisibleWhen.Equals (other.InvisibleWhen)) return false;
				if (!ReadOnlyWhen.Equals (other.ReadOnlyWhen)) return false;
				if (!DefaultName.Equals (other.DefaultName)) return false;
				if (!ListName.Equals (other.ListName)) return false;
				if (!Selection.Equals (other.Selection)) return false;
				if (!MaskName.Equals (other.MaskName)) return false;
				if (!TextLength.Equals (other.TextLength)) return false;
				if (!Filename.Equals (other.Filename)) return false;
				return true;
			}

			/// <summary>
			/// Returns null when this instance has no native object; otherwise the pointer from the
			/// native clone call is adopted by a new Label, which then destroys it when finalized,
			/// and DefaultLabel is not run on it.
			/// </summary>
			public Label MakeClone ()
			{
				if (_sharedPtr == IntPtr.Zero) return null;
				return new Label (DialogConfiguration_makeCloneLabel (_sharedPtr));
			}

			/// <summary>
			/// Hides the inherited MemberwiseClone for calls made inside this class and throws,
			/// because a field copy would share _sharedPtr and both finalizers would destroy the
			/// same native object.
			/// </summary>
			private object MemberwiseClone ()
			{
				throw new System.Exception ("Can not memberwise clone! Use MakeClone instead.");
			}

			/// <summary>
			/// ICloneable entry point; it yields the same result as MakeClone, including null when
			/// there is no native object.
			/// </summary>
			public object Clone ()
			{
				return this.MakeClone ();
			}

			/// <summary>
			/// The returned pointer is not tracked by any Label, so the caller must release it with
			/// DestroySharedPtr or hand it to the IntPtr constructor.
			/// </summary>
			public static IntPtr CreateNonOwnedEmptySharedPtr ()
			{
				return  DialogConfiguration_makeEmptySharedPtrLabel ();			
			} 

			/// <summary>
			/// Allocates a new native label, then looks up a public method named DefaultLabel on
			/// the runtime type, so a derived class can supply defaults; it is invoked with no
			/// arguments and skipped when absent.
			/// </summary>
			public Label ()			
			{
				_sharedPtr = DialogConfiguration_makeLabel ();
				var defaultLabelM = GetType ().GetMethod ("DefaultLabel");
				if (defaultLabelM != null) defaultLabelM.Invoke (this, null);
			}


			/// <summary>
			/// Adopts psharedptr without copying it; the finalizer later destroys it, so pass only
			/// a pointer that nothing else will destroy.
			/// </summary>
			public Label (IntPtr psharedptr)
			{
				_sharedPtr = psharedptr;
			}

			/// <summary>
			/// Unlike SharedPtr, returns a new pointer from the native copy call that the caller
			/// owns and must release; zero comes back when this instance holds none.
			/// </summary>
			public IntPtr CreateNonOwnedSharedPtr ()
			{
				if (_sharedPtr != IntPtr.Zero) {
					return DialogConfiguration_makeCopyLabel (_sharedPtr);
				} else {
					return IntPtr.Zero;
				}

			}

			/// <summary>
			/// Zero counts as empty and short-circuits, so the native check never receives a zero
			/// pointer.
			/// </summary>
			public static bool IsEmptySharedPtr (IntPtr psharedptr)
			{
				return (psharedptr == IntPtr.Zero) 
                         || DialogConfiguration_isEmptySharedPtrLabel (psharedptr);                             
			}



			/// <summary>
			/// A zero pointer is ignored, which makes it harmless to pass the result of
			/// CreateNonOwnedSharedPtr for an empty Label.
			/// </summary>
			public static void DestroySharedPtr (IntPtr psharedptr)
			{
				if (psharedptr != IntPtr.Zero)
					DialogConfiguration_destroyLabel (psharedptr);

			}



			/// <summary>
			/// Destroys the native object once and zeroes the field under a lock on this instance,
			/// so a repeated run finds zero and does nothing.
			/// </summary>
			~Label ()
			{
				lock (this) {
					if (_sharedPtr != IntPtr.Zero) {
					DialogConfiguration_destroyLabel (_sharedPtr);
					_sharedPtr = IntPtr.Zero;

					} 
				}
			}

			/// <summary>
			/// Exposes the owned pointer itself, not a copy; it stays valid only while this Label
			/// is reachable, because the finalizer destroys it.
			/// </summary>
			public IntPtr SharedPtr {
				get {
					return _sharedPtr;
				}
			}

			/// <summary>
			/// Both accessors pass _sharedPtr straight to the native calls without checking it for
			/// zero.
			/// </summary>
			public string Name {
				get {
					// Starts from an ArrayFromC built with 0; the native getter fills it through
					// the ref parameter before DataAsString turns it into a string.
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getNameLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.Name);
				} set {
					// Copies value into a temporary native buffer with ReadFrom, passes it to the
					// setter, then disposes it after the call returns.
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setNameLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Passed through as a plain int; no range check happens on the managed side.
			/// </summary>
			public int ReturnFlag {
				get {
 					return DialogConfiguration_getReturnFlagLabel (_sharedPtr);
				} set {
 					DialogConfiguration_setReturnFlagLabel (_sharedPtr, value);
				}
			}

			public string InquiryText {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getInquiryTextLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.InquiryText);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setInquiryTextLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Held and exchanged as text through ArrayFromC, unlike TextLength, which is an int.
			/// </summary>
			public string MinTextLength {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getMinTextLengthLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.MinTextLength);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setMinTextLengthLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Same buffer round trip as MinTextLength, with its own native getter and setter.
			/// </summary>
			public string MaxTextLength {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getMaxTextLengthLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.MaxTextLength);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setMaxTextLengthLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Plain int pass-through like ReturnFlag, read and written directly on the native
			/// object.
			/// </summary>
			public int InputBorder {
				get {
 					return DialogConfiguration_getInputBorderLabel (_sharedPtr);
				} set {
 					DialogConfiguration_setInputBorderLabel (_sharedPtr, value);
				}
			}

			/// <summary>
			/// Text property using the same ArrayFromC round trip as Name.
			/// </summary>
			public string InvisibleWhen {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getInvisibleWhenLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.InvisibleWhen);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setInvisibleWhenLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Text property using the same ArrayFromC round trip as Name.
			/// </summary>
			public string ReadOnlyWhen {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getReadOnlyWhenLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.ReadOnlyWhen);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setReadOnlyWhenLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Text property using the same ArrayFromC round trip as Name.
			/// </summary>
			public string DefaultName {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getDefaultNameLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.DefaultName);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setDefaultNameLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Text property using the same ArrayFromC round trip as Name.
			/// </summary>
			public string ListName {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getListNameLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.ListName);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setListNameLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Plain int pass-through; the getter returns whatever the native object stores.
			/// </summary>
			public int Selection {
				get {
 					return DialogConfiguration_getSelectionLabel (_sharedPtr);
				} set {
 					DialogConfiguration_setSelectionLabel (_sharedPtr, value);
				}
			}

			/// <summary>
			/// Text property using the same ArrayFromC round trip as Name.
			/// </summary>
			public string MaskName {
				get {
					Core.ArrayFromC dataRetVal = new Core.ArrayFromC (0);
 					DialogConfiguration_getMaskNameLabel (ref dataRetVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString (dataRetVal, () => this.MaskName);
				} set {
					Core.ArrayFromC ptmpname = new Fensarex.StrakonInterfaces.Core.ArrayFromC (0);
					ArrayFromCSpecialization.ReadFrom (ref ptmpname, value);
 					DialogConfiguration_setMaskNameLabel (_sharedPtr, ptmpname);
					ptmpname.Dispose ();
				}
			}

			/// <summary>
			/// Numeric counterpart to the text-valued MinTextLength and MaxTextLength, exchanged
			/// directly as an int.
			/// </summary>
			public int TextLength {
				get {
 					return DialogConfiguration_getTextLengthLabel (_sharedPtr);
				} set {
 					DialogConfiguration_setTextLengthLabel (_sharedPtr, value);
				}
			}

			/// <summary>
			/// Stored natively as a flag; Equals compares it last.
			/// </summary>
			public bool Filename {
				get {
 					return DialogConfiguration_getFilenameLabel (_sharedPtr);
				} set {
 					DialogConfiguration_setFilenameLabel (_sharedPtr, value);
				}
			}
	}
}
