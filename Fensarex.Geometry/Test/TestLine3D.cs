/*
 * NUnit checks for Line3D: equality and hashing, the ways a line can be built (point and
 * direction, two points, a segment), rejection of two equal points, sampling points along the
 * line, projection, containment, distance, inversion, transforms and conversion to 2D. SetUp
 * rebuilds the shared _lines list before every test, and the tests that loop over it run their
 * checks against every line in it. The distance test repeats one fixed setup under each rotation
 * in TestUtil.Rotations3D, since rotating both the line and the points must not change any
 * distance.
 */
using System.Collections;
using NUnit.Framework;

namespace Fensarex.Geometry.Test {

/// <summary>
/// Tests a line in 3D space.
/// </summary>
[TestFixture]
public class TestLine3D {
    /// <summary>
    /// Untyped list filled by SetUp; the foreach loops cast each element back to Line3D.
    /// </summary>
    private ArrayList _lines;

    [SetUp]
    public void SetUp() {
        _lines = new ArrayList();
        for (int i = -1; i <= 1; i++)
        for (int j = -1; j <= 1; j++)
        for (int k = -1; k <= 1; k++) {
            // Skips the all-zero triple, so 26 of the 27 triples become directions.
            if (i != 0 || j != 0 || k != 0) {
                Direction3D d = new Direction3D(i, j, k);
                for (int t = -1; t <= 1; t++)
                for (int s = -1; s <= 1; s++) {
                    // Base points form a 3x3 grid in the z = 0 plane, giving 26 × 9 = 234 lines.
                    // Some of them are the same line: direction (1,0,0) through (-1,0,0), (0,0,0)
                    // and (1,0,0) gives three entries that compare equal, because equality ignores
                    // which point on the line was given.
                    Line3D l = new Line3D(new Point3D(t, s, 0), d);
                    _lines.Add(l);
                }
            }
        }
    }

    [Test]
        public void TestEquality()
        {
            Line3D p1 = new Line3D(Point3D.Origin, Direction3D.X);
            Line3D p2 = new Line3D(Point3D.Origin, Direction3D.X);
            Line3D p3 = new Line3D(Point3D.Origin, Direction3D.Y);

            Assert.AreEqual(p1, p2);
            Assert.IsFalse(p1.Equals(p3));

            Fensarex.Util.Test.TestTool.CheckEqualsAndGetHashCode(new object[] { p1, p2, p3 });
            Fensarex.Util.Test.TestTool.CheckEqualityOperators(new object[] { p1, p2, p3 });
        }

    [Test]
        public void TestConstructors()
        {
            Point3D p1 = new Point3D(1, 2, 3);
            Point3D p2 = new Point3D(2, 3, 4);
            Direction3D d = new Direction3D(1, 1, 1);
            
            Assert.AreEqual(new Line3D(p1, d), new Line3D(p1, d));
            // p2 − p1 = (1,1,1), so p2 lies on the line and the two must compare equal even though
            // the stored points differ.
            Assert.AreEqual(new Line3D(p1, d), new Line3D(p2, d));
            // Built from two points, the direction is taken from p1 toward p2, which is (1,1,1)
            // again.
            Assert.AreEqual(new Line3D(p1, d), new Line3D(p1, p2));
            // The same point set with the opposite direction is a different line, so orientation
            // is part of equality.
            Assert.IsFalse(new Line3D(p1, d).Equals(new Line3D(p1, -d)));
            Assert.IsTrue(new Line3D(p1, d).Equals(new Line3D(new Segment3D(p1, p2))));
        }

    [Test]
        public void ConstructorFail()
        {
            Point3D p1 = new Point3D(1, 2, 3);
            // Two equal points give no direction to use, and construction must throw.
            Assert.Throws<System.ArgumentException>(delegate { new Line3D(p1, p1); });
        }

    [Test]
        public void TestPointAndDirection()
        {
            foreach (Line3D l in _lines)
            {
                Assert.IsTrue(l.Contains(l.GetPoint()));
                Assert.IsTrue(l.Contains(l.GetPoint(0)));
                Assert.IsTrue(l.Contains(l.GetPoint(1)));

                // GetPoint(0) and GetPoint(1) must differ, so the parameter really moves along the
                // line.
                Assert.IsFalse(l.GetPoint(0).Equals(l.GetPoint(1)));

                // Rebuilding from any sampled point plus the same direction must reproduce an
                // equal line.
                Assert.AreEqual(l, new Line3D(l.GetPoint(), l.GetDirection()));
                Assert.AreEqual(l, new Line3D(l.GetPoint(1), l.GetDirection()));
                Assert.AreEqual(l, new Line3D(l.GetPoint(2), l.GetDirection()));
            }
        }

