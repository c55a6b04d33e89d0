/*
 * Exposes PDF import and export as static methods that forward to one PdfController, which the
 * static constructor picks once from a profile setting. Every import and export call goes to that
 * same shared controller, so state left by one call, such as the file name set by PdfExportBegin,
 * is still there for the next. The names pair the calls into Begin and End brackets with page,
 * layer, drawing and extraction calls between them. This class enforces no call order and keeps no
 * state of its own beyond the controller.
 */
using System;

using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.PDF;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.Pdf
{
    public class Exports
	{
		/// <summary>
		/// The one controller that every method forwards to. It is static, so all callers in the
		/// process share it, and only the static constructor assigns it.
		/// </summary>
		static PdfController pdfController;

		/// <summary>
		/// Reads the profile setting once on first use: 0 (also the default when the setting is
		/// absent) and 1 (once the SharpClown controller, not built) select the PDFBox controller. Any other
		/// value throws, which surfaces as a type initialization failure on the first call to any
		/// member. A non-numeric value makes int.Parse throw as well.
		/// </summary>
		static Exports()
		{
            int pdfControllerType = int.Parse(Profile.GetValue("L____VAL", "PDF_SHARPCLOWN_CONTROLLER", "0"));
            if (pdfControllerType == 1)
                pdfController = PdfBoxController.GetInstance();
            else if (pdfControllerType == 0)
                pdfController = PdfBoxController.GetInstance();
            else throw new Exception("Controller isn't selected");
        }

        public static bool PdfImportEnd()
        { return(pdfController.PdfImportEnd() ); }
        public static void PdfOptionalImportBegin(string fullFileName, string[] layerNames, int importType, 
                   out int extractedCount, out int error)
        { pdfController.PdfImportBegin(layerNames, importType, out extractedCount, out error); }
        /// <summary>
        /// The lists are passed by ref, so the controller can fill them or replace them with new
        /// instances; beginIndex and endIndex pass through unchanged.
        /// </summary>
        public static void GetExtractedObjects(ref PdfObjectDescriptorList descriptors, ref Point2DGroupList pointGroups, ref Arc2DList arcs, ref TextElementList textElements, int beginIndex, int endIndex)
        { pdfController.GetExtractedObjects(ref descriptors, ref pointGroups, ref arcs, ref textElements, beginIndex, endIndex); }
        public static void GetPagesCount(string fullFileName, out int pagesCount)
        { pdfController.GetPagesCount(fullFileName, out pagesCount); }    
        /// <summary>
        /// The layer query is PrepareForImport with zero flags, which also prepares the file for
        /// import.
        /// </summary>
        public static int GetPdfLayerNamesAndCaptions(string fullFileName, out string[] layerNames, out string[] layerCaptions)
        {
            return pdfController.PrepareForImport(0, fullFileName, out layerNames, out layerCaptions); 
        }

        /// <summary>
        /// Makes the same controller call as GetPdfLayerNamesAndCaptions but with the caller's
        /// flags, so with flags 0 the two methods behave identically.
        /// </summary>
        public static int PrepareForImport (int flags, string fullFileName, 
                                            out string[] layerNames, out string[] layerCaptions)
        { return pdfController.PrepareForImport(flags, fullFileName, out layerNames, out layerCaptions); }

		public static int NewLayersDemand(out int[] layerNumbers, out string[] layerNames)
        { return pdfController.NewLayersDemand(out layerNumbers, out layerNames); }

        /// <summary>
        /// The controller's PdfExportBegin takes no arguments, so the target path reaches it only
        /// through FullFileName, which is therefore set first.
        /// </summary>
        public static int PdfExportBegin(string fullFileName)
        { pdfController.FullFileName = fullFileName; return pdfController.PdfExportBegin();  }

        public static int PdfExportEnd()
        { return pdfController.PdfExportEnd(); }

		public static int AddNewPage(double pageWidth, double pageHeight, int pageRotateAngle)
        { return pdfController.AddNewPage(pageWidth, pageHeight, pageRotateAngle); }

		/// <summary>
		/// The controller takes the layer as a string, so layer number 5 is passed as "5"; the
		/// caption is passed unchanged.
		/// </summary>
		public static void AddLayerToPage(int layerNumber, string caption)
        { pdfController.AddLayerToPage(layerNumber.ToString(), caption); }
 
        public static void GetPdfDocumentInfo(string fullFileName, out PageInfoList pages, out PDFProperties properties)
        { pdfController.GetPdfDocumentInfo(fullFileName, out pages, out properties); }

        /// <summary>
        /// The drawing calls pass coordinates, angles, pen and layer numbers through as given, with
        /// no conversion or validation in this class.
        /// </summary>
        public static void PdfExportLine(double x0, double y0, double x1, double y1, int penNumber, int layerNumber)
        { pdfController.PdfExportLine(x0, y0, x1, y1, penNumber, layerNumber);  }
        public static void PdfExportPolyLine(double [] xs, double [] ys, int penNumber, int layerNumber)
        { pdfController.PdfExportPolyLine(xs, ys, penNumber, layerNumber); }
        public static void PdfExportArc(double xC, double yC, double r,
                        double startAngleR, double endAngleR, int penNumber, int layerNumber)
        { pdfController.PdfExportArc(xC, yC, r, startAngleR, endAngleR, penNumber, layerNumber); }

		public static void PdfExportColorSurface(double[] xs, double[] ys, int[] ifl,
							 int r, int g, int b, int layerNumber)
        { pdfController.PdfExportColorSurface(xs, ys, ifl, r, g, b, layerNumber); }

		public static void PdfExportImage(double x, double y, double width, double height, string fullFileName, int layerNumber)
        { pdfController.PdfExportImage(x, y, width, height, fullFileName, layerNumber); }

        public static void PdfExportTtf (double x, double y, double height, int penNumber, 
                                         int iflag, double angle, string text, string fontName, int layerNumber)
        { pdfController.PdfExportTtf(x, y, height, penNumber, iflag, angle, text, fontName, layerNumber); }
		/// <summary>
		/// The rich text travels in TextData, while position, size, angle and scale factor go to
		/// the controller unchanged.
		/// </summary>
		public static void PdfExportRtf(double x, double y, double width, double height, double angle, double scaleFactor, 
                                        TextData textData, int layerNumber)
        { pdfController.PdfExportRtf(x, y, width, height, angle, scaleFactor, textData, layerNumber); }
    }
}
