/*
 * Unit tests pin down the 3D axis-aligned bounding box under the same rules as the 2D box,
 * extended by a z axis. Constructors sort corners per axis, and + forms the per-axis union with
 * Empty as its identity. Classify and Contains treat the boundary as On within a small tolerance.
 * Min, Max, Center and GetVertex must throw InvalidOperationException on Empty, while Volume
 * yields 0. Each test builds its own boxes and shares no state with the others.
 */
#region Using directives

using Fensarex.Geometry;
using Fensarex.Util.Test;
using NUnit.Framework;
using System;

#endregion

namespace Fensarex.Geometry.Test
{
    [TestFixture]
    public class TestBoundingBox3D
    {
        [Test]
        public void TestConstructors()
        {
            BoundingBox3D empty = BoundingBox3D.Empty;
            BoundingBox3D degen = new BoundingBox3D(new Point3D(1, 2, 3));
            BoundingBox3D large = new BoundingBox3D(-1, -2, -3, 4, 5, 6);
            // The corners come in reversed, with (4, 5, 6) first, so the constructor must take
            // per-axis minima and maxima to give Min (-1, -2, -3) and Max (4, 5, 6).
            BoundingBox3D large2 = new BoundingBox3D(4, 5, 6, -1, -2, -3);

            Assert.IsTrue(empty.IsEmpty);

            Assert.AreEqual(new Point3D(1, 2, 3), degen.Min);
            Assert.AreEqual(new Point3D(1, 2, 3), degen.Max);

            Assert.AreEqual(new Point3D(-1, -2, -3), large.Min);
            Assert.AreEqual(new Point3D(4, 5, 6), large.Max);

            Assert.AreEqual(new Point3D(-1, -2, -3), large2.Min);
            Assert.AreEqual(new Point3D(4, 5, 6), large2.Max);
        }


        [Test]
        public void TestEquality()
        {
            BoundingBox3D empty = BoundingBox3D.Empty;
            BoundingBox3D large = new BoundingBox3D(-1, -2, -3, 4, 5, 6);
            BoundingBox3D large2 = new BoundingBox3D(4, 5, 6, -1, -2, -3);

            Assert.AreEqual(empty, BoundingBox3D.Empty);

            Assert.AreEqual(large, large);
            // large and large2 differ only in argument order, so equality must rest on the sorted
            // corners.
            Assert.AreEqual(large, large2);
            Assert.AreEqual(large2, large);

            // The helpers receive one equal pair and Empty as an unequal value.
            TestTool.CheckEqualsAndGetHashCode(new object[] { empty, large, large2 });
            TestTool.CheckEqualityOperators(new object[] { empty, large, large2 });
        }


