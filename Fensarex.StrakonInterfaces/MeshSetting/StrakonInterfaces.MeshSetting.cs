/*
 * Wraps four native mesh-setting records, reached through P/Invoke into dkse-x64.dll, as managed
 * classes that each hold one native handle in _sharedPtr. A handle comes either from the native
 * make function in the default constructor or through the IntPtr constructor, and the wrapper's
 * finalizer passes it to the matching destroy function, so each wrapper owns the handle it holds.
 * Property getters and setters call native accessors every time and keep no managed copy of the
 * values; nested LineAttrib and TextAttrib values are wrapped again on each read. Handles handed
 * to other native calls are separate copies from CreateNonOwnedSharedPtr, while clones get a new
 * native object under a new owning wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.MeshSetting;

namespace Fensarex.StrakonInterfaces.MeshSetting
{
    /// <summary>
    /// Holds the native handle for a record with two nested line attributes, Border and Diagonal;
    /// the other three classes in this namespace repeat the same handle, clone and equality
    /// pattern.
    /// </summary>
    [Serializable]
    public class MeshRepresentation : IEquatable<MeshRepresentation>, IHasSharedPtr, ICloneable
    {    
        /// <summary>
        /// Native handle owned by this instance; IntPtr.Zero means there is no native object, in
        /// which case MakeClone returns null and CreateNonOwnedSharedPtr returns IntPtr.Zero.
        /// </summary>
        protected IntPtr _sharedPtr;
        
        /// <summary>
        /// Creates a new native object and returns its handle; the default constructor takes
        /// ownership of the result.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeMeshRepresentation();
        
        /// <summary>
        /// Called only by CreateNonOwnedSharedPtr, to hand out a second handle that this wrapper
        /// will not destroy.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCopyMeshRepresentation(IntPtr ptr);
        
        /// <summary>
        /// Called only by MakeClone, whose result is owned by the new wrapper built around it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCloneMeshRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrMeshRepresentation();
        
        /// <summary>
        /// The bool result is marshaled by default as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshSetting_isEmptySharedPtrMeshRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_destroyMeshRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getBorderMeshRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setBorderMeshRepresentation(IntPtr ptr, IntPtr Border);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getDiagonalMeshRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setDiagonalMeshRepresentation(IntPtr ptr, IntPtr Diagonal);

        /// <summary>
        /// Compares the two records field by field through the property getters, so every check
        /// reads native memory; a pair must first agree on being null before values are compared.
        /// Example: if this Border is null and the other's is not, the first test reads true !=
        /// false and returns false; if both are null, both Border tests pass and the check moves to
        /// Diagonal.
        /// </summary>
        public bool Equals(MeshRepresentation other)
        {
            if ((this.Border == null) != (other.Border == null))
                return false;
            // The two getters return separate wrapper objects, so this goes through
            // LineAttrib.Equals instead of reference identity.
            if (this.Border != null && !this.Border.Equals(other.Border))
                return false;
            if ((this.Diagonal == null) != (other.Diagonal == null))
                return false;
            if (this.Diagonal != null && !this.Diagonal.Equals(other.Diagonal))
                return false;
            return true;
        }

        /// <summary>
        /// Returns null for a wrapper without a native object; otherwise the native clone's handle
        /// goes to a new wrapper that destroys it in its own finalizer, apart from this one.
        /// </summary>
        public MeshRepresentation MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            IntPtr cloneptr = MeshSetting_makeCloneMeshRepresentation(_sharedPtr);
            return new MeshRepresentation(cloneptr);
        }

        /// <summary>
        /// Hides Object.MemberwiseClone inside this class so that the name throws; a shallow copy
        /// would share _sharedPtr, and both finalizers would then destroy the same handle.
        /// </summary>
        private Object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point; like MakeClone, it returns null rather than throwing when the
        /// handle is zero.
        /// </summary>
        public Object Clone()
        {
            return MakeClone();
        }



        /// <summary>
        /// Returns a native empty handle without wrapping it, so no finalizer frees it; it can be
        /// released with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {return MeshSetting_makeEmptySharedPtrMeshRepresentation();}
        /// <summary>
        /// Allocates the native object before running the optional defaults hook, so setters called
        /// by that hook already have a valid handle.
        /// </summary>
        public MeshRepresentation()
        {
            _sharedPtr = MeshSetting_makeMeshRepresentation();
            
            // GetMethod with only a name finds a public method called DefaultMeshRepresentation on
            // the runtime type, which may be a subclass, and throws AmbiguousMatchException if
            // several public overloads share that name; when none exists the native defaults
            // stand.
            System.Reflection.MethodInfo m = this.GetType().GetMethod("DefaultMeshRepresentation");
            // Invoke passes no arguments, so the hook is expected to take none.
            if (m != null)
                m.Invoke(this, null);
        }

        /// <summary>
        /// Adopts psharedptr as it is, without copying; the finalizer will destroy it, so the
        /// caller must not destroy the same handle or give it to a second owning wrapper.
        /// </summary>
        public MeshRepresentation(IntPtr psharedptr) {_sharedPtr = psharedptr;}
        /// <summary>
        /// Gives native code its own handle, so this wrapper can keep and later destroy its handle
        /// independently.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // make a copy for pInvoke to delete
            if (_sharedPtr == IntPtr.Zero)
                return IntPtr.Zero;
            else
                return MeshSetting_makeCopyMeshRepresentation(_sharedPtr);
        }
        /// <summary>
        /// A zero handle counts as empty without a native call; otherwise the native side decides,
        /// for example for handles from CreateNonOwnedEmptySharedPtr.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            else
                return MeshSetting_isEmptySharedPtrMeshRepresentation(psharedptr);
        }
        /// <summary>
        /// Frees a handle that no wrapper owns; zero is ignored, so an IntPtr.Zero result from
        /// CreateNonOwnedSharedPtr can be passed without a check.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyMeshRepresentation(psharedptr);
        }
        /// <summary>
        /// Destroys the owned handle once the object is collected; a wrapper whose handle is
        /// already zero skips the native call.
        /// </summary>
        ~MeshRepresentation()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero) 
                {
                    MeshSetting_destroyMeshRepresentation(_sharedPtr);
                    // Zeroing after the destroy leaves no dangling handle in SharedPtr for any
                    // later reader.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Exposes the owned handle itself, not a copy; the setters here pass a value's SharedPtr
        /// this way.
        /// </summary>
        public IntPtr SharedPtr {	get{return _sharedPtr;} }public LineAttrib Border 
        	{
                get {
            	    // Each read fetches the current native pointer and wraps it in a new
            	    // LineAttrib; a zero pointer means no border is set and becomes null.
            	    IntPtr ptr = MeshSetting_getBorderMeshRepresentation(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new LineAttrib(ptr);
			    }
        		set {
                    // Null clears the field by sending IntPtr.Zero; otherwise the value's own
                    // handle is passed, not a copy from CreateNonOwnedSharedPtr.
                    if (value == null)
                        MeshSetting_setBorderMeshRepresentation(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setBorderMeshRepresentation(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}public LineAttrib Diagonal 
        	{
                get {
            	    // Same read path as Border: zero maps to null, anything else to a new
            	    // LineAttrib.
            	    IntPtr ptr = MeshSetting_getDiagonalMeshRepresentation(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new LineAttrib(ptr);
			    }
        		set {
                    if (value == null)
                        MeshSetting_setDiagonalMeshRepresentation(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setDiagonalMeshRepresentation(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}
    }

    /// <summary>
    /// Holds the native handle for a record with two nested line attributes, DesignedBearing and
    /// DesignedAuxiliary, following the same pattern as MeshRepresentation.
    /// </summary>
    [Serializable]
    public class BarRepresentation : IEquatable<BarRepresentation>, IHasSharedPtr, ICloneable
    {    
        protected IntPtr _sharedPtr;
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeBarRepresentation();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCopyBarRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCloneBarRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrBarRepresentation();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshSetting_isEmptySharedPtrBarRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_destroyBarRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getDesignedBearingBarRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setDesignedBearingBarRepresentation(IntPtr ptr, IntPtr DesignedBearing);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getDesignedAuxiliaryBarRepresentation(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setDesignedAuxiliaryBarRepresentation(IntPtr ptr, IntPtr DesignedAuxiliary);

        /// <summary>
        /// Returns false at the first mismatch, so DesignedAuxiliary is read only when
        /// DesignedBearing matches or is null on both sides.
        /// </summary>
        public bool Equals(BarRepresentation other)
        {
            if ((this.DesignedBearing == null) != (other.DesignedBearing == null))
                return false;
            if (this.DesignedBearing != null && !this.DesignedBearing.Equals(other.DesignedBearing))
                return false;
            if ((this.DesignedAuxiliary == null) != (other.DesignedAuxiliary == null))
                return false;
            if (this.DesignedAuxiliary != null && !this.DesignedAuxiliary.Equals(other.DesignedAuxiliary))
                return false;
            return true;
        }

        public BarRepresentation MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            // The clone is a separate native object, so later setters on either wrapper do not
            // reach the other through this call.
            IntPtr cloneptr = MeshSetting_makeCloneBarRepresentation(_sharedPtr);
            return new BarRepresentation(cloneptr);
        }

        private Object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public Object Clone()
        {
            return MakeClone();
        }



        public static IntPtr CreateNonOwnedEmptySharedPtr() {return MeshSetting_makeEmptySharedPtrBarRepresentation();}
        public BarRepresentation()
        {
            _sharedPtr = MeshSetting_makeBarRepresentation();
            
            // Looks up a public DefaultBarRepresentation on the runtime type and calls it with no
            // arguments after the native object exists.
            System.Reflection.MethodInfo m = this.GetType().GetMethod("DefaultBarRepresentation");
            if (m != null)
                m.Invoke(this, null);
        }

        /// <summary>
        /// Takes ownership of psharedptr; passing IntPtr.Zero gives a wrapper whose MakeClone
        /// returns null.
        /// </summary>
        public BarRepresentation(IntPtr psharedptr) {_sharedPtr = psharedptr;}
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // make a copy for pInvoke to delete
            if (_sharedPtr == IntPtr.Zero)
                return IntPtr.Zero;
            else
                return MeshSetting_makeCopyBarRepresentation(_sharedPtr);
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            else
                return MeshSetting_isEmptySharedPtrBarRepresentation(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyBarRepresentation(psharedptr);
        }
        /// <summary>
        /// Frees the native object with the Bar destroy function; a handle of any other type must
        /// not reach it.
        /// </summary>
        ~BarRepresentation()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero) 
                {
                    MeshSetting_destroyBarRepresentation(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        public IntPtr SharedPtr {	get{return _sharedPtr;} }public LineAttrib DesignedBearing 
        	{
                get {
            	    // Each read builds a new LineAttrib around the returned pointer; zero yields
            	    // null.
            	    IntPtr ptr = MeshSetting_getDesignedBearingBarRepresentation(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new LineAttrib(ptr);
			    }
        		set {
                    // Null is sent as IntPtr.Zero to clear the field; otherwise the value's
                    // SharedPtr is passed directly.
                    if (value == null)
                        MeshSetting_setDesignedBearingBarRepresentation(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setDesignedBearingBarRepresentation(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}public LineAttrib DesignedAuxiliary 
        	{
                get {
            	    IntPtr ptr = MeshSetting_getDesignedAuxiliaryBarRepresentation(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new LineAttrib(ptr);
			    }
        		set {
                    if (value == null)
                        MeshSetting_setDesignedAuxiliaryBarRepresentation(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setDesignedAuxiliaryBarRepresentation(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}
    }

    /// <summary>
    /// Holds the native handle for a record with four nested values, GreaterAs and LowerAs as line
    /// attributes and ItemText and Measurement as text attributes, using the same pattern as the
    /// classes above.
    /// </summary>
    [Serializable]
    public class BAEL : IEquatable<BAEL>, IHasSharedPtr, ICloneable
    {    
        protected IntPtr _sharedPtr;
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeBAEL();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCopyBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCloneBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrBAEL();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshSetting_isEmptySharedPtrBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_destroyBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getGreaterAsBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setGreaterAsBAEL(IntPtr ptr, IntPtr GreaterAs);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getLowerAsBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setLowerAsBAEL(IntPtr ptr, IntPtr LowerAs);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getItemTextBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setItemTextBAEL(IntPtr ptr, IntPtr ItemText);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_getMeasurementBAEL(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setMeasurementBAEL(IntPtr ptr, IntPtr Measurement);

        /// <summary>
        /// Checks GreaterAs, LowerAs, ItemText and Measurement in that order and stops at the first
        /// difference, so later getters are not called.
        /// </summary>
        public bool Equals(BAEL other)
        {
            if ((this.GreaterAs == null) != (other.GreaterAs == null))
                return false;
            if (this.GreaterAs != null && !this.GreaterAs.Equals(other.GreaterAs))
                return false;
            if ((this.LowerAs == null) != (other.LowerAs == null))
                return false;
            if (this.LowerAs != null && !this.LowerAs.Equals(other.LowerAs))
                return false;
            if ((this.ItemText == null) != (other.ItemText == null))
                return false;
            // ItemText values are compared through TextAttrib.Equals, since each getter call
            // returns a separate wrapper.
            if (this.ItemText != null && !this.ItemText.Equals(other.ItemText))
                return false;
            if ((this.Measurement == null) != (other.Measurement == null))
                return false;
            if (this.Measurement != null && !this.Measurement.Equals(other.Measurement))
                return false;
            return true;
        }

        public BAEL MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            IntPtr cloneptr = MeshSetting_makeCloneBAEL(_sharedPtr);
            // The returned wrapper owns the cloned handle and destroys it in its own finalizer.
            return new BAEL(cloneptr);
        }

        private Object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public Object Clone()
        {
            return MakeClone();
        }



        public static IntPtr CreateNonOwnedEmptySharedPtr() {return MeshSetting_makeEmptySharedPtrBAEL();}
        public BAEL()
        {
            _sharedPtr = MeshSetting_makeBAEL();
            
            // Runs a public parameterless DefaultBAEL hook if the runtime type has one, after the
            // native object is created.
            System.Reflection.MethodInfo m = this.GetType().GetMethod("DefaultBAEL");
            if (m != null)
                m.Invoke(this, null);
        }

        /// <summary>
        /// Adopts psharedptr without copying; the finalizer destroys it later.
        /// </summary>
        public BAEL(IntPtr psharedptr) {_sharedPtr = psharedptr;}
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // make a copy for pInvoke to delete
            if (_sharedPtr == IntPtr.Zero)
                return IntPtr.Zero;
            else
                return MeshSetting_makeCopyBAEL(_sharedPtr);
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            else
                return MeshSetting_isEmptySharedPtrBAEL(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyBAEL(psharedptr);
        }
        /// <summary>
        /// Destroys through the BAEL destroy function and then zeroes the handle.
        /// </summary>
        ~BAEL()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero) 
                {
                    MeshSetting_destroyBAEL(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        public IntPtr SharedPtr {	get{return _sharedPtr;} }public LineAttrib GreaterAs 
        	{
                get {
            	    IntPtr ptr = MeshSetting_getGreaterAsBAEL(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new LineAttrib(ptr);
			    }
        		set {
                    if (value == null)
                        MeshSetting_setGreaterAsBAEL(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setGreaterAsBAEL(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}public LineAttrib LowerAs 
        	{
                get {
            	    IntPtr ptr = MeshSetting_getLowerAsBAEL(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new LineAttrib(ptr);
			    }
        		set {
                    if (value == null)
                        MeshSetting_setLowerAsBAEL(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setLowerAsBAEL(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}public TextAttrib ItemText 
        	{
                get {
            	    IntPtr ptr = MeshSetting_getItemTextBAEL(_sharedPtr);
			        // Text fields follow the same rule as line fields: a zero pointer reads as
			        // null, anything else becomes a new TextAttrib.
			        return ptr == IntPtr.Zero ? null : new TextAttrib(ptr);
			    }
        		set {
                    // Null clears the text field with IntPtr.Zero; any other value passes its own
                    // handle.
                    if (value == null)
                        MeshSetting_setItemTextBAEL(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setItemTextBAEL(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}public TextAttrib Measurement 
        	{
                get {
            	    IntPtr ptr = MeshSetting_getMeasurementBAEL(_sharedPtr);
			        return ptr == IntPtr.Zero ? null : new TextAttrib(ptr);
			    }
        		set {
                    if (value == null)
                        MeshSetting_setMeasurementBAEL(_sharedPtr, IntPtr.Zero);
                    else
                        MeshSetting_setMeasurementBAEL(_sharedPtr, ((IHasSharedPtr)value).SharedPtr);
                }
        	}
    }

    /// <summary>
    /// Holds the native handle for a record with three plain values, two ints and a double, which
    /// are marshaled by value rather than wrapped.
    /// </summary>
    [Serializable]
    public class Other : IEquatable<Other>, IHasSharedPtr, ICloneable
    {    
        protected IntPtr _sharedPtr;
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeOther();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCopyOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeCloneOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr MeshSetting_makeEmptySharedPtrOther();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool MeshSetting_isEmptySharedPtrOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_destroyOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int MeshSetting_getLayingRuleOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setLayingRuleOther(IntPtr ptr, int LayingRule);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int MeshSetting_getLayingRepresentOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setLayingRepresentOther(IntPtr ptr, int LayingRepresent);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double MeshSetting_getMinMeasurementOther(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void MeshSetting_setMinMeasurementOther(IntPtr ptr, double MinMeasurement);

        /// <summary>
        /// Compares the three values directly, with no null checks needed because none is a
        /// reference type.
        /// </summary>
        public bool Equals(Other other)
        {
            if (this.LayingRule != other.LayingRule)
                return false;
            if (this.LayingRepresent != other.LayingRepresent)
                return false;
            // double.Equals treats two NaN values as equal, which == would not; 0.0 and -0.0 are
            // equal under both.
            if (!this.MinMeasurement.Equals(other.MinMeasurement))
                return false;
            return true;
        }

        public Other MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            IntPtr cloneptr = MeshSetting_makeCloneOther(_sharedPtr);
            // Wraps the native clone in a new owning Other, just as the other classes' MakeClone
            // does.
            return new Other(cloneptr);
        }

        private Object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public Object Clone()
        {
            return MakeClone();
        }



        public static IntPtr CreateNonOwnedEmptySharedPtr() {return MeshSetting_makeEmptySharedPtrOther();}
        public Other()
        {
            _sharedPtr = MeshSetting_makeOther();
            
            // Calls a public parameterless DefaultOther hook if the runtime type defines one,
            // after the handle is set.
            System.Reflection.MethodInfo m = this.GetType().GetMethod("DefaultOther");
            if (m != null)
                m.Invoke(this, null);
        }

        public Other(IntPtr psharedptr) {_sharedPtr = psharedptr;}
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // make a copy for pInvoke to delete
            if (_sharedPtr == IntPtr.Zero)
                return IntPtr.Zero;
            else
                return MeshSetting_makeCopyOther(_sharedPtr);
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            else
                return MeshSetting_isEmptySharedPtrOther(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                MeshSetting_destroyOther(psharedptr);
        }
        ~Other()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero) 
                {
                    // Frees the native object with the Other destroy function before zeroing the
                    // field.
                    MeshSetting_destroyOther(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        public IntPtr SharedPtr {	get{return _sharedPtr;} }public int LayingRule 
        	{
                // Any int passes to native code unchanged, with no range check here, and each read
                // asks native code again.
                get {return MeshSetting_getLayingRuleOther(_sharedPtr);}
        		set {MeshSetting_setLayingRuleOther(_sharedPtr, value);}
        	}public int LayingRepresent 
        	{
                get {return MeshSetting_getLayingRepresentOther(_sharedPtr);}
        		set {MeshSetting_setLayingRepresentOther(_sharedPtr, value);}
        	}public double MinMeasurement 
        	{
                // Reads and writes go straight to native code as a double, with no managed
                // caching.
                get {return MeshSetting_getMinMeasurementOther(_sharedPtr);}
        		set {MeshSetting_setMinMeasurementOther(_sharedPtr, value);}
        	}
    }

}
