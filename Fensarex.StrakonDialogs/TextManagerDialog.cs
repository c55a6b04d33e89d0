/*
 * Edits a multi-line text that starts from a list of strings and lets the user pull stored
 * standard texts into it from an INI file. LoadExternFile reads the file named in _externFile into
 * _file and lists every section prefixed with "StandardTexte_" as a chapter. Choosing a chapter
 * fills _textManager with that section's values and writes the choice back to the file. The
 * buttons insert, append or replace the focused list text, and open or save plain text files. The
 * static ShowDialog runs the dialog, cuts the result to the character limit and splits it back
 * into lines.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TextBox = Fensarex.DialogsBase.Controls.TextBox;

namespace Fensarex.StrakonDialogs
{
    public partial class TextManagerDialog : Dialog
    {
        /// <summary>
        /// Chapter sections are named with this prefix plus an underscore. The section with exactly
        /// this name stores the current chapter under "Aktuell".
        /// </summary>
        private const string _rootChapter = "StandardTexte";

        /// <summary>
        /// Text length limit. TextChanged only warns once it is passed; the static ShowDialog
        /// enforces it by truncating.
        /// </summary>
        private int _maxCharacters = 0;
        private string _defaultExternFile;

        /// <summary>
        /// INI content shared by the chapter handler and both administration dialogs.
        /// LoadExternFile replaces it on every reload.
        /// </summary>
        private SysFile _file;
        /// <summary>
        /// Passed by ref to the open and save file dialogs so each updates it. It is kept in the
        /// settings between sessions.
        /// </summary>
        private string _lastTextFile;

        /// <summary>
        /// The constructor takes the mode as an int; a value matching neither member leaves the
        /// title unchanged.
        /// </summary>
        public enum Mode
        {
            TextInput,
            Notes
        }

        public TextManagerDialog(int mode, List<string> texts, int maxCharacters)
        {
            InitializeComponent();
            LayoutMainControl(_mainTableLayoutPanel);

            if (mode == (int)Mode.TextInput)
            {
                Text = TextManagerStrings.TextInputModeTitle;
            }
            else if (mode == (int)Mode.Notes)
            {
                Text = TextManagerStrings.NotesModeTitle;
            }

            // Used when the settings hold no last extern file.
            _defaultExternFile = Config.StrakonDirectory + "\\plantex.ini";
            _externFile.Text = _defaultExternFile;

            _file = new SysFile();
            _file.FileType = SysFile.FileTypes.INIFile;

            _okButton.Click += new EventHandler(_okButton_Click);

            _maxCharacters = maxCharacters;

            // Joins the lines with "\n" and adds none after the last one: ["a","b"] becomes
            // "a\nb", so the split in ShowDialog returns the same two items.
            for (int i = 0; i < texts.Count; i++)
            {
                if (i == texts.Count - 1)
                {
                    _textInput.AppendText(texts[i]);
                }
                else
                {
                    _textInput.AppendText(texts[i] + "\n");
                }
            }

            SetToolTip(_open, TextManagerStrings.OpenTextfile);
            SetToolTip(_save, TextManagerStrings.SaveTextfile);
            SetToolTip(_insertAtCursorPosition, TextManagerStrings.InsertTextAtCursorPosition);
            SetToolTip(_append, TextManagerStrings.AppendText);
            SetToolTip(_replace, TextManagerStrings.ReplaceText);
            SetToolTip(_chapterAdministration, TextManagerStrings.ChapterAdministration);
            SetToolTip(_textAdministration, TextManagerStrings.TextAdministration);
            SetToolTip(_specialCharacters, TextManagerStrings.SpecialCharacters);
        }

        protected override void SaveSettings(Settings settings)
        {
            base.SaveSettings(settings);
            settings.SetString("LastTextFile", _lastTextFile);
            settings.SetString("LastExternFile", _externFile.Text);
        }

        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);
            // Without a stored value, the extern path falls back to _defaultExternFile.
            _lastTextFile = settings.GetString("LastTextFile", "default.txt");
            _externFile.Text = settings.GetString("LastExternFile", _defaultExternFile);
        }

        /// <summary>
        /// Inserts at SelectionStart by rebuilding Text, then places the caret after the insert.
        /// For example, "abc" with the caret at 1 plus "XY" gives "aXYbc" with the caret at 3. A
        /// selection is not replaced.
        /// </summary>
        private void InsertTextAtCursurPosition(string text)
        {
            int index = _textInput.SelectionStart;
            _textInput.Text = _textInput.Text.Insert(index, text);
            _textInput.SelectionStart = index + text.Length;
        }

        private void ShowCharSelectDialog()
        {
            // The character dialog leaves 0 when aborted. Otherwise the code is turned into one
            // character through StrakonCharSet.
            int character = 0;
            Exports.ShowCharSelectDialog(ref character);

            //  Dialog aborted
            if (character == 0) return;

            string result = StrakonCharSet.ToString(new byte[] { (byte)character });
            InsertTextAtCursurPosition(result);
        }

        /// <summary>
        /// A fresh SysFile is built each time, so a missing file gives empty chapter and text
        /// lists. Both lists are cleared before they are refilled.
        /// </summary>
        private void LoadExternFile()
        {
            string externFile = _externFile.Text;
            _file = new SysFile();
            _file.FileType = SysFile.FileTypes.INIFile;

            if (System.IO.File.Exists(externFile))
            {
                _file.Read(externFile);
            }

            _chapters.Items.Clear();
            _chapters.ResetText();
            _textManager.Items.Clear();

            for (int i = 0; i < _file.Chapters.Count; i++)
            {
                // A section "StandardTexte_Bau" is listed as "Bau". The root section itself has no
                // underscore after the prefix, so it is never listed.
                if (_file.Chapters[i].StartsWith(_rootChapter + "_"))
                {
                    _chapters.Items.Add(_file.Chapters[i].Substring(_rootChapter.Length + 1));
                }
            }

            if (_chapters.Items.Count > 0)
            {
                // Restores the stored chapter. If "Aktuell" names no listed chapter, SelectedItem
                // stays null and the first chapter is chosen instead.
                if (_file.Chapters.Contains(_rootChapter))
                {
                    _chapters.SelectedItem = _file.GetChapter(_rootChapter).GetValue("Aktuell");
                }

                if (_chapters.SelectedItem == null)
                {
                    _chapters.SelectedIndex = 0;
                }
            }
        }

        private void TextManagerDialog_Load(object sender, EventArgs e)
        {
            LoadExternFile();
        }

        /// <summary>
        /// Runs when LoadExternFile sets a selection, as well as on user changes. Every entry
        /// except "Aktuell" becomes a list item; the "Aktuell" value names the text to preselect.
        /// </summary>
        private void _chapters_SelectedIndexChanged(object sender, EventArgs e)
        {
            _textManager.Items.Clear();

            string aktuell = "";
            string chapter = "StandardTexte_" + _chapters.SelectedItem.ToString();
            System.Collections.ObjectModel.ReadOnlyCollection<string> entries = _file.GetEntries(chapter);

            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i] != "Aktuell")
                {
                    _textManager.Items.Add(_file.GetValue(chapter, entries[i]));
                }
                else
                {
                    aktuell = _file.GetValue(chapter, entries[i]);
                }
            }

            // FindItemWithText matches the first item whose text begins with the stored value.
            // Focusing it makes it the target of the insert, append and replace buttons.
            ListViewItem item = _textManager.FindItemWithText(aktuell);
            if (item != null)
            {
                item.Selected = true;
                item.Focused = true;
            }

            // Each chapter change stores the chapter name in the root section and writes the whole
            // INI back to the current extern path.
            if (_chapters.Items.Count > 0)
            {
                _file.SetValue(_rootChapter, "Aktuell", _chapters.SelectedItem.ToString());
                _file.Write(_externFile.Text);
            }
        }

        /// <summary>
        /// Acts on FocusedItem and does nothing when no item has focus.
        /// </summary>
        private void _insertAtCursorPosition_Click(object sender, EventArgs e)
        {
            if (_textManager.FocusedItem == null) return;
            InsertTextAtCursurPosition(_textManager.FocusedItem.Text);
        }

        private void _append_Click(object sender, EventArgs e)
        {
            if (_textManager.FocusedItem == null) return;

            string text = _textManager.FocusedItem.Text;            
            _textInput.AppendText(text);
        }

        private void _replace_Click(object sender, EventArgs e)
        {
            if (_textManager.FocusedItem == null) return;

            string text = _textManager.FocusedItem.Text;
            _textInput.Clear();
            _textInput.Text = text;
        }

        private string GetFilter()
        {
            return string.Format("{0} (*.txt)|*.txt", TextManagerStrings.Text);
        }

        /// <summary>
        /// The file is read as plain text and replaces the whole input.
        /// </summary>
        private void _open_Click(object sender, EventArgs e)
        {
            if (FileDialogUtils.ShowOpenFileDialog(null, ref _lastTextFile, GetFilter(), 1))
            {
                _textInput.LoadFile(_lastTextFile, RichTextBoxStreamType.PlainText);
            }
        }

        private void _save_Click(object sender, EventArgs e)
        {
            if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref _lastTextFile, true))
            {
                _textInput.SaveFile(_lastTextFile, RichTextBoxStreamType.PlainText);
            }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void _specialCharacters_Click(object sender, EventArgs e)
        {
            ShowCharSelectDialog();
        }

        /// <summary>
        /// Gives the current list texts, the full section name, the shared _file and the path to
        /// TextAdministration. On OK the file is reloaded from disk and the lists are rebuilt.
        /// </summary>
        private void _textAdministration_Click(object sender, EventArgs e)
        {
            if (_chapters.Items.Count == 0) return;

            List<string> texts = new List<string>();
            for (int i = 0; i < _textManager.Items.Count; i++)
            {
                texts.Add(_textManager.Items[i].Text);
            }

            string chapter = "StandardTexte_" + _chapters.SelectedItem.ToString();

            if (TextAdministration.ShowDialog(texts, chapter, _file, _externFile.Text) == DialogResult.OK)
            {
                LoadExternFile();
            }
        }

        private void _chapterAdministration_Click(object sender, EventArgs e)
        {
            List<string> chapters = new List<string>();
            for (int i = 0; i < _chapters.Items.Count; i++)
            {
                chapters.Add(_chapters.Items[i].ToString());
            }

            string externFile = _externFile.Text;

            // The chapter dialog may change the path through ref. On OK the new path is adopted
            // and reloaded.
            if (TextManagerChapterAdmin.ShowDialog(chapters, ref externFile, _file) == DialogResult.OK)
            {
                _externFile.Text = externFile;
                LoadExternFile();
            }
        }

        /// <summary>
        /// Only warns and does not trim, so every edit made while over the limit shows the message
        /// again.
        /// </summary>
        private void _textInput_TextChanged(object sender, EventArgs e)
        {
            if (_textInput.Text.Length > _maxCharacters)
            {
                NotifyDialog.ShowMessage(
                    TextManagerStrings.TooManyCharactersDialogTitle,
                    string.Format(TextManagerStrings.TooManyCharactersDialogText, _maxCharacters),
                    NotifyButtonSet.Ok);
            }
        }

        /// <summary>
        /// Ctrl+Alt+U, O and N insert the subscript, superscript and plain-text markers. Ctrl+Alt+A
        /// opens the character dialog and suppresses the keystroke so no letter is typed. Other
        /// keys pass through unchanged.
        /// </summary>
        private void _textInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt)
            {
                if (e.KeyCode == Keys.U)
                {
                    InsertTextAtCursurPosition(StrakonSubstitutionCharacters.SubScript);
                }
                else if (e.KeyCode == Keys.O)
                {
                    InsertTextAtCursurPosition(StrakonSubstitutionCharacters.SuperScript);
                }
                else if (e.KeyCode == Keys.N)
                {
                    InsertTextAtCursurPosition(StrakonSubstitutionCharacters.PlainText);
                }
                else if (e.KeyCode == Keys.A)
                {
                    ShowCharSelectDialog();
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Double-clicking replaces the text with the focused item and closes with OK, so the
        /// caller gets exactly that text back.
        /// </summary>
        private void _textManager_DoubleClick(object sender, EventArgs e)
        {
            if (_textManager.FocusedItem == null) return;

            _textInput.Clear();
            _textInput.Text = _textManager.FocusedItem.Text;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// On OK the text is cut to maxCharacters, with newlines counting toward the limit, and
        /// split on '\n'. With a limit of 5, "ab\ncdef" becomes "ab\ncd" and then ["ab","cd"]. On
        /// cancel it returns false and leaves texts untouched.
        /// </summary>
        public static bool ShowDialog(int mode, ref List<string> texts, int maxCharacters)
        {
            TextManagerDialog dlg = new TextManagerDialog(mode, texts, maxCharacters);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string txt = dlg._textInput.Text;

                if (txt.Length > maxCharacters)
                {
                    txt = txt.Substring(0, maxCharacters);
                }

                texts = txt.Split('\n').ToList();
                return true;
            }

            return false;
        }
    }
}
