using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Fensarex.StrakonUtil.Settings
{
    /// <summary>
    /// A settings file of chapters and entries, as the host keeps them (plotter.ger, strasys.vor,
    /// sdbpod.dat, *.set, *.sys, ...):
    ///   entry=value           entries before the first chapter line belong to the chapter ""
    ///   [Chapter]
    ///   entry=value
    ///   	more              a line starting with a tab (or without '=') continues the value
    /// Lines starting with ';' are comments. Names are case sensitive and keep their order.
    /// The chapter "" is always there and is the first of Chapters.
    /// </summary>
    public class SysFile
    {
        public enum FileTypes
        {
            Standard,
            Admin,
            Form,
            INIFile,
            TEXT_SETTINGS,
            Win3DK
        }

        private List<SysFileChapter> _chapters = new List<SysFileChapter>();

        public SysFile()
        {
            _chapters.Add(new SysFileChapter(""));
        }

        public SysFile(string path)
            : this()
        {
            Read(path);
        }

        /// <summary>
        /// The kind of file; every kind is read and written in the same line format.
        /// </summary>
        public FileTypes FileType { get; set; }

        public ReadOnlyCollection<string> Chapters
        {
            get { return _chapters.ConvertAll(c => c.Name).AsReadOnly(); }
        }

        /// <summary>
        /// Adds the chapters and entries of the file to those already held.
        /// </summary>
        public void Read(string path)
        {
            SysFileChapter chapter = GetOrAddChapter("");
            string entry = null;
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                if (line.StartsWith("\t") && entry != null)
                {
                    chapter.SetValue(entry, chapter.GetValue(entry) + "\r\n" + line.Substring(1));
                    continue;
                }
                string trimmed = line.Trim();
                if (trimmed.Length == 0 || trimmed.StartsWith(";"))
                {
                    continue;
                }
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    chapter = GetOrAddChapter(trimmed.Substring(1, trimmed.Length - 2));
                    entry = null;
                    continue;
                }
                int pos = line.IndexOf('=');
                if (pos < 0)
                {
                    if (entry != null)
                    {
                        chapter.SetValue(entry, chapter.GetValue(entry) + "\r\n" + line);
                    }
                    continue;
                }
                entry = line.Substring(0, pos).Trim();
                chapter.SetValue(entry, line.Substring(pos + 1));
            }
        }

        public void Write(string path)
        {
            StringBuilder sb = new StringBuilder();
            foreach (SysFileChapter chapter in _chapters)
            {
                if (chapter.Name.Length > 0)
                {
                    sb.Append("[").Append(chapter.Name).Append("]\r\n");
                }
                foreach (string entry in chapter.Entries)
                {
                    string value = chapter.GetValue(entry) ?? "";
                    sb.Append(entry).Append("=");
                    sb.Append(value.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n\t"));
                    sb.Append("\r\n");
                }
            }
            // The bytes of the code page the file is read with, without the byte-order mark that
            // File.WriteAllText puts before UTF-8 (Mono's Encoding.Default).
            File.WriteAllBytes(path, Encoding.Default.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Returns null when there is no such chapter.
        /// </summary>
        public SysFileChapter GetChapter(string name)
        {
            return _chapters.Find(c => c.Name == name);
        }

        public SysFileChapter GetOrAddChapter(string name)
        {
            SysFileChapter chapter = GetChapter(name);
            if (chapter == null)
            {
                chapter = new SysFileChapter(name);
                _chapters.Add(chapter);
            }
            return chapter;
        }

        public void RemoveChapter(string name)
        {
            _chapters.RemoveAll(c => c.Name == name);
        }

        public void RenameChapter(string oldName, string newName)
        {
            SysFileChapter chapter = GetChapter(oldName);
            if (chapter != null && GetChapter(newName) == null)
            {
                chapter.Name = newName;
            }
        }

        /// <summary>
        /// The entry names of a chapter; empty when there is no such chapter.
        /// </summary>
        public ReadOnlyCollection<string> GetEntries(string chapter)
        {
            SysFileChapter c = GetChapter(chapter);
            return c == null ? new List<string>().AsReadOnly() : c.Entries;
        }

        /// <summary>
        /// Returns null when the chapter or the entry is missing.
        /// </summary>
        public string GetValue(string chapter, string entry)
        {
            SysFileChapter c = GetChapter(chapter);
            return c == null ? null : c.GetValue(entry);
        }

        public string GetValue(string chapter, string entry, string defaultValue)
        {
            return GetValue(chapter, entry) ?? defaultValue;
        }

        /// <summary>
        /// Adds the chapter and the entry when they are missing.
        /// </summary>
        public void SetValue(string chapter, string entry, string value)
        {
            GetOrAddChapter(chapter).SetValue(entry, value);
        }
    }
}
