/*
 * Exercises TesterinoKlass calls that pass data across the native boundary: double and string
 * arrays in and out, Point3D and Line3D structs by value and by ref, a returned struct, a Loop3D
 * whose vertices sit in a ListWrapper, out strings, and a StringPair backed by a native object.
 * Each test builds its input, makes one call and compares the result with a fixed expected value.
 * Setup matches the list-wrapper fixture: working directory first, then the native test callbacks.
 */
using NUnit.Framework;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.Test
{
    [TestFixture]
    public class TestTesterinoKlass
    {
        [DllImport("dksed-x64.dll", CharSet = CharSet.Unicode)]
        static extern void init_strakon_callbacks_for_tests();

        [SetUp]
        public void Init()
        {
            System.Environment.CurrentDirectory = System.Environment.GetEnvironmentVariable("DKROOT") + @"\debug\x64\";
            init_strakon_callbacks_for_tests();
        }

        [Test]
        public void TestDoubleArrayInAndOut()
        {
            double[] inValues = new double[] {2, 5, 7, 11, 13, 17 };
            // Only entries 0, 1 and 5 are checked, and each is expected to equal its input value.
            double[] calcd = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().MultiCalculateMagnitude(inValues, 5, 4.1);
            Assert.AreEqual(6, calcd.Length);
            Assert.AreEqual(2, calcd[0]);
            Assert.AreEqual(5, calcd[1]);
            Assert.AreEqual(17, calcd[5]);
        }

        [Test]
        public void TestStructsInStringOut()
        {
            Geometry3D.Point3D p1 = new Geometry3D.Point3D();
            p1.X = 2;
            p1.Y = 5;
            p1.Z = 3;
            Geometry3D.Point3D p2 = new Geometry3D.Point3D();
            p2.X = 3.2;
            p2.Y = 4.2;
            p2.Z = 5;
            string no = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().PointsEqual(ref p1, ref p2);
            // Passing the same point on both sides gives "Yes"; the differing p1 and p2 give "No".
            string yes = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().PointsEqual(ref p2, ref p2);
            Assert.AreEqual("No", no);
            Assert.AreEqual("Yes", yes);
        }

        [Test]
        public void TestNestedStructsInBoolOut()
        {
            Geometry3D.Line3D l1 = new Geometry3D.Line3D();
            Geometry3D.Line3D l2;
            double biggpoint = 0;

            Geometry3D.Point3D p = new Geometry3D.Point3D();
            p.X = 17;
            p.Y = 19;
            p.Z = 23;
            Geometry3D.Point3D pa = new Geometry3D.Point3D();
            pa.X = 27;
            pa.Y = 31;
            pa.Z = 37;

            l1.StartPoint = p;
            l1.EndPoint = pa;

            l2 = new Geometry3D.Line3D();
            Geometry3D.Point3D p1 = new Geometry3D.Point3D();
            p1.X = 2;
            p1.Y = 3;
            p1.Z = 5;
            Geometry3D.Point3D p2 = new Geometry3D.Point3D();
            p2.X = 7;
            p2.Y = 11;
            p2.Z = 13;

            l2.StartPoint = p1;
            l2.EndPoint = p2;

            biggpoint = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().BiggerLine(ref l1, l2);

            // The int cast drops the fraction, so any result from 195 up to, but not including,
            // 196 passes.
            Assert.AreEqual(195, (int)biggpoint);
        }

        [Test]
        public void TestReturnStruct()
        {
            Geometry3D.Point3D p = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().ReturnStructTest("5.0");
            Geometry3D.Point3D p2 = new Geometry3D.Point3D();
            p2.X = 5;
            p2.Y = 5;
            p2.Z = 5;
            Assert.AreEqual(p2.X, p.X);
            Assert.AreEqual(p2.Y, p.Y);
            Assert.AreEqual(p2.Z, p.Z);
        }

        [Test]
        public void TestGivePointList()
        {
            Geometry3D.Loop3D path = new Geometry3D.Loop3D();
            // Starting from an empty list, the loop fills a copy that is assigned back to Vertex
            // before the call.
            path.Vertex = (ListWrapper<Geometry3D.Point3D>)new System.Collections.Generic.List<Geometry3D.Point3D>();
            var path_list = path.Vertex.ToList();
            for (long i=5; i<12; i++)
            {
                Geometry3D.Point3D p = new Geometry3D.Point3D();
                p.X = (double)i * 2.5;
                p.Y = (double)i * 3.5;
                p.Z = (double)i * 4.5;
                path_list.Add(p);
            }
            path.Vertex = (ListWrapper<Geometry3D.Point3D>)path_list;
            double sum = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().GivePointList(ref path);
            // 140 equals the sum of the X coordinates: 2.5 × (5 + 6 + … + 11) = 2.5 × 56.
            Assert.AreEqual(140.0, sum);
        }

        [Test]
        public void TestStringArrayTest()
        {
            System.Collections.Generic.List<string> inputList = new System.Collections.Generic.List<string>();
            for(long i=9; i<200; i++)
            {
                inputList.Add(i.ToString());
            }
            string[] input = inputList.ToArray();
            int result = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().StringArrayTest(input);
            // The input holds the 191 strings "9" through "199", and 19864 equals the sum of those
            // numbers: (9 + 199) × 191 / 2.
            Assert.AreEqual(19864, result);
        }

        [Test]
        public void TestOutFloatArray()
        {
            double[] output;
            new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().OutFloatArrayTest(out output);
            double sum = output.Sum();
            int desired = 4983;
            // Given the argument order, these two asserts require 4982 <= sum <= 4983, a one-unit
            // range for the floating-point total.
            Assert.GreaterOrEqual(desired, sum);
            Assert.LessOrEqual(desired - 1, sum);

        }

        [Test]
        public void TestOutStringTest()
        {
            string message;
            new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().OutStringTest(1, out message);
            Assert.AreEqual("Testerino", message);
        }


        [Test]
        public void TestOutStringTest2()
        {
            string message;
            new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().OutStringTest(2, out message);
            // Code 2 must come back as an empty string, not null.
            Assert.AreEqual("", message);
        }
        [Test]
        public void TestOutStringTest3()
        {
            string message;
            new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().OutStringTest(3, out message);
            Assert.AreEqual("Gibberino", message);
        }

        [Test]
        public void TestOutStringArrayTest()
        {
            string[] message;
            new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().OutStringArrayTest(out message);
            Assert.AreEqual("10", message[0]);
            // Only the first and tenth items are checked, so the array must hold at least ten
            // strings.
            Assert.AreEqual("19", message[9]);

        }

        [Test]
        public void TestStringInStructTest()
        {
            Fensarex.StrakonInterfaces.TextManagement.StringPair kvsbox = new Fensarex.StrakonInterfaces.TextManagement.StringPair();
            kvsbox._key = "Kii";
            kvsbox._value = "Valyu";
            // The pair's key and value are read and written through native calls, so the asserts
            // below see what the native object holds after the call. Besides returning 8, the call
            // is expected to have replaced both strings.
            int sum = new Fensarex.StrakonInterfaces.Implementation.TesterinoKlass().StringInStructTest(ref kvsbox);
            Assert.AreEqual(8, sum);
            Assert.AreEqual("testing", kvsbox._key);
            Assert.AreEqual("Veela8*", kvsbox._value);
        }



    }
}
