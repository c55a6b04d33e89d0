/*
 * Carries the parameters for correcting one text, picked by TextNumber, on top of the members
 * inherited from SpecificAssignmentData. Position, minimum size, content, angle, font, pen, height
 * and underline values sit beside a group of Enable flags named after those attributes. The class
 * only stores these values and holds no logic.
 */
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    public class TextCorrectionData: SpecificAssignmentData
    {
        /// <summary>
        /// Nummer des zu bearbeitenden Texts.
        /// </summary>
        public int TextNumber { get; set; }

        public double PositionX { get; set; }

        public double PositionY { get; set; }

        /// <summary>
        /// Both minimums are plain ints with no range check, and they are 0 on a new instance.
        /// </summary>
        public int MinTextCharacters { get; set; }

        public int MinTextLines { get; set; }

        public bool SortCurrentTexts { get; set; }

        public string Text { get; set; }

        public double Angle { get; set; }

        public int ReferencePoint { get; set; }

        public int Font { get; set; }

        public int TextPen { get; set; }

        public double TextHeight { get; set; }

        public bool Overlain { get; set; }

        public bool Underline { get; set; }

        public int UnderlinePen { get; set; }

        public double UnderlineToTextDistance { get; set; }

        public double UnderlineOverhang { get; set; }

        /// <summary>
        /// Like every bool here, each Enable flag is false on a new instance until a caller sets
        /// it.
        /// </summary>
        public bool EnableText { get; set; }

        public bool EnableAngle { get; set; }

        public bool EnableReferencePoint { get; set; }

        public bool EnableFont { get; set; }

        public bool EnableTextPen { get; set; }

        public bool EnableTextHeight { get; set; }

        public bool EnableLayer { get; set; }

        public bool EnableOverlain { get; set; }

        public bool EnableUnderline { get; set; }

        public bool EnableUnderlinePen { get; set; }

        public bool EnableUnderlineToTextDistance { get; set; }

        public bool EnableUnderlineOverhang { get; set; }
    }
}
