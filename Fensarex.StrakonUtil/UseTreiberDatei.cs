/*
 * Reads a driver file in code page 437 and caches its paper size, device type and Stueck flag,
 * keyed by file path. The GetPapierGroesse overloads build the path from a folder and a driver
 * name, either given or taken from PlotterGer for a module, and all end in the same path-based
 * read. Stueck and DevType report the last file read.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Fensarex.StrakonUtil
{
    public class UseTreiberDatei
    {
        private static string _usedatei;
        private static string[] _use;
        private static double _breite, _hoehe;
        private static bool _stueck;
        private static int _devtype;

        /// <summary>
        /// Clearing the path forces the next call to read the file again.
        /// </summary>
        public static void Flush()
        {
            _usedatei = null;
            _stueck = false;
        }

        /// <summary>
        /// A cached path returns at once; fewer than ten lines returns false. The driver number
        /// comes from the first four characters of the first line and the device type from the
        /// first five of the fourth line.
        /// </summary>
        private static bool ReadUseDatei(string PfadTreiberDatei)
        {
            if (PfadTreiberDatei == _usedatei)
            {
                return true;
            }
            if (!File.Exists(PfadTreiberDatei)) return false;
            _stueck = false;
            _use = File.ReadAllLines(PfadTreiberDatei, Encoding.GetEncoding(437));
            if (_use.Length < 10) return false;
            int treiberNummer = Convert.ToInt32(_use[0].Substring(0, 4));
            if (treiberNummer == 25)
            {
                _hoehe = _breite = 3.81e+07;
            }

            else
            {
                // The tenth line holds width and height separated by spaces; runs of spaces
                // collapse to one, and anything but exactly two values gives 500 by 87.
                string papierformat = _use[9].Trim();
                while (papierformat.Contains("  ")) papierformat = papierformat.Replace("  ", " ");
                string[] splits = papierformat.Split(' ');
                if (splits.Length == 2)
                {
                    _breite = Convert.ToDouble(splits[0]);
                    _hoehe = Convert.ToDouble(splits[1]);
                }
                else
                {
                    _breite = 500;
                    _hoehe = 87;
                }
            }
            _devtype = Convert.ToInt32(_use[3].Substring(0, 5));
            try
            {
                // _stueck is true for driver 21, or when any line from the eleventh on contains
                // !STUECK!.
                _stueck = (treiberNummer == 21);
            }
            catch { _stueck = false; }
            if (!_stueck)
            {
                for (int i = 10; i < _use.Length && !_stueck; i++)
                {
                    if (_use[i].Contains("!STUECK!")) _stueck = true;
                }
            }
            _usedatei = PfadTreiberDatei;
            return true;
        }

        public static bool Stueck { get { return _stueck; } }

        public static int DevType { get { return _devtype; } }

        /// <summary>
        /// On failure the outputs are 118.9 by 84.1 and the result is false.
        /// </summary>
        public static bool GetPapierGroesse(string PfadTreiberDatei, out double Breite, out double Hoehe)
        {
            if (!ReadUseDatei(PfadTreiberDatei))
            {
                Breite = 118.9;
                Hoehe = 84.1;
                return false;
            }
            Breite = _breite;
            Hoehe = _hoehe;
            return true;
        }

        #region --------------------- ReadUseDatei PfadGeraeteListe, PfadTreiberDatei, modul ------------------
        private static string PfadUseDatei(string Pfad, string Datei)
        {
            if (!Pfad.EndsWith("\\"))
            {
                return Pfad + "\\" + Datei;
            }
            else
            {
                return Pfad + Datei;
            }
        }

        public static bool GetPapierGroesse(string PfadGeraeteListe, int modul, string PfadTreiberDatei,
            out double Breite, out double Hoehe)
        {
            // When the module has no loadable device, the driver name is empty and the path names
            // the folder itself, which File.Exists rejects, so the defaults are returned.
            string UseName = PfadUseDatei(PfadTreiberDatei, PlotterGer.GetNameTreiber(PfadGeraeteListe, modul));
            return GetPapierGroesse(UseName, out Breite, out Hoehe);
        }

        public static bool GetPapierGroesse(string PfadGeraeteListe, string treiber, string PfadTreiberDatei,
            out double Breite, out double Hoehe)
        {
            string UseName = PfadUseDatei(PfadTreiberDatei, treiber);
            return GetPapierGroesse(UseName, out Breite, out Hoehe);
        }

        public static bool ReadUseDatei(string PfadGeraeteListe, string PfadTreiberDatei, int modul)
        {
            string UseName = PfadUseDatei(PfadTreiberDatei, PlotterGer.GetNameTreiber(PfadGeraeteListe, modul));
            return ReadUseDatei(UseName);
        }
        #endregion
    }
}
