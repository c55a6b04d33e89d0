/*
 * Wraps a natively held integer input box configuration behind the handle in _sharedPtr,
 * forwarding every property read and write to an exported function of dkse-x64.dll. Construction
 * either asks the library for a fresh object and then runs an optional DefaultIntegerBox hook, or
 * adopts a handle that already exists, and the finalizer destroys whatever handle the instance
 * holds. Strings cross the boundary as Core.ArrayFromC buffers that ArrayFromCSpecialization
 * converts, while int, double and bool values pass directly. Static helpers create, test and
 * release handles that no wrapper owns, and equality compares the seventeen property values read
 * back through the library rather than the handles themselves.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    using System;

    /// <summary>
    /// An integer input box in a dialog box.
    /// </summary>
    [Serializable]
    public class IntegerBox:IEquatable<IntegerBox>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The native handle this instance owns, passed as the target object to every extern call.
        /// Zero means no object: MakeClone, CreateNonOwnedSharedPtr and the finalizer check for it,
        /// but the property accessors do not, so they must only be used while it is non-zero.
        /// </summary>
        protected System.IntPtr _sharedPtr;

		// delete/copy op for shared ptr

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeIntegerBox")]
		static extern System.IntPtr DialogConfiguration_makeIntegerBox();

		/// <summary>
		/// Returns another handle derived from an existing one; CreateNonOwnedSharedPtr hands this
		/// result out without keeping or destroying it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCopyIntegerBox")]
		static extern System.IntPtr DialogConfiguration_makeCopyIntegerBox(System.IntPtr ptr);

		/// <summary>
		/// Used only by MakeClone, whose new wrapper adopts the returned handle and becomes
		/// responsible for destroying it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCloneIntegerBox")]
		static extern System.IntPtr DialogConfiguration_makeCloneIntegerBox(System.IntPtr ptr);

		/// <summary>
		/// Its result is returned unchanged by CreateNonOwnedEmptySharedPtr and is owned by no
		/// wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeEmptySharedPtrIntegerBox")]
		static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrIntegerBox();

		/// <summary>
		/// Reached only for non-zero handles, because IsEmptySharedPtr short-circuits on zero
		/// first; the bool return uses default P/Invoke marshaling as a 4-byte Win32 BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_isEmptySharedPtrIntegerBox")]
		static extern bool DialogConfiguration_isEmptySharedPtrIntegerBox(System.IntPtr ptr);

		/// <summary>
		/// Releases one handle; the finalizer calls it for the owned handle and DestroySharedPtr
		/// for unowned ones, and both skip zero before calling.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_destroyIntegerBox")]
		static extern void DialogConfiguration_destroyIntegerBox(System.IntPtr ptr);


        // members
		
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getNameIntegerBox")]
		static extern void DialogConfiguration_getNameIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		/// <summary>
		/// Like every string accessor pair in this class, the getter fills a caller-allocated
		/// ArrayFromC passed by ref, while the setter receives a filled ArrayFromC by value that
		/// the property setter disposes as soon as the call returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setNameIntegerBox")]
		static extern void DialogConfiguration_setNameIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Name);

		/// <summary>
		/// Integer-valued getters and setters pass the value straight through with no conversion or
		/// range check on this side.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getReturnFlagIntegerBox")]
		static extern int DialogConfiguration_getReturnFlagIntegerBox(System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setReturnFlagIntegerBox")]
		static extern void DialogConfiguration_setReturnFlagIntegerBox(System.IntPtr ptr, int ReturnFlag);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getInquiryTextIntegerBox")]
		static extern void DialogConfiguration_getInquiryTextIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setInquiryTextIntegerBox")]
		static extern void DialogConfiguration_setInquiryTextIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InquiryText);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getMinValueIntegerBox")]
		static extern void DialogConfiguration_getMinValueIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setMinValueIntegerBox")]
		static extern void DialogConfiguration_setMinValueIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MinValue);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getMaxValueIntegerBox")]
		static extern void DialogConfiguration_getMaxValueIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setMaxValueIntegerBox")]
		static extern void DialogConfiguration_setMaxValueIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MaxValue);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getDisplayFormatIntegerBox")]
		static extern void DialogConfiguration_getDisplayFormatIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setDisplayFormatIntegerBox")]
		static extern void DialogConfiguration_setDisplayFormatIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC DisplayFormat);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getInputBorderIntegerBox")]
		static extern int DialogConfiguration_getInputBorderIntegerBox(System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setInputBorderIntegerBox")]
		static extern void DialogConfiguration_setInputBorderIntegerBox(System.IntPtr ptr, int InputBorder);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getInvisibleWhenIntegerBox")]
		static extern void DialogConfiguration_getInvisibleWhenIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setInvisibleWhenIntegerBox")]
		static extern void DialogConfiguration_setInvisibleWhenIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InvisibleWhen);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getReadOnlyWhenIntegerBox")]
		static extern void DialogConfiguration_getReadOnlyWhenIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setReadOnlyWhenIntegerBox")]
		static extern void DialogConfiguration_setReadOnlyWhenIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC ReadOnlyWhen);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getDefaultNameIntegerBox")]
		static extern void DialogConfiguration_getDefaultNameIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setDefaultNameIntegerBox")]
		static extern void DialogConfiguration_setDefaultNameIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC DefaultName);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getListNameIntegerBox")]
		static extern void DialogConfiguration_getListNameIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setListNameIntegerBox")]
		static extern void DialogConfiguration_setListNameIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC ListName);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getIncrementArrowIntegerBox")]
		static extern int DialogConfiguration_getIncrementArrowIntegerBox(System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setIncrementArrowIntegerBox")]
		static extern void DialogConfiguration_setIncrementArrowIntegerBox(System.IntPtr ptr, int IncrementArrow);

		/// <summary>
		/// Increment travels as a double in both directions even though the box holds integers; no
		/// rounding happens in this wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getIncrementIntegerBox")]
		static extern double DialogConfiguration_getIncrementIntegerBox(System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setIncrementIntegerBox")]
		static extern void DialogConfiguration_setIncrementIntegerBox(System.IntPtr ptr, double Increment);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getSelectionIntegerBox")]
		static extern int DialogConfiguration_getSelectionIntegerBox(System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setSelectionIntegerBox")]
		static extern void DialogConfiguration_setSelectionIntegerBox(System.IntPtr ptr, int Selection);

		/// <summary>
		/// The bool result and argument use default P/Invoke marshaling as a 4-byte Win32 BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getRepresentationIntegerBox")]
		static extern bool DialogConfiguration_getRepresentationIntegerBox(System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setRepresentationIntegerBox")]
		static extern void DialogConfiguration_setRepresentationIntegerBox(System.IntPtr ptr, bool Representation);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getMaskNameIntegerBox")]
		static extern void DialogConfiguration_getMaskNameIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setMaskNameIntegerBox")]
		static extern void DialogConfiguration_setMaskNameIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC MaskName);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getAssignmentVariableIntegerBox")]
		static extern void DialogConfiguration_getAssignmentVariableIntegerBox(ref Core.ArrayFromC retVal, System.IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setAssignmentVariableIntegerBox")]
		static extern void DialogConfiguration_setAssignmentVariableIntegerBox(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC AssignmentVariable);


        /// <summary>
        /// tests for equality
        /// </summary>
        public bool Equals(IntegerBox other) {
            // A null argument returns false before any native call is made.
            if (other == null) return false;
            // Each test reads one property from both objects through the library and returns at
            // the first difference, so a full match costs 34 native calls; two wrappers with
            // different handles count as equal when all values match.
            if (!this.Name.Equals(other.Name)) return false;
            if (!this.ReturnFlag.Equals(other.ReturnFlag)) return false;
            if (!this.InquiryText.Equals(other.InquiryText)) return false;
            if (!this.MinValue.Equals(other.MinValue)) return false;
            if (!this.MaxValue.Equals(other.MaxValue)) return false;
            if (!this.DisplayFormat.Equals(other.DisplayFormat)) return false;
            if (!this.InputBorder.Equals(other.InputBorder)) return false;
            if (!this.InvisibleWhen.Equals(other.InvisibleWhen)) return false;
            if (!this.ReadOnlyWhen.Equals(other.ReadOnlyWhen)) return false;
            if (!this.DefaultName.Equals(other.DefaultName)) return false;
            if (!this.ListName.Equals(other.ListName)) return false;
            if (!this.IncrementArrow.Equals(other.IncrementArrow)) return false;
            // double.Equals treats NaN as equal to NaN, unlike the == operator, so two boxes whose
            // increments are both NaN pass this test.
            if (!this.Increment.Equals(other.Increment)) return false;
            if (!this.Selection.Equals(other.Selection)) return false;
            if (!this.Representation.Equals(other.Representation)) return false;
            if (!this.MaskName.Equals(other.MaskName)) return false;
            if (!this.AssignmentVariable.Equals(other.AssignmentVariable)) return false;
            // Reached only after all seventeen properties have matched.
            return true;
        }

        /// <summary>
        /// Returns null rather than throwing when there is no handle; otherwise the clone owns its
        /// own handle and is finalized independently of this instance.
        /// </summary>
        public IntegerBox MakeClone() {
            if (this._sharedPtr == System.IntPtr.Zero) return null;
            else return new IntegerBox(DialogConfiguration_makeCloneIntegerBox(this._sharedPtr));
        }

        /// <summary>
        /// Hides Object.MemberwiseClone for calls made inside this class, because a shallow copy
        /// would carry the same _sharedPtr and both finalizers would then destroy one handle.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// The ICloneable entry point forwards to MakeClone, so it can also return null when no
        /// handle is held.
        /// </summary>
        public object Clone() {
            return this.MakeClone();
        }

		/// <summary>
		/// The handle belongs to no wrapper: release it with DestroySharedPtr, or hand it to
		/// IntegerBox(IntPtr) to have the finalizer release it, but never both.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrIntegerBox();
		}

		public IntegerBox()
		{
			// The native object must exist before the hook runs, so that any property writes
			// inside DefaultIntegerBox reach it.
			_sharedPtr = DialogConfiguration_makeIntegerBox();
			// GetType returns the runtime type, so a derived class may supply the hook;
			// GetMethod(string) finds only public methods and throws AmbiguousMatchException if
			// the name is overloaded, and invoking with null arguments needs a parameterless
			// method.
			var dmethod = this.GetType().GetMethod("DefaultIntegerBox");
			if (dmethod != null) { dmethod.Invoke(this, null); } 
		}

		/// <summary>
		/// Adopts the handle as its owner, so the finalizer will destroy it; passing the same
		/// handle to a second wrapper or to DestroySharedPtr would release it twice.
		/// </summary>
		public IntegerBox(System.IntPtr psharedptr) 
		{ 
			_sharedPtr = psharedptr;
		}

		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			// The returned handle is not stored, so this instance never destroys it; a zero handle
			// yields zero without a native call.
			if (_sharedPtr!=IntPtr.Zero) return DialogConfiguration_makeCopyIntegerBox(_sharedPtr);
			else return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero counts as empty without consulting the library; any other value is checked
			// natively.
			return psharedptr==IntPtr.Zero || DialogConfiguration_isEmptySharedPtrIntegerBox(psharedptr);
		}

		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			// Meant for handles no wrapper owns, such as those from CreateNonOwnedSharedPtr or
			// CreateNonOwnedEmptySharedPtr; zero is ignored.
			if (psharedptr!=IntPtr.Zero) DialogConfiguration_destroyIntegerBox(psharedptr);
		}

		~IntegerBox()
		{
			// The owned handle is released only here, when the garbage collector finalizes the
			// object; zeroing it after destruction means a repeated pass finds nothing left to
			// destroy.
			lock(this)
			if (_sharedPtr!=IntPtr.Zero) { DialogConfiguration_destroyIntegerBox(_sharedPtr); _sharedPtr=IntPtr.Zero; }
			 
		}

		public System.IntPtr SharedPtr 
		{ 
			get
			{
				// Returns the owned handle itself, which the finalizer will destroy;
				// CreateNonOwnedSharedPtr gives a separate handle that this wrapper never
				// destroys.
				return _sharedPtr;
			}
		}

		/// <summary>
		/// Handle for the box. Required when changing the contents of the box during the 
		/// dialog box&apos;s doStep method.
		/// </summary>
		 		public string Name 
		{
			get 
			{
				// Starts from an empty buffer that the library fills through the ref parameter;
				// DataAsString then receives the filled buffer together with a delegate that reads
				// Name again.
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getNameIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> Name);
			}
			set
			{
				// This local shadows the property inside the setter; ReadFrom copies value into
				// the buffer, which is disposed right after the native call, so the library must
				// be done with it by the time it returns.
				Core.ArrayFromC Name=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  Name,value);
				DialogConfiguration_setNameIntegerBox(_sharedPtr, Name);
				Name.Dispose();
			}
		}
		/// <summary>
		/// Return code executed if the value of the box changes.
		/// </summary>
		 		public int ReturnFlag 
		{
			get 
			{
				// Any int is returned as stored natively; this wrapper attaches no meaning to
				// particular codes.
				return DialogConfiguration_getReturnFlagIntegerBox(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setReturnFlagIntegerBox(_sharedPtr, value);
			}
		}
		/// <summary>
		/// The inquiry text.
		/// </summary>
		 		public string InquiryText 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getInquiryTextIntegerBox(ref retVal, _sharedPtr);
				// Same conversion path as Name, with a delegate that rereads InquiryText.
				return ArrayFromCSpecialization.DataAsString(retVal,()=> InquiryText);
			}
			set
			{
				Core.ArrayFromC InquiryText=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  InquiryText,value);
				DialogConfiguration_setInquiryTextIntegerBox(_sharedPtr, InquiryText);
				InquiryText.Dispose();
			}
		}
		/// <summary>
		/// The min value.
		/// </summary>
		 		public string MinValue 
		{
			get 
			{
				// Minimum and maximum are held as strings, so nothing here parses them or checks
				// that the minimum is not above the maximum.
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getMinValueIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> MinValue);
			}
			set
			{
				Core.ArrayFromC MinValue=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  MinValue,value);
				DialogConfiguration_setMinValueIntegerBox(_sharedPtr, MinValue);
				MinValue.Dispose();
			}
		}
		/// <summary>
		/// The max value.
		/// </summary>
		 		public string MaxValue 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getMaxValueIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> MaxValue);
			}
			set
			{
				// Set independently of MinValue; the value is handed over exactly as ReadFrom
				// converts it.
				Core.ArrayFromC MaxValue=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  MaxValue,value);
				DialogConfiguration_setMaxValueIntegerBox(_sharedPtr, MaxValue);
				MaxValue.Dispose();
			}
		}
		/// <summary>
		/// Display format. See Fortran default format codes. e.g. &apos;i10&apos;.
		/// </summary>
		 		public string DisplayFormat 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getDisplayFormatIntegerBox(ref retVal, _sharedPtr);
				// The format text is returned exactly as stored, and no format check happens on
				// either path.
				return ArrayFromCSpecialization.DataAsString(retVal,()=> DisplayFormat);
			}
			set
			{
				Core.ArrayFromC DisplayFormat=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  DisplayFormat,value);
				DialogConfiguration_setDisplayFormatIntegerBox(_sharedPtr, DisplayFormat);
				DisplayFormat.Dispose();
			}
		}
		/// <summary>
		/// One of DKwINPUTBORDER
		/// </summary>
		 		public int InputBorder 
		{
			get 
			{
				return DialogConfiguration_getInputBorderIntegerBox(_sharedPtr);
			}
			set
			{
				// Any int is forwarded unchanged; whether it matches one of the listed constants
				// is not checked here.
				DialogConfiguration_setInputBorderIntegerBox(_sharedPtr, value);
			}
		}
		/// <summary>
		/// Name of a logical variable or mask that determines when the box is invisible. (Used when editor is running in edit mode).
		/// </summary>
		 		public string InvisibleWhen 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getInvisibleWhenIntegerBox(ref retVal, _sharedPtr);
				// Returns the stored name text only; resolving the named variable or mask does not
				// happen in this wrapper.
				return ArrayFromCSpecialization.DataAsString(retVal,()=> InvisibleWhen);
			}
			set
			{
				Core.ArrayFromC InvisibleWhen=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  InvisibleWhen,value);
				DialogConfiguration_setInvisibleWhenIntegerBox(_sharedPtr, InvisibleWhen);
				InvisibleWhen.Dispose();
			}
		}
		/// <summary>
		/// Name of a logical variable or mask that determines when the box is not editable. (Used when editor is running in edit mode).
		/// </summary>
		 		public string ReadOnlyWhen 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getReadOnlyWhenIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> ReadOnlyWhen);
			}
			set
			{
				Core.ArrayFromC ReadOnlyWhen=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  ReadOnlyWhen,value);
				// Like the other string setters, disposes its buffer after the call, so each write
				// allocates and releases one ArrayFromC.
				DialogConfiguration_setReadOnlyWhenIntegerBox(_sharedPtr, ReadOnlyWhen);
				ReadOnlyWhen.Dispose();
			}
		}
		/// <summary>
		/// Name of variable that has the default value.
		/// </summary>
		 		public string DefaultName 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getDefaultNameIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> DefaultName);
			}
			set
			{
				Core.ArrayFromC DefaultName=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  DefaultName,value);
				// Stores only the variable name, not the default value itself.
				DialogConfiguration_setDefaultNameIntegerBox(_sharedPtr, DefaultName);
				DefaultName.Dispose();
			}
		}
		/// <summary>
		/// Name of enumerated integer variable. If this is not empty, then the box is replaced by an enumerated input box.
		/// </summary>
		 		public string ListName 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getListNameIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> ListName);
			}
			set
			{
				Core.ArrayFromC ListName=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  ListName,value);
				// An empty string is passed on like any other value; this wrapper does not switch
				// box types itself.
				DialogConfiguration_setListNameIntegerBox(_sharedPtr, ListName);
				ListName.Dispose();
			}
		}
		/// <summary>
		/// One of [KCNo,DKcYes]
		/// </summary>
		 		public int IncrementArrow 
		{
			get 
			{
				return DialogConfiguration_getIncrementArrowIntegerBox(_sharedPtr);
			}
			set
			{
				// No check limits the value to the two listed constants.
				DialogConfiguration_setIncrementArrowIntegerBox(_sharedPtr, value);
			}
		}
		/// <summary>
		/// The initial incremental value.
		/// </summary>
		 		public double Increment 
		{
			get 
			{
				return DialogConfiguration_getIncrementIntegerBox(_sharedPtr);
			}
			set
			{
				// Any double, including negative or fractional values, is forwarded unchanged.
				DialogConfiguration_setIncrementIntegerBox(_sharedPtr, value);
			}
		}
		/// <summary>
		/// One of DKwNONE, DKwLEFT, DKwRIGHT, DKwBEFORE, DKwAFTER
		/// </summary>
		 		public int Selection 
		{
			get 
			{
				return DialogConfiguration_getSelectionIntegerBox(_sharedPtr);
			}
			set
			{
				// Any int is accepted here; it is not restricted to the five listed constants.
				DialogConfiguration_setSelectionIntegerBox(_sharedPtr, value);
			}
		}
		/// <summary>
		///  Use editor representation
		/// </summary>
		 		public bool Representation 
		{
			get 
			{
				return DialogConfiguration_getRepresentationIntegerBox(_sharedPtr);
			}
			set
			{
				// Passed across as a 4-byte BOOL by default marshaling.
				DialogConfiguration_setRepresentationIntegerBox(_sharedPtr, value);
			}
		}
		/// <summary>
		/// Name of a mask that determines the allowed scope of integer values. e.g. 12 5 0 0
		/// </summary>
		 		public string MaskName 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getMaskNameIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> MaskName);
			}
			set
			{
				Core.ArrayFromC MaskName=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  MaskName,value);
				// Only the mask name crosses to the library; interpreting the mask happens on the
				// native side, if anywhere.
				DialogConfiguration_setMaskNameIntegerBox(_sharedPtr, MaskName);
				MaskName.Dispose();
			}
		}
		/// <summary>
		/// Variable assigned when return flags imply selection.
		/// </summary>
		 		public string AssignmentVariable 
		{
			get 
			{
				Core.ArrayFromC retVal=new Core.ArrayFromC(0);
				DialogConfiguration_getAssignmentVariableIntegerBox(ref retVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal,()=> AssignmentVariable);
			}
			set
			{
				Core.ArrayFromC AssignmentVariable=new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref  AssignmentVariable,value);
				// Last accessor of the class; it follows the same buffer create, fill, pass and
				// dispose sequence as every other string setter.
				DialogConfiguration_setAssignmentVariableIntegerBox(_sharedPtr, AssignmentVariable);
				AssignmentVariable.Dispose();
			}
		}
 	}
}
