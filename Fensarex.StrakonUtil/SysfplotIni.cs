/*
 * Caches the sysfplot.ini section of one module in static fields: device number, segment and
 * diagram plot flags and indices, border data and the Bewehrungs_Liste flag. Getters load a
 * module's section on first use and reuse it while the same module is asked for. Put methods
 * change the cached values and mark them dirty, and WriteChapterInSysfplotIni saves them. Because
 * the Put methods name no module, they act on whichever module was read last, so read that module
 * first and write with the same module; reading another module discards unsaved changes.
 */
using System;
using System.Linq;
using Fensarex.StrakonUtil.Settings;
using System.IO;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonUtil
{
    public class SysfplotIni
    {
        /// <summary>
        /// Indexes into the border data array; ENDE only marks the length, giving FeldGroesse 7.
        /// </summary>
        public enum IRAND {
            RandAussen = 0,
            RandInnen = 1,
            DateiNamePlotten = 2,
            DatumPlotten = 3,
            UhrZeitPlotten = 4,
            UNAMEplotten = 5,
            WerbeZeile = 6,
            ENDE = 7
        };
        public const int FeldGroesse = (int)IRAND.ENDE;

        /// <summary>
        /// Module whose section is cached; -999 means none.
        /// </summary>
        private static int _pmodul = -999;
        private static int _Geraete_Nummer = 0;
        private static int _Plan_SEG_plotten = 0;
        private static int _Plan_SEG_Index = 0;
        private static int _Plan_DIA_plotten = 0;
        private static int _Plan_DIA_Index = 0;
        private static int _Plan_Rand_plotten = 0;
        private static int[] _Plan_Rand_Daten = new int[FeldGroesse];
        private static int _Bewehrungs_Liste = 0;
        /// <summary>
        /// Set by the Put methods when a value really changes; cleared by a successful write or by
        /// Flush.
        /// </summary>
        private static bool _dirty = false;

        public static void Flush()
        {
            _pmodul = -999;
            _dirty = false;
        }

        /// <summary>
        /// returns the name of a module in the sysfplot.ini
        /// which is module specific.
        /// </summary>
        /// <param name="modul">The index of the module</param>
        /// <returns>the name of the module within the sysfplot.ini</returns>
        private static string GetKapitelname(int modul)
        {
            return Strakon.GetChapterNameForSysfplotIni(modul);
        }

        private static string SysfPlotIni(string PfadGeraeteListe)
        {
            if (!PfadGeraeteListe.EndsWith("\\"))
            {
                return PfadGeraeteListe + "\\sysfplot.ini";
            }
            return PfadGeraeteListe + "sysfplot.ini";
        }

        /// <summary>
        /// Does nothing and returns true when nothing changed. Plot flags other than 0 or 1 are
        /// stored as 1. An exception returns false and leaves _dirty set, so a later call tries
        /// again.
        /// </summary>
        public static bool WriteChapterInSysfplotIni(string PfadGeraeteListe, int modul)
        {
            if (_dirty)
            {
                string pName = SysfPlotIni(PfadGeraeteListe);
                string chapname = GetKapitelname(modul);
                try {
                    SysFile ini = new SysFile(pName);

                    if (_Plan_SEG_plotten != 0 && _Plan_SEG_plotten != 1)
                        _Plan_SEG_plotten = 1;
                    if (_Plan_DIA_plotten != 0 && _Plan_DIA_plotten != 1)
                        _Plan_DIA_plotten = 1;
                    ini.SetValue(chapname, @"Geraete_Nummer", _Geraete_Nummer.ToString());
                    ini.SetValue(chapname, @"Plan_SEG_plotten", _Plan_SEG_plotten.ToString());
                    ini.SetValue(chapname, @"Plan_SEG_Index", _Plan_SEG_Index.ToString());
                    ini.SetValue(chapname, @"Plan_DIA_plotten", _Plan_DIA_plotten.ToString());
                    ini.SetValue(chapname, @"Plan_DIA_Index", _Plan_DIA_Index.ToString());
                    ini.SetValue(chapname, @"Plan_Rand_plotten", _Plan_Rand_plotten.ToString());
                    string srand = string.Empty;
                    // Only the first six border values are written, so the WerbeZeile entry is not
                    // saved.
                    for (int f = 0; f < 6; f++) srand += string.Format("{0} ", _Plan_Rand_Daten[f]);
                    srand = srand.Trim();
                    ini.SetValue(chapname, @"Plan_Rand_Daten", srand);
                    ini.SetValue(chapname, @"Bewehrungs_Liste", _Bewehrungs_Liste.ToString());

                    ini.Write(pName);
                    _dirty = false;
                } catch {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads a module's section unless it is already cached. A missing file or section returns
        /// false and leaves the cache unchanged.
        /// </summary>
        private static bool ReadChapterInSysfplotIni(string PfadGeraeteListe, int modul)
        {
            //watch chapter name!
            if (_pmodul == modul)
            {
                return true;
            }

            string pName = SysfPlotIni(PfadGeraeteListe);
            if (!File.Exists(pName)) return false;

            SysFile ini = new SysFile(pName);
            string chapname = GetKapitelname(modul);
            if (!ini.Chapters.Contains(chapname)) return false;

            // Flush here discards pending changes and clears the cached module, so a failure
            // further down makes the next call read again.
            Flush();
            string value = ini.GetValue(chapname, @"Geraete_Nummer");
            // Convert.ToInt32 gives 0 for a missing key, so only a non-numeric device number
            // fails.
            try { _Geraete_Nummer = Convert.ToInt32(value); }
            catch { return false; }
            value = ini.GetValue(chapname, @"Plan_SEG_plotten");
            // Unreadable plot flags default to 1, and the matching index defaults to the flag.
            try { _Plan_SEG_plotten = Convert.ToInt32(value); }
            catch { _Plan_SEG_plotten = 1; }
            value = ini.GetValue(chapname, @"Plan_SEG_Index");
            try { _Plan_SEG_Index = Convert.ToInt32(value); }
            catch { _Plan_SEG_Index = _Plan_SEG_plotten; }
            value = ini.GetValue(chapname, @"Plan_DIA_plotten");
            try { _Plan_DIA_plotten = Convert.ToInt32(value); }
            catch { _Plan_DIA_plotten = 1; }
            value = ini.GetValue(chapname, @"Plan_DIA_Index");
            try { _Plan_DIA_Index = Convert.ToInt32(value); }
            catch { _Plan_DIA_Index = _Plan_DIA_plotten; }
            value = ini.GetValue(chapname, @"Plan_Rand_plotten");
            try { _Plan_Rand_plotten = Convert.ToInt32(value); }
            catch { return false; }
            value = ini.GetValue(chapname, @"Bewehrungs_Liste");
            try { _Bewehrungs_Liste = Convert.ToInt32(value); }
            catch { return false; }
            value = ini.GetValue(chapname, @"Plan_Rand_Daten");
            try
            {
                // Values are split on single spaces and written from index 0, so "1 0 1" fills
                // entries 0 to 2 and leaves later entries as they were. An empty piece from a
                // double space, a non-number, more than seven values or a missing key replaces the
                // array with zeros.
                string[] randvals = value.Split(' ');
                for (int f = 0; f < randvals.Length; f++)
                {
                    _Plan_Rand_Daten[f] = Convert.ToInt32(randvals[f]);
                }
            }
            catch { _Plan_Rand_Daten = new int[FeldGroesse]; }

            _pmodul = modul;
            return true;
        }

        /// <summary>
        /// Getters return -1 for flags and device number and 0 for indices when the section can't
        /// be loaded.
        /// </summary>
        public static int GetGeraeteNummer(string PfadGeraeteListe, int modul)
        {
            if (ReadChapterInSysfplotIni(PfadGeraeteListe, modul))
            {
                return _Geraete_Nummer;
            }
            return -1;
        }

        public static int GetPlanSEGplotten(string PfadGeraeteListe, int modul)
        {
            if (ReadChapterInSysfplotIni(PfadGeraeteListe, modul))
            {
                return _Plan_SEG_plotten;
            }
            return -1;
        }

        public static int GetPlanSEGindex(string PfadGeraeteListe, int modul)
        {
            if (ReadChapterInSysfplotIni(PfadGeraeteListe, modul))
            {
                return _Plan_SEG_Index;
            }
            return 0;
        }

        public static int GetPlanDIAplotten(string PfadGeraeteListe, int modul)
        {
            if (ReadChapterInSysfplotIni(PfadGeraeteListe, modul))
            {
                return _Plan_DIA_plotten;
            }
            return -1;
        }

        public static int GetPlanDIAindex(string PfadGeraeteListe, int modul)
        {
            if (ReadChapterInSysfplotIni(PfadGeraeteListe, modul))
            {
                return _Plan_DIA_Index;
            }
            return 0;
        }

        public static bool GetBEWlisteAufPlan(string PfadGeraeteListe, int modul)
        {
            // True only when the section loads and Bewehrungs_Liste is exactly 1.
            return ReadChapterInSysfplotIni(PfadGeraeteListe, modul) && _Bewehrungs_Liste == 1;
        }

        /// <summary>
        /// Returns the cached array itself, so a caller's edits change the cache without marking it
        /// dirty; on failure the cache is replaced by zeros.
        /// </summary>
        public static int[] GetRandDaten(string PfadGeraeteListe, int modul)
        {
            if (ReadChapterInSysfplotIni(PfadGeraeteListe, modul))
            {
                return _Plan_Rand_Daten;
            }
            else
            {
                _Plan_Rand_Daten = new int[FeldGroesse];
                return _Plan_Rand_Daten;
            }
        }

        #region Put Parameter
        private static void PutPlanRandplotten(int wert)
        {
            if (_Plan_Rand_plotten != wert)
            {
                _Plan_Rand_plotten = wert;
                _dirty = true;
            }
        }

        /// <summary>
        /// irand must have at least seven entries. The border flag becomes 1 when the file name,
        /// date, time and UNAME entries sum to more than 0, e.g. {0,0,0,1,0,0,0} gives 1.
        /// </summary>
        public static void PutRandDaten(int[] irand)
        {
            for (int i = 0; i < FeldGroesse; i++)
            {
                if (_Plan_Rand_Daten[i] != irand[i])
                {
                    _Plan_Rand_Daten[i] = irand[i];
                    _dirty = true;
                }
            }
            PutPlanRandplotten((_Plan_Rand_Daten[(int)IRAND.DateiNamePlotten] + _Plan_Rand_Daten[(int)IRAND.DatumPlotten] +
              _Plan_Rand_Daten[(int)IRAND.UhrZeitPlotten] + _Plan_Rand_Daten[(int)IRAND.UNAMEplotten]) > 0 ? 1 : 0);
        }

        public static void PutBEWlisteAufPlan(int wert)
        {
            if (_Bewehrungs_Liste != wert)
            {
                _Bewehrungs_Liste = wert;
                _dirty = true;
            }
        }

        public static void PutGeraeteNummer(int wert)
        {
            if (_Geraete_Nummer != wert)
            {
                _Geraete_Nummer = wert;
                _dirty = true;
            }
        }

        /// <summary>
        /// wert always goes to the index; only 0 or 1 also become the plot flag. Example: 3 sets
        /// the index to 3 and leaves the flag unchanged.
        /// </summary>
        public static void PutPlanDIAplotten(int wert)
        {
            if (_Plan_DIA_Index != wert)
            {
                _Plan_DIA_Index = wert;
                _dirty = true;
            }
            if (wert == 0 || wert == 1)
            {
                if (_Plan_DIA_plotten != wert)
                {
                    _Plan_DIA_plotten = wert;
                    _dirty = true;
                }
            }
        }

        /// <summary>
        /// Same rule as PutPlanDIAplotten, applied to the segment fields.
        /// </summary>
        public static void PutPlanSEGplotten(int wert)
        {
            if (_Plan_SEG_Index != wert)
            {
                _Plan_SEG_Index = wert;
                _dirty = true;
            }
            if (wert == 0 || wert == 1)
            {
                if (_Plan_SEG_plotten != wert)
                {
                    _Plan_SEG_plotten = wert;
                    _dirty = true;
                }
            }
        }
        #endregion
    }
}
