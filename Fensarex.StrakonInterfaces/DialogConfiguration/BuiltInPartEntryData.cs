/*
 * Wraps a native built-in part entry, held as an opaque handle in _sharedPtr. Its name, alias,
 * complete path and local coordinate system are properties that read and write the native object
 * through dkse-x64.dll on every access. Strings cross the boundary in ArrayFromC buffers, and the
 * coordinate system crosses as the handle of another wrapper. The parameterless constructor
 * creates a native object and then applies DefaultBuiltInPartEntryData, while the IntPtr
 * constructor adopts an existing handle; in both cases the finalizer destroys the handle the
 * wrapper holds. Static helpers create, test and destroy handles that no wrapper owns.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Geometry3D;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class BuiltInPartEntryData : IEquatable<BuiltInPartEntryData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native object. Every property accessor passes it to native code, and
        /// IntPtr.Zero marks a wrapper with nothing to clone or destroy.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Native entry points take the handle as ptr. The string getters do not return a value;
        /// they fill an ArrayFromC that the caller passes by ref.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeBuiltInPartEntryData();
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyBuiltInPartEntryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneBuiltInPartEntryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrBuiltInPartEntryData();
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrBuiltInPartEntryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyBuiltInPartEntryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getNameBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getNameBuiltInPartEntryData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setNameBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setNameBuiltInPartEntryData(IntPtr ptr, ArrayFromC Name);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getAliasBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getAliasBuiltInPartEntryData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setAliasBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setAliasBuiltInPartEntryData(IntPtr ptr, ArrayFromC Alias);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getCompletePathBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getCompletePathBuiltInPartEntryData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setCompletePathBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setCompletePathBuiltInPartEntryData(IntPtr ptr, ArrayFromC CompletePath);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getLocalCoordinateSystemBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_getLocalCoordinateSystemBuiltInPartEntryData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setLocalCoordinateSystemBuiltInPartEntryData", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setLocalCoordinateSystemBuiltInPartEntryData(IntPtr ptr, IntPtr LocalCoordinateSystem);

        /// <summary>
        /// Resets the native object to empty strings and a fresh LocalCoordinateSystem. The
        /// parameterless constructor finds this method by name through reflection, so if it is
        /// renamed the defaults are skipped without any error.
        /// </summary>
        public void DefaultBuiltInPartEntryData()
        {
            CompletePath = "";
            Alias = "";
            Name = "";
            LocalCoordinateSystem = new LocalCoordinateSystem();
        }

        /// <summary>
        /// Compares field by field, reading each property from the native side of both objects.
        /// other must be non-null, because other.Name is read without a check.
        /// </summary>
        public bool Equals(BuiltInPartEntryData other)
        {
            if (!Name.Equals(other.Name))
            {
                return false;
            }
            if (!Alias.Equals(other.Alias))
            {
                return false;
            }
            if (!CompletePath.Equals(other.CompletePath))
            {
                return false;
            }
            // Each read of LocalCoordinateSystem builds a new wrapper, so the two values are
            // compared with Equals rather than by reference. This check first rejects the case
            // where exactly one side is null: if this side is null and the other is set, the test
            // is true != false and the method returns false.
            if (LocalCoordinateSystem == null != (other.LocalCoordinateSystem == null))
            {
                return false;
            }
            if (LocalCoordinateSystem != null && other.LocalCoordinateSystem != null && !LocalCoordinateSystem.Equals(other.LocalCoordinateSystem))
            {
                return false;
            }
            return true;
        }

        // Weird clone function to create a clone of the object and return the clone instead of abusing
        // the clone function of the Object class!
        public BuiltInPartEntryData MakeClone()
        {
            // A wrapper with a zero handle has no native object to clone, so it yields null
            // instead of a wrapper around nothing.
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                // The new wrapper takes the handle returned by the native clone call and destroys
                // it in its own finalizer.
                return new BuiltInPartEntryData(DialogConfiguration_makeCloneBuiltInPartEntryData(_sharedPtr));
            }
        }

        // C# Clone that throws
        private object MemberwiseClone()
        {
            // Inside this class, MemberwiseClone resolves to this private method. A shallow copy
            // would share _sharedPtr and let two finalizers destroy the same handle; calling this
            // method throws instead.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        // C# Clone interface that just calls MakeClone
        public object Clone()
        {
           // Returns null, not a clone, when this wrapper's handle is zero.
           return MakeClone();
        }

        /// <summary>
        /// The returned handle belongs to no wrapper. The caller releases it, for example with
        /// DestroySharedPtr, or hands it to the IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrBuiltInPartEntryData();
        }
        public BuiltInPartEntryData()
        {
            // The handle must be assigned before the defaults run, because
            // DefaultBuiltInPartEntryData writes through property setters that pass _sharedPtr to
            // native code.
            _sharedPtr = DialogConfiguration_makeBuiltInPartEntryData();
            // The lookup uses the runtime type and finds only public methods. If no method is
            // found, the native object keeps the state its native constructor gave it.
            MethodInfo methodInfo = GetType().GetMethod("DefaultBuiltInPartEntryData");
            if (methodInfo != null)
            {
                methodInfo.Invoke(this, null);
            }
        }
        
        /// <summary>
        /// Adopts psharedptr as is. This wrapper's finalizer destroys it, so the same handle must
        /// not also be given to a second wrapper or destroyed elsewhere.
        /// </summary>
        public BuiltInPartEntryData(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Requests a copy handle from native code that this wrapper does not track, so the caller
        /// must release it. A zero handle returns zero without a native call.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyBuiltInPartEntryData(_sharedPtr);
            else
                return (IntPtr)0;
        }
        
        
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero counts as empty without any native call; for any other handle the native
            // library decides.
            return (psharedptr == IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrBuiltInPartEntryData(psharedptr);
        }
        
        
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is skipped, so the native destroy call is never made with a null handle.
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyBuiltInPartEntryData(psharedptr);
        }
        
        ~BuiltInPartEntryData()
        {
            // Clearing the field after destroying the handle means a later check sees zero and
            // does not release the handle again.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyBuiltInPartEntryData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        
        
        
        /// <summary>
        /// Exposes the raw handle without giving up ownership. The handle is destroyed when this
        /// wrapper is finalized.
        /// </summary>
        public IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        
        public string Name
{
    get
    {
        // Starts from an empty buffer that the native getter fills with the stored name;
        // DataAsString then converts the buffer into a managed string.
        ArrayFromC arrayFromC = new ArrayFromC(0);
        DialogConfiguration_getNameBuiltInPartEntryData(ref arrayFromC, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(arrayFromC, () => Name);
    }
    set
    {
        // This local has the property's name and shadows it inside the setter. So Name.Dispose()
        // below releases the temporary buffer, not anything on the entry.
        ArrayFromC Name = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref Name, value);
        DialogConfiguration_setNameBuiltInPartEntryData(_sharedPtr, Name);
        // The buffer lives only for the native call and is disposed as soon as that call returns.
        Name.Dispose();
    }
}
        
        public string Alias
{
    get
    {
        // Uses the same buffer round trip as Name, against the alias.
        ArrayFromC arrayFromC = new ArrayFromC(0);
        DialogConfiguration_getAliasBuiltInPartEntryData(ref arrayFromC, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(arrayFromC, () => Alias);
    }
    set
    {
        // The local shadows Alias here too, so the Dispose below applies to the buffer.
        ArrayFromC Alias = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref Alias, value);
        DialogConfiguration_setAliasBuiltInPartEntryData(_sharedPtr, Alias);
        Alias.Dispose();
    }
}
        
        public string CompletePath
{
    get
    {
        ArrayFromC arrayFromC = new ArrayFromC(0);
        DialogConfiguration_getCompletePathBuiltInPartEntryData(ref arrayFromC, _sharedPtr);
        return ArrayFromCSpecialization.DataAsString(arrayFromC, () => CompletePath);
    }
    set
    {
        // The local shadows CompletePath, so the Dispose below applies to the temporary buffer.
        ArrayFromC CompletePath = new ArrayFromC(0);
        ArrayFromCSpecialization.ReadFrom(ref CompletePath, value);
        DialogConfiguration_setCompletePathBuiltInPartEntryData(_sharedPtr, CompletePath);
        CompletePath.Dispose();
    }
}
        
        public LocalCoordinateSystem LocalCoordinateSystem
{
    get
    {
        // Each read wraps whatever handle the native getter returns in a new
        // LocalCoordinateSystem, so two reads give different objects. A zero handle becomes null.
        IntPtr ptr = DialogConfiguration_getLocalCoordinateSystemBuiltInPartEntryData(_sharedPtr);
        if (ptr == System.IntPtr.Zero)
        {
            return null;
        }
        return new LocalCoordinateSystem(ptr);
    }
    set
    {
        // Null clears the coordinate system by passing a zero handle; otherwise the value's
        // SharedPtr is passed as is.
        if (value == null)
        {
            DialogConfiguration_setLocalCoordinateSystemBuiltInPartEntryData(_sharedPtr, System.IntPtr.Zero);
        }
        else
        {
            DialogConfiguration_setLocalCoordinateSystemBuiltInPartEntryData(_sharedPtr, value.SharedPtr);
        }
    }
}
        
        
    }
}
