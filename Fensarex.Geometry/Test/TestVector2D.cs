/*
 * Unit tests that pin down the behaviour of the 2D vector value type with NUnit. They cover
 * construction from components, from two points or from a direction, tolerance-based equality and
 * its operators, arithmetic, the dot product, indexing, the orthogonal, transformations, length,
 * the zero test, the polar angle and the text form. Coordinate comparisons use
 * Settings.CoordinateTolerance, and several tests rely on Equals itself absorbing floating-point
 * error. Each test builds its own vectors, so they share no state and can run in any order.
 */
using Fensarex.Util.Test;
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
    [TestFixture]
    public class TestVector2D
    {
        [Test]
        public void TestConstructors()
        {
            Vector2D v0 = Vector2D.Zero;
            Assert.AreEqual(0, v0.X, Settings.CoordinateTolerance);
            Assert.AreEqual(0, v0.Y, Settings.CoordinateTolerance);

            var v1 = new Vector2D(1.0, -1.0);
            Assert.AreEqual(1, v1.X, Settings.CoordinateTolerance);
            Assert.AreEqual(-1, v1.Y, Settings.CoordinateTolerance);

            // The two-point constructor yields the displacement from the first point to the
            // second: (3−1, 5−2) = (2, 3).
            var p0 = new Point2D(1.0, 2.0);
            var p1 = new Point2D(3.0, 5.0);
            Vector2D v = new Vector2D(p0, p1);
            Assert.AreEqual(2, v.X, Settings.CoordinateTolerance);
            Assert.AreEqual(3, v.Y, Settings.CoordinateTolerance);

            Vector2D d = new Vector2D(Direction2D.X);
            Assert.AreEqual(1, d.X, Settings.CoordinateTolerance);
            Assert.AreEqual(0, d.Y, Settings.CoordinateTolerance);
        }

        [Test]
        public void TestEquality()
        {
            Vector2D v0 = new Vector2D(0, 0);
            Vector2D v1 = new Vector2D(1, 0);
            Vector2D v2 = new Vector2D(-1, 1);

            Assert.IsTrue(v0.Equals(v0));
            Assert.IsTrue(v0.Equals(Vector2D.Zero));
            Assert.IsTrue(v1.Equals(v1));
            Assert.IsTrue(v1.Equals(new Vector2D(1, 0)));

            Assert.IsTrue(!v0.Equals(v2));
            Assert.IsTrue(!v1.Equals(v2));

            // Vector2D.Zero equals v0, so the helpers receive an equal pair alongside two distinct
            // vectors.
            TestTool.CheckEqualsAndGetHashCode(new object[] { v0, v1, v2, Vector2D.Zero });
            TestTool.CheckEqualityOperators(new object[] { v0, v1, v2, Vector2D.Zero });
        }

        [Test]
        public void TestEpsEquality()
        {
            // For each of the eight neighbouring offsets (i and j in −1..1, excluding 0,0), the
            // base vector is shifted by half the tolerance, which must still compare equal, and by
            // 1.5 times the tolerance, which must not; for example i = 1, j = 0 moves only X and
            // must already break equality.
            double eps = Settings.CoordinateTolerance;
            for (int i = -1; i < 2; i++)
            {
                for (int j = -1; j < 2; j++)
                {
                    if (i != 0 || j != 0)
                    {
                        Vector2D v0 = new Vector2D(1, -2);
                        Vector2D v1 = new Vector2D(1 + i * eps * 0.5, -2 + j * eps * 0.5);
                        Vector2D v2 = new Vector2D(1 + i * eps * 1.5, -2 + j * eps * 1.5);

                        Assert.IsTrue(v0.Equals(v1));
                        Assert.IsTrue(!v0.Equals(v2));
                        Assert.IsTrue(v0 == v1);
                        Assert.IsTrue(v0 != v2);
                    }
                }
            }
        }

        [Test]
        public void TestVectorAddition()
        {
            Vector2D v0 = new Vector2D(1, -2);
            Vector2D v1 = new Vector2D(-3, 4);

            // (1, −2) + (−3, 4) = (−2, 2) and (1, −2) − (−3, 4) = (4, −6).
            Assert.AreEqual(new Vector2D(-2, 2), v0 + v1);
            Assert.AreEqual(new Vector2D(4, -6), v0 - v1);
        }

        [Test]
        public void TestScalarMultiplication()
        {
            Vector2D v0 = new Vector2D(1, -2);

            Assert.AreEqual(new Vector2D(-1, 2), -v0);
            Assert.AreEqual(new Vector2D(10, -20), v0 * 10);
            // 1/10 and 2/10 are not exact in binary floating point, so this AreEqual depends on
            // Vector2D.Equals and its tolerance rather than on exact bit equality.
            Assert.AreEqual(new Vector2D(0.1, -0.2), v0 / 10);
        }

        [Test]
        public void TestDotProduct()
        {
            Vector2D v0 = Vector2D.Zero;
            Vector2D v1 = new Vector2D(1, 0);
            Vector2D v2 = new Vector2D(0, 1);
            Vector2D v3 = new Vector2D(-1, 0);

            Assert.AreEqual(v0.Dot(v0), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v0), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v1), 1, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v2), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v3), -1, Settings.CoordinateTolerance);
        }

        [Test]
        public void TestAccessors()
        {
            Vector2D v = new Vector2D(1, -2);

            // Index 0 maps to X and index 1 to Y.
            Assert.AreEqual(v.X, v[0]);
            Assert.AreEqual(v.Y, v[1]);
        }

        [Test]
        public void TestGetOrthogonal()
        {
            Vector2D v = new Vector2D(1, -2);

            // The orthogonal of (x, y) is (−y, x), a counterclockwise quarter turn: (1, −2) gives
            // (2, 1).
            Assert.AreEqual(new Vector2D(2, 1), v.GetOrthogonal());
        }

        [Test]
        public void TestGetDirection()
        {
            // Only the heading counts, not the length: a vector of length 10 and one of length
            // 10√2 reduce to their axis and diagonal directions.
            Assert.AreEqual(new Direction2D(1, 0), new Vector2D(10, 0).GetDirection());
            Assert.AreEqual(new Direction2D(-1, -1), new Vector2D(-10, -10).GetDirection());
        }

        [Test]
        public void TestTransform()
        {
            Vector2D v0 = new Vector2D(1, 2);

            // A translation leaves a vector unchanged because a vector is a displacement, scaling
            // by 10 multiplies both components, and a right-angle rotation maps (1, 2) to (−2, 1),
            // the same turn as GetOrthogonal.
            Assert.AreEqual(v0, v0.Transform(Transformation2D.Identity));
            Assert.AreEqual(v0, v0.Transform(Transformation2D.Translation(10, 20)));
            Assert.AreEqual(new Vector2D(10, 20), v0.Transform(Transformation2D.Scaling(10)));
            Assert.AreEqual(new Vector2D(-2, 1), v0.Transform(Transformation2D.Rotation(Angle.RightAngle)));
        }

        [Test]
        [Ignore("Disabled for now: throws InvalidOperationException: IsZero")]
        public void DirectionFail()
        {
            var direction = Vector2D.Zero.GetDirection();
        }

        [Test]
        public void TestGetLength()
        {
            Vector2D v0 = new Vector2D(0, 0);
            Vector2D v1 = new Vector2D(1, 0);
            Vector2D v2 = new Vector2D(1, 1);

            // (1, 1) has squared length 1² + 1² = 2 and length √2.
            Assert.AreEqual(v0.GetSquaredLength(), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.GetSquaredLength(), 1, Settings.CoordinateTolerance);
            Assert.AreEqual(v2.GetSquaredLength(), 2, Settings.CoordinateTolerance);
            Assert.AreEqual(v0.GetLength(), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.GetLength(), 1, Settings.CoordinateTolerance);
            Assert.AreEqual(v2.GetLength(), System.Math.Sqrt(2), Settings.CoordinateTolerance);
        }

        [Test]
        public void TestIsZero()
        {
            double eps = Settings.CoordinateTolerance;
            Assert.IsTrue(Vector2D.Zero.IsZero());
            // Components within half the tolerance still count as zero, while 1.5 times the
            // tolerance does not.
            Assert.IsTrue(new Vector2D(eps / 2, eps / 2).IsZero());
            Assert.IsTrue(!new Vector2D(1, 1).IsZero());
            Assert.IsTrue(!new Vector2D(eps * 1.5, eps * 1.5).IsZero());
        }

        [Test]
        public void TestGetAngle()
        {
            // The zero vector is expected to report angle 0, and angles run counterclockwise from
            // the positive X axis through the full turn, so (100, −100) yields 315° rather than
            // −45°.
            Vector2D v0 = Vector2D.Zero;
            Assert.IsTrue(Angle.Equals(0, v0.GetAngle()));
            v0 = new Vector2D(0.1, 0.1);
            Assert.IsTrue(Angle.Equals(Angle.DegreeToRadiant(45), v0.GetAngle()));
            v0 = new Vector2D(-1, 1);
            Assert.IsTrue(Angle.Equals(Angle.DegreeToRadiant(135), v0.GetAngle()));
            v0 = new Vector2D(-10, -10);
            Assert.IsTrue(Angle.Equals(Angle.DegreeToRadiant(225), v0.GetAngle()));
            v0 = new Vector2D(100, -100);
            Assert.IsTrue(Angle.Equals(Angle.DegreeToRadiant(315), v0.GetAngle()));
        }

        [Test]
        public void TestToString()
        {
            Vector2D v = new Vector2D(1, 2);

            // Whole-number components print without a decimal part.
            Assert.AreEqual("Vector2D(1, 2)", v.ToString());
        }
    }
}
