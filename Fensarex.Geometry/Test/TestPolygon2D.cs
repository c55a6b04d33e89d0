/*
 * Exercises Polygon2D with NUnit: building it from an array or an ArrayList, rejecting vertex
 * lists that are too short or collinear, equality, and classifying points against a triangle and a
 * non-convex outline. Each test builds its own points and polygons, so no state is shared and the
 * tests can run in any order. In the classification tests, Side.On marks the boundary, Side.In the
 * interior and Side.Negative the outside.
 */
namespace Fensarex.Geometry.Test
{
	using System;
	using System.Collections;
	using Fensarex.Util.Test;
	using NUnit.Framework;

	[TestFixture]
	public class TestPolygon2D 
	{
		[Test]
		public void TestConstructors() 
		{
			Point2D a = new Point2D(0, 0);
			Point2D b = new Point2D(1, 0);
			Point2D c = new Point2D(0, 1);
			
			Polygon2D p1 = new Polygon2D(new Point2D[] {a, b, c});
			Assert.AreEqual(3, p1.Count);
			
			Polygon2D p2 = new Polygon2D(new ArrayList(new Point2D[] {a, b, c}));
			Assert.AreEqual(3, p2.Count);

			// The array and ArrayList constructors, given the same three vertices in the same
			// order, must produce equal polygons.
			Assert.AreEqual(p1, p2);
		}

		[Test]
		public void TestValidation() 
		{
			try 
			{
				new Polygon2D(new Point2D[] {Point2D.Origin});
				// Assert.Fail throws NUnit's own assertion exception rather than an
				// ArgumentException, so the catch below does not swallow it and the test fails if
				// the constructor accepts the input.
				Assert.Fail("Polygons should have at least three points");
			}
			catch (ArgumentException) 
			{
			}

			try 
			{
				Line2D l = new Line2D(Point2D.Origin, Direction2D.X);
				// Points at parameters 0, 1 and 2 along a line through the origin in the X
				// direction give three vertices, enough by count, so any rejection here comes from
				// collinearity alone.
				new Polygon2D(new Point2D[] {l.GetPoint(0), l.GetPoint(1), l.GetPoint(2)});
				Assert.Fail("Vertices should not be collinear");
			}
			catch (ArgumentException) 
			{
			}
		}

		[Test]
		public void TestEquality() 
		{
			Point2D a = new Point2D(0, 0);
			Point2D b = new Point2D(1, 0);
			Point2D c = new Point2D(0, 1);
			
			Polygon2D p1 = new Polygon2D(new Point2D[] {a, b, c});
			// p2 lists the same cyclic order starting from b, while p3 reverses the orientation;
			// p1 must equal p2 but not p3.
			Polygon2D p2 = new Polygon2D(new Point2D[] {b, c, a});
			Polygon2D p3 = new Polygon2D(new Point2D[] {c, b, a});

			Assert.AreEqual(p1, p2);
			Assert.IsFalse(p1.Equals(p3));

			// All three polygons go to the shared helpers, a mix of equal and unequal ones.
			TestTool.CheckEqualsAndGetHashCode(new object[] {p1, p2, p3});
			TestTool.CheckEqualityOperators(new object[] {p1, p2, p3});
		}

		[Test]
		public void TestClassify1() 
		{
			// Triangle with its base from (-1,-1) to (1,-1) and its apex at (0,1).
			ArrayList vertices = new ArrayList(new Point2D[] {new Point2D(-1, -1), new Point2D(1, -1), new Point2D(0, 1)});
			Polygon2D p = new Polygon2D(vertices);

			foreach (Point2D v in vertices) 
			{
				Assert.AreEqual(Side.On, p.Classify(v));
			}

			Assert.AreEqual(Side.In, p.Classify(new Point2D(0, 0)));

			// (0,-1) is the midpoint of the base, not a vertex, so it checks the edge interior.
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0, -1)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(0, 2)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(0, -2)));
			// On the left edge, x is -0.5 at y = 0, so (-2,0) lies outside.
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(-2, 0)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(2, 0)));
		}

		[Test]
		public void TestClassify2() 
		{
			// Non-convex outline with a rectangular notch cut in from the right side between y = 1
			// and y = 2, reaching in to x = 1.
			ArrayList points = new ArrayList(new Point2D[] {
																new Point2D(0, 0), 
																new Point2D(2, 0), 
																new Point2D(2, 1), 
																new Point2D(1, 1), 
																new Point2D(1, 2), 
																new Point2D(2, 2), 
																new Point2D(2, 3), 
																new Point2D(0, 3)});
			Polygon2D p = new Polygon2D(points);

			foreach (Point2D pt in points) 
			{
				Assert.AreEqual(Side.On, p.Classify(pt));
			}

			Assert.AreEqual(Side.On, p.Classify(new Point2D(0.5, 0)));
			// (1,0) lies on the bottom edge between vertices (0,0) and (2,0).
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1, 0)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1.5, 0)));

			Assert.AreEqual(Side.On, p.Classify(new Point2D(2, 0.5)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1.5, 1)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1, 1.5)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1.5, 2)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(2, 2.5)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1.5, 3)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(1, 3)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0.5, 3)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0, 2.5)));
			// (0,2) and (0,1) lie on the left edge at the same heights as the notch's horizontal
			// edges.
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0, 2)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0, 1.5)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0, 1)));
			Assert.AreEqual(Side.On, p.Classify(new Point2D(0, 0.5)));

			Assert.AreEqual(Side.In, p.Classify(new Point2D(1.5, 0.5)));
			// (1,0.5) and (1,2.5) sit directly below and above the notch's inner edge at x = 1,
			// yet remain inside.
			Assert.AreEqual(Side.In, p.Classify(new Point2D(1, 0.5)));
			Assert.AreEqual(Side.In, p.Classify(new Point2D(0.5, 1)));
			Assert.AreEqual(Side.In, p.Classify(new Point2D(0.5, 1.5)));
			Assert.AreEqual(Side.In, p.Classify(new Point2D(0.5, 2)));
			Assert.AreEqual(Side.In, p.Classify(new Point2D(1, 2.5)));
			Assert.AreEqual(Side.In, p.Classify(new Point2D(1.5, 2.5)));

			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(0, -1)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(1, -1)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(2, -1)));

			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(3, 0)));
			// (3,1) and (3,2) are outside at the same heights as the notch's horizontal edges.
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(3, 1)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(3, 2)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(3, 3)));
			
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(2, 4)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(1, 4)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(0, 4)));

			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(-1, 3)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(-1, 2)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(-1, 1)));
			Assert.AreEqual(Side.Negative, p.Classify(new Point2D(-1, 0)));
		}
	}
}
