/*
 * Creates a PdfDocument implementation for a reason code. Code 1 picks the library from the
 * PDF_IMPORT_LIB profile setting, code 2 always gives DocumentPDFSharp, and any other code returns
 * null.
 */
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.Pdf.Base;
using Fensarex.Pdf.PDFSharp;
using Fensarex.Pdf.PDFClown;

namespace Fensarex.Pdf
{
    public static class PdfDocumentActivator
    {
        public static PdfDocument ActivatePdfDocument(ushort reason)
        {
            PdfDocument pdfDocument = null;

            switch (reason)
            {
                case 1:
                    // The default "1" selects PDF Clown when the setting is absent. "0" selects
                    // PDFSharp, and any other value also falls back to PDF Clown.
                    string pdfLibrary = StrakonInterfaces.Services.Profile.GetValue("L____VAL", "PDF_IMPORT_LIB", "1");
                    if (pdfLibrary == "0")
                        pdfDocument = new DocumentPDFSharp();
                    else if (pdfLibrary == "1")
                        pdfDocument = new DocumentPDFClown();
                    else
                        pdfDocument = new DocumentPDFClown();
                    break;
                case 2:
                    pdfDocument = new DocumentPDFSharp();
                    break;
            }

            return pdfDocument;
        }
    }
}
