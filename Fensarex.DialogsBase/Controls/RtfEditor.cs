/*
 * A rich-text editing control: a toolbar of font, size, style, colour, alignment and indent
 * buttons drives a RichTextBox, and OK and Cancel set the parent form's DialogResult. Edits go
 * through per-character loops, because a mixed selection reports no single font, and each loop
 * restores the user's selection afterwards. Whenever the selection changes, UpdateToolStrip writes
 * the selection's font, size, style and alignment back into the toolbar, and the _updateToolStrip
 * flag stops those writes from being applied to the text again. GetTextData and SetTextData carry
 * the content as RTF and patch Mono's RTF handling, and CalculateContentSize measures the content
 * in millimetres in a hidden scratch box.
 */
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
    public class RtfEditor : UserControl
	{
        /// <summary>
        /// Type tag stored in TextData: SetTextData loads Data as RTF only when Type equals this,
        /// and treats any other type as plain text.
        /// </summary>
        const int RtfTextType = 1;

        /// <summary>
        /// True only while UpdateToolStrip runs; the combo-box change handlers return early when it
        /// is set, so showing the selection's font does not reapply that font to the text.
        /// </summary>
        bool _updateToolStrip;
        /// <summary>
        /// Installed font families; the family combo box lists their names after a "..." entry at
        /// index 0.
        /// </summary>
        FontFamily[] _fontFamilies;
        /// <summary>
        /// Content size in millimetres, written by the scratch box's ContentsResized handler and
        /// read by CalculateContentSize.
        /// </summary>
        float _contentWidth;
        float _contentHeight;
        /// <summary>
        /// Screen DPI captured in the constructor and used to convert between pixels and
        /// millimetres (25.4 mm per inch).
        /// </summary>
        float _dpiX;
        float _dpiY;
        /// <summary>
        /// False until the end of the constructor; while false, the font helpers also set the box's
        /// own Font, so font changes made during setup become the default.
        /// </summary>
        bool _isInitialized;
		/// <summary>
		/// Hidden scratch box used both to measure content and to inspect the fonts of a copied
		/// selection; its ContentsResized handler updates the content size fields.
		/// </summary>
		RichTextBox _rtbTemp = new RichTextBox();

        public RtfEditor()
        {
			InitializeComponent();
            this.SetIcons();

            // The family list is filled before the size list. Selecting the first family raises
            // SelectedIndexChanged, which applies that family while _isInitialized is still false.
            InitializeFontFamilyComboBox();

            InitializeFontSizeComboBox();	                     

            this._richTextBox.SelectionChanged += this._richTextBox_SelectionChanged;

            // The scratch box wraps words, so the height it reports follows the width that
            // CalculateContentSize gives it.
            this._rtbTemp.ContentsResized += this._rtbTemp_ContentsResized;
            this._rtbTemp.WordWrap = true;
            this._rtbTemp.BorderStyle = BorderStyle.None;

            // Reading Handle creates the control's window if it does not exist yet, so the DPI can
            // be read from it.
            Graphics g = Graphics.FromHwnd(this.Handle);
            this._dpiX = g.DpiX;
            this._dpiY = g.DpiY;

            _isInitialized = true;
		}

        /// <summary>
        /// Toolbar SuspendLayout
        /// </summary>
        public void ToolBarSuspendLayout()
        {
            this._toolStrip.SuspendLayout();
        }

        /// <summary>
        /// Toolbar ResuleLayout
        /// </summary>
        public void ToolBarResuleLayout(bool performLayout)
        {
            this._toolStrip.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Insert item to _toolStrip
        /// </summary>
        public void InsertToolbarItem(int index, ToolStripItem item)
        {
            // Inserts at a position in the toolbar's item list; items at and after index move one
            // place to the right.
            this._toolStrip.Items.Insert(index, item);
        }

        /// <summary>
        /// True when the box holds no text, whether or not it holds formatting.
        /// </summary>
        public bool IsEmpty => this._richTextBox.Text == null || this._richTextBox.Text.Length == 0;

		#region Interface

        /// <summary>
        /// Font of the selection, falling back to the box's font and then to Arial 12 when the
        /// selection is mixed and the box has no font.
        /// </summary>
        Font InternalSelectionFont => this._richTextBox.SelectionFont ?? this._richTextBox.Font ?? new Font("Arial", 12f);

        /// <summary>
        /// Reads the selection's family. The setter only selects the matching combo entry, and the
        /// combo's SelectedIndexChanged handler then applies that family to the selection; an
        /// unknown name changes nothing.
        /// </summary>
        public string FontFamilyName { 
            get => InternalSelectionFont.FontFamily.Name;            
            set {
                _fontFamilyComboBox_SetIndexByFontFamilyName(value);
            }
        }

        /// <summary>
        /// Reads the selection's size. For a listed size the setter selects it, and the combo
        /// handler resizes the selection. An unlisted size, such as 13, is put into the combo text
        /// and becomes the whole box's Font size instead.
        /// </summary>
        public float FontSize {
            get => InternalSelectionFont.Size; 
            set
            {
                if (!_fontSizeComboBox_SetIndexBySize(value))
                {
                    this._fontSizeComboBox.Text = value.ToString();
                    _richTextBox.Font = new Font(this._richTextBox.Font.FontFamily, value, this._richTextBox.Font.Style);
                }
            }
        }

        /// <summary>
        /// Each of the four style flags sets its toolbar button and is then added to or removed
        /// from the selection, so styles not named in value are cleared.
        /// </summary>
        public FontStyle FontStyle {
            get => InternalSelectionFont.Style;
            set
            {
                this._fontBoldButton.Checked = value.HasFlag(FontStyle.Bold);
                ChangeFontStyleForSelectedRtf(FontStyle.Bold, this._fontBoldButton.Checked);

                this._fontItalicButton.Checked = value.HasFlag(FontStyle.Italic);
                ChangeFontStyleForSelectedRtf(FontStyle.Italic, this._fontItalicButton.Checked);

                this._fontStrikeoutButton.Checked = value.HasFlag(FontStyle.Strikeout);
                ChangeFontStyleForSelectedRtf(FontStyle.Strikeout, this._fontStrikeoutButton.Checked);

                this._fontUnderlineButton.Checked = value.HasFlag(FontStyle.Underline);
                ChangeFontStyleForSelectedRtf(FontStyle.Underline, this._fontUnderlineButton.Checked);
            }
        }

        /// <summary>
        /// Colour of the selected text, read and written straight through the box's SelectionColor.
        /// </summary>
        public Color RTfForegroundColor { 
            get => this._richTextBox.SelectionColor;
            set => this._richTextBox.SelectionColor = value;
        }

        /// <summary>
        /// Highlight colour of the selected text, through the box's SelectionBackColor.
        /// </summary>
        public Color RTfBackgroundColor { 
            get => this._richTextBox.SelectionBackColor;
            set => this._richTextBox.SelectionBackColor = value;
        }

		#endregion

		#region Initialize

        void SetIcons()
        {
            this._fontBoldButton.Image = Images.GetIcon(IconId16X16.Text_Bold);
            this._fontItalicButton.Image = Images.GetIcon(IconId16X16.Text_Italic);
            this._fontUnderlineButton.Image = Images.GetIcon(IconId16X16.Text_Underline);
            this._fontStrikeoutButton.Image = Images.GetIcon(IconId16X16.Text_Strikethrough);
            this._fontButton.Image = Images.GetIcon(IconId16X16.Node_GenericCategory);
            this._foregroundColorButton.Image = Images.GetIcon(IconId16X16.Text_Color);
            this._highlightingColorButton.Image = Images.GetIcon(IconId16X16.Text_Highlight);
            this._textAlignLeftButton.Image = Images.GetIcon(IconId16X16.Text_Align_Left);
            this._textAlignCenterButton.Image = Images.GetIcon(IconId16X16.Text_Align_Center);
            this._textAlignRightButton.Image = Images.GetIcon(IconId16X16.Text_Align_Right);
            this._indentMinus.Image = Images.GetIcon(IconId16X16.Text_Dedent);
            this._indentPlus.Image = Images.GetIcon(IconId16X16.Text_Indent);
            this._okButton.Image = Images.GetIcon(IconId16X16.NoEntry);
            this._cancelButton.Image = Images.GetIcon(IconId16X16.Node_Copy);
        }

        /// <summary>
        /// Converts the new content rectangle from pixels to millimetres: at 96 dpi, a 192-pixel
        /// height gives 192 * 25.4 / 96 = 50.8 mm.
        /// </summary>
        private void _rtbTemp_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            this._contentWidth = (float)(e.NewRectangle.Width * 25.4 / this._dpiX);
            this._contentHeight = (float)(e.NewRectangle.Height * 25.4 / this._dpiY);
        }

        /// <summary>
        /// Every change of caret or selection, including those made by the editor's own Select
        /// calls, refreshes the toolbar.
        /// </summary>
        void _richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateToolStrip();
        }

        /// <summary>
        /// Index 0 is the "..." entry, so only a real family name (index above 0) is selected;
        /// selecting it raises SelectedIndexChanged. Returns false when the name is not listed.
        /// </summary>
        bool _fontFamilyComboBox_SetIndexByFontFamilyName(string fontFamilyName)
        {
            int idx = this._fontFamilyComboBox.Items.IndexOf(fontFamilyName);
            if (idx > 0)
            {
                this._fontFamilyComboBox.SelectedIndex = idx;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks for the first listed size equal to size. With no match the loop leaves index equal
        /// to Items.Count: for 13 and the sixteen listed sizes, index ends at 16, the range check
        /// fails and false is returned.
        /// </summary>
        bool _fontSizeComboBox_SetIndexBySize(float size)
        {
            int index = 0;
            foreach (string itemText in this._fontSizeComboBox.Items)
            {
                if (float.TryParse(itemText, NumberStyles.Float, CultureInfo.InvariantCulture, out var value)
                    && value == size)
                {
                    break;
                }
		       
                index++;
            }

            if (index >= 0 && index < this._fontSizeComboBox.Items.Count)
            {
                this._fontSizeComboBox.SelectedIndex = index;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Packs the box's content as RTF through GetRtf, so content saved on Mono also carries the
        /// patched alignment and colour words.
        /// </summary>
        public TextData GetTextData()
        {
            TextData textData = new TextData
            {
                Type = RtfTextType,
                Data = GetRtf(this._richTextBox)
            };
            return textData;
        }

        /// <summary>
        /// The box's RTF. Mono's RTF writer writes no paragraph alignment and no \cf for the first
        /// colour of its table: on Mono each paragraph's alignment is added after its one \pard and
        /// after each \par, and \cf0 after the \pard.
        /// </summary>
        public static string GetRtf(RichTextBox box)
        {
            // A type named Mono.Runtime exists only under Mono, so on .NET the box's RTF is
            // returned unchanged.
            if (Type.GetType("Mono.Runtime") == null)
                return box.Rtf;
            // Reads each line's alignment by putting the caret at that line's start. For "a\nb",
            // the starts are 0 and 2, because each line adds its length plus one for the '\n'.
            int selectionStart = box.SelectionStart, selectionLength = box.SelectionLength, start = 0, paragraph = 0;
            var alignments = new List<string>();
            foreach (string line in box.Text.Split('\n'))
            {
                box.Select(start, 0);
                alignments.Add(box.SelectionAlignment == HorizontalAlignment.Right ? @"\qr" : box.SelectionAlignment == HorizontalAlignment.Center ? @"\qc" : "");
                start += line.Length + 1;
            }
            // Restores the user's selection, which the per-line Select calls moved.
            box.Select(selectionStart, selectionLength);
            return Regex.Replace(box.Rtf, @"(?<!\\)\\par(d|\b)", m => m.Value == @"\pard" ? m.Value + alignments[0] + @"\cf0"
                : ++paragraph < alignments.Count ? m.Value + @"\pard" + alignments[paragraph] : m.Value);
        }

        /// <summary>
        /// Null TextData or null Data empties the box. The toolbar is refreshed at the end, after
        /// the content is replaced.
        /// </summary>
        public void SetTextData(TextData value)
        {
            if (value == null || value.Data == null)
            {
                this._richTextBox.Clear();
                return;
            }
            // RTF content goes through the Rtf property. On Mono, when the loaded text ends with
            // '\n', the RTF is loaded a second time with the final \par removed. The regex matches
            // only a \par followed by nothing but whitespace and closing braces.
            if (value.Type == RtfTextType)
            {
                this._richTextBox.Rtf = value.Data;
                // Mono's RTF reader makes the \par closing the last paragraph an empty paragraph of its
                // own, which .NET's does not: the RTF is loaded again without that \par (taking the
                // paragraph out of the box afterwards left a last line at whose end Return failed).
                if (Type.GetType("Mono.Runtime") != null && this._richTextBox.Text.EndsWith("\n"))
                    this._richTextBox.Rtf = Regex.Replace(value.Data, @"\\par(?=[\s}]*$)", "");
            }
            else
            {
                // Any other type is shown as plain text in the box's current font.
                this._richTextBox.Clear();
                this._richTextBox.AppendText(value.Data);
            }
            this.UpdateToolStrip();
        }

        /// <summary>
        /// Refresh _toolStrip
        /// </summary>
        protected void UpdateToolStrip()
        {
            // Setting the combo boxes below raises their SelectedIndexChanged handlers, and this
            // flag makes those handlers return early.
            this._updateToolStrip = true;

            FontFamily selectionFontFamily = this.GetFontFamilyFromSelectedRtf();
            // A mixed-family selection (null family) shows the "..." entry at index 0. A family
            // whose name is not listed gives -1, so the combo keeps its previous entry.
            int familyIndex = selectionFontFamily == null ? 0 : this._fontFamilyComboBox.Items.IndexOf(selectionFontFamily.Name);
            if (familyIndex >= 0 && familyIndex < this._fontFamilyComboBox.Items.Count)
            {
                this._fontFamilyComboBox.SelectedIndex = familyIndex;
            }

            float fontSize = this.GetFontSizeFromSelectedRtf();
            // A size of 0 or less means the selection has mixed sizes or no font, so the box is
            // left blank.
            if (fontSize <= 0)
            {
                this._fontSizeComboBox.Text = string.Empty;
            }
            else
            {
                this._fontSizeComboBox.Text = fontSize.ToString(CultureInfo.InvariantCulture);
            }

            FontStyle selectionFontStyle = this.GetFontStyleFromSelectedRtf();
            this._fontBoldButton.Checked = selectionFontStyle.HasFlag(FontStyle.Bold);
            this._fontItalicButton.Checked = selectionFontStyle.HasFlag(FontStyle.Italic);
            this._fontStrikeoutButton.Checked = selectionFontStyle.HasFlag(FontStyle.Strikeout);
            this._fontUnderlineButton.Checked = selectionFontStyle.HasFlag(FontStyle.Underline);

            // Only the button for the current alignment is checked, so the three buttons behave as
            // one choice.
            switch (this._richTextBox.SelectionAlignment)
            {
                case HorizontalAlignment.Left:
                    this._textAlignLeftButton.Checked = true;
                    this._textAlignCenterButton.Checked = false;
                    this._textAlignRightButton.Checked = false;
                    break;
                case HorizontalAlignment.Center:
                    this._textAlignLeftButton.Checked = false;
                    this._textAlignCenterButton.Checked = true;
                    this._textAlignRightButton.Checked = false;
                    break;
                case HorizontalAlignment.Right:
                    this._textAlignLeftButton.Checked = false;
                    this._textAlignCenterButton.Checked = false;
                    this._textAlignRightButton.Checked = true;
                    break;
            }

            this._updateToolStrip = false;
        }

        /// <summary>
        /// File dialog filter in "description|pattern" pairs: RTF, plain text, then all files.
        /// </summary>
        protected string GetFilterText()
        {
            return $"{Strings.RtfFiles} (*.rtf)|*.rtf|{Strings.TxtFiles} (*.txt)|*.txt|{Strings.AllFiles} (*.*)|*.*";
        }

		#region Events

        /// <summary>
        /// Opens the system font dialog on the selection's font and applies the chosen font to the
        /// whole selection at once.
        /// </summary>
        private void _fontButton_Click(object sender, EventArgs e)
        {
            FontDialog dialog = new FontDialog();            
            if (this._richTextBox.SelectionFont == null)
            {
                // A mixed selection has no single font, so it first gets Arial at the selected
                // listed size, or at the control's font size when no listed size is selected.
                this._richTextBox.SelectionFont = new Font("Arial", this._fontSizeComboBox.SelectedItem != null ? float.Parse(this._fontSizeComboBox.SelectedItem.ToString()) : this._richTextBox.Font.Size);
            }
            
            // The dialog gets the size rounded to a whole number, half away from zero, so 10.5 is
            // shown as 11.
            dialog.Font = new Font(this._richTextBox.SelectionFont.FontFamily, (float)Math.Round(this._richTextBox.SelectionFont.Size, 0, MidpointRounding.AwayFromZero), this._richTextBox.SelectionFont.Style);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this._richTextBox.SelectionFont = dialog.Font;
                this.UpdateToolStrip();
            }
        }

        private void _foreColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this._richTextBox.SelectionColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this._richTextBox.SelectionColor = dialog.Color;
            }
        }

        private void _backColorButton_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this._richTextBox.SelectionBackColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this._richTextBox.SelectionBackColor = dialog.Color;
            }
        }

        /// <summary>
        /// SelectionIndent is in pixels, so each click moves the selected paragraphs' indent by one
        /// pixel.
        /// </summary>
        private void _indentMinus_Click(object sender, EventArgs e)
        {
            this._richTextBox.SelectionIndent--;
        }

        private void _indentPlus_Click(object sender, EventArgs e)
        {
            this._richTextBox.SelectionIndent++;
        }

        /// <summary>
        /// Setting the parent form's DialogResult closes it when it is shown modally. This method
        /// is virtual so derived editors can change OK handling.
        /// </summary>
        protected virtual void _okButton_Click(object sender, EventArgs e)
        {
            this.ParentForm.DialogResult = DialogResult.OK;
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The style buttons use CheckOnClick, so Checked already holds the new state when Click
        /// runs and tells whether to add or remove the style.
        /// </summary>
        private void _fontBoldButton_Click(object sender, EventArgs e)
        {
            ChangeFontStyleForSelectedRtf(FontStyle.Bold, this._fontBoldButton.Checked);
        }

        private void _fontItalicButton_Click(object sender, EventArgs e)
        {
            ChangeFontStyleForSelectedRtf(FontStyle.Italic, this._fontItalicButton.Checked);
        }

        private void _fontUnderlineButton_Click(object sender, EventArgs e)
        {
            ChangeFontStyleForSelectedRtf(FontStyle.Underline, this._fontUnderlineButton.Checked);
        }

        private void _fontStrikeoutButton_Click(object sender, EventArgs e)
        {
            ChangeFontStyleForSelectedRtf(FontStyle.Strikeout, this._fontStrikeoutButton.Checked);
        }

        /// <summary>
        /// Alignment applies to the paragraphs in the selection; the toolbar is refreshed so that
        /// only this button stays checked.
        /// </summary>
        private void _textAlignLeftButton_Click(object sender, EventArgs e)
        {
            this._richTextBox.SelectionAlignment = HorizontalAlignment.Left;
            this.UpdateToolStrip();
        }

        private void _textAlignCenterButton_Click(object sender, EventArgs e)
        {
            this._richTextBox.SelectionAlignment = HorizontalAlignment.Center;
            this.UpdateToolStrip();
        }

        private void _textAlignRightButton_Click(object sender, EventArgs e)
        {
            this._richTextBox.SelectionAlignment = HorizontalAlignment.Right;
            this.UpdateToolStrip();
        }

        /// <summary>
        /// When the broker supplies a colour dialog, the colour is passed to it as a BGR integer by
        /// reference. Whatever value it leaves is converted back and applied. Otherwise the
        /// standard ColorDialog is used, and only OK applies its colour.
        /// </summary>
        private void _foregroundColorButton_Click(object sender, EventArgs e)
        {
            if (RtfEditorBroker.ShowColorDialog != null)
            {
                int bgrColor = StrakonColor.BgrFromColor(this._richTextBox.SelectionColor);
                RtfEditorBroker.ShowColorDialog(ref bgrColor);
                this._richTextBox.SelectionColor = StrakonColor.ColorFromBgr(bgrColor);
                return;
            }
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this._richTextBox.SelectionColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this._richTextBox.SelectionColor = dialog.Color;
            }
        }

        /// <summary>
        /// Same two paths as the text colour button, but for the highlight (back) colour.
        /// </summary>
        private void _highlightingColorButton_Click(object sender, EventArgs e)
        {
            if (RtfEditorBroker.ShowColorDialog != null)
            {
                int bgrColor = StrakonColor.BgrFromColor(this._richTextBox.SelectionBackColor);
                RtfEditorBroker.ShowColorDialog(ref bgrColor);
                this._richTextBox.SelectionBackColor = StrakonColor.ColorFromBgr(bgrColor);
                return;
            }
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this._richTextBox.SelectionBackColor;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this._richTextBox.SelectionBackColor = dialog.Color;
            }
        }

        /// <summary>
        /// Skipped while UpdateToolStrip sets the combo. The "..." entry matches no family, so
        /// FirstOrDefault gives null and SetFontFamilyForSelectedRtf changes nothing.
        /// </summary>
        private void _fontFamilyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._updateToolStrip)
            {
                return;
            }

            FontFamily family = this._fontFamilies.FirstOrDefault(k => k.Name == this._fontFamilyComboBox.SelectedItem.ToString());
            this.SetFontFamilyForSelectedRtf(family);
        }

        /// <summary>
        /// Only Enter applies a typed size.
        /// </summary>
        private void _fontSizeComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The text is parsed with the invariant culture, so a decimal
            // point is a dot.
            if (e.KeyValue == (int)Keys.Enter)
            {
                // The validator returns an empty result for a number from 1 to 200. Otherwise its
                // message is shown, and the combo text is reset to the selection's size, which is
                // 0 for mixed sizes.
                string res = new DoubleValidator(1, 200).Validate(this._fontSizeComboBox.Text);
                if (string.IsNullOrEmpty(res))
                {
                    float si = float.Parse(this._fontSizeComboBox.Text, CultureInfo.InvariantCulture);
                    this.SetFontSizeForSelectedRtf(si);
                }
                else
                {
                    MessageBox.Show(res);
                    this._fontSizeComboBox.Text = this.GetFontSizeFromSelectedRtf().ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Applies a size picked from the list. Skipped while UpdateToolStrip is writing the combo.
        /// </summary>
        private void _fontSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._updateToolStrip)
            {
                return;
            }
            float size = float.Parse(this._fontSizeComboBox.Text, CultureInfo.InvariantCulture);
            this.SetFontSizeForSelectedRtf(size);
        }

		#endregion

        /// <summary>
        /// Index 0 holds "..." for "no single family", so each real family sits at its index in
        /// _fontFamilies plus one.
        /// </summary>
        void InitializeFontFamilyComboBox()
        {
            this._fontFamilies = FontFamily.Families;

            this._fontFamilyComboBox.Items.Clear();
            this._fontFamilyComboBox.Items.Add("...");

            foreach (FontFamily fontFamily in this._fontFamilies)
            {
                this._fontFamilyComboBox.Items.Add(fontFamily.Name);
            }

            // After Clear the index is -1, so the first real family (index 1) is selected whenever
            // at least one family is installed.
            if (this._fontFamilyComboBox.SelectedIndex < 1 && this._fontFamilyComboBox.Items.Count > 1)
            {
                this._fontFamilyComboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Fixed list of common point sizes. The combo text then shows the box's own font size,
        /// which need not be one of them.
        /// </summary>
        void InitializeFontSizeComboBox()
        {
            this._fontSizeComboBox.Items.Clear();
            this._fontSizeComboBox.Items.AddRange(new string[]
            {
                    "8",
                    "9",
                    "10",
                    "11",
                    "12",
                    "14",
                    "16",
                    "18",
                    "20",
                    "22",
                    "24",
                    "26",
                    "28",
                    "36",
                    "48",
                    "72"
            });

            this._fontSizeComboBox.Text = this._richTextBox.Font.Size.ToString(CultureInfo.InvariantCulture);
        }

		#region Font

        /// <summary>
        /// Установка размера шрифта  для выделенного текста
        /// </summary>
        void SetFontSizeForSelectedRtf(float fontSize)
        {
            var currentSelectionStart = this._richTextBox.SelectionStart;
            var currentSelectionLength = this._richTextBox.SelectionLength;
            if (currentSelectionLength == 0)
            {
                this._richTextBox.Select(currentSelectionStart, 0);

                this._richTextBox.SelectionFont = new Font(this._richTextBox.SelectionFont.FontFamily, fontSize, this._richTextBox.SelectionFont.Style);

                //Изменяет тот шрифт, которым тут набирается текст, если в UserContol ничего нету или редактируемое слово
                if (!_isInitialized || this._richTextBox.TextLength == 0)
                {
                    this._richTextBox.Font = this._richTextBox.SelectionFont;
                }
            }
            else
            {
                for (int i = 0; i < currentSelectionLength; i++)
                {
                    this._richTextBox.Select(currentSelectionStart + i, 1);
                    this._richTextBox.SelectionFont = new Font(this._richTextBox.SelectionFont.FontFamily, fontSize, this._richTextBox.SelectionFont.Style);

                    if (!_isInitialized && i == 0)
                    {
                        this._richTextBox.Font = this._richTextBox.SelectionFont;
                    }
                }
                this._richTextBox.Select(currentSelectionStart, currentSelectionLength);
            }
        }

        /// <summary>
        /// Получения размера шрифта для выделенного текста
        /// </summary>
        float GetFontSizeFromSelectedRtf()
        {
            if (this._richTextBox.SelectionLength <= 0)
            {
                return this._richTextBox.SelectionFont != null ? this._richTextBox.SelectionFont.Size : 0;
            }

            Regex rgxSize = new Regex(@"\\fs[0-9]{1,3}");
            MatchCollection matches = rgxSize.Matches(this._richTextBox.SelectedRtf);
            string fontSize = string.Empty;
            float resultSize = 0;

            foreach (Match match in matches)
            {
                if (fontSize == string.Empty)
                {
                    fontSize = match.Value;
                    resultSize = float.Parse(fontSize.Replace(@"\fs", string.Empty), CultureInfo.InvariantCulture) / 2;
                }
                if (fontSize != match.Value)
                {
                    resultSize = 0;
                    break;
                }
            }

            return resultSize;
        }

        /// <summary>
        /// Изменения стиля выделенного фрагмента 
        /// </summary>
        void ChangeFontStyleForSelectedRtf(FontStyle fontStyle, bool add)
        {
            int currentSelectionStart = this._richTextBox.SelectionStart;
            var currentSelectionLength = this._richTextBox.SelectionLength;

            Action setFontStyleAction = delegate
            {
                if (add)
                {
                    this._richTextBox.SelectionFont = new Font(this._richTextBox.SelectionFont.FontFamily, this._richTextBox.SelectionFont.Size, this._richTextBox.SelectionFont.Style | fontStyle);
                }
                else
                {
                    this._richTextBox.SelectionFont = new Font(this._richTextBox.SelectionFont.FontFamily, this._richTextBox.SelectionFont.Size, this._richTextBox.SelectionFont.Style & ~fontStyle);
                }

                //Изменяет тот шрифт, которым тут набирается текст, если в UserContol ничего нету или редактируемое слово
                if (!_isInitialized || this._richTextBox.TextLength == 0)
                {
                    this._richTextBox.Font = this._richTextBox.SelectionFont;
                }
            };

            if (currentSelectionLength == 0)
            {
                this._richTextBox.Select(currentSelectionStart, 0);
                setFontStyleAction();
            }

            for (int i = 0; i < currentSelectionLength; i++)
            {
                this._richTextBox.Select(currentSelectionStart + i, 1);
                setFontStyleAction();
            }

            this._richTextBox.Select(currentSelectionStart, currentSelectionLength);
        }

        /// <summary>
        /// Получения стиля для выделенного текста
        /// </summary>
        FontStyle GetFontStyleFromSelectedRtf()
        {
            string fontFamilyName = string.Empty;
            FontStyle _fontStyle = (FontStyle)(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);

            int currentSelectionStart = this._richTextBox.SelectionStart;
            var currentSelectionLength = this._richTextBox.SelectionLength;

            int beginIndex = 0;
            if (currentSelectionLength <= 1)
            {
                return this.InternalSelectionFont.Style;
            }

            this._rtbTemp.Clear();
            this._rtbTemp.Rtf = this._richTextBox.SelectedRtf;

            this._rtbTemp.Select(beginIndex, 1);
            fontFamilyName = this._rtbTemp.SelectionFont.FontFamily.Name;
            float size = this._rtbTemp.SelectionFont.Size;

            for (int i = 0; i < currentSelectionLength; i++)
            {
                this._rtbTemp.Select(beginIndex + i, 1);
                _fontStyle = _fontStyle & this._rtbTemp.SelectionFont.Style;
            }

            return _fontStyle;
        }

        /// <summary>
        /// Установка семейства шрифта для выделенного текста
        /// </summary>        
        void SetFontFamilyForSelectedRtf(FontFamily fontFamily)
        {
            if (fontFamily == null)
                return;

            var currentSelectionStart = this._richTextBox.SelectionStart;
            var currentSelectionLength = this._richTextBox.SelectionLength;

            if (currentSelectionLength == 0)
            {
                this._richTextBox.Select(currentSelectionStart, 0);

                if (this._richTextBox.SelectionFont == null)
                {
                    this._richTextBox.SelectionFont = new Font("Arial", float.Parse(this._fontSizeComboBox.SelectedItem.ToString()));
                }
                
                var newFont = new Font(fontFamily, this._richTextBox.SelectionFont.Size, this.CheckFontStyle(fontFamily));
                //Изменяет тот шрифт, которым тут набирается текст, если в UserContol ничего нету или редактируемое слово
                if (!_isInitialized || this._richTextBox.TextLength == 0)
                {
                    this._richTextBox.Font = newFont;
                }

                this._richTextBox.SelectionFont = newFont; //С принудительной обработкой рамера шрифта
            }
            else
            {
                for (int i = 0; i < currentSelectionLength; i++)
                {
                    this._richTextBox.Select(currentSelectionStart + i, 1);

                    if (this._richTextBox.SelectionFont == null)
                    {
                        this._richTextBox.SelectionFont = new Font("Arial", float.Parse(this._fontSizeComboBox.SelectedItem.ToString()));
                    }

                    var newFont = new Font(fontFamily, this._richTextBox.SelectionFont.Size, this.CheckFontStyle(fontFamily));
                    //Изменяет тот шрифт, которым тут набирается текст, если в UserContol ничего нету или редактируемое слово
                    if (!_isInitialized && i == 0)
                    {
                        this._richTextBox.Font = newFont;
                    }

                    this._richTextBox.SelectionFont = newFont;//С принудительной обработкой рамера шрифта
                }
                this._richTextBox.Select(currentSelectionStart, currentSelectionLength);
            }
        }

        /// <summary>
        /// Проверить какой стиль может быть установлен для данного шрифта если текущий недопустим
        /// </summary>
        FontStyle CheckFontStyle(FontFamily fontFamily)
        {
            var fontStyle = this._richTextBox.SelectionFont.Style;
            if (!fontFamily.IsStyleAvailable(fontStyle))
            {
                foreach (var value in new[] { FontStyle.Regular, FontStyle.Italic, FontStyle.Bold, FontStyle.Underline, FontStyle.Strikeout })
                {
                    fontStyle = value;
                    if (fontFamily.IsStyleAvailable(fontStyle))
                        break;
                }
            }
            return fontStyle;
        }

        /// <summary>
        /// Получения шрифта для выделенного текста
        /// </summary>
        FontFamily GetFontFamilyFromSelectedRtf()
        {
            return this._richTextBox.SelectionFont != null ? this._richTextBox.SelectionFont.FontFamily : null;
        }

		#endregion

		#endregion

		#region Contents

        /// <summary>
        /// Returns the content height in millimetres through proposedHeight; proposedWidth is only
        /// read. The box's RTF goes to Strakon.RtfExpand, and the expanded RTF is loaded into the
        /// scratch box at the proposed size.
        /// </summary>
        public void CalculateContentSize(ref float proposedWidth, ref float proposedHeight)
        {
            double w = proposedWidth;
            double h = proposedHeight;

            var rtf = new TextData { Type = RtfTextType, Data = this._richTextBox.Rtf };
            var rtf_expanded = new TextData { Type = RtfTextType, Data = string.Empty };
            Strakon.RtfExpand(out w, out h, ref rtf, ref rtf_expanded);

            // Millimetres to pixels: 50.8 mm at 96 dpi gives 50.8 * 96 / 25.4 = 192 pixels.
            this._rtbTemp.Width = (int)(proposedWidth * this._dpiX / 25.4);
            this._rtbTemp.Height = (int)(proposedHeight * this._dpiY / 25.4);

            this._rtbTemp.Clear();
            this._rtbTemp.Rtf = rtf_expanded.Data;
            // Called with the scratch box and its size handler, so the content size fields follow
            // the RTF just loaded.
            RtfEditorUtilities.RaiseContentsResizedOnMono(this._rtbTemp, this._rtbTemp_ContentsResized);

            // An infinite measured height falls back to the scratch box's own height converted to
            // millimetres.
            proposedHeight = float.IsInfinity(_contentHeight) ? (float)(this._rtbTemp.Height * 25.4 / this._dpiY) : _contentHeight;
        }

		#endregion

		#region Designer Code

		/// <summary>
		/// Disposes the component container, if there is one, before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Builds the toolbar, whose item order is the on-screen order, and the RichTextBox. It
        /// wires each button's Click and the combo events to the handlers above and applies layout
        /// and texts from the resources.
        /// </summary>
        void InitializeComponent()
        {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Fensarex.DialogsBase.Controls.RtfEditor));
			this._toolStrip = new System.Windows.Forms.ToolStrip();
			this._fontFamilyComboBox = new System.Windows.Forms.ToolStripComboBox();
			this._fontSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
			this._fontBoldButton = new System.Windows.Forms.ToolStripButton();
			this._fontItalicButton = new System.Windows.Forms.ToolStripButton();
			this._fontUnderlineButton = new System.Windows.Forms.ToolStripButton();
			this._fontStrikeoutButton = new System.Windows.Forms.ToolStripButton();
			this._fontButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this._foregroundColorButton = new System.Windows.Forms.ToolStripButton();
			this._highlightingColorButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this._textAlignLeftButton = new System.Windows.Forms.ToolStripButton();
			this._textAlignCenterButton = new System.Windows.Forms.ToolStripButton();
			this._textAlignRightButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this._indentMinus = new System.Windows.Forms.ToolStripButton();
			this._indentPlus = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this._okButton = new System.Windows.Forms.ToolStripButton();
			this._cancelButton = new System.Windows.Forms.ToolStripButton();
			this._richTextBox = new System.Windows.Forms.RichTextBox();
			this._toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _toolStrip
			// 
			this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._fontFamilyComboBox,
            this._fontSizeComboBox,
            this._fontBoldButton,
            this._fontItalicButton,
            this._fontUnderlineButton,
            this._fontStrikeoutButton,
            this._fontButton,
            this.toolStripSeparator2,
            this._foregroundColorButton,
            this._highlightingColorButton,
            this.toolStripSeparator3,
            this._textAlignLeftButton,
            this._textAlignCenterButton,
            this._textAlignRightButton,
            this.toolStripSeparator5,
            this._indentMinus,
            this._indentPlus,
            this.toolStripSeparator4,
            this._okButton,
            this._cancelButton});
			resources.ApplyResources(this._toolStrip, "_toolStrip");
			this._toolStrip.Name = "_toolStrip";
			// 
			// _fontFamilyComboBox
			// 
			this._fontFamilyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this._fontFamilyComboBox, "_fontFamilyComboBox");
			this._fontFamilyComboBox.Name = "_fontFamilyComboBox";
			this._fontFamilyComboBox.SelectedIndexChanged += new System.EventHandler(this._fontFamilyComboBox_SelectedIndexChanged);
			// 
			// _fontSizeComboBox
			// 
			this._fontSizeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			resources.ApplyResources(this._fontSizeComboBox, "_fontSizeComboBox");
			this._fontSizeComboBox.DropDownWidth = 24;
			this._fontSizeComboBox.Name = "_fontSizeComboBox";
			this._fontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this._fontSizeComboBox_SelectedIndexChanged);
			this._fontSizeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fontSizeComboBox_KeyDown);
			// 
			// _fontBoldButton
			// 
			this._fontBoldButton.BackColor = System.Drawing.SystemColors.Control;
			this._fontBoldButton.CheckOnClick = true;
			this._fontBoldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._fontBoldButton, "_fontBoldButton");
			this._fontBoldButton.Name = "_fontBoldButton";
			this._fontBoldButton.Click += new System.EventHandler(this._fontBoldButton_Click);
			// 
			// _fontItalicButton
			// 
			this._fontItalicButton.BackColor = System.Drawing.SystemColors.Control;
			this._fontItalicButton.CheckOnClick = true;
			this._fontItalicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._fontItalicButton, "_fontItalicButton");
			this._fontItalicButton.Name = "_fontItalicButton";
			this._fontItalicButton.Click += new System.EventHandler(this._fontItalicButton_Click);
			// 
			// _fontUnderlineButton
			// 
			this._fontUnderlineButton.BackColor = System.Drawing.SystemColors.Control;
			this._fontUnderlineButton.CheckOnClick = true;
			this._fontUnderlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._fontUnderlineButton, "_fontUnderlineButton");
			this._fontUnderlineButton.Name = "_fontUnderlineButton";
			this._fontUnderlineButton.Click += new System.EventHandler(this._fontUnderlineButton_Click);
			// 
			// _fontStrikeoutButton
			// 
			this._fontStrikeoutButton.BackColor = System.Drawing.SystemColors.Control;
			this._fontStrikeoutButton.CheckOnClick = true;
			this._fontStrikeoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._fontStrikeoutButton, "_fontStrikeoutButton");
			this._fontStrikeoutButton.Name = "_fontStrikeoutButton";
			this._fontStrikeoutButton.Click += new System.EventHandler(this._fontStrikeoutButton_Click);
			// 
			// _fontButton
			// 
			this._fontButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._fontButton, "_fontButton");
			this._fontButton.Name = "_fontButton";
			this._fontButton.Click += new System.EventHandler(this._fontButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// _foregroundColorButton
			// 
			this._foregroundColorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._foregroundColorButton, "_foregroundColorButton");
			this._foregroundColorButton.Name = "_foregroundColorButton";
			this._foregroundColorButton.Click += new System.EventHandler(this._foregroundColorButton_Click);
			// 
			// _highlightingColorButton
			// 
			this._highlightingColorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._highlightingColorButton, "_highlightingColorButton");
			this._highlightingColorButton.Name = "_highlightingColorButton";
			this._highlightingColorButton.Click += new System.EventHandler(this._highlightingColorButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// _textAlignLeftButton
			// 
			this._textAlignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._textAlignLeftButton, "_textAlignLeftButton");
			this._textAlignLeftButton.Name = "_textAlignLeftButton";
			this._textAlignLeftButton.Click += new System.EventHandler(this._textAlignLeftButton_Click);
			// 
			// _textAlignCenterButton
			// 
			this._textAlignCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._textAlignCenterButton, "_textAlignCenterButton");
			this._textAlignCenterButton.Name = "_textAlignCenterButton";
			this._textAlignCenterButton.Click += new System.EventHandler(this._textAlignCenterButton_Click);
			// 
			// _textAlignRightButton
			// 
			this._textAlignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._textAlignRightButton, "_textAlignRightButton");
			this._textAlignRightButton.Name = "_textAlignRightButton";
			this._textAlignRightButton.Click += new System.EventHandler(this._textAlignRightButton_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// _indentMinus
			// 
			resources.ApplyResources(this._indentMinus, "_indentMinus");
			this._indentMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._indentMinus.Name = "_indentMinus";
			this._indentMinus.Click += new System.EventHandler(this._indentMinus_Click);
			// 
			// _indentPlus
			// 
			resources.ApplyResources(this._indentPlus, "_indentPlus");
			this._indentPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._indentPlus.Name = "_indentPlus";
			this._indentPlus.Click += new System.EventHandler(this._indentPlus_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// _okButton
			// 
			this._okButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.Name = "_okButton";
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// _cancelButton
			// 
			this._cancelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// _richTextBox
			// 
			resources.ApplyResources(this._richTextBox, "_richTextBox");
			this._richTextBox.AutoWordSelection = true;
			this._richTextBox.Name = "_richTextBox";
			// 
			// RtfEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._richTextBox);
			this.Controls.Add(this._toolStrip);
			this.Name = "RtfEditor";
			this._toolStrip.ResumeLayout(false);
			this._toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		/// <summary>
		/// Protected so derived editors can add or rearrange toolbar items.
		/// </summary>
		protected System.Windows.Forms.ToolStrip _toolStrip;
		private System.Windows.Forms.ToolStripButton _indentMinus;
		private System.Windows.Forms.ToolStripButton _indentPlus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton _okButton;
		private System.Windows.Forms.ToolStripButton _cancelButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripComboBox _fontFamilyComboBox;
		private System.Windows.Forms.ToolStripComboBox _fontSizeComboBox;
		private System.Windows.Forms.ToolStripButton _fontBoldButton;
		private System.Windows.Forms.ToolStripButton _fontItalicButton;
		private System.Windows.Forms.ToolStripButton _fontUnderlineButton;
		private System.Windows.Forms.ToolStripButton _fontStrikeoutButton;
		private System.Windows.Forms.ToolStripButton _foregroundColorButton;
		private System.Windows.Forms.ToolStripButton _highlightingColorButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		/// <summary>
		/// The edited box; protected so derived editors can read or change its content directly.
		/// </summary>
		protected System.Windows.Forms.RichTextBox _richTextBox;
		private System.Windows.Forms.ToolStripButton _fontButton;
		private System.Windows.Forms.ToolStripButton _textAlignLeftButton;
		private System.Windows.Forms.ToolStripButton _textAlignCenterButton;
		private System.Windows.Forms.ToolStripButton _textAlignRightButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        private IContainer components;
		#endregion
	}
}
