/*
 * Cubic Bezier segment given by its two end points and the two control points between them, plus
 * inherited stroke and fill style.
 */
using System.Drawing;


namespace Fensarex.Pdf.DataExchangeModels
{
    public class CubicBezierCurve : GraphicObject
    {
        public CubicBezierCurve() { }

        public PointF StartPoint { get; set; }

        public PointF EndPoint { get; set; }

        public PointF StartControl { get; set; }

        public PointF EndControl { get; set; }
    }
}
