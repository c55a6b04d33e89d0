/*
 * Edits a list of chapter names shown in a grid and mirrors the edits into a SysFile, where each
 * chapter is stored under a prefixed key. Row deletions and cell renames reach the file right away
 * through grid event handlers. OK and Save add any chapters the file lacks and then write it. Open
 * only picks a file name and closes the dialog. The static ShowDialog passes the chosen name back
 * to the caller through its ref parameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Kapitelverwaltung
	/// </summary>
	public partial class TextManagerChapterAdmin : Dialog
	{
		/// <summary>
		/// Put in front of every chapter name before the file is queried or changed, so a chapter
		/// "Intro" is stored as "StandardTexte_Intro".
		/// </summary>
		private const string _prefix = "StandardTexte_";
		private BindingList<ChapterEntry> _chapters;
		private string _fileName;
		private SysFile _file;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public TextManagerChapterAdmin(List<String> chapters, String fileName, SysFile sysFile)
		{
			InitializeComponent();

			_okButton.Click += OnOkClick;

			_chapters = new BindingList<ChapterEntry>();
			foreach (var chapter in chapters)
				_chapters.Add(new ChapterEntry(chapter));

			_fileName = fileName;

			SetTitle();

			_file = sysFile;

			SetToolTip(_open, TextManagerStrings.Open);
			SetToolTip(_save, TextManagerStrings.Save);

			LayoutMainControl(_mainPanel); ;
		}

		private void SetTitle()
		{
			Text = TextManagerStrings.ChapterAdministration + " - " + _fileName;
		}

		private void TextManagerChapterAdmin_Load(object sender, EventArgs e)
		{
			// AllowNew lets the grid's new-row line create entries through ChapterEntry's
			// parameterless constructor.
			_dataGridView.DataSource = _chapters;
			_chapters.AllowNew = true;
			_chapters.AllowEdit = true;
			_chapters.AllowRemove = true;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
		    for (int i = 0; i < _chapters.Count; i++) 
			{
			    // Only keys the file lacks are added, so chapters already present are left
			    // unchanged.
			    var key = _prefix + _chapters[i].Chapter;
			    if (!_file.Chapters.Contains(key))
			        _file.GetOrAddChapter(key);
			}

            _file.Write(_fileName);
			DialogResult = DialogResult.OK;
		}

		private string GetFilter()
		{
			return String.Format("{0} (*.ini)|*.ini", TextManagerStrings.IniFiles);
		}

		private void _save_Click(object sender, EventArgs e)
		{
			// The ref call may replace _fileName, so the title is refreshed and the file is
			// written under the chosen name.
			if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref _fileName))
			{
				SetTitle();
				for (int i = 0; i < _chapters.Count; i++)
				{
					var key = _prefix + _chapters[i].Chapter;
					if (!_file.Chapters.Contains(key))
						_file.GetOrAddChapter(key);
				}
				_file.Write(_fileName);
				DialogResult = DialogResult.OK;
			}
		}

		private void _open_Click(object sender, EventArgs e)
		{
			// Nothing is read here; only the chosen name reaches the caller.
			if (FileDialogUtils.ShowOpenFileDialog(null, ref _fileName, GetFilter()))
			{
				SetTitle();
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Dialog anzeigen
		/// </summary>
		public static DialogResult ShowDialog(List<String> chapters, ref String fileName, SysFile sysFile)
		{
			var dialog = new TextManagerChapterAdmin(chapters, fileName, sysFile);
			DialogResult res = dialog.ShowDialog();
			if (res == DialogResult.OK)
			{
				// The caller's fileName changes only on OK.
				fileName = dialog._fileName;
				return res;
			}
			return res;
		}

		private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
		    _file.RemoveChapter(_prefix + e.Row.Cells[_chaptersColumn.Index].Value.ToString());
		}

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
            // The cell still holds the committed value while FormattedValue holds the edit, so the
            // two give the old and new keys.
            var oldName = _prefix + Convert.ToString(_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            var newName = _prefix + e.FormattedValue.ToString();

		    if (oldName == newName)
		        return;

            _file.RenameChapter(oldName, newName);
		}
	}

    public class ChapterEntry
    {
        private string _chapter;

        public string Chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }

        /// <summary>
        /// Used for rows added in the grid; the name starts empty.
        /// </summary>
        public ChapterEntry()
        {
            _chapter = "";
        }

        public ChapterEntry(string chapter)
        {
            _chapter = chapter;
        }
    }
}
