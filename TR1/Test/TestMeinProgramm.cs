/*
 * Runs MeinProgramm's Main on a fresh temporary folder of .use and .drv files, then checks its
 * exit code, its console line and the files it leaves behind. The first test expects one .use file
 * to be rewritten and backed up, a second with another header to stay as it was, and the .drv file
 * to be removed. The second test expects two files with unusable headers to be skipped.
 */
using System;
using System.IO;
using System.Reflection;

using NUnit.Framework;

namespace TR1.Test
{
    [TestFixture]
    public class TestMeinProgramm
    {
        [Test]
        public void ChangesUseFilesInFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so every run gets its own
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "TR1Test" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] treiber = { "018 Treiber", "TR1", "a", "b", "c", "d", "e", "f", "g", "h", "x TR1 tr 1 Tr1" };
            File.WriteAllLines(Path.Combine(dir, "a.use"), treiber);
            // Clone copies the array, so editing the header here leaves treiber as it was written,
            // for the later backup check.
            string[] anderer = (string[])treiber.Clone();
            anderer[0] = "017 Treiber";
            File.WriteAllLines(Path.Combine(dir, "b.use"), anderer);
            File.WriteAllText(Path.Combine(dir, "c.drv"), "");

            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // The original writer is restored in finally, so a Main that throws does not leave
            // Console writing into this StringWriter during later tests.
            Console.SetOut(output);
            object exitCode;
            try
            {
                // Main is static and not public, so it is reached by reflection, and Invoke
                // returns its int result boxed.
                MethodInfo main = typeof(MeinProgramm).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                exitCode = main.Invoke(null, new object[] { new string[] { dir } });
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.AreEqual(1, exitCode);
            Assert.AreEqual("OK: (1)", output.ToString().Trim());
            string[] geaendert = File.ReadAllLines(Path.Combine(dir, "a.use"));
            Assert.AreEqual("TR1", geaendert[1]);
            // The test expects "TR1" and "tr 1" to both become "TR0", while "Tr1" keeps its
            // spelling.
            Assert.AreEqual("x TR0 TR0 Tr1", geaendert[10]);
            Assert.AreEqual(treiber, File.ReadAllLines(Path.Combine(dir, "use.Backup", "a.use")));
            Assert.AreEqual(anderer, File.ReadAllLines(Path.Combine(dir, "b.use")));
            Assert.IsFalse(File.Exists(Path.Combine(dir, "c.drv")));
            Directory.Delete(dir, true);
        }

        [Test]
        public void SkipsUseFileWithShortOrTextHeader()
        {
            string dir = Path.Combine(Path.GetTempPath(), "TR1Test" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "a.use"), new[] { "18" });
            File.WriteAllLines(Path.Combine(dir, "b.use"), new[] { "abc Treiber" });
            MethodInfo main = typeof(MeinProgramm).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.AreEqual(0, main.Invoke(null, new object[] { new string[] { dir } }));
            Directory.Delete(dir, true);
        }
    }
}
