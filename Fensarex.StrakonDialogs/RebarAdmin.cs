/*
 * Converts reinforcing-steel grade data in both directions between a typed XML dataset and a
 * chapter/entry settings file, and lists grade and diameter names from the standard file. Writing
 * puts set-level values into the unnamed chapter, then one chapter per grade holding grade-level
 * values and one entry per diameter. Reading rebuilds one set row from the unnamed chapter, a
 * grade row from each named chapter, and a diameter row from each entry whose name contains a dot.
 * Both directions share the static mapping arrays below, so the file layout is defined once for
 * reading and writing.
 */
using SHump = Fensarex.StrakonUtil.Settings;
using Fensarex.StrakonUtil.Settings;

using Fensarex.StrakonInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonUtil;
using System.Data;

namespace Fensarex.StrakonDialogs
{
    public static class RebarAdmin
    {
        /// <summary>
        /// Pairs each set-level dataset column with its key in the unnamed chapter; these
        /// NameMapping instances are static and cache their column type on first use.
        /// </summary>
        private static NameMapping[] _steelGradeSetMapping = new NameMapping[] {
            new NameMapping("ColStirupHooks", "WINK1"),
            new NameMapping("StdStirupHooks", "WINK2"),
            new NameMapping("OtherHooks", "WINK3"),
            new NameMapping("ZeroDegHooks", "WINK4"),
            new NameMapping("Standard", "NORM"),
            new NameMapping("HookFormula", "HAKFORMEL"),
            new NameMapping("NumDiameterGroups", "Anz_Dgruppen:"),
            new NameMapping("DiameterGroups1", "Dgruppen_1:"),
            new NameMapping("DiameterGroups2", "Dgruppen_2:"),
            new NameMapping("PrioritizedSteelGrade", "PRIO_SORTE"),
        };
        private static NameMapping[] _steelGradeMapping = new NameMapping[] {
            new NameMapping("PrestrSteel", "Stahlart"),
            new NameMapping("ShortText", "Kurztext"),
        };
        /// <summary>
        /// Positional layout of a diameter entry: the value at index i of the space-separated list
        /// belongs to column _diameterMapping[i], so reordering this array changes the file format
        /// in both directions.
        /// </summary>
        private static string[] _diameterMapping = new string[] {
            "Weight", "Length", "MandrelDiameter",
            "ColStirupHooksN",	"ColStirupHooksC",
            "StdStirupHooksN",	"StdStirupHooksC",
            "OtherHooksN1",		"OtherHooksC1",
            "OtherHooksN2",		"OtherHooksC2",
            "ZeroDegHooksN",	"ZeroDegHooksC",
            "RealDS",
            "MinLegLength",
            "CostsPerKilo",		"CostsPerLaying",   "CostsPerBending",
            "MinLegLength2",
        };

        private static string _standardStbFile = null;
        /// <summary>
        /// Built lazily from Config.StrakonWorkDirDirectory on the first get; assigning null makes
        /// the next get rebuild the default path.
        /// </summary>
        public static string StandardStbFile
        {
            get
            {
                if (_standardStbFile == null)
                {
                    _standardStbFile = Config.StrakonWorkDirDirectory + @"\sdbstb.dat";

                }
                return _standardStbFile;
            }
            set
            {
                _standardStbFile = value;
            }
        }

        /// <summary>
        /// The file is read only when enumeration starts, and again on every enumeration; the
        /// unnamed chapter is skipped because it holds set-level settings, not a grade.
        /// </summary>
        public static IEnumerable<string> GetSteelGrades()
        {
            SHump.SysFile file = new SHump.SysFile();
            file.Read(StandardStbFile);
            foreach (string name in file.Chapters)
            {
                if (name != "")
                {
                    yield return name;
                }
            }
        }

        /// <summary>
        /// Only entry names containing a dot count as diameters, matching the one-decimal names
        /// written by DiameterToSysFile, so grade keys such as Stahlart are skipped.
        /// </summary>
        public static IEnumerable<string> GetDiameters(string steelGrade)
        {
            SHump.SysFile file = new SHump.SysFile();
            file.Read(StandardStbFile);
            foreach (string diameter in file.GetEntries(steelGrade))
            {
                if (diameter.Contains("."))
                {
                    yield return diameter;
                }
            }
        }

        /// <summary>
        /// The dataset is filled from XML before conversion, and the file is written only after all
        /// chapters are built.
        /// </summary>
        public static void ConvertXmlToStb(string xmlFile, string stbFile)
        {
            SteelGradeDataSet ds = new SteelGradeDataSet();
            SysFile file = new SysFile();

            ds.ReadXml(xmlFile);

            SteelGradeSetToSysFile(ds, file);

            file.Write(stbFile);
        }

