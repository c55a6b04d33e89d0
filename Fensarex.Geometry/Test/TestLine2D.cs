/*
 * Unit tests that pin down how Line2D behaves: its normalized equation, the ways it can be built,
 * point and direction queries, projection, distances, intersection, clipping and transforms. SetUp
 * fills _lines with a grid of lines, and several tests run over all of them. The tests read the
 * coefficients as A*x + B*y + C = 0, where (A, B) is the unit normal and points left of the
 * direction, so direction (1,0) gives normal (0,1). Several tests also check that values a little
 * under 1e-7 count as zero.
 */
using System;
using System.Collections;
using NUnit.Framework;

using Fensarex.Util.Test;

namespace Fensarex.Geometry.Test
{
	[TestFixture]
	public class TestLine2D
	{

		/// <summary>
		/// Rebuilt before each test: 9 points with coordinates in {-1,0,1} times 8 nonzero
		/// directions with components in {-1,0,1}, giving 72 lines, some of them equal.
		/// </summary>
		ArrayList _lines ;

		[SetUp]
		public void SetUp()
		{
			_lines = new ArrayList() ;
			for (int i=-1 ; i<=1 ; i++)
			{
				for (int j=-1 ; j<=1 ; j++)
				{
					for (int k=-1 ; k<=1 ; k++)
					{
						for (int l=-1 ; l<=1 ; l++)
						{
							// Skips the zero direction (0,0), which cannot define a line.
							if (k != 0 || l != 0)
							{
								Line2D line = new Line2D(new Point2D(i,j),
															new Direction2D(k,l)) ;
								_lines.Add(line) ;
							}
						}
					}
				}
			}
		}

		[Test]
		public void TestEquality()
		{
			Line2D line1 = new Line2D(Point2D.Origin, Direction2D.X) ;
			Line2D line2 = new Line2D(Point2D.Origin, Direction2D.X) ;
			Line2D line3 = new Line2D(Point2D.Origin, Direction2D.Y) ;

			Assert.AreEqual(line1, line2) ;
			Assert.IsFalse(line1.Equals(line3)) ;

			// Passes two equal lines and one different line to the shared helpers, so they can
			// check both the equal case and the unequal case.
			TestTool.CheckEqualsAndGetHashCode(new object[] {line1, line2, line3}) ;
			TestTool.CheckEqualityOperators(new object[] {line1, line2, line3}) ;
		}

		[Test]
		public void TestConstructors()
		{

			{
				Line2D line = new Line2D(1, 0, 2) ;
				Assert.AreEqual(1, line.A, 1e-7) ;
				Assert.AreEqual(0, line.B, 1e-7) ;
				Assert.AreEqual(2, line.C, 1e-7) ;

				// The coefficients are divided by the length of (A, B). Here that length is 10, so
				// (0, 10, 3) becomes (0, 1, 0.3).
				line = new Line2D(0, 10, 3) ;
				Assert.AreEqual(0, line.A, 1e-7) ;
				Assert.AreEqual(1, line.B, 1e-7) ;
				Assert.AreEqual(0.3, line.C, 1e-7) ;
			}

			{
				// Two points lying on y = 3 with direction (1,0) give normal (0,1), so C = -3
				// makes 0*x + 1*3 + C equal to zero.
				Line2D line = new Line2D(new Point2D(1,3), new Point2D(2,3)) ;
				Assert.AreEqual(0, line.A, 1e-7) ;
				Assert.AreEqual(1, line.B, 1e-7) ;
				Assert.AreEqual(-3, line.C, 1e-7) ;

				line = new Line2D(new Point2D(3,1), new Point2D(3,2)) ;
				Assert.AreEqual(-1, line.A, 1e-7) ;
				Assert.AreEqual(0, line.B, 1e-7) ;
				Assert.AreEqual(3, line.C, 1e-7) ;

				// Direction (-1,-1) turned left gives normal (1,-1), which is scaled to unit
				// length as (1/√2, -1/√2). C is 0 because the line passes through the origin.
				line = new Line2D(new Point2D(0,0), new Point2D(-1,-1)) ;
				Assert.AreEqual(1/Math.Sqrt(2), line.A, 1e-7) ;
				Assert.AreEqual(-1/Math.Sqrt(2), line.B, 1e-7) ;
				Assert.AreEqual(0, line.C, 1e-7) ;
			}

			{
				Line2D line = new Line2D(new Point2D(1,3), new Direction2D(1,0)) ;
				Assert.AreEqual(0, line.A, 1e-7) ;
				Assert.AreEqual(1, line.B, 1e-7) ;
				Assert.AreEqual(-3, line.C, 1e-7) ;

				line = new Line2D(new Point2D(3,1), new Direction2D(0,1)) ;
				Assert.AreEqual(-1, line.A, 1e-7) ;
				Assert.AreEqual(0, line.B, 1e-7) ;
				Assert.AreEqual(3, line.C, 1e-7) ;

				line = new Line2D(new Point2D(0,0), new Direction2D(-1,-1)) ;
				Assert.AreEqual(1/Math.Sqrt(2), line.A, 1e-7) ;
				Assert.AreEqual(-1/Math.Sqrt(2), line.B, 1e-7) ;
				Assert.AreEqual(0, line.C, 1e-7) ;
			}
		}

