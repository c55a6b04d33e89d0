/*
 * Converts between managed arrays or strings and ArrayFromC, a struct that carries a data pointer
 * and an element count across the native boundary. The Results methods copy a native buffer into a
 * new managed array or string and, unless told otherwise, then call Dispose on the source. The
 * Arguments methods allocate unmanaged memory with Marshal.AllocHGlobal, copy managed data into it
 * and set size. A null data pointer gives a null result, and a null input leaves the struct as it
 * was. For string arrays, the outer buffer holds one ArrayFromC per string.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces
{
    public static class ArrayFromCSpecialization
    {


        #region Results




        /// <summary>
        /// Reads size pointer-sized entries. A non-null buffer with size 0 yields an empty array
        /// rather than null. The copy is made before Dispose, so the result does not depend on the
        /// native memory.
        /// </summary>
        public static IntPtr[] DataAsArrayIntPtr(this ArrayFromC self, bool dispose = true)
        {
            if (self.data == System.IntPtr.Zero) return null;
            var ret = new IntPtr[self.size];
            if (self.size > 0)
                Marshal.Copy(self.data, ret, 0, (int)self.size);
            if (dispose) self.Dispose();
            return ret;
        }

        /// <summary>
        /// Marshal.Copy counts elements, not bytes: with size 3 it reads three four-byte ints, 12
        /// bytes in all.
        /// </summary>
        public static int[] DataAsArrayInt(this ArrayFromC self, bool dispose=true)
        {
            if (self.data == System.IntPtr.Zero) return null;
            var ret = new int[self.size];
            if(self.size > 0)
              Marshal.Copy(self.data, ret, 0, (int)self.size);
            if(dispose) self.Dispose();
            return ret;
        }

        public static long[] DataAsArrayLong(this ArrayFromC self, bool dispose = true)
        {
            if (self.data == System.IntPtr.Zero) return null;
            var ret = new long[self.size];
            if (self.size > 0)
                Marshal.Copy(self.data, ret, 0, (int)self.size);
            if (dispose) self.Dispose();
            return ret;
        }

        /// <summary>
        /// Elements are read as 8-byte doubles, the layout that ReadFrom(double[]) writes.
        /// </summary>
        public static double[] DataAsArrayFloat(this ArrayFromC self, bool dispose = true)
        {
            if (self.data == System.IntPtr.Zero) return null;
            var ret = new double[self.size];
            if (self.size > 0)
              Marshal.Copy(self.data, ret, 0, (int)self.size);
            if (dispose) self.Dispose();
            return ret;
        }

        /// <summary>
        /// size counts UTF-16 chars, and exactly that many are taken, with no search for a
        /// terminator, so any zero char inside stays in the returned string.
        /// </summary>
        public static string DataAsString(this ArrayFromC self, bool dispose = true)
        {
            if (self.data == System.IntPtr.Zero) return null;
            char[] Buffer = new char[self.size];
            if (self.size > 0)
                Marshal.Copy(self.data, Buffer, 0, (int)self.size);
            if (dispose) self.Dispose();
            return  new String(Buffer);
        }

        /// <summary>
        /// The expression argument is never read or compiled. It only selects this overload, which
        /// always disposes the source. Property getters pass a lambda such as () =&gt; Text, and
        /// because it is never invoked the getter does not recurse.
        /// </summary>
        public static string DataAsString(this ArrayFromC self, Expression<Func<string>> ignored)
        {
            if (self.data == System.IntPtr.Zero) return null;
            char[] Buffer = new char[self.size];
            if (self.size > 0)
              Marshal.Copy(self.data, Buffer, 0, (int)self.size);
            self.Dispose();
            return new String(Buffer);
        }

        /// <summary>
        /// Treats data as a packed array of ArrayFromC structs, one per string, as laid out by
        /// ReadFrom(string[]). The same dispose flag is handed to each inner DataAsString call. The
        /// outer buffer is disposed last, after every string has been read.
        /// </summary>
        public static string[] DataAsArrayString(this ArrayFromC self, bool dispose = true)
        {
            if (self.data == System.IntPtr.Zero) return null;
            string[] ret = new string[self.size];
            unsafe
            {
                for (ulong i = 0; i < self.size; ++i)
                {
                    ret[i] = DataAsString(((ArrayFromC*)(void*)self.data)[i], dispose);
                }
            }
            if (dispose) self.Dispose();
            return ret;
        }





        /// <summary>
        /// Copies the handles out with DataAsArrayIntPtr, which always disposes self, then builds
        /// one T per handle through factory, keeping the handle order. A null data pointer returns
        /// null rather than an empty wrapper.
        /// </summary>
        public static ListWrapper<T> DataAsListStructPtr<T>(this ArrayFromC self, Func<IntPtr, T> factory, IntPtr cppObjSharedPtr,
          Action<IntPtr> freeObjSharedPtrFunc, Action<IntPtr, IntPtr> addFunc, Action<IntPtr> clearFunc, Action<IntPtr, int, IntPtr> insertFunc, Func<IntPtr, IntPtr, bool> removeFunc, Action<IntPtr, int> removeAtFunc)
          where T : class, IEquatable<T>, IHasSharedPtr
        {
            if (self.data == System.IntPtr.Zero) return null;
          var intArr = self.DataAsArrayIntPtr();
          var retUnwrapped = intArr?.Select(intptr => factory(intptr))?.ToList();
          return new ListWrapper<T>(retUnwrapped);

        }

        /// <summary>
        /// Maps each element to its handle with getterFunc and writes the handles through
        /// ReadFrom(IntPtr[]).
        /// </summary>
        public static void ReadFromListStructPtr<T>(this ref ArrayFromC self, ListWrapper<T> input,  Func<T, IntPtr> getterFunc) where T : class, IEquatable<T>, IHasSharedPtr
          {
            if (input == null) return;
            self.ReadFrom(input.Select(structptr => getterFunc(structptr)).ToArray());
          }
        #endregion


        #region Arguments

        public static void ReadFrom(this ref ArrayFromC self, System.IntPtr[] input)
        {
            if (input == null) return;
            // Marshal.SizeOf(typeof(IntPtr)) is the pointer size of the running process, for
            // example 8 in a 64-bit process, so three handles take 24 bytes.
            self.data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)) * input.Length);
            // size stores the element count, not the byte count; the Results readers use it as the
            // element count when they copy back.
            self.size = (UInt64)input.Length;
            if (self.size > 0)
              Marshal.Copy(input, 0, self.data, (int)self.size);
        }

        public static void ReadFrom(this ref ArrayFromC self, String input)
        {
            if (input == null) return;
            // Two bytes per UTF-16 char, so "abc" takes 6 bytes.
            self.data = Marshal.AllocHGlobal(sizeof(char) * input.Length);
            // size stores chars, so DataAsString copies back exactly input.Length chars; no
            // terminating zero is written.
            self.size = (UInt64)input.Length;
            if (self.size > 0)
                Marshal.Copy(input.ToCharArray(0, input.Length), 0, self.data, (int)self.size);
        }

        /// <summary>
        /// The inverse of DataAsArrayString: each entry of the outer buffer is an ArrayFromC holding
        /// one string. Dispose frees only the outer buffer, not the inner ones.
        /// </summary>
        public static void ReadFrom(this ref ArrayFromC self, string[] input)
        {
            if (input == null) return;
            self.data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ArrayFromC)) * input.Length);
            self.size = (UInt64)input.Length;
            unsafe
            {
                for (int i = 0; i < input.Length; ++i)
                {
                    // Each string gets its own buffer through ReadFrom(string). A null element
                    // returns early and leaves that entry as ArrayFromC(0) built it.
                    var item = new ArrayFromC(0);
                    item.ReadFrom(input[i]);
                    ((ArrayFromC*)(void*)self.data)[i] = item;
                }
            }
        }

        public static void ReadFrom(this ref ArrayFromC self, int[] input)
        {
            if (input == null) return;
            // Four bytes per Int32: an input of length 3 allocates 12 bytes, and size becomes 3.
            self.data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Int32)) * input.Length);
            self.size = (UInt64)input.Length;
            if (self.size > 0)
              Marshal.Copy(input, 0, self.data, (int)self.size);
        }

        public static void ReadFrom(this ref ArrayFromC self, double[] input)
        {
            if (input == null) return;
            self.data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Double)) * input.Length);
            self.size = (UInt64)input.Length;
            if (self.size > 0)
              Marshal.Copy(input, 0, self.data, (int)self.size);
        }

        #endregion
    }
}
