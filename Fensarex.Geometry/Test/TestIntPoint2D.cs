/*
 * Checks that IntPoint2D can be built by transforming a Point2D, prints as "IntPoint2D(x, y)", and
 * yields a Point2D when transformed.
 */
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
	#region public class TestIntPoint2D
	[TestFixture] public class TestIntPoint2D
	{
		[Test] public void TestTransformingConstructor()
		{
			Assert.AreEqual(
				new IntPoint2D(1,2),
				new IntPoint2D(Point2D.Origin, Transformation2D.Translation(1,2))
				);
		}

		[Test] public void TestToString()
		{
			IntPoint2D p1 = new IntPoint2D(1,2);
			Assert.AreEqual("IntPoint2D(1, 2)", p1.ToString());
		}
		
		[Test] public void TestTransform()
		{
			IntPoint2D p = new IntPoint2D(1,2);
			// Transform returns a Point2D: scaling (1,2) by 10 gives (10,20).
			Assert.AreEqual(new Point2D(10,20),
				p.Transform(
					Transformation2D.Scaling(10)));
		}
	}
	#endregion
}
