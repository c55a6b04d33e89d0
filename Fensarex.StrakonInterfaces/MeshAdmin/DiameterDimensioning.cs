/*
 * Wraps native dimensioning objects from dkse-x64.dll in two classes, each holding one native
 * handle in _sharedPtr. Every property read or write goes straight to a native getter or setter
 * with that handle, so no values are cached on the managed side. A wrapper built with the
 * parameterless constructor gets a fresh native object, while one built from an IntPtr adopts the
 * given handle. In both cases the finalizer passes the handle to the native destroy entry point.
 * Copies also come from native entry points, either as a new owning wrapper (MakeClone) or as a
 * raw handle that no wrapper tracks (CreateNonOwnedSharedPtr).
 */
using System;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.MeshAdmin
{
    /// <summary>
    /// A diameter dimension made of a direction code, a distance and a chain of BarIndex entries,
    /// all of which are held on the native side behind _sharedPtr.
    /// </summary>
    [Serializable()]
    public class DiameterDimensioning : IEquatable<DiameterDimensioning>, IHasSharedPtr, ICloneable
    {
        // don't touch!
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Each entry point below is bound by name from dkse-x64.dll on its first call. Those
        /// acting on an existing object take its handle as an argument. The Unicode charset would
        /// only affect string marshalling, and none of these signatures pass strings.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeDiameterDimensioning();
    
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeCopyDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCopyDiameterDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeCloneDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCloneDiameterDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeEmptySharedPtrDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeEmptySharedPtrDiameterDimensioning();

        /// <summary>
        /// The bool result is marshalled with the default rule for P/Invoke, a 4-byte Win32 BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_isEmptySharedPtrDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_isEmptySharedPtrDiameterDimensioning(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_destroyDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_destroyDiameterDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_getDirectionDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern Int32 MeshAdmin_getDirectionDiameterDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_setDirectionDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setDirectionDiameterDimensioning(IntPtr ptr, Int32 Direction);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_getDistanceDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern double MeshAdmin_getDistanceDiameterDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_setDistanceDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setDistanceDiameterDimensioning(IntPtr ptr, double Distance);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_resizeBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_resizeBarNumbersChainDiameterDimensioning(IntPtr ptr, Int32 newSize);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_addBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_addBarNumbersChainDiameterDimensioning(IntPtr ptr, IntPtr objSharedPtr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_clearBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_clearBarNumbersChainDiameterDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_insertBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_insertBarNumbersChainDiameterDimensioning(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_removeBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_removeBarNumbersChainDiameterDimensioning(IntPtr ptr, IntPtr objSharedPtr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_removeAtBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_removeAtBarNumbersChainDiameterDimensioning(IntPtr ptr, Int32 idx);

        /// <summary>
        /// The result comes back through a by-ref ArrayFromC that the native side fills, not as a
        /// return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_getBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getBarNumbersChainDiameterDimensioning(ref ArrayFromC retVal, IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_setBarNumbersChainDiameterDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setBarNumbersChainDiameterDimensioning(IntPtr ptr, ArrayFromC BarNumbersChain);

        /// <summary>
        /// Compares the fields one by one through the native getters and stops at the first
        /// difference. other must not be null: reading other.Direction on a null reference throws
        /// NullReferenceException.
        /// </summary>
        public bool Equals(DiameterDimensioning other)
        {
            if (!this.Direction.Equals(other.Direction)) return false;
            if (!this.Distance.Equals(other.Distance)) return false;
            // Both sides read a fresh list through the BarNumbersChain getter, so this test
            // depends on how ListWrapper compares two separate instances.
            if (!this.BarNumbersChain.Equals(other.BarNumbersChain)) return false;
            return true;
        }

        /// <summary>
        /// Returns a new owning wrapper around the handle from the native clone entry point. A
        /// wrapper whose handle is Zero yields null instead of passing an empty handle to native
        /// code.
        /// </summary>
        public DiameterDimensioning MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero)
                return null;

            return new DiameterDimensioning(MeshAdmin_makeCloneDiameterDimensioning(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited Object.MemberwiseClone inside this class, so any call to it here
        /// throws. A bitwise copy would share one handle between two wrappers, and both finalizers
        /// would then destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point; returns the MakeClone result typed as object, which is null when
        /// the handle is Zero.
        /// </summary>
        public object Clone()
        {
            return this.MakeClone();
        }

        /// <summary>
        /// Returns a handle from the native empty-handle entry point without wrapping it, so no
        /// finalizer releases it; DestroySharedPtr can do that.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshAdmin_makeEmptySharedPtrDiameterDimensioning();
        }


        /// <summary>
        /// Creates the native object first. It then looks up a public method named
        /// DefaultDiameterDimensioning on the runtime type and calls it with no arguments, so that
        /// method can set values through properties that already have a live handle.
        /// </summary>
        public DiameterDimensioning()
        {
            _sharedPtr = MeshAdmin_makeDiameterDimensioning();

            // calls C++-wrapped C# method
            MethodInfo makeDefault = this.GetType().GetMethod("DefaultDiameterDimensioning");
            // When no such method exists, the object keeps whatever the native constructor set.
            // GetMethod throws AmbiguousMatchException if several public overloads share the name.
            if (makeDefault != null)
                makeDefault.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the given handle, which the finalizer destroys later, so the same handle must not
        /// go to two wrappers or be released elsewhere. Zero is accepted: after that, MakeClone
        /// returns null and the finalizer does nothing.
        /// </summary>
        public DiameterDimensioning(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;            
        }

        /// <summary>
        /// Returns a new handle from the native copy entry point that is separate from _sharedPtr
        /// and not owned by this wrapper, or Zero when this wrapper holds none.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() 
        {
            if (_sharedPtr != IntPtr.Zero) 
            {
                return MeshAdmin_makeCopyDiameterDimensioning(_sharedPtr);
            }
            else 
            {
                return IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Zero counts as empty without a native call; any other value is checked by the native
        /// side.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr) 
        {
            if (psharedptr != IntPtr.Zero) 
            {
                return  MeshAdmin_isEmptySharedPtrDiameterDimensioning(psharedptr);
            }
            else 
            {
                return true;
            }
        }
        
        /// <summary>
        /// Zero is ignored, so a handle that was never created can be passed without reaching
        /// native code.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                MeshAdmin_destroyDiameterDimensioning(psharedptr);
            }
        }

        /// <summary>
        /// Destroys the owned handle at most once. Resetting it to Zero keeps a second run from
        /// passing the same handle to the native destroy call again. The lock on the instance
        /// serializes this with any other code that locks on the same object.
        /// </summary>
        ~DiameterDimensioning() 
        {
            lock(this)
            {
                if (_sharedPtr != IntPtr.Zero) 
                {
                    MeshAdmin_destroyDiameterDimensioning(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Exposes the owned handle itself, not a copy. The finalizer passes it to the native
        /// destroy call, so anyone using it must keep this wrapper alive meanwhile.
        /// </summary>
        public IntPtr SharedPtr 
        {
            get
            {
                return _sharedPtr;
            }
        }

        /// <summary>
        /// Each read and write is a native call on the handle. The value is not checked here, so
        /// any Int32 reaches the native setter.
        /// </summary>
        public Int32 Direction
        {
            get 
            { 
                return MeshAdmin_getDirectionDiameterDimensioning(_sharedPtr);
            }
            set 
            {
                MeshAdmin_setDirectionDiameterDimensioning(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Same pattern as Direction, but for a double; NaN and infinities are forwarded unchanged.
        /// </summary>
        public double Distance
        {
            get 
            { 
                return MeshAdmin_getDistanceDiameterDimensioning(_sharedPtr);
            }
            set 
            {
                MeshAdmin_setDistanceDiameterDimensioning(_sharedPtr, value);
            }
        }

        public ListWrapper<global::Fensarex.StrakonInterfaces.MeshAdmin.BarIndex> BarNumbersChain
        {
            // The native call fills rl with the chain's element handles, and DataAsListStructPtr
            // wraps each one in a BarIndex through the lambda. It also gets a fresh copy handle of
            // this object plus the destroy, add, clear, insert, remove and remove-at entry points.
            // As a result, every read creates a new native handle.
            get 
            { 
                ArrayFromC rl = new ArrayFromC(0);

                MeshAdmin_getBarNumbersChainDiameterDimensioning(ref rl, _sharedPtr);
                return rl.DataAsListStructPtr<global::Fensarex.StrakonInterfaces.MeshAdmin.BarIndex>(
                    intptr => new global::Fensarex.StrakonInterfaces.MeshAdmin.BarIndex(intptr),
                    CreateNonOwnedSharedPtr(), MeshAdmin_destroyDiameterDimensioning,
                    MeshAdmin_addBarNumbersChainDiameterDimensioning,
                    MeshAdmin_clearBarNumbersChainDiameterDimensioning,
                    MeshAdmin_insertBarNumbersChainDiameterDimensioning,
                    MeshAdmin_removeBarNumbersChainDiameterDimensioning,
                    MeshAdmin_removeAtBarNumbersChainDiameterDimensioning);
            }
            // Collects the SharedPtr of each BarIndex in value into a C array and passes it to the
            // native setter. Dispose must follow the native call, because the setter reads that
            // buffer while it runs.
            set 
             {

                ArrayFromC rl = new ArrayFromC(0);

                rl.ReadFromListStructPtr<global::Fensarex.StrakonInterfaces.MeshAdmin.BarIndex>(value,
                    structPtr => structPtr.SharedPtr);
                MeshAdmin_setBarNumbersChainDiameterDimensioning(_sharedPtr, rl);
                rl.Dispose();
            }
        }

        /// <summary>
        /// Forwards newSize without a check, so how negative or large sizes are handled is left to
        /// the native side.
        /// </summary>
        public void ResizeBarNumbersChain(Int32 newSize)
        {
            MeshAdmin_resizeBarNumbersChainDiameterDimensioning(_sharedPtr, newSize);
        }
    }

    /// <summary>
    /// Uses the same ownership, cloning and finalizer scheme as DiameterDimensioning, for a
    /// dimension with a direction code and a single bar number instead of a chain.
    /// </summary>
    [Serializable()]
    public class BarDimensioning : IEquatable<BarDimensioning>, IHasSharedPtr, ICloneable
    {
        // don't touch!
        protected IntPtr _sharedPtr;

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeBarDimensioning();
    
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeCopyBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCopyBarDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeCloneBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCloneBarDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_makeEmptySharedPtrBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeEmptySharedPtrBarDimensioning();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_isEmptySharedPtrBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_isEmptySharedPtrBarDimensioning(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_destroyBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_destroyBarDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_getDirectionBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern Int32 MeshAdmin_getDirectionBarDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_setDirectionBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setDirectionBarDimensioning(IntPtr ptr, Int32 Direction);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_getBarNumberBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern Int32 MeshAdmin_getBarNumberBarDimensioning(IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", EntryPoint = "MeshAdmin_setBarNumberBarDimensioning", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setBarNumberBarDimensioning(IntPtr ptr, Int32 BarNumber);

        /// <summary>
        /// Compares Direction, then BarNumber, through native reads; a null other throws on its
        /// first property access.
        /// </summary>
        public bool Equals(BarDimensioning other)
        {
            if (!this.Direction.Equals(other.Direction)) return false;
            if (!this.BarNumber.Equals(other.BarNumber)) return false;
            return true;
        }

        /// <summary>
        /// Returns null for a Zero handle, otherwise a new owning wrapper around the native clone.
        /// </summary>
        public BarDimensioning MakeClone()
        {
            if (this._sharedPtr == IntPtr.Zero)
                return null;

            return new BarDimensioning(MeshAdmin_makeCloneBarDimensioning(_sharedPtr));
        }

        /// <summary>
        /// Throws for the same reason as in DiameterDimensioning: a copied handle would be
        /// destroyed by both finalizers.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone()
        {
            return this.MakeClone();
        }

        /// <summary>
        /// Returns a raw handle that no wrapper owns; release it with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return MeshAdmin_makeEmptySharedPtrBarDimensioning();
        }


        /// <summary>
        /// Looks up DefaultBarDimensioning by reflection only after the native object exists, so
        /// that method can use the properties. Without it, the native defaults stay.
        /// </summary>
        public BarDimensioning()
        {
            _sharedPtr = MeshAdmin_makeBarDimensioning();

            // calls C++-wrapped C# method
            MethodInfo makeDefault = this.GetType().GetMethod("DefaultBarDimensioning");
            if (makeDefault != null)
                makeDefault.Invoke(this, null);
        }

        /// <summary>
        /// Takes over the handle, which the finalizer will destroy, so it must belong to no other
        /// wrapper.
        /// </summary>
        public BarDimensioning(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;            
        }

        /// <summary>
        /// Returns a copy handle from the native entry point, or Zero when this wrapper holds none;
        /// no wrapper tracks its lifetime.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() 
        {
            if (_sharedPtr != IntPtr.Zero) 
            {
                return MeshAdmin_makeCopyBarDimensioning(_sharedPtr);
            }
            else 
            {
                return IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Zero reports empty without calling native code.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr) 
        {
            if (psharedptr != IntPtr.Zero) 
            {
                return  MeshAdmin_isEmptySharedPtrBarDimensioning(psharedptr);
            }
            else 
            {
                return true;
            }
        }
        
        /// <summary>
        /// Ignores Zero; any other handle goes to the native destroy call.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                MeshAdmin_destroyBarDimensioning(psharedptr);
            }
        }

        /// <summary>
        /// Follows the same release-once rule as the DiameterDimensioning finalizer, with the
        /// handle reset to Zero under the instance lock.
        /// </summary>
        ~BarDimensioning() 
        {
            lock(this)
            {
                if (_sharedPtr != IntPtr.Zero) 
                {
                    MeshAdmin_destroyBarDimensioning(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Returns the owned handle, not a copy; the wrapper must stay alive while it is in use.
        /// </summary>
        public IntPtr SharedPtr 
        {
            get
            {
                return _sharedPtr;
            }
        }

        /// <summary>
        /// The Int32 goes straight to and from the native accessors on every access.
        /// </summary>
        public Int32 Direction
        {
            get 
            { 
                return MeshAdmin_getDirectionBarDimensioning(_sharedPtr);
            }
            set 
            {
                MeshAdmin_setDirectionBarDimensioning(_sharedPtr, value);
            }
        }

        /// <summary>
        /// BarNumber is read and written natively on every access, with no range check on the
        /// managed side.
        /// </summary>
        public Int32 BarNumber
        {
            get 
            { 
                return MeshAdmin_getBarNumberBarDimensioning(_sharedPtr);
            }
            set 
            {
                MeshAdmin_setBarNumberBarDimensioning(_sharedPtr, value);
            }
        }
    }
}
