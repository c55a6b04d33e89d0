using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Runtime.CompilerServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.TextManagement
{
    /// <summary>
    /// Wraps a native key/value pair held behind an opaque shared-pointer handle; the key and value
    /// live only on the native side and each property access crosses into the DLL.
    /// </summary>
    [Serializable]
    public class StringPair : IEquatable<StringPair>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Zero means no native object; MakeClone then returns null and CreateNonOwnedSharedPtr
        /// returns zero instead of calling into the DLL.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeStringPair();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeCopyStringPair(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeCloneStringPair(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeEmptySharedPtrStringPair();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool TextManagement_isEmptySharedPtrStringPair(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_destroyStringPair(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_getKeyStringPair(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_setKeyStringPair(IntPtr ptr, ArrayFromC _key);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_getValueStringPair(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_setValueStringPair(IntPtr ptr, ArrayFromC _value);


        /// <summary>
        /// Chains to the parameterless constructor first so the native object exists before the key
        /// and value setters write into it.
        /// </summary>
        public StringPair(string key, string value) : this()
        {
            this._key = key;
            this._value = value;
        }


        /// <summary>
        /// Returns: StringPair( key_value, value_value ), where key_value and value_value represent the contents of the struct member variables
        /// </summary>
        public override string ToString()
        {
            return "StringPair( " + _key + ", " + _value + " )";
        }
        /// <summary>
        /// Compares the contents of the own Struct's members with the other Struct's contents' using the default Equals method of the respective member variable.
        /// Warning: if the respective member is an Array or List of a primitive or flat struct, it will compare object references and not the actual content.
        /// </summary>
        /// <param name="other">Struct against which to compare</param>
        /// <returns>True, if the members are equal</returns>
        public bool Equals(StringPair other)
        {
            // Both members are read back from native memory on every comparison, so equality
            // reflects the current native content, not a cached copy.
            if (!this._key.Equals(other._key))
                return false;
            if (!this._value.Equals(other._value))
                return false;

            return true;
        }
        /// <summary>
        /// Creates a new StringPair with the clone of the C++ StringPair Object this C# Object wraps.
        /// Warning: This i not identical to MemberwiseClone(), as that would only clone the reference.
        /// </summary>
        /// <returns>clone of the object</returns>
        public StringPair MakeClone()
        {
            // A wrapper without a native object has nothing to clone, so null is returned rather
            // than passing a zero handle to the DLL.
            if (this._sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            // The returned handle is owned by the new wrapper, which frees it in its finalizer.
            return new StringPair(TextManagement_makeCloneStringPair(this._sharedPtr));
        }
        
        // Marked as private to disable the default method. Not using this method ensures it will not confused with MakeClone()
        private object MemberwiseClone()
        {
            // This hides the inherited MemberwiseClone, because a shallow copy would share the
            // handle and both finalizers would then destroy the same native object.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            // Returns null when this wrapper holds no native object.
            return this.MakeClone();
        }
        
        /// <summary>
        /// Non-owning entity: the shared pointer is initilized with the value returned from this method. This allows for checking against it's value in IsSharedPtrEmpty.
        /// </summary>
        /// <returns>Has to be returned by DLL call so shared pointer is in right place</returns>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return TextManagement_makeEmptySharedPtrStringPair();
        }

        public StringPair()
        {
            // The native object is created before the reflective lookup, so a DefaultStringPair
            // method found on a derived type can already use the key and value setters.
            _sharedPtr = TextManagement_makeStringPair();

            var defaultConstructor = this.GetType().GetMethod("DefaultStringPair");
            if (defaultConstructor != null)
            {
                defaultConstructor.Invoke(this, null);
            }
        }

        /// <param name="psharedptr">the pointer received from DLL call</param>
        public StringPair(IntPtr psharedptr)
        {
            // Takes ownership of the handle: the finalizer destroys it, so the same handle must
            // not be given to two wrappers.
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Warning: a copy of the shared pointer will be created which has to be deleted via DestroySharedPtr function call!
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The copy is a separate handle the caller owns and must free with DestroySharedPtr;
            // this wrapper's finalizer does not touch it.
            if (this._sharedPtr != IntPtr.Zero)
            {
                return TextManagement_makeCopyStringPair(this._sharedPtr);
            }
            else
            {
                return IntPtr.Zero;
            }
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // A zero handle counts as empty without any native call, so the DLL is only asked
            // about non-zero handles.
            return !(psharedptr != IntPtr.Zero) || TextManagement_isEmptySharedPtrStringPair(psharedptr);
        }
        
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is skipped so that handles from CreateNonOwnedSharedPtr on an empty wrapper can
            // be passed here unconditionally.
            if (psharedptr != IntPtr.Zero)
            {
                TextManagement_destroyStringPair(psharedptr);
            }
        }


        ~StringPair()
        {
            // this object creates the shared ptr
            lock (this)
            {
                // Resetting to zero after destroying keeps a second run of this block from freeing
                // the native object twice.
                if (_sharedPtr != IntPtr.Zero)
                {
                    TextManagement_destroyStringPair(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
            
        }


        /// <summary>
        /// Exposes the owned handle without copying it; callers must not destroy it, since the
        /// finalizer still will.
        /// </summary>
        public IntPtr SharedPtr
        {
            get
            {
                return this._sharedPtr;
            }
        }
        public string _key
        {
            get
            {
                ArrayFromC retVal = new ArrayFromC(0);
                TextManagement_getKeyStringPair(ref retVal, this._sharedPtr);
                // Each read builds a fresh string from the native buffer.
                return retVal.DataAsString(() => this._key);
            }
            set
            {
                ArrayFromC valuetmpArray = new ArrayFromC(0);
                // The temporary buffer is only needed for the duration of the native call and is
                // released right after it.
                valuetmpArray.ReadFrom(value);
                TextManagement_setKeyStringPair(this._sharedPtr, valuetmpArray);
                valuetmpArray.Dispose();
            }
        }
        public string _value
        {
            get
            {
                ArrayFromC retVal = new ArrayFromC(0);
                TextManagement_getValueStringPair(ref retVal, this._sharedPtr);
                return retVal.DataAsString(() => this._value);
            }
            set
            {
                ArrayFromC valuetmpArray = new ArrayFromC(0);
                valuetmpArray.ReadFrom(value);
                TextManagement_setValueStringPair(this._sharedPtr, valuetmpArray);
                valuetmpArray.Dispose();
            }
        }
        
    }
    /// <summary>
    /// Wraps a native object holding a single text value, with the same handle ownership rules as
    /// StringPair.
    /// </summary>
    [Serializable]
    public class StringStruct : IEquatable<StringStruct>, IHasSharedPtr, ICloneable
    {
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeStringStruct();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeCopyStringStruct(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeCloneStringStruct(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr TextManagement_makeEmptySharedPtrStringStruct();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool TextManagement_isEmptySharedPtrStringStruct(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_destroyStringStruct(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_getTextStringStruct(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void TextManagement_setTextStringStruct(IntPtr ptr, ArrayFromC Text);
        /// <summary>
        /// Compares the contents of the own Struct's members with the other Struct's contents' using the default Equals method of the respective member variable.
        /// Warning: if the respective member is an Array or List of a primitive or flat struct, it will compare object references and not the actual content.
        /// </summary>
        /// <param name="other">Struct against which to compare</param>
        /// <returns>True, if the members are equal</returns>
        public bool Equals(StringStruct other)
        {
            // Text is fetched from native memory for both sides on each call.
            if (!this.Text.Equals(other.Text))
                return false;

            return true;
        }
        /// <summary>
        /// Creates a new StringStruct with the clone of the C++ StringStruct Object this C# Object wraps.
        /// Warning: This i not identical to MemberwiseClone(), as that would only clone the reference.
        /// </summary>
        /// <returns>clone of the object</returns>
        public StringStruct MakeClone()
        {
            // Without a native object there is nothing to clone, so null is returned.
            if (this._sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            return new StringStruct(TextManagement_makeCloneStringStruct(this._sharedPtr));
        }
        
        // Marked as private to disable the default method. Not using this method ensures it will not confused with MakeClone()
        private object MemberwiseClone()
        {
            // Hides the inherited shallow copy, which would leave two wrappers freeing one handle.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return this.MakeClone();
        }
        
        /// <summary>
        /// Non-owning entity: the shared pointer is initilized with the value returned from this method. This allows for checking against it's value in IsSharedPtrEmpty.
        /// </summary>
        /// <returns>Has to be returned by DLL call so shared pointer is in right place</returns>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return TextManagement_makeEmptySharedPtrStringStruct();
        }

        public StringStruct()
        {
            // Created before the optional DefaultStringStruct hook runs so that hook can already
            // set Text.
            _sharedPtr = TextManagement_makeStringStruct();

            var defaultConstructor = this.GetType().GetMethod("DefaultStringStruct");
            if (defaultConstructor != null)
            {
                defaultConstructor.Invoke(this, null);
            }
        }

        /// <param name="psharedptr">the pointer received from DLL call</param>
        public StringStruct(IntPtr psharedptr)
        {
            // The wrapper takes ownership and destroys this handle when finalized.
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Warning: a copy of the shared pointer will be created which has to be deleted via DestroySharedPtr function call!
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The caller owns the returned copy and must release it through DestroySharedPtr.
            if (this._sharedPtr != IntPtr.Zero)
            {
                return TextManagement_makeCopyStringStruct(this._sharedPtr);
            }
            else
            {
                return IntPtr.Zero;
            }
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is treated as empty without calling into the DLL.
            return !(psharedptr != IntPtr.Zero) || TextManagement_isEmptySharedPtrStringStruct(psharedptr);
        }
        
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                TextManagement_destroyStringStruct(psharedptr);
            }
        }


        ~StringStruct()
        {
            // this object creates the shared ptr
            lock (this)
            {
                // Zeroing after the destroy call keeps the native object from being freed twice.
                if (_sharedPtr != IntPtr.Zero)
                {
                    TextManagement_destroyStringStruct(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
            
        }


        public IntPtr SharedPtr
        {
            get
            {
                return this._sharedPtr;
            }
        }
        public string Text
        {
            get
            {
                ArrayFromC retVal = new ArrayFromC(0);
                TextManagement_getTextStringStruct(ref retVal, this._sharedPtr);
                return retVal.DataAsString(() => this.Text);
            }
            set
            {
                ArrayFromC valuetmpArray = new ArrayFromC(0);
                valuetmpArray.ReadFrom(value);
                // The buffer is disposed right after the call because the setter needs it only
                // while the call runs.
                TextManagement_setTextStringStruct(this._sharedPtr, valuetmpArray);
                valuetmpArray.Dispose();
            }
        }
        
    }

} //ns