		[Test]
		public void TestConstructorFail1() {
			// An all-zero triple has no normal to normalize, so the constructor must reject it.
			Assert.Throws<ArgumentException>( () => {Line2D line = new Line2D(0, 0, 0) ;} ) ;

		}

		[Test]
		public void TestConstructorFail2() {
			// Two identical points give no direction.
			Assert.Throws<ArgumentException>( () => {Line2D line = new Line2D(new Point2D(1,2), new Point2D(1,2)) ;} ) ;

		}

		[Test]
		public void TestPointAndDirection()
		{
			foreach (Line2D l in _lines)
			{
				Assert.IsTrue(l.Contains(l.GetPoint())) ;
				Assert.IsTrue(l.Contains(l.GetPoint(0))) ;
				Assert.IsTrue(l.Contains(l.GetPoint(1))) ;
				// GetPoint(t) must move along the line as t changes; otherwise every parameter
				// would give the same point.
				Assert.IsTrue(l.GetPoint(0) != l.GetPoint(1)) ;

				// Verify that we can make a copy of the line
				Assert.AreEqual(l, new Line2D(l.GetPoint(), l.GetDirection())) ;
				Assert.AreEqual(l, new Line2D(l.GetPoint(1), l.GetDirection())) ;
				Assert.AreEqual(l, new Line2D(l.GetPoint(2), l.GetDirection())) ;
			}
		}

		[Test]
		public void TestProjection()
		{
			Point2D o = Point2D.Origin ;
			Point2D p = new Point2D(1, 1) ;

			Line2D l = new Line2D(o, new Direction2D(1, 0)) ;
			Assert.AreEqual(new Point2D(1, 0), l.GetProjection(p)) ;
			l = new Line2D(o, new Direction2D(0, 1)) ;
			Assert.AreEqual(new Point2D(0, 1), l.GetProjection(p)) ;
			// The point (1,1) is perpendicular to direction (-1,1), so its foot on a line through
			// the origin is the origin itself.
			l = new Line2D(o, new Direction2D(-1, 1)) ;
			Assert.AreEqual(new Point2D(0, 0), l.GetProjection(p)) ;

			foreach (Line2D line in _lines)
			{
				line.Contains(line.GetProjection(new Point2D(1,2))) ;
			}
		}

