/*
 * Rewrites the .use files in one folder (the first argument, or else the program's own folder):
 * from the eleventh line on, each TR1, TR 1, tr1 or tr 1 becomes TR0. Main passes each file to
 * modFile, counts the files that changed and returns that count as the exit code. Empty .use and
 * .drv files are deleted.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;

namespace TR1
{
    class MeinProgramm
    {
        static string ApplicationPath => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        static int Main(string[] args)
        {
            string suchVerzeichnis;
            Int32 modZaehler = 0;

            if (args.Length == 0)
                suchVerzeichnis = ApplicationPath;
            else
            {
                suchVerzeichnis = args[0];
                if (!Directory.Exists(suchVerzeichnis))
                {
                    Console.WriteLine("*** FEHLER: Pfad '{0}' ist nicht vorhanden.", suchVerzeichnis);
                    // Returns 0, the same exit code as a run that changed nothing.
                    return 0;
                }
            }
            if (!suchVerzeichnis.EndsWith(@"\")) suchVerzeichnis += @"\";

            foreach (string f in Directory.EnumerateFiles(suchVerzeichnis, "*.use", SearchOption.TopDirectoryOnly))
            {
                if (modFile(f)) modZaehler++;
            }

            // Suche alle DRV Dateien
            foreach (string f in Directory.EnumerateFiles(suchVerzeichnis, "*.drv", SearchOption.TopDirectoryOnly))
            {
                FileInfo FI = new FileInfo(f);
                if (FI.Length == 0) File.Delete(f);
            }

            Console.WriteLine("OK: ({0})", modZaehler);
            return modZaehler;
        }

        static bool modFile(string file)
        {
            bool geaendert = false;
            FileInfo FI = new FileInfo(file);
            if (FI.Length == 0) // leere Datei
            {
                File.Delete(file); // loeschen
                return false; // und raus
            }

            string[] linien = File.ReadAllLines(file, Encoding.GetEncoding(437));
            // Only files whose first three characters parse as 18 are changed; a non-numeric
            // prefix or a first line shorter than three characters is skipped.
            if (linien.Length == 0 || linien[0].Length < 3 || !int.TryParse(linien[0].Substring(0, 3), out int kopf) || kopf != 18) return false;

            // ersten Schluessel ignorieren
            for (int i = 10; i < linien.Count(); i++)
            {
                // Lines before index 10 are never touched. The matches are case-exact, so "tr 1 x"
                // becomes "TR0 x" but "Tr1" stays as it is.
                string x = linien[i].Replace("TR1", "TR0");
                x = x.Replace("TR 1", "TR0");
                x = x.Replace("tr1", "TR0");
                x = x.Replace("tr 1", "TR0");

                // Only lines whose text actually changed set the flag, so a file with no match is
                // neither backed up nor rewritten.
                if (x != linien[i])
                {
                    linien[i] = x;
                    geaendert = true;
                }
            }

            if (geaendert)
            {
                string backupDir = FI.DirectoryName + @"\use.Backup\";
                string backupFile = backupDir + FI.Name;
                if (!Directory.Exists(backupDir)) Directory.CreateDirectory(backupDir);
                // The original is moved aside only if no backup of that name exists yet, so the
                // first copy is kept. On later runs the file is just overwritten in place.
                if (!File.Exists(backupFile)) File.Move(file, backupFile);
                File.WriteAllLines(file, linien, Encoding.GetEncoding(437));
            }

            return geaendert;
        }
    }
}
