/*
 * NUnit checks for Plane, whose coefficients follow A·x + B·y + C·z + D = 0 (for example, normal
 * (1,0,0) with D = −2 is the plane x = 2). The tests cover every constructor form, the accessors,
 * projection, side classification and distances, inversion, transforms, parallel offsets, and
 * intersections with lines, segments and other planes. Most geometric checks repeat one fixed
 * setup under each rotation in TestUtil.Rotations3D. The three intersection tests end with a sweep
 * of nearly parallel cases. In those sweeps floating-point tolerance decides whether an
 * intersection exists, and the result must be consistent in both branches.
 */
using NUnit.Framework;

namespace Fensarex.Geometry.Test {

/// <summary>
/// Tests a plane in 3D space.
/// </summary>
[TestFixture]
public class TestPlane {
    [Test]
        public void TestEquality()
        {
            Point3D p = new Point3D(1, 2, 3);
            Plane p1 = new Plane(p, Direction3D.Z);
            Plane p2 = new Plane(p, Direction3D.Z);
            Plane p3 = new Plane(p, Direction3D.Y);

            Assert.AreEqual(p1, p2);
            Assert.IsFalse(p1.Equals(p3));

            Fensarex.Util.Test.TestTool.CheckEqualsAndGetHashCode(new object[] { p1, p2, p3 });
            Fensarex.Util.Test.TestTool.CheckEqualityOperators(new object[] { p1, p2, p3 });
        }

    [Test]
        public void TestConstructors()
        {
            // Normal (1,0,0) with D = −2 gives x − 2 = 0, the plane x = 2. The next three lines
            // build the same plane from a point on it, from raw coefficients, and from another
            // point on x = 2.
            Plane p = new Plane(new Direction3D(1, 0, 0), -2); 
            
            Assert.AreEqual(p, new Plane(new Point3D(2, 0, 0), new Direction3D(1, 0, 0)));
            Assert.AreEqual(p, new Plane(1, 0, 0, -2));
            Assert.AreEqual(p, new Plane(new Point3D(2, 3, 4), new Direction3D(1, 0, 0)));

            // (3,0,0) gives the plane x = 3, a different set of points.
            Assert.IsTrue(p != new Plane(new Point3D(3, 0, 0), new Direction3D(1, 0, 0)));
            // Same points but the normal is flipped, and the test expects inequality, so the
            // normal's sign takes part in equality.
            Assert.IsTrue(p != new Plane(new Point3D(2, 0, 0), new Direction3D(-1, 0, 0)));

            // The normal comes from the three points in order: (0,1,0) × (0,0,1) = (1,0,0), which
            // matches p's normal. The next case gives (0,9,0) × (0,0,9) = (81,0,0), the same
            // direction after normalising.
            Assert.AreEqual(p, new Plane(new Point3D(2, 0, 0), new Point3D(2, 1, 0), new Point3D(2, 0, 1)));
            Assert.AreEqual(p, new Plane(new Point3D(2, 1, 1), new Point3D(2, 10, 1), new Point3D(2, 1, 10)));
            // The third point (3,0,1) is off x = 2, so the plane tilts.
            Assert.IsTrue(p != new Plane(new Point3D(2, 0, 0), new Point3D(2, 1, 0), new Point3D(3, 0, 1)));
        }

    [Test]
        public void ConstructorFail()
        {
            // Two of the points coincide, so the three do not span a plane and construction must
            // throw.
            Assert.Throws<System.ArgumentException>(delegate { new Plane(new Point3D(0, 0, 0), new Point3D(0, 1, 0), new Point3D(0, 1, 0)); });
        }

    [Test]
        public void TestAccessors()
        {
            // Normal −Y with D = 2 gives −y + 2 = 0, the plane y = 2, and the accessors expose
            // those coefficients unchanged.
            Plane p = new Plane(-Direction3D.Y, 2);
            Assert.AreEqual(-Direction3D.Y, p.Normal);
            Assert.AreEqual(0, p.A);
            Assert.AreEqual(-1, p.B);
            Assert.AreEqual(0, p.C);
            Assert.AreEqual(2, p.D);
        }

