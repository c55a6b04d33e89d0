/*
 * Tests Direction3D, the 3D unit direction. It covers normalization on construction, equality by
 * direction regardless of length, negation, scalar multiplication, orthogonality with tolerance,
 * indexing and transformation. It also checks both forms of GetOrthogonal: the one-argument form
 * picks some perpendicular direction, and the two-argument form completes a mutually perpendicular
 * set and must refuse a parallel or opposite partner.
 */
using System;
using NUnit.Framework;
using Fensarex.Util.Test;

namespace Fensarex.Geometry.Test
{
	[TestFixture]
	public class TestDirection3D
	{
		[Test] public void TestConstructors()
		{
			Direction3D xCopy = Direction3D.X;
			Direction3D x = new Direction3D(1,0,0);
			Direction3D x2 = new Direction3D(new Vector3D(0,-2,0));
			Direction3D xyz = new Direction3D(1,1,1);
			Assert.AreEqual(1, x.DX);
			Assert.AreEqual(0, x.DY);
			Assert.AreEqual(0, x2.DX);
			Assert.AreEqual(-1, x2.DY);
			// (1,1,1) has length √3, so each stored component is 1/√3.
			Assert.AreEqual(1/Math.Sqrt(3), xyz.DX);
			Assert.AreEqual(1/Math.Sqrt(3), xyz.DY);
			Assert.AreEqual(1/Math.Sqrt(3), xyz.DZ);
			TestTool.CheckEqualsAndGetHashCode(xCopy, x, x2, xyz);
			TestTool.CheckEqualityOperators(xCopy, x, x2, xyz);
		}

		[Test] public void TestEquality()
		{
			Assert.AreEqual(
				new Direction3D(1,1,1),
				new Direction3D(10,10,10));
			Assert.IsTrue(
				new Direction3D(-1,1,1) != new Direction3D(10,10,10));
			Assert.IsTrue(
				new Direction3D(-1,-1,-1) != new Direction3D(10,10,10));
			Assert.IsTrue(
				new Direction3D(1,0,0) != new Direction3D(0,1,0));
		}
		
		[Test] public void TestNegate()
		{
			Direction3D d = new Direction3D(1,2,3);
			Assert.AreEqual(new Direction3D(-1,-2,-3), -d);
			Assert.AreEqual(d, -(-d));
		}
		
		[Test] public void TestScalarMultiplication()
		{
			Assert.AreEqual(new Vector3D(5,0,0), new Direction3D(1,0,0) * 5);
			Assert.AreEqual(new Vector3D(0,5,0), new Direction3D(0,1,0) * 5);
			Assert.AreEqual(new Vector3D(0,0,5), new Direction3D(0,0,1) * 5);
		}
		
		[Test] public void TestOrthogonal()
		{
			Direction3D dir = new Direction3D(0,1,1);
			// For (0,1,1), X is the expected perpendicular, and negating the input must not flip
			// the result's sign.
			Assert.AreEqual(Direction3D.X, dir.GetOrthogonal());
			Assert.AreEqual(Direction3D.X, (-dir).GetOrthogonal());
			dir = new Direction3D(1,0,1);
			Assert.AreEqual(Direction3D.Y, dir.GetOrthogonal());
			Assert.AreEqual(Direction3D.Y, (-dir).GetOrthogonal());
			dir = new Direction3D(1,1,0);
			Assert.AreEqual(Direction3D.Z, dir.GetOrthogonal());
			Assert.AreEqual(Direction3D.Z, (-dir).GetOrthogonal());
			
			dir = new Direction3D(1,1,1);
			Assert.IsTrue(dir.IsOrthogonal(dir.GetOrthogonal()));
		}

