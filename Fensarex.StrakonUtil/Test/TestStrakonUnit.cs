/*
 * Converts 2.5 centimetres into millimetres and expects exactly 25.
 */
using Fensarex.Util;
using NUnit.Framework;

namespace Fensarex.StrakonUtil.Test
{
	[TestFixture]
	public class TestStrakonUnit
	{
		[Test]
		public void TestConvertIntoMillimetres()
		{
			Assert.AreEqual(25.0, StrakonUnit.ConvertFromToAndRound(2.5, Unit.Centimeter, Unit.Millimeter));
		}
	}
}
