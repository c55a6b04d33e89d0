/*
 * Checks that IntSize2D formats its width and height in ToString.
 */
using NUnit.Framework;

namespace Fensarex.Geometry.Test
{
	[TestFixture]
	public class TestIntSize2D
	{
		[Test]
		public void TestToString()
		{
			IntSize2D s = new IntSize2D(300, 200);
			Assert.AreEqual("IntSize2D(300, 200)", s.ToString());
		}
	}
}
