/*
 * Writes a SysFile with a root entry and one chapter, then reads it back from a temporary file.
 * Checks the chapters, the values, a multi-line value, and the null and default results for
 * anything missing.
 */
using System.IO;
using Fensarex.StrakonUtil.Settings;
using NUnit.Framework;

namespace Fensarex.StrakonUtil.Test
{
	[TestFixture]
	public class TestSysFile
	{
		[Test]
		public void TestWriteAndReadBack()
		{
			string path = Path.GetTempFileName();
			try
			{
				SysFile file = new SysFile();
				file.SetValue("", "Anzahl_Geraete", "1");
				file.SetValue("Geraet_Nr_1", "Name_Geraet", "PDF");
				// Write puts a tab before the second line, so Read appends "[not a chapter]" to
				// the value instead of starting a chapter.
				file.SetValue("Geraet_Nr_1", "Beschreibung", "a=b\r\n[not a chapter]");
				file.Write(path);
				// The root chapter writes no header, so the file starts with "Anzahl_Geraete" and
				// has no byte-order mark.
				Assert.AreEqual((byte)'A', File.ReadAllBytes(path)[0]);

				SysFile read = new SysFile(path);
				CollectionAssert.AreEqual(new[] { "", "Geraet_Nr_1" }, read.Chapters);
				Assert.AreEqual("1", read.GetValue("", "Anzahl_Geraete"));
				Assert.AreEqual("PDF", read.GetValue("Geraet_Nr_1", "Name_Geraet"));
				Assert.AreEqual("a=b\r\n[not a chapter]", read.GetValue("Geraet_Nr_1", "Beschreibung"));
				Assert.IsTrue(read.GetChapter("Geraet_Nr_1").Equals(file.GetChapter("Geraet_Nr_1")));

				Assert.IsNull(read.GetValue("Geraet_Nr_1", "Name_Treiber"));
				Assert.AreEqual("-", read.GetValue("Geraet_Nr_1", "Name_Treiber", "-"));
				Assert.IsNull(read.GetChapter("Geraet_Nr_2"));
				Assert.IsNull(read.GetValue("Geraet_Nr_2", "Name_Geraet"));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