        [Test]
        public void TestCenter()
        {
            BoundingBox3D box = new BoundingBox3D(1, 2, 3, 4, 5, 6);
            // Center is the per-axis midpoint: ((1 + 4) / 2, (2 + 5) / 2, (3 + 6) / 2) = (2.5,
            // 3.5, 4.5).
            Assert.AreEqual(new Point3D(2.5, 3.5, 4.5), box.Center);

            // Assert.Fail throws NUnit's assertion exception, which the catch does not match, so
            // the test fails unless Center throws InvalidOperationException.
            try
            {
                Point3D center = BoundingBox3D.Empty.Center;
                Assert.Fail("BoundingBox3D.Empty.Center should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestMin()
        {
            BoundingBox3D box = new BoundingBox3D(1, 2, 3, 4, 5, 6);
            Assert.AreEqual(new Point3D(1, 2, 3), box.Min);

            try
            {
                Point3D min = BoundingBox3D.Empty.Min;
                Assert.Fail("BoundingBox3D.Empty.Min should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestMax()
        {
            BoundingBox3D box = new BoundingBox3D(1, 2, 3, 4, 5, 6);
            Assert.AreEqual(new Point3D(4, 5, 6), box.Max);

            try
            {
                Point3D max = BoundingBox3D.Empty.Max;
                Assert.Fail("BoundingBox3D.Empty.Max should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestAdd()
        {
            BoundingBox3D empty = BoundingBox3D.Empty;
            Assert.IsTrue(empty.IsEmpty);

            // The union of two empty boxes stays empty, and adding Empty on either side below
            // leaves a box unchanged.
            empty = BoundingBox3D.Empty + BoundingBox3D.Empty;
            Assert.IsTrue(empty.IsEmpty);

            BoundingBox3D degen = new BoundingBox3D(new Point3D(1, 2, 3));
            Assert.IsTrue(!degen.IsEmpty);
            Assert.IsTrue(degen.IsDegenerate);
            Assert.AreEqual(new BoundingBox3D(new Point3D(1, 2, 3)), degen);

            Assert.AreEqual(new BoundingBox3D(new Point3D(1, 2, 3)),
                            degen + BoundingBox3D.Empty);
            Assert.AreEqual(new BoundingBox3D(new Point3D(1, 2, 3)),
                            BoundingBox3D.Empty + degen);

            // Union with (-4, -5, -6) stretches the single point (1, 2, 3) into a proper box, so
            // IsDegenerate turns false.
            degen += new BoundingBox3D(new Point3D(-4, -5, -6));
            Assert.IsTrue(!degen.IsEmpty);
            Assert.IsTrue(!degen.IsDegenerate);

            Assert.AreEqual(degen, new BoundingBox3D(-4, -5, -6, 1, 2, 3));

            // The added box sorts to (-10, -12, 0) to (0, 0, 11); per-axis min and max with (-4,
            // -5, -6) to (1, 2, 3) give (-10, -12, -6) to (1, 2, 11).
            degen += new BoundingBox3D(-10, 0, 11, 0, -12, 0);
            Assert.AreEqual(degen, new BoundingBox3D(-10, -12, -6, 1, 2, 11));
        }

        [Test]
        public void TestClassify()
        {
            Point3D pt1 = new Point3D(1, 2, 3);
            Point3D pt2 = new Point3D(4, 5, 6);

            BoundingBox3D box = BoundingBox3D.Empty;
            BoundingBox3D large = new BoundingBox3D(1, 2, 3, 4, 5, 6);

            // Empty
            Assert.AreEqual(Side.Negative, box.Classify(pt1));
            // An empty box puts every point on the Negative side and contains nothing.
            Assert.AreEqual(Side.Negative, box.Classify(pt2));
            Assert.IsTrue(!box.Contains(pt1));
            Assert.IsTrue(!box.Contains(pt2));
            Assert.IsTrue(!box.Contains(large));

            // Degenerate
            box = new BoundingBox3D(pt1);
            // The single point of a degenerate box classifies as On and is contained.
            Assert.AreEqual(Side.On, box.Classify(pt1));
            Assert.AreEqual(Side.Negative, box.Classify(pt2));
            Assert.IsTrue(box.Contains(pt1));
            Assert.IsTrue(!box.Contains(pt2));
            Assert.IsTrue(!box.Contains(large));

            // Larger
            box = new BoundingBox3D(pt1) + new BoundingBox3D(pt2);
            // The union of two degenerate boxes must equal large, which the Contains(large) check
            // below relies on.
            Assert.AreEqual(Side.On, box.Classify(pt1));
            Assert.AreEqual(Side.On, box.Classify(pt2));
            Assert.AreEqual(Side.In, box.Classify(new Point3D(2, 3, 4)));
            Assert.AreEqual(Side.Negative, box.Classify(new Point3D(-2, -3, -4)));
            Assert.IsTrue(box.Contains(pt1));
            Assert.IsTrue(box.Contains(pt2));
            Assert.IsTrue(box.Contains(new Point3D(2, 3, 4)));
            Assert.IsTrue(!box.Contains(new Point3D(-2, -3, -4)));
            // Containment includes the boundary, so the box contains the equal box large.
            Assert.IsTrue(box.Contains(large));

            // Numerical rounding

            Vector3D deltaSmall = new Vector3D(0.00000005, 0.00000005, 0.00000005);
            // The offsets bracket the tolerance on all three axes: 5e-8 still counts as On, while
            // 2e-7 moves a point In or out depending on direction.
            Vector3D deltaLarge = new Vector3D(0.0000002, 0.0000002, 0.0000002);

            Assert.AreEqual(Side.On, box.Classify(pt1 + deltaSmall));
            Assert.AreEqual(Side.On, box.Classify(pt1 - deltaSmall));
            Assert.AreEqual(Side.In, box.Classify(pt1 + deltaLarge));
            // At pt1, the min corner, a negative shift goes outside; at pt2, the max corner, a
            // positive shift does.
            Assert.AreEqual(Side.Negative, box.Classify(pt1 - deltaLarge));

            Assert.AreEqual(Side.On, box.Classify(pt2 + deltaSmall));
            Assert.AreEqual(Side.On, box.Classify(pt2 - deltaSmall));
            Assert.AreEqual(Side.Negative, box.Classify(pt2 + deltaLarge));
            Assert.AreEqual(Side.In, box.Classify(pt2 - deltaLarge));

            // Check Vertex() function
            for (int i = 0; i < 8; i++)
            {
                // All eight vertices lie on the boundary and must be accepted by Contains.
                Assert.IsTrue(box.Contains(box.GetVertex(i)));
            }
        }

        [Test]
        public void TestIntersects()
        {
            BoundingBox3D large = new BoundingBox3D(0.0, 0.0, 0.0, 10.0, 10.0, 10.0);

            // Empty cases
            BoundingBox3D empty = BoundingBox3D.Empty;
            // Intersects is false whenever either box is Empty, in both call orders.
            Assert.IsTrue(large.Intersects(large));
            Assert.IsTrue(!empty.Intersects(large));
            Assert.IsTrue(!large.Intersects(empty));

            // Different sizes
            BoundingBox3D other = large;
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox3D(0.0, 0.0, 0.0, 8.0, 8.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox3D(2.0, 2.0, 2.0, 8.0, 8.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox3D(-2.0, -2.0, -2.0, 8.0, 8.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox3D(-2.0, -2.0, -2.0, 12.0, 12.0, 12.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox3D(2.0, -2.0, 2.0, 8.0, 12.0, 8.0);
            // Boxes that stick out on some axes but overlap on all three still intersect.
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox3D(-2.0, 2.0, -2.0, 12.0, 8.0, 12.0);
            Assert.IsTrue(large.Intersects(other));

            // different locations
            other = new BoundingBox3D(0, 0, 12, 10, 10, 20);
            // Each box from here on overlaps large on two axes but is separated by a gap of 2 on
            // the third, and one separated axis is enough to make Intersects false.
            Assert.IsTrue(!large.Intersects(other));

            other = new BoundingBox3D(0, 12, 0, 10, 20, 10);
            Assert.IsTrue(!large.Intersects(other));

            other = new BoundingBox3D(12, 0, 0, 20, 10, 10);
            Assert.IsTrue(!large.Intersects(other));

            other = new BoundingBox3D(0, 0, -10, 10, 10, -2);
            Assert.IsTrue(!large.Intersects(other));

            other = new BoundingBox3D(0, -10, 0, 10, -2, 10);
            Assert.IsTrue(!large.Intersects(other));

            other = new BoundingBox3D(-10, 0, 0, -2, 10, 10);
            Assert.IsTrue(!large.Intersects(other));
        }

        [Test]
        public void TestGetVertex()
        {
            BoundingBox3D box = new BoundingBox3D(1, 2, 0, 3, 4, 10);
            // Vertices 0 to 3 walk the face at min z counterclockwise from Min in x and y, and
            // vertices 4 to 7 repeat that walk on the face at max z.
            Assert.AreEqual(box.GetVertex(0), new Point3D(1, 2, 0));
            Assert.AreEqual(box.GetVertex(1), new Point3D(3, 2, 0));
            Assert.AreEqual(box.GetVertex(2), new Point3D(3, 4, 0));
            Assert.AreEqual(box.GetVertex(3), new Point3D(1, 4, 0));
            Assert.AreEqual(box.GetVertex(4), new Point3D(1, 2, 10));
            Assert.AreEqual(box.GetVertex(5), new Point3D(3, 2, 10));
            Assert.AreEqual(box.GetVertex(6), new Point3D(3, 4, 10));
            Assert.AreEqual(box.GetVertex(7), new Point3D(1, 4, 10));

            try
            {
                BoundingBox3D.Empty.GetVertex(0);
                Assert.Fail("BoundingBox3D.Empty.GetVertex should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestVolume()
        {
            // Volume on Empty returns 0 instead of throwing.
            Assert.AreEqual(BoundingBox3D.Empty.Volume, 0.0, 1e-7);

            BoundingBox3D degen = new BoundingBox3D(new Point3D(1, 2, 3));
            Assert.AreEqual(degen.Volume, 0.0, 1e-7);

            BoundingBox3D large = new BoundingBox3D(1, 2, 3, 4, 6, 8);
            // Volume is the product of the extents: (4 - 1) * (6 - 2) * (8 - 3) = 3 * 4 * 5 = 60.
            Assert.AreEqual(large.Volume, 60.0, 1e-7);
        }

        [Test]
        public void TestTransform()
        {
            BoundingBox3D box = new BoundingBox3D(1, 2, 3, 7, 8, 9);

            Assert.AreEqual(box, box.Transform(Transformation3D.Identity));

            Assert.AreEqual(new BoundingBox3D(11, 22, 33, 17, 28, 39),
                            box.Transform(Transformation3D.Translation(10, 20, 30)));

            Assert.AreEqual(new BoundingBox3D(10, 20, 30, 70, 80, 90),
                            box.Transform(Transformation3D.Scaling(10)));

            // A quarter turn about Z maps (x, y, z) to (-y, x, z), so x spans -8 to -2, y spans 1
            // to 7, and z stays at 3 to 9.
            Assert.AreEqual(new BoundingBox3D(-8, 1, 3, -2, 7, 9),
                            box.Transform(Transformation3D.Rotation(Direction3D.Z, Math.PI / 2.0)));

            // Transforming Empty yields Empty instead of throwing.
            Assert.AreEqual(BoundingBox3D.Empty,
                            BoundingBox3D.Empty.Transform(Transformation3D.Translation(1, 2, 3)));
        }

        [Test]
        public void TestToString()
        {
            // Whole-number coordinates print without a decimal part.
            Assert.AreEqual("BoundingBox3D(1, 2, 3, 4, 5, 6)",
                new BoundingBox3D(1.0, 2.0, 3.0, 4.0, 5.0, 6.0).ToString());
            Assert.AreEqual("BoundingBox3D.Empty", BoundingBox3D.Empty.ToString());
        }

    }
}
