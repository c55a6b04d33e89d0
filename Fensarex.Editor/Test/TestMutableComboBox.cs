using NUnit.Framework;
using Fensarex.Editor.Dynabar;

namespace Fensarex.Editor.Test
{
    [TestFixture]
    public class TestMutableComboBox
    {
        [Test]
        public void InsertModesAndSelectionNotification()
        {
            var append = new MutableComboBox(new[] { "b", "d" }, 0, MutableComboBox.InsertMode.Append);
            // AppendItem returns the new index: 2, after "b" and "d".
            Assert.AreEqual(2, append.AppendItem("a"));
            CollectionAssert.AreEqual(new[] { "b", "d", "a" }, append.items());

            // Sorted insert keeps the selected item selected and refuses a text it holds already.
            var sorted = new MutableComboBox(new[] { "b", "d" }, 1, MutableComboBox.InsertMode.Sort);
            // "c" sorts in at index 1, between "b" and "d". The duplicate gives -1.
            Assert.AreEqual(1, sorted.InsertUniqueItemSorted("c"));
            Assert.AreEqual(-1, sorted.InsertUniqueItemSorted("c"));
            CollectionAssert.AreEqual(new[] { "b", "c", "d" }, sorted.items());
            Assert.AreEqual(2, sorted.SelectedItemIndex());

            var repl = new MutableComboBox(new[] { "b" }, 0, MutableComboBox.InsertMode.Repl);
            // A combo box built in Repl mode reports DoNotInsert.
            Assert.AreEqual(MutableComboBox.InsertMode.DoNotInsert, repl.GetInsertMode());

            int notified = 0;
            sorted.SelectedItemIndexChanged += (s, e) => notified++;
            // Index 2 is already selected, so only the change to 0 notifies.
            sorted.OnSelectedItemIndexChanged(2);
            sorted.OnSelectedItemIndexChanged(0);
            Assert.AreEqual(1, notified);
            Assert.AreEqual(0, sorted.SelectedItemIndex());
        }
    }
}