        /// <summary>
        /// The file is parsed into an empty dataset, which is then saved as XML.
        /// </summary>
        public static void ConvertStbToXml(string stbFile, string xmlFile)
        {
            SteelGradeDataSet ds = new SteelGradeDataSet();
            SysFile file = new SysFile();

            file.Read(stbFile);

            SteelGradeSetToXml(ds, file);

            ds.WriteXml(xmlFile);
        }

        /// <summary>
        /// Returns what Services.Settings.GetInt returns for key STSORT in section STABSTAHL.
        /// </summary>
        public static int GetCurrentSteelGradeIndex()
        {
            int result;
            return Services.Settings.GetInt("STABSTAHL", "STSORT", out result);
        }
        #region Xml to SysFile
        private static void SteelGradeSetToSysFile(SteelGradeDataSet dataSet, SysFile sysFile)
        {
            // Only the first set row is written; with an empty table the indexer throws before
            // anything is converted.
            SteelGradeDataSet.SteelGradeSetRow row = dataSet.SteelGradeSet[0];

            // Set-level values go into the chapter with the empty name, which the readers treat as
            // the set chapter rather than a grade.
            NameMapping.ToSysFile(_steelGradeSetMapping, row, sysFile.GetOrAddChapter(""));

            foreach (DataRow stlGrdRow in dataSet.SteelGrade.Rows)
            {
                SteelGradeToSysFile((SteelGradeDataSet.SteelGradeRow)stlGrdRow, sysFile);
            }
        }

        private static void SteelGradeToSysFile(SteelGradeDataSet.SteelGradeRow row, SysFile sysFile)
        {
            SysFileChapter chapter = sysFile.GetOrAddChapter(row.Name);
            NameMapping.ToSysFile(_steelGradeMapping, row, chapter);
            // GetDiameterRows follows the dataset relation from this grade to its own diameter
            // rows.
            foreach (SteelGradeDataSet.DiameterRow dgRow in row.GetDiameterRows())
            {
                DiameterToSysFile(dgRow, chapter);
            }
        }

        private static void DiameterToSysFile(SteelGradeDataSet.DiameterRow row, SysFileChapter chapter)
        {
            // One decimal with invariant culture gives names such as 12 -> "12.0" and 6.5 ->
            // "6.5"; the dot is what lets GetDiameters and SteelGradeToXml recognise the entry
            // later.
            string name = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.0}", row.NomDS);
            List<string> valueList = new List<string>();
            foreach (string fieldName in _diameterMapping)
            {
                // Invariant culture keeps the decimal separator a dot, which the invariant parsing
                // in DiameterToXml expects.
                valueList.Add(Convert.ToString(row[fieldName], System.Globalization.CultureInfo.InvariantCulture));
            }
            // The entry value lists all nineteen fields in mapping order, for example Weight 0.395
            // and Length 12 start as "0.395 12 ...".
            chapter.SetValue(name, string.Join(" ", valueList.ToArray()));
        }
        #endregion
        #region SysFile to Xml
        private static void SteelGradeSetToXml(SteelGradeDataSet dataSet, SysFile sysFile)
        {
            // Exactly one set row is created, from the unnamed chapter, before any grade rows are
            // added.
            SteelGradeDataSet.SteelGradeSetRow row = dataSet.SteelGradeSet.NewSteelGradeSetRow();

            NameMapping.ToXml(_steelGradeSetMapping, row, sysFile.GetChapter(""));

            dataSet.SteelGradeSet.AddSteelGradeSetRow(row);

            foreach (string chapterName in sysFile.Chapters)
            {
                if (chapterName != "")
                {
                    SteelGradeToXml(dataSet, sysFile, chapterName);
                }
            }
        }

        private static void SteelGradeToXml(SteelGradeDataSet dataSet, SysFile sysFile, String chapterName)
        {
            SteelGradeDataSet.SteelGradeRow row = dataSet.SteelGrade.NewSteelGradeRow();
            SysFileChapter chapter = sysFile.GetChapter(chapterName);

            NameMapping.ToXml(_steelGradeMapping, row, chapter);
            // Name comes from the chapter name, not from a key, so it is assigned after the
            // mappings run.
            row.Name = chapterName;
            // Every grade is attached to set id 0.
            row.SteelGradeSet_Id = 0;
            dataSet.SteelGrade.AddSteelGradeRow(row);

            foreach (string entryName in chapter.Entries)
            {
                if (entryName.Contains("."))
                {
                    // The grade row's id is passed along so each diameter row is linked to this
                    // grade.
                    DiameterToXml(dataSet, row.SteelGrade_Id, chapter, entryName);
                }
            }
        }

