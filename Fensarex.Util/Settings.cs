using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Fensarex.Util
{
    /// <summary>
    /// Hierarchical key/value store for a user's dialog settings: named values and named child
    /// sections. Values are kept as invariant-culture text. Dialogs load theirs with
    /// Load(dialogId) from a per-user XML file and save them with Write().
    /// </summary>
    public class Settings : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, string>> _values = new List<KeyValuePair<string, string>>();
        private readonly List<KeyValuePair<string, Settings>> _children = new List<KeyValuePair<string, Settings>>();
        private string _fileName;

        /// <summary>
        /// The settings stored for a dialog id; empty settings if none were written yet.
        /// Write() saves them back to the same file.
        /// </summary>
        public static Settings Load(string id)
        {
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                           "FENSAREX_Systeme_GmbH", "Strakon", "Settings", id + ".xml");
            Settings settings = Read(fileName) ?? new Settings();
            settings._fileName = fileName;
            return settings;
        }

        /// <summary>
        /// Reads settings from a file written by Write; null if the file does not exist.
        /// </summary>
        public static Settings Read(string fileName)
        {
            if (!File.Exists(fileName))
                return null;
            var doc = new XmlDocument();
            doc.Load(fileName);
            var settings = new Settings();
            settings.ReadElement(doc.DocumentElement);
            settings._fileName = fileName;
            return settings;
        }

        private void ReadElement(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                    continue;
                string name = child.GetAttribute("Name");
                if (child.Name == "Value")
                    SetString(name, child.InnerText);
                else if (child.Name == "Settings")
                    GetOrCreateChild(name).ReadElement(child);
            }
        }

        /// <summary>
        /// Writes the settings back to the file they were loaded from.
        /// </summary>
        public void Write()
        {
            Write(_fileName);
        }

        public void Write(string fileName)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(WriteElement(doc, null));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            doc.Save(fileName);
        }

        private XmlElement WriteElement(XmlDocument doc, string name)
        {
            XmlElement element = doc.CreateElement("Settings");
            if (name != null)
                element.SetAttribute("Name", name);
            foreach (KeyValuePair<string, string> value in _values)
            {
                XmlElement valueElement = doc.CreateElement("Value");
                valueElement.SetAttribute("Name", value.Key);
                valueElement.InnerText = value.Value;
                element.AppendChild(valueElement);
            }
            foreach (KeyValuePair<string, Settings> child in _children)
                element.AppendChild(child.Value.WriteElement(doc, child.Key));
            return element;
        }

        private int IndexOfValue(string key)
        {
            for (int i = 0; i < _values.Count; i++)
            {
                if (_values[i].Key == key)
                    return i;
            }
            return -1;
        }

        public string GetString(string key, string defaultValue)
        {
            int index = IndexOfValue(key);
            return index < 0 ? defaultValue : _values[index].Value;
        }

        /// <summary>
        /// Stores a value; null removes it, so reading gives the default again.
        /// </summary>
        public void SetString(string key, string value)
        {
            int index = IndexOfValue(key);
            if (value == null)
            {
                if (index >= 0)
                    _values.RemoveAt(index);
            }
            else if (index >= 0)
                _values[index] = new KeyValuePair<string, string>(key, value);
            else
                _values.Add(new KeyValuePair<string, string>(key, value));
        }

        public int GetInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void SetInt(string key, int value)
        {
            SetString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public double GetDouble(string key, double defaultValue)
        {
            double value;
            return double.TryParse(GetString(key, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void SetDouble(string key, double value)
        {
            SetString(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public bool GetBool(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetString(key, null), out value) ? value : defaultValue;
        }

        public void SetBool(string key, bool value)
        {
            SetString(key, value.ToString());
        }

        /// <summary>
        /// The child section of that name, or null.
        /// </summary>
        public Settings GetChild(string name)
        {
            foreach (KeyValuePair<string, Settings> child in _children)
            {
                if (child.Key == name)
                    return child.Value;
            }
            return null;
        }

        public Settings GetOrCreateChild(string name)
        {
            Settings child = GetChild(name);
            if (child == null)
            {
                child = new Settings();
                _children.Add(new KeyValuePair<string, Settings>(name, child));
            }
            return child;
        }

        /// <summary>
        /// Removes the value and the child section of that name.
        /// </summary>
        public void RemoveSetting(string name)
        {
            SetString(name, null);
            _children.RemoveAll(child => child.Key == name);
        }

        /// <summary>
        /// The values of this section (not its children), as text.
        /// </summary>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            foreach (KeyValuePair<string, string> value in _values.ToArray())
                yield return new KeyValuePair<string, object>(value.Key, value.Value);
        }

        /// <summary>
        /// The values whose keys start with prefix, converted to type.
        /// </summary>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator(string prefix, Type type)
        {
            foreach (KeyValuePair<string, string> value in _values.ToArray())
            {
                if (value.Key.StartsWith(prefix, StringComparison.Ordinal))
                    yield return new KeyValuePair<string, object>(value.Key, Convert.ChangeType(value.Value, type, CultureInfo.InvariantCulture));
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
