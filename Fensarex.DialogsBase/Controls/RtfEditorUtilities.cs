using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// Reads the formatting of the selection of a RichTextBox. The callers hand in a copy of their
    /// box, so the selection may be moved here: an empty selection is widened to the character
    /// before the caret, whose formatting is the one typed text takes.
    /// </summary>
    public static class RtfEditorUtilities
    {
        private static readonly Regex _superSubWord = new Regex(@"\\(super|sub|nosupersub)(?![a-z])");

        public static FontFamily GetFontFamilyFromSelectedRtf(RichTextBox richTextBox)
        {
            Font font = GetSelectionFont(richTextBox);
            return font == null ? null : font.FontFamily;
        }

        /// <summary>
        /// The size in points; 0 when the selection has no single font.
        /// </summary>
        public static float GetFontSizeFromSelectedRtf(RichTextBox richTextBox)
        {
            Font font = GetSelectionFont(richTextBox);
            return font == null ? 0 : font.SizeInPoints;
        }

        public static FontStyle GetFontStyleFromSelectedRtf(RichTextBox richTextBox)
        {
            Font font = GetSelectionFont(richTextBox);
            return font == null ? FontStyle.Regular : font.Style;
        }

        /// <summary>
        /// The last \super, \sub or \nosupersub of the selected RTF decides.
        /// </summary>
        public static RtfEditorCubeView.Supersub GetSuperSubFromSelection(RichTextBox richTextBox)
        {
            WidenEmptySelection(richTextBox);
            RtfEditorCubeView.Supersub result = RtfEditorCubeView.Supersub.NoSuperSub;
            foreach (Match match in _superSubWord.Matches(richTextBox.SelectedRtf ?? string.Empty))
            {
                switch (match.Groups[1].Value)
                {
                    case "super":
                        result = RtfEditorCubeView.Supersub.Super;
                        break;
                    case "sub":
                        result = RtfEditorCubeView.Supersub.Sub;
                        break;
                    default:
                        result = RtfEditorCubeView.Supersub.NoSuperSub;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Mono's RichTextBox raises no ContentsResized: on Mono the handler is handed the rectangle
        /// of the text just loaded, from its first line (selecting the last character scrolls a low
        /// box) down to the foot of its last line. Mono lays text out only in a
        /// box with a window handle, and creating the handle drops the loaded formatting, so a box
        /// without one is loaded again.
        /// </summary>
        public static void RaiseContentsResizedOnMono(RichTextBox richTextBox, ContentsResizedEventHandler handler)
        {
            if (System.Type.GetType("Mono.Runtime") == null)
                return;
            if (!richTextBox.IsHandleCreated)
            {
                string rtf = richTextBox.Rtf;
                richTextBox.CreateControl();
                richTextBox.Rtf = rtf;
            }
            int last = System.Math.Max(richTextBox.TextLength - 1, 0);
            richTextBox.Select(last, richTextBox.TextLength > 0 ? 1 : 0);
            int bottom = richTextBox.GetPositionFromCharIndex(last).Y - richTextBox.GetPositionFromCharIndex(0).Y + richTextBox.SelectionFont.Height;
            handler(richTextBox, new ContentsResizedEventArgs(new Rectangle(0, 0, richTextBox.ClientSize.Width, bottom)));
        }

        private static Font GetSelectionFont(RichTextBox richTextBox)
        {
            WidenEmptySelection(richTextBox);
            return richTextBox.SelectionFont;
        }

        private static void WidenEmptySelection(RichTextBox richTextBox)
        {
            if (richTextBox.SelectionLength == 0 && richTextBox.SelectionStart > 0)
            {
                richTextBox.Select(richTextBox.SelectionStart - 1, 1);
            }
        }
    }
}
