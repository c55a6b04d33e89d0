/*
 * Wraps a native comment object that is held as an opaque handle in _sharedPtr and reached through
 * dkse-x64.dll. To read Text, Author or Date, the native getter fills an ArrayFromC, and
 * DataAsString copies it into a string and disposes the buffer. Setters build a buffer with
 * ReadFrom, pass it by value and dispose it after the call. A Comment owns its handle: the
 * finalizer passes it to BcfData_destroyComment and then clears it. Copies are made on the native
 * side, either as a new owning Comment through MakeClone or as a bare handle through
 * CreateNonOwnedSharedPtr.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.BcfData
{
    [Serializable()]
    public class Comment : IEquatable<Comment>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Zero means there is no native object. NonSerialized keeps the raw pointer value out of
        /// binary serialization.
        /// </summary>
        [NonSerialized]
        protected IntPtr _sharedPtr;


        #region DllImports
        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern IntPtr BcfData_makeComment();


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern IntPtr BcfData_makeCopyComment(IntPtr ptr);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern IntPtr BcfData_makeCloneComment(IntPtr ptr);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern IntPtr BcfData_makeEmptySharedPtrComment();


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern bool BcfData_isEmptySharedPtrComment(IntPtr ptr);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_destroyComment(IntPtr ptr);


        /// <summary>
        /// Getters receive their result through a ref ArrayFromC that the native side fills.
        /// Setters take the struct by value, as a copy of its pointer and count.
        /// </summary>
        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_getTextComment(ref ArrayFromC retVal, IntPtr ptr);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_setTextComment(IntPtr ptr, ArrayFromC Text);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_getAuthorComment(ref ArrayFromC retVal, IntPtr ptr);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_setAuthorComment(IntPtr ptr, ArrayFromC Author);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_getDateComment(ref ArrayFromC retVal, IntPtr ptr);


        [DllImport("dkse-x64.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        static extern void BcfData_setDateComment(IntPtr ptr, ArrayFromC Date);




        #endregion

        /// <summary>
        /// Compares field by field through the native getters, so each call makes six native round
        /// trips and six string copies. other must be non-null.
        /// </summary>
        public bool Equals(Comment other)
        {
            if (!Text.Equals(other.Text)) return false;
            if (!Author.Equals(other.Author)) return false;
            if (!Date.Equals(other.Date)) return false;
            return true;
        }

        /// <summary>
        /// The returned Comment owns the new handle, so its own finalizer releases it independently
        /// of this instance.
        /// </summary>
        public Comment MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero) return null;
            return new Comment(BcfData_makeCloneComment(_sharedPtr));
        }

        /// <summary>
        /// Hides object.MemberwiseClone inside this class. A shallow copy would put the same handle
        /// in two instances, and both finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone()
        {
            return MakeClone();
        }

        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return BcfData_makeEmptySharedPtrComment();
        }






        /// <summary>
        /// After the native object is created, looks up a public method named DefaultComment on the
        /// runtime type and, if one exists, calls it with no arguments, so a subclass can set
        /// initial values. GetMethod by name alone throws AmbiguousMatchException if there are
        /// several overloads.
        /// </summary>
        public Comment()
        {

            _sharedPtr = BcfData_makeComment();

            MethodInfo defaultMethod = this.GetType().GetMethod("DefaultComment");
            if (defaultMethod != null)
            {
                defaultMethod.Invoke(this, null);
            }

        }

        /// <summary>
        /// Takes ownership of the handle: this instance's finalizer will destroy it, so each handle
        /// should go to one Comment only.
        /// </summary>
        public Comment(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// The copy is not stored here, so this instance's finalizer never destroys it; releasing
        /// it is left to the receiver, for example through DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return BcfData_makeCopyComment(_sharedPtr);
            }
            else return System.IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // A zero pointer counts as empty without a native call.
            if (psharedptr == System.IntPtr.Zero) return true;
            return BcfData_isEmptySharedPtrComment(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                BcfData_destroyComment(psharedptr);
            }
        }
        ~Comment()
        {
            // The field is cleared after destroying, so this instance releases the handle at most
            // once.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {

                    BcfData_destroyComment(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }


        public string Text
        {
            get
            {

                Core.ArrayFromC retVal;

                {
                    retVal = new Core.ArrayFromC(0);



                    BcfData_getTextComment(ref retVal, _sharedPtr);

                }
                // A null data pointer from the native side becomes a null string.
                return retVal.DataAsString(() => Text);
            }

            set
            {
                Core.ArrayFromC d;

                {
                    d = new Core.ArrayFromC(0);
                    // A null value leaves d as ArrayFromC(0) built it, and that is what the native
                    // setter receives.
                    d.ReadFrom(value);
                }


                BcfData_setTextComment(_sharedPtr, d);
                // Disposed only after the native call has returned, so the buffer stays valid for
                // the whole call.
                d.Dispose();
            }
        }



        public string Author
        {
            get
            {

                Core.ArrayFromC retVal;

                {
                    retVal = new Core.ArrayFromC(0);



                    BcfData_getAuthorComment(ref retVal, _sharedPtr);

                }
                return retVal.DataAsString(() => Author);
            }

            set
            {
                Core.ArrayFromC d;

                {
                    d = new Core.ArrayFromC(0);
                    d.ReadFrom(value);
                }


                BcfData_setAuthorComment(_sharedPtr, d);
                d.Dispose();
            }
        }



        public string Date
        {
            get
            {

                Core.ArrayFromC retVal;

                {
                    retVal = new Core.ArrayFromC(0);



                    BcfData_getDateComment(ref retVal, _sharedPtr);

                }
                return retVal.DataAsString(() => Date);
            }

            set
            {
                Core.ArrayFromC d;

                {
                    d = new Core.ArrayFromC(0);
                    d.ReadFrom(value);
                }


                BcfData_setDateComment(_sharedPtr, d);
                d.Dispose();
            }
        }

    }
}
