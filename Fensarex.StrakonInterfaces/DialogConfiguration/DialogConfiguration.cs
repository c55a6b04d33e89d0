/*
 * Wraps three kinds of native stair configuration records, held by handles from dkse-x64.dll, as
 * managed classes: general stair type data, its parent information, and an empty-stair variant
 * that adds upper and lower landing levels. Each object keeps one handle in _sharedPtr, and every
 * property getter and setter goes straight to the native side, so no field values are cached in
 * managed memory. A parameterless constructor allocates a native record and then fills in defaults
 * through methods found by name with reflection. A constructor that takes a handle adopts it, and
 * the finalizer destroys whatever handle is still held. Nested records such as ParentData or the
 * landing levels come back as new wrapper objects around handles returned by the native getters.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using System.Windows;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    /// <summary>
    /// Adds upper and lower landing levels to the general stair data; the inherited _sharedPtr here
    /// holds a native StairEmptyData handle, so every base property call also receives that handle.
    /// </summary>
    [System.Serializable]
    public class StairEmptyData :  StairGeneralTypeData ,System.IEquatable<StairEmptyData>,
        IHasSharedPtr,System.ICloneable
        {
        /// <summary>
        /// Every entry point takes the native handle as its first argument, except the factory
        /// functions; the landing-level accessors pass nested records as raw handles.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeStairEmptyData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyStairEmptyData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneStairEmptyData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairEmptyData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairEmptyData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairEmptyData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getUpperLandingLevelStairEmptyData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUpperLandingLevelStairEmptyData(IntPtr ptr,IntPtr  UpperLandingLevel);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getLowerLandingLevelStairEmptyData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setLowerLandingLevelStairEmptyData(IntPtr ptr,IntPtr  LowerLandingLevel);
        /// <summary>
        /// Found by name and invoked through reflection by the parameterless constructor, after the
        /// general defaults, so renaming it silently drops these defaults.
        /// </summary>
        public void DefaultStairEmptyData()
        {
            // Each new StairLandingLevelData allocates its own native record, whose handle is then
            // passed to the native setter.
            UpperLandingLevel = new StairLandingLevelData();
            LowerLandingLevel = new StairLandingLevelData();
        }
        /// <summary>
        /// Compares field by field through the native getters, including the inherited ones, so
        /// each check costs a native call; other must be non-null because its properties are read
        /// without a check.
        /// </summary>
        public bool Equals(StairEmptyData other)
        {
            if (!StairType.Equals(other.StairType))
            {
                return false;
            }           
            // A null on exactly one side means unequal; when both are null, the value comparison
            // that follows is skipped.
            if ((ParentData == null) != (other.ParentData == null))
            {
                return false;
            }
            if (ParentData != null && other.ParentData != null && !ParentData.Equals(other.ParentData))
            {
                return false;
            }            
            if (!GuidStairBody.Equals(other.GuidStairBody))
            {
                return false;
            }
            if (!StairFileVersion.Equals(other.StairFileVersion))
            {
                return false;
            }            
            // Landing levels follow the same null rule as ParentData before their values are
            // compared.
            if ((UpperLandingLevel == null) != (other.UpperLandingLevel == null))
            {
                return false;
            }
            if (UpperLandingLevel != null && other.UpperLandingLevel != null && !UpperLandingLevel.Equals(other.UpperLandingLevel))
            {
                return false;
            }            
            if ((LowerLandingLevel == null) != (other.LowerLandingLevel == null))
            {
                return false;
            }
            if (LowerLandingLevel != null && other.LowerLandingLevel != null && !LowerLandingLevel.Equals(other.LowerLandingLevel))
            {
                return false;
            }            
            return true;
        }
        /// <summary>
        /// Hides the base MakeClone so the result keeps the derived type; a wrapper with a zero
        /// handle yields null rather than calling the native side.
        /// </summary>
        public new StairEmptyData MakeClone()
        {if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            return new StairEmptyData( DialogConfiguration_makeCloneStairEmptyData(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone within this class: a shallow copy would give two
        /// wrappers the same handle, and both finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
        	throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point; like MakeClone, it can return null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// Returns a handle that no wrapper tracks, so nothing destroys it unless the caller passes
        /// it to DestroySharedPtr or a wrapper constructor.
        /// </summary>
        new public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStairEmptyData();
        }
        
        	/// <summary>
        	/// The base constructor is given no handle, so it allocates nothing. This
        	/// body then takes a fresh native StairEmptyData handle and applies both sets of
        	/// defaults to it.
        	/// </summary>
        	public StairEmptyData() : base(IntPtr.Zero)
		{_sharedPtr = DialogConfiguration_makeStairEmptyData();
		// GetType() gives the runtime type, so a subclass still finds this public inherited
		// method; a null result just skips the defaults.
		MethodInfo method0 = GetType().GetMethod("DefaultStairGeneralTypeData");
			if (method0 != null)
			{
				method0.Invoke(this, null);
			}
		// Runs after the general defaults, so landing levels are set on a record whose stair type
		// and parent data already exist.
		MethodInfo method1 = GetType().GetMethod("DefaultStairEmptyData");
			if (method1 != null)
			{
				method1.Invoke(this, null);
			}			}
		/// <summary>
		/// Adopts the handle: both the base constructor and this line store it, and this object's
		/// finalizer will later destroy it.
		/// </summary>
		public StairEmptyData(IntPtr psharedptr) : base(psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Makes a second native handle through the copy entry point (not the clone entry point)
		/// and hands it to the caller without a wrapper; a zero handle gives zero.
		/// </summary>
		new public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != IntPtr.Zero) {

				return DialogConfiguration_makeCopyStairEmptyData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// A zero handle counts as empty without calling the native side.
		/// </summary>
		static new public bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairEmptyData(psharedptr);
		}

		/// <summary>
		/// Zero is ignored, so this can be called on any handle that CreateNonOwned* methods
		/// return.
		/// </summary>
		static new public void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				DialogConfiguration_destroyStairEmptyData(psharedptr);
			}
		}

		/// <summary>
		/// C# finalizers chain to the base one; zeroing the handle here makes the
		/// StairGeneralTypeData finalizer skip its own destroy call on the same handle.
		/// </summary>
		~StairEmptyData() {
			lock (this) {
				if (_sharedPtr != IntPtr.Zero) {
                    
					DialogConfiguration_destroyStairEmptyData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
        }
        
        public StairLandingLevelData UpperLandingLevel
        {
        	get {
        		
        		// Each read builds a new wrapper that owns the returned handle, so two reads give
        		// two different objects; compare them with Equals, not by reference.
        		IntPtr retVal = DialogConfiguration_getUpperLandingLevelStairEmptyData(_sharedPtr);
        		if (retVal == IntPtr.Zero) { return null; }
        		return new StairLandingLevelData(retVal);
        	}
        	set {
                // Null clears the native link by passing a zero handle.
                if (value == null)
                {
                    DialogConfiguration_setUpperLandingLevelStairEmptyData(_sharedPtr, IntPtr.Zero);
                }
                else
                {
                    // Only the handle is passed on; the caller's wrapper keeps its own handle and
                    // finalizer.
                    DialogConfiguration_setUpperLandingLevelStairEmptyData(_sharedPtr, value.SharedPtr);
                }
        	}
        }
        /// <summary>
        /// Same access pattern as UpperLandingLevel, applied to the lower landing.
        /// </summary>
        public StairLandingLevelData LowerLandingLevel
        {
        	get {
        		
        		IntPtr retVal = DialogConfiguration_getLowerLandingLevelStairEmptyData(_sharedPtr);
        		if (retVal == IntPtr.Zero) { return null; }
        		return new StairLandingLevelData(retVal);
        	}
        	set {
                if (value == null)
                {
                    DialogConfiguration_setLowerLandingLevelStairEmptyData(_sharedPtr, IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setLowerLandingLevelStairEmptyData(_sharedPtr, value.SharedPtr);
                }
        	}
        }
    }
    /// <summary>
    /// Records where a stair sits inside a parent multi-stair: a membership flag, the parent name,
    /// this stair's name there, and story and sub-story indices, all stored natively.
    /// </summary>
    [System.Serializable]
    public class StairParentInformationData : System.IEquatable<StairParentInformationData>,
        IHasSharedPtr,System.ICloneable
        {
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeStairParentInformationData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairParentInformationData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getChildOfMultiStairStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setChildOfMultiStairStairParentInformationData(IntPtr ptr,bool  ChildOfMultiStair);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getParentMultiStairStairParentInformationData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setParentMultiStairStairParentInformationData(IntPtr ptr,ArrayFromC  ParentMultiStair);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getNameInParentStairParentInformationData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setNameInParentStairParentInformationData(IntPtr ptr,ArrayFromC  NameInParent);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getStoryIndexInParentStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStoryIndexInParentStairParentInformationData(IntPtr ptr,int  StoryIndexInParent);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getSubStoryIndexInParentStairParentInformationData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setSubStoryIndexInParentStairParentInformationData(IntPtr ptr,int  SubStoryIndexInParent);
    	/// <summary>
    	/// Invoked through reflection by the parameterless constructor, so the name must stay as it
    	/// is.
    	/// </summary>
    	public void DefaultStairParentInformationData()
		{
			Reset();
		}

		/// <summary>
		/// Clears every link to the parent and keeps only the stair's own name.
		/// </summary>
		public void RemoveParentage(string stairName)
		{
			Reset();
			NameInParent = stairName;
		}
        
        /// <summary>
        /// Writes five native properties one by one; the two string setters each marshal and free a
        /// temporary buffer.
        /// </summary>
        private void Reset()
		{
			ChildOfMultiStair = false;
			ParentMultiStair = "";
			NameInParent = "";//this has to be set by the calling function
			StoryIndexInParent = 0;
			SubStoryIndexInParent = 0;
		}
		/// <summary>
		/// Strings are compared with ordinal string Equals, and ParentMultiStair and NameInParent
		/// are read from native memory on both sides at each call.
		/// </summary>
		public bool Equals(StairParentInformationData other)
        {
            if (!ChildOfMultiStair.Equals(other.ChildOfMultiStair))
            {
                return false;
            }
            
            if (!ParentMultiStair.Equals(other.ParentMultiStair))
            {
                return false;
            }
            
            if (!NameInParent.Equals(other.NameInParent))
            {
                return false;
            }
            
            if (!StoryIndexInParent.Equals(other.StoryIndexInParent))
            {
                return false;
            }
            
            if (!SubStoryIndexInParent.Equals(other.SubStoryIndexInParent))
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// Returns null for a zero handle; otherwise it wraps a native clone that the new object
        /// owns.
        /// </summary>
        public StairParentInformationData MakeClone()
        {if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            return new StairParentInformationData( DialogConfiguration_makeCloneStairParentInformationData(_sharedPtr));
        }
        /// <summary>
        /// Blocks shallow copies that would share one handle between two finalizers.
        /// </summary>
        private object MemberwiseClone()
        {
        	throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
			/// <summary>
			/// The handle returned here is not owned by any wrapper.
			/// </summary>
			public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairParentInformationData();
		}
		/// <summary>
		/// Native handle owned by this wrapper; zero means nothing is held, and the getters still
		/// pass it to the native side.
		/// </summary>
		protected IntPtr _sharedPtr;
		/// <summary>
		/// Allocates the native record, then applies defaults through reflection, which also finds
		/// them on subclasses.
		/// </summary>
		public StairParentInformationData()
		{_sharedPtr = DialogConfiguration_makeStairParentInformationData();
		MethodInfo method0 = GetType().GetMethod("DefaultStairParentInformationData");
			if (method0 != null)
			{
				method0.Invoke(this, null);
			}		}
		/// <summary>
		/// Adopts an existing handle without copying it; this object's finalizer will destroy it.
		/// </summary>
		public StairParentInformationData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// The returned copy must be freed by the caller through DestroySharedPtr.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != IntPtr.Zero) {

				return DialogConfiguration_makeCopyStairParentInformationData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		static public bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairParentInformationData(psharedptr);
		}

		/// <summary>
		/// A zero handle is skipped.
		/// </summary>
		static public void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				DialogConfiguration_destroyStairParentInformationData(psharedptr);
			}
		}

		/// <summary>
		/// Locks the instance so destroying and zeroing happen as one step, and zeroing keeps a
		/// second pass from destroying the handle again.
		/// </summary>
		~StairParentInformationData() {
			lock (this) {
				if (_sharedPtr != IntPtr.Zero) {
                    
					DialogConfiguration_destroyStairParentInformationData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
        }
        /// <summary>
        /// Exposes the raw handle so other wrappers can pass it to native setters; ownership stays
        /// with this object.
        /// </summary>
        public IntPtr SharedPtr {
			get {
				return _sharedPtr;
			}
		}

        public bool ChildOfMultiStair
        {
        	get {
        		return DialogConfiguration_getChildOfMultiStairStairParentInformationData(_sharedPtr);
        	}
        	set {
        		DialogConfiguration_setChildOfMultiStairStairParentInformationData(_sharedPtr,value);
        	}
        }
        public string ParentMultiStair
        {
        	get {
        		// The native call fills the empty ArrayFromC by reference, and DataAsString turns
        		// the buffer into the returned string.
        		ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getParentMultiStairStairParentInformationData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>ParentMultiStair);
        	}
        	// The value is copied into a native buffer, passed by value, and freed only after the
        	// native call returns, because the call reads from it.
        	set {
				ArrayFromC nativeValue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref nativeValue, value);
				DialogConfiguration_setParentMultiStairStairParentInformationData(_sharedPtr,nativeValue);
				nativeValue.Dispose();
        	}
        }
        /// <summary>
        /// Uses the same buffer round trip as ParentMultiStair.
        /// </summary>
        public string NameInParent
        {
        	get {
        		ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getNameInParentStairParentInformationData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>NameInParent);
        	}
        	set {
				ArrayFromC nativeValue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref nativeValue, value);
				DialogConfiguration_setNameInParentStairParentInformationData(_sharedPtr,nativeValue);
				nativeValue.Dispose();
        	}
        }
        /// <summary>
        /// Plain int passed straight through; no range is checked on either side of the call.
        /// </summary>
        public int StoryIndexInParent
        {
        	get {
        		return DialogConfiguration_getStoryIndexInParentStairParentInformationData(_sharedPtr);
        	}
        	set {
        		DialogConfiguration_setStoryIndexInParentStairParentInformationData(_sharedPtr,value);
        	}
        }
        public int SubStoryIndexInParent
        {
        	get {
        		return DialogConfiguration_getSubStoryIndexInParentStairParentInformationData(_sharedPtr);
        	}
        	set {
        		DialogConfiguration_setSubStoryIndexInParentStairParentInformationData(_sharedPtr,value);
        	}
        }
    }
    /// <summary>
    /// Base record for all stair types: numeric type code, parent information, body identifier
    /// string and file version, all stored in the native object behind _sharedPtr.
    /// </summary>
    [System.Serializable]
    public class StairGeneralTypeData : System.IEquatable<StairGeneralTypeData>,
        IHasSharedPtr,System.ICloneable
        {
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeStairGeneralTypeData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairGeneralTypeData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getStairTypeStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStairTypeStairGeneralTypeData(IntPtr ptr,int  StairType);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getParentDataStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setParentDataStairGeneralTypeData(IntPtr ptr,IntPtr  ParentData);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getGuidStairBodyStairGeneralTypeData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setGuidStairBodyStairGeneralTypeData(IntPtr ptr,ArrayFromC  GuidStairBody);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getStairFileVersionStairGeneralTypeData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setStairFileVersionStairGeneralTypeData(IntPtr ptr,int  StairFileVersion);
    	/// <summary>
    	/// Reflection calls this by name from this class's constructor and from the StairEmptyData
    	/// constructor; StairFileVersion is left as the native record sets it.
    	/// </summary>
    	public void DefaultStairGeneralTypeData()
		{
	// -1 is the initial stair type before the caller chooses a real one.
	StairType = -1;
	// Creates and defaults a separate native parent record, then links its handle into this record
	// through the ParentData setter.
	ParentData = new StairParentInformationData();
	GuidStairBody = "";
		}
		/// <summary>
		/// This overload takes StairGeneralTypeData; a StairEmptyData argument statically typed as
		/// the base compares only these four fields.
		/// </summary>
		public bool Equals(StairGeneralTypeData other)
        {
            if (!StairType.Equals(other.StairType))
            {
                return false;
            }
            
            if ((ParentData == null) != (other.ParentData == null))
            {
                return false;
            }
            if (ParentData != null && other.ParentData != null && !ParentData.Equals(other.ParentData))
            {
                return false;
            }
            
            if (!GuidStairBody.Equals(other.GuidStairBody))
            {
                return false;
            }
            
            if (!StairFileVersion.Equals(other.StairFileVersion))
            {
                return false;
            }
            
            return true;
        }
        /// <summary>
        /// A subclass hides this with its own MakeClone; calling it through a base-typed reference
        /// clones through the general-type entry point.
        /// </summary>
        public StairGeneralTypeData MakeClone()
        {if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            return new StairGeneralTypeData( DialogConfiguration_makeCloneStairGeneralTypeData(_sharedPtr));
        }
        private object MemberwiseClone()
        {
        	throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
			public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairGeneralTypeData();
		}
		/// <summary>
		/// Shared with subclasses, which store their own native handle type here.
		/// </summary>
		protected IntPtr _sharedPtr;
		public StairGeneralTypeData()
		{_sharedPtr = DialogConfiguration_makeStairGeneralTypeData();
		// When a subclass calls this constructor, GetType() finds the subclass's runtime type, so
		// inherited defaults are still found by name.
		MethodInfo method0 = GetType().GetMethod("DefaultStairGeneralTypeData");
			if (method0 != null)
			{
				method0.Invoke(this, null);
			}		}
		/// <summary>
		/// Takes ownership of the handle; StairEmptyData passes zero here so that no base record is
		/// allocated.
		/// </summary>
		public StairGeneralTypeData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// The copy is returned with no wrapper, so the caller must release it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != IntPtr.Zero) {

				return DialogConfiguration_makeCopyStairGeneralTypeData(_sharedPtr);
			}
			return IntPtr.Zero;
		}

		static public bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairGeneralTypeData(psharedptr);
		}

		static public void DestroySharedPtr(IntPtr psharedptr) {
			if (psharedptr != IntPtr.Zero) {
				DialogConfiguration_destroyStairGeneralTypeData(psharedptr);
			}
		}

		/// <summary>
		/// Runs after a subclass finalizer; a handle that the subclass already zeroed is skipped.
		/// </summary>
		~StairGeneralTypeData() {
			lock (this) {
				if (_sharedPtr != IntPtr.Zero) {
                    
					DialogConfiguration_destroyStairGeneralTypeData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
        }
        public IntPtr SharedPtr {
			get {
				return _sharedPtr;
			}
		}

        public int StairType
        {
        	get {
        		return DialogConfiguration_getStairTypeStairGeneralTypeData(_sharedPtr);
        	}
        	set {
        		DialogConfiguration_setStairTypeStairGeneralTypeData(_sharedPtr,value);
        	}
        }
        public StairParentInformationData ParentData
        {
        	get {
        		
        		// A zero handle from the native side means no parent is set and maps to null.
        		IntPtr retVal = DialogConfiguration_getParentDataStairGeneralTypeData(_sharedPtr);
        		if (retVal == IntPtr.Zero) { return null; }
        		return new StairParentInformationData(retVal);
        	}
        	// Null clears the parent link; otherwise the given object's handle is passed while
        	// that object keeps owning it.
        	set {
                if (value == null)
                {
                    DialogConfiguration_setParentDataStairGeneralTypeData(_sharedPtr, IntPtr.Zero);
                }
                else
                {
                    DialogConfiguration_setParentDataStairGeneralTypeData(_sharedPtr, value.SharedPtr);
                }
        	}
        }
        /// <summary>
        /// String round trip through an ArrayFromC buffer, as for the parent-information strings.
        /// </summary>
        public string GuidStairBody
        {
        	get {
        		ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getGuidStairBodyStairGeneralTypeData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>GuidStairBody);
        	}
        	set {
				ArrayFromC nativeValue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref nativeValue, value);
				DialogConfiguration_setGuidStairBodyStairGeneralTypeData(_sharedPtr,nativeValue);
				nativeValue.Dispose();
        	}
        }
        /// <summary>
        /// Read and written directly as an int; no managed default is applied to it.
        /// </summary>
        public int StairFileVersion
        {
        	get {
        		return DialogConfiguration_getStairFileVersionStairGeneralTypeData(_sharedPtr);
        	}
        	set {
        		DialogConfiguration_setStairFileVersionStairGeneralTypeData(_sharedPtr,value);
        	}
        }
    }
}