    [Test]
        public void TestPointAndNormal()
        {
            foreach (Transformation3D t in TestUtil.Rotations3D) {
                // Normal X with D = 10 is the plane x = −10 before rotation. Its normal must
                // rotate exactly like a free direction.
                Plane p = new Plane(Direction3D.X, 10).Transform(t);
                Assert.IsTrue(p.Contains(p.Point));
                Assert.AreEqual(new Direction3D(1, 0, 0).Transform(t), p.Normal);

                Assert.AreEqual(p, new Plane(p.Point, p.Normal));
            }
        }

    [Test]
        public void TestGetProjection()
        {
            foreach (Transformation3D t in TestUtil.Rotations3D) {
                Plane p = new Plane(Direction3D.X, 10).Transform(t);
                Point3D q1 = new Point3D(1, 2, 3).Transform(t);
                Point3D q2 = new Point3D(-1, 2, 3).Transform(t);
                Point3D p1 = new Point3D(-10, 2, 3).Transform(t);

                // Before rotation, q1 (x = 1) and q2 (x = −1) lie at distances 11 and 9 but share
                // the same foot (−10,2,3). p1 already lies on the plane, so it projects onto
                // itself.
                Assert.AreEqual(p1, p.GetProjection(q1));
                Assert.AreEqual(p1, p.GetProjection(q2));
                Assert.AreEqual(p1, p.GetProjection(p1));
            }
        }

    [Test]
        public void TestGetInverse()
        {
            foreach (Transformation3D t in TestUtil.Rotations3D) {
                
                Plane p1 = new Plane(new Point3D(1,2,3), new Direction3D(0,1,0));
                Plane p1Inv = new Plane(new Point3D(1, 2, 3), new Direction3D(0, -1, 0));

                p1 = p1.Transform(t);
                p1Inv = p1Inv.Transform(t);

                // Both planes are y = 2 with opposite normals. GetInverse swaps one for the other
                // in either order.
                Assert.AreEqual(p1, p1Inv.GetInverse());
                Assert.AreEqual(p1Inv, p1.GetInverse());
            }
        }

    [Test]
        public void TestTransform()
        {
            Plane p = new Plane(Point3D.Origin, new Direction3D(1, 0, 0));
            Plane pOffset = new Plane(new Point3D(1, 2, 3), new Direction3D(1, 0, 0));
            Assert.AreEqual(p, p.Transform(Transformation3D.Identity));
            // Translation moves the origin plane to x = 10. Only the x part of the offset matters,
            // because the plane is unbounded in y and z.
            Assert.AreEqual(new Plane(new Point3D(10, 20, 30), new Direction3D(1, 0, 0)), p.Transform(Transformation3D.Translation(10, 20, 30)));
            // Scaling about the origin leaves a plane through the origin unchanged. The next line
            // shows that a plane x = 1 scales to x = 10.
            Assert.AreEqual(p, p.Transform(Transformation3D.Scaling(10)));
            Assert.AreEqual(new Plane(new Point3D(10, 20, 30), new Direction3D(1, 0, 0)), pOffset.Transform(Transformation3D.Scaling(10)));
            // The test expects a quarter turn about −Y to carry the +X normal onto +Z.
            Assert.AreEqual(new Plane(Point3D.Origin, new Direction3D(0, 0, 1)), p.Transform(Transformation3D.Rotation(new Direction3D(0, -1, 0), System.Math.PI / 2)));
        }

    [Test]
        public void TestGetParallel()
        {
            Direction3D n = new Direction3D(1, 0, 0);
            Plane p = new Plane(Point3D.Origin, n);
            // The plane is offset by 2 along its normal, from x = 0 to x = 2.
            Assert.AreEqual(new Plane(new Point3D(2, 0, 0), n), p.GetParallel(2));
        }

