using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Fensarex.StrakonUtil.Settings
{
    /// <summary>
    /// One chapter of a SysFile: named entries with text values, in the order they were added.
    /// </summary>
    public class SysFileChapter
    {
        private List<string> _entries = new List<string>();
        private Dictionary<string, string> _values = new Dictionary<string, string>();

        public SysFileChapter(string name)
        {
            Name = name;
        }

        public string Name { get; internal set; }

        public ReadOnlyCollection<string> Entries
        {
            get { return new List<string>(_entries).AsReadOnly(); }
        }

        /// <summary>
        /// Returns null when the entry is missing.
        /// </summary>
        public string GetValue(string entry)
        {
            string value;
            return _values.TryGetValue(entry, out value) ? value : null;
        }

        public void SetValue(string entry, string value)
        {
            if (!_values.ContainsKey(entry))
            {
                _entries.Add(entry);
            }
            _values[entry] = value;
        }

        public void RemoveEntry(string entry)
        {
            if (_values.Remove(entry))
            {
                _entries.Remove(entry);
            }
        }

        public void Clear()
        {
            _entries.Clear();
            _values.Clear();
        }

        /// <summary>
        /// Makes the target hold the same entries and values as this chapter.
        /// </summary>
        public void CopyTo(SysFileChapter target)
        {
            target.Clear();
            foreach (string entry in _entries)
            {
                target.SetValue(entry, _values[entry]);
            }
        }

        /// <summary>
        /// Chapters are equal when they hold the same entries with the same values.
        /// </summary>
        public override bool Equals(object obj)
        {
            SysFileChapter other = obj as SysFileChapter;
            if (other == null || other._values.Count != _values.Count)
            {
                return false;
            }
            foreach (KeyValuePair<string, string> pair in _values)
            {
                if (other.GetValue(pair.Key) != pair.Value)
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return _values.Count;
        }
    }
}
