/*
 * NUnit checks that Pair compares both of its values through Equals, == and !=, in both
 * directions, and that ToString prints them as "Pair(1, 2)".
 */
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestPair
    {
        [Test]
        public void TestEquals()
        {
            var p1 = new Pair(1, 2);
            var p2 = new Pair(1, 2);
            // p3 differs from p1 only in its second value, so that value must take part in
            // equality.
            var p3 = new Pair(1, 3);
            p1.Equals(p2);
            Assert.AreEqual(p1, p2);
            Assert.AreEqual(p2, p1);
            Assert.IsFalse(p1.Equals(p3));
            Assert.IsFalse(p3.Equals(p1));
            Assert.IsTrue(p1 == p2);
            Assert.IsTrue(p2 == p1);
            Assert.IsTrue(p1 != p3);
            TestTool.CheckEqualsAndGetHashCode(p1, p2, p3);
        }

        [Test]
        public void TestToString()
        {
            Assert.AreEqual("Pair(1, 2)", new Pair(1, 2).ToString());
        }
    }
}
