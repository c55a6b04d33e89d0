/*
 * NUnit checks for ArrayTool's helpers on int arrays: membership, index of the first match,
 * equality that ignores order, and equality up to rotation.
 */
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestArrayTool
    {
        /// <summary>
        /// The repeated 2 shows that IndexOf reports the first occurrence (index 1), and it leaves
        /// 3 at index 3.
        /// </summary>
        private readonly int[] _numbers = new[] { 1, 2, 2, 3 };

        [Test]
        public void TestContains()
        {
            Assert.IsTrue(ArrayTool.Contains(_numbers, 1));
            Assert.IsTrue(ArrayTool.Contains(_numbers, 2));
            Assert.IsTrue(ArrayTool.Contains(_numbers, 3));
            Assert.IsFalse(ArrayTool.Contains(_numbers, 4));
        }

        [Test]
        public void TestIndexOf()
        {
            Assert.AreEqual(0, ArrayTool.IndexOf(_numbers, 1));
            Assert.AreEqual(1, ArrayTool.IndexOf(_numbers, 2));
            Assert.AreEqual(3, ArrayTool.IndexOf(_numbers, 3));
            // A value that is absent gives -1.
            Assert.AreEqual(-1, ArrayTool.IndexOf(_numbers, 4));
        }

        [Test]
        public void TestEqualsPermutated()
        {
            // Order is ignored but counts matter: {1,2,3,3} and {1,2,3,4} differ with the
            // arguments in either order, and arrays of different length never match.
            Assert.IsTrue(ArrayTool.EqualsPermutated(new int[0], new int[0]));
            Assert.IsTrue(ArrayTool.EqualsPermutated(new []{1}, new []{1}));
            Assert.IsTrue(ArrayTool.EqualsPermutated(new []{1,2}, new []{2,1}));
            Assert.IsTrue(ArrayTool.EqualsPermutated(new []{1,2,3}, new []{2,1,3}));
            Assert.IsFalse(ArrayTool.EqualsPermutated(new []{1,2,3}, new []{1,2,3,4}));
            Assert.IsFalse(ArrayTool.EqualsPermutated(new []{1,2,3,3}, new []{1,2,3,4}));
            Assert.IsFalse(ArrayTool.EqualsPermutated(new []{1,2,3,4}, new []{1,2,3,3}));
        }

        [Test]
        public void TestEqualsRotated()
        {
            // Empty and single-element arrays count as equal. {2,3,1} and {3,1,2} are {1,2,3}
            // shifted left by one and by two, while the reversed {3,2,1} is not a rotation.
            Assert.IsTrue(ArrayTool.EqualsRotated(new int[0], new int[0]));
            Assert.IsTrue(ArrayTool.EqualsRotated(new[] { 1 }, new[] { 1 }));
            Assert.IsTrue(ArrayTool.EqualsRotated(new[] { 1, 2 }, new[] { 2, 1 }));
            Assert.IsTrue(ArrayTool.EqualsRotated(new[] { 1, 2, 3 }, new[] { 2, 3, 1 }));
            Assert.IsTrue(ArrayTool.EqualsRotated(new[] { 1, 2, 3 }, new[] { 3, 1, 2 }));
            Assert.IsFalse(ArrayTool.EqualsRotated(new[] { 1, 2, 3 }, new[] { 3, 2, 1 }));
            Assert.IsFalse(ArrayTool.EqualsRotated(new[] { 1, 2, 3 }, new[] { 1, 2, 3, 4 }));
        }

    }
}