		[Test]
		public void TestXAtY()
		{
			Point2D o = new Point2D(2,3) ;

			Line2D l;
			l = new Line2D(o, new Direction2D(1,0)) ;
			Assert.AreEqual(l.YAtX(4), 3, 1e-7) ;

			l = new Line2D(o, new Direction2D(0,1)) ;
			Assert.AreEqual(l.XAtY(4), 2, 1e-7) ;

			l = new Line2D(o, new Direction2D(1,1)) ;
			// On the line through (2,3) with slope 1, x - 2 = y - 3, so y = 2 gives x = 1 and x =
			// 1 gives y = 2.
			Assert.AreEqual(l.XAtY(2), 1, 1e-7) ;
			Assert.AreEqual(l.YAtX(1), 2, 1e-7) ;
		}

		[Test]
		[Ignore("Disabled for now: throws InvalidOperationException: IsHorizontal")]
		public void TestXAtYFail()
		{
			var line = new Line2D(new Point2D(0,0), new Direction2D(1,0)) ;
			Assert.Throws<ArgumentException>( () => { line.XAtY(1) ;} ) ;
		}

		[Test]
		[Ignore("Disabled for now: throws InvalidOperationException: IsVertical")]
		public void TestYAtXFail()
		{
			var line = new Line2D(new Point2D(0,0), new Direction2D(0,1)) ;
			Assert.Throws<ArgumentException>( () => { line.YAtX(1) ;} ) ;
		}

		[Test]
		public void TestClassify()
		{
			Point2D p1 = new Point2D(2,2) ;
			Point2D p2 = new Point2D(2,3) ;
			Point2D p3 = new Point2D(2,4) ;

			Line2D l = new Line2D(p2, new Direction2D(1,0)) ;
			// The normal is (0,1), so points above y = 3 are In, points below are Negative, and
			// points on the line are On.
			Assert.AreEqual(Side.Negative, l.Classify(p1)) ;
			Assert.AreEqual(Side.On, l.Classify(p2)) ;
			Assert.AreEqual(Side.In, l.Classify(p3)) ;

			Vector2D eps1 = new Vector2D(5e-8, 5e-8) ;
			Vector2D eps2 = new Vector2D(2e-7, 2e-7) ;
			// An offset of 5e-8 falls inside the tolerance and counts as On. An offset of 2e-7
			// falls outside it, so the tolerance lies between the two.
			Assert.AreEqual(Side.On, l.Classify(p2 + eps1)) ;
			Assert.AreEqual(Side.On, l.Classify(p2 - eps1)) ;
			Assert.AreEqual(Side.In, l.Classify(p2 + eps2)) ;
			Assert.AreEqual(Side.Negative, l.Classify(p2 - eps2)) ;
		}

		[Test]
		public void TestContains()
		{
			Line2D line = new Line2D(new Point2D(2, 3), new Direction2D(1,0)) ;
			Assert.IsTrue( !line.Contains(new Point2D(2,2))) ;
			Assert.IsTrue( line.Contains(new Point2D(2,3))) ;
			Assert.IsTrue( !line.Contains(new Point2D(2,4))) ;
		}

		/// <summary>
		/// The line is y = 3. Point p1 is 2 below it and p3 is 3 above it, so the signed distances
		/// are -2 and 3. The expected values stay the same for every t, so each transformation
		/// passed in must keep both distances and the side a point lies on.
		/// </summary>
		public void DoTestDistance(Transformation2D t)
		{
			Line2D line = new Line2D(new Point2D(2,3), new Direction2D(1,0)) ;
			Point2D p1 = new Point2D(1,1) ;
			Point2D p2 = new Point2D(2,3) ;
			Point2D p3 = new Point2D(3,6) ;

			line = line.Transform(t) ;
			p1 = p1.Transform(t) ;
			p2 = p2.Transform(t) ;
			p3 = p3.Transform(t) ;

			double eps = 1E-7 ;

			Assert.AreEqual(2, line.GetDistance(p1), eps) ;
			Assert.AreEqual(0, line.GetDistance(p2), eps) ;
			Assert.AreEqual(3, line.GetDistance(p3), eps) ;

			Assert.AreEqual(-2, line.GetSignedDistance(p1), eps) ;
			Assert.AreEqual(0, line.GetSignedDistance(p2), eps) ;
			Assert.AreEqual(3, line.GetSignedDistance(p3), eps) ;
		}

