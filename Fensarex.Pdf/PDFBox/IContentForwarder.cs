/*
 * Declares callback signatures and the events through which a content source passes drawing
 * primitives to a subscriber as System.Drawing values: path begin and end, polylines, rectangles,
 * cubic Bezier segments and layer changes.
 */
using System.Windows;
using System.Drawing; // <-- need references System.Drawing
using Fensarex.Pdf.DataExchangeModels; // <-- need references Fensarex.Pdf.DataExchangeModels

namespace Fensarex.Pdf.PDFBox
{
    /// <summary>
    /// The four points come in the start, control, control, end order that Tools.SplitLine reads
    /// from its inputPoints array.
    /// </summary>
    public delegate void ForwardingCubicBezierCurveDelegate(System.Drawing.PointF startPoint, System.Drawing.PointF ctrlPoint1, System.Drawing.PointF ctrlPoint2, System.Drawing.PointF endPoint);
    /// <summary>
    /// A rectangle arrives as its location corner and size rather than two corners.
    /// </summary>
    public delegate void ForwardingRectangleDelegate(System.Drawing.PointF location, System.Drawing.SizeF size);
    public delegate void ForwardingPolyLineDelegate(System.Drawing.PointF[] points);
    public delegate void ForwardingPathBeginDelegate();
    public delegate void ForwardingPathEndDelegate();
    public delegate void ForwardingLayerDelegate(string layerName, string layerCaption);
    public delegate void ForwardingBitmapDelegate(System.Drawing.Bitmap bmp);

    public delegate void ForwardingTextDelegate(string text, System.Drawing.PointF location, System.Drawing.SizeF bounding, double rotation, Fensarex.Pdf.DataExchangeModels.PdfFontDescriptor fontDescriptor);

    public interface IContentForwarder
    {
        event ForwardingPathBeginDelegate ForwardingPathBegin;
        event ForwardingPathEndDelegate ForwardingPathEnd;
        event ForwardingPolyLineDelegate ForwardingPolyLine;
        event ForwardingRectangleDelegate ForwardingRectangle;
        event ForwardingCubicBezierCurveDelegate ForwardingCubicBezierCurve;
        event ForwardingLayerDelegate ForwardingLayer;
    }



}
