/*
 * Loads the device entries of plotter.ger into StrakonPrinter objects, lets the user edit one of
 * them at a time in a properties dialog, and writes changed entries and the module-to-device
 * assignment in sysfplot.ini back. ShowDialog drives the sequence: ReadPrinterFile fills the
 * printer and id lists, the model is built over them, SetFieldValues picks the device assigned to
 * the module, and after OK only printers with a set change flag go to WritePrinterFile. While the
 * dialog runs, _selectedId names the printer being edited; UpdateModel either copies that printer
 * into the fields or copies field edits back into it. The printer, id and driver lists are shared
 * by reference with ShowDialog, so additions and deletions made in sub-dialogs reach the save
 * step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using Fensarex.DialogsBase;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using System.Diagnostics;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties-dialog model for output devices; the nested types carry device data and file
    /// access, while the outer members drive the fields and the sub-dialogs.
    /// </summary>
    public class PrinterSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Holds the dialog fields that InitFields creates through out parameters; UpdateModel,
        /// PrintToFile, SpoolFile and SetFieldValues then read and set their Value and Enabled
        /// through the Printer instance.
        /// </summary>
        public class PrinterFields
        {
            public TypedActionField<string> Name;
            public NumberField Id;
            public TextField Description;
            public TextWithFavoritesAndActionsField Driver;
            public ListField<bool> PrintToFile;
            public TextWithFavoritesAndActionsField WindowsDevice;
            public FolderBrowserDialogField PrintFilePath;
            public TextField PrintFileName;
            public TextField PrintFileExt;
            public BoolField UseSpoolFile;
            public TextWithFavoritesAndActionsField SpoolFile;
        }
        /// <summary>
        /// Page and device settings for output through an installed Windows printer, stored per
        /// device entry in plotter.ger. Setters that compare old and new value raise Changed, and
        /// ShowDialog keeps a printer for writing when either its own flag or this object's flag is
        /// set.
        /// </summary>
        public class WindowsPrinterDriver
        {
            private string _name;
            /// <summary>
            /// Paper width and height are in centimetres when filled by the name constructor or by
            /// PageSettingsDialog.
            /// </summary>
            private double _paperWidth;
            private double _paperHeight;
            /// <summary>
            /// Paper size as the RawKind number of System.Drawing.Printing.PaperSize; -1 when
            /// plotter.ger has no dmPaperSize key.
            /// </summary>
            private int _paperSizeRaw;
            private bool _landscape;
            private bool _color;
            /// <summary>
            /// PageSettingsDialog fills the margins from hundredths of an inch times 0.254, that
            /// is, whole millimetres.
            /// </summary>
            private int _marginLeft;
            private int _marginRight;
            private int _marginTop;
            private int _marginBottom;
            private int _copies;
            private int _maxCopies;
            /// <summary>
            /// Raised by the comparing setters and by the name constructor; lowered only by
            /// ResetChanges or the Changed setter.
            /// </summary>
            private bool _changed;

            public string Name
            {
                get { return _name; }
                set
                {
                    // The flag is raised only on a real difference and is never lowered here, so
                    // one change stays recorded until ResetChanges, even if the old value is
                    // assigned back later.
                    if (value != _name)
                    {
                        _changed = true;
                    }
                    _name = value;
                }
            }

            public double PaperWidth
            {
                get { return _paperWidth; }
                set { _paperWidth = value; }
            }

            public double PaperHeight
            {
                get { return _paperHeight; }
                set { _paperHeight = value; }
            }

            public int PaperSizeRaw
            {
                get { return _paperSizeRaw; }
                set
                {
                    if (value != _paperSizeRaw)
                    {
                        _changed = true;
                    }
                    _paperSizeRaw = value;
                }
            }

            public bool Landscape
            {
                get { return _landscape; }
                set
                {
                    if (value != _landscape)
                    {
                        _changed = true;
                    }
                    _landscape = value;
                }
            }

            public bool Color
            {
                get { return _color; }
                set
                {
                    if (value != _color)
                    {
                        _changed = true;
                    }
                    _color = value;
                }
            }

            public int MarginLeft
            {
                get { return _marginLeft; }
                set
                {
                    if (value != _marginLeft)
                    {
                        _changed = true;
                    }
                    _marginLeft = value;
                }
            }

            public int MarginRight
            {
                get { return _marginRight; }
                set
                {
                    if (value != _marginRight)
                    {
                        _changed = true;
                    }
                    _marginRight = value;
                }
            }

            public int MarginTop
            {
                get { return _marginTop; }
                set
                {
                    if (value != _marginTop)
                    {
                        _changed = true;
                    }
                    _marginTop = value;
                }
            }

            public int MarginBottom
            {
                get { return _marginBottom; }
                set
                {
                    if (value != _marginBottom)
                    {
                        _changed = true;
                    }
                    _marginBottom = value;
                }
            }

            public int Copies
            {
                get { return _copies; }
                set
                {
                    if (value != _copies)
                    {
                        _changed = true;
                    }
                    _copies = value;
                }
            }

            public int MaxCopies
            {
                get { return _maxCopies; }
                set { _maxCopies = value; }
            }

            public bool Changed
            {
                get { return _changed; }
                set { _changed = value; }
            }

            /// <summary>
            /// Empty instance used by StrakonPrinter's constructor; Name stays null, which
            /// UpdateModel and SetFieldValues treat as no Windows device chosen.
            /// </summary>
            public WindowsPrinterDriver()
            {
            }

            /// <summary>
            /// Reads the named printer's default page settings through System.Drawing.Printing.
            /// PrintableArea is in hundredths of an inch, so times 2.54 / 100 gives centimetres: a
            /// width of 827 becomes 827 × 2.54 / 100 = 21.0058. Copies starts at 1 and MaxCopies
            /// comes from the printer.
            /// </summary>
            public WindowsPrinterDriver(string name)
            {
                _name = name;
                var printerSetting = new PrinterSettings();
                printerSetting.PrinterName = _name;
                _paperWidth = printerSetting.DefaultPageSettings.PrintableArea.Width * 2.54 / 100d;
                _paperHeight = printerSetting.DefaultPageSettings.PrintableArea.Height * 2.54 / 100d;
                _paperSizeRaw = printerSetting.DefaultPageSettings.PaperSize.RawKind;
                _landscape = printerSetting.DefaultPageSettings.Landscape;
                _color = printerSetting.DefaultPageSettings.Color;
                _copies = 1;
                _maxCopies = printerSetting.MaximumCopies;
                // A freshly built driver counts as changed, so the owning printer is written by
                // ShowDialog even if none of the printer's own properties moved.
                _changed = true;
            }

            /// <summary>
            /// Called after loading so that values set through the setters while reading the file
            /// do not count as user edits.
            /// </summary>
            public void ResetChanges()
            {
                _changed = false;
            }

            /// <summary>
            /// A copy with its own values; every field is a value or a string.
            /// </summary>
            public WindowsPrinterDriver Clone()
            {
                return (WindowsPrinterDriver)MemberwiseClone();
            }
        }
        /// <summary>
        /// One device entry of plotter.ger, stored in the chapter Geraet_Nr_ followed by Id.
        /// ReadPrinterFile and WritePrinterFile convert between that chapter's keys and these
        /// properties, and the Changed flag decides in ShowDialog whether the entry is written at
        /// all.
        /// </summary>
        public class StrakonPrinter
        {
            private string _name;
            private int _id;
            private string _description;
            /// <summary>
            /// The driver object is shared by reference with clones made by Clone.
            /// </summary>
            private StrakonPrinterDriver _driver;
            /// <summary>
            /// Holds one of the IOChannel values once UpdateModel has set it; after loading it is
            /// the number read from the I/O-Kanal key.
            /// </summary>
            private int _inputOutputChannel;
            private bool _printToFile;
            private string _printFilePath;
            private string _printFileName;
            private string _printFileExt;
            private bool _useSpoolFile;
            private string _spoolFileName;
            private bool _changed;
            /// <summary>
            /// Never null after construction; ReadPrinterFile fills it and UpdateModel may replace
            /// it with a new instance.
            /// </summary>
            private WindowsPrinterDriver _windowsDev;
            /// <summary>
            /// Converts between bool and the two strings "2" and "1" used by the dmOrientation and
            /// dmColor keys.
            /// </summary>
            private static BoolConverter BoolTo21 = new BoolConverter("2", "1");
            private static IntNumberConverter IntNumberConverter = new IntNumberConverter();
            private static NumberConverter NumberConverter = new NumberConverter();

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public int Id
            {
                get { return _id; }
                set
                {
                    if (value != _id)
                    {
                        _changed = true;
                    }
                    _id = value;
                }
            }

            public string Description
            {
                get { return _description; }
                set
                {
                    if (value != _description)
                    {
                        _changed = true;
                    }
                    _description = value;
                }
            }

            public StrakonPrinterDriver Driver
            {
                get { return _driver; }
                set
                {
                    // The printer counts as changed when any of these five driver fields differ,
                    // so assigning another instance with equal values leaves the flag alone.
                    if (value.Description != _driver.Description || value.DisplayName != _driver.DisplayName || value.Name != _driver.Name || value.Number != _driver.Number
                        || value.TemplateName != _driver.TemplateName)
                    {
                        _changed = true;
                    }
                    _driver = value;
                }
            }
            public int InputOutputChannel
            {
                get { return _inputOutputChannel; }
                set { _inputOutputChannel = value; }
            }

            public bool PrintToFile
            {
                get { return _printToFile; }
                set
                {
                    if (value != _printToFile)
                    {
                        _changed = true;
                    }
                    _printToFile = value;
                }
            }

            public string PrintFilePath
            {
                get { return _printFilePath; }
                set
                {
                    if (value != _printFilePath)
                    {
                        _changed = true;
                    }
                    _printFilePath = value;
                }
            }

            public string PrintFileName
            {
                get { return _printFileName; }
                set
                {
                    if (value != _printFileName)
                    {
                        _changed = true;
                    }
                    _printFileName = value;
                }
            }

            public string PrintFileExt
            {
                get { return _printFileExt; }
                set
                {
                    if (value != _printFileExt)
                    {
                        _changed = true;
                    }
                    _printFileExt = value;
                }
            }

            public bool UseSpoolFile
            {
                get { return _useSpoolFile; }
                set
                {
                    if (value != _useSpoolFile)
                    {
                        _changed = true;
                    }
                    _useSpoolFile = value;
                }
            }

            public string SpoolFileName
            {
                get { return _spoolFileName; }
                set
                {
                    if (value != _spoolFileName)
                    {
                        _changed = true;
                    }
                    _spoolFileName = value;
                }
            }

            /// <summary>
            /// Read-only from outside; only the comparing setters raise it and only ResetChanges
            /// lowers it.
            /// </summary>
            public bool Changed { get { return _changed; } }

            public WindowsPrinterDriver WindowsDev
            {
                get { return _windowsDev; }
                set
                {
                    if (value.Changed != _windowsDev.Changed)
                    {
                        _changed = true;
                    }
                    _windowsDev = value;
                }
            }

            /// <summary>
            /// Values stored in InputOutputChannel; UpdateModel picks one from the driver type and,
            /// for an unknown type, from the output-type field.
            /// </summary>
            public enum IOChannel
            {
                File = 10,
                StrakonDevice = 100,
                WindowsDevice = 101,
            }

            /// <summary>
            /// The string members start empty rather than null, and Driver and WindowsDev get empty
            /// instances, so the property code and UpdateModel can read them on a new printer.
            /// </summary>
            public StrakonPrinter()
            {
                _name = "";
                _description = "";
                _driver = new StrakonPrinterDriver();
                _printFilePath = "";
                _printFileName = "";
                _printFileExt = "";
                _spoolFileName = "";
                _windowsDev = new WindowsPrinterDriver();
            }

            public StrakonPrinter Clone()
            {
                // MemberwiseClone copies the references, so the clone shares its Driver object
                // with the original; WindowsDev gets its own copy.
                var clone = (StrakonPrinter)this.MemberwiseClone();
                clone._windowsDev = _windowsDev.Clone();
                return clone;
            }

            /// <summary>
            /// Private, so only ReadPrinterFile lowers the flag, after it has filled a freshly
            /// created printer.
            /// </summary>
            private void ResetChanges()
            {
                _changed = false;
            }

            /// <summary>
            /// True for a non-empty name that has none of the characters
            /// Path.GetInvalidFileNameChars reports; a name containing a backslash, for example,
            /// fails.
            /// </summary>
            private static bool IsValidFilename(string fileName)
            {
                return !string.IsNullOrEmpty(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
            }

            /// <summary>
            /// Walks the chapters Geraet_Nr_1 to Geraet_Nr_998 in id order and builds a printer for
            /// each present one. Every chapter that passes the student-version driver filter
            /// reserves its id in usedIds, even if it is later skipped for a missing or nameless
            /// driver file or for its device type, so GetUnusedId never hands those ids out again.
            /// When plotter.ger does not exist both lists come back empty.
            /// </summary>
            public static void ReadPrinterFile(out List<StrakonPrinter> printers, out List<int> usedIds)
            {
                printers = new List<StrakonPrinter>();
                usedIds = new List<int>();
                string path = GetPrintersAdministrationPath(_plotterGer);
                if (File.Exists(path))
                {
                    SysFile sysFile = new SysFile(path);
                    // Only chapters whose name contains Geraet_Nr_ are taken; their number is also
                    // the stop condition checked at the end of the loop.
                    List<string> chapters = sysFile.Chapters.Where(x => x.Contains("Geraet_Nr_")).ToList();
                    // In the student version only chapters whose Treiber_Nummer parses to 25 are
                    // read at all.
                    bool isStudent = Strakon.IsStudentVersion();
                    int count = 0;
                    for (int i = 1; i < 999; i++)
                    {
                        string chapter = string.Format("Geraet_Nr_{0}", i);
                        if (chapters.Contains(chapter))
                        {
                            if (isStudent && IntNumberConverter.Parse(sysFile.GetValue(chapter, "Treiber_Nummer")) != 25)
                            {
                                continue;
                            }
                            usedIds.Add(i);
                            var printer = new StrakonPrinter();
                            printer.Id = i;
                            printer.Name = sysFile.GetValue(chapter, "Name_Geraet");
                            printer.Description = sysFile.GetValue(chapter, "Beschreibung", string.Empty);
                            // The driver file named by Name_Treiber is resolved in the driver
                            // directory rather than beside plotter.ger; see
                            // GetPrintersAdministrationPath.
                            string path2 = GetPrintersAdministrationPath(sysFile.GetValue(chapter, "Name_Treiber"));
                            if (File.Exists(path2))
                            {
                                printer.Driver = StrakonPrinterDriver.ReadPrinterDriverFileBasic(path2);
                                // A driver file that yields an empty name drops the entry,
                                // although its id stays reserved.
                                if (printer.Driver.Name == "")
                                {
                                    continue;
                                }
                                printer.InputOutputChannel = IntNumberConverter.Parse(sysFile.GetValue(chapter, "I/O-Kanal"));
                                string outputDev = sysFile.GetValue(chapter, "Name_Device");
                                // An output device of "Datei" marks output to a file; any other
                                // value is taken as the name of a Windows printer.
                                if (outputDev.Equals("Datei"))
                                {
                                    printer.PrintToFile = true;
                                    string printFilePathExt = sysFile.GetValue(chapter, "Name_Plotdatei");
                                    if (!String.IsNullOrWhiteSpace(printFilePathExt))
                                    {
                                        // Example: C:\out\plot.plt gives path C:\out, then the
                                        // name part plot.plt, extension .plt stored as plt, and
                                        // file name plot. Without a directory GetDirectoryName
                                        // yields an empty string and the whole value is split into
                                        // name and extension.
                                        printer.PrintFilePath = Path.GetDirectoryName(printFilePathExt);
                                        // Only the file-name part after the directory is kept.
                                        if (printer.PrintFilePath.Length > 0)
                                            printFilePathExt = Path.GetFileName(printFilePathExt);
                                        // GetExtension includes the dot, which Replace strips; the
                                        // file name is whatever precedes the extension.
                                        string filePathExt = Path.GetExtension(printFilePathExt);
                                        printer.PrintFileExt = filePathExt.Replace(".","");
                                        printer.PrintFileName = printFilePathExt.Substring(0, printFilePathExt.Length - filePathExt.Length);
                                    }
                                    else
                                    {
                                        // An empty Name_Plotdatei falls back to the default file
                                        // name, while path and extension stay empty.
                                        printer.PrintFileName = _defaultPrintFileName;
                                    }
                                    string spoolFile = sysFile.GetValue(chapter, "Spool_Datei");
                                    if (!String.IsNullOrWhiteSpace(spoolFile))
                                    {
                                        // Only the file name is kept; WritePrinterFile puts the
                                        // Spool.Dir prefix back when saving.
                                        printer.SpoolFileName = Path.GetFileName(spoolFile);
                                        printer.UseSpoolFile = true;
                                    }
                                }
                                else
                                {
                                    printer.WindowsDev.Name = outputDev;
                                }
                                // Page settings are read for every entry regardless of output
                                // type, so they survive switching between file and device output.
                                printer.WindowsDev.PaperWidth = NumberConverter.Parse(sysFile.GetValue(chapter, "PapierBreite"));
                                printer.WindowsDev.PaperHeight = NumberConverter.Parse(sysFile.GetValue(chapter, "PapierHoehe"));
                                // -1 is the default handed to GetValue when the chapter has no
                                // dmPaperSize key.
                                printer.WindowsDev.PaperSizeRaw = IntNumberConverter.Parse(sysFile.GetValue(chapter, "dmPaperSize", "-1"));
                                printer.WindowsDev.Landscape = BoolTo21.Parse(sysFile.GetValue(chapter, "dmOrientation"));
                                printer.WindowsDev.Color = BoolTo21.Parse(sysFile.GetValue(chapter, "dmColor"));
                                printer.WindowsDev.MarginTop = IntNumberConverter.Parse(sysFile.GetValue(chapter, "topMargin"));
                                printer.WindowsDev.MarginBottom = IntNumberConverter.Parse(sysFile.GetValue(chapter, "bottomMargin"));
                                printer.WindowsDev.MarginLeft = IntNumberConverter.Parse(sysFile.GetValue(chapter, "leftMargin"));
                                printer.WindowsDev.MarginRight = IntNumberConverter.Parse(sysFile.GetValue(chapter, "rightMargin"));
                                printer.WindowsDev.MaxCopies = IntNumberConverter.Parse(sysFile.GetValue(chapter, "maxCopies"));
                                printer.WindowsDev.Copies = IntNumberConverter.Parse(sysFile.GetValue(chapter, "dmCopies"));
                                string interfaceType = sysFile.GetValue(chapter, "Typ_Geraet");

                                // Entries whose Typ_Geraet is "2" or empty are not listed, though
                                // their ids stay reserved. The change flags are reset only on
                                // printers that are added, because filling them through the
                                // setters marked them as changed.
                                if (interfaceType != "2" && !string.IsNullOrEmpty(interfaceType))
                                {
                                    printer.ResetChanges();
                                    printer.WindowsDev.ResetChanges();
                                    printers.Add(printer);
                                }
                                // count covers only chapters that got this far, so the early
                                // return fires once that many entries are done; otherwise the loop
                                // runs on to 998.
                                count++;
                                if (count == chapters.Count)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Updates plotter.ger in place for the given printers only; chapters of other printers
            /// stay as they are, and nothing happens when the file does not exist. Each printer's
            /// chapter is created if needed, its keys are overwritten, and page keys that do not
            /// apply to its driver number are removed.
            /// </summary>
            public static void WritePrinterFile(List<StrakonPrinter> printers)
            {
                string path = GetPrintersAdministrationPath(_plotterGer);
                if (!File.Exists(path))
                    return;
                SysFile sysFile = new SysFile(path);
                foreach (StrakonPrinter printer in printers)
                {
                    string chapter = string.Format("Geraet_Nr_{0}", printer.Id);
                    // Taken before GetOrAddChapter, so it is null for a chapter that did not exist
                    // yet; the removal branches below then have nothing to remove.
                    SysFileChapter entries = sysFile.GetChapter(chapter);
                    sysFile.GetOrAddChapter(chapter);
                    sysFile.SetValue(chapter, "Name_Geraet", printer.Name);
                    sysFile.SetValue(chapter, "Typ_Geraet", "1");
                    sysFile.SetValue(chapter, "Treiber_Nummer", printer.Driver.Number.ToString());
                    sysFile.SetValue(chapter, "I/O-Kanal", printer.InputOutputChannel.ToString());
                    sysFile.SetValue(chapter, "Baud_Rate", "9600");
                    // An empty or invalid spool name writes an empty Spool_Datei even when
                    // UseSpoolFile is set.
                    if (printer.UseSpoolFile && IsValidFilename(printer.SpoolFileName))
                    {
                        sysFile.SetValue(chapter, "Spool_Datei", @"Spool.Dir\" + printer.SpoolFileName);
                    }
                    else
                    {
                        sysFile.SetValue(chapter, "Spool_Datei", "");
                    }
                    sysFile.SetValue(chapter, "Name_Treiber", printer.Driver.Name + ".use");
                    sysFile.SetValue(chapter, "Geraet_aktiv", "JA");
                    if (printer.PrintToFile)
                    {
                        sysFile.SetValue(chapter, "Name_Device", "Datei");
                        // Builds directory\name.ext. Example: path C:\out, name plot and ext plt
                        // give C:\out\plot.plt, and an extension already starting with a dot is
                        // appended as it is. With only a path, C:\out\ is built and the trailing
                        // backslash is cut back to C:\out.
                        string pathExt = printer.PrintFilePath;
                        if (!String.IsNullOrEmpty(pathExt))
                            pathExt += @"\";
                        if (!String.IsNullOrEmpty(printer.PrintFileName))
                            pathExt += printer.PrintFileName;
                        if (!String.IsNullOrEmpty(printer.PrintFileExt))
                        {
                            if (printer.PrintFileExt[0].Equals('.'))
                                pathExt += printer.PrintFileExt;
                            else
                                pathExt = pathExt + '.' + printer.PrintFileExt;
                        }
                        if (!String.IsNullOrEmpty(pathExt))
                        {
                            if (pathExt[pathExt.Length-1].Equals('\\'))
                                pathExt = pathExt.Remove(pathExt.Length-1);
                        }
                        sysFile.SetValue(chapter, "Name_Plotdatei", pathExt);
                    }
                    else
                    {
                        sysFile.SetValue(chapter, "Name_Device",printer.WindowsDev.Name);
                        sysFile.SetValue(chapter, "Name_Plotdatei", "");
                    }
                    sysFile.SetValue(chapter, "Beschreibung", printer.Description);

                    // Driver number 21 stores the full Windows page settings, with paper width and
                    // height rounded to four decimals.
                    if (printer.Driver.Number == 21)
                    {
                        sysFile.SetValue(chapter, "PapierBreite", NumberConverter.ToString(Math.Round(printer.WindowsDev.PaperWidth, 4)));
                        sysFile.SetValue(chapter, "PapierHoehe", NumberConverter.ToString(Math.Round(printer.WindowsDev.PaperHeight, 4)));
                        sysFile.SetValue(chapter, "dmPaperSize", printer.WindowsDev.PaperSizeRaw.ToString());
                        sysFile.SetValue(chapter, "dmOrientation", BoolTo21.ToString(printer.WindowsDev.Landscape));
                        sysFile.SetValue(chapter, "dmColor", BoolTo21.ToString(printer.WindowsDev.Color));
                        sysFile.SetValue(chapter, "dmCopies", printer.WindowsDev.Copies.ToString());
                        sysFile.SetValue(chapter, "maxCopies", printer.WindowsDev.MaxCopies.ToString());
                        sysFile.SetValue(chapter, "leftMargin", printer.WindowsDev.MarginLeft.ToString());
                        sysFile.SetValue(chapter, "rightMargin", printer.WindowsDev.MarginRight.ToString());
                        sysFile.SetValue(chapter, "topMargin", printer.WindowsDev.MarginTop.ToString());
                        sysFile.SetValue(chapter, "bottomMargin", printer.WindowsDev.MarginBottom.ToString());
                    }
                    else if (printer.Driver.Number == 25)
                    {
                        // Driver number 25 writes fixed paper width and height values and drops
                        // the Windows page keys.
                        sysFile.SetValue(chapter, "PapierBreite", "38100000");
                        sysFile.SetValue(chapter, "PapierHoehe", "38100000");
                        if (entries != null)
                        {
                            entries.RemoveEntry("dmPaperSize");
                            entries.RemoveEntry("dmOrientation");
                            entries.RemoveEntry("dmColor");
                            entries.RemoveEntry("dmCopies");
                            entries.RemoveEntry("maxCopies");
                            entries.RemoveEntry("leftMargin");
                            entries.RemoveEntry("rightMargin");
                            entries.RemoveEntry("topMargin");
                            entries.RemoveEntry("bottomMargin");
                        }
                    }
                    else
                    {
                        // All other drivers keep neither paper size nor page keys.
                        if (entries != null)
                        {
                            entries.RemoveEntry("PapierBreite");
                            entries.RemoveEntry("PapierHoehe");
                            entries.RemoveEntry("dmPaperSize");
                            entries.RemoveEntry("dmOrientation");
                            entries.RemoveEntry("dmColor");
                            entries.RemoveEntry("dmCopies");
                            entries.RemoveEntry("maxCopies");
                            entries.RemoveEntry("leftMargin");
                            entries.RemoveEntry("rightMargin");
                            entries.RemoveEntry("topMargin");
                            entries.RemoveEntry("bottomMargin");
                        }
                    }
                }
                // The file is written once per call, after every printer has been applied.
                sysFile.Write(path);
            }
        }

        /// <summary>
        /// Mode argument of PrintToFile: force device output, force file output, or keep the choice
        /// shown in the field.
        /// </summary>
        private enum Enable
        {
            No,
            Yes,
            Both
        }

        /// <summary>
        /// One sysfplot.ini chapter (a module) together with the device number in its
        /// Geraete_Nummer key.
        /// </summary>
        private class StrakonPrintModule
        {
            private string _module;
            private int _printer;
            private static IntNumberConverter IntNumberConverter = new IntNumberConverter();

            public string Module
            {
                get { return _module; }
                set { _module = value; }
            }

            public int Printer
            {
                get { return _printer; }
                set { _printer = value; }
            }

            public StrakonPrintModule()
            {
            }

            /// <summary>
            /// Reads the device number currently assigned to the module chapter in sysfplot.ini.
            /// </summary>
            public StrakonPrintModule(string module)
            {
                _module = module;
                SysFile sysFile = new SysFile(GetPrintersAdministrationPath(_sysfplotIni));
                _printer = IntNumberConverter.Parse(sysFile.GetValue(_module, "Geraete_Nummer"));
            }

            /// <summary>
            /// Writes the argument's assignment, not this instance's, to sysfplot.ini; the callers
            /// in this class pass the instance itself.
            /// </summary>
            public void SetPrinter(StrakonPrintModule printerModule)
            {
                string path = GetPrintersAdministrationPath(_sysfplotIni);
                SysFile sysFile = new SysFile(path);
                sysFile.SetValue(printerModule.Module, "Geraete_Nummer", printerModule.Printer.ToString());
                sysFile.Write(path);
            }

            public static string GetChapterName(int module)
            {
                return Strakon.GetChapterNameForSysfplotIni(module);
            }
        }

        /// <summary>
        /// Shared with ShowDialog, which saves the changed entries after OK; during
        /// ShowPrinterSelectionDialog it can briefly hold a placeholder with id -1 at index 0.
        /// </summary>
        private List<StrakonPrinter> _printers;
        /// <summary>
        /// Every id read from the file or handed out since; GetUnusedId adds to it and deletion
        /// removes from it.
        /// </summary>
        private List<int> _usedIds;
        private List<StrakonPrinterDriver> _printerDrivers;
        private PrinterFields Printer = new PrinterFields();
        /// <summary>
        /// Id of the printer being edited; UpdateModel compares it with the Id field to tell a new
        /// selection from a field edit.
        /// </summary>
        private int _selectedId;
        private const string _defaultPrintFileName = "stddplo";
        /// <summary>
        /// plotter.ger holds the device chapters and sysfplot.ini the module assignments;
        /// GetPrintersAdministrationPath places both in the same directory.
        /// </summary>
        private const string _plotterGer = "plotter.ger";
        private const string _sysfplotIni = "sysfplot.ini";

        /// <summary>
        /// Creates every field through the builder in display order and stores each in Printer via
        /// an out parameter. The driver field's buttons open the driver settings and add-driver
        /// dialogs, the device field's button the page settings, and the spool field's button the
        /// editor. Must run after _printerDrivers is set, because GetPrinterDriverOptions reads it.
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder strakonPropertiesModelBuilder = new StrakonPropertiesModelBuilder(this);
            PropertiesCategory featureCategory;
            strakonPropertiesModelBuilder.RootCategory(out featureCategory, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.OutputDevice, null);
            strakonPropertiesModelBuilder.TypedActionField<string>(out Printer.Name, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.DeviceName, null, ShowPrinterSelectionDialog);
            // Id is shown but read-only; UpdateModel relies on its value to detect a changed
            // selection.
            strakonPropertiesModelBuilder.NumberField(out Printer.Id, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Id, null).WithReadOnly(true);
            strakonPropertiesModelBuilder.TextField(out Printer.Description, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Description, null);
            ActionDescriptor settingsDialog = new ActionDescriptor(IconId12X12.Document_Gear, new Action(PrinterDriverSettingsDialog));
            ActionDescriptor addPrinterDriver = new ActionDescriptor(IconId12X12.Document_Add, new Action(AddPrinterDriverDialog));
            List<ActionDescriptor> actions = new List<ActionDescriptor>() { settingsDialog, addPrinterDriver };
            strakonPropertiesModelBuilder.TextWithFavoritesAndActionsField(out Printer.Driver, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.PrinterDriver, null, actions, GetPrinterDriverOptions()).WithEditable(false);
            // The output-type list maps the Device entry to false and the File entry to true.
            strakonPropertiesModelBuilder.ListField(out Printer.PrintToFile, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.OutputType, null, GetOutputTypes());
            ActionDescriptor pageSettingsDialog = new ActionDescriptor(IconId12X12.Document_Gear, new Action(PageSettingsDialog));
            strakonPropertiesModelBuilder.TextWithFavoritesAndActionsField(out Printer.WindowsDevice, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Device, null, pageSettingsDialog, GetWindowsDeviceTypes()).WithEditable(false).WithIndentation(true);
            // The fields created after this call belong to the File sub-category.
            var category = strakonPropertiesModelBuilder.SubCategory(global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.File);
            strakonPropertiesModelBuilder.FolderBrowserDialogField(out Printer.PrintFilePath, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Path, null).WithEditable(true);
            strakonPropertiesModelBuilder.TextField(out Printer.PrintFileName, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Filename, null);
            strakonPropertiesModelBuilder.TextField(out Printer.PrintFileExt, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Extansion, null);
            strakonPropertiesModelBuilder.BoolField(out Printer.UseSpoolFile, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.UseSpoolFile, null);
            ActionDescriptor editSpoolFile = new ActionDescriptor(IconId12X12.Document_Gear, new Action(EditSpoolFile));
            strakonPropertiesModelBuilder.TextWithFavoritesAndActionsField(out Printer.SpoolFile, global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.SpoolFile, null, editSpoolFile, GetSpoolFileOptions()).WithIndentation(true);
        }

        public static ListFieldOptions<bool> GetOutputTypes()
        {
            ListFieldOptions<bool> listFieldOptions = new ListFieldOptions<bool>();
            listFieldOptions.Add(new ListFieldOption<bool>(global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.Device, null, false));
            listFieldOptions.Add(new ListFieldOption<bool>(global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.File, null, true));
            return listFieldOptions;
        }

        /// <summary>
        /// One option per installed Windows printer, with its name as both text and value.
        /// </summary>
        public static ListFieldOptions<string> GetWindowsDeviceTypes()
        {
            ListFieldOptions<string> listFieldOptions = new ListFieldOptions<string>();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                listFieldOptions.Add(printer, null, printer);
            }
            return listFieldOptions;
        }

        /// <summary>
        /// Lists the files currently in Spool.Dir; a missing directory gives no options.
        /// </summary>
        public static ListFieldOptions<string> GetSpoolFileOptions()
        {
            ListFieldOptions<string> listFieldOptions = new ListFieldOptions<string>();
            foreach (string fileName in GetSpoolFileNames())
            {
                listFieldOptions.Add(fileName, null, fileName);
            }
            return listFieldOptions;
        }

        /// <summary>
        /// Uses DisplayName as the value; UpdateModel later matches the chosen text
        /// case-insensitively against _printerDrivers.
        /// </summary>
        public ListFieldOptions<string> GetPrinterDriverOptions()
        {
            ListFieldOptions<string> listFieldOptions = new ListFieldOptions<string>();
            foreach (StrakonPrinterDriver strakonPrinterDriver in _printerDrivers)
            {
                listFieldOptions.Add(strakonPrinterDriver.DisplayName, null, strakonPrinterDriver.DisplayName);
            }
            return listFieldOptions;
        }

        /// <summary>
        /// Keeps all three lists by reference; InitFields runs last because the driver options need
        /// _printerDrivers.
        /// </summary>
        public PrinterSettingsModel(List<StrakonPrinter> printers, List<int> usedIds, List<StrakonPrinterDriver> strakonPrinterDrivers)
        {
            _printers = printers;
            _usedIds = usedIds;
            _printerDrivers = strakonPrinterDrivers;
            InitFields();
        }

        /// <summary>
        /// Initialize only sets enabled states for the current printer's driver type. Change has
        /// two cases: when the Id field differs from _selectedId another printer was chosen and its
        /// values are copied into the fields; otherwise the fields were edited and are copied back
        /// into the printer, with the driver type deciding output channel, output type and spool
        /// options.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            StrakonPrinter selectedPrinter = _printers.Find(x => x.Id == _selectedId);
            if (updateReason == PropertiesUpdateReason.Initialize)
            {
                // Unknown driver type: spool use is available only with output to a file.
                if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Unknown)
                {
                    Printer.UseSpoolFile.Enabled = Printer.PrintToFile.Value;
                }
                // Windows driver type: no file output, no spool, and the device list is emptied.
                if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Windrv)
                {
                    Printer.PrintToFile.Enabled = false;
                    Printer.UseSpoolFile.Enabled = false;
                    Printer.WindowsDevice.Favorites.Clear();
                }
                if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Excel)
                {
                    Printer.PrintToFile.Enabled = false;
                    Printer.UseSpoolFile.Enabled = false;
                }
                if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Pdf)
                {
                    Printer.PrintToFile.Enabled = false;
                    Printer.UseSpoolFile.Enabled = Printer.PrintToFile.Value;
                }
                // The file fields follow file output, the spool name needs both file output and
                // spool use, and the Windows device needs device output.
                Printer.PrintFileName.Enabled = Printer.PrintFileExt.Enabled = Printer.PrintFilePath.Enabled = Printer.PrintToFile.Value;
                Printer.SpoolFile.Enabled = Printer.PrintToFile.Value && Printer.UseSpoolFile.Value;
                Printer.WindowsDevice.Enabled = !Printer.PrintToFile.Value;
                return;
            }
            if (updateReason == PropertiesUpdateReason.Change)
            {
                // ShowPrinterSelectionDialog changes _selectedId without touching the fields, so a
                // mismatch here means another printer was chosen.
                if (Printer.Id.Value != _selectedId)
                {
                    Printer.Name.Value = selectedPrinter.Name;
                    Printer.Id.Value = selectedPrinter.Id;
                    Printer.Description.Value = selectedPrinter.Description;
                    Printer.Driver.Value = selectedPrinter.Driver.DisplayName;
                    Printer.PrintToFile.Value = selectedPrinter.PrintToFile;
                    // A null name comes from a printer that never had a Windows device; an empty
                    // string is shown instead.
                    if (selectedPrinter.WindowsDev.Name != null)
                    {
                        Printer.WindowsDevice.Value = selectedPrinter.WindowsDev.Name;
                    }
                    else
                    {
                        Printer.WindowsDevice.Value = string.Empty;
                    }
                    Printer.PrintFilePath.Value = selectedPrinter.PrintFilePath;
                    Printer.PrintFileName.Value = selectedPrinter.PrintFileName;
                    Printer.PrintFileExt.Value = selectedPrinter.PrintFileExt;
                    Printer.UseSpoolFile.Value = selectedPrinter.UseSpoolFile;
                    Printer.SpoolFile.Value = selectedPrinter.SpoolFileName;
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Unknown)
                    {
                        Printer.PrintToFile.Enabled = true;
                        Printer.UseSpoolFile.Enabled = selectedPrinter.PrintToFile;
                        // An unknown type refills the device list, which the Windows driver branch
                        // empties.
                        Printer.WindowsDevice.Favorites = GetWindowsDeviceTypes();
                    }
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Windrv)
                    {
                        Printer.PrintToFile.Enabled = false;
                        Printer.UseSpoolFile.Enabled = false;
                        Printer.WindowsDevice.Favorites.Clear();
                    }
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Excel)
                    {
                        Printer.PrintToFile.Enabled = false;
                        Printer.UseSpoolFile.Enabled = false;
                    }
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Pdf)
                    {
                        Printer.PrintToFile.Enabled = false;
                        Printer.UseSpoolFile.Enabled = selectedPrinter.PrintToFile;
                    }
                    Printer.PrintFileName.Enabled = Printer.PrintFileExt.Enabled = Printer.PrintFilePath.Enabled = Printer.PrintToFile.Value;
                    Printer.SpoolFile.Enabled = Printer.PrintToFile.Value && Printer.UseSpoolFile.Value;
                    Printer.WindowsDevice.Enabled = !Printer.PrintToFile.Value;
                }
                else
                {
                    selectedPrinter.Description = Printer.Description.Value;
                    // Matches the shown driver name case-insensitively; the printer then takes
                    // that driver object from the shared list.
                    selectedPrinter.Driver = _printerDrivers.Find(x => String.Equals(x.DisplayName, Printer.Driver.Value, StringComparison.CurrentCultureIgnoreCase));
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Unknown)
                    {
                        // Unknown driver: the user's output type decides between channel File (10)
                        // and StrakonDevice (100). Device output rebuilds WindowsDev from the
                        // chosen device name, which marks it changed.
                        PrintToFile(Enable.Both);
                        if (Printer.PrintToFile.Value)
                        {
                            selectedPrinter.InputOutputChannel = (int)StrakonPrinter.IOChannel.File;
                            SpoolFile(true);
                        }
                        else
                        {
                            selectedPrinter.InputOutputChannel = (int)StrakonPrinter.IOChannel.StrakonDevice;
                            SpoolFile(false);
                            Printer.WindowsDevice.Favorites = GetWindowsDeviceTypes();
                            selectedPrinter.WindowsDev = new WindowsPrinterDriver(Printer.WindowsDevice.Value);
                        }
                    }
                    // The Windows driver uses channel WindowsDevice (101) and forces device
                    // output. Without a stored device, the default Windows printer is used, as a
                    // new PrinterSettings instance names it.
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Windrv)
                    {
                        selectedPrinter.InputOutputChannel = (int)StrakonPrinter.IOChannel.WindowsDevice;
                        PrintToFile(Enable.No);
                        SpoolFile(false);
                        Printer.WindowsDevice.Favorites.Clear();
                        if (selectedPrinter.WindowsDev.Name == null)
                        {
                            PrinterSettings printerSetting = new PrinterSettings();
                            selectedPrinter.WindowsDev = new WindowsPrinterDriver(printerSetting.PrinterName);
                        }
                        Printer.WindowsDevice.Value = selectedPrinter.WindowsDev.Name;
                    }
                    // Excel and Pdf force file output on channel File; only Pdf keeps the spool
                    // option.
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Excel)
                    {
                        selectedPrinter.InputOutputChannel = (int)StrakonPrinter.IOChannel.File;
                        PrintToFile(Enable.Yes);
                        SpoolFile(false);
                    }
                    if (selectedPrinter.Driver.Type == StrakonPrinterDriver.PrinterType.Pdf)
                    {
                        selectedPrinter.InputOutputChannel = (int)StrakonPrinter.IOChannel.File;
                        PrintToFile(Enable.Yes);
                        SpoolFile(true);
                    }
                    // Shows the device name chosen in the page settings dialog, which raised
                    // WindowsDev's flag.
                    if (selectedPrinter.WindowsDev.Changed && !Printer.PrintToFile.Value)
                    {
                        Printer.WindowsDevice.Value = selectedPrinter.WindowsDev.Name;
                    }
                    // File settings are copied only for file output, and a blank name becomes the
                    // default name first.
                    if (Printer.PrintToFile.Value)
                    {
                        if (string.IsNullOrWhiteSpace(Printer.PrintFileName.Value))
                        {
                            Printer.PrintFileName.Value = _defaultPrintFileName;
                        }
                        selectedPrinter.PrintFilePath = Printer.PrintFilePath.Value;
                        selectedPrinter.PrintFileName = Printer.PrintFileName.Value;
                        selectedPrinter.PrintFileExt = Printer.PrintFileExt.Value;
                    }
                    selectedPrinter.PrintToFile = Printer.PrintToFile.Value;
                    // Spool use is copied only when the checkbox changed in this update; the spool
                    // name is copied whenever spool use is on.
                    if (Printer.UseSpoolFile.Changed)
                    {
                        Printer.SpoolFile.Enabled = Printer.UseSpoolFile.Value;
                        selectedPrinter.UseSpoolFile = Printer.UseSpoolFile.Value;
                    }
                    if (Printer.UseSpoolFile.Value)
                    {
                        selectedPrinter.SpoolFileName = Printer.SpoolFile.Value;
                    }
                }
            }
        }

        /// <summary>
        /// true enables the spool checkbox and lets the spool name field follow its value; false
        /// disables the checkbox and clears both values, so no spool file is saved.
        /// </summary>
        private void SpoolFile(bool enable)
        {
            Printer.UseSpoolFile.Enabled = enable;
            if (enable)
            {
                Printer.SpoolFile.Enabled = Printer.UseSpoolFile.Value ? true : false;
                return;
            }
            Printer.UseSpoolFile.Value = false;
            Printer.SpoolFile.Value = string.Empty;
        }

        /// <summary>
        /// Both leaves the choice to the user and keeps the field enabled, resolving to Yes or No
        /// from its current value; Yes and No force the value and lock the field. Yes clears the
        /// device and enables the file fields, supplying the default name if none is set. No fills
        /// an empty device with the default Windows printer and clears and disables the file
        /// fields.
        /// </summary>
        private void PrintToFile(Enable state)
        {
            if (state == Enable.Both)
            {
                state = (Printer.PrintToFile.Value ? Enable.Yes : Enable.No);
                Printer.PrintToFile.Enabled = true;
            }
            else
            {
                Printer.PrintToFile.Enabled = false;
            }
            if (state == Enable.Yes)
            {
                Printer.PrintToFile.Value = true;
                Printer.WindowsDevice.Value = string.Empty;
                Printer.WindowsDevice.Enabled = false;
                if (string.IsNullOrEmpty(Printer.PrintFileName.Value))
                {
                    Printer.PrintFileName.Value = _defaultPrintFileName;
                }
                Printer.PrintFilePath.Enabled = true;
                Printer.PrintFileName.Enabled = true;
                Printer.PrintFileExt.Enabled = true;
            }
            if (state == Enable.No)
            {
                Printer.PrintToFile.Value = false;
                if (Printer.WindowsDevice.Value == string.Empty)
                {
                    PrinterSettings printerSetting = new PrinterSettings();
                    // The constructor keeps the given name, so this yields the default printer's
                    // name; it also reads that printer's page settings on the way.
                    Printer.WindowsDevice.Value = new WindowsPrinterDriver(printerSetting.PrinterName).Name;
                }
                Printer.WindowsDevice.Enabled = true;
                Printer.PrintFilePath.Value = string.Empty;
                Printer.PrintFileName.Value = string.Empty;
                Printer.PrintFileExt.Value = string.Empty;
                Printer.PrintFilePath.Enabled = false;
                Printer.PrintFileName.Enabled = false;
                Printer.PrintFileExt.Enabled = false;
            }
        }

        /// <summary>
        /// Acts only for driver number 21. It shows the Windows print dialog first and then, when
        /// the stored device is a valid printer, the page setup dialog; the second appears even if
        /// the first was cancelled. Results go straight into the selected printer's WindowsDev,
        /// whose setters mark it changed.
        /// </summary>
        public void PageSettingsDialog()
        {
            StrakonPrinter printer = _printers.Find(x => x.Id == _selectedId);
            if (printer.Driver.Number == 21)
            {
                PrintDialog printerDialog = new PrintDialog();
                printerDialog.Document = new PrintDocument();
                printerDialog.AllowPrintToFile = false;
                printerDialog.PrinterSettings.PrinterName = printer.WindowsDev.Name;
                // Copies are preset only when the printer supports more than one.
                if (printerDialog.PrinterSettings.MaximumCopies > 1)
                {
                    printerDialog.PrinterSettings.Copies = (short)printer.WindowsDev.Copies;
                }
                printerDialog.Document.DefaultPageSettings.Color = printer.WindowsDev.Color;
                printerDialog.Document.DefaultPageSettings.Landscape = printer.WindowsDev.Landscape;
                printerDialog.Document.DefaultPageSettings.PaperSize = new PaperSize();
                printerDialog.Document.DefaultPageSettings.PaperSize.RawKind = printer.WindowsDev.PaperSizeRaw;
                if (printerDialog.ShowDialog() == DialogResult.OK)
                {
                    printer.WindowsDev.Name = printerDialog.PrinterSettings.PrinterName;
                    printer.WindowsDev.Copies = printerDialog.PrinterSettings.Copies;
                    printer.WindowsDev.Color = printerDialog.Document.DefaultPageSettings.Color;
                    printer.WindowsDev.Landscape = printerDialog.Document.DefaultPageSettings.Landscape;
                    printer.WindowsDev.PaperSizeRaw = printerDialog.Document.DefaultPageSettings.PaperSize.RawKind;
                }
                PrinterSettings printerSetting = new PrinterSettings();
                printerSetting.PrinterName = printer.WindowsDev.Name;
                if (printerSetting.IsValid)
                {
                    PageSettings pageSettings = new PageSettings(printerSetting);
                    pageSettings.PaperSize = new PaperSize();
                    pageSettings.PaperSize.RawKind = printer.WindowsDev.PaperSizeRaw;
                    pageSettings.Landscape = printer.WindowsDev.Landscape;
                    pageSettings.Margins.Left = printer.WindowsDev.MarginLeft * 10;
                    pageSettings.Margins.Right = printer.WindowsDev.MarginRight * 10;
                    pageSettings.Margins.Top = printer.WindowsDev.MarginTop * 10;
                    pageSettings.Margins.Bottom = printer.WindowsDev.MarginBottom * 10;
                    // The page setup dialog edits pageSettings itself, so after OK the values are
                    // read back from that object.
                    PageSetupDialog pageSetupDialog = new PageSetupDialog() { PrinterSettings = printerSetting, PageSettings = pageSettings };
                    if (pageSetupDialog.ShowDialog() == DialogResult.OK)
                    {
                        printer.WindowsDev.PaperSizeRaw = pageSettings.PaperSize.RawKind;
                        printer.WindowsDev.Landscape = pageSettings.Landscape;
                        // Margins come back in hundredths of an inch, and times 0.254 gives
                        // millimetres, e.g. 100 → 25.4 → 25.
                        printer.WindowsDev.MarginLeft = Convert.ToInt32(pageSettings.Margins.Left * 0.254);
                        printer.WindowsDev.MarginRight = Convert.ToInt32(pageSettings.Margins.Right * 0.254);
                        printer.WindowsDev.MarginTop = Convert.ToInt32(pageSettings.Margins.Top * 0.254);
                        printer.WindowsDev.MarginBottom = Convert.ToInt32(pageSettings.Margins.Bottom * 0.254);

                        double height;
                        double width;
                        // Portrait example with a printable area of 827 × 1169 and 10 mm margins
                        // all round: height becomes 21.0058 and width 29.6926, and after
                        // subtracting 1 + 1 cm from each, PaperWidth is 19.0058 and PaperHeight
                        // 27.6926.
                        if (printer.WindowsDev.Landscape)
                        {
                            height = pageSettings.PrintableArea.Size.Height * 2.54 / 100d;
                            width = pageSettings.PrintableArea.Size.Width * 2.54 / 100d;
                        }
                        else
                        {
                            height = pageSettings.PrintableArea.Size.Width * 2.54 / 100d;
                            width = pageSettings.PrintableArea.Size.Height * 2.54 / 100d;
                        }

                        // Margins in millimetres divided by 10 are centimetres, the unit of the
                        // paper size values.
                        height -= printer.WindowsDev.MarginLeft / 10d + printer.WindowsDev.MarginRight / 10d;
                        width -= printer.WindowsDev.MarginTop / 10d + printer.WindowsDev.MarginBottom / 10d;
                        printer.WindowsDev.PaperHeight = width;
                        printer.WindowsDev.PaperWidth = height;
                    }
                }
            }
        }

        /// <summary>
        /// Edits the driver file of the first printer whose driver display name equals the Driver
        /// field, and writes it back on OK. Driver numbers 21 and 22 return at once without a
        /// dialog.
        /// </summary>
        public void PrinterDriverSettingsDialog()
        {
            StrakonPrinter selectedPrinter = new StrakonPrinter();
            selectedPrinter = _printers.Find(x => x.Driver.DisplayName == Printer.Driver.Value);
            if (selectedPrinter.Driver.Number == 21 || selectedPrinter.Driver.Number == 22)
            {
                return;
            }
            StrakonPrinterDriver driverSettings = new StrakonPrinterDriver();
            driverSettings = StrakonPrinterDriver.ReadPrinterDriverFileComplete(selectedPrinter.Driver.Name + ".use");
            if (PrinterDriverSettingsModel.ShowDialog(driverSettings))
            {
                StrakonPrinterDriver.WritePrinterDriverFile(driverSettings);
            }
        }

        /// <summary>
        /// Lists the *.drv files in the driver directory and lets the user pick one. On OK it reads
        /// the .use file named by the dialog's result and adds that driver to the shared list and
        /// to the driver favorites. A missing driver directory ends the method before any dialog
        /// appears.
        /// </summary>
        public void AddPrinterDriverDialog()
        {
            List<StrakonPrinterDriver> printerDrivers = new List<StrakonPrinterDriver>();
            string path;
            Strakon.GetSystemPath(false, "plotrei", "", out path);
            if (!Directory.Exists(path))
            {
                return;
            }
            foreach (string driverFile in Directory.EnumerateFiles(path, "*.drv", SearchOption.TopDirectoryOnly))
            {
                var printerDriver = new StrakonPrinterDriver();
                printerDriver = StrakonPrinterDriver.ReadPrinterDriverFileBasic(driverFile);
                printerDrivers.Add(printerDriver);
            }
            string result;
            AddPrinterDriverDialog form = new AddPrinterDriverDialog();
            form.ShowAddPrinterDriverDialog(printerDrivers, out result);
            if (form.DialogResult == DialogResult.OK)
            {
                // The result gets .use appended and is looked up in the driver directory.
                result = Path.Combine(path, result + ".use");
                var driverSettings = new StrakonPrinterDriver();
                driverSettings = StrakonPrinterDriver.ReadPrinterDriverFileBasic(result);
                _printerDrivers.Add(driverSettings);
                Printer.Driver.Favorites.Add(driverSettings.DisplayName, null, driverSettings.DisplayName);
            }
        }

        /// <summary>
        /// Opens the current printer's spool file in the editor named by the EDITOR: profile entry,
        /// or in notepad.exe when that entry names no existing file. A blank spool name does
        /// nothing.
        /// </summary>
        public void EditSpoolFile()
        {
            string filename;
            string path = "notepad.exe";
            StrakonPrinter selectedPrinter = _printers.Find(x => x.Id == _selectedId);
            if (String.IsNullOrWhiteSpace(selectedPrinter.SpoolFileName))
            {
                return;
            }
            // The name is added to the favorites only when the file was newly created, so existing
            // files are not listed twice.
            if (CreateSpoolFile(selectedPrinter.SpoolFileName))
            {
                Printer.SpoolFile.Favorites.Add(selectedPrinter.SpoolFileName, null, selectedPrinter.SpoolFileName);
            }
            filename = Profile.GetValue("EDITOR:", "Editor", path);
            // Surrounding quotes are removed before the existence check, and the spool path is
            // quoted as the argument so spaces in it survive.
            filename = filename.Trim('"');
            if (!File.Exists(filename))
                filename = path;
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = filename;
            info.Arguments = "\"" + Path.Combine(GetSpoolDir(), selectedPrinter.SpoolFileName) + "\"";
            Process reader = new Process();
            reader.StartInfo = info;
            reader.Start();
        }

        /// <summary>
        /// Writes a fixed four-line template to Spool.Dir only if the file does not exist yet, and
        /// returns whether it created it; an existing file is left untouched and false is returned.
        /// </summary>
        private static bool CreateSpoolFile(string filename)
        {
            bool result = false;
            string fullPath = string.Empty;
            fullPath = Path.Combine(GetSpoolDir(), filename);
            if (!File.Exists(fullPath))
            {
                using (StreamWriter writer = new StreamWriter(File.Open(fullPath, FileMode.CreateNew), Encoding.Default))
                {
                    writer.WriteLine("REM Dialogunterstützte Dateiumleitung. Editieren nur über Löschen der Kennzeile (1. Zeile) möglich.");
                    writer.WriteLine("REM Version 5.3 Plan");
                    writer.WriteLine("MKDIR \"\"");
                    writer.WriteLine("COPY \"#\" \"\\.plt\" <ja.dat");
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Shows all printers, preceded outside the student version by an add-device row, in a
        /// reorderable selection list. Cancel or an empty selection only removes the placeholder
        /// and returns to the id shown in the Id field; otherwise ArrayToPrinterEntries applies the
        /// first row, the selection and the deletions.
        /// </summary>
        public void ShowPrinterSelectionDialog(object sender, EventArgs e)
        {
            int[] deletedIds = new int[0];
            StringSelectionFlags flags = StringSelectionFlags.SelectAll;
            flags |= StringSelectionFlags.Reorderable;
            flags |= StringSelectionFlags.FixedSelectionListIndex;
            FirstRowStates firstRowState = FirstRowStates.Normal;
            PrinterEntriesToArray(out int[] printerIds, out string[] printerNames, out int[] selectedIds);
            var stringSelectDialog = new StringSelectDialog(PrinterSettingsStrings.PrinterDevice, "PrinterDriverSelectionDialog", flags, firstRowState);
            stringSelectDialog.SetTextsAndValues(printerIds, printerNames, selectedIds);
            bool success = stringSelectDialog.ShowDialog() == DialogResult.OK;
            stringSelectDialog.GetTextsAndValues(out Array printerIdsArray, out printerNames, out Array selectedIdsArray);
            firstRowState = stringSelectDialog.FirstRowState;
            // Deleted values are the ids of rows removed in the dialog; none gives an empty array.
            deletedIds = stringSelectDialog.DeletedValues.Length > 0 ? stringSelectDialog.DeletedValues.Cast<int>().ToArray() : new int[0];
            if (!success || selectedIdsArray.Length == 0)
            {
                RemoveDummyPrinter();
                // Reverts to the printer shown before the dialog opened.
                _selectedId = (int)Printer.Id.Value;
                return;
            }
            ArrayToPrinterEntries(printerIdsArray, printerNames, ref selectedIdsArray, deletedIds, firstRowState);
        }

        /// <summary>
        /// The placeholder row is inserted into _printers itself, so every path afterwards must
        /// remove it again, which both branches of ShowPrinterSelectionDialog do.
        /// </summary>
        private void PrinterEntriesToArray(out int[] printerIds, out string[] printerNames, out int[] selectedIds)
        {
            if (!Strakon.IsStudentVersion())
            {
                AddDummyPrinter();
            }
            printerIds = _printers.Select(x => x.Id).ToArray();
            printerNames = _printers.Select(x => x.Name).ToArray();
            // The printer shown in the Id field is preselected.
            selectedIds = new int[1] { (int)Printer.Id.Value };
        }

        /// <summary>
        /// With a normal first row, its text decides: the placeholder's text keeps the current
        /// printer, another printer's name selects that printer, and a new name adds a copy of the
        /// current printer with a fresh id. The placeholder is then removed, and for a normal first
        /// row the first selected id, if any, becomes the selection. Each deleted id is dropped
        /// only when no module other than INSTAL still uses it.
        /// </summary>
        private void ArrayToPrinterEntries(Array printerIdsArray, string[] printerNames, ref Array selectedIdsArray, int[] deletedIds, FirstRowStates firstRowState)
        {
            if (firstRowState == FirstRowStates.Normal)
            {
                var printer = new StrakonPrinter();
                if (_printers.Any(x => x.Name == printerNames[0]))
                {
                    printer = _printers.Find(x => x.Name == printerNames[0]);
                    if (printer.Id == -1)
                    {
                        _selectedId = (int)Printer.Id.Value;
                    }
                    else
                        _selectedId = printer.Id;
                }
                else
                {
                    // The clone shares its Driver object with the device it was copied from.
                    printer = _printers.Find(x => x.Id == _selectedId).Clone();
                    printer.Name = printerNames[0];
                    // Example: with used ids 1, 2 and 4, GetUnusedId returns 3 and reserves it.
                    printer.Id = GetUnusedId();
                    printer.Description = "";
                    _printers.Add(printer);
                    _selectedId = printer.Id;
                }
            }
            RemoveDummyPrinter();
            if (firstRowState == FirstRowStates.Normal)
            {
                _selectedId = (int)Printer.Id.Value;
            }
            if (selectedIdsArray.Length > 0)
            {
                if (firstRowState == FirstRowStates.Normal || firstRowState == FirstRowStates.Normal)
                {
                    _selectedId = (int)selectedIdsArray.GetValue(0);
                }
            }
            if (deletedIds.Length != 0)
            {
                List<StrakonPrintModule> matches = GetAssignedPrinters();
                foreach (int id in deletedIds)
                {
                    List<StrakonPrintModule> module = matches.Where(x => x.Printer == id).ToList();
                    // A device used only by the INSTAL module can still be deleted; that module is
                    // reassigned to the selected printer first.
                    string mod = "INSTAL";
                    if (module.Find(x => x.Module == mod) != null)
                    {
                        module.Remove(module.Find(x => x.Module == mod));
                        StrakonPrintModule printerModule = new StrakonPrintModule() { Module = mod, Printer = _selectedId };
                        printerModule.SetPrinter(printerModule);
                    }
                    // Removed from plotter.ger and from both lists only when no other module
                    // refers to it; otherwise the user is told which modules use it.
                    if (module.Count == 0)
                    {
                        DeletePrinter(id);
                        _printers.Remove(_printers.Find(x => x.Id == id));
                        _usedIds.Remove(id);
                    }
                    else
                    {
                        CanNotDeleteMessage(module, id);
                    }
                }
            }
        }

        /// <summary>
        /// Placeholder row with id -1 and the add-device text, placed at index 0; the other code
        /// recognises it by that id.
        /// </summary>
        private void AddDummyPrinter()
        {
            StrakonPrinter dummyPrinter = new StrakonPrinter() { Name = PrinterSettingsStrings.AddDevice, Id = -1 };
            _printers.Insert(0, dummyPrinter);
        }

        /// <summary>
        /// With no placeholder present, Find yields null and List.Remove of null removes nothing.
        /// </summary>
        private void RemoveDummyPrinter()
        {
            _printers.Remove(_printers.Find(x => x.Id == -1));
        }

        /// <summary>
        /// Removes the device chapter from plotter.ger and lowers Anzahl_Geraete in the unnamed
        /// chapter by one, never below zero. A missing file or chapter leaves everything as it is.
        /// </summary>
        private void DeletePrinter(int id)
        {
            string chapter = "Geraet_Nr_" + id;
            string path = GetPrintersAdministrationPath(_plotterGer);
            if (!File.Exists(path))
            {
                return;
            }
            SysFile sysFile = new SysFile(path);
            ReadOnlyCollection<string> chapterNames = sysFile.Chapters;
            if (chapterNames.Contains(chapter))
            {
                sysFile.RemoveChapter(chapter);
                // The unnamed chapter holds the device count; without it only the device chapter
                // is removed.
                if (chapterNames.Contains(""))
                {
                    int printerCount = 0;
                    if (int.TryParse(sysFile.GetValue("", "Anzahl_Geraete"), out printerCount))
                    {
                        if (printerCount > 0)
                            printerCount--;
                        sysFile.SetValue("", "Anzahl_Geraete", printerCount.ToString());
                    }
                }
                sysFile.Write(path);
            }
        }

        /// <summary>
        /// Shows a message naming the printer, followed by one line per module that still uses it.
        /// </summary>
        private void CanNotDeleteMessage(List<StrakonPrintModule> matches, int printerId)
        {
            StrakonPrinter printer = _printers.First(x => x.Id == printerId);
            List<string> messages = new List<string>();
            messages.Add(string.Format(global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.InUse, " \"" + printer.Name + "\" "));
            foreach (StrakonPrintModule n in matches)
            {
                messages.Add(n.Module);
            }
            new NotifyDialog(global::Fensarex.StrakonDialogs.PropertiesDialog.PrinterSettingsStrings.CanNotDelete, messages.ToArray(), NotifyButtonSet.Ok, false, "", false).ShowDialog();
        }

        /// <summary>
        /// plotter.ger and sysfplot.ini are looked up in the directory the system path gives for
        /// plotter.ger, and all other files in the plotrei directory. A relative result is made
        /// absolute under Config.StrakonDirectory before the file name is appended.
        /// </summary>
        public static string GetPrintersAdministrationPath(string fileName)
        {
            string path = string.Empty;
            if (fileName == _plotterGer || fileName == _sysfplotIni)
            {
                Strakon.GetSystemPath(false, _plotterGer, string.Empty, out path);
            }
            else
            {
                Strakon.GetSystemPath(false, "plotrei", string.Empty, out path);
            }
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(Config.StrakonDirectory, path);
            }
            path = Path.Combine(path, fileName);
            return path;
        }

        /// <summary>
        /// Returns the smallest id from 1 upward that is not in _usedIds and reserves it. n entries
        /// cover at most n of the values 1 to n + 1, so one is always free; used ids 1, 2 and 3,
        /// for example, give 4.
        /// </summary>
        private int GetUnusedId()
        {
            int unusedId = 0;
            for (int s = 1; s <= _usedIds.Count + 1; s++)
            {
                if (!_usedIds.Contains(s))
                {
                    unusedId = s;
                    break;
                }
            }
            _usedIds.Add(unusedId);
            return unusedId;
        }

        private static List<string> GetSpoolFileNames()
        {
            string spoolDir = string.Empty;
            List<string> spoolFileNames = new List<string>();
            spoolDir = GetSpoolDir();
            if (Directory.Exists(spoolDir))
            {
                foreach (string i in Directory.EnumerateFiles(spoolDir, "*", SearchOption.TopDirectoryOnly))
                {
                    spoolFileNames.Add(Path.GetFileName(i));
                }
            }
            return spoolFileNames;
        }

        /// <summary>
        /// Spool files live in Spool.Dir under the Strakon directory, independent of
        /// GetPrintersAdministrationPath.
        /// </summary>
        private static string GetSpoolDir()
        {
            return Path.Combine(Config.StrakonDirectory, @"Spool.Dir");
        }

        /// <summary>
        /// One entry per sysfplot.ini chapter whose Geraete_Nummer parses as an integer; chapters
        /// without one are skipped.
        /// </summary>
        private List<StrakonPrintModule> GetAssignedPrinters()
        {
            List<StrakonPrintModule> printerModules = new List<StrakonPrintModule>();
            SysFile sysFile = new SysFile(GetPrintersAdministrationPath(_sysfplotIni));
            foreach (string chapter in sysFile.Chapters)
            {
                int printer;
                if (int.TryParse(sysFile.GetValue(chapter, "Geraete_Nummer"), out printer))
                {
                    StrakonPrintModule printerModule = new StrakonPrintModule()
                    {
                        Module = chapter,
                        Printer = printer
                    };
                    printerModules.Add(printerModule);
                }
            }
            return printerModules;
        }

        /// <summary>
        /// Entry point for one module number. After OK the module is assigned the selected device
        /// in sysfplot.ini, printers with neither change flag set are dropped, and the rest are
        /// written to plotter.ger before true is returned. Cancel writes nothing and returns false.
        /// </summary>
        public static bool ShowDialog(int module)
        {
            List<int> usedIds;
            List<StrakonPrinter> printers;
            StrakonPrinter.ReadPrinterFile(out printers, out usedIds);
            List<StrakonPrinterDriver> drivers;
            StrakonPrinterDriver.GetPrinterDriver(out drivers);
            var printerSettingsModel = new PrinterSettingsModel(printers, usedIds, drivers);
            printerSettingsModel.SetFieldValues(module);
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, printerSettingsModel, PrinterSettingsStrings.PrinterAdmin, "PrinterSettingsDialog") == DialogResult.OK)
            {
                StrakonPrintModule printerModule = new StrakonPrintModule()
                {
                    Module = StrakonPrintModule.GetChapterName(module),
                    Printer = printerSettingsModel._selectedId
                };
                printerModule.SetPrinter(printerModule);
                // Dropping unchanged printers makes WritePrinterFile rewrite only edited or new
                // chapters; an empty remainder skips the write.
                printers.RemoveAll(x => !x.Changed && !x.WindowsDev.Changed);
                if (printers.Count > 0)
                {
                    StrakonPrinter.WritePrinterFile(printers);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the printer assigned to the module, or the first one when that id is not listed,
        /// and fills every field from it. An empty printer list leaves both the fields and
        /// _selectedId unset.
        /// </summary>
        private void SetFieldValues(int module)
        {
            if (_printers.Count > 0)
            {
                StrakonPrintModule currentPrinter = new StrakonPrintModule(StrakonPrintModule.GetChapterName(module));
                // A module whose device id is not among the loaded printers falls back to index 0.
                int index = _printers.FindIndex(x => x.Id == currentPrinter.Printer);
                if (index < 0)
                {
                    index = 0;
                }
                _selectedId = _printers[index].Id;
                Printer.Name.Value = _printers[index].Name;
                Printer.Id.Value = _printers[index].Id;
                Printer.Description.Value = _printers[index].Description;
                Printer.Driver.Value = _printers[index].Driver.DisplayName;
                Printer.PrintToFile.Value = _printers[index].PrintToFile;
                if (_printers[index].WindowsDev.Name != null)
                {
                    Printer.WindowsDevice.Value = _printers[index].WindowsDev.Name;
                }
                else
                {
                    Printer.WindowsDevice.Value = string.Empty;
                }
                Printer.PrintFilePath.Value = _printers[index].PrintFilePath;
                Printer.PrintFileName.Value = _printers[index].PrintFileName;
                Printer.PrintFileExt.Value = _printers[index].PrintFileExt;
                Printer.UseSpoolFile.Value = _printers[index].UseSpoolFile;
                Printer.SpoolFile.Value = _printers[index].SpoolFileName;
            }
        }
    }
}
