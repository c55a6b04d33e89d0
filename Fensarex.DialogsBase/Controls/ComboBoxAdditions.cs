using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Tiny helper class to easily allow a ComboBox to remember the user input as new values
	/// and save the values to a file for further usage
	/// </summary>
	public class ComboBoxAdditions
	{
		/// <summary>
		/// Event arguments of the PathUpdateNeeded event
		/// </summary>
		public class PathUpdateNeededEA : EventArgs
		{
			/// <summary>
			/// If set the update of the file path will be discarded and the file won't be saved
			/// </summary>
			public bool Cancel { get; set; }
			/// <summary>
			/// The new file path. The file will only be saved if a file exists at this path
			/// </summary>
			public string Path { get; set; }
		}

		/// <summary>
		/// Called if the ComboBoxAdditions tries to save the file but the file doesn't exist.
		/// This event is meant to give the user a chance to redefine the path to the file.
		/// </summary>
		public event EventHandler<ComboBoxAdditions.PathUpdateNeededEA> PathUpdateNeeded;

		/// <summary>
		/// The ComboBox to enhance
		/// </summary>
		public ComboBox ComboBox { get; private set; }
		/// <summary>
		/// Optional separator entry that is inserted between the predefined entries and the new ones.
		/// </summary>
		public string ComboBoxSeparator { get; private set; }
		/// <summary>
		/// Path to the additions file. This file will be modified when ever SaveAdditions gets triggered
		/// </summary>
		public string Path { get; private set; }
		/// <summary>
		/// The chapter inside the file where the additions will be appended to
		/// </summary>
		public string ChapterName { get; private set; }
		/// <summary>
		/// Specify wether the new entries shall be displayed above the predefined ones in the ComboBox 
		/// </summary>
		public bool AdditionsFirst { get; private set; }

		private List<string> _entries;
		private List<string> _newlyAddedEntries;
		private int _selectedIndex;
		private int _firstNativeIndex;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="comboBox">The ComboBox to enhance</param>
		/// <param name="comboBoxSeparator">The ComboBox entry that will be kept in the middle of the entry list. The enhanced ComboBox will insert the new entries before of after this entry, depending on the parameter additionsFirst</param>
		/// <param name="path">The file where the new entries will be appended to</param>
		/// <param name="chapterName">The chapter where the new entries will be written to</param>
		/// <param name="additionsFirst">Defines wether the new entries at above (true) of below (false) the comboBoxSeparator</param>
		public ComboBoxAdditions(ComboBox comboBox, string comboBoxSeparator, string path, string chapterName, bool additionsFirst = false)
		{
			_entries = new List<string>();
			_newlyAddedEntries = new List<string>();
			this.ComboBox = comboBox;
			this.ComboBoxSeparator = comboBoxSeparator;
			this.Path = path;
			this.ChapterName = chapterName;
			this.AdditionsFirst = additionsFirst;
			// -1 marks an initially empty combo. In that case additions are never placed first.
			_firstNativeIndex = this.ComboBox.Items.Count > 0 ? 0 : -1;
			Fensarex.StrakonUtil.Settings.SysFile sysFile = new Fensarex.StrakonUtil.Settings.SysFile();

			// A missing file is created empty. Read or parse errors leave the list empty, and the
			// combo still works.
			try
			{
				if (!System.IO.File.Exists(this.Path))
				{
					sysFile.Write(this.Path);
				}
				else
				{
					sysFile.Read(this.Path);
				}
				SysFileChapter chapter = sysFile.GetOrAddChapter(this.ChapterName);
				foreach (string entry in chapter.Entries)
				{
					string val = chapter.GetValue(entry);
					_entries.Add(val);
				}
				// The stored entries are sorted and do not keep their file order.
				_entries.Sort();
			}
			catch (Exception)
			{
				//completely ignore it
			}
			// With AdditionsFirst, the stored entries and then the separator go above the
			// predefined items. _firstNativeIndex ends up as the index of the first predefined
			// item, for example 3 with two entries and a separator.
			if (this.AdditionsFirst && _firstNativeIndex == 0)
			{
				foreach (string entry in _entries)
				{
					this.ComboBox.Items.Insert(_firstNativeIndex, entry);
					++_firstNativeIndex;
				}
				if (!string.IsNullOrEmpty(this.ComboBoxSeparator))
				{
					this.ComboBox.Items.Insert(_firstNativeIndex, this.ComboBoxSeparator);
					++_firstNativeIndex;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(this.ComboBoxSeparator))
				{
					this.ComboBox.Items.Add(this.ComboBoxSeparator);
				}
				this.ComboBox.Items.AddRange(_entries.ToArray());
			}
			_selectedIndex = -1;
			ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
			ComboBox.SelectionChangeCommitted += new System.EventHandler(ComboBox_SelectionChangeCommitted);
			ComboBox.Leave += new EventHandler(ComboBox_Leave);
		}
		private void UpdateAdditions(string txt)
		{
			bool newTypedValue = true;
			// Text that matches any existing item, predefined or added, is not added again.
			foreach (string entry in this.ComboBox.Items)
			{
				if (txt == entry)
				{
					newTypedValue = false; // quasi: entered a normal item >> we don't want to add it again
					break;
				}
			}
			if (newTypedValue == true || string.IsNullOrEmpty(txt))
			{
				if ((!string.IsNullOrEmpty(txt)) || (_selectedIndex >= 0 && _entries[_selectedIndex] != txt))
				{
					//empty old datasource
					if (!string.IsNullOrEmpty(txt))
					{
						// All added entries are removed and inserted again in sorted order.
						// When additions come first, _firstNativeIndex drops by one per removal, so it
						// stays in step with the list.
						foreach (string entry in _entries)
						{
							this.ComboBox.Items.Remove(entry);
							if (AdditionsFirst && _firstNativeIndex > 0)
								--_firstNativeIndex;
						}
						//insert item into new sorted array list
						_entries.Add(txt);
						_entries.Sort();
						_newlyAddedEntries.Add(txt);
						// An empty entry that sorts first is moved to the end.
						if (_entries.IndexOf("") == 0)
						{
							_entries.Remove("");
							_entries.Add("");
						}
						if (AdditionsFirst && (_firstNativeIndex == 0 || _firstNativeIndex == 1))
						{
							int extra = string.IsNullOrEmpty(this.ComboBoxSeparator) ? 0 : 1;
							foreach (string entry in _entries)
							{
								// The separator slot is subtracted so the entries go in above the
								// separator.
								this.ComboBox.Items.Insert(_firstNativeIndex - extra, entry);
								++_firstNativeIndex;
							}
						}
						else
						{
							this.ComboBox.Items.AddRange(_entries.ToArray());
						}
						// The new text is selected so that a later save keeps it.
						this.ComboBox.SelectedItem = txt;
					}
				}
				
			}
		}
		private void ComboBox_Leave(object sender, EventArgs e)
		{
			UpdateAdditions(ComboBox.Text);
			_selectedIndex = _entries.IndexOf(ComboBox.Text);
		}
		private void ComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			UpdateAdditions(ComboBox.Text);
		}
		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing the separator jumps to the first predefined item and does not record a
			// selection.
			if (!string.IsNullOrEmpty(ComboBoxSeparator) && ComboBox.Text == ComboBoxSeparator)
			{
                 ComboBox.SelectedIndex = _firstNativeIndex;
                 return;
			}
			_selectedIndex = _entries.IndexOf(ComboBox.Text);
		}
		/// <summary>
		/// This method saves the new entries of the ComboBox to a file
		/// </summary>
		public void SaveAdditions()
		{
			// When the file is gone, saving happens only if a handler supplies a path to an
			// existing file. Otherwise nothing is written.
			if (!File.Exists(this.Path))
			{
				//fire an event that tells the client that he should update the file path
				if (this.PathUpdateNeeded == null)
					return;
				Fensarex.DialogsBase.Controls.ComboBoxAdditions.PathUpdateNeededEA a = new PathUpdateNeededEA();
				this.PathUpdateNeeded(this, a);
				if (a.Cancel)
					return;
				if (string.IsNullOrEmpty(a.Path))
					return;
				//if the path is wrong the file is still untouched
				if (!File.Exists(a.Path))
					return;
				this.Path = a.Path;
			}

			Fensarex.StrakonUtil.Settings.SysFile sysFile = new Fensarex.StrakonUtil.Settings.SysFile(this.Path);
			SysFileChapter chapter = sysFile.GetOrAddChapter(ChapterName);
			// The chapter is rewritten from scratch, with keys numbered 1, 2, ... in sorted order.
			chapter.Clear();
			int c = 0;

			foreach (string entry in _entries)
			{
                // Entries typed in this session are kept only when they are the current selection.
                // Entries loaded from the file are always kept, and empty entries never are.
                if (!_newlyAddedEntries.Contains(entry) || (ComboBox.SelectedItem as string == entry))
				{
					if (!string.IsNullOrEmpty(entry))
					{
						chapter.SetValue((++c).ToString(), entry);
					}
				}
			}
			sysFile.Write(this.Path);
		}
		/// <summary>
		/// Appends a new entry to the predefined list
		/// </summary>
		/// <param name="entry">The new entry</param>
		public void AddEntry(string entry)
		{
			// Added to the list but not sorted. It is placed just above the separator when
			// additions come first.
			this._entries.Add(entry);
			if (AdditionsFirst && _firstNativeIndex >= 0)
			{
				int extra = string.IsNullOrEmpty(this.ComboBoxSeparator) ? 0 : 1;
				this.ComboBox.Items.Insert(_firstNativeIndex - extra, entry);
				++_firstNativeIndex;
			}
			else
			{
				this.ComboBox.Items.Add(entry);
			}
		}
	}
}
