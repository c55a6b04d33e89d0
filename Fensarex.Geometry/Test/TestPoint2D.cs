/*
 * NUnit checks for Point2D: equality and hashing, equality within a small tolerance, the indexer,
 * point and vector arithmetic, distances, single and array transforms, and the orientation
 * predicate for three points. The tests fix the numeric thresholds the type is expected to keep.
 * Coordinates off by half of 1e-7 must compare equal. A turn offset of 2e-7 must register, while
 * 0.5e-7 counts as collinear.
 */
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
    /// <summary>
    /// Tests a point in the two-dimensional Euclidean space.
    /// </summary>
    [TestFixture]
    public class TestPoint2D
    {
        [Test]
        public void TestEquality()
        {
            Point2D p = new Point2D(0, 0);
            Point2D q = new Point2D(1, 0);
            Point2D r = new Point2D(-1, 1);

            Assert.IsTrue(p.Equals(p));
            Assert.IsTrue(p.Equals(Point2D.Origin));

            Assert.IsTrue(q.Equals(q));
            Assert.IsTrue(q.Equals(new Point2D(1, 0)));

            Fensarex.Util.Test.TestTool.CheckEqualsAndGetHashCode(new object[] { p, q, r, Point2D.Origin });
            Fensarex.Util.Test.TestTool.CheckEqualityOperators(new object[] { p, q, r, Point2D.Origin });
        }

    [Test]
    public void TestEpsEqualitiy()
    {
        for (int i = -1; i < 2; i++)
            for (int j = -1; j < 2; j++)
                if (i != 0 || j != 0)
                {
                    Point2D q = new Point2D(1, -2);
                    // Each coordinate is shifted by ±0.5e-7 or not at all, over the eight
                    // neighbours of (1,−2), and the == operator must still report equality.
                    Point2D p1 = new Point2D(1 + i * 1E-07 * 0.5, -2 + j * 1E-07 * 0.5);
                    Point2D p2 = new Point2D(1 + i * 1E-07 * 1.5, -2 + j * 1E-07 * 1.5);
                    Assert.IsTrue(q == p1);
                }
    }

        [Test]
        public void TestAccessors()
        {
            Point2D p = new Point2D(1, 2);
            // Index 0 reads X and index 1 reads Y.
            Assert.AreEqual(p.X, p[0]);
            Assert.AreEqual(p.Y, p[1]);
        }

        [Test]
        public void TestVectorAddition()
        {
            Point2D p1 = new Point2D(1, 0);
            Point2D p2 = new Point2D(0, 2);
            Vector2D v = new Vector2D(0, 2);
            Assert.AreEqual(new Point2D(1, 2), p1 + v);
            Assert.AreEqual(new Point2D(1, -2), p1 - v);
            // Subtracting two points yields a vector, not a point: (1,0) − (0,2) = (1,−2).
            Assert.AreEqual(new Vector2D(1, -2), p1 - p2);
        }

        [Test]
        public void TestGetDistance()
        {
            Point2D p1 = new Point2D(1, 0);
            Point2D p2 = new Point2D(0, 1);
            Assert.AreEqual(p1.GetSquaredDistance(p1), 0, 1E-7);
            Assert.AreEqual(p1.GetSquaredDistance(p2), 2, 1E-7);
            Assert.AreEqual(p1.GetDistance(p1), 0, 1E-7);
            Assert.AreEqual(p1.GetDistance(p2), System.Math.Sqrt(2.0), 1E-7);
        }

        [Test]
        public void TestTransform()
        {
            Point2D p = new Point2D(1, 2);
            Assert.AreEqual(p, p.Transform(Transformation2D.Identity));
            Assert.AreEqual(new Point2D(11, 22), p.Transform(Transformation2D.Translation(10, 20)));
            Assert.AreEqual(new Point2D(10, 20), p.Transform(Transformation2D.Scaling(10)));
            // A quarter turn counter-clockwise sends (1,2) to (−2,1).
            Assert.AreEqual(new Point2D(-2, 1), p.Transform(Transformation2D.Rotation(System.Math.PI / 2)));

            Point2D[] points = new Point2D[] { p };
            // The static overload returns a new array of transformed points, so the result has to
            // be assigned.
            points = Point2D.Transform(points, Transformation2D.Translation(10, 20));
            Assert.AreEqual(1, points.Length);
            Assert.AreEqual(new Point2D(11, 22), points[0]);
        }

        [Test]
        public void TestGetOrientation()
        {
            Point2D p0 = new Point2D(0, 0);
            Point2D p1 = new Point2D(1, 0);
            // Any triple with repeated points is degenerate and must report Collinear.
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p0, p0));
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p0, p1));
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p1, p1));
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p1, p0));
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(new Point2D(1, 1), new Point2D(1, 1), new Point2D(1, 1)));

            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p1, new Point2D(2, 0)));
            // Going (0,0) → (1,0) → (1,1) turns counter-clockwise, which is LeftTurn. Mirroring
            // the third point below the x-axis gives RightTurn.
            Assert.AreEqual(Orientation.LeftTurn, Point2D.GetOrientation(p0, p1, new Point2D(1, 1)));
            Assert.AreEqual(Orientation.RightTurn, Point2D.GetOrientation(p0, p1, new Point2D(1, -1)));

            double epsilon = 1E-7;
            // An offset of 2 × 1e-7 must decide the turn, while 1e-7 / 2 must still count as
            // Collinear, so the cut-off lies between these two.
            Assert.AreEqual(Orientation.LeftTurn, Point2D.GetOrientation(p0, p1, new Point2D(1, 2 * epsilon)));
            Assert.AreEqual(Orientation.RightTurn, Point2D.GetOrientation(p0, p1, new Point2D(1, -2 * epsilon)));
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p1, new Point2D(1, epsilon / 2)));
            Assert.AreEqual(Orientation.Collinear, Point2D.GetOrientation(p0, p1, new Point2D(1, epsilon / 2)));
        }
    }
}
