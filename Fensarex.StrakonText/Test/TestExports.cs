/*
 * GetText takes a chapter name, a record number and a length limit, and reports through errorCode.
 * Lookups succeed for chapter names written with a hyphen, a space and an underscore.
 */
using NUnit.Framework;

namespace Fensarex.StrakonText.Test
{
    [TestFixture]
    public class TestExports
    {
        [Test]
        public void GetTextFindsRecordInChapter()
        {
            int errorCode;
            Assert.AreEqual("Wand - Decke", Exports.GetText("Test-Kapitel", 7, 100, out errorCode));
            Assert.AreEqual(0, errorCode);
            Assert.AreEqual("Aeins Bzwei", Exports.GetText("Test Kapitel", 8, 100, out errorCode));
            Assert.AreEqual(0, errorCode);
            // A limit of 4 cuts the text to "Wand" and sets errorCode to 10008 instead of 0.
            Assert.AreEqual("Wand", Exports.GetText("Test_Kapitel", 7, 4, out errorCode));
            Assert.AreEqual(10008, errorCode);
        }

        [Test]
        public void GetTextOfMissingChapterGivesNoChapter()
        {
            int errorCode;
            Assert.AreEqual("", Exports.GetText("Kein Kapitel", 7, 100, out errorCode));
            // A missing chapter gives an empty string and -4.
            Assert.AreEqual(-4, errorCode);
        }
    }
}
