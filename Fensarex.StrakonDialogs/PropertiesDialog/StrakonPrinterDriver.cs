/*
 * Reads, holds and writes printer driver settings kept as ISO-8859-1 text files with the ".use"
 * extension. GetPrinterDriver lists a system directory and calls ReadPrinterDriverFileBasic on
 * each file, which takes only the number, template name and description.
 * ReadPrinterDriverFileComplete parses the full fixed line layout. WritePrinterDriverFile writes
 * the same layout back, padding values so they parse again on the next full read. Setting Number
 * always recomputes Type through SetPrinterType. A second class below gives strongly typed access
 * to the localized labels of the settings dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Name, Number, Version, TemplateName, Description and Type have private setters, so only the
    /// static readers in this class can fill them. The list and numeric properties are public and
    /// can be edited before calling WritePrinterDriverFile.
    /// </summary>
    public class StrakonPrinterDriver
    {
        /// <summary>
        /// A new instance reports Strakon, because an enum field starts at 0. SetPrinterType only
        /// ever assigns Strakon, Windrv, Excel or Pdf.
        /// </summary>
        public enum PrinterType
        {
            Unknown = -1,
            Strakon = 0,
            Windrv = 1,
            Excel = 2,
            Pdf = 3,
        }

        /// <summary>
        /// Single static instances shared by every parse in the class, so all reader calls, on any
        /// thread, use these same two objects.
        /// </summary>
        private static Fensarex.DialogsBase.PropertiesDialog.IntNumberConverter IntNumberConverter = new Fensarex.DialogsBase.PropertiesDialog.IntNumberConverter();
        private static Fensarex.DialogsBase.PropertiesDialog.NumberConverter NumberConverter = new Fensarex.DialogsBase.PropertiesDialog.NumberConverter();

        private string _name;
        private int _number;
        private int _version;
        /// <summary>
        /// Changed only through the Type setter, which is called only from SetPrinterType.
        /// </summary>
        private PrinterType _type;
        private string _templateName;
        private string _description;
        private List<int> _deviceParameters;
        private List<double> _offsets;
        private List<double> _startupTimes;
        /// <summary>
        /// Entries at indices 1, 3 and 5 give how many init, rotate and end command lines follow
        /// the header. Both the full reader and the writer index these three positions, so the list
        /// needs at least six entries whenever command lines are read or written.
        /// </summary>
        private List<int> _controlCommandsCount;
        private List<string> _controlCommandsInit;
        private List<string> _controlCommandsRotate;
        private List<string> _controlCommandsEnd;
        private double _stepSize;
        private int _penCount;
        private double _maxPaperWidth;
        private double _maxPaperHeight;

        /// <summary>
        /// Leaves every field at its default. The getters below create empty strings and lists on
        /// first access.
        /// </summary>
        public StrakonPrinterDriver()
        {
        }

        public string Name
        {
            get
            {
                // A null name is replaced by "" and stored, so callers such as
                // WritePrinterDriverFile can call string methods without a null check.
                if (_name == null)
                {
                    _name = "";
                }
                return _name;
            }
            private set { _name = value; }
        }

        public int Number
        {
            get { return _number; }
            // Storing the number and then calling SetPrinterType keeps Type in step with Number.
            // For example, assigning 22 makes Type Excel.
            private set
            {
                _number = value;
                SetPrinterType();
            }
        }

        public PrinterType Type
        {
            get { return _type; }
            private set { _type = value; }
        }

        public int Version
        {
            get { return _version; }
            private set { _version = value; }
        }

        public string TemplateName
        {
            get
            {
                if (_templateName == null)
                {
                    _templateName = "";
                }
                return _templateName;
            }
            private set { _templateName = value; }
        }

        public string Description
        {
            get
            {
                if (_description == null)
                {
                    _description = "";
                }
                return _description;
            }
            private set { _description = value; }
        }

        public List<int> DeviceParameters
        {
            get
            {
                if (_deviceParameters == null)
                {
                    _deviceParameters = new List<int>();
                }
                return _deviceParameters;
            }
            // Assigning null is allowed. The getter then creates and keeps a new empty list on the
            // next read, and the other list properties behave the same way.
            set { _deviceParameters = value; }
        }

        public List<double> Offsets
        {
            get
            {
                if (_offsets == null)
                {
                    _offsets = new List<double>();
                }
                return _offsets;
            }
            set { _offsets = value; }
        }

        public List<double> StartupTimes
        {
            get
            {
                if (_startupTimes == null)
                {
                    _startupTimes = new List<double>();
                }
                return _startupTimes;
            }
            set { _startupTimes = value; }
        }

        public List<int> ControlCommandsCount
        {
            get
            {
                if (_controlCommandsCount == null)
                {
                    _controlCommandsCount = new List<int>();
                }
                return _controlCommandsCount;
            }
            set { _controlCommandsCount = value; }
        }

        public List<string> ControlCommandsInit
        {
            get
            {
                if (_controlCommandsInit == null)
                {
                    _controlCommandsInit = new List<string>();
                }
                return _controlCommandsInit;
            }
            set { _controlCommandsInit = value; }
        }

        public List<string> ControlCommandsRotate
        {
            get
            {
                if (_controlCommandsRotate == null)
                {
                    _controlCommandsRotate = new List<string>();
                }
                return _controlCommandsRotate;
            }
            set { _controlCommandsRotate = value; }
        }

        public List<string> ControlCommandsEnd
        {
            get
            {
                if (_controlCommandsEnd == null)
                {
                    _controlCommandsEnd = new List<string>();
                }
                return _controlCommandsEnd;
            }
            set { _controlCommandsEnd = value; }
        }

        public double StepSize
        {
            get { return _stepSize; }
            set { _stepSize = value; }
        }

        public int PenCount
        {
            get { return _penCount; }
            set { _penCount = value; }
        }

        /// <summary>
        /// Stays 0 after a full read unless the paper size line yielded exactly two numbers.
        /// </summary>
        public double MaxPapierWidth
        {
            get { return _maxPaperWidth; }
            set { _maxPaperWidth = value; }
        }

        public double MaxPapierHeight
        {
            get { return _maxPaperHeight; }
            set { _maxPaperHeight = value; }
        }

        public string DisplayName
        {
            // Reads the backing fields directly, so no lazy initialisation happens here. A null
            // field concatenates as empty, giving for example "hp ()" when only the name is set.
            get { return _name + " (" + _description + ")"; }
        }

        /// <summary>
        /// Quick read used for listing drivers. A missing file returns an empty driver whose Name
        /// is "". Any parse failure inside the try also leaves Name as "", while fields set before
        /// the failure keep their values.
        /// </summary>
        public static StrakonPrinterDriver ReadPrinterDriverFileBasic(string filename)
        {
            StrakonPrinterDriver driver = new StrakonPrinterDriver();
            if (File.Exists(filename))
            {
                // The name comes from the file name, not the content. For example, "plot1.use"
                // becomes "plot1".
                driver.Name = Path.GetFileNameWithoutExtension(filename);
                // Opening the reader is outside the try block, so an I/O error while opening
                // reaches the caller instead of clearing Name.
                using (TextReader reader = new StreamReader(filename, Encoding.GetEncoding("iso-8859-1")))
                {
                    try
                    {
                        // Only the first run of one or two digits on the first line is used. For
                        // example, " 21   3" gives Number 21, while "125" would give 12. An empty
                        // file makes the line null, and Regex.Matches throws, which the catch
                        // handles.
                        string line = reader.ReadLine();
                        string pattern = "\\d{1,2}";
                        MatchCollection matches = Regex.Matches(line, pattern);
                        driver.Number = IntNumberConverter.Parse(matches[0].Value);
                        // Scans forward for the first line ending in ".drv", case-sensitively. If
                        // none is found, TemplateName and Description stay empty.
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.EndsWith(".drv"))
                            {
                                driver.TemplateName = line;
                                // The description is the line directly after the template line. If
                                // the file ends there, ReadLine returns null and Trim throws into
                                // the catch.
                                driver.Description = reader.ReadLine().Trim();
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        driver.Name = "";
                    }
                }
            }
            return driver;
        }

        /// <summary>
        /// Parses the full fixed layout: number and version; template name; description;
        /// comma-separated device parameters; offsets; startup times; command counts; step size;
        /// pen count; paper size; then the command lines. Unlike the basic reader, this method has
        /// no try block, so a malformed or short file throws to the caller.
        /// </summary>
        public static StrakonPrinterDriver ReadPrinterDriverFileComplete(string filename)
        {
            // The argument is passed through GetPrintersAdministrationPath first. Name is then
            // taken from the resolved path, not from the argument.
            string path = PrinterSettingsModel.GetPrintersAdministrationPath(filename);
            StrakonPrinterDriver driver = new StrakonPrinterDriver();
            if (File.Exists(path))
            {
                driver.Name = Path.GetFileNameWithoutExtension(path);
                using (TextReader reader = new StreamReader(path, Encoding.GetEncoding("iso-8859-1")))
                {
                    // Up to three digits are taken here. The first line needs at least two digit
                    // runs, or matches[1] throws. For example, " 21   3" gives Number 21 and
                    // Version 3.
                    string pattern = "\\d{1,3}";
                    MatchCollection matches = Regex.Matches(reader.ReadLine(), pattern);
                    driver.Number = IntNumberConverter.Parse(matches[0].Value);
                    driver.Version = IntNumberConverter.Parse(matches[1].Value);
                    // Lines two and three are trimmed, because the writer may pad them. If the
                    // file ends early, ReadLine returns null and Trim throws.
                    driver.TemplateName = reader.ReadLine().Trim();
                    driver.Description = reader.ReadLine().Trim();
                    // Each of these lines goes through the split helpers, which drop trailing
                    // commas. Reading past the end of the file passes null to them, and they
                    // throw.
                    driver.DeviceParameters = SplitLineToInt(reader.ReadLine());
                    driver.Offsets = SplitLineToDouble(reader.ReadLine());
                    driver.StartupTimes = SplitLineToDouble(reader.ReadLine());
                    // The count line is space-padded rather than comma-separated, so digit runs
                    // are matched. The minus sign is ignored, and values over 999 split into
                    // several entries. For example, "    0    2    0    1    0    1" gives
                    // [0,2,0,1,0,1].
                    matches = Regex.Matches(reader.ReadLine(), pattern);
                    for (int i = 0; i < matches.Count; i++)
                    {
                        driver.ControlCommandsCount.Add(IntNumberConverter.Parse(matches[i].Value));
                    }
                    // Step size and pen count each take a whole line and rely on the shared
                    // converters to parse it.
                    driver.StepSize = NumberConverter.Parse(reader.ReadLine());
                    driver.PenCount = IntNumberConverter.Parse(reader.ReadLine());
                    // Matches optional digits, an optional dot, then digits. For example, "
                    // 420.000    297.000" yields 420.000 and 297.000. A minus sign is not part of
                    // any match.
                    pattern = "\\d*\\.?\\d+";
                    matches = Regex.Matches(reader.ReadLine(), pattern);
                    // With any other number of matches, both sizes keep their default of 0 rather
                    // than throwing.
                    if (matches.Count == 2)
                    {
                        driver.MaxPapierWidth = NumberConverter.Parse(matches[0].Value);
                        driver.MaxPapierHeight = NumberConverter.Parse(matches[1].Value);
                    }
                    // Reads the field directly, so fewer than six counts makes this or a later
                    // loop throw. If no counts were parsed at all, the field is still null and
                    // this line throws.
                    for (int i = 0; i < driver._controlCommandsCount[1]; i++)
                    {
                        string line = reader.ReadLine();
                        // A null line means the end of the file. It is skipped instead of added,
                        // so a list can end up shorter than its count. Files written without
                        // command lines read back with empty lists.
                        if (line != null)
                        {
                            driver.ControlCommandsInit.Add(line);
                        }
                    }
                    for (int i = 0; i < driver._controlCommandsCount[3]; i++)
                    {
                        string line = reader.ReadLine();
                        if (line != null)
                        {
                            driver.ControlCommandsRotate.Add(line);
                        }
                    }
                    for (int i = 0; i < driver._controlCommandsCount[5]; i++)
                    {
                        string line = reader.ReadLine();
                        if (line != null)
                        {
                            driver.ControlCommandsEnd.Add(line);
                        }
                    }
                }
            }
            return driver;
        }

        /// <summary>
        /// Rewrites the driver's ".use" file from the current property values, in the same line
        /// order that ReadPrinterDriverFileComplete expects.
        /// </summary>
        public static void WritePrinterDriverFile(StrakonPrinterDriver strakonPrinterDriver)
        {
            // Names starting with "standard" (a case-sensitive match) are never written, so those
            // files keep their contents.
            if (strakonPrinterDriver.Name.StartsWith("standard"))
            {
                return;
            }
            string path = PrinterSettingsModel.GetPrintersAdministrationPath(strakonPrinterDriver.Name + ".use");
            // For numbers 6, 8, 9 and 12, the header is still written, including the counts line,
            // but no command lines follow it.
            bool withoutControlCommands = strakonPrinterDriver.Number == 6 || strakonPrinterDriver.Number == 8
                || strakonPrinterDriver.Number == 9 || strakonPrinterDriver.Number == 12;
            // Passing false for append truncates any existing file. If a later step throws, the
            // file is left with only what was written up to that point.
            using (TextWriter writer = new StreamWriter(path, false, Encoding.GetEncoding("iso-8859-1")))
            {
                // Right-aligns both values to width 3. For example, 21 and 3 give " 21   3", which
                // the three-digit regex in the full reader splits back into two values.
                writer.WriteLine(string.Format("{0,3} {1,3}", strakonPrinterDriver.Number, strakonPrinterDriver.Version));
                writer.WriteLine(strakonPrinterDriver.TemplateName);
                writer.WriteLine(strakonPrinterDriver.Description);
                foreach (int parameter in strakonPrinterDriver.DeviceParameters)
                {
                    // Each value is padded to width 5 and followed by a comma, giving for example
                    // "   12,    0,". The reader trims the trailing comma before splitting.
                    writer.Write(string.Format("{0,5},", parameter));
                }
                writer.Write(Environment.NewLine);
                foreach (double offset in strakonPrinterDriver.Offsets)
                {
                    // The invariant culture forces a dot as the decimal separator, so the reader's
                    // number patterns still match under any system culture. For example, 1.5
                    // becomes "   1.500,".
                    writer.Write(string.Format(CultureInfo.InvariantCulture, "{0,8:0.000},", offset));
                }
                writer.Write(Environment.NewLine);
                foreach (double startupTime in strakonPrinterDriver.StartupTimes)
                {
                    writer.Write(string.Format(CultureInfo.InvariantCulture, "{0,8:0.000},", startupTime));
                }
                writer.Write(Environment.NewLine);
                foreach (int count in strakonPrinterDriver.ControlCommandsCount)
                {
                    // Counts are written without commas, and only the padding separates them. A
                    // count with five digits would join its neighbour, so values must stay within
                    // 0 to 999 to read back as one number each.
                    writer.Write(string.Format("{0,5}", count));
                }
                writer.Write(Environment.NewLine);
                // For example, 0.025 is written as "   0.02500" with five decimals.
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,10:0.00000}", strakonPrinterDriver.StepSize));
                writer.WriteLine(string.Format("{0,5}", strakonPrinterDriver.PenCount));
                // Both sizes share one line, separated by a space. This gives exactly the two
                // matches the full reader requires before it assigns them.
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,10:0.000} {1,10:0.000}", strakonPrinterDriver.MaxPapierWidth, strakonPrinterDriver.MaxPapierHeight));
                if (!withoutControlCommands)
                {
                    // Loops run to the stored counts, not to the list lengths. A list shorter than
                    // its count, for example after a read that hit the end of the file, throws
                    // here.
                    for (int i = 0; i < strakonPrinterDriver.ControlCommandsCount[1]; i++)
                    {
                        writer.WriteLine(strakonPrinterDriver.ControlCommandsInit[i]);
                    }
                    for (int i = 0; i < strakonPrinterDriver.ControlCommandsCount[3]; i++)
                    {
                        writer.WriteLine(strakonPrinterDriver.ControlCommandsRotate[i]);
                    }
                    for (int i = 0; i < strakonPrinterDriver.ControlCommandsCount[5]; i++)
                    {
                        writer.WriteLine(strakonPrinterDriver.ControlCommandsEnd[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Splits a comma-separated line such as "   12,    0,    5," into [12, 0, 5]. A null line,
        /// as returned after the end of the file, throws at TrimEnd.
        /// </summary>
        private static List<int> SplitLineToInt(string line)
        {
            List<int> values = new List<int>();
            // TrimEnd removes every trailing comma, so the line written by WritePrinterDriverFile
            // does not add an empty final element.
            foreach (string part in line.TrimEnd(',').Split(','))
            {
                values.Add(IntNumberConverter.Parse(part.Trim()));
            }
            return values;
        }

        /// <summary>
        /// Same splitting as SplitLineToInt, with each part parsed by the shared NumberConverter
        /// into a double.
        /// </summary>
        private static List<double> SplitLineToDouble(string line)
        {
            List<double> values = new List<double>();
            foreach (string part in line.TrimEnd(',').Split(','))
            {
                values.Add(NumberConverter.Parse(part.Trim()));
            }
            return values;
        }

        /// <summary>
        /// Runs on every assignment to Number. Only 21, 22 and 25 select a special type.
        /// </summary>
        private void SetPrinterType()
        {
            switch (Number)
            {
                case 21:
                    Type = PrinterType.Windrv;
                    break;
                case 22:
                    Type = PrinterType.Excel;
                    break;
                case 25:
                    Type = PrinterType.Pdf;
                    break;
                // Every other number, including 0 and any negative value, maps to Strakon.
                default:
                    Type = PrinterType.Strakon;
                    break;
            }
        }

        /// <summary>
        /// Returns false and an empty list when the directory does not exist. Otherwise it returns
        /// true with one entry per ".use" file, even when the directory holds no such files.
        /// </summary>
        public static bool GetPrinterDriver(out List<StrakonPrinterDriver> PrinterDriverList)
        {
            bool directoryExists = false;
            PrinterDriverList = new List<StrakonPrinterDriver>();
            string directory;
            // The directory comes back through the out parameter. Directory.Exists returns false
            // for a null or empty path, so that case also returns false.
            Fensarex.StrakonInterfaces.Services.Strakon.GetSystemPath(false, "plotrei", "", out directory);
            if (Directory.Exists(directory))
            {
                directoryExists = true;
            }
            if (!directoryExists)
            {
                return false;
            }
            // Only the top level is searched, and the list follows the order that the file system
            // returns the files in.
            foreach (string file in Directory.EnumerateFiles(directory, "*.use", SearchOption.TopDirectoryOnly))
            {
                // Files that fail the basic parse are still added, with Name set to "", so callers
                // must be ready for such entries.
                StrakonPrinterDriver driver = ReadPrinterDriverFileBasic(file);
                PrinterDriverList.Add(driver);
            }
            return directoryExists;
        }
    }

    /// <summary>
    /// Strongly typed access to the localized strings in the PrinterDriverSettingsStrings resource.
    /// Every property looks up its key through one shared ResourceManager, using the Culture set
    /// here or, when that is null, the thread's current UI culture. ResourceManager.GetString
    /// returns null for a key that is not present.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PrinterDriverSettingsStrings {
        
        /// <summary>
        /// Created on first use of ResourceManager and kept for the lifetime of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until set. A null culture makes each GetString call use the current thread's UI
        /// culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PrinterDriverSettingsStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the name of the embedded resource in this assembly,
                    // or lookups throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.PrinterDriverSettingsStrings", typeof(PrinterDriverSettingsStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dev.-Param..
        /// </summary>
        internal static string CalCompDeviceParameter {
            get {
                return ResourceManager.GetString("CalCompDeviceParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prüfsumme.
        /// </summary>
        internal static string Checksum {
            get {
                return ResourceManager.GetString("Checksum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steuerbefehle.
        /// </summary>
        internal static string ControlCommands {
            get {
                return ResourceManager.GetString("ControlCommands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trennzeit.
        /// </summary>
        internal static string CutPaper {
            get {
                return ResourceManager.GetString("CutPaper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beschreibung.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräte-Control-Language-Init.
        /// </summary>
        internal static string DeviceControlLanguageInit {
            get {
                return ResourceManager.GetString("DeviceControlLanguageInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräteparameter.
        /// </summary>
        internal static string DeviceParameter {
            get {
                return ResourceManager.GetString("DeviceParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerätetyp.
        /// </summary>
        internal static string DeviceType {
            get {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bild.
        /// </summary>
        internal static string DeviceType1 {
            get {
                return ResourceManager.GetString("DeviceType1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plotter oder Laserstrahldrucker.
        /// </summary>
        internal static string DeviceType2 {
            get {
                return ResourceManager.GetString("DeviceType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treiber.
        /// </summary>
        internal static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treiberdaten.
        /// </summary>
        internal static string DriverData {
            get {
                return ResourceManager.GetString("DriverData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treibersprache.
        /// </summary>
        internal static string DriverLanguage {
            get {
                return ResourceManager.GetString("DriverLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard zB. Houston, HP-GL, Laservector.
        /// </summary>
        internal static string DriverLanguage0 {
            get {
                return ResourceManager.GetString("DriverLanguage0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AMBER.
        /// </summary>
        internal static string DriverLanguage1 {
            get {
                return ResourceManager.GetString("DriverLanguage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPROM.
        /// </summary>
        internal static string DriverLanguage10 {
            get {
                return ResourceManager.GetString("DriverLanguage10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FMTGL.
        /// </summary>
        internal static string DriverLanguage11 {
            get {
                return ResourceManager.GetString("DriverLanguage11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FOTEC.
        /// </summary>
        internal static string DriverLanguage14 {
            get {
                return ResourceManager.GetString("DriverLanguage14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GCODE.
        /// </summary>
        internal static string DriverLanguage15 {
            get {
                return ResourceManager.GetString("DriverLanguage15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GERBER.
        /// </summary>
        internal static string DriverLanguage16 {
            get {
                return ResourceManager.GetString("DriverLanguage16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXCEL INTERFACE.
        /// </summary>
        internal static string DriverLanguage18 {
            get {
                return ResourceManager.GetString("DriverLanguage18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BDT.
        /// </summary>
        internal static string DriverLanguage19 {
            get {
                return ResourceManager.GetString("DriverLanguage19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KSH-ISO.
        /// </summary>
        internal static string DriverLanguage2 {
            get {
                return ResourceManager.GetString("DriverLanguage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GRAPH.
        /// </summary>
        internal static string DriverLanguage20 {
            get {
                return ResourceManager.GetString("DriverLanguage20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WINDRV.
        /// </summary>
        internal static string DriverLanguage21 {
            // The DriverLanguage keys carry numeric suffixes. Among them are 21, 22 and 25, the
            // same numbers that SetPrinterType maps to Windrv, Excel and Pdf.
            get {
                return ResourceManager.GetString("DriverLanguage21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XLSINTERFACE.
        /// </summary>
        internal static string DriverLanguage22 {
            get {
                return ResourceManager.GetString("DriverLanguage22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF INTERFACE.
        /// </summary>
        internal static string DriverLanguage25 {
            get {
                return ResourceManager.GetString("DriverLanguage25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COLT-DINA.
        /// </summary>
        internal static string DriverLanguage6 {
            get {
                return ResourceManager.GetString("DriverLanguage6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STL-INTERFACE.
        /// </summary>
        internal static string DriverLanguage8 {
            get {
                return ResourceManager.GetString("DriverLanguage8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STORA-CUTTER.
        /// </summary>
        internal static string DriverLanguage9 {
            get {
                return ResourceManager.GetString("DriverLanguage9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undokumantiert.
        /// </summary>
        internal static string DriverLanguageUnknown {
            get {
                return ResourceManager.GetString("DriverLanguageUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ende-Kommando.
        /// </summary>
        internal static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End-of-Line-Zeichen.
        /// </summary>
        internal static string EndOfLineChar {
            get {
                return ResourceManager.GetString("EndOfLineChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End-Of-Plot-Zeichen.
        /// </summary>
        internal static string EndOfPlotChar {
            get {
                return ResourceManager.GetString("EndOfPlotChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init-Kommando.
        /// </summary>
        internal static string Init {
            get {
                return ResourceManager.GetString("Init", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linienbild.
        /// </summary>
        internal static string LinesPattern {
            get {
                return ResourceManager.GetString("LinesPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move X.
        /// </summary>
        internal static string MoveX {
            get {
                return ResourceManager.GetString("MoveX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Y.
        /// </summary>
        internal static string MoveY {
            get {
                return ResourceManager.GetString("MoveY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Papierhöhe.
        /// </summary>
        internal static string PaperHeight {
            get {
                return ResourceManager.GetString("PaperHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Papierbreite.
        /// </summary>
        internal static string PaperWidth {
            get {
                return ResourceManager.GetString("PaperWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auflösung.
        /// </summary>
        internal static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotations-Kommando.
        /// </summary>
        internal static string Rotate {
            get {
                return ResourceManager.GetString("Rotate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotations-Move X.
        /// </summary>
        internal static string RotateX {
            get {
                return ResourceManager.GetString("RotateX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotations-Move Y.
        /// </summary>
        internal static string RotateY {
            get {
                return ResourceManager.GetString("RotateY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vor K_Farbe einen Stift wählen.
        /// </summary>
        internal static string SetPenAndColorFirst {
            get {
                return ResourceManager.GetString("SetPenAndColorFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stift vor Farbe wählen.
        /// </summary>
        internal static string SetPenFirst {
            get {
                return ResourceManager.GetString("SetPenFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verschiebung Zeichnung.
        /// </summary>
        internal static string ShiftDrawing {
            get {
                return ResourceManager.GetString("ShiftDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schrittweite.
        /// </summary>
        internal static string StepSize {
            get {
                return ResourceManager.GetString("StepSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stiftmarkentest.
        /// </summary>
        internal static string Sync {
            get {
                return ResourceManager.GetString("Sync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
