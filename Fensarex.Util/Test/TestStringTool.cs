/*
 * NUnit tests for StringTool: Format applied to a double, and GetPrefix returning the text before
 * the first '|' or the whole string when no separator is present.
 */
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestStringTool
    {
        [Test]
        public void TestFormat()
        {
            Assert.AreEqual("12.34", StringTool.Format("{0}", 12.34));
        }

        [Test]
        public void TestGetPrefix()
        {
            Assert.AreEqual("", StringTool.GetPrefix("", '|'));
            Assert.AreEqual("abc", StringTool.GetPrefix("abc", '|'));
            Assert.AreEqual("abc", StringTool.GetPrefix("abc|def", '|'));
        }
    }
}
