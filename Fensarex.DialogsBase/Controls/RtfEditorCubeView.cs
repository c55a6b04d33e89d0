using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using Fensarex.Util;
using Fensarex.Editor;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.Controls
{

    /// <summary>
    /// Die RtfEditorCubeView Klasse stellt ein Rtf Editierfenser zur verfügung.
    /// Die RtfEditorCubeView Klasse bring zusätzlich eine Toolleiste für typische formatierungen mit:
    /// - Schriftfarbe
    /// - Schiftgröße
    /// - font
    /// - durschgestichen / unterstrichen
    /// - ausrichtung
    /// - subscript / superscript
    /// - highlighting
    /// Die Klasse dient zusammen mit der RtfEditorDialogInterface klasse als empfehlung zum Editieren von Rtf Daten und verwendet userem Zugirff auf den RichTextBox des RtfEditorDialogInterface.
    /// </summary>
    public partial class RtfEditorCubeView : UserControl
    {
        /// <summary>
        /// toolinterface ist eine instanz von RtfEditorDialogInterface und bildet die schnittstelle zum RichTextBox des RtfEditorDialogInterface
        /// </summary>
        public Fensarex.Editor.RtfEditorDialogInterface _toolInterface;
        /// <summary>
        /// fontfamilies ist eine liste von im system gueltigen schriftarten.
        /// </summary>
        private List<string> _fontFamilies;
        bool _cleaningInProgress;
        bool _updateToolStrip;
        bool _isInitialized;
        private Supersub subsup = Supersub.NoSuperSub;
        bool _rememberSuperSub;
        int _superSubTextLength;
        private string _fontSizeUserInputCache = "";
        private string _lineSpacingUserInputCache = "";

        /// <summary>
        /// Konstruktor der RtfEditorCubeView Klasse
        /// </summary>
        public RtfEditorCubeView()
        {
            InitializeComponent();
            SetIcons();
        }


        /// <summary>
        /// Diese Funktion konvertiert Unicode-Strings in ASCII-Strings. Dies ist notwendig, da der Standardconverter im RTF-Format zum Unicode alle Sonderzeichen in eckige Fragezeichen umwandelt.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToRtfUnicodeEscapedString(string input)
        {
            var rtf = new StringBuilder();
            var defaultEncoding = Encoding.Default.CodePage;

            rtf.Append(@"{\rtf1\ansi\ansicpg");
            rtf.Append(Encoding.Default.CodePage);
            rtf.Append(@"\deff0\nouicompat "); // \nouicompat is there to stop the RTB from plastering the RTF with some Unicode-Junk, kile the hell for UTF-8 treatment
            rtf.Append(@"\uc0"); //number of bytes that corresponds to the \u parameter

            // Turning all the ascii into basic ascii or unicode-escape for rtf (4 bit char sequence)
            // Alternatively, this -could- be done via manually converting the rtf-stream via the Encoding.Unicode function... thing is, I dunno enough about that.
            foreach (var character in input)
            {
                if (character <= 127)
                    rtf.Append(character);
                else
                    rtf.AppendFormat(@"\u{0}", (int)character);
            }

            rtf.Append("}");
            return rtf.ToString();
        }

        /// <summary>
        /// SetEditData weißt den Containern RtfEditorCubeView und RichtextBox in rtfEditorDialogInterface zugehörige variablen aus dem cadrech.
        /// diese besteht meist aus texteigenschafte (text) und funktionsparameter (linespacing, textbox, backgorundcolor)
        /// </summary>
        /// <param name="rtf">Rtf string</param>
        /// <param name="linespacing">linespacing double Wert</param>
        /// <param name="textbox">bool Wert mit informationen zum textrahmen</param>
        /// <param name="backgroundcolor">Color Wert des Hintergundes</param>
        public void SetEditData(string rtf, double linespacing, bool textbox, Color backgroundcolor)
        {
            if (!String.IsNullOrEmpty(rtf))
            {
                _richTextBox.Rtf = ToRtfUnicodeEscapedString(rtf);
            }
            _richTextBox.BackColor = backgroundcolor;
        }

        /// <summary>
        /// SetToolInterface sorgt für das initiale zuweisen von Container des RtfEditorCubeView, 
        /// RtfEditorCubeView.toolinterface basiert auf dem RtfEditorDialogInterface klasse und stellt die endgültige Rtf Repräsentation zu verfügung.
        /// </summary>
        /// <param name="toolInterface"></param>
        public void SetToolInterface(RtfEditorDialogInterface toolInterface)
        {
            _toolInterface = toolInterface;

            // The combo boxes are filled while _isInitialized is still false, so their change
            // handlers do not apply formatting to the text during setup.
            InitializeFontFamilyComboBox();
            InitializeFontSizeComboBox();
            InitializeLineSpacingComboBox();
            InitializeTextOrientationSplitButton();

            // The host keeps font sizes five times smaller than the box does. A host size of 2.5
            // becomes a 12.5 pt font here, and UpdateToolStrip divides by 5 again for display.
            Font newFont = new Font(_toolInterface.GetFontFamily(), (float)_toolInterface.GetFontSize() * 5, System.Drawing.FontStyle.Regular);
            _richTextBox.Font = newFont;
            _richTextBox.SelectionFont = newFont;
            _richTextBox.SelectionColor = _toolInterface.GetPenColor();

            // The handler is attached only after the initial font and colour are set, so those
            // assignments do not start a toolbar sync before the tool interface is ready.
            _richTextBox.SelectionChanged += new EventHandler(_richTextBox_SelectionChanged);
            _isInitialized = true;

            UpdateToolStrip();

        }

        /// <summary>
        /// UpdateToolStrip synchronisiert die textdialogtoolbar mit dem RichTextBox.
        /// </summary>
        protected void UpdateToolStrip()
        {
            // While this flag is set, the SelectedIndexChanged handlers return early. Filling the
            // controls from the current selection therefore does not write the values back into
            // the text.
            _updateToolStrip = true;

            // Each query gets its own copy of the box, so reading the selection never moves the
            // caret or selection of the visible box.
            FontFamily font;
            using (RichTextBox temporaryRichTextBox = GetTemporaryRichTextBox())
                font = RtfEditorUtilities.GetFontFamilyFromSelectedRtf(temporaryRichTextBox);

            // With no readable font for the selection, the first list entry is shown. A name that
            // is not in the list gives -1, and the range check below leaves the current entry
            // unchanged.
            int index = font == null ? 0 :
                _fontFamilyComboBox.Items.IndexOf(font.Name);

            if (index >= 0 && index < _fontFamilyComboBox.Items.Count)
            {
                _fontFamilyComboBox.SelectedIndex = index;
            }

            // Divided by 5 to turn box points back into host units, for example 12.5 pt shown as
            // 2.5. A size of zero or less is treated as having no single size and leaves the field
            // blank.
            float fontSize;
            using (RichTextBox temporaryRichTextBox = GetTemporaryRichTextBox())
                fontSize = RtfEditorUtilities.GetFontSizeFromSelectedRtf(temporaryRichTextBox) / 5.0f;

            if (fontSize <= 0)
            {
                _fontSizeComboBox.Text = string.Empty;
            }
            else
            {
                _fontSizeComboBox.Text = fontSize.ToString(CultureInfo.InvariantCulture);
            }

            FontStyle fontStyle;
            using (RichTextBox temporaryRichTextBox = GetTemporaryRichTextBox())
                fontStyle = RtfEditorUtilities.GetFontStyleFromSelectedRtf(temporaryRichTextBox);

            _fontStrikeoutButton.Checked = fontStyle.HasFlag(FontStyle.Strikeout);
            _fontUnderlineButton.Checked = fontStyle.HasFlag(FontStyle.Underline);


            switch (_richTextBox.SelectionAlignment)
            {
                case HorizontalAlignment.Left:
                    _textAlignLeftButton.Checked = true;
                    _textAlignCenterButton.Checked = false;
                    _textAlignRightButton.Checked = false;
                    break;
                case HorizontalAlignment.Center:
                    _textAlignLeftButton.Checked = false;
                    _textAlignCenterButton.Checked = true;
                    _textAlignRightButton.Checked = false;
                    break;
                case HorizontalAlignment.Right:
                    _textAlignLeftButton.Checked = false;
                    _textAlignCenterButton.Checked = false;
                    _textAlignRightButton.Checked = true;
                    break;
            }

            Supersub newSubSup;

            // While a sub- or superscript switch is still waiting for the next typed character,
            // the pending state is kept instead of being read from the text, where it does not
            // exist yet.
            if (!_rememberSuperSub)
            {
                using (RichTextBox temporaryRichTextBox = GetTemporaryRichTextBox())
                    newSubSup = RtfEditorUtilities.GetSuperSubFromSelection(temporaryRichTextBox);
            }
            else
            {
                newSubSup = subsup;
            }

            switch (newSubSup)
            {
                case Supersub.Super:
                    subsup = Supersub.Super;
                    _positionSuper.Checked = true;
                    _positionSub.Checked = false;
                    break;
                case Supersub.Sub:
                    subsup = Supersub.Sub;
                    _positionSuper.Checked = false;
                    _positionSub.Checked = true;
                    break;
                case Supersub.NoSuperSub:
                    subsup = Supersub.NoSuperSub;
                    _positionSuper.Checked = false;
                    _positionSub.Checked = false;
                    break;
            }

            if (_toolInterface.GetTextBox() == true)
            {
                _textFrameButton.Checked = true;
            }
            else
            {
                _textFrameButton.Checked = false;
            }

            if (_toolInterface.GetTextOpaque() == true)
            {
                _textOpaqueButton.Checked = true;
            }
            else
            {
                _textOpaqueButton.Checked = false;
            }

            // Focus goes back to the text so that a toolbar click does not leave the caret
            // stranded in the toolbar.
            _richTextBox.Focus();
            _updateToolStrip = false;
        }

    /// <summary>
    /// ParseCleanRtf bereinigt die RichTextBox des RtfEditorDialogInterface von ungewollter text darstellung.
    /// </summary>
		public void ParseCleanRtf()
        {
            // Does nothing before SetToolInterface has run, because _toolInterface would still be
            // unset.
            if (_isInitialized)
            {
                try
                {
                    // An empty box is left alone, so the first keystroke is not rewritten.
                    if (String.IsNullOrEmpty(_richTextBox.Text)) return;
                    using var tempRichTextbox = GetTemporaryRichTextBox();
                    // The selection is taken from the copy before its RTF is replaced, which
                    // resets the selection, so the caret can be restored on the visible box at the
                    // end.
                    int selStart = tempRichTextbox.SelectionStart;
                    int selLen = tempRichTextbox.SelectionLength;

                    // Setting Rtf below raises TextChanged. The flag makes
                    // _richTextBox_TextChanged return at once instead of cleaning again
                    // recursively.
                    _cleaningInProgress = true;

                    string rtf = _toolInterface.CleanRtf(RtfOf(_richTextBox));
                    tempRichTextbox.Rtf = ToRtfUnicodeEscapedString(rtf);

                    // you cannot set the text attributes
                    // in an empty RTF control
                    // set the number of characters to select to zero
                    // so that the blank control can accept any formatting
                    if (tempRichTextbox.Text.Replace("\n", "").Length == 1)
                    {
                        tempRichTextbox.SelectAll();
                        tempRichTextbox.SelectionColor = _toolInterface.GetPenColor();
                        rtf = _toolInterface.CleanRtf(RtfOf(tempRichTextbox));
                        tempRichTextbox.Rtf = ToRtfUnicodeEscapedString(rtf);
                    }
                    // The finished RTF is assigned to the visible box in a single step, so it
                    // raises only one more TextChanged, which the flag swallows.
                    _richTextBox.Rtf = RtfOf(tempRichTextbox);
					
                    _richTextBox.Select(selStart, selLen);

                }
                finally
                {
                    // Reset in finally so that an exception from CleanRtf cannot leave TextChanged
                    // disabled for good.
                    _cleaningInProgress = false;
                }
            }
        }

        /// <summary>
        /// The box's RTF as it is set again. Mono writes a \par after every line, the empty last
        /// one too, and starts a new line after the final \par it is given, where .NET ends the
        /// text there: each pass of the text through Rtf (two on every keystroke) added an empty
        /// paragraph. On Mono the \par of an empty last line is left out.
        /// </summary>
        private static string RtfOf(RichTextBox box)
        {
            if (Type.GetType("Mono.Runtime") == null || !box.Text.EndsWith("\n"))
                return box.Rtf;
            return System.Text.RegularExpressions.Regex.Replace(box.Rtf, @"\\par(?=[\s}]*$)", "");
        }

        /// <summary>
        /// GetTemporaryRichTextBox erstellt eine temporäre kopie des RichTextBox
        /// </summary>
        /// <returns>neu erstellte RichTextBox</returns>
        private RichTextBox GetTemporaryRichTextBox()
        {
            // Copies both the RTF and the selection, so changes made to the copy map onto the same
            // character positions in the visible box.
            var temporaryRichTextBox = new RichTextBox()
            {
                Rtf = _richTextBox.Rtf,
                SelectionStart = _richTextBox.SelectionStart,
                SelectionLength = _richTextBox.SelectionLength
            };
            return temporaryRichTextBox;
        }

        /// <summary>
        /// _richTextBox_SelectionChanged synchronisiert die ToolStrip mit dem RtfEditorDialogInterface Klassenattributen.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        private void _richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            // A pending sub- or superscript is dropped when the selection moves but the text
            // length is unchanged, meaning the caret was moved without typing.
            if (_rememberSuperSub)
            {
                if (_richTextBox.Text.Length == _superSubTextLength)
                {
                    _rememberSuperSub = false;
                }
            }
            // Selection changes caused by UpdateToolStrip itself do not start a second sync.
            if (_updateToolStrip == false)
            UpdateToolStrip();
        }


        /// <summary>
        /// _richTextBox_TextChanged sorgt für das komplette bereinigen und neuformatierend der RichTextBox des RtfEditorDialogInterface
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        private void _richTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_cleaningInProgress)
                return;
            // After a sub- or superscript click with no selection, exactly one new character
            // selects that character and applies the position to it. Any other change in length
            // only clears the pending state.
            if (_rememberSuperSub)
            {
                if (_richTextBox.Text.Length - _superSubTextLength == 1)
                {
                    _richTextBox.SelectionStart = _richTextBox.SelectionStart - 1;
                    _richTextBox.SelectionLength = 1;
                    setSuperSup();
                }
                _rememberSuperSub = false;
            }
            // Every user edit is passed through the host cleaning. The guard above keeps this from
            // looping.
            ParseCleanRtf();
        }

        /// <summary>
        /// SetFontSizeForSelectedRtf setzt die schriftgröße der ausgewählten Buchstaben im RTF
        /// </summary>
        /// <param name="fontSize">neue schriftgröße</param>
        private void SetFontSizeForSelectedRtf(float fontSize)
        {
            RichTextBox temporaryRichTextBox = GetTemporaryRichTextBox();
            int selStart = temporaryRichTextBox.SelectionStart;
            int selLen = temporaryRichTextBox.SelectionLength;

            // With no selection, the size is set on the insertion point, so it applies to the next
            // typed text. In an empty or not yet initialised box it also becomes the control font.
            if (selLen == 0)
            {
                temporaryRichTextBox.Select(selStart, 0);
                temporaryRichTextBox.SelectionFont = new Font(temporaryRichTextBox.SelectionFont.FontFamily, fontSize, temporaryRichTextBox.SelectionFont.Style);
                if (!_isInitialized || temporaryRichTextBox.TextLength == 0)
                    temporaryRichTextBox.Font = temporaryRichTextBox.SelectionFont;
            }

            // parse the text and retrieve the Font of the selection
            for (int i = 0; i < selLen; i++)
            {
                temporaryRichTextBox.Select(selStart + i, 1);
                temporaryRichTextBox.SelectionFont = new Font(temporaryRichTextBox.SelectionFont.FontFamily, fontSize, temporaryRichTextBox.SelectionFont.Style);
                // Once Initialized, set the font (for empty RTF controls)
                if (!_isInitialized && i == 0)
                    temporaryRichTextBox.Font = temporaryRichTextBox.SelectionFont;
            }

            // The edited copy replaces the visible content, and the insertion font and selection
            // are put back, so the user sees the same selection afterwards.
            _richTextBox.Rtf = temporaryRichTextBox.Rtf;
            _richTextBox.SelectionFont = temporaryRichTextBox.SelectionFont;
            _richTextBox.Select(selStart, selLen);
        }

        /// <summary>
        /// ChangeFontStyleForSelectedRtf Ändert die eigenschaften der selektierten Zeichenfolge
        /// </summary>
        /// <param name="fontStyle">neuer Schriftsyle</param>
        /// <param name="add">true=fügt eigenschaft hinzu; false=entfernt eigenschaft</param>
        private void ChangeFontStyleForSelectedRtf(FontStyle fontStyle, bool add)
        {
            var temporaryRichTextBox = GetTemporaryRichTextBox();
            int selStart = temporaryRichTextBox.SelectionStart;
            int selLen = temporaryRichTextBox.SelectionLength;

            // Adds or removes only the given style flag, leaving family, size and the other flags
            // as they were. With add = true and Underline, a bold character becomes bold and
            // underlined.
            Action action = () =>
            {
                if (add)
                {
                    temporaryRichTextBox.SelectionFont = new Font(temporaryRichTextBox.SelectionFont.FontFamily,
                       temporaryRichTextBox.SelectionFont.Size,
                       temporaryRichTextBox.SelectionFont.Style | fontStyle);
                }
                else
                {
                    temporaryRichTextBox.SelectionFont = new Font(temporaryRichTextBox.SelectionFont.FontFamily,
                        temporaryRichTextBox.SelectionFont.Size,
                        temporaryRichTextBox.SelectionFont.Style & ~fontStyle);
                }

                if (!_isInitialized || temporaryRichTextBox.TextLength == 0)
                    temporaryRichTextBox.Font = temporaryRichTextBox.SelectionFont;
            };

            // With no selection, the style affects only text typed next at the caret.
            if (selLen == 0)
            {
                temporaryRichTextBox.Select(selStart, 0);
                action();
            }

            // parse the text and retrieve the Font of the selection
            for (int i = 0; i < selLen; i++)
            {
                temporaryRichTextBox.Select(selStart + i, 1);
                action();
            }

            _richTextBox.Rtf = temporaryRichTextBox.Rtf;
            _richTextBox.SelectionFont = temporaryRichTextBox.SelectionFont;
            _richTextBox.Select(selStart, selLen);
        }

        /// <summary>
        /// SetFontFamilyForSelectedRtf setzt die schriftfamilie der ausgewählten Zeichenfolge
        /// </summary>
        /// <param name="fontFamily">schriftfamilie</param>
        private void SetFontFamilyForSelectedRtf(string fontFamily)
        {
            var temporaryRichTextBox = GetTemporaryRichTextBox();

            // A null family name changes nothing.
            if (fontFamily == null)
                return;

            int selStart = temporaryRichTextBox.SelectionStart;
            int selLen = temporaryRichTextBox.SelectionLength;

            if (selLen == 0)
            {
                temporaryRichTextBox.Select(selStart, 0);
                // A position with no readable font gets Arial at the size selected in the size box
                // first, so there is a size to keep. That box shows host units, so this size is
                // not multiplied by 5.
                if (temporaryRichTextBox.SelectionFont == null)
                {
                    temporaryRichTextBox.SelectionFont = new Font("Arial", float.Parse(_fontSizeComboBox.SelectedItem.ToString()));
                }
                // The new family is applied with a regular style, so underline and strikeout on
                // the affected text are removed.
                Font newFont = new Font(fontFamily, temporaryRichTextBox.SelectionFont.Size, FontStyle.Regular);
                if (!_isInitialized || temporaryRichTextBox.TextLength == 0)
                    temporaryRichTextBox.Font = newFont;
                temporaryRichTextBox.SelectionFont = newFont;
            }

            // parse the text and retrieve the Font of the selection
            for (int i = 0; i < selLen; i++)
            {
                temporaryRichTextBox.Select(selStart + i, 1);
                if (temporaryRichTextBox.SelectionFont == null)
                {
                    temporaryRichTextBox.SelectionFont = new Font("Arial", float.Parse(_fontSizeComboBox.SelectedItem.ToString()));
                }
                Font newFont = new Font(fontFamily, temporaryRichTextBox.SelectionFont.Size, FontStyle.Regular);
                // Only the first character sets the control font, and only before initialisation.
                if (!_isInitialized && i == 0)
                    temporaryRichTextBox.Font = newFont;

                temporaryRichTextBox.SelectionFont = newFont;
            }

            _richTextBox.Rtf = temporaryRichTextBox.Rtf;
            _richTextBox.SelectionFont = temporaryRichTextBox.SelectionFont;
            _richTextBox.Select(selStart, selLen);
        }

        /// <summary>
        /// setSuperSup führt eine Formatierung der RichTextBox durch, sodass auf die _fontSizeComboBox eingestellte fonthöhe sowohl für super als auch für sub script gilt
        /// </summary>
        private void setSuperSup()
        {
            // With a selection, the text is replaced with the selected text wrapped in sub, super
            // or nosupersub control words. This is assigned through SelectedRtf, so the words are
            // read as formatting.
            if (_richTextBox.SelectionLength > 0)
            {
                string txt = _richTextBox.SelectedText.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}").Replace("\n", @"\par ");
                if (subsup == Supersub.Super)
                {
                    txt = @"\super " + txt + @"\nosupersub ";
                }
                else if (subsup == Supersub.Sub)
                {
                    txt = @"\sub " + txt + @"\nosupersub ";
                }
                else
                {
                    txt = @"\nosupersub " + txt;
                }
                _richTextBox.SelectedRtf = ToRtfUnicodeEscapedString(txt);
            }
            else
            {
                // Without a selection, the current length is remembered. The next TextChanged that
                // adds exactly one character applies the position to that character.
                _superSubTextLength = _richTextBox.Text.Length;
                _rememberSuperSub = true;
            }
        }


        /// <summary>
        /// _fontSizeComboBox_SelectedIndexChanged sorgt für das setzen der font höhe im RichTextBox und synchronisation der Attributhöhe des RtfEditorDialogInterface
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        private void _fontSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Size changes made by UpdateToolStrip are not applied to the text.
            if (_updateToolStrip) return;

            // The list holds the host's sizes, written with a point, and sizes formatted with the
            // current culture, which may use a decimal comma: a comma is read as the point. The
            // host gets the size in its own units and the box gets five times that, so 3 becomes
            // 15 pt.
            double newFontSize = double.Parse(_fontSizeComboBox.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
            _toolInterface.SetFontSize(newFontSize);
            SetFontSizeForSelectedRtf((float)newFontSize * 5.0f);
            _richTextBox.Focus();
        }

        private void _fontSizeComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Input is accepted only when the validator returns no error text for the
            // range 1 to 200. Otherwise the error text is shown and the entry stays as it is.
            if (e.KeyValue == (int)Keys.Enter)
            {
                var err = new DoubleValidator(1, 200).Validate(_fontSizeComboBox.Text);
                if (string.IsNullOrEmpty(err))
                {
                    // The cache is cleared first, so the Leave handler does not add the same value
                    // a second time.
                    _fontSizeUserInputCache = "";
                    _fontSizeComboBox_SelectOrAdd(_fontSizeComboBox.Text);
                }
                else
                {
                    MessageBox.Show(err);
                }
            }
        }

        /// <summary>
        /// _lineSpacingCombobox_SelectedIndexChanged sorgt für das setzen der lineSpacing des RtfEditorDialogInterface durch die _lineSpacingCombobox 
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        private void _lineSpacingCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _toolInterface.SetLineSpacing(double.Parse(_lineSpacingCombobox.SelectedItem.ToString()));
        }

        /// <summary>
        /// _fontFamilyComboBox_SelectedIndexChanged sorgt für die ausrichtung und formatierung des RtfEditorDialogInterface.RichTextBox 
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        private void _fontFamilyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during toolbar sync and before initialisation, because
            // InitializeFontFamilyComboBox changes the index while the combo boxes are being set
            // up.
            if (_updateToolStrip | !_isInitialized) return;

            string fontFamilyStr = _fontFamilyComboBox.SelectedItem.ToString();
            _toolInterface.SetFontFamily(fontFamilyStr);
            SetFontFamilyForSelectedRtf(fontFamilyStr);
            _richTextBox.Focus();
        }

        private void _indentMinus_Click(object sender, EventArgs e)
        {
            // SelectionIndent is in pixels, so each click moves the indent by one pixel.
            _richTextBox.SelectionIndent--;
        }

        private void _indentPlus_Click(object sender, EventArgs e)
        {
            _richTextBox.SelectionIndent++;
        }

        /// <summary>
        /// _okButton_Click sorgt für das beenden des RtfEditorDialogInterface und das rückgeben des Dialogresults auf OK
        /// zusätzlich wird das event EditorCloseEvent des RtfEditorDialog toolinterface ausgelöst
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        protected virtual void _okButton_Click(object sender, EventArgs e)
        {
            // The host is notified before DialogResult is set, because setting DialogResult closes
            // a modal parent form.
            _toolInterface.EditorCloseEvent(true);
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// _cancelButton_Click sorgt für das beenden des RtfEditorDialogInterface und das rückgeben des Dialogresults auf Cancel
        /// zeitusätzlich wird das event EditorCloseEvent des RtfEditorDialog toolinterface ausgelöst
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event Argument</param>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            _toolInterface.EditorCloseEvent(false);
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }

        private void _fontUnderlineButton_Click(object sender, EventArgs e)
        {
            // The buttons use CheckOnClick, so Checked already holds the new state when Click
            // runs. Checked means add the style, unchecked means remove it.
            ChangeFontStyleForSelectedRtf(FontStyle.Underline, _fontUnderlineButton.Checked);
        }

        private void _fontStrikeoutButton_Click(object sender, EventArgs e)
        {
            ChangeFontStyleForSelectedRtf(FontStyle.Strikeout, _fontStrikeoutButton.Checked);
        }

        private void _textAlignLeftButton_Click(object sender, EventArgs e)
        {
            _richTextBox.SelectionAlignment = HorizontalAlignment.Left;
            UpdateToolStrip();
        }
        private void _textAlignCenterButton_Click(object sender, EventArgs e)
        {
            _richTextBox.SelectionAlignment = HorizontalAlignment.Center;
            UpdateToolStrip();
        }

        private void _textAlignRightButton_Click(object sender, EventArgs e)
        {
            _richTextBox.SelectionAlignment = HorizontalAlignment.Right;
            UpdateToolStrip();
        }

        private void _foregroundColorButton_Click(object sender, EventArgs e)
        {
			Color currentColor;
			// An empty box has no selection colour of its own, so the host pen colour is offered
			// as the starting value.
			if (_richTextBox.Text.Length == 0)
			{
				currentColor = _toolInterface.GetPenColor();
			}
			else
			{
				currentColor = _richTextBox.SelectionColor;
			}

			Color result = _toolInterface.SetPenColor(currentColor);
           
			// A result equal to ARGB 0,0,0,0 is not applied, so the selection keeps its colour.
			if (result != System.Drawing.Color.FromArgb(0, 0, 0, 0))
            {
                _richTextBox.SelectionColor = result;
            }
            UpdateToolStrip();
        }

        private void _highlightingColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog mydialog = new ColorDialog();
            mydialog.Color = _richTextBox.SelectionColor;
            if (mydialog.ShowDialog() == DialogResult.OK)
            {
                _richTextBox.SelectionBackColor = mydialog.Color;
            }
            UpdateToolStrip();
        }

        private void _positionSub_Click(object sender, EventArgs e)
        {
            // Clicking the active position again turns it off. Clicking the other position
            // switches to it.
            if (subsup == Supersub.Sub)
                subsup = Supersub.NoSuperSub;
            else
                subsup = Supersub.Sub;
            setSuperSup();
            UpdateToolStrip();
        }

        private void _positionSuper_Click(object sender, EventArgs e)
        {
            if (subsup == Supersub.Super)
                subsup = Supersub.NoSuperSub;
            else
                subsup = Supersub.Super;
            setSuperSup();
            UpdateToolStrip();
        }

        private void _textFrameButton_Click(object sender, EventArgs e)
        {
            _toolInterface.SetTextBox(!_toolInterface.GetTextBox());
            UpdateToolStrip();
        }

        /// <summary>
        /// Sets the box width to 0 and closes the dialog with OK in the same step, without calling
        /// EditorCloseEvent.
        /// </summary>
        private void _setTextBoxButton_click(object sender, EventArgs e)
        {
            _toolInterface.SetBoxWidth(0.0);
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        private void _openSettingsButton_Click(object sender, EventArgs e)
        {
            _toolInterface.OpenSettingsDialog();
            // The settings dialog can change the line spacing, so the list is brought up to date
            // and a new value is added if it is not there.
            _lineSpacingCombobox_SelectOrAdd(_toolInterface.GetLineSpacing().ToString("#,##0.00"));
            UpdateToolStrip();
        }

        protected string GetFilterText()
        {
            return Strings.RtfFiles + " (*.rtf)|*.rtf|"
                + Strings.TxtFiles + " (*.txt)|*.txt|"
                + Strings.AllFiles + " (*.*)|*.*";
        }

        private void _saveFileButton_Click(object sender, EventArgs e)
        {
            string filename = "";
            if (FileDialogUtils.ShowSaveFileDialog(GetFilterText(), ref filename, true))
            {
                // The extension is compared without regard to case. .txt is saved as Unicode plain
                // text and every other extension as RTF.
                if (Path.GetExtension(filename).ToLower() == ".txt")
                {
                    _richTextBox.SaveFile(filename, RichTextBoxStreamType.UnicodePlainText);
                }
                else
                {
                    _richTextBox.SaveFile(filename, RichTextBoxStreamType.RichText);
                }
            }
        }

        private void _openFileButton_Click(object sender, EventArgs e)
        {
            string filename = "";
            if (FileDialogUtils.ShowOpenFileDialog(null, ref filename, GetFilterText()))
            {
                string extension = Path.GetExtension(filename);
                try
                {
                    if (extension.ToLower() == ".txt")
                    {
                        _richTextBox.LoadFile(filename, RichTextBoxStreamType.UnicodePlainText);
                    }
                    else
                    {
                        _richTextBox.LoadFile(filename, RichTextBoxStreamType.RichText);
                    }
                }
                catch (IOException)
                {
                    MessageBox.Show("Die Datei ist aktuell in einem anderem Programm geöffnet!", "Datei konnte nicht geöffnet werden!", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // Runs even after a cancelled or failed load, so the toolbar always matches the box.
            UpdateToolStrip();
        }
        private void InitializeFontFamilyComboBox()
        {
            _fontFamilyComboBox.Items.Clear();
            _fontFamilies = _toolInterface.GetFontNames();

            foreach (string font in _toolInterface.GetFontNames())
            {
                _fontFamilyComboBox.Items.Add(font);
            }

            // A provisional selection that the IndexOf below replaces. If the host family is not
            // in the list, IndexOf gives -1 and the combo is left with no selection.
            if (_fontFamilyComboBox.SelectedIndex < 1 && _fontFamilyComboBox.Items.Count > 1)
                _fontFamilyComboBox.SelectedIndex = 1;

            _fontFamilyComboBox.SelectedIndex = _fontFamilyComboBox.Items.IndexOf(_toolInterface.GetFontFamily());
        }
        private void InitializeFontSizeComboBox()
        {
            _fontSizeComboBox.Items.Clear();
            // The current host size is added first, then the host list without duplicates. The
            // match is by formatted string, so "10.0" and "10" count as different entries.
            _fontSizeComboBox.Items.Add(_toolInterface.GetFontSize().ToString("#,#0.0"));
            foreach (string fontSize in _toolInterface.GetFontSizes())
            {
                if (!_fontSizeComboBox.Items.Contains(fontSize))
                {
                    _fontSizeComboBox.Items.Add(fontSize);
                }
            }

            _fontSizeComboBox.SelectedIndex = _fontSizeComboBox.Items.IndexOf(_toolInterface.GetFontSize().ToString("#,#0.0"));
        }
        private void InitializeLineSpacingComboBox()
        {
            _lineSpacingCombobox.Items.Clear();
            // The current spacing is added and selected first, so it appears even when it is not
            // one of the preset steps.
            _lineSpacingCombobox.SelectedIndex = _lineSpacingCombobox.Items.Add(_toolInterface.GetLineSpacing().ToString("#,##0.00"));

            // Adds the presets 1.00 to 5.00 in steps of 0.5, nine values, leaving out the one
            // already added. The combo is Sorted, so the list is ordered by text, not by number.
            for (decimal i = 1; i < 5.5M; i += 0.5M)
            {
                if (!_lineSpacingCombobox.Items.Contains(i.ToString("#,##0.00")))
                {
                    _lineSpacingCombobox.Items.Add(i.ToString("#,##0.00"));
                }
            }

            _lineSpacingCombobox.SelectedIndex = _lineSpacingCombobox.Items.IndexOf(_toolInterface.GetLineSpacing().ToString("#,##0.00"));
        }

        private void InitializeTextOrientationSplitButton()
        {
            // The Tags 1 to 9 are the anchor codes exchanged with the host, in the order left
            // bottom, left centre, left top, centre bottom and so on to right top. The item order
            // must match the Designer list.
            _textOrientation.DropDownItems[0].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationBottomLeft);
            _textOrientation.DropDownItems[0].Tag = 1;
            _textOrientation.DropDownItems[1].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationCenterLeft);
            _textOrientation.DropDownItems[1].Tag = 2;
            _textOrientation.DropDownItems[2].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationTopLeft);
            _textOrientation.DropDownItems[2].Tag = 3;
            _textOrientation.DropDownItems[3].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationBottom);
            _textOrientation.DropDownItems[3].Tag = 4;
            _textOrientation.DropDownItems[4].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationCenter);
            _textOrientation.DropDownItems[4].Tag = 5;
            _textOrientation.DropDownItems[5].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationTop);
            _textOrientation.DropDownItems[5].Tag = 6;
            _textOrientation.DropDownItems[6].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationBottomRight);
            _textOrientation.DropDownItems[6].Tag = 7;
            _textOrientation.DropDownItems[7].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationCenterRight);
            _textOrientation.DropDownItems[7].Tag = 8;
            _textOrientation.DropDownItems[8].Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.JustificationTopRight);
            _textOrientation.DropDownItems[8].Tag = 9;

            // Shows the icon and tooltip of the item whose Tag equals the host anchor. An unknown
            // code leaves the button unchanged.
            int index = _toolInterface.getTextAligment();
            foreach (ToolStripMenuItem item in _textOrientation.DropDownItems)
            {
                if (index == (int)item.Tag)
                {
                    _textOrientation.Image = item.Image;
                    _textOrientation.ToolTipText = _textOrientation.Text + "\n" + item.Text;
                    break;
                }
            }
        }


        /// <summary>
        /// SetIcons setzt die Icons für die einzelenen toos.
        /// </summary>
        private void SetIcons()
        {
            _openSettingsButton.Image = Fensarex.Imagery.Images.GetIcon(IconId20X20.Settings);
            _openFileButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Open_16);
            _saveFileButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Save_16);
            _fontUnderlineButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Underlined);
            _fontStrikeoutButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Strikeout);
            _positionSub.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Subscript);
            _positionSuper.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Superscript);
            _textOpaqueButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Opaque);
            _foregroundColorButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.ForeColor);
            _highlightingColorButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Highlighting);
            _textAlignLeftButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.AlignLeft);
            _textAlignCenterButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.AlignCenter);
            _textAlignRightButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.AlignRight);
            _indentMinus.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Indent_minus);
            _indentPlus.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Indent_plus);
            _textFrameButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Frame);
            _setTextBoxButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Check_box);
            _okButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.OK);
            _cancelButton.Image = Fensarex.Imagery.Images.GetIcon(IconId16X16.Cancel);
        }

        #region Properties

        /// <summary>
        /// Reads and writes the colour of the current selection or insertion point, not the colour
        /// of the whole text.
        /// </summary>
        public Color RTfForegroundColor
        {
            get { return _richTextBox.SelectionColor; }
            set { _richTextBox.SelectionColor = value; }
        }

        public Color RTfBackgroundColor
        {
            get { return _richTextBox.SelectionBackColor; }
            set { _richTextBox.SelectionBackColor = value; }
        }

        /// <summary>
        /// Supersub Aufzählungstyp für die selektion von Supersub, Subscript oder beidem im RichTextBox
        /// </summary>
        public enum Supersub
        {
            Super,
            Sub,
            NoSuperSub
        }
        #endregion


        private void _lineSpacingCombobox_TextUpdate(object sender, EventArgs e)
        {
            // Only real typing is cached, because TextUpdate from code runs while the box does not
            // have focus.
            if (_lineSpacingCombobox.Focused)
                _lineSpacingUserInputCache = _lineSpacingCombobox.Text;
        }

        private void _lineSpacingCombobox_Leave(object sender, EventArgs e)
        {
            // Input typed but not confirmed with Enter is applied when focus leaves. The cache is
            // cleared in both cases.
            if (_lineSpacingUserInputCache != "")
            {
                _lineSpacingCombobox_SelectOrAdd(_lineSpacingUserInputCache);
            }
            _lineSpacingUserInputCache = "";
        }

        /// <summary>
        /// Diese Funktion setzt den im lineSpacingCombobox eingebenen Wert auf dem aus dem rtfEditorDialog. Falls dieser nicht enthalten ist, wird der gerundete Wert zu der Liste hinzugefügt
        /// </summary>
        /// <param name="item"></param>
        private void _lineSpacingCombobox_SelectOrAdd(string item)
        {
            // An exact text match selects the existing entry. Otherwise the value is parsed with
            // the current culture and added in two-decimal form, so "2" becomes "2.00" with a
            // period as decimal separator. Unparsable text only reassigns the current index.
            int index = _lineSpacingCombobox.FindStringExact(item);
            if (index == -1)
            {
                decimal newValue;
                if (decimal.TryParse(item, out newValue))
                {
                    _lineSpacingCombobox.SelectedIndex = _lineSpacingCombobox.Items.Add(newValue.ToString("#,#0.00"));
                }
                else
                {
                    _lineSpacingCombobox.SelectedIndex = _lineSpacingCombobox.SelectedIndex;
                }
            }
            else
            {
                _lineSpacingCombobox.SelectedIndex = index;
            }
        }

        private void _lineSpacingCombobox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == System.Convert.ToChar(Keys.Return))
            {
                // Marked as handled so that Enter does not beep or reach the parent form.
                _lineSpacingCombobox_SelectOrAdd(_lineSpacingUserInputCache);
                e.Handled = true;
            }
        }

        private void _fontSizeComboBox_TextUpdate(object sender, EventArgs e)
        {
            if (_fontSizeComboBox.Focused)
                _fontSizeUserInputCache = _fontSizeComboBox.Text;
        }

        private void _fontSizeComboBox_Leave(object sender, EventArgs e)
        {
            if (_fontSizeUserInputCache != "")
            {
                _fontSizeComboBox_SelectOrAdd(_fontSizeUserInputCache);
            }
            _fontSizeUserInputCache = "";
        }

        /// <summary>
        /// Diese Funktion setzt den im _fontSizeComboBox eingebenen Wert auf dem aus dem rtfEditorDialog. Falls dieser nicht enthalten ist, wird der gerundete Wert zu der Liste hinzugefügt
        /// </summary>
        /// <param name="item"></param>
        private void _fontSizeComboBox_SelectOrAdd(string item)
        {
            // Same rule as for line spacing, but with one decimal place: "12" is added as "12.0"
            // and "12.34" as "12.3". Selecting the new entry raises SelectedIndexChanged, which
            // applies the size.
            int index = _fontSizeComboBox.FindStringExact(item);
            if (index == -1)
            {
                decimal newValue;
                if (decimal.TryParse(item, out newValue))
                {
                    _fontSizeComboBox.SelectedIndex = _fontSizeComboBox.Items.Add(newValue.ToString("#,#0.0"));
                }
                else
                {
                    _fontSizeComboBox.SelectedIndex = _fontSizeComboBox.SelectedIndex;
                }
            }
            else
            {
                _fontSizeComboBox.SelectedIndex = index;
            }
        }

        private void _textOpaqueButton_Click(object sender, EventArgs e)
        {
            _toolInterface.SetTextOpaque(!_toolInterface.GetTextOpaque());
            UpdateToolStrip();
        }

        private void _textOrientation_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // A clicked item without an int Tag falls back to code 5, the centre-centre anchor.
            int index = e.ClickedItem.Tag != null && e.ClickedItem.Tag is int ? (int)e.ClickedItem.Tag : 5;
            _toolInterface.SetTextAligment(index);
            _textOrientation.Image = e.ClickedItem.Image;
            _textOrientation.ToolTipText = _textOrientation.Text + "\n" + e.ClickedItem.Text;
        }

        private void _textOrientation_DropDownOpening(object sender, EventArgs e)
        {
            int index = _toolInterface.getTextAligment();
            foreach (ToolStripMenuItem item in _textOrientation.DropDownItems)
            {
                // Checks only the item that matches the host anchor. This undoes the check that
                // CheckOnClick leaves on items clicked before.
                if (item.Tag != null && item.Tag is int)
                {
                    item.Checked = index == (int)item.Tag;
                }
            }
        }

    }
}