		/// <summary>
		/// d2 is perpendicular to X, and d3 is perpendicular to both. After each rotation from
		/// TestUtil, the three must stay pairwise distinct, not opposite and orthogonal.
		/// </summary>
		[Test] public void TestGetOrthogonalYieldsThreeDifferentDirections()
		{
			foreach(Transformation3D trans in TestUtil.Rotations3D)
			{
				Direction3D d1 = new Direction3D(1, 0, 0);
				Direction3D d2 = d1.GetOrthogonal();
				Direction3D d3 = d1.GetOrthogonal(d2);
				d1 = d1.Transform(trans);
				d2 = d2.Transform(trans);
				d3 = d3.Transform(trans);
				Assert.IsTrue(d1 != d2);
				Assert.IsTrue(d1 != d3);
				Assert.IsTrue(d2 != d3);

				Assert.IsTrue(d1 != -d2);
				Assert.IsTrue(d1 != -d3);
				Assert.IsTrue(d2 != -d3);

				Assert.IsTrue(d1.IsOrthogonal(d2));
				Assert.IsTrue(d1.IsOrthogonal(d3));
				Assert.IsTrue(d2.IsOrthogonal(d3));
			}
		}

		[Test] public void TestGetOrthogonalFails()
		{
			try
			{
				// Asking for a direction perpendicular to X and to X itself, or to −X, has no
				// single answer and must throw.
				Direction3D.X.GetOrthogonal(Direction3D.X);
				Assert.Fail("d1 == d2 => d1.GetOrthogonal(d2) should fail");
			}
			catch {}
			try
			{
				Direction3D.X.GetOrthogonal(-Direction3D.X);
				Assert.Fail("d1 == -d2 => d1.GetOrthogonal(d2) should fail");
			}
			catch {}
		}
		
		[Test] public void TestIsOrthogonal()
		{
			Assert.IsTrue(!new Direction3D(2,2,0).IsOrthogonal(new Direction3D(20,20,0)));
			Assert.IsTrue(!new Direction3D(0,1,0).IsOrthogonal(new Direction3D(0,-1,0)));
			Assert.IsTrue(!new Direction3D(1,0,0).IsOrthogonal(new Direction3D(1,1,0)));
			Assert.IsTrue(new Direction3D(1,0,0).IsOrthogonal(new Direction3D(0,10,0)));

			int orthoCounter = 0;
			int otherCounter = 0;
			// test if epsilon still yields non-ortho.ness for small vectors:
			for(int i = -10; i <= 10; i ++)
			{
				// Mirrors the 2D tolerance test: of 21 slightly tilted copies of Y, those judged
				// orthogonal to X must equal Y. More than two must land on each side.
				Direction3D d = new Direction3D(i * 2.0000000000000003e-06, 1, 0);
				if(d.IsOrthogonal(Direction3D.X))
				{
					Assert.AreEqual(d, Direction3D.Y);
					orthoCounter ++;
				}
				else
				{
					Assert.IsTrue(d != Direction3D.Y);
					otherCounter ++;
				}
			}
			Assert.IsTrue(orthoCounter > 2 && otherCounter > 2);
		}
		
		[Test] public void TestAccessors()
		{
			Direction3D r = new Direction3D(1, 2, 3);
			Assert.AreEqual(r.DX, r[0]);
			Assert.AreEqual(r.DY, r[1]);
			Assert.AreEqual(r.DZ, r[2]);
		}
		
		[Test] public void TestVector()
		{
			Assert.AreEqual(
				new Vector3D(1,0,0), new Direction3D(1,0,0).ToVector());
		}
		
		[Test] public void TestTransform()
		{
			Direction3D d = new Direction3D(1,1,1);
			Assert.AreEqual(d, d.Transform(Transformation3D.Identity));
			Assert.AreEqual(d, d.Transform(Transformation3D.Translation(10,20,30)));
			Assert.AreEqual(d, d.Transform(Transformation3D.Scaling(10)));
			// A quarter turn about Z maps (x,y,z) to (−y,x,z), so (1,1,1) becomes (−1,1,1).
			Assert.AreEqual(new Direction3D(-1,1,1),
				d.Transform(Transformation3D.Rotation(Direction3D.Z, Math.PI/2)));
		}
	}
}
