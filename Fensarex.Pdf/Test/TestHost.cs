using System;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.Pdf.Test
{
    /// <summary>
    /// Test stand-in for the host: answers the host calls the PDF jobs make and nothing more.
    /// Pen 1 is red, pen 2 blue, every pen 0.5 mm.
    /// </summary>
    class TestStrakon : Fensarex.StrakonInterfaces.Implementation.Strakon
    {
        /// <summary>
        /// This is a public field, so a test can replace or edit the properties before running a
        /// job.
        /// </summary>
        public PDFProperties PdfProperties = new PDFProperties { Title = "Test drawing", TakeOverLayers = true };

        public override bool GetPrinterColorOfPen(int penNumber, out int red, out int green, out int blue)
        {
            // Any pen other than 1 and 2 comes out as 0, 0, 0.
            red = penNumber == 1 ? 255 : 0;
            green = 0;
            blue = penNumber == 2 ? 255 : 0;
            return true;
        }

        public override bool GetLineWeightOfPenWhileDrawing(int penNumber, out double lineWeight)
        {
            lineWeight = 0.5;
            return true;
        }

        public override void GetPdfProperties(out PDFProperties pdfProperties) { pdfProperties = PdfProperties; }
        /// <summary>
        /// Logging is inert: the logger handle is zero and LogDebug ignores it.
        /// </summary>
        public override void LogGet(string loggerName, out IntPtr loggerPointer) { loggerPointer = IntPtr.Zero; }
        public override void LogDebug(IntPtr loggerPointer, string message) { }
        /// <summary>
        /// The font factor is 1, the font file name is empty, the directory is null and the layer
        /// list is empty.
        /// </summary>
        public override double GetTtfFactor(string fontName) { return 1; }
        public override string GetFontFileName(int fontNumber) { return string.Empty; }
        public override string GetDirectory(string exe, int location, bool checkPathExists, bool omitPlatformSuffix) { return null; }
        public override LayerList GetLayerList() { return new LayerList(); }
    }

    class TestProfile : Fensarex.StrakonInterfaces.Implementation.Profile
    {
        /// <summary>
        /// Every setting lookup, in any chapter and entry, returns the default the caller passed.
        /// </summary>
        public override string GetValue(string chapter, string entryName, string defaultValue) { return defaultValue; }
    }
}
