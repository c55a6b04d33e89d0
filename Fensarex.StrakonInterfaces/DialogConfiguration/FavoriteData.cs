/*
 * Wraps a native FavoriteData object in dkse-x64.dll behind the handle in _sharedPtr and exposes
 * its three text fields as string properties. Every property read and write crosses into native
 * code through the P/Invoke declarations, and nothing is cached on the managed side. An instance
 * owns its handle: the constructors store it, MakeClone wraps a fresh native clone in a new owner,
 * and the finalizer destroys it. Raw handles from CreateNonOwnedSharedPtr and
 * CreateNonOwnedEmptySharedPtr have no managed owner and must be released with DestroySharedPtr.
 */
using System;
using Fensarex.StrakonInterfaces;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class FavoriteData : IEquatable<FavoriteData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle owned by this instance. Zero means there is no object, and in that case
        /// MakeClone returns null and CreateNonOwnedSharedPtr returns zero.
        /// </summary>
        protected nint _sharedPtr;
        /// <summary>
        /// The get entry points fill a caller-supplied ArrayFromC by reference, while the set entry
        /// points take one by value; all of them address the object through the raw handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeFavoriteData")]
        private static extern nint DialogConfiguration_makeFavoriteData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCopyFavoriteData")]
        private static extern nint DialogConfiguration_makeCopyFavoriteData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCloneFavoriteData")]
        private static extern nint DialogConfiguration_makeCloneFavoriteData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_makeEmptySharedPtrFavoriteData")]
        private static extern nint DialogConfiguration_makeEmptySharedPtrFavoriteData();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_isEmptySharedPtrFavoriteData")]
        private static extern bool DialogConfiguration_isEmptySharedPtrFavoriteData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_destroyFavoriteData")]
        private static extern void DialogConfiguration_destroyFavoriteData(
          nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getFunctionNameFavoriteData")]
        private static extern void DialogConfiguration_getFunctionNameFavoriteData(
    ref ArrayFromC retVal,
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setFunctionNameFavoriteData")]
        private static extern void DialogConfiguration_setFunctionNameFavoriteData(
    nint ptr,
    ArrayFromC FunctionName);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getFavoriteTypeFavoriteData")]
        private static extern void DialogConfiguration_getFavoriteTypeFavoriteData(
    ref ArrayFromC retVal,
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setFavoriteTypeFavoriteData")]
        private static extern void DialogConfiguration_setFavoriteTypeFavoriteData(
    nint ptr,
    ArrayFromC FavoriteType);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_getDescriptionFavoriteData")]
        private static extern void DialogConfiguration_getDescriptionFavoriteData(
    ref ArrayFromC retVal,
    nint ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DialogConfiguration_setDescriptionFavoriteData")]
        private static extern void DialogConfiguration_setDescriptionFavoriteData(
    nint ptr,
    ArrayFromC Description);
        /// <summary>
        /// Two objects are equal when all three strings match. They are compared with string.Equals
        /// in the order FunctionName, FavoriteType, Description, and the method stops at the first
        /// mismatch. Each value is fetched from native code, so the handles themselves are never
        /// compared, and two distinct native objects holding the same text are equal.
        /// </summary>
        public bool Equals(FavoriteData other)
        {
            {
                if (!FunctionName.Equals(other.FunctionName)) return false;
                if (!FavoriteType.Equals(other.FavoriteType)) return false;
                if (!Description.Equals(other.Description)) return false;
            }
            return true;
        }
        /// <summary>
        /// The handle returned by the native clone call gets its own owning wrapper, so its
        /// lifetime does not depend on this instance's finalizer.
        /// </summary>
        public FavoriteData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new FavoriteData(DialogConfiguration_makeCloneFavoriteData(_sharedPtr));
        }
        /// <summary>
        /// Inside this class, calls to MemberwiseClone resolve here and throw. A field copy would
        /// give two wrappers the same handle, and each would destroy it in its finalizer.
        /// </summary>
        private object MemberwiseClone()
        {
          throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// This is the ICloneable entry point, and it returns null when this instance has no
        /// handle.
        /// </summary>
        public object Clone()
        {
          return MakeClone();
        }
        public static nint CreateNonOwnedEmptySharedPtr()
        {
          return DialogConfiguration_makeEmptySharedPtrFavoriteData();
        }
        /// <summary>
        /// After creating the native object, the constructor looks up a public method named
        /// DefaultFavoriteData on the runtime type and calls it with no arguments if one exists. A
        /// type that declares such a method can set initial values this way; otherwise the native
        /// initial state stands.
        /// </summary>
        public FavoriteData()
        {
            _sharedPtr = DialogConfiguration_makeFavoriteData();
            var defaultFac = GetType().GetMethod("DefaultFavoriteData");
            if (defaultFac != null) defaultFac.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of an existing handle without copying it. The finalizer will destroy the
        /// handle, so the caller must not destroy it again.
        /// </summary>
        public FavoriteData(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Call this when passing this value to C++ by-shared-pointer. You are responsible for freeing memory once C++ is done. Otherwise, memory leak will be caused. 
        /// </summary>
        public nint CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero) return DialogConfiguration_makeCopyFavoriteData(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// A zero handle counts as empty without any native call; any other handle is checked by
        /// native code.
        /// </summary>
        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            if (psharedptr == IntPtr.Zero) return true;
            return DialogConfiguration_isEmptySharedPtrFavoriteData(psharedptr);
        }
        /// <summary>
        /// Releases handles from CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr, and
        /// ignores zero. Do not pass SharedPtr, which stays owned by this instance.
        /// </summary>
        public static void DestroySharedPtr(nint psharedptr)
        {
            if (psharedptr != IntPtr.Zero) DialogConfiguration_destroyFavoriteData(psharedptr);
        }
        /// <summary>
        /// Under a lock on this instance, the finalizer destroys the owned handle and zeroes the
        /// field, so a repeated run finds zero and does nothing.
        /// </summary>
        ~FavoriteData()
        {
            lock (this)
            {
              if (_sharedPtr != IntPtr.Zero)
              {
                DialogConfiguration_destroyFavoriteData(_sharedPtr);
                _sharedPtr = System.IntPtr.Zero;
              }
            }
        }
        /// <summary>
        /// Returns the owned handle itself, not a copy. It stays valid only while this instance is
        /// alive.
        /// </summary>
        public nint SharedPtr
        {
            get { return _sharedPtr; }
        }
		public string FunctionName
        {
            get {
                // The native getter fills an empty ArrayFromC, and DataAsString then turns it into
                // the returned string.
                var retVal = new ArrayFromC(0);
                DialogConfiguration_getFunctionNameFavoriteData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>FunctionName);
            }
            set {
                // The string is written into a temporary ArrayFromC, passed to native code by
                // value, and disposed as soon as the call returns.
                var retVal = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref retVal, value);
                DialogConfiguration_setFunctionNameFavoriteData(_sharedPtr, retVal);
                retVal.Dispose();
            }
        }
		public string FavoriteType
        {
            get {
                var retVal = new ArrayFromC(0);
                DialogConfiguration_getFavoriteTypeFavoriteData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>FavoriteType);
            }
            set {
                var retVal = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref retVal, value);
                DialogConfiguration_setFavoriteTypeFavoriteData(_sharedPtr, retVal);
                retVal.Dispose();
            }
        }
		public string Description
        {
            get {
                var retVal = new ArrayFromC(0);
                DialogConfiguration_getDescriptionFavoriteData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, ()=>Description);
            }
            set {
                var retVal = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref retVal, value);
                DialogConfiguration_setDescriptionFavoriteData(_sharedPtr, retVal);
                retVal.Dispose();
            }
        }
    }
}
