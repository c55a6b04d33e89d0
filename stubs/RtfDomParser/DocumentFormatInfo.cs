// Stand-in for the RtfDomParser library (RTF DOM reader): DocumentFormatInfo and RTFAlignment,
// the character and paragraph format of a piece of RTF, with the members RtfAnalyzer reads.
using System.Drawing;

namespace RtfDomParser
{
    /// <summary>
    /// No Justify member here, unlike the library's RTFAlignment, which has one.
    /// </summary>
    public enum RTFAlignment
    {
        Left,
        Center,
        Right
    }

    public class DocumentFormatInfo
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikeout { get; set; }
        public bool Subscript { get; set; }
        public bool Superscript { get; set; }
        public string FontName { get; set; } = "Arial";
        /// <summary>In points (RTF \fs is in half points).</summary>
        public float FontSize { get; set; } = 12;
        public Color TextColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;

        public RTFAlignment Align { get; set; }
        /// <summary>Indents and spacings are in twips.</summary>
        public int LeftIndent { get; set; }
        public int ParagraphFirstLineIndent { get; set; }
        public int SpacingBefore { get; set; }
        public int SpacingAfter { get; set; }

        internal DocumentFormatInfo Clone()
        {
            return (DocumentFormatInfo)MemberwiseClone();
        }

        internal bool SameAs(DocumentFormatInfo f)
        {
            return Bold == f.Bold && Italic == f.Italic && Underline == f.Underline && Strikeout == f.Strikeout
                && Subscript == f.Subscript && Superscript == f.Superscript && FontName == f.FontName
                && FontSize == f.FontSize && TextColor == f.TextColor && BackColor == f.BackColor
                && Align == f.Align && LeftIndent == f.LeftIndent && ParagraphFirstLineIndent == f.ParagraphFirstLineIndent
                && SpacingBefore == f.SpacingBefore && SpacingAfter == f.SpacingAfter;
        }

        internal void ResetCharacter(string fontName)
        {
            Bold = Italic = Underline = Strikeout = Subscript = Superscript = false;
            FontName = fontName;
            FontSize = 12;
            TextColor = Color.Black;
            BackColor = Color.White;
        }

        internal void ResetParagraph()
        {
            Align = RTFAlignment.Left;
            LeftIndent = ParagraphFirstLineIndent = SpacingBefore = SpacingAfter = 0;
        }
    }
}
