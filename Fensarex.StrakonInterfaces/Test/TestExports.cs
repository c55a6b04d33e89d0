/*
 * Calls three marshalling exports: an int argument, a string by ref that comes back prefixed with
 * "hello ", and an int array by ref that comes back repeated four times.
 */
using NUnit.Framework;

namespace Fensarex.StrakonInterfaces.Test
{
    [TestFixture]
    public class TestExports
    {
        [Test]
        public void TestMarshallingExports()
        {
            Assert.AreEqual(4712, Exports.IntArgFunc(1));

            var s = "world";
            Exports.StringRefFunc(ref s);
            Assert.AreEqual("hello world", s);

            var a = new[] { 1, 2 };
            Exports.IntArrayRefFunc(ref a);
            Assert.AreEqual(new[] { 1, 2, 1, 2, 1, 2, 1, 2 }, a);
        }
    }
}
