/*
 * Exercises Circle2D through NUnit: construction from center and radius, two points or three
 * points, equality, point classification, signed distance, bounding box, intersection with lines,
 * segments and other circles, transformation, offsetting, point lookup by angle and text form. The
 * intersection cases live in helper methods that take a Transformation2D and apply it to both the
 * inputs and the expected points. The identity test and the rotated test each feed that helper, so
 * the same geometry is checked in every orientation TestUtil supplies. Intersection results are
 * compared by membership rather than by position, so the order of points in the returned array
 * does not matter.
 */
using NUnit.Framework;
using System;

namespace Fensarex.Geometry.Test
{
	#region public class TestCircle2D
	[TestFixture]
	public class TestCircle2D
	{
		[Test] public void TestConstructors()
		{
			Circle2D c1 = new Circle2D(new Point2D(1,2), 3);
			Assert.AreEqual(c1.Center, new Point2D(1,2));
			Assert.AreEqual(c1.Radius, 3);
			
			Point2D p1 = new Point2D(0,0);
			Point2D p2 = new Point2D(1,1);
			Point2D p3 = new Point2D(2,0);
			Point2D p4 = new Point2D(1,-1);
			
			// (0,0), (1,1) and (2,0) all lie at distance 1 from (1,0). Reordering them in c3 and
			// swapping one point in c4 must give the same circle, so the result may not depend on
			// argument order.
			Circle2D c2 = new Circle2D(p1,p2,p3);
			Assert.AreEqual(c2.Center, new Point2D(1,0));
			Assert.AreEqual(c2.Radius, 1);
			
			Circle2D c3 = new Circle2D(p2,p1,p3);
			Assert.AreEqual(c3.Center, new Point2D(1,0));
			Assert.AreEqual(c3.Radius, 1);

			Circle2D c4 = new Circle2D(p2,p3,p4);
			Assert.AreEqual(c4.Center, new Point2D(1,0));
			Assert.AreEqual(c4.Radius, 1);
			
			// With two points, the first is the center and the second lies on the circle: center
			// (0,0) through (1,0) gives radius 1.
			Circle2D c5 = new Circle2D(new Point2D(0,0), new Point2D(1,0));
			Assert.AreEqual(c5.Center, new Point2D(0,0));
			Assert.AreEqual(c5.Radius, 1);
			
			// Each rejected input must raise ArgumentException. If the constructor returns
			// instead, Assert.Fail runs and the test fails.
			try
			{
				new Circle2D(new Point2D(0,0), new Point2D(1,0), new Point2D(2,0));
				Assert.Fail("Circle2D from collinear points should fail");
			}
			catch(ArgumentException)
			{
			}

			try
			{
				new Circle2D(new Point2D(0,0), new Point2D(0,0), new Point2D(0,0));
				Assert.Fail("Circle2D from identical points should fail");
			}
			catch(ArgumentException)
			{
			}

			try
			{
				new Circle2D(new Point2D(0,0), -2);
				Assert.Fail("Circle2D with negative radius should fail");
			}
			catch(ArgumentException)
			{
			}
		}
		
		
		[Test] public void TestEquality()
		{
			Circle2D nan = new Circle2D(new Point2D(1,2), 3);
			Circle2D x1 = new Circle2D(new Point2D(4,5), 6);
			Circle2D x2 = new Circle2D(new Point2D(4,5), 6);
			Assert.IsTrue(nan.Equals(nan));
			Assert.IsTrue(x1.Equals(x2));
			Assert.IsFalse(nan.Equals(x1));
			
			Fensarex.Util.Test.TestTool.CheckEqualsAndGetHashCode(
				nan, x1, x2);
			Fensarex.Util.Test.TestTool.CheckEqualityOperators(
				nan, x1, x2);
		}
		
		
		[Test] public void TestClassify()
		{
			Circle2D c = new Circle2D(Point2D.Origin, 2);
			// Points are classified against radius 2: distance 1 gives Side.In, 2 gives Side.On
			// and 3 gives Side.Negative.
			Assert.AreEqual(Side.In, c.Classify(new Point2D(1,0)));
			Assert.AreEqual(Side.On, c.Classify(new Point2D(2,0)));
			Assert.AreEqual(Side.Negative, c.Classify(new Point2D(3,0)));
		}
		
		
		[Test] public void TestContains()
		{
			Circle2D c = new Circle2D(Point2D.Origin, 2);
			Assert.IsTrue(c.Contains(new Point2D(1,0)));
			// A point exactly on the circle counts as contained.
			Assert.IsTrue(c.Contains(new Point2D(2,0)));
			Assert.IsTrue(!c.Contains(new Point2D(3,0)));
		}
		
		
		[Test] public void TestGetBoundingBox()
		{
			// A zero radius is accepted and gives a box collapsed to the center.
			Circle2D c1 = new Circle2D(Point2D.Origin, 0);
			Assert.AreEqual(
				new BoundingBox2D(0, 0, 0, 0),
				c1.GetBoundingBox());

			// Center (3,4) with radius 2 spans x 3±2 and y 4±2, which gives the values 1, 2, 5, 6.
			Circle2D c2 = new Circle2D(new Point2D(3,4), 2);
			Assert.AreEqual(
				new BoundingBox2D(1,2, 5,6),
				c2.GetBoundingBox());
		}
		
		
		[Test] public void TestGetDistance()
		{
			Circle2D c = new Circle2D(Point2D.Origin, 2);
			// Distance is signed, from the point's distance to the center minus the radius:
			// (0.5,0) gives 0.5 − 2 = −1.5 inside, and (3,0) gives 3 − 2 = 1 outside.
			Assert.AreEqual(-1.5, c.GetDistance(new Point2D(0.5, 0)), 0.0000001);
			Assert.AreEqual(-0.5, c.GetDistance(new Point2D(-1.5, 0)), 0.0000001);
			Assert.AreEqual(0  , c.GetDistance(new Point2D(  2, 0)), 0.0000001);
			Assert.AreEqual(1  , c.GetDistance(new Point2D(  3, 0)), 0.0000001);
		}
		
		
		/// <summary>
		/// Not a test itself: it is run by the identity and rotated tests. Lines through x = 0, 2
		/// and 4 parallel to Y cut the radius-2 circle at the origin twice, once (tangent) and
		/// never.
		/// </summary>
		public void IntersectLine(Transformation2D t)
		{
			Circle2D c = new Circle2D(Point2D.Origin, 2);
			
			Point2D[] isecs;
			
			Line2D l = new Line2D(new Point2D(0,0), Direction2D.Y).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(2, isecs.Length);
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, 2).Transform(t)));
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, -2).Transform(t)));

			l = new Line2D(new Point2D(2,0), Direction2D.Y).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(1, isecs.Length);
			Assert.AreEqual(new Point2D(2,0).Transform(t), isecs[0]);
			
			l = new Line2D(new Point2D(4,0), Direction2D.Y).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(0, isecs.Length);
		}
		
		[Test] public void TestIntersectLine()
		{
			IntersectLine(Transformation2D.Identity);
		}
		
		[Test] public void TestIntersectLineRotated()
		{
			foreach(Transformation2D t in TestUtil.Rotations2D)
				IntersectLine(t);
		}
		
		[Test] public void TestIntersectLineEpsBug()
		{
		}
		
		
		/// <summary>
		/// Segments parallel to Y show that endpoints limit the result. A segment reaching past the
		/// circle gives two points, one ending exactly on it still gives two, and one lying wholly
		/// inside gives none. The tangent point (2,0) counts when the segment crosses it or ends at
		/// it, but not when the segment stops at y = −1.
		/// </summary>
		public void IntersectSegment(Transformation2D t)
		{
			Circle2D c = new Circle2D(Point2D.Origin, 2);
			
			Point2D[] isecs;
			
			Segment2D l = new Segment2D(
				new Point2D(0,-3), new Point2D(0,3)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(2, isecs.Length);
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, 2).Transform(t)));
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, -2).Transform(t)));

			l = new Segment2D(
				new Point2D(0,-2), new Point2D(0,2)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(2, isecs.Length);
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, 2).Transform(t)));
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, -2).Transform(t)));

			l = new Segment2D(
				new Point2D(0,-1), new Point2D(0,1)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(0, isecs.Length);
			
			l = new Segment2D(
				new Point2D(2,-3), new Point2D(2,3)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(1, isecs.Length);
			Assert.AreEqual(new Point2D(2,0).Transform(t), isecs[0]);
			
			l = new Segment2D(
				new Point2D(2,-3), new Point2D(2,0)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(1, isecs.Length);
			Assert.AreEqual(new Point2D(2,0).Transform(t), isecs[0]);
			
			l = new Segment2D(
				new Point2D(2,-3), new Point2D(2,-1)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(0, isecs.Length);
			
			l = new Segment2D(
				new Point2D(4,-3), new Point2D(4,3)).Transform(t);
			isecs = c.GetIntersection(l);
			Assert.AreEqual(0, isecs.Length);
		}
		
		[Test] public void TestIntersectSegment()
		{
			IntersectSegment(Transformation2D.Identity);
		}
		
		[Test] public void TestIntersectSegmentRotated()
		{
			foreach(Transformation2D t in TestUtil.Rotations2D)
				IntersectSegment(t);
		}
		
		
		/// <summary>
		/// Only the centers pass through t and the radii stay fixed, so the expected points hold
		/// for transformations that keep distances. A circle against itself must give no points.
		/// Concentric circles give none either way round, and c5 touches c1 from inside at (0,2).
		/// </summary>
		public void IntersectCircle(Transformation2D t)
		{
			Circle2D c1 = new Circle2D(new Point2D(0,0).Transform(t), 2);
			Circle2D c2 = new Circle2D(new Point2D(2,2).Transform(t), 2);
			Circle2D c3 = new Circle2D(new Point2D(0,-4).Transform(t), 2);
			Circle2D c4 = new Circle2D(new Point2D(0,0).Transform(t), 1);
			Circle2D c5 = new Circle2D(new Point2D(0,1).Transform(t), 1);
			
			Point2D[] isecs;
			
			isecs = c1.GetIntersection(c1);
			Assert.AreEqual(0, isecs.Length);
			
			// Circles of radius 2 at (0,0) and (2,2) meet at (0,2) and (2,0). Both points are at
			// distance 2 from each center.
			isecs = c1.GetIntersection(c2);
			Assert.AreEqual(2, isecs.Length);
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(0, 2).Transform(t)));
			Assert.IsTrue(Fensarex.Util.ArrayTool.Contains(
				isecs, new Point2D(2, 0).Transform(t)));

			isecs = c1.GetIntersection(c3);
			Assert.AreEqual(1, isecs.Length);
			Assert.AreEqual(
				new Point2D(0, -2).Transform(t), isecs[0]);

			// The centers (2,2) and (0,−4) are about 6.32 apart, which exceeds the radius sum of
			// 4, so there is no intersection.
			isecs = c2.GetIntersection(c3);
			Assert.AreEqual(0, isecs.Length);

			isecs = c1.GetIntersection(c4);
			Assert.AreEqual(0, isecs.Length);

			isecs = c4.GetIntersection(c1);
			Assert.AreEqual(0, isecs.Length);
			
			isecs = c1.GetIntersection(c5);
			Assert.AreEqual(1, isecs.Length);
			Assert.AreEqual(
				new Point2D(0, 2).Transform(t), isecs[0]);
		}
		
		[Test] public void TestIntersectCircle()
		{
			IntersectCircle(Transformation2D.Identity);
		}
		
		[Test] public void TestIntersectCircleRotated()
		{
			foreach(Transformation2D t in TestUtil.Rotations2D)
				IntersectCircle(t);
		}
		
		[Test] public void TestTransform()
		{
			Circle2D c = new Circle2D(new Point2D(1,2), 3);
			// Rotation by π/2 maps the center (1,2) to (−2,1) and keeps the radius. Scaling by 2
			// doubles both center and radius. Translation moves only the center.
			Assert.AreEqual(c, c.Transform(Transformation2D.Identity));
			Assert.AreEqual(
				new Circle2D(new Point2D(-2,1), 3), 
				c.Transform(Transformation2D.Rotation(Math.PI/2)));
			Assert.AreEqual(
				new Circle2D(new Point2D(2,4), 6), 
				c.Transform(Transformation2D.Scaling(2)));
			Assert.AreEqual(
				new Circle2D(new Point2D(11,22), 3), 
				c.Transform(Transformation2D.Translation(10,20)));
		}
		
		[Test] public void TestGetParallel()
		{
			Circle2D c = new Circle2D(new Point2D(1,2), 3);
			// The offset is added to the radius, here 3 + 2 = 5, and the center is kept.
			Assert.AreEqual(
				new Circle2D(new Point2D(1,2), 5),
				c.GetParallel(2));
		}

		[Test] public void TestPoint()
		{
			Circle2D c = new Circle2D(new Point2D(0,0), 2);
			// The angle is measured from the center in radians, counterclockwise from +X: angle 0
			// gives center + (r,0), and π/2 gives center + (0,r).
			Assert.AreEqual(new Point2D(2,0), c.GetPoint(0));
			Assert.AreEqual(new Point2D(0,2), c.GetPoint(Math.PI/2));
			Assert.AreEqual(new Point2D(-2,0), c.GetPoint(Math.PI));
			
			c = new Circle2D(new Point2D(10,10), 2);
			Assert.AreEqual(new Point2D(12,10), c.GetPoint(0));
		}

		[Test] public void TestToString()
		{
			Assert.AreEqual("Circle2D(Point2D(0, 1), 2)",
				new Circle2D(new Point2D(0,1), 2).ToString());
		}
	}
	#endregion
}
