/*
 * NUnit tests for the 3D vector value type, covering construction, tolerance-based equality across
 * magnitudes, indexing, arithmetic, length, the zero test, direction, transformations, and the dot
 * and cross products and text form. Comparisons use Settings.CoordinateTolerance or a fixed 1e-5.
 * Every test builds its own vectors, so none depends on another.
 */
using System;
using Fensarex.Util.Test;
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
    [TestFixture]
    public class TestVector3D
    {
        [Test]
        public void TestConstructors()
        {
            Assert.AreEqual(new Vector3D(0, 0, 0), Vector3D.Zero);
            // The two-point constructor gives the displacement from the first point to the second:
            // (1−2, 2−3, 3−4) = (−1, −1, −1).
            Assert.AreEqual(new Vector3D(-1, -1, -1), new Vector3D(new Point3D(2, 3, 4), new Point3D(1, 2, 3)));
            Assert.AreEqual(new Vector3D(1, 0, 0), new Vector3D(Direction3D.X));
        }

        [Test]
        public void TestEquality()
        {
            Vector3D v0 = new Vector3D(0, 0, 0);
            Vector3D v1 = new Vector3D(1, 0, 0);
            Vector3D v2 = new Vector3D(1, 1, 0);

            Assert.IsTrue(v0.Equals(v0));
            Assert.IsTrue(v0.Equals(Vector3D.Zero));
            Assert.IsTrue(v1.Equals(v1));
            Assert.IsTrue(v1.Equals(new Vector3D(1, 0, 0)));

            Assert.IsTrue(!v0.Equals(v1));
            Assert.IsTrue(!v1.Equals(v2));

            TestTool.CheckEqualsAndGetHashCode(new object[] { v0, v1, v2, Vector3D.Zero });
            TestTool.CheckEqualityOperators(new object[] { v0, v1, v2 });
        }

        [Test]
        public void TestEpsEquality()
        {
            // x runs from 1e-5 to 1e5 by powers of ten while the offsets stay at 0.5 and 1.5 times
            // the tolerance, so equality is expected to use the same absolute tolerance at every
            // magnitude.
            for (int i = -5; i <= 5; i++)
            {
                double x = Math.Pow(10.0, i);

                double e0 = x + Settings.CoordinateTolerance / 2;
                double e1 = x + Settings.CoordinateTolerance * 1.5;

                Vector3D v0 = new Vector3D(x, x, x);
                Vector3D v1 = new Vector3D(e0, e0, e0);
                Vector3D v2 = new Vector3D(e1, e1, e1);

                Assert.IsTrue(v0.Equals(v1));
                Assert.IsTrue(!v0.Equals(v2));
            }
        }

        [Test]
        public void TestAccessors()
        {
            Vector3D v = new Vector3D(1, 2, 3);

            // Indices 0, 1 and 2 map to X, Y and Z.
            Assert.AreEqual(v.X, v[0]);
            Assert.AreEqual(v.Y, v[1]);
            Assert.AreEqual(v.Z, v[2]);
        }

        [Test]
        public void TestVectorAddition()
        {
            Vector3D v0 = new Vector3D(1, 0, 0);
            Vector3D v1 = new Vector3D(0, 2, 3);

            Assert.AreEqual(v0 + v1, new Vector3D(1, 2, 3));
            Assert.AreEqual(v0 - v1, new Vector3D(1, -2, -3));
        }

        [Test]
        public void TestScalarMultiplication()
        {
            Vector3D v0 = new Vector3D(1, 2, 3);

            Assert.AreEqual(v0 * 10, new Vector3D(10, 20, 30));
            // Division by 10 produces inexact doubles, so this comparison relies on the tolerance
            // in Vector3D.Equals.
            Assert.AreEqual(v0 / 10, new Vector3D(0.1, 0.2, 0.3));
            Assert.AreEqual(-v0, new Vector3D(-1, -2, -3));
        }

        [Test]
        public void TestGetLength()
        {
            Vector3D v0 = new Vector3D(0, 0, 0);
            Vector3D v1 = new Vector3D(1, 0, 0);
            Vector3D v2 = new Vector3D(1, 1, 0);
            // (1, 1, 1) has squared length 1 + 1 + 1 = 3 and length √3.
            Vector3D v3 = new Vector3D(1, 1, 1);

            Assert.AreEqual(v0.GetSquaredLength(), 0, 1e-5);
            Assert.AreEqual(v1.GetSquaredLength(), 1, 1e-5);
            Assert.AreEqual(v2.GetSquaredLength(), 2, 1e-5);
            Assert.AreEqual(v3.GetSquaredLength(), 3, 1e-5);
            Assert.AreEqual(v0.GetLength(), 0, 1e-5);
            Assert.AreEqual(v1.GetLength(), 1, 1e-5);
            Assert.AreEqual(v2.GetLength(), System.Math.Sqrt(2), 1e-5);
            Assert.AreEqual(v3.GetLength(), System.Math.Sqrt(3), 1e-5);
        }

        [Test]
        public void TestIsZero()
        {
            Assert.IsTrue(Vector3D.Zero.IsZero());
            Assert.IsTrue(!new Vector3D(1, 0, 0).IsZero());
        }

        [Test]
        public void TestDirection()
        {
            // Direction depends only on orientation, not length: 0.001 and 10000 along X agree,
            // but opposite signs along Z do not.
            Assert.AreEqual(new Vector3D(0.001, 0.0, 0.0).GetDirection(), new Vector3D(10000.0, 0.0, 0.0).GetDirection());
            Assert.AreEqual(new Vector3D(2.0, 2.0, 0.0).GetDirection(), new Vector3D(20.0, 20.0, 0.0).GetDirection());

            Assert.IsTrue(!new Vector3D(0.0, 0.0, 1.0).GetDirection().Equals(new Vector3D(0.0, 0.0, -1.0).GetDirection()));
        }

        [Test]
        public void DirectionFail()
        {
            // The zero vector has no direction, so GetDirection must throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() =>
            {
                var direction = Vector3D.Zero.GetDirection();
            });
        }

        [Test]
        public void TestTransform()
        {
            Vector3D v0 = new Vector3D(1, 2, 3);

            Assert.AreEqual(v0, v0.Transform(Transformation3D.Identity));
            // Translation leaves a vector unchanged, and a right-angle turn about Z maps (1, 2, 3)
            // to (−2, 1, 3), keeping Z.
            Assert.AreEqual(v0, v0.Transform(Transformation3D.Translation(10, 20, 30)));
            Assert.AreEqual(new Vector3D(10, 20, 30), v0.Transform(Transformation3D.Scaling(10)));
            Assert.AreEqual(new Vector3D(-2, 1, 3), v0.Transform(Transformation3D.Rotation(Direction3D.Z, Angle.RightAngle)));
        }

        [Test]
        public void TestDot()
        {
            Vector3D v0 = Vector3D.Zero;
            Vector3D v1 = new Vector3D(1, 0, 0);
            Vector3D v2 = new Vector3D(0, 1, 0);
            Vector3D v3 = -new Vector3D(1, 0, 0);

            // X·X = 1, perpendicular axes give X·Y = 0, opposite vectors give X·(−X) = −1, and
            // anything dotted with zero gives 0.
            Assert.AreEqual(v0.Dot(v0), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v0), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v1), 1, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v2), 0, Settings.CoordinateTolerance);
            Assert.AreEqual(v1.Dot(v3), -1, Settings.CoordinateTolerance);
        }

        [Test]
        public void TestCross()
        {
            Vector3D v0 = Vector3D.Zero;
            Vector3D v1 = new Vector3D(1, 0, 0);
            Vector3D v2 = new Vector3D(0, 1, 0);
            Vector3D v3 = -new Vector3D(1, 0, 0);
            Vector3D v4 = -new Vector3D(0, 1, 0);

            // The zero vector and parallel or antiparallel inputs give a zero cross product, while
            // X × Y = Z and X × (−Y) = −Z, following the right-hand rule.
            Assert.AreEqual(v0.Cross(v0), Vector3D.Zero);
            Assert.AreEqual(v1.Cross(v0), Vector3D.Zero);
            Assert.AreEqual(v1.Cross(v1), Vector3D.Zero);
            Assert.AreEqual(v1.Cross(v2), new Vector3D(0, 0, 1));
            Assert.AreEqual(v1.Cross(v3), Vector3D.Zero);
            Assert.AreEqual(v1.Cross(v4), -new Vector3D(0, 0, 1));
        }

        [Test]
        public void TestToString()
        {
            Vector3D v = new Vector3D(1, 2, 3);

            // Whole-number components print without a decimal part.
            Assert.AreEqual("Vector3D(1, 2, 3)", v.ToString());
        }
    }
}
