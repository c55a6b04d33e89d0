/*
 * NUnit check that EnumerableTool.CountOf counts every occurrence of a value, giving 2 for the
 * repeated 2 and 0 for an absent value.
 */
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestEnumerableTool
    {
        [Test]
        public void TestCountOf()
        {
            var numbers = new[] { 1, 2, 2, 3 };

            Assert.AreEqual(1, EnumerableTool.CountOf(numbers, 1));
            Assert.AreEqual(2, EnumerableTool.CountOf(numbers, 2));
            Assert.AreEqual(1, EnumerableTool.CountOf(numbers, 3));
            Assert.AreEqual(0, EnumerableTool.CountOf(numbers, 4));
        }
    }
}