    [Test]
        public void TestClassify()
        {
            foreach (Transformation3D t in TestUtil.Rotations3D) {
                // Before rotation the plane is z = 1 with normal +Z. q1 (z = −2), q2 (z = 1) and
                // q3 (z = 4) give signed distances −3, 0 and 3. Side.Negative is the side opposite
                // the normal, Side.In is the side the normal points to, and GetDistance is the
                // absolute value.
                Plane p = new Plane(new Point3D(0, 0, 1), new Direction3D(0, 0, 1));
                Point3D q1 = new Point3D(-2, -2, -2);
                Point3D q2 = new Point3D(1, 1, 1);
                Point3D q3 = new Point3D(4, 4, 4);

                p = p.Transform(t);
                q1 = q1.Transform(t);
                q2 = q2.Transform(t);
                q3 = q3.Transform(t);

                Assert.IsTrue(!p.Contains(q1));
                Assert.IsTrue(p.Contains(q2));
                Assert.IsTrue(!p.Contains(q3));

                Assert.AreEqual(Side.Negative, p.Classify(q1));
                Assert.AreEqual(Side.On, p.Classify(q2));
                Assert.AreEqual(Side.In, p.Classify(q3));

                Assert.AreEqual(-3, p.GetSignedDistance(q1), 1E-7);
                Assert.AreEqual(0, p.GetSignedDistance(q2), 1E-7);
                Assert.AreEqual(3, p.GetSignedDistance(q3), 1E-7);

                Assert.AreEqual(3, p.GetDistance(q1), 1E-7);
                Assert.AreEqual(0, p.GetDistance(q2), 1E-7);
                Assert.AreEqual(3, p.GetDistance(q3), 1E-7);
            }
        }

    [Test]
        public void TestIntersectLine()
        {
            foreach (Transformation3D t in TestUtil.Rotations3D) {
                // l1 runs from (2,4,6) along −Z and meets z = 1 at (2,4,1). l2 runs along X at
                // height 6, parallel to the plane, so GetIntersection must return null.
                Plane p = new Plane(new Point3D(0, 0, 1), new Direction3D(0, 0, 1));
                Line3D l1 = new Line3D(new Point3D(2, 4, 6), new Direction3D(0, 0, -1));
                Line3D l2 = new Line3D(new Point3D(2, 4, 6), new Direction3D(1, 0, 0));
                Point3D q = new Point3D(2, 4, 1);

                p = p.Transform(t);
                l1 = l1.Transform(t);
                l2 = l2.Transform(t);

                Point3D p1 = q.Transform(t);

                Assert.IsTrue(p.Intersects(l1));
                Assert.AreEqual(p1, p.GetIntersection(l1));

                Assert.IsTrue(!p.Intersects(l2));
                Assert.AreEqual(null, p.GetIntersection(l2));
            }

            //test for normal equality (include precision error)
            int countIntersections = 0;
            int countNoIntersections = 0;

            for (int i = -10; i <= 10; i++) { //error decreases with i (from +-20ev to 0)
                Plane p = new Plane(new Point3D(0, 0, 0), Direction3D.Z);
                // The line rises i × about 2e-6 in z per unit of y from (0,0,1), so i = 0 is
                // exactly parallel to z = 0. For i = 10 it meets the plane near y = −1/(2e-5) =
                // −50000. Near zero the tolerance may call the line parallel instead.
                Line3D l = new Line3D(new Point3D(0, 0, 1), new Point3D(0, 1, 1 + (i * 2.0000000000000003E-06)));
                Point3D pInt = p.GetIntersection(l);
                if (pInt != null)  //p and l influenced by floating point errors and have an intersection point
                {
                    Assert.IsTrue(p.Contains(pInt));
                    Assert.IsTrue(l.Contains(pInt));
                    // If a point was returned, the direction must not count as orthogonal to the
                    // normal, and projecting the point onto either object must leave it in place.
                    Assert.IsTrue(!p.Normal.IsOrthogonal(l.GetDirection()));
                    Assert.IsTrue((p.GetProjection(pInt)).Equals(pInt));
                    Assert.IsTrue((l.GetProjection(pInt)).Equals(pInt));
                    Assert.IsTrue(p.Intersects(l));
                    countIntersections++;
                }
                else //p and l influenced by floating point errors and have no intersection point
                {
                    Assert.IsTrue(p.Normal.IsOrthogonal(l.GetDirection()));
                    Assert.IsTrue(!p.Intersects(l));
                    countNoIntersections++;
                }
            }
            // Both branches must occur more than twice, so the tolerance threshold has to fall
            // inside the sweep range of i.
            Assert.IsTrue(countIntersections > 2);
            Assert.IsTrue(countNoIntersections > 2);
        }

