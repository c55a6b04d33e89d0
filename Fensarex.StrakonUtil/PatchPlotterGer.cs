/*
 * Rewrites a plotter.ger device configuration so that its PDF devices use the standard_pdf_c or
 * standard_pdf_m driver, after backing up the old files. The constructor runs startpatch at once
 * and keeps its return code in result. startpatch checks its inputs and required files and stops
 * if the PDF2015 marker is already JA. It then backs up plotter.ger, sysfplot.ini and the known
 * PDF driver files into plotter.v15 folders, installs fresh templates from the working directory
 * and calls plotterger. plotterger walks the numbered device chapters through SysFile, maps each
 * driver name with the two search overloads, and writes the file back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonUtil
{
    /// <summary>
    /// patch plotter.ger to work right with the pdf-coverter
    /// </summary>
    public class PatchPlotterGer
    {
        /// <summary>
        /// Holds what startpatch returned: -1 for an empty argument, -2 to -4 for a missing file, 0
        /// when the file is already patched, otherwise the number of device chapters rewritten.
        /// That count can also be 0. File errors are not turned into codes; they leave the
        /// constructor as exceptions.
        /// </summary>
        public int result { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="plotterGerDir">path to system/config/prplot</param>
        /// <param name="driverDir">path to driver folder eg (./driver/plot2pdf)</param>
        public PatchPlotterGer(string plotterGerDir, string driverDir)
        {
            result = startpatch(plotterGerDir, driverDir);
        }

        /// <summary>
        /// Result of one driver-name lookup, as filled by both search overloads.
        /// </summary>
        private struct Exchange
        {
            /// <summary>
            /// True only when a listed name matched; otherwise sText and indx must be ignored.
            /// </summary>
            public bool bChange;
            /// <summary>
            /// Replacement driver name on a match; on no match, the name lowercased and trimmed.
            /// </summary>
            public string sText;
            /// <summary>
            /// Index into the good list in plotterger: 1 only for the pdt_slist entries, 0
            /// otherwise.
            /// </summary>
            public int indx;        // indec will use label -> indexing start with 0
        }

        private int startpatch(string plotterGerDir, string driverDir)
        {
            if (plotterGerDir.Length < 1)
                return (-1);
            if (driverDir.Length < 1)
                return (-1);
            // Only one trailing backslash is removed, so "D:\prplot\" becomes "D:\prplot".
            plotterGerDir = parsePath(plotterGerDir);
            // check the plotter.ger file
            string plotterfile = my_concat(plotterGerDir, "plotter.ger");
            // missing plotter.ger ... error
            if (File.Exists(plotterfile) == false)
                return (-2);

            string newconfigDir;
            // current working dir (executable path)
            string folder = Directory.GetCurrentDirectory();       // this address a reference of the current dir

            // check s2w and w2s
            if (!File.Exists(folder + "\\s2w.txt"))     // s2w does not exists
                return (-3);
            if (!File.Exists(folder + "\\w2s.txt"))     // w2s does not exists
                return (-4);

            // check the plotter.ger file ... is this file already patched?
            if (this.patched(plotterfile))
                return (0);

            // save the old config file
            newconfigDir = my_concat(plotterGerDir, "plotter.v15");

            // CreateDirectory does nothing if the folder already exists, so a rerun reuses the
            // earlier backup folder.
            Directory.CreateDirectory(newconfigDir);
            foreach (string file in Directory.GetFiles(plotterGerDir))
            {
                // make lower(file) as lfile
                string lfile = file.ToLower();
                // file is a absolute address ... there is a \ into it
                if (lfile.Contains(@"\") == true)
                {
                    // this is a ger file || this is a plotter.ini
                    if ((lfile.EndsWith("plotter.ger") == true) || (lfile.EndsWith("sysfplot.ini") == true))
                    {
                        string newFile = newconfigDir + file.Substring(file.LastIndexOf(@"\"));
                        // An existing backup is never overwritten, so the copy saved by the first
                        // run survives later runs.
                        if (System.IO.File.Exists(newFile) == false)
                        {
                            System.IO.File.Copy(file, newFile);
                        }
                    }
                }
            }

            // Normalised here because driverDir is only used from this point on.
            driverDir = parsePath(driverDir);

            // move the current driver files to the backup folder
            newconfigDir = my_concat(driverDir,"plotter.v15");

            Directory.CreateDirectory(newconfigDir);
            foreach (string file in Directory.GetFiles(driverDir))
            {
                // make lower(file) as lfile
                string lfile = file.ToLower();
                // file is a absolute address ... there is a \ into it
                if (lfile.Contains(@"\") == true)
                {
                    // this is a use file || this is a drv file
                    if ((lfile.EndsWith("pdt_c.use") == true) || (lfile.EndsWith("pdt_c.drv") == true)
                          || (lfile.EndsWith("pdt_m.use") == true) || (lfile.EndsWith("pdt_m.drv") == true)
                          || (lfile.EndsWith("pdt_slist.use") == true) || (lfile.EndsWith("pdt_slist.drv") == true)
                          || (lfile.EndsWith("pdfc.use") == true) || (lfile.EndsWith("pdfc.drv") == true)
                          || (lfile.EndsWith("pdfm.use") == true) || (lfile.EndsWith("pdfm.drv") == true)
                          || (lfile.EndsWith("standard_pdf_m.use") == true) || (lfile.EndsWith("standard_pdf_m.drv") == true)
                          || (lfile.EndsWith("standard_pdf_c.use") == true) || (lfile.EndsWith("standard_pdf_c.drv") == true)
                          )
                    {
                        string newFile = newconfigDir + file.Substring(file.LastIndexOf(@"\"));
                        // When a backup of this name already exists, the live file is deleted
                        // instead of moved, keeping the older backup intact. Both .use and .drv
                        // files of the standard names are cleared here and then recreated by the
                        // copies below.
                        if (System.IO.File.Exists(newFile) == true)
                        {
                            System.IO.File.Delete(file);
                        }
                        else
                        {
                            System.IO.File.Move(file, newFile);
                        }
                    }
                }
            }

            // copy the current use source
            try
            {
                // standard_pdf_m
                File.Copy(folder + "\\standard\\plotrei\\standard_pdf_m.drv", driverDir + "\\standard_pdf_m.use", true);
                // The same template is installed under both the .use and .drv names. Copy errors
                // are passed on, so a missing template stops the patch before plotter.ger changes.
                File.Copy(folder + "\\standard\\plotrei\\standard_pdf_m.drv", driverDir + "\\standard_pdf_m.drv", true);
                // standard_pdf_c
                File.Copy(folder + "\\standard\\plotrei\\standard_pdf_c.drv", driverDir + "\\standard_pdf_c.use", true);
                File.Copy(folder + "\\standard\\plotrei\\standard_pdf_c.drv", driverDir + "\\standard_pdf_c.drv", true);
            }
            catch
            {
                throw;
            }
            // Reached only after all four template copies succeeded; its count of rewritten
            // chapters becomes the result.
            return (this.plotterger(plotterfile,driverDir));
        }

        private string parsePath(string path)
        {
            if (path.EndsWith("\\") == true)
            {
                // remove last "\"
                return path.Substring(0,path.Length-1);
            }
            return path;
        }

        private string my_concat(string path, string filename)
        {
            path = parsePath(path);
            return path + "\\" + filename;
        }

        private int plotterger(string path2plotterger, string driverDir)
        {
            int sum = 0;
            // Output paths stored verbatim into Name_Plotdatei; Exchange.indx picks the entry, and
            // index 1 is the Listen subfolder.
            List<string> good = new List<string>(new string[] { "%userprofile%\\Documents\\FENSAREX PDF\\!60\\!1", "%userprofile%\\Documents\\FENSAREX PDF\\!60\\Listen\\!1" });

            SysFile f = new SysFile(path2plotterger);
            // The marker that patched() checks is set first but reaches the disk only through the
            // Write at the end, so an exception before then leaves the file unmarked.
            f.SetValue("", "PDF2015", "JA");

            // A missing count falls back to 2000; the loop is then bounded by the gap counter
            // instead.
            string value = f.GetValue("", "Anzahl_Geraete");
            int number_of_devices;
            if (value != null)
                number_of_devices = Convert.ToInt32(value);
            else
                number_of_devices = 2000;

            ReadOnlyCollection<string> chapters = f.Chapters;
            // Counts consecutive device numbers that were missing or removed; after 51 in a row
            // the scan stops. Example: chapters 1 to 5 exist and 6 onward do not, so the loop
            // breaks at device 56.
            int controler = 0;
            // Last device number that is type 1 and has a driver name; devices of other types
            // never raise it. If none is found it stays 0.
            int soll_devices = 0;
            // systemplotter is device number 1 ... we start a one (QuickPlotPrinter is device 0)
            // Device count is the counter of all devices in plotter.ger
            for (int Device_count = 1; Device_count <= number_of_devices; Device_count++)
            {
                // device_chapter is a (human_readable)string
                string device_chapter = sKapitel(Device_count);
                if (chapters.Contains(device_chapter) == true)
                {
                    value = f.GetValue(device_chapter, "Typ_Geraet");
                    if (value != null)
                    {
                        Exchange ex;
                        int device_type = 0;
                        try
                        {
                            // A type that does not parse leaves device_type at 0, so the chapter
                            // is skipped untouched.
                            device_type = Convert.ToInt32(value);
                        }
                        catch
                        { }
                        if (device_type == 1)
                        {
                            value = f.GetValue(device_chapter, "Name_Treiber");
                            if (value == null)
                            {
                                if ((++controler) > 50)
                                    break;
                                // A type-1 device with no driver entry is deleted from the file
                                // and counts toward the gap limit.
                                f.RemoveChapter(device_chapter);
                            }
                            else if (value.Trim().Length == 0)
                            {
                                if ((++controler) > 50)
                                    break;
                                f.RemoveChapter(device_chapter);
                            }
                            else
                            {
                                // A usable device resets the gap counter, so only a run of 51
                                // empty or missing numbers ends the scan.
                                controler = 0;
                                // soll_devices is (in this case) identic to Device_count, after completing the loop
                                soll_devices = Device_count;
                                // First tries the name itself against the .use list; only on no
                                // match does it read the driver file named here.
                                ex = search(value);
                                if (ex.bChange == true)
                                {   // in list (standard_pdf_c.use | standard_pdf_m.use)
                                    f.SetValue(device_chapter, "Name_Treiber", ex.sText);
                                    // Each matched chapter is rewritten the same way, whichever
                                    // lookup matched.
                                    f.SetValue(device_chapter, "Treiber_Nummer", "25");
                                    // Spool_Datei is set to a single space, not to an empty
                                    // string.
                                    f.SetValue(device_chapter, "Spool_Datei", " ");
                                    f.SetValue(device_chapter, "Name_Plotdatei", good[ex.indx]);
                                    // Width and height are set to the same fixed value.
                                    f.SetValue(device_chapter, "PapierBreite", "38100000");
                                    f.SetValue(device_chapter, "PapierHoehe", "38100000");
                                    sum++;
                                }
                                else
                                {
                                    // Looks inside driverDir for a file with this name and matches
                                    // its second line against the .drv list.
                                    ex = search(value, driverDir);
                                    if (ex.bChange == true)
                                    {   // in list (standard_pdf_c.drv | standart_pdf_m.drv ...)
                                        f.SetValue(device_chapter, "Name_Treiber", ex.sText);
                                        f.SetValue(device_chapter, "Treiber_Nummer", "25");
                                        f.SetValue(device_chapter, "Spool_Datei", " ");
                                        f.SetValue(device_chapter, "Name_Plotdatei", good[ex.indx]);
                                        f.SetValue(device_chapter, "PapierBreite", "38100000");
                                        f.SetValue(device_chapter, "PapierHoehe", "38100000");
                                        sum++;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if ((++controler) > 50)
                        break;
                }
            }
            // remove any "static" numbers of device
            f.GetChapter("").RemoveEntry("ANZAHL_GERAETE");
            // sadly there is a empty gap on plotter.ger due to replace to pdf
            if (number_of_devices != soll_devices)
                f.SetValue("", "Anzahl_Geraete", soll_devices.ToString());
            // Overwrites plotter.ger in place; its earlier state exists only in the plotter.v15
            // copy.
            f.Write(path2plotterger);
            return sum;
        }

        private Exchange search(string value)
        {
            Exchange ex;
            ex.bChange = false;
            // Lowercasing and trimming make the match ignore case and surrounding spaces, so "
            // PDT_M.USE" matches.
            ex.sText = value.ToLower().Trim();
            ex.indx = 0;

            List<string> listsearch = new List<string>(new string[] { 
                "pdt_c.use","pdt_m.use","pdt_slist.use", 
              "pdfm.use", "pdfc.use", "standard_pdf_c.use", "standard_pdf_m.use" });

            // Parallel to listsearch by position; both lists must keep the same order and length.
            List<string> listexchange = new List<string>(new string[] { 
                "standard_pdf_c.use", "standard_pdf_m.use","standard_pdf_m.use", 
                "standard_pdf_m.use","standard_pdf_c.use","standard_pdf_c.use","standard_pdf_m.use" });

            int n = ex.sText.Length;
            foreach (string s in listsearch)
            {
                // The length check only skips entries that cannot be equal.
                if (s.Length == n)
                {
                    if (s == ex.sText)
                    {
                        int x = listsearch.IndexOf(s);
                        ex.sText = listexchange[x];
                        ex.bChange = true;
                        // Example: "pdt_slist.use" is at x = 2, so it becomes standard_pdf_m.use
                        // with indx 1; "pdfc.use" is at x = 4, so it becomes standard_pdf_c.use
                        // with indx 0.
                        ex.indx = (x == 2) ? 1 : 0;  // 1 monochrome
                        break;
                    }
                }
            }
            return (ex);
        }

        private Exchange search(string filename, string driverDir)
        {
            Exchange ex;
            ex.bChange = false;
            // On no match this trimmed, lowercased copy is returned, but the caller then ignores
            // it.
            ex.sText = filename.ToLower().Trim();
            ex.indx = 0;

            List<string> listsearch = new List<string>(new string[] {
                "pdt_c.drv", "pdt_m.drv", "pdt_slist.drv", 
                "pdfm.drv", "pdfc.drv", "standard_pdf_c.drv", "standard_pdf_m.drv"});

            // Maps the .drv originals to the .use names written into Name_Treiber.
            List<string> listexchange = new List<string>(new string[] { 
                "standard_pdf_c.use", "standard_pdf_m.use","standard_pdf_m.use", 
                "standard_pdf_m.use","standard_pdf_c.use","standard_pdf_c.use","standard_pdf_m.use" });

            // Built from the name as stored in the chapter, untrimmed and in its original case.
            string file2driver = my_concat(driverDir, filename);
            if (File.Exists(file2driver) == false)
                return (ex);

            // Example: a use file whose second line reads " PDFC.DRV " yields "pdfc.drv", at x =
            // 4, which maps to standard_pdf_c.use.
            string driver = getOriginDriverName(file2driver);
            if (driver.Length == 0)
                return (ex);

            int n = driver.Length;
            foreach (string s in listsearch)
            {
                if (s.Length == n)
                {
                    if (s == driver)
                    {
                        int x = listsearch.IndexOf(s);
                        ex.sText = listexchange[x];
                        ex.bChange = true;
                        ex.indx = (x == 2) ? 1 : 0; // 1 monochrome
                        break;
                    }
                }
            }
            return (ex);
        }

        private string getOriginDriverName(string usefile)
        {
            string[] lines = File.ReadAllLines(usefile);
            // A file with fewer than two lines yields "", which the caller treats as no match.
            if (lines.Length < 2)
                return "";
            if (lines[1].Length == 0)
                return "";
            // A second line made only of spaces also ends as "", which is likewise no match.
            return lines[1].Trim().ToLower();
        }

        private string sKapitel(int kapitel)
        {
            // plotterger starts counting at 1, so this branch is never used there.
            if (kapitel == 0)
                return "QuickPlot_0";
            return String.Format("Geraet_Nr_{0}", kapitel);
        }

        private bool patched(string path2file)
        {
            SysFile f = new SysFile(path2file);

            string value = f.GetValue("", "PDF2015");
            if (value != null)
            {
                // A value of "ja" or " Ja " also counts as patched, because the comparison is done
                // after trimming and uppercasing.
                if (value.Trim().Length == 2)
                {
                    if (value.Trim().ToUpper() == "JA")
                    {
                        return (true);
                    }
                }
            }
            return false;
        }
    }
}
