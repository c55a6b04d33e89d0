/*
 * Arc data with inherited stroke and fill style: bounding rectangle, start and sweep angles,
 * center, end points and radius. These are plain properties, and nothing keeps them consistent
 * with one another.
 */
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class Arc : GraphicObject
    {
        public Arc()
        {}

        public RectangleF Rectangle { get; set; }

        public double StartAngle { get; set; }

        public double SweepAngle { get; set; }

        public PointF Center { get; set; }

        public PointF StartPoint { get; set; }

        public PointF EndPoint { get; set; }

        public float Radius { get; set; }
    }
}