		[Test]
		public void TestDistance()
		{
			foreach (Transformation2D t in TestUtil.Rotations2D)
			{
				DoTestDistance(t) ;
			}
		}

		[Test]
		public void TestIntersection()
		{
			foreach (Transformation2D t in TestUtil.Rotations2D)
			{
				// The line is the y axis, and each line2 passes through (1,0). Expected points are
				// mapped by t, so the results must follow the transformation.
				Line2D line = new Line2D(new Point2D(0, 0), new Direction2D(0,1)) ;
				Point2D o = new Point2D(1, 0) ;
				line = line.Transform(t) ;

				Line2D line2 ;
				line2 = new Line2D(o, new Direction2D(-1, -1)).Transform(t) ;
				Assert.AreEqual(new Point2D(0, -1).Transform(t), line.GetIntersection(line2)) ;
				Assert.IsTrue(line.Intersects(line2)) ;

				line2 = new Line2D(o, new Direction2D(-1, 0)).Transform(t) ;
				// The origin is expected without being transformed, which holds only while every t
				// maps the origin to itself.
				Assert.AreEqual(new Point2D(0, 0), line.GetIntersection(line2)) ;
				Assert.IsTrue(line.Intersects(line2)) ;

				line2 = new Line2D(o, new Direction2D(-1, 1)).Transform(t) ;
				Assert.AreEqual(new Point2D(0, 1).Transform(t), line.GetIntersection(line2)) ;
				Assert.IsTrue(line.Intersects(line2)) ;

				// A vertical line through (1,0) is parallel to the y axis, in either direction.
				// GetIntersection returns null for it, and Intersects returns false.
				line2 = new Line2D(o, new Direction2D(0,-1)).Transform(t) ;
				Assert.AreEqual(null, line.GetIntersection(line2)) ;
				Assert.IsTrue( !line.Intersects(line2)) ;

				line2 = new Line2D(o, new Direction2D(0,1)).Transform(t) ;
				Assert.AreEqual(null, line.GetIntersection(line2)) ;
				Assert.IsTrue(! line.Intersects(line2)) ;

				line2 = new Line2D(o, new Direction2D(1,-1)).Transform(t) ;
				Assert.AreEqual(new Point2D(0, 1).Transform(t), line.GetIntersection(line2)) ;
				Assert.IsTrue(line.Intersects(line2)) ;

				line2 = new Line2D(o, new Direction2D(1, 0)).Transform(t) ;
				Assert.AreEqual(new Point2D(0, 0), line.GetIntersection(line2)) ;
				Assert.IsTrue(line.Intersects(line2)) ;

				line2 = new Line2D(o, new Direction2D(1, 1)).Transform(t) ;
				Assert.AreEqual(new Point2D(0, -1).Transform(t), line.GetIntersection(line2)) ;
				Assert.IsTrue(line.Intersects(line2)) ;
			}

			// Intersection should change continuously.
			int countNotNull = 0 ;
			int countNull = 0 ;
			for (int i = -10 ; i <= 10 ; ++i)
			{
				Line2D line1 = new Line2D(new Point2D(0,0), new Point2D(1,0)) ;
				Line2D line2 = new Line2D(new Point2D(0,1), new Point2D(1,1 + i*0.000002)) ;

				Point2D p = line1.GetIntersection(line2) ;
				if (p != null)
				{
					Assert.IsTrue(line1.Contains(p)) ;
					Assert.IsTrue(line2.Contains(p)) ;
					Assert.IsTrue(line1.GetDirection() != line2.GetDirection()) ;
					// An intersection point must already lie on both lines, so projecting it onto
					// either line must leave it unchanged.
					Assert.AreEqual(p, line1.GetProjection(p)) ;
					Assert.AreEqual(p, line2.GetProjection(p)) ;
					Assert.IsTrue(line1.Intersects(line2)) ;
					Assert.IsTrue(line2.Intersects(line1)) ;
					countNotNull++ ;
				}
				else
				{
					Assert.IsTrue(line1.GetDirection().Equals(line2.GetDirection())) ;
					Assert.IsTrue(! line1.Intersects(line2)) ;
					Assert.IsTrue(! line2.Intersects(line1)) ;
					countNull++ ;
				}

				// symmetry check
				Assert.AreEqual(line2.GetIntersection(line1), p) ;
			}
			Assert.IsTrue(countNotNull > 2) ;
			Assert.IsTrue(countNull > 2) ;
		}

