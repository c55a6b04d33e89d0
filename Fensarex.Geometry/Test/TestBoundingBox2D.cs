/*
 * Unit tests pin down the behaviour of the 2D axis-aligned bounding box. They cover sorting of
 * corners in the constructors, value equality, and union through the + operator with Empty as its
 * identity. They also check point classification with a small rounding tolerance, overlap tests,
 * and how boxes map under translation, scaling, rotation and fitting. Min, Max, Center and
 * GetVertex must throw InvalidOperationException on Empty, while Area yields 0. Each test builds
 * its own boxes, so the tests share no state and may run in any order.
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
    public class TestBoundingBox2D
    {
        [Test]
        public void TestConstructors()
        {
            BoundingBox2D empty = BoundingBox2D.Empty;
            BoundingBox2D degen = new BoundingBox2D(new Point2D(1, 2));
            BoundingBox2D large = new BoundingBox2D(-1, -2, 3, 4);
            // The corners are given as (-1, 4) and (3, -2), so the constructor must sort each
            // axis; the asserts below expect Min (-1, -2) and Max (3, 4).
            BoundingBox2D large2 = new BoundingBox2D(-1, 4, 3, -2);

            Assert.IsTrue(empty.IsEmpty);

            Assert.AreEqual(new Point2D(1, 2), degen.Min);
            Assert.AreEqual(new Point2D(1, 2), degen.Max);

            Assert.AreEqual(new Point2D(-1, -2), large.Min);
            Assert.AreEqual(new Point2D(3, 4), large.Max);

            Assert.AreEqual(new Point2D(-1, -2), large2.Min);
            Assert.AreEqual(new Point2D(3, 4), large2.Max);

            Point2D pt1 = new Point2D(1, 2);
            Point2D pt2 = new Point2D(-1, 4);
            Point2D pt3 = new Point2D(3, -2);
            
            // An empty point array must yield a box equal to Empty, not a degenerate box at the
            // origin.
            Assert.AreEqual(empty, new BoundingBox2D(new Point2D[0]));
            Assert.AreEqual(degen, new BoundingBox2D(new Point2D[] {pt1}));
            // Two points and a point array are both reduced to per-axis minima and maxima, so (-1,
            // 4) and (3, -2) give the same box as large2.
            Assert.AreEqual(large2, new BoundingBox2D(pt2, pt3));
            Assert.AreEqual(large2, new BoundingBox2D(new Point2D[] {pt2, pt3}));
        }

        [Test]
        public void TestEquality()
        {
            BoundingBox2D empty = BoundingBox2D.Empty;
            BoundingBox2D large = new BoundingBox2D(-1, -2, 3, 4);
            // Swapping the corners yields the same box, so equality must compare the sorted Min
            // and Max, not the argument order.
            BoundingBox2D large2 = new BoundingBox2D(3, 4, -1, -2);
            BoundingBox2D large3 = new BoundingBox2D(3, 4, -1, -2);

            Assert.AreEqual(empty, BoundingBox2D.Empty);

            Assert.AreEqual(large, large);
            Assert.AreEqual(large, large2);
            Assert.AreEqual(large2, large);
            Assert.AreEqual(large2, large3);

            // Both call orders are checked, so Equals must handle Empty on either side.
            Assert.IsTrue(!large.Equals(empty));
            Assert.IsTrue(!empty.Equals(large));

            // The list holds three equal boxes and one unequal one, so the helpers see both equal
            // and unequal pairs.
            TestTool.CheckEqualsAndGetHashCode(new object[] { empty, large, large2, large3 });
            TestTool.CheckEqualityOperators(new object[] { empty, large, large2, large3 });
        }

        [Test]
        public void TestAdd()
        {
            BoundingBox2D empty = BoundingBox2D.Empty;
            Assert.IsTrue(empty.IsEmpty);

            // The union of two empty boxes stays empty.
            empty = BoundingBox2D.Empty + BoundingBox2D.Empty;
            Assert.IsTrue(empty.IsEmpty);

            BoundingBox2D degen = new BoundingBox2D(new Point2D(1, 2));
            Assert.IsTrue(!degen.IsEmpty);
            Assert.IsTrue(degen.IsDegenerate);
            Assert.AreEqual(new BoundingBox2D(new Point2D(1, 2)), degen);

            // Adding Empty on either side leaves a box unchanged.
            Assert.AreEqual(new BoundingBox2D(new Point2D(1, 2)),
                            degen + BoundingBox2D.Empty);
            Assert.AreEqual(new BoundingBox2D(new Point2D(1, 2)),
                            BoundingBox2D.Empty + degen);

            // Union takes per-axis min and max: (1, 2) with (-3, -4) gives Min (-3, -4) and Max
            // (1, 2), so the box is no longer degenerate.
            degen += new BoundingBox2D(new Point2D(-3, -4));
            Assert.IsTrue(!degen.IsEmpty);
            Assert.IsTrue(!degen.IsDegenerate);

            Assert.AreEqual(degen, new BoundingBox2D(-3, -4, 1, 2));

            // Union with the box from (0, -6) to (7, 0): x runs from min(-3, 0) = -3 to max(1, 7)
            // = 7, and y from min(-4, -6) = -6 to max(2, 0) = 2.
            degen += new BoundingBox2D(0, -6, 7, 0);
            Assert.AreEqual(degen, new BoundingBox2D(-3, -6, 7, 2));
        }

        [Test]
        public void TestClassify()
        {
            Point2D pt1 = new Point2D(1, 2);
            Point2D pt2 = new Point2D(3, 4);

            BoundingBox2D box = BoundingBox2D.Empty;
            BoundingBox2D large = new BoundingBox2D(pt1, pt2);

            // Empty
            Assert.AreEqual(Side.Negative, box.Classify(pt1));
            // An empty box puts every point on the Negative side, so Contains is false for any
            // point or box.
            Assert.AreEqual(Side.Negative, box.Classify(pt2));
            Assert.IsTrue(!box.Contains(pt1));
            Assert.IsTrue(!box.Contains(pt2));
            Assert.IsTrue(!box.Contains(large));

            // Degenerate
            box = new BoundingBox2D(pt1);
            // A degenerate box classifies its single point as On, and Contains accepts On points.
            Assert.AreEqual(Side.On, box.Classify(pt1));
            Assert.AreEqual(Side.Negative, box.Classify(pt2));
            Assert.IsTrue(box.Contains(pt1));
            Assert.IsTrue(!box.Contains(pt2));
            Assert.IsTrue(!box.Contains(large));

            // Larger
            box = new BoundingBox2D(pt1, pt2);
            // Corners lie on the boundary and classify as On, while strictly interior points such
            // as (2, 3) classify as In; Contains accepts both.
            Assert.AreEqual(Side.On, box.Classify(pt1));
            Assert.AreEqual(Side.On, box.Classify(pt2));
            Assert.AreEqual(Side.In, box.Classify(new Point2D(2, 3)));
            Assert.AreEqual(Side.Negative, box.Classify(new Point2D(-2, -3)));
            Assert.IsTrue(box.Contains(pt1));
            Assert.IsTrue(box.Contains(pt2));
            Assert.IsTrue(box.Contains(new Point2D(2, 3)));
            Assert.IsTrue(!box.Contains(new Point2D(-2, -3)));
            // A box contains an equal box, because containment includes the boundary.
            Assert.IsTrue(box.Contains(large));

            // Numerical rounding

            Vector2D deltaSmall = new Vector2D(0.00000005, 0.00000005);
            // These offsets bracket the classification tolerance: 5e-8 per coordinate still counts
            // as On and 2e-7 does not, so any change to the tolerance must stay between them.
            Vector2D deltaLarge = new Vector2D(0.0000002, 0.0000002);

            Assert.AreEqual(Side.On, box.Classify(pt1 + deltaSmall));
            Assert.AreEqual(Side.On, box.Classify(pt1 - deltaSmall));
            // Moving pt1, the min corner, by +2e-7 goes inside (In) and by -2e-7 goes outside
            // (Negative); at pt2, the max corner, the directions are reversed.
            Assert.AreEqual(Side.In, box.Classify(pt1 + deltaLarge));
            Assert.AreEqual(Side.Negative, box.Classify(pt1 - deltaLarge));

            Assert.AreEqual(Side.On, box.Classify(pt2 + deltaSmall));
            Assert.AreEqual(Side.On, box.Classify(pt2 - deltaSmall));
            Assert.AreEqual(Side.Negative, box.Classify(pt2 + deltaLarge));
            Assert.AreEqual(Side.In, box.Classify(pt2 - deltaLarge));

            // Check Vertex() function
            for (int i = 0; i < 4; i++)
            {
                // Every vertex from GetVertex lies on the boundary, so Contains must accept each
                // one.
                Assert.IsTrue(box.Contains(box.GetVertex(i)));
            }
        }

        [Test]
        public void TestIntersects()
        {
            // Boxes inside, overlapping or enclosing this one all count as intersecting, including
            // (0, 0, 8, 8), which touches two of its edges from the inside.
            BoundingBox2D large = new BoundingBox2D(0.0, 0.0, 10.0, 10.0);

            // Empty cases
            BoundingBox2D empty = BoundingBox2D.Empty;
            Assert.IsTrue(large.Intersects(large));
            Assert.IsTrue(!empty.Intersects(large));
            // Intersects with Empty is false from either side, even though Empty is the identity
            // of union.
            Assert.IsTrue(!large.Intersects(empty));

            // Different sizes
            BoundingBox2D other = large;
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox2D(0.0, 0.0, 8.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox2D(2.0, 2.0, 8.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox2D(-2.0, -2.0, 8.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox2D(-2.0, -2.0, 12.0, 12.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox2D(2.0, -2.0, 8.0, 12.0);
            Assert.IsTrue(large.Intersects(other));

            other = new BoundingBox2D(-2.0, 2.0, 12.0, 8.0);
            Assert.IsTrue(large.Intersects(other));

            // different locations
            other = new BoundingBox2D(-2.0, -2.0, -10.0, -10.0);
            // The corners sort to (-10, -10) and (-2, -2), a box wholly below and to the left of
            // large with a gap of 2 on each axis.
            Assert.IsTrue(!large.Intersects(other));

            other = new BoundingBox2D(12.0, 12.0, 20.0, 20.0);
            Assert.IsTrue(!large.Intersects(other));
        }

        [Test]
        public void TestCenter()
        {
            BoundingBox2D box = new BoundingBox2D(1, 2, 3, 4);
            // Center is the midpoint of Min and Max: ((1 + 3) / 2, (2 + 4) / 2) = (2, 3).
            Assert.AreEqual(new Point2D(2, 3), box.Center);

            // Assert.Fail throws an NUnit assertion exception rather than
            // InvalidOperationException, so it escapes the empty catch and fails the test if
            // Center does not throw.
            try
            {
                Point2D center = BoundingBox2D.Empty.Center;
                Assert.Fail("BoundingBox2D.Empty.Center should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestMin()
        {
            BoundingBox2D box = new BoundingBox2D(1, 2, 3, 4);
            Assert.AreEqual(new Point2D(1, 2), box.Min);

            try
            {
                Point2D min = BoundingBox2D.Empty.Min;
                Assert.Fail("BoundingBox2D.Empty.Min should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestMax()
        {
            BoundingBox2D box = new BoundingBox2D(1, 2, 3, 4);
            Assert.AreEqual(new Point2D(3, 4), box.Max);

            try
            {
                Point2D max = BoundingBox2D.Empty.Max;
                Assert.Fail("BoundingBox2D.Empty.Max should fail");
            }
            catch (InvalidOperationException)
            {
            }
        }

        [Test]
        public void TestGetVertex()
        {
            BoundingBox2D box = new BoundingBox2D(1, 2, 3, 4);
            // Vertices run counterclockwise from Min: (minX, minY), (maxX, minY), (maxX, maxY),
            // (minX, maxY).
            Assert.AreEqual(box.GetVertex(0), new Point2D(1, 2));
            Assert.AreEqual(box.GetVertex(1), new Point2D(3, 2));
            Assert.AreEqual(box.GetVertex(2), new Point2D(3, 4));
            Assert.AreEqual(box.GetVertex(3), new Point2D(1, 4));
        }

        [Test] 
        public void GetVertexFail()
        {
            // GetVertex on Empty throws even for an index that is valid on other boxes.
            Assert.Throws<InvalidOperationException>(delegate { BoundingBox2D.Empty.GetVertex(0); });
        }

        [Test]
        public void TestArea()
        {
            // Unlike Min, Max and Center, Area on Empty returns 0 instead of throwing.
            Assert.AreEqual(BoundingBox2D.Empty.Area, 0.0, 1e-7);

            BoundingBox2D degen = new BoundingBox2D(new Point2D(1, 2));
            Assert.AreEqual(degen.Area, 0.0, 1e-7);

            BoundingBox2D large = new BoundingBox2D(1, 2, 3, 5);
            // Area is width times height: (3 - 1) * (5 - 2) = 6.
            Assert.AreEqual(large.Area, 6.0, 1e-7);
        }

        [Test]
        public void TestTransform()
        {
            BoundingBox2D box = new BoundingBox2D(1, 2, 3, 5);

            Assert.AreEqual(box, box.Transform(Transformation2D.Identity));

            Assert.AreEqual(new BoundingBox2D(11, 22, 13, 25),
                            box.Transform(Transformation2D.Translation(10, 20)));

            Assert.AreEqual(new BoundingBox2D(10, 20, 30, 50),
                            box.Transform(Transformation2D.Scaling(10)));

            // A quarter turn maps (x, y) to (-y, x), so corners (1, 2) and (3, 5) go to (-2, 1)
            // and (-5, 3), and the rebuilt box spans x from -5 to -2 and y from 1 to 3.
            Assert.AreEqual(new BoundingBox2D(-5, 1, -2, 3),
                            box.Transform(Transformation2D.Rotation(Math.PI / 2.0)));

            // Transforming Empty yields Empty instead of throwing.
            Assert.AreEqual(BoundingBox2D.Empty,
                            BoundingBox2D.Empty.Transform(Transformation2D.Translation(1, 2)));
        }

        [Test]
        public void FittingIntoABoxOfZeroWidthScalesByItsHeightAlone()
        {
            // The 0 x 100 box at x = 5 leaves only its height to scale the 10 x 10 box by 10,
            // which then lies centered on (5, 50).
            BoundingBox2D box = new BoundingBox2D(5, 0, 5, 100);
            BoundingBox2D toFit = new BoundingBox2D(0, 0, 10, 10);

            // Fitting takes the target box first and the box to be fitted second.
            Assert.AreEqual(new BoundingBox2D(-45, 0, 55, 100),
                            toFit.Transform(Transformation2D.Fitting(box, toFit)));
        }

        [Test]
        public void TestToString()
        {
            // Whole-number coordinates print without a decimal part, so 1.0 appears as 1.
            Assert.AreEqual("BoundingBox2D(1, 2, 3, 4)",
                new BoundingBox2D(1.0, 2.0, 3.0, 4.0).ToString());
            Assert.AreEqual("BoundingBox2D.Empty", BoundingBox2D.Empty.ToString());
        }

    }
}