        private static void DiameterToXml(SteelGradeDataSet dataSet, int steelGradeId,
            SysFileChapter chapter, String entryName)
        {
            SteelGradeDataSet.DiameterRow row = dataSet.Diameter.NewDiameterRow();
            System.IFormatProvider formatProvider = System.Globalization.CultureInfo.InvariantCulture;
            Double diameter;

            // If parsing fails, TryParse leaves diameter at 0, so a malformed name produces a
            // diameter row with NomDS 0.
            Double.TryParse(entryName, System.Globalization.NumberStyles.Float,
                formatProvider, out diameter);
            row["NomDS"] = diameter;
            row.SteelGrade_Id = steelGradeId;

            // Trim before Split(null) keeps leading or trailing whitespace from producing empty
            // first or last fields; Split(null) splits on any whitespace.
            string[] valueArray = chapter.GetValue(entryName).Trim().Split(null);

            for (int index = 0; index < _diameterMapping.Length; ++index)
            {
                double fieldValue;
                // Missing trailing fields become 0 and extra fields are ignored; for "0.395 12"
                // Weight is 0.395, Length is 12 and the other seventeen columns are 0.
                Double.TryParse((index < valueArray.Length) ? valueArray[index] : "0",
                    System.Globalization.NumberStyles.Float, formatProvider, out fieldValue);
                row[_diameterMapping[index]] = fieldValue;
            }

            dataSet.Diameter.AddDiameterRow(row);
        }
        #endregion
        /// <summary>
        /// Maps one dataset column to one settings key, resolving the column type lazily from the
        /// first row's table and caching it for later calls.
        /// </summary>
        private class NameMapping
        {
            private string _xmlName;
            private string _sysFileName;
            private Type _type;
            /// <summary>
            /// Fallback text per column type, used when a key is absent; a column of any other type
            /// has no entry and the lookup throws.
            /// </summary>
            private static Dictionary<Type, string> _defaults;

            static NameMapping()
            {
                _defaults = new Dictionary<Type, string>();
                _defaults[typeof(int)] = "0";
                _defaults[typeof(double)] = "0";
                _defaults[typeof(string)] = "";
                _defaults[typeof(bool)] = "false";
            }

            public NameMapping(String xmlName, String sysFileName)
            {
                _xmlName = xmlName;
                _sysFileName = sysFileName;
                _type = null;
            }

            private void InitializeFromDataTable(DataTable table)
            {
                // The column must exist in the table; otherwise column is null and reading
                // DataType throws.
                DataColumn column = table.Columns[_xmlName];
                _type = column.DataType;
            }

            public void ToXml(DataRow row, SysFileChapter chapter)
            {
                if (_type == null)
                {
                    InitializeFromDataTable(row.Table);
                }
                string sysFileValue = chapter.GetValue(_sysFileName);

                if (sysFileValue == null)
                {
                    // An absent key takes the type's default, so for example a missing boolean key
                    // becomes "false".
                    sysFileValue = _defaults[_type];
                }
                else
                {
                    sysFileValue = ValueToXml(sysFileValue);
                }
                // The string is assigned to the row, which converts it to the column's data type.
                row[_xmlName] = sysFileValue;
            }

            public void ToSysFile(DataRow row, SysFileChapter chapter)
            {
                if (_type == null)
                {
                    InitializeFromDataTable(row.Table);
                }
                // Boolean columns render as "True" or "False" here, which is why ValueToSysFile
                // also accepts the capitalised forms.
                string xmlValue = row[_xmlName].ToString();

                xmlValue = ValueToSysFile(xmlValue);

                chapter.SetValue(_sysFileName, xmlValue);
            }

            public static void ToXml(NameMapping[] mappings, DataRow row, SysFileChapter chapter)
            {
                foreach (NameMapping mapping in mappings)
                {
                    mapping.ToXml(row, chapter);
                }
            }

            public static void ToSysFile(NameMapping[] mappings, DataRow row, SysFileChapter chapter)
            {
                foreach (NameMapping mapping in mappings)
                {
                    mapping.ToSysFile(row, chapter);
                }
            }

            /// <summary>
            /// Only boolean columns are converted, "0" to "false" and "1" to "true"; any other text
            /// passes through unchanged.
            /// </summary>
            public string ValueToXml(string value)
            {
                if (_type == typeof(Boolean))
                {
                    switch (value)
                    {
                        case "0":
                            return "false";
                        case "1":
                            return "true";
                    }
                }
                return value;
            }

            /// <summary>
            /// Reverses ValueToXml for boolean columns so the file stores 0 or 1; other values are
            /// written as given.
            /// </summary>
            public string ValueToSysFile(string value)
            {
                if (_type == typeof(Boolean))
                {
                    switch (value)
                    {
                        case "False":
                        case "false":
                            return "0";
                        case "True":
                        case "true":
                            return "1";
                    }
                }
                return value;
            }
        }
    }
}
