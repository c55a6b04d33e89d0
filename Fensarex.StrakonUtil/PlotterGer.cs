/*
 * Reads device entries from the plotter.ger file in a given folder, where each device is a section
 * named Geraet_Nr_ followed by its number. The static getters take a module, ask SysfplotIni for
 * that module's device number and load the matching section into static fields. Those fields stay
 * cached until a different device number is asked for, Flush is called, or PutNamePlotDatei
 * rewrites the cached section. Each getter returns a fallback value when the section can't be
 * loaded. GetGeraeteNamen works on its own and lists the active devices of a type with a running
 * display number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonUtil
{
    public class PlotterGer
    {
        /// <summary>
        /// One entry of the device list: Kapitel is the section number in plotter.ger, Anzeige the
        /// display number worked out by GetGeraeteNamen, and Name and Treiber the device and driver
        /// names.
        /// </summary>
        public class Geraete
        {
            private int _kapitel;
            private int _anzeige;
            private string _name;
            private string _treiber;

            public Geraete(int kapitel, int anzeige, string name, string treiber)
            {
                _kapitel = kapitel;
                _anzeige = anzeige;
                _name = name;
                _treiber = treiber;
            }

            public int Kapitel
            {
                get { return _kapitel; }
                set { _kapitel = value; }
            }

            public int Anzeige
            {
                get { return _anzeige; }
                set { _anzeige = value; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string Treiber
            {
                get { return _treiber; }
                set { _treiber = value; }
            }
        }

        /// <summary>
        /// Number of the section held in the static fields below; -999 means nothing is cached.
        /// </summary>
        private static int _chapter = -999;
        private static int _typGeraet = 0;
        private static int _treiberNummer = 0;
        /// <summary>
        /// Paper size read for drivers 21 and 25; -1 means no usable size, which
        /// GetWindowsDevicePapierAbmessungen reports as failure.
        /// </summary>
        private static double _PapierBreite = -1;
        private static double _PapierHoehe = -1;
        private static string _nameGeraet;
        private static string _nameTreiber;
        private static string _nameDevice;
        private static string _namePlotdatei;
        private static string _spoolDatei;

        /// <summary>
        /// Forgets the cached section so the next getter reads plotter.ger again.
        /// </summary>
        public static void Flush()
        {
            _chapter = -999;
        }

        private static string Plotter_Ger(string PfadGeraeteListe)
        {
            if (!PfadGeraeteListe.EndsWith("\\"))
            {
                return PfadGeraeteListe + "\\plotter.ger";
            }
            return PfadGeraeteListe + "plotter.ger";
        }

        /// <summary>
        /// Returns at once when the module's device number equals the cached section, otherwise
        /// rereads the file. A module with no loadable entry in sysfplot.ini gives device number
        /// -1, so the section looked up is then Geraet_Nr_-1.
        /// </summary>
        private static bool ReadModulChapterInPlotterGer(string PfadGeraeteListe, int modul)
        {
            int gnr = SysfplotIni.GetGeraeteNummer(PfadGeraeteListe, modul);
            if (_chapter == gnr)
            {
                return true;
            }
            return ReadChapterInPlotterGer(PfadGeraeteListe, gnr);
        }

        /// <summary>
        /// Loads one section. The device must be marked active with the exact value JA and must
        /// have driver, device and device name keys, or the method returns false. On false,
        /// _chapter is not updated, so the next call reads the file again.
        /// </summary>
        private static bool ReadChapterInPlotterGer(string PfadGeraeteListe, int chapter)
        {
            string pName = Plotter_Ger(PfadGeraeteListe);
            if (!File.Exists(pName))
            {
                return false;
            }
            SysFile ini = new SysFile(pName);
            string chapname = string.Format(@"Geraet_Nr_{0}", chapter);
            if (!ini.Chapters.Contains(chapname))
            {
                return false;
            }
            string value = ini.GetValue(chapname, @"Geraet_aktiv");
            if (value != "JA")
            {
                return false;
            }
            _nameTreiber = ini.GetValue(chapname, @"Name_Treiber");
            if (_nameTreiber == null)
            {
                return false;
            }
            _nameGeraet = ini.GetValue(chapname, @"Name_Geraet");
            if (_nameGeraet == null)
            {
                return false;
            }
            _nameDevice = ini.GetValue(chapname, @"Name_Device");
            if (_nameDevice == null)
            {
                return false;
            }
            _namePlotdatei = ini.GetValue(chapname, @"Name_Plotdatei");
            _spoolDatei = ini.GetValue(chapname, "Spool_Datei");

            // Convert.ToInt32 turns a missing (null) value into 0, so only a non-numeric
            // Typ_Geraet makes this fail.
            value = ini.GetValue(chapname, @"Typ_Geraet");
            try
            {
                _typGeraet = Convert.ToInt32(value);
            }
            catch
            {
                return false;
            }
            // Sizes are reset before the driver check, so any driver other than 21 or 25 ends with
            // -1 for both.
            _PapierHoehe = _PapierBreite = -1;
            //Treiber Nummer wird immer ausgegeben. soll, wenn eine treibernummer vorhanden ist und es ein 
            //ploter nach Windows ist, die Papiergroesse vorhaben
            value = ini.GetValue(chapname, @"Treiber_Nummer");
            // If Treiber_Nummer is absent, _treiberNummer keeps the value from the previously
            // loaded section.
            if (value != null)
            {
                _treiberNummer = Convert.ToInt32(value);
                // Driver 21: both sizes must be present and numeric; a width without a height, or
                // a parse error, sets both back to -1.
                if (_treiberNummer == 21)
                {
                    try
                    {
                        value = ini.GetValue(chapname, @"PapierBreite");
                        if (value != null)
                        {
                            _PapierBreite = Convert.ToDouble(value);
                            value = ini.GetValue(chapname, @"PapierHoehe");
                            if (value != null)
                            {
                                _PapierHoehe = Convert.ToDouble(value);
                            }
                            else
                            {
                                _PapierBreite = _PapierHoehe = -1;
                            }

                        }
                    }
                    catch
                    {
                        _PapierBreite = _PapierHoehe = -1;
                    }
                }
                else if (_treiberNummer == 25) //XPS
                {
                    // Driver 25 starts both sizes at 3.81e+07 and overwrites them with the file
                    // values; a width without a height keeps the height at 3.81e+07, and a parse
                    // error restores both defaults.
                    _PapierBreite = _PapierHoehe = 3.81e+07;
                    try
                    {
                        value = ini.GetValue(chapname, @"PapierBreite");
                        if (value != null)
                        {
                            _PapierBreite = Convert.ToDouble(value);
                            value = ini.GetValue(chapname, @"PapierHoehe");
                            if (value != null)
                            {
                                _PapierHoehe = Convert.ToDouble(value);
                            }
                        }
                    }
                    catch
                    {
                        _PapierBreite = _PapierHoehe = 3.81e+07;
                    }
                }
            }
            // Recorded only after every required key was read, so later calls for the same device
            // hit the cache.
            _chapter = chapter;
            return true;
        }

        /// <summary>
        /// Returns -1 when the section can't be loaded.
        /// </summary>
        public static int TreiberNummer(string PfadGeraeteListe, int modul)
        {
            if (!ReadModulChapterInPlotterGer(PfadGeraeteListe, modul))
            {
                return -1;
            }
            return _treiberNummer;
        }

        /// <summary>
        /// Returns an empty string when the section can't be loaded; UseTreiberDatei joins this
        /// name to a folder to find the driver file.
        /// </summary>
        public static string GetNameTreiber(string PfadGeraeteListe, int modul)
        {
            if (!ReadModulChapterInPlotterGer(PfadGeraeteListe, modul))
            {
                return "";
            }
            return _nameTreiber;
        }

        #region ---------------------------GetNamePlotDatei------------------------------
        public static string GetNamePlotDatei(string PfadGeraeteListe, int modul)
        {
            if (!ReadModulChapterInPlotterGer(PfadGeraeteListe, modul))
            {
                return "";
            }
            return _namePlotdatei;
        }
        #endregion

        /// <summary>
        /// Takes a section number directly rather than a module. Writes Name_Plotdatei into
        /// plotter.ger and drops the cache if it holds that section, so the next GetNamePlotDatei
        /// sees the new name.
        /// </summary>
        public static bool PutNamePlotDatei(string PfadGeraeteListe, int chapter, string plonam)
        {
            string pName = Plotter_Ger(PfadGeraeteListe);
            if (!File.Exists(pName))
            {
                return false;
            }
            SysFile ini = new SysFile(pName);
            string chapname = string.Format(@"Geraet_Nr_{0}", chapter);
            ini.SetValue(chapname, @"Name_Plotdatei", plonam);
            ini.Write(pName);
            if (_chapter == chapter)
            {
                Flush();
            }
            return true;
        }

        /// <summary>
        /// Succeeds only when both stored sizes are positive; otherwise both outputs are 0. For
        /// driver 25 without size keys this yields 3.81e+07 for both.
        /// </summary>
        public static bool GetWindowsDevicePapierAbmessungen(string PfadGeraeteListe, int modul,
            out double Breite, out double Hoehe)
        {
            if (ReadModulChapterInPlotterGer(PfadGeraeteListe, modul))
            {
                if (_PapierBreite > 0 && _PapierHoehe > 0)
                {
                    Breite = _PapierBreite;
                    Hoehe = _PapierHoehe;
                    return true;
                }
            }
            Breite = Hoehe = 0;
            return false;
        }

        /// <summary>
        /// Scans sections 1 to 1999 and stops early after 50 missing section numbers in a row.
        /// Returns null when plotter.ger is missing, otherwise a list that may be empty; gtyp 0
        /// accepts every device type.
        /// </summary>
        public List<Geraete> GetGeraeteNamen(string PfadGeraeteListe, int gtyp)
        {
            // aktiv counts section numbers that are missing or not active; l counts consecutive
            // missing ones for the early stop.
            int aktiv = 0;
            int geraet = 0;
            int l = 0;
            int myGtyp;
            List<Geraete> gnam = new List<Geraete>();
            string pName = Plotter_Ger(PfadGeraeteListe);
            if (!File.Exists(pName))
            {
                return null;
            }
            SysFile ini = new SysFile(pName);
            System.Collections.ObjectModel.ReadOnlyCollection<string> chapnames = ini.Chapters;
            aktiv = 0;
            for (int i = 1; i < 2000 && l < 50; i++)
            {
                string chapname = string.Format(@"Geraet_Nr_{0}", i);
                if (!chapnames.Contains(chapname))
                {
                    aktiv++;
                    l++;
                    continue;
                }
                l = 0;
                string value = ini.GetValue(chapname, @"Geraet_aktiv"); //Plotteranzeige 1:JA  2:NEIN
                if (value != "JA")
                {
                    aktiv++;
                    continue;
                }
                value = ini.GetValue(chapname, @"Treiber_Nummer");
                // Sections with driver 22 or no driver number are skipped without counting in
                // aktiv, so they still use up a display number.
                if (value == null || Convert.ToInt32(value) == 22)
                {
                    continue;
                }
                value = ini.GetValue(chapname, @"Typ_Geraet");
                if (value == null)
                {
                    continue;
                }
                myGtyp = Convert.ToInt32(value);
                if (gtyp != 0 && myGtyp != gtyp)
                {
                    continue;
                }
                value = ini.GetValue(chapname, @"Name_Geraet");
                if (value == null)
                {
                    continue;
                }
                string mytrei = ini.GetValue(chapname, @"Name_Treiber");
                // The display number is the section number minus the earlier missing or inactive
                // sections. Example: 1 active, 2 inactive, 3 missing, 4 active gives section 4 the
                // display number 4 - 2 = 2.
                geraet = i - aktiv;
                gnam.Add(new Geraete(i, geraet, value, mytrei));
            }            
            return gnam;
        }
    }    
}
