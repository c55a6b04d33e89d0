/*
 * NUnit tests for Arc2D, an arc on a Circle2D given by a source angle and a signed sweep angle.
 * Before each test, SetUp rebuilds one circle of radius 3 centred at (1, 2), the four points where
 * it meets its horizontal and vertical axes, and seven arcs that differ in source, sweep or
 * direction. The tests check constructors, containment, distance, intersections, bounding boxes,
 * transforms, length, inversion, offsetting and text output against values worked out from that
 * fixed geometry. The equality checks also use TestTool helpers from the utility test project.
 */
using System;
using System.Collections;
using Fensarex.Util.Test;
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
    [TestFixture]
    public class TestArc2D
    {
        #region Fields

        private double Deg30 = Angle.DegreeToRadiant(30);
        private double Deg45 = Angle.DegreeToRadiant(45);
        private double Deg60 = Angle.DegreeToRadiant(60);
        private double Deg90 = Angle.DegreeToRadiant(90);
        private double Deg180 = Angle.DegreeToRadiant(180);
        private double Deg270 = Angle.DegreeToRadiant(270);

        /// <summary>
        /// The shared circle. The four points below lie on it at 0°, 90°, 180° and 270°, measured
        /// counterclockwise from the positive x axis; for example, 0° gives (1+3, 2) = (4, 2).
        /// </summary>
        Circle2D _circle;
        Point2D _point0;
        Point2D _point90;
        Point2D _point180;
        Point2D _point270;

        /// <summary>
        /// Each arc is built as (circle, source angle, sweep angle). A positive sweep turns
        /// counterclockwise and a negative one clockwise, as the orientation asserts in
        /// TestNormalConstructor show.
        /// </summary>
        Arc2D _arc00;
        Arc2D _arc090;
        Arc2D _arc0M270;
        Arc2D _arc0180;
        Arc2D _arc0M180;
        Arc2D _arc270270;
        Arc2D _arc270M90;

        /// <summary>
        /// All seven arcs, pairwise unequal, so equality and inversion can be checked over every
        /// pair and every element.
        /// </summary>
        Arc2D[] _arcs;

        #endregion

        #region Setup/Teardown

        [SetUp]
        public void SetUp()
        {
            _circle = new Circle2D(new Point2D(1, 2), 3);
            _point0 = new Point2D(4, 2);
            _point90 = new Point2D(1, 5);
            _point180 = new Point2D(-2, 2);
            _point270 = new Point2D(1, -1);

            // A zero sweep gives a degenerate arc that is a single point at 0°.
            _arc00 = new Arc2D(_circle, 0 , 0);
            _arc090 = new Arc2D(_circle, 0, Deg90);
            _arc0M270 = new Arc2D(_circle, 0, -Deg270);
            // Sweeps of +180° and -180° from 0° end at the same point but cover the upper and
            // lower halves, so Equals must tell them apart.
            _arc0180 = new Arc2D(_circle, 0, Deg180);
            _arc0M180 = new Arc2D(_circle, 0, -Deg180);
            // These two arcs share both end points, 270° and 180°, but run opposite ways: +270°
            // passes through 0° and 90°, while -90° covers only the lower-left quarter.
            _arc270270 = new Arc2D(_circle, Deg270, Deg270);
            _arc270M90 = new Arc2D(_circle, Deg270, -Deg90);

            _arcs = new Arc2D[] {_arc00, _arc090, _arc0M270, _arc0180, _arc0M180, _arc270270, _arc270M90};
        }

        #endregion

        #region Tests

        /// <summary>
        /// Tests the functionality of the SweepAngle property.
        /// </summary>
        [Test]
        public void TestSweepAngle()
        {
            Assert.AreEqual(0, _arc00.SweepAngle, 1e-5);
            Assert.AreEqual(Deg90, _arc090.SweepAngle, 1e-5);
            // SweepAngle keeps its sign and its size; it is not folded into [0, 2π).
            Assert.AreEqual(-Deg270, _arc0M270.SweepAngle, 1e-5);
            Assert.AreEqual(Deg270, _arc270270.SweepAngle, 1e-5);
            Assert.AreEqual(-Deg90, _arc270M90.SweepAngle, 1e-5);
        }

        /// <summary>
        /// Tests if the normal constructor works
        /// </summary>
        [Test]
        public void TestNormalConstructor()
        {
            Assert.AreEqual(_arc270M90.Circle, _circle);
            Assert.AreEqual(Deg270, _arc270M90.SourceAngle, 1e-5);
            // TargetAngle is normalised: 270° plus 270° is 540°, reported as 180°, the same target
            // as 270° with -90°. Only Orientation distinguishes the two arcs.
            Assert.AreEqual(Deg180, _arc270M90.TargetAngle, 1e-5);
            Assert.AreEqual(Orientation.RightTurn, _arc270M90.Orientation);
            Assert.AreEqual(_arc270270.Circle, _circle);
            Assert.AreEqual(Deg270, _arc270270.SourceAngle, 1e-5);
            Assert.AreEqual(Deg180, _arc270270.TargetAngle, 1e-5);
            Assert.AreEqual(Orientation.LeftTurn, _arc270270.Orientation);

            // A sweep of 4π (two full turns) must be rejected. Assert.Fail throws NUnit's
            // AssertionException, which this catch does not take, so the test fails if the
            // constructor accepts the sweep.
            try
            {
                new Arc2D(_circle, 0,Math.PI*4);
                Assert.Fail("Constructor with sweep angle > 2PI should fail");
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// Tests if the three-point constructor works
        /// </summary>
        [Test]
        public void TestThreePointConstructor()
        {
            // The arguments are source, a point on the arc, and target. From 270° through 0° to
            // 180°, only the counterclockwise way passes 0°, which gives the +270° arc.
            Arc2D a = new Arc2D(_point270, _point0, _point180);
            Assert.AreEqual(_arc270270, a);
            // Going from 0° through 270° to 90° forces the clockwise direction, giving the -270°
            // arc.
            a = new Arc2D(_point0, _point270, _point90);
            Assert.AreEqual(_arc0M270, a);
        }

        [Test]
        public void ThreePointConstructorWithCollinearPoints()
        {
            // Collinear points lie on no circle, so the constructor throws.
            Assert.Throws<ArgumentException>(delegate { new Arc2D(new Point2D(0,0), new Point2D(1,0), new Point2D(2,0)); });
        }

        /// <summary>
        /// Tests the functionality of the equality operators and the members
        /// Equals, GetHashCode
        /// </summary>
        [Test]
        public void TestEquality()
        {
            int i, j;

            // Equals must be true exactly on the diagonal, because no two arcs in the array are
            // equal.
            for (i = 0; i < _arcs.Length; i++)
                for (j = 0; j < _arcs.Length; j++)
                    Assert.AreEqual(i == j, _arcs[i].Equals(_arcs[j]));

            // The checks on hash codes and the == and != operators go to shared helpers, which
            // receive the same array.
            TestTool.CheckEqualsAndGetHashCode(_arcs);
            TestTool.CheckEqualityOperators(_arcs);
        }

        /// <summary>
        /// Tests the functionality of the Contains method
        /// </summary>
        [Test]
        public void TestContains()
        {
            // End points count as contained; the quarter from 0° to 90° leaves out 180° and 270°.
            Assert.IsTrue(_arc090.Contains(_point0));
            Assert.IsTrue(_arc090.Contains(_point90));
            Assert.IsFalse(_arc090.Contains(_point180));
            Assert.IsFalse(_arc090.Contains(_point270));

            // Clockwise from 270° to 180°, the arc covers only the lower-left quarter, so every
            // result flips compared with the quarter above.
            Assert.IsFalse(_arc270M90.Contains(_point0));
            Assert.IsFalse(_arc270M90.Contains(_point90));
            Assert.IsTrue(_arc270M90.Contains(_point180));
            Assert.IsTrue(_arc270M90.Contains(_point270));
        }

        /// <summary>
        /// Tests whether the end points are correctly classified as contained
        /// </summary>
        [Test]
        public void TestContainsConsistency()
        {
            int containedCount = 0;
            int outsideCount = 0;
            // Offsets grow by 1e-8, from 0 up to 1.9e-7, along x, moving the point radially off
            // the 0° end. Contains must agree with Point2D's == at every step, and more than five
            // points must land on each side, so the tolerance of == switches somewhere inside this
            // span.
            for (int i = 0; i < 20; i++)
            {
                Point2D testPoint = _point0 + new Vector2D(i*1e-7/10, 0);
                if (testPoint == _point0)
                {
                    containedCount++;
                    Assert.IsTrue(_arc0M270.Contains(testPoint));
                }
                else
                {
                    outsideCount++;
                    Assert.IsFalse(_arc0M270.Contains(testPoint));
                }
            }
            Assert.IsTrue(containedCount > 5 && outsideCount > 5);
        }

        /// <summary>
        /// Tests the functionality of the GetDistance method.
        /// </summary>
        [Test]
        public void TestGetDistance()
        {
            // Points on an arc are at distance 0. A circle point off the arc measures to the
            // nearer end point: (-2, 2) to (1, 5) is √(3² + 3²) = √18. The -270° arc covers all
            // four points.
            Assert.AreEqual(0, _arc090.GetDistance(_point0), 1e-7);
            Assert.AreEqual(0, _arc0M270.GetDistance(_point0), 1e-7);
            Assert.AreEqual(0, _arc090.GetDistance(_point90), 1e-7);
            Assert.AreEqual(0, _arc0M270.GetDistance(_point90), 1e-7);
            Assert.AreEqual(Math.Sqrt(18), _arc090.GetDistance(_point180), 1e-7);
            Assert.AreEqual(0, _arc0M270.GetDistance(_point180), 1e-7);
            Assert.AreEqual(Math.Sqrt(18), _arc090.GetDistance(_point270), 1e-7);
            Assert.AreEqual(0, _arc0M270.GetDistance(_point270), 1e-7);
            // The centre lies one radius, 3, from every point of either arc.
            Point2D testPoint = _circle.Center;
            Assert.AreEqual(3, _arc090.GetDistance(testPoint), 1e-7);
            Assert.AreEqual(3, _arc0M270.GetDistance(testPoint), 1e-7);
            // A point one unit outside the circle, beyond a point on the arc, is at distance 1,
            // measured radially.
            testPoint = _point90 + new Vector2D(0, 1);
            Assert.AreEqual(1, _arc090.GetDistance(testPoint), 1e-7);
            Assert.AreEqual(1, _arc0M270.GetDistance(testPoint), 1e-7);
            testPoint = _point0 + new Vector2D(1, 0);
            Assert.AreEqual(1, _arc090.GetDistance(testPoint), 1e-7);
            Assert.AreEqual(1, _arc0M270.GetDistance(testPoint), 1e-7);
        }

        /// <summary>
        /// Tests whether the GetSource and GetTarget methods return the correct value
        /// </summary>
        [Test]
        public void TestSourceAndTarget()
        {
            // Both arcs run between the same end points, so source and target alone do not reveal
            // their direction.
            Assert.AreEqual(_point270, _arc270270.GetSource());
            Assert.AreEqual(_point180, _arc270270.GetTarget());
            Assert.AreEqual(_point270, _arc270M90.GetSource());
            Assert.AreEqual(_point180, _arc270M90.GetTarget());
        }

        /// <summary>
        /// Tests the functionality of the GetIntersection method regarding lines.
        /// </summary>
        [Test]
        public void TestIntersectLine()
        {
            ArrayList I;
            // Through the centre with direction (-1, 1), this line meets the circle at 135° and
            // 315°, and neither lies inside the 0° to 90° arc.
            Line2D horizontalLine = new Line2D(_circle.Center, new Direction2D(-1, 1));
            // A line along Direction2D.X through the centre must meet this arc only at (4, 2).
            Line2D verticalLine = new Line2D(_circle.Center, Direction2D.X);
            // The chord through both end points yields both of them. Their order is not fixed, so
            // the test uses Contains rather than checking each index.
            Line2D target = new Line2D(_point0, _point90);
            I = _arc090.GetIntersection(horizontalLine);
            Assert.AreEqual(0, I.Count);
            I = _arc090.GetIntersection(verticalLine);
            Assert.AreEqual(1, I.Count);
            Assert.AreEqual(_point0, I[0]);
            I = _arc090.GetIntersection(target);
            Assert.AreEqual(2, I.Count);
            Assert.IsTrue(I.Contains(_point0));
            Assert.IsTrue(I.Contains(_point90));
        }

        /// <summary>
        /// Tests the functionality of the GetIntersection method regarding segments.
        /// </summary>
        [Test]
        public void TestIntersectSegment()
        {
            ArrayList I;
            // A segment from the centre to (11, -8) leaves the circle at 315°, which is off the
            // arc.
            Segment2D horizontalLine = new Segment2D(_circle.Center, _circle.Center + new Vector2D(10, -10));
            // The segment from the centre to (11, 2) crosses the circle once, at (4, 2).
            Segment2D verticalLine = new Segment2D(_circle.Center, _circle.Center + new Vector2D(10, 0));
            Segment2D target = new Segment2D(_point0, _point90);
            I = _arc090.GetIntersection(horizontalLine);
            Assert.AreEqual(0, I.Count);
            I = _arc090.GetIntersection(verticalLine);
            Assert.AreEqual(1, I.Count);
            Assert.AreEqual(_point0, I[0]);
            I = _arc090.GetIntersection(target);
            Assert.AreEqual(2, I.Count);
            Assert.IsTrue(I.Contains(_point0));
            Assert.IsTrue(I.Contains(_point90));
        }

        /// <summary>
        /// Tests the functionality of the GetIntersection method regarding circles.
        /// </summary>
        [Test]
        public void TestIntersectCircle()
        {
            ArrayList I;
            // Shifted by (-1, -1) to centre (0, 1), this equal-radius circle crosses the original
            // near 154° and 296°, both outside the arc.
            Circle2D horizontalCircle = _circle.Transform(Transformation2D.Translation(-1, -1));
            // Shifted by one diameter, 6, to centre (7, 2), this circle touches the original only
            // at (4, 2).
            Circle2D verticalCircle = _circle.Transform(Transformation2D.Translation(2*_circle.Radius, 0));
            // The circle through both end points and (10, 10) meets the shared circle exactly at
            // those two end points.
            Circle2D target = new Circle2D(_point0, _point90, new Point2D(10, 10));
            I = _arc090.GetIntersection(horizontalCircle);
            Assert.AreEqual(0, I.Count);
            I = _arc090.GetIntersection(verticalCircle);
            Assert.AreEqual(1, I.Count);
            Assert.AreEqual(_point0, I[0]);
            I = _arc090.GetIntersection(target);
            Assert.AreEqual(2, I.Count);
            Assert.IsTrue(I.Contains(_point0));
            Assert.IsTrue(I.Contains(_point90));
        }

        /// <summary>
        /// Tests the functionality of the GetIntersection method regarding arcs.
        /// </summary>
        [Test]
        public void TestIntersectArc()
        {
            ArrayList I;
            Circle2D horizontalCircle = _circle.Transform(Transformation2D.Translation(-1, -1));
            Circle2D verticalCircle = _circle.Transform(Transformation2D.Translation(2 * _circle.Radius, 0));
            Circle2D target = new Circle2D(_point0, _point90, new Point2D(10, 10));
            Arc2D horizontalArc = new Arc2D(horizontalCircle, 0, Deg90);
            // Clockwise from 0°, a -270° sweep on the circle at (7, 2) reaches that circle's 180°
            // point, which is the touching point (4, 2).
            Arc2D verticalArc = new Arc2D(verticalCircle, 0, -Deg270);
            Arc2D targetArc = new Arc2D(target, 0, -Deg270);
            I = _arc090.GetIntersection(horizontalArc);
            Assert.AreEqual(0, I.Count);
            I = _arc090.GetIntersection(verticalArc);
            Assert.AreEqual(1, I.Count);
            Assert.AreEqual(_point0, I[0]);
            I = _arc090.GetIntersection(targetArc);
            Assert.AreEqual(2, I.Count);
            Assert.IsTrue(I.Contains(_point0));
            Assert.IsTrue(I.Contains(_point90));
        }

        /// <summary>
        /// Tests the functionality of the GetBoundingBox method
        /// </summary>
        [Test]
        public void TestGetBoundingBox()
        {
            // A zero-sweep arc has a box around its single point.
            Assert.AreEqual(new BoundingBox2D(_point0), _arc00.GetBoundingBox());
            Assert.AreEqual(new BoundingBox2D(_point0, _point90), _arc090.GetBoundingBox());
            // The half from 0° to 180° counterclockwise passes the top at 90°, so the box reaches
            // y = 5 although neither end point does: (-2, 2) to (4, 5).
            Assert.AreEqual(new BoundingBox2D(_point180.X, _point180.Y, _point0.X, _point90.Y), _arc0180.GetBoundingBox());
            // Clockwise from 0° through 270° and 180° to 90°, the arc passes all four extremes,
            // giving the full circle's box (-2, -1) to (4, 5).
            Assert.AreEqual(new BoundingBox2D(_point180.X, _point270.Y, _point0.X, _point90.Y), _arc0M270.GetBoundingBox());
        }

        /// <summary>
        /// Tests the functionality of the Transform method
        /// </summary>
        [Test]
        public void TestTransform()
        {
            Assert.AreEqual(_arc090, _arc090.Transform(Transformation2D.Identity));
            Assert.AreEqual(_arc00, _arc00.Transform(Transformation2D.Identity));

            // A 90° rotation moves the source angle by 90° and keeps the sweep; a zero sweep stays
            // zero.
            Transformation2D t = Transformation2D.Rotation(Deg90);
            Circle2D transformedCircle = _circle.Transform(t);
            Assert.AreEqual(new Arc2D(transformedCircle, Deg90, Deg90), _arc090.Transform(t));
            Assert.AreEqual(new Arc2D(transformedCircle, Deg90, 0), _arc00.Transform(t));

            // Scaling and translation change only the circle and leave both angles as they were.
            t = Transformation2D.Scaling(10);
            Circle2D transformedCircle2 = _circle.Transform(t);
            Assert.AreEqual(new Arc2D(transformedCircle2, 0, Deg90), _arc090.Transform(t));
            Assert.AreEqual(new Arc2D(transformedCircle2, 0, 0), _arc00.Transform(t));

            t = Transformation2D.Translation(10, 20);
            Circle2D transformedCircle3 = _circle.Transform(t);
            Assert.AreEqual(new Arc2D(transformedCircle3, 0, Deg90), _arc090.Transform(t));
            Assert.AreEqual(new Arc2D(transformedCircle3, 0, 0), _arc00.Transform(t));
        }

        
        /// <summary>
        /// Tests the functionality of the GetLength method.
        /// </summary>
        [Test]
        public void TestGetLength()
        {
            // Length is radius times the absolute sweep: 3 · π/2 for the quarter and 3 · π for the
            // half.
            Assert.AreEqual(0, _arc00.GetLength(),1e-7);
            Assert.AreEqual(Deg90*3, _arc090.GetLength(), 1e-7);
            Assert.AreEqual(Deg180*3, _arc0180.GetLength(), 1e-7);
        }

        /// <summary>
        /// Tests the functionality of the IsDegenerate property.
        /// </summary>
        [Test]
        public void TestIsDegenerate()
        {
            Assert.IsTrue(_arc00.IsDegenerate);
            Assert.IsFalse(_arc090.IsDegenerate);
        }

        [Test]
        public void FullCircleKeepsItsLengthWhenTransformed()
        {
            // A sweep of exactly 2π is accepted, unlike 4π, and gives length 2π · 3 = 6π. After a
            // translation, the length must still be 6π even though source and target coincide.
            Arc2D full = new Arc2D(_circle, 0, 2 * Math.PI);
            Assert.AreEqual(6 * Math.PI, full.GetLength(), 1e-7);
            Assert.AreEqual(6 * Math.PI, full.Transform(Transformation2D.Translation(1, 2)).GetLength(), 1e-7);
            // A full arc contains points of its circle, here the one GetPoint returns for 1.
            Assert.IsTrue(full.Contains(_circle.GetPoint(1)));
        }

        /// <summary>
        /// Tests the functionality of the GetInverse method
        /// </summary>
        [Test]
        public void TestGetInverse()
        {
            foreach(Arc2D arc in _arcs)
            {
                // Inversion keeps the circle, swaps source and target and negates the sweep;
                // inverting twice gives back an equal arc.
                Arc2D inverse = arc.GetInverse();
                Assert.AreEqual(arc.Circle, inverse.Circle);
                Assert.AreEqual(arc.SourceAngle, inverse.TargetAngle, 1e-5);
                Assert.AreEqual(arc.TargetAngle, inverse.SourceAngle, 1e-5 );
                Assert.AreEqual(-arc.SweepAngle, inverse.SweepAngle, 1e-5 );
                Assert.AreEqual(arc, inverse.GetInverse());
            }
        }

        /// <summary>
        /// Tests the functionality of the GetParallel method.
        /// </summary>
        [Test]
        public void TestGetParallel()
        {
            // An offset of 2 grows the radius from 3 to 5 about the same centre and keeps both
            // angles.
            Assert.AreEqual(new Arc2D(new Circle2D(_circle.Center,_circle.Radius+2), 0, Deg90), _arc090.GetParallel(2));
        }

        /// <summary>
        /// Tests the functionality of the ToString method of the structure.
        /// </summary>
        [Test]
        public void TestToString()
        {
            // The text nests the ToString output of the circle and its centre and rounds the
            // angles, so π/2 appears as 1.5708.
            Assert.AreEqual("Arc2D(Circle2D(Point2D(1, 2), 3), 0, 1.5708)", _arc090.ToString());
        }

        #endregion
    }
}