		[Test]
		public void TestInverse()
		{
			foreach (Line2D line in _lines)
			{
				// GetInverse reverses the direction, and inverting twice must give back an equal
				// line.
				Assert.AreEqual(line.GetDirection(), -line.GetInverse().GetDirection()) ;
				Assert.AreEqual(line, line.GetInverse().GetInverse()) ;
			}
		}

		[Test]
		public void TestIsHorizontal()
		{
			Point2D p = new Point2D(2, 3) ;

			Line2D line ;
			line = new Line2D(p, new Direction2D(1,0)) ;
			Assert.IsTrue(line.IsHorizontal) ;
			Assert.IsTrue(!line.IsVertical) ;

			line = new Line2D(p, new Direction2D(0,1)) ;
			Assert.IsTrue(!line.IsHorizontal) ;
			Assert.IsTrue(line.IsVertical) ;

			line = new Line2D(p, new Direction2D(-1,-1)) ;
			Assert.IsTrue(!line.IsHorizontal) ;
			Assert.IsTrue(!line.IsVertical) ;

			int countHorizontal = 0 ;
			int countNotHorizontal = 0 ;
			for (int i = -10 ; i <= 10 ; i++)
			{
				// The tilt is i*2e-6. Small tilts must count as horizontal and also compare equal
				// to Direction2D.X, while larger tilts must fail both checks, so both counts must
				// exceed 2.
				line = new Line2D(p, new Direction2D(1, i*2e-6)) ;
				if (line.IsHorizontal)
				{
					Assert.AreEqual(Direction2D.X, line.GetDirection()) ;
					countHorizontal++ ;
				}
				else
				{
					Assert.IsTrue(Direction2D.X != line.GetDirection()) ;
					countNotHorizontal++ ;
				}
			}

			Assert.IsTrue(countHorizontal > 2 && countNotHorizontal > 2) ;

			// The same two counters are reused here to count vertical and non-vertical lines.
			countHorizontal = 0 ;
			countNotHorizontal = 0 ;
			for (int i = -10 ; i <= 10 ; i++)
			{
				line = new Line2D(p, new Direction2D(i*2e-6, 1)) ;
				if (line.IsVertical)
				{
					Assert.AreEqual(Direction2D.Y, line.GetDirection()) ;
					countHorizontal++ ;
				}
				else
				{
					Assert.IsTrue(Direction2D.Y != line.GetDirection()) ;
					countNotHorizontal++ ;
				}
			}

			Assert.IsTrue(countHorizontal > 2 && countNotHorizontal > 2) ;
		}

		[Test]
		public void TestOrthogonal()
		{
			Point2D p = new Point2D(0,0) ;

			Line2D line = new Line2D(p, new Direction2D(1, 0)) ;
			// GetOrthogonal(p) passes through the foot of p on the line and points in the line's
			// direction turned left. For the x axis and (2,3), the foot is (2,0) and the new
			// direction is (0,1).
			Assert.AreEqual(new Line2D(new Point2D(2,0), new Direction2D(0,1)), line.GetOrthogonal(new Point2D(2,3))) ;

			line = new Line2D(p, new Direction2D(0, 1)) ;
			Assert.AreEqual(new Line2D(new Point2D(0,3), new Direction2D(-1,0)), line.GetOrthogonal(new Point2D(2,3))) ;

			line = new Line2D(p, new Direction2D(-1, -1)) ;
			// The point (0,2) projects onto the diagonal through the origin at (1,1). Direction
			// (-1,-1) turned left is (1,-1).
			Assert.AreEqual(new Line2D(new Point2D(1,1), new Direction2D(1,-1)), line.GetOrthogonal(new Point2D(0,2))) ;
		}

