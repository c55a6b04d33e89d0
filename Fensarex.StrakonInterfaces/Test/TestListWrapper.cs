/*
 * Checks that a Point2DGroup's Vertices survive a round trip between its ListWrapper property and
 * an ordinary List. Each change follows the same order: copy the wrapper out with ToList, edit the
 * copy, then assign it back through the explicit cast. Edits to the copy reach the group only
 * after that assignment. Before each test, setup points the working directory at the native build
 * folder and registers the native test callbacks.
 */
using NUnit.Framework;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.Test
{
    [TestFixture]
    public class TestListWrapper
    {
        [DllImport("dksed-x64.dll", CharSet = CharSet.Unicode)]
        static extern void init_strakon_callbacks_for_tests();

        [SetUp]
        public void Init()
        {
            // This is set before the first call into the native library, which is when that
            // library is loaded; if DKROOT is unset, the concatenation leaves the path as
            // \debug\x64\.
            System.Environment.CurrentDirectory = System.Environment.GetEnvironmentVariable("DKROOT") + @"\debug\x64\";
            init_strakon_callbacks_for_tests();
        }

        [Test]
        public void TestAddClearInsert()
        {
            var group = new Geometry2D.Point2DGroup();

            var vert_list = group.Vertices.ToList();

            var p1 = new Geometry2D.Point2D();
            p1.X = 0.5;
            p1.Y = 5.5;
            vert_list.Add(p1);
            var p2 = new Geometry2D.Point2D();
            p2.X = 1.5;
            p2.Y = 6.5;
            vert_list.Add(p2);
            var p3 = new Geometry2D.Point2D();
            p3.X = 2.5;
            p3.Y = 7.5;
            vert_list.Add(p3);
            var p4 = new Geometry2D.Point2D();
            p4.X = 3.5;
            p4.Y = 8.5;
            vert_list.Add(p4);
            var p5 = new Geometry2D.Point2D();
            p5.X = 4.5;
            p5.Y = 9.5;
            vert_list.Add(p5);

            group.Vertices = (ListWrapper<Geometry2D.Point2D>)vert_list;

            Assert.AreEqual(0.5, group.Vertices[0].X);
            Assert.AreEqual(5.5, group.Vertices[0].Y);
            Assert.AreEqual(1.5, group.Vertices[1].X);
            Assert.AreEqual(6.5, group.Vertices[1].Y);
            Assert.AreEqual(2.5, group.Vertices[2].X);
            Assert.AreEqual(7.5, group.Vertices[2].Y);
            Assert.AreEqual(3.5, group.Vertices[3].X);
            Assert.AreEqual(8.5, group.Vertices[3].Y);
            Assert.AreEqual(4.5, group.Vertices[4].X);
            Assert.AreEqual(9.5, group.Vertices[4].Y);

            var vert_insert = group.Vertices.ToList();

            var p6 = new Geometry2D.Point2D();
            p6.X = 15.5;
            p6.Y = 16.5;
            // Inserting at index 2 shifts the former items 2 to 4 up by one, giving six items.
            // Only this local copy is checked, because it is never assigned back to the group.
            vert_insert.Insert(2, p6);

            Assert.AreEqual(0.5, vert_insert[0].X);
            Assert.AreEqual(5.5, vert_insert[0].Y);
            Assert.AreEqual(1.5, vert_insert[1].X);
            Assert.AreEqual(6.5, vert_insert[1].Y);
            Assert.AreEqual(15.5, vert_insert[2].X);
            Assert.AreEqual(16.5, vert_insert[2].Y);
            Assert.AreEqual(2.5, vert_insert[3].X);
            Assert.AreEqual(7.5, vert_insert[3].Y);
            Assert.AreEqual(3.5, vert_insert[4].X);
            Assert.AreEqual(8.5, vert_insert[4].Y);
            Assert.AreEqual(4.5, vert_insert[5].X);
            Assert.AreEqual(9.5, vert_insert[5].Y);

            // Assigning an empty list clears the group, and the next read of the property reports
            // Count 0.
            group.Vertices = (ListWrapper<Geometry2D.Point2D>)new System.Collections.Generic.List<Geometry2D.Point2D>();

            var lwrap = group.Vertices;
            Assert.AreEqual(0, lwrap.Count);

            var vert_list_clean = group.Vertices.ToList();

            var p7 = new Geometry2D.Point2D();
            p7.X = 3.5;
            p7.Y = 8.5;
            vert_list_clean.Add(p7);

            // The single point added to the copy of the empty wrapper becomes item 0 once it is
            // assigned back.
            group.Vertices = (ListWrapper<Geometry2D.Point2D>)vert_list_clean;

            var lwrap2 = group.Vertices;
            Assert.AreEqual(3.5, lwrap2[0].X);
            Assert.AreEqual(8.5, lwrap2[0].Y);

        }
    }

}
