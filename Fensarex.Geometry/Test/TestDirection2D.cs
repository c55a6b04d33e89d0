/*
 * Tests Direction2D, a 2D direction built from components, a vector or an angle. The constructor
 * scales its input to unit length and rejects the zero vector, so directions differing only in
 * length compare equal. Further checks cover negation, orthogonality with a tolerance, indexing,
 * conversion to a vector, rotation, angle round-trips and scalar multiplication.
 */
using NUnit.Framework;
using System;
using Fensarex.Util;

namespace Fensarex.Geometry.Test
{
	[TestFixture]
	public class TestDirection2D
	{
		[Test] public void TestConstructors()
		{
			Direction2D r = new Direction2D(1,0);
			// The vector (0,−2) is stored as (0,−1): only the direction survives, not the length.
			Direction2D r2 = new Direction2D(new Vector2D(0,-2));
			Assert.AreEqual(1, r.DX);
			Assert.AreEqual(0, r.DY);
			Assert.AreEqual(0, r2.DX);
			Assert.AreEqual(-1, r2.DY);
		}
		
		[Test] public void ConstructorFail()
		{
			Assert.Throws<ArgumentException>(
				delegate
				{
					new Direction2D(0,0);
				});
		}
		
		[Test] public void TestEquality()
		{
			Direction2D d1 = new Direction2D(0,1);
			Direction2D d2 = new Direction2D(0,1);
			Direction2D d3 = new Direction2D(1,1);
			Direction2D d4 = new Direction2D(10,10);
			Assert.AreEqual(d1, d2);
			// (1,1) and (10,10) normalize to the same unit vector, so they are equal.
			Assert.AreEqual(d3, d4);
			Assert.IsTrue(!d1.Equals(d3));
			
			Fensarex.Util.Test.TestTool.CheckEqualsAndGetHashCode(d1, d2, d3, d4);
			Fensarex.Util.Test.TestTool.CheckEqualityOperators(d1, d2, d3, d4);
		}
		
		[Test] public void TestNegate()
		{
			Direction2D d = new Direction2D(1,2);
			Assert.AreEqual(new Direction2D(-1,-2), -d);
			Assert.AreEqual(d, -(-d));
		}
		
		[Test] public void TestIsOrthogonal()
		{
			Assert.IsTrue(!new Direction2D(2,2).IsOrthogonal(new Direction2D(20,20)));
			// Opposite directions are parallel, not orthogonal.
			Assert.IsTrue(!new Direction2D(0,1).IsOrthogonal(new Direction2D(0,-1)));
			Assert.IsTrue(!new Direction2D(1,0).IsOrthogonal(new Direction2D(1,1)));
			Assert.IsTrue(new Direction2D(1,0).IsOrthogonal(new Direction2D(0,10)));

			int orthoCounter = 0;
			int otherCounter = 0;
			// test if epsilon still yields non-ortho.ness for small vectors:
			for(int i = -10; i <= 10; i++)
			{
				// Tilts (0,1) by i steps for i from −10 to 10, giving 21 cases. A direction may
				// count as orthogonal to X only if it also equals Y. The final assert needs more
				// than two cases on each side, so the tolerance must be wider than zero yet
				// narrower than the tested range.
				Direction2D d2 = new Direction2D(i*2.0000000000000003e-06, 1);
				if(d2.IsOrthogonal(Direction2D.X))
				{
					Assert.AreEqual(d2, Direction2D.Y);
					orthoCounter++;
				}
				else
				{
					Assert.IsTrue(d2 != Direction2D.Y);
					otherCounter++;
				}
			}
			Assert.IsTrue(orthoCounter > 2 && otherCounter > 2);
		}
		
		[Test] public void TestAccessors()
		{
			Direction2D r = new Direction2D(1, -2);
			Assert.AreEqual(r.DX, r[0]);
			Assert.AreEqual(r.DY, r[1]);
		}
		
		[Test] public void TestVector()
		{
			Assert.AreEqual(new Vector2D(1,0), new Direction2D(1,0).ToVector());
		}
		
		[Test] public void TestGetOrthogonal()
		{
			Direction2D d = new Direction2D(1,-1);
			// (1,−1) rotated counterclockwise by 90°, (x,y) → (−y,x), gives (1,1).
			Assert.AreEqual(new Direction2D(1,1), d.GetOrthogonal());
		}
		
		[Test] public void TestScalarMultiplication()
		{
			Assert.AreEqual(new Vector2D(5,0), new Direction2D(1,0) * 5);
			Assert.AreEqual(new Vector2D(0,5), new Direction2D(0,1) * 5);
		}
		
		[Test] public void TestTransform()
		{
			Direction2D d = new Direction2D(1,1);
			Assert.AreEqual(d, d.Transform(Transformation2D.Identity));
			// Translation and uniform scaling leave a direction unchanged. Only rotation changes
			// it.
			Assert.AreEqual(d, d.Transform(Transformation2D.Translation(10,20)));
			Assert.AreEqual(d, d.Transform(Transformation2D.Scaling(10)));
			Assert.AreEqual(new Direction2D(-1,1),
				d.Transform(Transformation2D.Rotation(Math.PI/2)));
		}
		
		[Test] public void TestGetAngle()
		{
			Direction2D d = new Direction2D(1, 0);
			double angle = 0;
			// GetAngle must return angles in 0 to 360 degrees, for example 315° rather than −45°
			// for (1,−1). Constructing from that angle must give back an equal direction.
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));
			
			d = new Direction2D(1, 1);
			angle = Angle.DegreeToRadiant(45);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));

			d = new Direction2D(0, 1);
			angle = Angle.DegreeToRadiant(90);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));

			d = new Direction2D(-1, 1);
			angle = Angle.DegreeToRadiant(135);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));
			
			d = new Direction2D(-1, 0);
			angle = Angle.DegreeToRadiant(180);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));
			
			d = new Direction2D(-1, -1);
			angle = Angle.DegreeToRadiant(225);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));
			
			d = new Direction2D(0, -1);
			angle = Angle.DegreeToRadiant(270);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));

			d = new Direction2D(1, -1);
			angle = Angle.DegreeToRadiant(315);
			Assert.IsTrue(Angle.Equals(angle, d.GetAngle()));
			Assert.AreEqual(d, new Direction2D(angle));
		}

		[Test] public void TestAngleConsistency()
		{
			Direction2D d1 = new Direction2D(1, 0);
			Direction2D d2 = new Direction2D(1, 9e-06);
			Direction2D d3 = new Direction2D(1, 1.1000000000000001e-05);
			// The asserts require a y of 9e-06 to count as equal to (1,0) and a y of 1.1e-05 as
			// different, and the angle comparison must agree with that equality in both cases.
			Assert.AreEqual(d1, d2);
			Assert.IsTrue(Angle.Equals(d1.GetAngle(), d2.GetAngle()));
			Assert.IsTrue(d1 != d3);
			Assert.IsTrue(!Angle.Equals(d1.GetAngle(), d3.GetAngle()));
		}
		
		[Test] public void TestToString()
		{
			Assert.AreEqual("Direction2D(1, 0)",
				new Direction2D(1, 0).ToString());
		}
	}
}
