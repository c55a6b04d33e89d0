/*
 * Describes one path element by its kind and its point array; both types are visible only inside
 * this assembly.
 */
using System.Windows;
using System.Drawing; // <-- need references System.Drawing
using Fensarex.Pdf.DataExchangeModels; // <-- need references Fensarex.Pdf.DataExchangeModels

namespace Fensarex.Pdf.PDFBox
{
    enum PdfPathElementTypes
    {
        NotDefined,
        PolyLine,
        Rectangle,
        CubicBezierCurve
    }

    interface IPdfPathElement
    {

        PointF[] Points { get; }

        PdfPathElementTypes ElementType { get; }

    }
}
