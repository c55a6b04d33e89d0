/*
 * Wraps a native object held behind a pointer returned by dkse-x64.dll, and exposes twenty stair
 * and story values (flags, a riser count and dimensions) as properties. Each getter and setter
 * calls straight into the DLL, with no managed copy of the value. The parameterless constructor
 * asks the DLL for a new object and then resets every value through
 * DefaultStairOverridingStoryRiserData, while the IntPtr constructor adopts a pointer made
 * elsewhere, as MakeClone does with a fresh clone. Each instance owns its pointer, which the
 * finalizer destroys once, and extra pointers made for native calls must be released with
 * DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    /// <summary>
    /// Marks the type for serializers; the only instance field is the native pointer, so a
    /// field-based serializer captures that pointer value rather than the twenty values behind it.
    /// </summary>
    [Serializable]
    public class StairOverridingStoryRiserData : IEquatable<StairOverridingStoryRiserData>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Native handle owned by this instance; zero means there is no object. MakeClone and
        /// CreateNonOwnedSharedPtr test for zero before calling the DLL, and the finalizer sets
        /// zero after destroying the object. Every property passes it to the DLL without checking
        /// it.
        /// </summary>
        protected IntPtr _sharedPtr;
        
        
        
        /// <summary>
        /// Returns a pointer to a newly made native object; only the parameterless constructor uses
        /// it, and that instance then owns the result. In the imports below, bool parameters and
        /// returns use the default marshalling of bool as a four-byte value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeStairOverridingStoryRiserData();

        /// <summary>
        /// Used by CreateNonOwnedSharedPtr; the returned pointer is not stored, so the caller owns
        /// it and must release it through DestroySharedPtr.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCopyStairOverridingStoryRiserData(IntPtr ptr);

        /// <summary>
        /// Used by MakeClone, which hands the result to the IntPtr constructor so the new wrapper
        /// owns it and later destroys it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeCloneStairOverridingStoryRiserData(IntPtr ptr);

        /// <summary>
        /// Takes no existing object; the pointer it returns goes to the caller of
        /// CreateNonOwnedEmptySharedPtr and is not tracked by any instance.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairOverridingStoryRiserData();

        /// <summary>
        /// Called by IsEmptySharedPtr only after it has ruled out a zero pointer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_isEmptySharedPtrStairOverridingStoryRiserData(IntPtr ptr);

        /// <summary>
        /// Releases a pointer. It is reached from DestroySharedPtr for pointers held by callers and
        /// from the finalizer for the owned one, in both cases only with a nonzero pointer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_destroyStairOverridingStoryRiserData(IntPtr ptr);

        /// <summary>
        /// From here on each value has a get and set import pair, and the matching property
        /// forwards to them one to one.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getOverrideStoryRiserDataStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setOverrideStoryRiserDataStairOverridingStoryRiserData(IntPtr ptr, bool OverrideStoryRiserData);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getAmountRisersInputStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setAmountRisersInputStairOverridingStoryRiserData(IntPtr ptr, bool AmountRisersInput);

        /// <summary>
        /// AmountRisers is the only integer value; every other value that is not a flag crosses as
        /// a double.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DialogConfiguration_getAmountRisersStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setAmountRisersStairOverridingStoryRiserData(IntPtr ptr, int AmountRisers);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getRiseStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setRiseStairOverridingStoryRiserData(IntPtr ptr, double Rise);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getTreadLengthInputStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setTreadLengthInputStairOverridingStoryRiserData(IntPtr ptr, bool TreadLengthInput);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getTreadLengthStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setTreadLengthStairOverridingStoryRiserData(IntPtr ptr, double TreadLength);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getApplyStoryStairWidthStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setApplyStoryStairWidthStairOverridingStoryRiserData(IntPtr ptr, bool ApplyStoryStairWidth);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryStairWidthStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryStairWidthStairOverridingStoryRiserData(IntPtr ptr, double StoryStairWidth);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getApplyStoryFinishingStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setApplyStoryFinishingStairOverridingStoryRiserData(IntPtr ptr, bool ApplyStoryFinishing);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryTreadThicknessStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryTreadThicknessStairOverridingStoryRiserData(IntPtr ptr, double StoryTreadThickness);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryRiserThicknessStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryRiserThicknessStairOverridingStoryRiserData(IntPtr ptr, double StoryRiserThickness);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryNosingStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryNosingStairOverridingStoryRiserData(IntPtr ptr, double StoryNosing);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryRiserSlantedStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryRiserSlantedStairOverridingStoryRiserData(IntPtr ptr, double StoryRiserSlanted);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryTreadThicknessAtFootStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryTreadThicknessAtFootStairOverridingStoryRiserData(IntPtr ptr, double StoryTreadThicknessAtFoot);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryTreadThicknessAtFootExceedAllowedStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryTreadThicknessAtFootExceedAllowedStairOverridingStoryRiserData(IntPtr ptr, double StoryTreadThicknessAtFootExceedAllowed);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryTreadThicknessAtHeadStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryTreadThicknessAtHeadStairOverridingStoryRiserData(IntPtr ptr, double StoryTreadThicknessAtHead);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getApplyStoryClearanceStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setApplyStoryClearanceStairOverridingStoryRiserData(IntPtr ptr, bool ApplyStoryClearance);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryClearanceStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryClearanceStairOverridingStoryRiserData(IntPtr ptr, double StoryClearance);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DialogConfiguration_getApplyStoryRawClearanceStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setApplyStoryRawClearanceStairOverridingStoryRiserData(IntPtr ptr, bool ApplyStoryRawClearance);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern double DialogConfiguration_getStoryRawClearanceStairOverridingStoryRiserData(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DialogConfiguration_setStoryRawClearanceStairOverridingStoryRiserData(IntPtr ptr, double StoryRawClearance);

        /// <summary>
        /// Writes false or zero to each of the twenty values through the native setters, so it
        /// costs twenty DLL calls and overwrites whatever the native object held. The parameterless
        /// constructor finds it by name and runs it. Calling it on an instance built from an
        /// existing pointer would reset that native object too.
        /// </summary>
        public void DefaultStairOverridingStoryRiserData()
        {
            this.OverrideStoryRiserData = false;
            this.AmountRisersInput = false;
            this.AmountRisers = 0;
            this.Rise = 0.000000;
            this.TreadLengthInput = false;
            this.TreadLength = 0.000000;
            this.ApplyStoryStairWidth = false;
            this.StoryStairWidth = 0.000000;
            this.ApplyStoryFinishing = false;
            this.StoryTreadThickness = 0.000000;
            this.StoryRiserThickness = 0.000000;
            this.StoryNosing = 0.000000;
            this.StoryRiserSlanted = 0.000000;
            this.StoryTreadThicknessAtFoot = 0.000000;
            this.StoryTreadThicknessAtFootExceedAllowed = 0.000000;
            this.StoryTreadThicknessAtHead = 0.000000;
            this.ApplyStoryClearance = false;
            this.StoryClearance = 0.000000;
            this.ApplyStoryRawClearance = false;
            this.StoryRawClearance = 0.000000;
        }
        
        /// <summary>
        /// Compares the twenty values in declaration order and returns false at the first
        /// difference. A mismatch in OverrideStoryRiserData therefore costs two DLL calls, while a
        /// full match costs forty. Values are read live from both native objects, not compared by
        /// pointer, so two wrappers with different pointers but equal values are equal. A null
        /// other throws NullReferenceException at the first property access.
        /// </summary>
        public bool Equals(StairOverridingStoryRiserData other)
        {
            if(!this.OverrideStoryRiserData.Equals(other.OverrideStoryRiserData))
            {
                return false;
            }
            if(!this.AmountRisersInput.Equals(other.AmountRisersInput))
            {
                return false;
            }
            if(!this.AmountRisers.Equals(other.AmountRisers))
            {
                return false;
            }
            // Double.Equals, unlike ==, treats NaN as equal to NaN, and it treats 0.0 and -0.0 as
            // equal. Comparison is exact, so 0.1 + 0.2 (0.30000000000000004) and 0.3 count as
            // different.
            if(!this.Rise.Equals(other.Rise))
            {
                return false;
            }
            if(!this.TreadLengthInput.Equals(other.TreadLengthInput))
            {
                return false;
            }
            if(!this.TreadLength.Equals(other.TreadLength))
            {
                return false;
            }
            if(!this.ApplyStoryStairWidth.Equals(other.ApplyStoryStairWidth))
            {
                return false;
            }
            if(!this.StoryStairWidth.Equals(other.StoryStairWidth))
            {
                return false;
            }
            if(!this.ApplyStoryFinishing.Equals(other.ApplyStoryFinishing))
            {
                return false;
            }
            if(!this.StoryTreadThickness.Equals(other.StoryTreadThickness))
            {
                return false;
            }
            if(!this.StoryRiserThickness.Equals(other.StoryRiserThickness))
            {
                return false;
            }
            if(!this.StoryNosing.Equals(other.StoryNosing))
            {
                return false;
            }
            if(!this.StoryRiserSlanted.Equals(other.StoryRiserSlanted))
            {
                return false;
            }
            if(!this.StoryTreadThicknessAtFoot.Equals(other.StoryTreadThicknessAtFoot))
            {
                return false;
            }
            if(!this.StoryTreadThicknessAtFootExceedAllowed.Equals(other.StoryTreadThicknessAtFootExceedAllowed))
            {
                return false;
            }
            if(!this.StoryTreadThicknessAtHead.Equals(other.StoryTreadThicknessAtHead))
            {
                return false;
            }
            if(!this.ApplyStoryClearance.Equals(other.ApplyStoryClearance))
            {
                return false;
            }
            if(!this.StoryClearance.Equals(other.StoryClearance))
            {
                return false;
            }
            if(!this.ApplyStoryRawClearance.Equals(other.ApplyStoryRawClearance))
            {
                return false;
            }
            if(!this.StoryRawClearance.Equals(other.StoryRawClearance))
            {
                return false;
            }
            // Reached only when all twenty comparisons matched.
            return true;
        }

        /// <summary>
        /// If the Shared Pointer is not null, returns a new StairOverridingStoryRiserData holding a deep copy
        /// of the C++ object. If the shared pointer is null, return null.
        /// </summary>
        public StairOverridingStoryRiserData MakeClone()
        {
            // A wrapper with a zero pointer, such as one built from IntPtr.Zero, yields null
            // without calling into the DLL.
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            // The IntPtr constructor adopts the clone pointer and skips the defaulting step, so
            // the clone keeps the copied values, and its own finalizer frees it independently of
            // this instance.
            return new StairOverridingStoryRiserData(DialogConfiguration_makeCloneStairOverridingStoryRiserData(_sharedPtr));
        }

        /// <summary>
        /// STRAKON classes require clone to create a deep copy of the underlying C++ class.
        /// Memberwise Clone is very likely to be wrong because pointer values are directly copied,
        /// and can be substituted when MakeClone is done.
        /// </summary>
        /// <returns></returns>
        private object MemberwiseClone()
        {
            // not required, you should use MakeClone
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// See MakeClone
        /// </summary>
        /// <returns></returns>
        public new object Clone()
        {
           // Returns null when the pointer is zero, because MakeClone does; callers through
           // ICloneable must allow for that.
           return this.MakeClone();
        }

        /// <summary>
        /// Creates a new empty SharedPtr inside the C++ DLL. Call when no constructor was called
        /// the pointer to this should be passed to functions that expect a StairOverridingStoryRiserData
        /// call DestroySharedPtr once done to avoid memory leaks. You should not call make a new SharedPtr
        /// when a constructor was called, use CreateNonOwnedSharedPtr instead.
        /// </summary>
        /// <returns>IntPtr to an empty C++ shared pointer of StairOverridingStoryRiserData</returns>
        public new static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The result is not tied to any instance, so nothing frees it automatically.
            return DialogConfiguration_makeEmptySharedPtrStairOverridingStoryRiserData();
        }
        
        /// <summary>
        /// Constructor of the C# StairOverridingStoryRiserData
        /// Makes a new C++ StairOverridingStoryRiserData which gets assigned to the
        /// internal pointer _sharedPtr
        /// </summary>
        public StairOverridingStoryRiserData()
        {
            // The native object must exist before the defaulter runs, because every property
            // setter it calls uses _sharedPtr.
            _sharedPtr = DialogConfiguration_makeStairOverridingStoryRiserData();
            // GetType returns the runtime type, so for a derived instance the lookup happens
            // there; GetMethod searches public members, inherited ones included.
            System.Reflection.MethodInfo defaulter = this.GetType().GetMethod("DefaultStairOverridingStoryRiserData");
            // The null check lets construction finish without defaulting if no public method of
            // that name is found. Here the method is declared public on this class, so it is found
            // and invoked with no arguments.
            if (defaulter != null)
                defaulter.Invoke(this, null);
        }
        
        /// <summary>
        /// Constructor of the C# StairOverridingStoryRiserData
        /// This version should not be used but can be, if
        /// a SharedPointer to a StairOverridingStoryRiserData
        /// has been prepared by the C++ dll. The Destructor will then free that pointer.
        /// </summary>
        /// <param name="psharedptr">A IntPtr to a C++ shared pointer</param>
        public StairOverridingStoryRiserData(IntPtr psharedptr)
        {
            // The pointer is adopted, not copied: this instance's finalizer will destroy it, so
            // the caller must not also pass it to DestroySharedPtr, and its values are not reset.
            // IntPtr.Zero is accepted and gives an instance whose MakeClone returns null and whose
            // CreateNonOwnedSharedPtr returns zero.
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Creates a new SharedPtr to a copy of the C++ StairOverridingStoryRiserData.
        /// Call when you want to pass a pointer to this StairOverridingStoryRiserData in functions
        /// which expect a StairOverridingStoryRiserData. Avoids copying of the C# object
        /// when constructing pointers is possible on the C++ side.
        /// </summary>
        /// <returns>IntPtr to copy of C++ object of StairOverridingStoryRiserData</returns>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // This instance keeps its own pointer; only the returned one passes to the caller.
            if (_sharedPtr != IntPtr.Zero)
            {
                return DialogConfiguration_makeCopyStairOverridingStoryRiserData(_sharedPtr);
            }
            // Zero signals that there was nothing to copy; IsEmptySharedPtr reports true for it
            // and DestroySharedPtr ignores it.
            return IntPtr.Zero;
        }
        /// <summary>
        /// Checks whether the given pointer is null or refers to an empty C++ shared pointer
        /// of StairOverridingStoryRiserData.
        /// </summary>
        /// <returns>true if the pointer is null or the shared pointer is empty</returns>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Starts as true, so a zero pointer counts as empty without a DLL call.
            bool ret = true;
            if (psharedptr != IntPtr.Zero)
            {
                ret = DialogConfiguration_isEmptySharedPtrStairOverridingStoryRiserData(psharedptr);
            }

            return ret;
        }

        /// <summary>
        /// in case a pointer to a C++ StairOverridingStoryRiserData has been creates, call
        /// this when finished with using it to prevent memory leaks
        /// </summary>
        /// <param name="psharedptr"></param>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is ignored, so the zero that CreateNonOwnedSharedPtr returns for an empty
            // wrapper can be passed here without a DLL call.
            if (psharedptr != IntPtr.Zero)
            {
                DialogConfiguration_destroyStairOverridingStoryRiserData(psharedptr);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the wrapper is collected and frees the owned native
        /// object. Pointers handed out by CreateNonOwnedSharedPtr are separate and stay alive until
        /// DestroySharedPtr is called on them.
        /// </summary>
        ~StairOverridingStoryRiserData()
        {
            // Locking on the instance makes the check, the destroy and the reset run as one step.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyStairOverridingStoryRiserData(_sharedPtr);
                    // Zeroing after the destroy keeps a later pass through this block from freeing
                    // the same pointer twice.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }


        /// <summary>
        /// Exposes the owned pointer without transferring ownership. It stays valid only while this
        /// instance is reachable, because the finalizer destroys it, and callers must not pass it
        /// to DestroySharedPtr.
        /// </summary>
        public IntPtr SharedPtr
        {
            get { return _sharedPtr; }
        }
        
        /// <summary>
        /// Each property below has no backing field: every get and every set is one DLL call on
        /// _sharedPtr, so reading a value twice queries the native object twice.
        /// </summary>
        public bool OverrideStoryRiserData
        {
            get { return DialogConfiguration_getOverrideStoryRiserDataStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setOverrideStoryRiserDataStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public bool AmountRisersInput
        {
            get { return DialogConfiguration_getAmountRisersInputStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setAmountRisersInputStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        /// <summary>
        /// Crosses to the DLL as an int unchanged; the defaulter sets it to 0.
        /// </summary>
        public int AmountRisers
        {
            get { return DialogConfiguration_getAmountRisersStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setAmountRisersStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        /// <summary>
        /// Double and double are the same type; every dimension value crosses as a 64-bit float,
        /// and this wrapper does no unit conversion.
        /// </summary>
        public Double Rise
        {
            get { return DialogConfiguration_getRiseStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setRiseStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public bool TreadLengthInput
        {
            get { return DialogConfiguration_getTreadLengthInputStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setTreadLengthInputStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double TreadLength
        {
            get { return DialogConfiguration_getTreadLengthStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setTreadLengthStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public bool ApplyStoryStairWidth
        {
            get { return DialogConfiguration_getApplyStoryStairWidthStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setApplyStoryStairWidthStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryStairWidth
        {
            get { return DialogConfiguration_getStoryStairWidthStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryStairWidthStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public bool ApplyStoryFinishing
        {
            get { return DialogConfiguration_getApplyStoryFinishingStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setApplyStoryFinishingStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryTreadThickness
        {
            get { return DialogConfiguration_getStoryTreadThicknessStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryTreadThicknessStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryRiserThickness
        {
            get { return DialogConfiguration_getStoryRiserThicknessStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryRiserThicknessStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryNosing
        {
            get { return DialogConfiguration_getStoryNosingStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryNosingStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryRiserSlanted
        {
            get { return DialogConfiguration_getStoryRiserSlantedStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryRiserSlantedStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryTreadThicknessAtFoot
        {
            get { return DialogConfiguration_getStoryTreadThicknessAtFootStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryTreadThicknessAtFootStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryTreadThicknessAtFootExceedAllowed
        {
            get { return DialogConfiguration_getStoryTreadThicknessAtFootExceedAllowedStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryTreadThicknessAtFootExceedAllowedStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryTreadThicknessAtHead
        {
            get { return DialogConfiguration_getStoryTreadThicknessAtHeadStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryTreadThicknessAtHeadStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public bool ApplyStoryClearance
        {
            get { return DialogConfiguration_getApplyStoryClearanceStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setApplyStoryClearanceStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public Double StoryClearance
        {
            get { return DialogConfiguration_getStoryClearanceStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryClearanceStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        public bool ApplyStoryRawClearance
        {
            get { return DialogConfiguration_getApplyStoryRawClearanceStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setApplyStoryRawClearanceStairOverridingStoryRiserData(_sharedPtr, value); }
        }
        /// <summary>
        /// Last of the twenty values that Equals compares and the defaulter resets. To keep the
        /// class consistent, a new value needs a pair of imports, a property, a line in
        /// DefaultStairOverridingStoryRiserData and a check in Equals.
        /// </summary>
        public Double StoryRawClearance
        {
            get { return DialogConfiguration_getStoryRawClearanceStairOverridingStoryRiserData(_sharedPtr); }
            set { DialogConfiguration_setStoryRawClearanceStairOverridingStoryRiserData(_sharedPtr, value); }
        }
    }
}
