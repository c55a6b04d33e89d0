/*
 * Abstract base for vector shapes. It adds stroke and fill colors, line width, an optional dash
 * pattern, and cap and join styles to the layer data.
 */
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public abstract class GraphicObject : BasicDataObject
    {
        protected GraphicObject()
        {
            
        }

        public Color StrokeColor { get; set; }

        public Color FillColor { get; set; }

        public double LineWidth { get; set; }

        public float[] LineDash { get; set; }

        public PdfLineCaps LineCap { get; set; }

        public PdfLineJoins LineJoin { get; set; }
    }
}