    [Test]
        public void TestIntersectSegment()
        {
            foreach (Transformation3D t in TestUtil.Rotations3D) {
                Plane plane = new Plane(new Point3D(0, 0, 1), new Direction3D(0, 0, 1));
                // Segments along z at (10,20) cover [−3,0], [−2,1], [−1,2], [1,4] and [2,5]
                // against the plane z = 1. Endpoints lying exactly on the plane count as
                // intersections (s_1 and s_3).
                Segment3D s_0 = new Segment3D(new Point3D(10, 20, -3), new Point3D(10, 20, 0));
                Segment3D s_1 = new Segment3D(new Point3D(10, 20, -2), new Point3D(10, 20, 1));
                Segment3D s_2 = new Segment3D(new Point3D(10, 20, -1), new Point3D(10, 20, 2));
                Segment3D s_3 = new Segment3D(new Point3D(10, 20, 1), new Point3D(10, 20, 4));
                Segment3D s_4 = new Segment3D(new Point3D(10, 20, 2), new Point3D(10, 20, 5));
                Point3D injectionPoint = new Point3D(10, 20, 1);

                plane = plane.Transform(t);
                s_0 = s_0.Transform(t);
                s_1 = s_1.Transform(t);
                s_2 = s_2.Transform(t);
                s_3 = s_3.Transform(t);
                s_4 = s_4.Transform(t);
                Point3D transformedInjectionPoint = injectionPoint.Transform(t);

                //Start and End before plane
                Assert.IsTrue(!plane.Intersects(s_0));
                Assert.AreEqual(null, plane.GetIntersection(s_0));

                //Start before and end at plane 
                Assert.IsTrue(plane.Intersects(s_1));
                Assert.AreEqual(transformedInjectionPoint, plane.GetIntersection(s_1));

                //Start before and end after plane
                Assert.IsTrue(plane.Intersects(s_2));
                Assert.AreEqual(transformedInjectionPoint, plane.GetIntersection(s_2));

                //Start at and end after plane
                Assert.IsTrue(plane.Intersects(s_3));
                Assert.AreEqual(transformedInjectionPoint, plane.GetIntersection(s_3));
        

                //Start and End after plane
                Assert.IsTrue(!plane.Intersects(s_4));
                Assert.AreEqual(null, plane.GetIntersection(s_4));
            }


            //test for normal equality (include precision error)
            int countIntersections = 0;
            int countNoIntersections = 0;

            for (int i = -10; i <= 10; i++)
            { //error decreases with i (from +-20ev to 0)
                Plane p = new Plane(new Point3D(0, 0, 0), Direction3D.Z);
                // The start sits about 2e-5 above z = 0 and the end at i × about 2e-6. At negative
                // i the end dips below the plane and the segment crosses it. At i = 10 both ends
                // sit near 2e-5, so the segment runs almost parallel just above the plane.
                Segment3D s = new Segment3D(new Point3D(0, 0, 2.0000000000000005E-05), new Point3D(0, 1, i * 2.0000000000000003E-06));
                Point3D pInt = p.GetIntersection(s);
                if (pInt != null)  //p and s influenced by floating point errors and have an intersection point
                {
                    Assert.IsTrue(p.Contains(pInt));
                    Assert.IsTrue(s.Contains(pInt));
                    Assert.IsTrue(p.Intersects(s));
                    // Whenever the segment hits the plane, its supporting line must hit it too.
                    Assert.IsTrue(p.Intersects(s.GetLine()));
                    countIntersections++;
                }
                else //p and s influenced by floating point errors and have no intersection point
                {
                    Assert.IsTrue(!p.Intersects(s));
                    countNoIntersections++;
                }
            }
            Assert.IsTrue(countIntersections > 2);
            Assert.IsTrue(countNoIntersections > 2);
        }

