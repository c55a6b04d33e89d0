/*
 * ServicesImpl.initialize fills the static Services fields with concrete instances from the
 * Implementation namespace. It must run before any code that reads them, such as
 * Exports.InitAmbience, which calls Services.Ambience. Exports holds static entry points: three
 * set up or create a ColorManagement.Ambience. The TEST region returns fixed or transformed values
 * for ints, strings, pointers, arrays and a struct list passed as argument, ref, out or return, so
 * each passing mode can be checked against a known result.
 */
using System.Collections.Generic;
using System.Linq;


namespace Fensarex.StrakonInterfaces
{
    #region Implement Services
    public class ServicesImpl
    {
        /// <summary>
        /// Assigns ten of the Services fields; calling it again replaces each of them with a new
        /// instance.
        /// </summary>
        public static void initialize()
        {
            Services.Strakon2 = new Fensarex.StrakonInterfaces.Implementation.Strakon2();
            Services.Strakon = new Fensarex.StrakonInterfaces.Implementation.Strakon();
            Services.Editor = new Fensarex.StrakonInterfaces.Implementation.Editor();
            Services.Mesh = new Fensarex.StrakonInterfaces.Implementation.Mesh();
            Services.PrinterDriver = new Fensarex.StrakonInterfaces.Implementation.PrinterDriver();
            Services.Ambience = new Fensarex.StrakonInterfaces.Implementation.Ambience();
            Services.Profile= new Fensarex.StrakonInterfaces.Implementation.Profile();
            Services.Settings = new Fensarex.StrakonInterfaces.Implementation.Settings();
            Services.Stairs = new Fensarex.StrakonInterfaces.Implementation.Stairs();            
            Services.TesterinoKlass = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass();
        }  
    }

    #endregion Implement Services
    #region Users can add their Exports here
    public class Exports
    {
        public static bool InitAmbience(bool systemColor, string colorSetName)
        {

            // Ambience.Standard is passed by ref, so OpenAmbience may replace it. SystemColor is
            // set only on success, on whatever Standard then holds.
            if (Services.Ambience.OpenAmbience(ref ColorManagement.Ambience.Standard, colorSetName))
            {
                ColorManagement.Ambience.Standard.SystemColor = systemColor;
                return true;
            }
            return false;

        }
        public static bool InitAmbienceByValues(ColorManagement.Ambience toInitFrom)
        {
            if (toInitFrom == null)
                return false;

            // Copies values into the existing Standard rather than replacing it. A null source has
            // already returned false and left Standard unchanged.
            ColorManagement.Ambience.Standard.CopyFrom(toInitFrom);
            return true;
        }
        public static bool CreateAmbience(out ColorManagement.Ambience ambience)
        {

            // Always succeeds; the out value is a new default-constructed Ambience.
            ambience = new ColorManagement.Ambience();
            return true;
        }
        #region TEST


        /// <summary>
        /// Adds a fixed offset: an input of 1 returns 4712.
        /// </summary>
        public static int IntArgFunc(int a)
          {
            return a + 4711;
          }
        /// <summary>
        /// Applies the same offset to the caller's variable, so 1 becomes 4712.
        /// </summary>
        public static void IntRefFunc(ref int a)
          {
            a = a + 4711;
          }
        public static void IntOutFunc(out int a)
          {
            a = 4711;
          }
        public static int IntRtnFunc()
          {
            return 4711;
          }



        /// <summary>
        /// Returns the character count; a null string throws NullReferenceException.
        /// </summary>
        public static int StringArgFunc(string a)
          {
            return a.Length;
          }
        /// <summary>
        /// Prefixes the caller's string: "x" becomes "hello x".
        /// </summary>
        public static void StringRefFunc(ref string a)
          {
            a = "hello " + a;
          }
        public static void StringOutFunc(out string a)
          {
            a = "hello";
          }
        public static string StringRtnFunc()
          {
            return "hello";
          }
        /// <summary>
        /// b is a value parameter, so its assignment stays local; only a, c and the return value
        /// reach the caller.
        /// </summary>
        public static string StringsFunc(ref string a, string b, out string c)
          {
            a = "Hallo Strings2";
            b = "Hallo Strings2";
            c = "Hallo Strings3";
            return "Hallo Strings1";
          }


        /// <summary>
        /// Ignores the pointer and returns the same constant as IntRtnFunc.
        /// </summary>
        public static int VoidptrArgFunc(System.IntPtr a)
          {
            return 4711;
          }
        public static void VoidptrRefFunc(ref System.IntPtr a)
          {
            a = System.IntPtr.Zero;
          }
        public static void VoidptrOutFunc(out System.IntPtr a)
          {
            a = System.IntPtr.Zero;
          }
        public static System.IntPtr VoidptrRtnFunc()
          {
            return System.IntPtr.Zero;
          }

