/*
 * Wraps native DrawingData objects that live in dkse-x64.dll behind managed classes, each of which
 * owns one native shared pointer held in _sharedPtr. An instance is built in one of two ways: the
 * parameterless constructor asks the DLL for a new object and then runs an optional public
 * Default... method found by reflection, while the IntPtr constructor adopts a pointer the caller
 * hands over. The finalizer releases that pointer once and zeroes it. SendToList and
 * DistributionList expose their native element containers through an Items property that marshals
 * arrays through ArrayFromC in both directions. Separate copies for other owners come from
 * CreateNonOwnedSharedPtr and are freed with DestroySharedPtr.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    
    /// <summary>
    /// SendToList holds a native container of SendTo entries; all of its state lives behind
    /// _sharedPtr, and the managed object only forwards calls to the DLL.
    /// </summary>
    [System.Serializable]
    public class SendToList : System.IEquatable<SendToList>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Native shared pointer owned by this instance. Zero means there is no native object,
        /// which MakeClone and CreateNonOwnedSharedPtr treat as nothing to copy and the finalizer
        /// treats as nothing to free.
        /// </summary>
        protected System.IntPtr _sharedPtr = System.IntPtr.Zero;
        
        public bool Equals(SendToList other)
        {
            // Compares only the Items collections, each fetched fresh from the native side on
            // every call, so the result depends on how ListWrapper implements Equals.
            if (!Items.Equals(other.Items)) {
                return false;
            }
            return true;
        }
        ///<summary>Clone via C++ shared ptr copy constructor. Returns null if _sharedPtr is null.</summary>
        public SendToList MakeClone()
        {
            // Clone invalid/gone - return null
            if (_sharedPtr == System.IntPtr.Zero) {
                return null;
            }
            // The clone pointer is adopted by the IntPtr constructor, so the new object's
            // finalizer releases it independently of this instance.
            return new SendToList(DrawingData_makeCloneSendToList(_sharedPtr));
        }
        
        // Hide memberwise clone, use MakeClone instead
        private object MemberwiseClone()
        {
            // A private MemberwiseClone hides the inherited one for calls made inside this class.
            // A shallow copy would share _sharedPtr and let two finalizers destroy the same
            // pointer, so the call fails here instead.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        
        ///<summary>Clone via C++ shared ptr copy constructor. Returns null if _sharedPtr is null.</summary>
        public object Clone()
        {
            // Returns null rather than a new object when this instance wraps Zero, so ICloneable
            // callers must allow for a null result.
            return MakeClone();
        }
        
        
        /// <summary>
        /// Creates a fresh native SendToList; only the parameterless constructor calls it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeSendToList();
        
        /// <summary>
        /// Yields a separate shared pointer that the caller owns and must either pass to an owning
        /// constructor or release with DestroySharedPtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopySendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeCopySendToList(System.IntPtr ptr);
        
        /// <summary>
        /// Only MakeClone calls this, and it passes the result straight to the adopting
        /// constructor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeCloneSendToList(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeEmptySharedPtrSendToList();
        
        ///<summary>
        /// Create an empty shared ptr
        /// This is useful when we are trying to pass an std::shared_ptr for an existing object
        /// into an out param, so we create an empty non-owning std::shared_ptr, have it assigned,
        /// and then create the C# object from the SharedPtr.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // Nothing in this class tracks the returned pointer, so the caller must either wrap it
            // with the IntPtr constructor or release it with DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrSendToList();
        }
        
        /// <summary>
        /// The return value is marshalled with the default bool rule, so the native function must
        /// return a 4-byte Win32 BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static bool DrawingData_isEmptySharedPtrSendToList(System.IntPtr ptr);
        
        /// <summary>
        /// Used by the finalizer for _sharedPtr and by DestroySharedPtr for external pointers, and
        /// also handed to the Items wrapper alongside its copy of the pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroySendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_destroySendToList(System.IntPtr ptr);
        
        /// <summary>
        /// Create a new std::shared_ptr containing a copy of the data. To be destroyed
        /// by the constructor of the owning object, or with the static DestroySharedPtr function.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            // Each call yields a new pointer. The Items getter calls this on every access, so
            // every ListWrapper it returns carries its own copy.
            if (_sharedPtr != System.IntPtr.Zero) {
                return DrawingData_makeCopySendToList(_sharedPtr);
            } else {
                // A Zero result is a valid answer here, so any caller that passes the result on
                // must handle Zero.
                return System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Determines if the std::shared_ptr is empty or not.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            // Zero is reported as empty without calling into the DLL, so the native check never
            // receives a null pointer.
            if (psharedptr == System.IntPtr.Zero) {
                return true;
            } else {
                return DrawingData_isEmptySharedPtrSendToList(psharedptr);
            }
        }
        
        /// <summary>
        /// Destroy the std::shared_ptr. Use when passing a copy into an object which takes
        /// shared ownership of the pointer, such as passing a SharedPtr into a constructor.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            // Because Zero is ignored, callers can pass the result of CreateNonOwnedSharedPtr here
            // unchecked, even when that result was Zero.
            if (psharedptr != System.IntPtr.Zero) {
                DrawingData_destroySendToList(psharedptr);
            }
        }
        
        public SendToList()
        {
            // The native object must exist before the Default method runs, since that method may
            // use members that read _sharedPtr.
            _sharedPtr = DrawingData_makeSendToList();
            // GetMethod with only a name searches the public methods of the runtime type, so a
            // subclass can supply the method. If none exists, nothing runs; if several overloads
            // share the name, it throws AmbiguousMatchException.
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultSendToList");
            if (defaultMethod != null) {
                // The method is invoked with no arguments, so it must take no parameters or Invoke
                // throws.
                defaultMethod.Invoke(this, null);
            }
        }
        /// <summary>
        /// Runs once the object is unreachable. Setting _sharedPtr to Zero after the destroy call
        /// turns any repeated run into a no-op.
        /// </summary>
        ~SendToList()
        {
            // Locking on the instance serializes this release with any other code that locks the
            // same object.
            lock(this) {
                if (_sharedPtr != System.IntPtr.Zero) {
                    DrawingData_destroySendToList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Adopts the pointer without copying it. This instance's finalizer will destroy it, so the
        /// caller must not also release it or hand it to another owning wrapper.
        /// </summary>
        public SendToList(System.IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Exposes the owned pointer itself, not a copy. Anyone who keeps it must not destroy it
        /// and must keep this object reachable, since the finalizer frees the pointer.
        /// </summary>
        public System.IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        public ListWrapper<SendTo> Items
        {
            get
            {
                // Starts from an empty ArrayFromC that the native getter fills through the ref
                // parameter.
                Fensarex.StrakonInterfaces.Core.ArrayFromC localCollection1 = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DrawingData_getItemsSendToList(ref localCollection1, _sharedPtr);
                // Each element pointer in the array becomes a SendTo through its IntPtr
                // constructor. The wrapper also receives a fresh copy from
                // CreateNonOwnedSharedPtr, plus the destroy, add, clear, insert, remove and
                // removeAt entry points for this list.
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.SendTo>(localCollection1, new System.Func<System.IntPtr, SendTo>((System.IntPtr intptr) => { return new SendTo(intptr);  }),
                                                                                                                 CreateNonOwnedSharedPtr(),
                                                                                                                 DrawingData_destroySendToList,
                                                                                                                 DrawingData_addItemsSendToList,
                                                                                                                 DrawingData_clearItemsSendToList,
                                                                                                                 DrawingData_insertItemsSendToList,
                                                                                                                 DrawingData_removeItemsSendToList,
                                                                                                                 DrawingData_removeAtItemsSendToList
                                                                                                                );
            }
            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC localCollection2 = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Collects each SendTo's SharedPtr into localCollection2, so the native side
                // receives the pointers the elements already own rather than copies made here.
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DrawingData.SendTo>(ref localCollection2, value,
                                                                                                            (SendTo structPtr) => { return structPtr.SharedPtr; });
                DrawingData_setItemsSendToList(_sharedPtr, localCollection2);
                // Runs only after the native set call has read the array; moving it earlier would
                // hand the DLL a released buffer.
                localCollection2.Dispose();
            }
        }
        
        /// <summary>
        /// Resize container to a new size.
        /// </summary>
        public void ResizeItems(int newSize)
        {
            // newSize goes to the DLL unchecked, so native code decides what a negative or
            // shrinking size does.
            DrawingData_resizeItemsSendToList(_sharedPtr, newSize);
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_resizeItemsSendToList(System.IntPtr ptr, int newSize);
        
        
        /// <summary>
        /// This and the clear, insert, remove and removeAt imports below are never called by this
        /// class directly; they are only passed to the Items wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_addItemsSendToList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_clearItemsSendToList(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_insertItemsSendToList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
        
        /// <summary>
        /// The bool result uses the same 4-byte BOOL marshalling as the empty-pointer check.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static bool DrawingData_removeItemsSendToList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_removeAtItemsSendToList(System.IntPtr ptr, int idx);
        
        /// <summary>
        /// retVal is passed by ref so the DLL can write the array descriptor into the caller's
        /// struct.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_getItemsSendToList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        /// <summary>
        /// Items is passed by value, so the native side reads the descriptor but cannot change the
        /// caller's copy.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setItemsSendToList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_setItemsSendToList(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Items);
        
    } // End of class SendToList
    
    /// <summary>
    /// DistributionList follows the same ownership and marshalling pattern as SendToList, with
    /// Distribution elements in place of SendTo and its own set of DLL entry points.
    /// </summary>
    [System.Serializable]
    public class DistributionList : System.IEquatable<DistributionList>, IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Owned native pointer; Zero means there is no native object. It is freed exactly once by
        /// the finalizer.
        /// </summary>
        protected System.IntPtr _sharedPtr = System.IntPtr.Zero;
        
        public bool Equals(DistributionList other)
        {
            // As in SendToList, only the freshly fetched Items collections are compared.
            if (!Items.Equals(other.Items)) {
                return false;
            }
            return true;
        }
        ///<summary>Clone via C++ shared ptr copy constructor. Returns null if _sharedPtr is null.</summary>
        public DistributionList MakeClone()
        {
            // Clone invalid/gone - return null
            if (_sharedPtr == System.IntPtr.Zero) {
                return null;
            }
            // The new wrapper adopts the cloned pointer, so the two objects can be collected in
            // any order.
            return new DistributionList(DrawingData_makeCloneDistributionList(_sharedPtr));
        }
        
        // Hide memberwise clone, use MakeClone instead
        private object MemberwiseClone()
        {
            // Hides the inherited shallow copy so that two managed objects never share one owned
            // pointer.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        
        ///<summary>Clone via C++ shared ptr copy constructor. Returns null if _sharedPtr is null.</summary>
        public object Clone()
        {
            return MakeClone();
        }
        
        
        /// <summary>
        /// Called only from the parameterless constructor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeDistributionList();
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeCopyDistributionList(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeCloneDistributionList(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeEmptySharedPtrDistributionList();
        
        ///<summary>
        /// Create an empty shared ptr
        /// This is useful when we are trying to pass an std::shared_ptr for an existing object
        /// into an out param, so we create an empty non-owning std::shared_ptr, have it assigned,
        /// and then create the C# object from the SharedPtr.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The caller takes responsibility for the returned pointer, either by adopting it
            // through the IntPtr constructor or by releasing it with DestroySharedPtr.
            return DrawingData_makeEmptySharedPtrDistributionList();
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static bool DrawingData_isEmptySharedPtrDistributionList(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_destroyDistributionList(System.IntPtr ptr);
        
        /// <summary>
        /// Create a new std::shared_ptr containing a copy of the data. To be destroyed
        /// by the constructor of the owning object, or with the static DestroySharedPtr function.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero) {
                // Gives the caller a pointer that outlives this object; the caller must release it
                // separately.
                return DrawingData_makeCopyDistributionList(_sharedPtr);
            } else {
                return System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Determines if the std::shared_ptr is empty or not.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero) {
                return true;
            } else {
                // Only non-Zero pointers reach the native check.
                return DrawingData_isEmptySharedPtrDistributionList(psharedptr);
            }
        }
        
        /// <summary>
        /// Destroy the std::shared_ptr. Use when passing a copy into an object which takes
        /// shared ownership of the pointer, such as passing a SharedPtr into a constructor.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero) {
                // A Zero pointer is skipped, matching what CreateNonOwnedSharedPtr returns for an
                // instance without a native object.
                DrawingData_destroyDistributionList(psharedptr);
            }
        }
        
        public DistributionList()
        {
            _sharedPtr = DrawingData_makeDistributionList();
            // The reflection lookup looks for DefaultDistributionList, so a public parameterless
            // method of that name on the runtime type sets the initial values.
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultDistributionList");
            if (defaultMethod != null) {
                defaultMethod.Invoke(this, null);
            }
        }
        ~DistributionList()
        {
            // The check and the zeroing sit inside one lock, so the native pointer is destroyed at
            // most once.
            lock(this) {
                if (_sharedPtr != System.IntPtr.Zero) {
                    DrawingData_destroyDistributionList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        public DistributionList(System.IntPtr psharedptr)
        {
            // Takes ownership as given; passing a pointer that another wrapper also owns leads to
            // two destroy calls for the same pointer.
            _sharedPtr = psharedptr;
        }
        public System.IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        public ListWrapper<Distribution> Items
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC localCollection1 = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // The native getter writes the element array into localCollection1 through the ref
                // parameter.
                DrawingData_getItemsDistributionList(ref localCollection1, _sharedPtr);
                // Builds a Distribution for each element pointer and hands the wrapper a new copy
                // of this list's pointer together with its destroy and list-edit entry points.
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.Distribution>(localCollection1, new System.Func<System.IntPtr, Distribution>((System.IntPtr intptr) => { return new Distribution(intptr);  }),
                                                                                                                       CreateNonOwnedSharedPtr(),
                                                                                                                       DrawingData_destroyDistributionList,
                                                                                                                       DrawingData_addItemsDistributionList,
                                                                                                                       DrawingData_clearItemsDistributionList,
                                                                                                                       DrawingData_insertItemsDistributionList,
                                                                                                                       DrawingData_removeItemsDistributionList,
                                                                                                                       DrawingData_removeAtItemsDistributionList
                                                                                                                      );
            }
            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC localCollection2 = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                // Takes each Distribution's own SharedPtr, so the elements passed in must still be
                // holding their pointers when this runs.
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DrawingData.Distribution>(ref localCollection2, value,
                                                                                                            (Distribution structPtr) => { return structPtr.SharedPtr; });
                DrawingData_setItemsDistributionList(_sharedPtr, localCollection2);
                // The temporary array is released only after DrawingData_setItemsDistributionList
                // has consumed it.
                localCollection2.Dispose();
            }
        }
        
        /// <summary>
        /// Resize container to a new size.
        /// </summary>
        public void ResizeItems(int newSize)
        {
            // The size is forwarded as given, with no managed range check.
            DrawingData_resizeItemsDistributionList(_sharedPtr, newSize);
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_resizeItemsDistributionList(System.IntPtr ptr, int newSize);
        
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_addItemsDistributionList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_clearItemsDistributionList(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_insertItemsDistributionList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static bool DrawingData_removeItemsDistributionList(System.IntPtr ptr, System.IntPtr objSharedPtr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_removeAtItemsDistributionList(System.IntPtr ptr, int idx);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_getItemsDistributionList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setItemsDistributionList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_setItemsDistributionList(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Items);
        
    } // End of class DistributionList
    
    /// <summary>
    /// PropertiesBase derives from Core.Object and uses the _sharedPtr field inherited from it
    /// rather than declaring its own. It has no Items and only manages the native object's lifetime
    /// and copies.
    /// </summary>
    [System.Serializable]
    public class PropertiesBase : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<PropertiesBase>, IHasSharedPtr, System.ICloneable
    {
        public bool Equals(PropertiesBase other)
        {
            return true;
        }
        ///<summary>Clone via C++ shared ptr copy constructor. Returns null if _sharedPtr is null.</summary>
        public PropertiesBase MakeClone()
        {
            // Clone invalid/gone - return null
            if (_sharedPtr == System.IntPtr.Zero) {
                return null;
            }
            // The returned wrapper adopts the cloned pointer through the IntPtr constructor.
            return new PropertiesBase(DrawingData_makeClonePropertiesBase(_sharedPtr));
        }
        
        // Hide memberwise clone, use MakeClone instead
        private object MemberwiseClone()
        {
            // Throws so that a shallow copy cannot duplicate ownership of the inherited pointer.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        
        ///<summary>Clone via C++ shared ptr copy constructor. Returns null if _sharedPtr is null.</summary>
        public object Clone()
        {
            return MakeClone();
        }
        
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makePropertiesBase", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makePropertiesBase();
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyPropertiesBase", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeCopyPropertiesBase(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeClonePropertiesBase", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeClonePropertiesBase(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrPropertiesBase", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static System.IntPtr DrawingData_makeEmptySharedPtrPropertiesBase();
        
        ///<summary>
        /// Create an empty shared ptr
        /// This is useful when we are trying to pass an std::shared_ptr for an existing object
        /// into an out param, so we create an empty non-owning std::shared_ptr, have it assigned,
        /// and then create the C# object from the SharedPtr.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrPropertiesBase();
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrPropertiesBase", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static bool DrawingData_isEmptySharedPtrPropertiesBase(System.IntPtr ptr);
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyPropertiesBase", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private extern static void DrawingData_destroyPropertiesBase(System.IntPtr ptr);
        
        /// <summary>
        /// Create a new std::shared_ptr containing a copy of the data. To be destroyed
        /// by the constructor of the owning object, or with the static DestroySharedPtr function.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero) {
                // The caller owns this copy and must release it with DestroySharedPtr if no
                // wrapper adopts it.
                return DrawingData_makeCopyPropertiesBase(_sharedPtr);
            } else {
                return System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Determines if the std::shared_ptr is empty or not.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero) {
                return true;
            } else {
                // Zero has already been handled, so only real pointers reach the DLL.
                return DrawingData_isEmptySharedPtrPropertiesBase(psharedptr);
            }
        }
        
        /// <summary>
        /// Destroy the std::shared_ptr. Use when passing a copy into an object which takes
        /// shared ownership of the pointer, such as passing a SharedPtr into a constructor.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero) {
                // Releases only non-Zero pointers with the PropertiesBase destroy entry point.
                DrawingData_destroyPropertiesBase(psharedptr);
            }
        }
        
        public PropertiesBase()
            
        {
            // The base Core.Object constructor runs implicitly before this assignment, and then
            // the field receives a new native PropertiesBase.
            _sharedPtr = DrawingData_makePropertiesBase();
            // DefaultObject runs before DefaultPropertiesBase, so the more specific defaults are
            // applied last and win wherever both set the same value.
            System.Reflection.MethodInfo defaultObjectMethod = GetType().GetMethod("DefaultObject");
            if (defaultObjectMethod != null) {
                defaultObjectMethod.Invoke(this, null);
            }
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultPropertiesBase");
            if (defaultMethod != null) {
                defaultMethod.Invoke(this, null);
            }
        }
        public PropertiesBase(System.IntPtr psharedptr)
        {
            // Adopts the given pointer into the inherited field without copying; this instance's
            // finalizer will destroy it.
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// After this body, the runtime calls the base class finalizer, which by then sees
        /// _sharedPtr as Zero.
        /// </summary>
        ~PropertiesBase()
        {
            lock(this) {
                // Zero is skipped so that an already released or never assigned pointer is not
                // passed to the DLL.
                if (_sharedPtr != System.IntPtr.Zero) {
                    DrawingData_destroyPropertiesBase(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
    } // End of class PropertiesBase
} // End of namespace DrawingData
