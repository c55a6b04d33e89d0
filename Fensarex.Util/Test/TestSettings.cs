/*
 * Writes nested settings to a temporary file, reads them back, and checks values, defaults and
 * removal.
 */
using System.IO;
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestSettings
    {
        [Test]
        public void TestWriteAndReadBack()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                var settings = new Settings();
                // 0.25 is exact in binary and SetDouble writes it with "R", so the read-back value
                // compares equal.
                settings.SetDouble("Ratio", 0.25);
                // Both calls get the same "Grid" child, so both values land in one section.
                settings.GetOrCreateChild("Grid").SetInt("NameWidth", 120);
                settings.GetOrCreateChild("Grid").SetBool("FastFilter", true);
                settings.Write(fileName);

                Settings read = Settings.Read(fileName);
                Assert.AreEqual(0.25, read.GetDouble("Ratio", 0));
                Assert.AreEqual(120, read.GetChild("Grid").GetInt("NameWidth", 0));
                Assert.IsTrue(read.GetChild("Grid").GetBool("FastFilter", false));
                Assert.AreEqual(7, read.GetInt("Missing", 7));
                Assert.IsNull(read.GetChild("Missing"));

                read.RemoveSetting("Grid");
                Assert.IsNull(read.GetChild("Grid"));
            }
            finally
            {
                // Runs even when an assertion fails; File.Delete does not throw if Write never
                // created the file.
                File.Delete(fileName);
            }
        }
    }
}
