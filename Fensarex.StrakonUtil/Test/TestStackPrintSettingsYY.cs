/*
 * Writes a yymar.kex with one plan that has no layers or segments into a fresh temporary
 * directory. Then checks that StackPrintSettingsYY for plan 1 writes successfully and that n_mal
 * of Plan_Nr_1 reads back as "1".
 */
using System;
using System.IO;
using Fensarex.StrakonUtil.Settings;
using NUnit.Framework;

namespace Fensarex.StrakonUtil.Test
{
	[TestFixture]
	public class TestStackPrintSettingsYY
	{
		[Test]
		public void TestPlanWithoutBorderDataIsSaved()
		{
			string dir = Path.Combine(Path.GetTempPath(), "TestStackPrintSettingsYY" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(dir);
			try
			{
				File.WriteAllText(dir + "yymar.kex", "Anzahl_Plaene=1\r\n[Plan_Nr_1]\r\nAnzahl_Ebenen=0\r\nE001=\"  0,1,1,Layer\"\r\nAnzahl_Segmente=0\r\n");
				StackPrintSettingsYY settings = new StackPrintSettingsYY(dir, 1);
				Assert.IsTrue(settings.Write());
				Assert.AreEqual("1", new SysFile(dir + "yymar.kex").GetValue("Plan_Nr_1", "n_mal"));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
