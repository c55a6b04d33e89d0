/*
 * Text item data: the string, its position and rotation, a font descriptor, colors, a reference
 * point, and underline and strikeout segments. The constructor sets the defaults: no background
 * color, left-top reference, both segments as two empty points, and line width 1.
 */
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class TextElement : BasicDataObject
    {
        public TextElement()
        {
            BackColor = Color.Empty;
            ReferencePoint = RefPointPositions.BoundsLeftTop;
            UnderlinePoints = new[] { PointF.Empty, PointF.Empty };
            StrikeoutPoints = new[] { PointF.Empty, PointF.Empty };
            LineWidth = 1;
        }

        public PointF Location { get; set; }

        public float RotationAngle { get; set; }

        public PdfFontDescriptor PdfFontDescriptor { get; set; }

        public string Text { get; set; }

        public Color Color { get; set; }

        public Color BackColor { get; set; }

        public RefPointPositions ReferencePoint { get; set; }

        public PointF[] UnderlinePoints { get; set; }
        public PointF[] StrikeoutPoints { get; set; }

        public float LineWidth { get; set; }

        public enum RefPointPositions
        {
            BoundsLeftTop,
            BoundsLeftBottom,
            /// <summary>
            /// The explicit 3 leaves 2 unused, so BoundsRightBottom is 4 and BaseLine is 5.
            /// </summary>
            BoundsRightTop = 3,
            BoundsRightBottom,
            BaseLine
        }
    }
}