        public static int IntArrayArgFunc(int[] a)
          {
            return a.Length;
          }
        public static void IntArrayRefFunc(ref int[] a)
          {
            // List<int>.AddRange appends a four times, so [1, 2] becomes an 8-element array
            // repeating 1, 2.
            List<int> x = new List<int>();
            x.AddRange(a);
            x.AddRange(a);
            x.AddRange(a);
            x.AddRange(a);
            a = x.ToArray();
          }
        public static void IntArrayOutFunc(out int[] a)
          {
            a = new int[3] { 1, 2, 3 };
          }
        public static int[] IntArrayRtnFunc()
          {
            return new int[3] { 1, 2, 3 };
          }

        public static int FloatArrayArgFunc(double[] a)
          {
            return a.Length;
          }
        public static void FloatArrayRefFunc(ref double[] a)
          {
            // Appends a twice: [1.5] becomes [1.5, 1.5].
            List<double> x = new List<double>();
            x.AddRange(a);
            x.AddRange(a);
            a = x.ToArray();
          }
        public static void FloatArrayOutFunc(out double[] a)
          {
            a = new double[3] { 1.1, 2.2, 3.3 };
          }
        public static double[] FloatArrayRtnFunc()
          {
            return new double[3] { 1.1, 2.2, 3.3 };
          }

        public static int StringArrayArgFunc(string[] a)
          {
            return a.Length;
          }
        public static void StringArrayRefFunc(ref string[] a)
          {
            List<string> x = new List<string>();
            x.AddRange(a);
            x.AddRange(a);
            a = x.ToArray();
          }
        public static void StringArrayOutFunc(out string[] a)
          {
            a = new string[3] { "1","2","3" };
          }
        public static string[] StringArrayRtnFunc()
          {
            return new string[3] { "1", "2", "3" };
          }

        public static int VoidptrArrayArgFunc(System.IntPtr[] a)
          {
            return a.Length;
          }
        /// <summary>
        /// Discards the input and returns a one-element array holding IntPtr.Zero.
        /// </summary>
        public static void VoidptrArrayRefFunc(ref System.IntPtr[] a)
          {
            List<System.IntPtr> x = new List<System.IntPtr>();
            x.Add(System.IntPtr.Zero);
            a = x.ToArray();
          }
        public static void VoidptrArrayOutFunc(out System.IntPtr[] a)
          {
            // A new IntPtr array is zero-filled, so its single entry is IntPtr.Zero.
            a = new System.IntPtr[1];
          }
        public static System.IntPtr[] VoidptrArrayRtnFunc()
          {
            return new System.IntPtr[1];
          }

        /// <summary>
        /// Base must be a reference type, since foreach does not allow assigning members of a
        /// struct iteration variable, so the changes land on the caller's objects even without ref.
        /// Each item gets an x appended to StrVal, 1 added to IntVal and FloatVal, and BoolVal
        /// flipped; for example, IntVal 1 becomes 2. Derived items also get 1 added to DerivedVal.
        /// </summary>
        public static void StructArgFunc(TestStructs.BaseList list)
          {
            foreach (var i in list.Items)
            {
              i.StrVal = i.StrVal + "x";
              i.IntVal += 1;
              i.FloatVal += 1;
              i.BoolVal = !i.BoolVal;
              var dInstance = i as TestStructs.Derived;
              if (dInstance != null)
                dInstance.DerivedVal += 1;
            }
          }
        /// <summary>
        /// Makes the same edits as StructArgFunc; ref would also let the callee replace list
        /// itself, which this body does not do.
        /// </summary>
        public static void StructRefFunc(ref TestStructs.BaseList list)
          {
            foreach (var i in list.Items)
            {
              i.StrVal = i.StrVal + "x";
              i.IntVal += 1;
              i.FloatVal += 1;
              i.BoolVal = !i.BoolVal;
              var dInstance = i as TestStructs.Derived;
              if (dInstance != null)
                dInstance.DerivedVal += 1;
            }
          }
        /// <summary>
        /// Builds two Base items with identical values, so a caller sees StrVal "x", IntVal 1,
        /// FloatVal 1 and BoolVal true twice.
        /// </summary>
        public static void StructOutFunc(out TestStructs.BaseList list)
          {
            list = new TestStructs.BaseList();
            var a = new TestStructs.Base();
            var b = new TestStructs.Base();
            a.StrVal = "x";
            a.IntVal = 1;
            a.FloatVal = 1;
            a.BoolVal = true;
            b.StrVal = "x";
            b.IntVal = 1;
            b.FloatVal = 1;
            b.BoolVal = true;
            list.Items = new List<TestStructs.Base>() { a, b };
          }

        #endregion
    }

    #endregion




}