    [Test]
        public void TestGetProjection()
        {
            Point3D origin = Point3D.Origin;
            Point3D point = new Point3D(1, 1, 1);

            Line3D l = new Line3D(origin, new Direction3D(1, 0, 0));
            Assert.AreEqual(new Point3D(1, 0, 0), l.GetProjection(point));

            l = new Line3D(origin, new Direction3D(0, 1, 0));
            Assert.AreEqual(new Point3D(0, 1, 0), l.GetProjection(point));

            l = new Line3D(origin, new Direction3D(-1, 1, 0));
            // (1,1,1) · (−1,1,0) = 0, so the point is perpendicular to this line through the
            // origin and projects onto the origin itself.
            Assert.AreEqual(new Point3D(0, 0, 0), l.GetProjection(point));
        }
    [Test]
        public void TestLineContainsProjectedPoint()
        {
            foreach (Line3D line in _lines)
            {
                Assert.IsTrue(line.Contains(line.GetProjection(new Point3D(1, 2, 3))));
            }
        }

    [Test]
        public void TestContains()
        {
            Line3D l = new Line3D(new Point3D(2, 3, 0), new Direction3D(1, 0, 0));
            Assert.IsTrue(!l.Contains(new Point3D(2, 2, 0)));
            Assert.IsTrue(l.Contains(new Point3D(2, 3, 0)));
            Assert.IsTrue(!l.Contains(new Point3D(2, 4, 0)));
        }

    [Test]
        public void TestGetDistance()
        {
            
            // Before rotation the line is y = 3, z = 0 running along x. p1 is 2 away in y (squared
            // 4), p2 lies on it, and p3 is 3 away (squared 9). Rotation keeps these values, and
            // eps absorbs rounding.
            foreach (Transformation3D t in TestUtil.Rotations3D)
            {
                Line3D l = new Line3D(new Point3D(2, 3, 0), new Direction3D(1, 0, 0));
                Point3D p1 = new Point3D(1, 1, 0);
                Point3D p2 = new Point3D(2, 3, 0);
                Point3D p3 = new Point3D(3, 6, 0);

                l = l.Transform(t);
                p1 = p1.Transform(t);
                p2 = p2.Transform(t);
                p3 = p3.Transform(t);

                const double eps = 1e-7;

                Assert.AreEqual(4, l.GetSquaredDistance(p1), eps);
                Assert.AreEqual(0, l.GetSquaredDistance(p2), eps);
                Assert.AreEqual(9, l.GetSquaredDistance(p3), eps);

                Assert.AreEqual(2, l.GetDistance(p1), eps);
                Assert.AreEqual(0, l.GetDistance(p2), eps);
                Assert.AreEqual(3, l.GetDistance(p3), eps);
            }
        }

    [Test]
        public void TestGetInverse()
        {
            foreach (Line3D l in _lines)
            {
                Assert.AreEqual(-l.GetDirection(), l.GetInverse().GetDirection());
                Assert.AreEqual(l, l.GetInverse().GetInverse());
            }
        }

    [Test]
        public void TestTransform()
        {
            Line3D l = new Line3D(Point3D.Origin, new Point3D(1, 2, 3));
            Line3D zDir = new Line3D(Point3D.Origin, new Direction3D(0, 0, 1));
            Assert.AreEqual(l, l.Transform(Transformation3D.Identity));
            // Translating both defining points by (10,10,10) gives the line through (10,10,10) and
            // (11,12,13).
            Assert.AreEqual(new Line3D(new Point3D(10, 10, 10), new Point3D(11, 12, 13)), l.Transform(Transformation3D.Translation(10, 10, 10)));
            // (10,20,30) is 10 × (1,2,3), so this translation slides the line along itself and
            // leaves it unchanged.
            Assert.AreEqual(l, l.Transform(Transformation3D.Translation(10, 20, 30)));
            Assert.AreEqual(new Line3D(Point3D.Origin, new Point3D(10, 20, 30)), l.Transform(Transformation3D.Scaling(10)));
            // A half turn about Y maps +Z to −Z, which gives the same line with its direction
            // reversed.
            Assert.AreEqual(zDir.GetInverse(), zDir.Transform(Transformation3D.Rotation(new Direction3D(0, 1, 0), System.Math.PI)));
        }

    [Test]
        public void TestTo2D()
        {
            Line3D l = new Line3D(Point3D.Origin, Direction3D.X);
            // Under the identity transform the x-axis line maps to the 2D x-axis line.
            Assert.AreEqual(new Line2D(Point2D.Origin, Direction2D.X), l.To2D(Transformation3D.Identity));
        }

    [Test]
        public void TestToString()
        {
            Line3D l = new Line3D(Point3D.Origin, Direction3D.X);
            Assert.AreEqual("Line3D(Point3D(0, 0, 0), Direction3D(1, 0, 0))", l.ToString());
        }
}
}