		[Test]
		public void TestTransform()
		{
			Line2D l = new Line2D(new Point2D(0,0), new Point2D(1,2)) ;

			Assert.AreEqual(l, l.Transform(Transformation2D.Identity)) ;
			Assert.AreEqual(new Line2D(new Point2D(10,10), new Point2D(11,12)), l.Transform(Transformation2D.Translation(10,10))) ;
			// The translation (10,20) is 10 times the line's direction (1,2), so it slides the
			// line along itself and leaves it equal.
			Assert.AreEqual(l, l.Transform(Transformation2D.Translation(10, 20))) ;
			Assert.AreEqual(new Line2D(new Point2D(10, 20), new Point2D(11, 22)), l.Transform(Transformation2D.Scaling(10))) ;
			// A quarter turn maps the direction (1,2) to (-2,1).
			Assert.AreEqual(new Line2D(new Point2D(0,0), new Point2D(-2,1)), l.Transform(Transformation2D.Rotation(Math.PI/2))) ;
		}

		[Test]
		public void TestParallel()
		{
			Line2D l = new Line2D(new Point2D(0,0), new Point2D(1,0)) ;

			// A positive offset moves the line toward the side of its normal. For the x axis that
			// is +y, so the offset 2 gives y = 2.
			Assert.AreEqual(new Line2D(new Point2D(0,2), new Point2D(1,2)), l.GetParallel(2)) ;
			Assert.AreEqual(new Line2D(new Point2D(0,-2), new Point2D(1,-2)), l.GetParallel(-2)) ;
			Assert.AreEqual(l, l.GetParallel(0)) ;
		}

		[Test]
		public void TestClipWithEmptyBoundingBox()
		{
			foreach (Line2D l in _lines) {
				// Clipping against an empty box returns null for every line in the grid.
				Assert.AreEqual(null, l.Clip(BoundingBox2D.Empty)) ;
			}
		}

		[Test]
		public void TestClipHorizontalAndVerticalLines()
		{
			// The box spans x from -2 to 2 and y from -4 to 4. The clipped segment runs in the
			// same direction as the line, so reversing the line swaps the segment's endpoints.
			var box = new BoundingBox2D(-2, -4, 2, 4);
			Line2D line = new Line2D(new Point2D(0,0), new Point2D(0,1));
			Assert.AreEqual(new Segment2D(new Point2D(0,-4),new Point2D(0,4)), line.Clip(box));

			line = new Line2D(new Point2D(0,1), new Point2D(0,0));
			Assert.AreEqual(new Segment2D(new Point2D(0,4),new Point2D(0,-4)), line.Clip(box));

			line = new Line2D(new Point2D(0,0), new Point2D(1,0));
			Assert.AreEqual(new Segment2D(new Point2D(-2,0),new Point2D(2,0)), line.Clip(box));

			line = new Line2D(new Point2D(1,0), new Point2D(0,0));
			Assert.AreEqual(new Segment2D(new Point2D(2,0),new Point2D(-2,0)), line.Clip(box));

			line = new Line2D(new Point2D(-3,0), new Point2D(-3,1));
			// Lines that miss the box give null, not an empty segment.
			Assert.AreEqual(null, line.Clip(box));

			line = new Line2D(new Point2D(3,0), new Point2D(3,1));
			Assert.AreEqual(null, line.Clip(box));

			line = new Line2D(new Point2D(0,6), new Point2D(1,6));
			Assert.AreEqual(null, line.Clip(box));

			line = new Line2D(new Point2D(0,-6), new Point2D(1,-6));
			Assert.AreEqual(null, line.Clip(box));
		}