    [Test]
        public void TestIntersectPlane()
        {
            // Each pair of coordinate planes meets along the shared axis, and the expected
            // direction sign is fixed for each pair.
            Assert.AreEqual(new Line3D(Point3D.Origin, Direction3D.Y), Plane.XY.GetIntersection(Plane.YZ));
            Assert.AreEqual(new Line3D(Point3D.Origin, Direction3D.X), Plane.XZ.GetIntersection(Plane.XY));
            Assert.AreEqual(new Line3D(Point3D.Origin, Direction3D.Z), Plane.YZ.GetIntersection(Plane.XZ));             

            foreach (Transformation3D t in TestUtil.Rotations3D) {
                Plane p = new Plane(new Point3D(0, 0, 1), new Direction3D(0, 0, 1));
                Plane q1 = new Plane(new Point3D(0, 0, 2), new Direction3D(0, 0, 1));
                Plane q2 = new Plane(new Point3D(0, 0, 1), new Direction3D(0, 1, 0));
                Line3D l = new Line3D(new Point3D(0, 0, 1), new Direction3D(-1, 0, 0));
                p = p.Transform(t);
                q1 = q1.Transform(t);
                q2 = q2.Transform(t);
                l = l.Transform(t);

                // The planes z = 1 and z = 2 are parallel, and they stay disjoint whichever way
                // the normal of q2 points.
                Assert.IsFalse(p.Intersects(q1));
                Assert.IsFalse(p.Intersects(q1.GetInverse()));
                Assert.AreEqual(null, p.GetIntersection(q1));
                Assert.IsTrue(p.Intersects(q2));
                Line3D intersection = p.GetIntersection(q2);
                // The line through (0,0,1) along x may come back in either orientation.
                Assert.IsTrue(l.Equals(intersection) || l.GetInverse().Equals(intersection));
            }

            //test for normal equality (include precision error)
            int countIntersections = 0;
            int countNoIntersections = 0;

            for (int i = -10; i <= 10; i++) { //error decreases with i (from +-20ev to 0)
                Plane p1 = new Plane(new Point3D(0, 0, 0), new Direction3D(0, 0, 1));
                // The normal of p2 tilts by i × about 2e-6 in x, and i = 0 makes it parallel to
                // p1. When a line is returned, the two normals must not compare equal. When null
                // is returned, they must compare equal, so the tolerance used in Direction3D
                // equality decides the branch.
                Plane p2 = new Plane(new Point3D(0, 0, 1), new Direction3D(i * 2.0000000000000003E-06, 0, 1));

                Line3D intersectionLine = p1.GetIntersection(p2);
                if (intersectionLine != null) //normal of planes influenced by floating point errors and have an intersection line
                {
                    Assert.IsTrue(p1.Contains(intersectionLine.GetPoint(0)));
                    Assert.IsTrue(p1.Contains(intersectionLine.GetPoint(1)));

                    Assert.IsTrue(p2.Contains(intersectionLine.GetPoint(0)));
                    Assert.IsTrue(p2.Contains(intersectionLine.GetPoint(1)));

                    Assert.IsFalse((p1.Normal).Equals(p2.Normal));
                    Assert.IsTrue(p1.Intersects(p2));

                    countIntersections++;
                }
                else //normal of planes influenced by floating point errors and have no intersection
                {
                    Assert.AreEqual(p1.Normal, p2.Normal);
                    Assert.IsTrue(!p1.Intersects(p2));
                    countNoIntersections++;
                }
            }

            Assert.IsTrue(countIntersections > 2);
            Assert.IsTrue(countNoIntersections > 2);
        }

    [Test]
        public void TestToString()
        {
            Plane p = new Plane(Direction3D.X, 2);
            // The text form lists A, B, C, D in that order.
            Assert.AreEqual("Plane(1, 0, 0, 2)", p.ToString());
        }
}
}
