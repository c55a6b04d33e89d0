/*
 * Checks that fixed arrays from native mock functions reach C# with their count, element order and
 * each struct's int and string fields intact. An empty native array must arrive as a collection
 * with Count 0. Unlike the other fixtures, this one sets no working directory and registers no
 * callbacks.
 */
using NUnit.Framework;
using System;
using System.Linq;
namespace Fensarex.StrakonInterfaces.Test
{
    [TestFixture]
    public class TestSWIGInterop
    {
        [Test]
        public void TestDkCoreArrayCountSwipInteropTestStruct()
        {
            var result = DkPropApi.dkpropapi.mockReturnSwigInteropTestStructArray();
            Assert.AreEqual(3, result.Count);
            Assert.AreEqual(1, result[0].a);
            Assert.AreEqual("test", result[0].b);
            Assert.AreEqual(2, result[0].c);
            Assert.AreEqual(3, result[1].a);
            Assert.AreEqual("test2", result[1].b);
            Assert.AreEqual(4, result[1].c);
            Assert.AreEqual(5, result[2].a);
            Assert.AreEqual("test3", result[2].b);
            Assert.AreEqual(6, result[2].c);
        }

        [Test]
        public void TestDkCoreArrayIsEmptySwipInteropTestStruct()
        {
            var result = DkPropApi.dkpropapi.mockReturnEmptySwigInteropTestStructArray();
            Assert.AreEqual(0, result.Count);
        }

    }
}