		[Test]
		public void TestClipDiagonalLines()
		{
			var box = new BoundingBox2D(-2, -4, 2, 4);
			Point2D topLeft = new Point2D(-2,0);
			Point2D bottomRight = new Point2D(0,4);
			// Both points lie on the box edge, so the clipped segment is exactly the span between
			// them.
			Assert.AreEqual(new Segment2D(topLeft,bottomRight), new Line2D(topLeft,bottomRight).Clip(box));
			Assert.AreEqual(new Segment2D(bottomRight,topLeft), new Line2D(bottomRight,topLeft).Clip(box));

			topLeft = new Point2D(-2,-4);
			bottomRight = new Point2D(2,4);
			Assert.AreEqual(new Segment2D(topLeft,bottomRight), new Line2D(topLeft,bottomRight).Clip(box));
			Assert.AreEqual(new Segment2D(bottomRight,topLeft), new Line2D(bottomRight,topLeft).Clip(box));

			topLeft = new Point2D(-2,-4);
			bottomRight = new Point2D(-3,-3);
			// This line touches the box only at its corner (-2,-4). Clip then returns a segment
			// whose two ends are that same point, not null.
			Assert.AreEqual(new Segment2D(topLeft, topLeft), new Line2D(topLeft,bottomRight).Clip(box));
			Assert.AreEqual(new Segment2D(topLeft, topLeft), new Line2D(bottomRight,topLeft).Clip(box));

			topLeft = new Point2D(-12,-14);
			bottomRight = new Point2D(-13,-13);
			Assert.IsNull(new Line2D(topLeft,bottomRight).Clip(box));
		}

		[Test]
		public void TestGetVertices()
		{
			Point2D p1 = new Point2D(0,0) ;
			Point2D p2 = new Point2D(2,0) ;

			Line2D line = new Line2D(p1,p2) ;

			Point2D[] vertices = line.GetVertices() ;

			// A line has no vertices, so GetVertices returns an empty array.
			Assert.AreEqual(0, vertices.Length) ;

		}


		[Test]
		public void TestIntersectCurve()
		{
			Point2D p1 = new Point2D(0,0) ;
			Point2D p2 = new Point2D(2,0) ;
			Point2D p3 = new Point2D(2,2) ;

			ICurve2D line = new Line2D(p2,p3) ;
			ICurve2D segment = new Segment2D(p1,p2) ;
			ICurve2D line2 = new Line2D(p1,p2) ;
			ICurve2D line3 = ((Line2D)line2).GetParallel(10) ;

			// When called through ICurve2D, intersections come back as an array. Parallel lines
			// give an empty array, not null.
			Point2D[] intersections = line.GetIntersection(segment) ;

			Assert.AreEqual(1, intersections.Length) ;
			Assert.AreEqual(p2, intersections[0]) ;

			intersections = line.GetIntersection(line2) ;

			Assert.AreEqual(1, intersections.Length) ;
			Assert.AreEqual(p2, intersections[0]) ;

			intersections = line2.GetIntersection(line3);
			Assert.AreEqual(0, intersections.Length) ;

		}

		[Test]
		public void TestToString()
		{
			Line2D l = new Line2D(Point2D.Origin, Direction2D.X) ;

			Assert.AreEqual("Line2D(Point2D(0, 0), Direction2D(1, 0))", l.ToString()) ;
		}

		[Test]
		public void TestNearestPoint()
		{
			Line2D l = new Line2D(Point2D.Origin, new Direction2D(1, 1)) ;
			// The point (-1,1) is perpendicular to direction (1,1), so the nearest point on the
			// line through the origin is the origin itself.
			Assert.AreEqual(Point2D.Origin, l.GetNearestPoint(new Point2D(-1,1))) ;
			Assert.AreEqual(new Point2D(1,1), l.GetNearestPoint(new Point2D(1,1))) ;
		}
	}
}
