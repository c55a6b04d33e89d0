/*
 * Maps dialog values to stored settings, either in the application's settings and profile services
 * or in an external system file named by ExternalSysfileName. Subclasses build their value
 * accessors through SdbpodDat and StrasysVor, which pick the backing store by whether the external
 * SysFile exists at the time of the call. PutValues and GetValues create and load that file before
 * handing over to the base mapper, and PutValues writes it back afterwards. Accessors can address
 * a whole entry or one slot of a space-separated entry, and the file and profile variants share
 * the slot helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using static Fensarex.StrakonInterfaces.Services;
using System.IO;

#pragma warning disable 618

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public abstract class StrakonValueMapper : ValueMapper
    {
        /// <summary>
        /// Created by PutValues or GetValues when ExternalSysfileName is set and kept afterwards,
        /// so the accessor factories keep returning file accessors from then on.
        /// </summary>
        private SysFile _externalSysfile;
        public string ExternalSysfileName { get; set; }
        
        /// <summary>
        /// Each converter maps a bool to one of two strings; BoolTo01 takes the strings of BoolTo10
        /// in reverse order.
        /// </summary>
        public readonly IStringConverter<bool> BoolTo10 = new BoolConverter("1", "0");
        public readonly IStringConverter<bool> BoolTo01 = new BoolConverter("0", "1");
        public readonly IStringConverter<bool> BoolTo2550 = new BoolConverter("255", "0");
        public readonly IStringConverter<bool> BoolTo21 = new BoolConverter("2", "1");
        public readonly IStringConverter<string> QuotedString = new QuotedStringConverter();
        public readonly IStringConverter<int> IntNumber = new IntNumberConverter();
        public readonly IStringConverter<double> Number = new NumberConverter();

        /// <summary>
        /// Entries here carry no default: the settings accessor takes none and the file variant
        /// passes null, so a missing file entry reads as null.
        /// </summary>
        protected IValueAccessor<string> SdbpodDat(string chapter, string entry)
        {
            if (_externalSysfile == null)
                return new SettingsValueAccessor(chapter, entry);
            else
                return new SysFileValueAccessor(_externalSysfile, chapter, entry, null);
        }

        /// <summary>
        /// Both backends fall back to defaultVal for a missing entry: Profile.GetValue receives it
        /// directly, and SysFileValueAccessor applies it when the file has no value.
        /// </summary>
        protected IValueAccessor<string> StrasysVor(string chapter, string entry, string defaultVal)
        {
            if (_externalSysfile == null)
                return new ProfileValueAccessor(chapter, entry, defaultVal);
            else
                return new SysFileValueAccessor(_externalSysfile, chapter, entry, defaultVal);
        }

        /// <summary>
        /// This indexed form uses the profile, or the external file when one is set.
        /// </summary>
        protected IValueAccessor<string> StrasysVor(string chapter, string entry, int index,  string defaultVal)
        {
            if (_externalSysfile == null)
                return new ProfileValueAccessor(chapter, entry, index, defaultVal);
            else
                return new SysFileValueAccessor(_externalSysfile, chapter, entry, index, defaultVal);
        }

        /// <summary>
        /// With a file name set, the file is read first when it exists. Its entries are loaded into
        /// the same SysFile that base.PutValues then updates and Write saves. Without a file name,
        /// base.PutValues alone writes through the services.
        /// </summary>
        public override void PutValues()
        {
            if (ExternalSysfileName == null) base.PutValues();
            else
            {
                if (_externalSysfile == null) _externalSysfile = new SysFile();
                if (File.Exists(ExternalSysfileName)) _externalSysfile.Read(ExternalSysfileName);
                base.PutValues();
                _externalSysfile.Write(ExternalSysfileName);
            }
        }

        public override void GetValues()
        {
            if (ExternalSysfileName == null) base.GetValues();
            else
            {
                // Set only around the file read, where SdbpodDat accessors return null for missing
                // entries, and reset to false before returning.
                IgnoreNullValues = true;
                if (_externalSysfile == null) _externalSysfile = new SysFile();
                if (File.Exists(ExternalSysfileName)) _externalSysfile.Read(ExternalSysfileName);
                base.GetValues();
                IgnoreNullValues = false;
            }
        }
    }

    /// <summary>
    /// An _index of -1 addresses the whole entry; 0 or more addresses one whitespace-separated slot
    /// within the entry's text.
    /// </summary>
    public class SysFileValueAccessor : IValueAccessor<string>
    {
        private SysFile _sysFile;
        private string _chapter;
        private string _entry;
        private string _defaultVal;
        private int _index;

        public SysFileValueAccessor(SysFile sysFile, string chapter, string entry, int index, string defaultVal)
        {
            _sysFile = sysFile;
            _chapter = chapter;
            _entry = entry;
            _defaultVal = defaultVal;
            _index = index;
        }

        public SysFileValueAccessor(SysFile sysFile, string chapter, string entry, string defaultVal)
            : this(sysFile, chapter, entry, -1, defaultVal)
        {
        }

        public string Value
        {
            get
            {
                // Only a null result falls back to the default; an empty string from the file is
                // returned as is.
                if (_index < 0) return _sysFile.GetValue(_chapter, _entry) ?? _defaultVal;
                else return GetIndexedValue();
            }
            set
            {
                if (_index < 0) _sysFile.SetValue(_chapter, _entry, value);
                else SetIndexedValue(value);
            }
        }

        /// <summary>
        /// Splits on whitespace, pads with defaultValue up to index, replaces that slot and joins
        /// with single spaces. Example: old "10 20", index 3, default "0", insert "7" gives "10 20
        /// 0 7". A null old string starts from no parts, while an empty one splits into one empty
        /// part that counts as slot 0. Runs of spaces also produce empty parts and shift later
        /// slots.
        /// </summary>
        static public string GetStringWithIndexedValue(int index, string oldString, string defaultValue, string insertValue)
        {
            var parts = oldString?.Split();
            var newParts = new List<string>();
            if (parts != null) newParts.AddRange(parts);
            while (newParts.Count <= index) newParts.Add(defaultValue);
            newParts[index] = insertValue;
            return string.Join(" ", newParts.ToArray());
        }

        private void SetIndexedValue(string value)
        {
            var oldString = _sysFile.GetValue(_chapter, _entry);
            string result = GetStringWithIndexedValue(_index, oldString, _defaultVal, value);
            _sysFile.SetValue(_chapter, _entry, result);
        }

        /// <summary>
        /// Null or empty text, or an index past the last part, returns defaultValue. Example: "10
        /// 20 30" gives "20" at index 1 and the default at index 5.
        /// </summary>
        static public string GetValueAtIndex(int index, string value, string defaultValue)
        {
            if (value == null) return defaultValue;
            if (value == "") return defaultValue;
            var parts = value.Split();
            if (index > parts.Length - 1) return defaultValue;
            return parts[index];
        }

        private string GetIndexedValue()
        {
            var value =_sysFile.GetValue(_chapter, _entry);
            return GetValueAtIndex(_index, value, _defaultVal);
        }
    }

    /// <summary>
    /// Reads and writes the settings service with no default; the position returned by GetString is
    /// discarded.
    /// </summary>
    public class SettingsValueAccessor : IValueAccessor<string>
    {
        private string _chapter;
        private string _entry;

        public SettingsValueAccessor(string chapter, string entry)
        {
            _chapter = chapter;
            _entry = entry;
        }

        public string Value
        {
            get
            {
                int position;
                return Fensarex.StrakonInterfaces.Services.Settings.GetString(_chapter, _entry, out position);
            }
            set { Fensarex.StrakonInterfaces.Services.Settings.SetString(_chapter, _entry, value); }
        }
    }

    /// <summary>
    /// Accesses the profile service
    /// </summary>
    public class ProfileValueAccessor : IValueAccessor<string>
    {
        private string _chapter;
        private string _entry;
        private string _default;
        private int _index;

        public ProfileValueAccessor(string chapter, string entry, string defaultValue)
            : this(chapter, entry, -1, defaultValue)
        {
        }

        public ProfileValueAccessor(string chapter, string entry, int index, string defaultValue)
        {
            _chapter = chapter;
            _entry = entry;
            _default = defaultValue;
            _index = index;
        }

        public string Value
        {
            get
            {
                if (_index < 0) return Profile.GetValue(_chapter, _entry, _default);
                else return GetIndexedValue();
            }
            set
            {
                if (_index < 0) Profile.SetValue(_chapter, _entry, value);
                else SetIndexedValue(value);
            }
        }

        /// <summary>
        /// Reads the current entry with "" as fallback, so a missing entry splits into one empty
        /// part. Example: missing entry, index 2, default "0", value "5" gives ["", "0", "5"],
        /// stored as " 0 5".
        /// </summary>
        private void SetIndexedValue(string value)
        {
            var oldString = Profile.GetValue(_chapter, _entry, "");
            string result = SysFileValueAccessor.GetStringWithIndexedValue(_index, oldString, _default, value);
            Profile.SetValue(_chapter, _entry, result);
        }

        /// <summary>
        /// A missing or empty entry comes back as "", which GetValueAtIndex turns into the
        /// accessor's default.
        /// </summary>
        private string GetIndexedValue()
        {
            var value = Profile.GetValue(_chapter, _entry, "");
            return SysFileValueAccessor.GetValueAtIndex(_index, value, _default);
        }
    }

#pragma warning restore
}
