/*
 * Reads drawing objects and layer lists out of PDF files for import, and writes drawing content to
 * new PDF files for export, through one shared controller instance. Both paths use the static
 * PdfDoc and the inherited _state field, which moves between NotActive, Import, Export and
 * EndExport. Import runs PrepareForImport or GetPdfLayerNamesAndCaptions first, then
 * PdfImportBegin to fill or filter ExtractedObjects, then PdfImportEnd to release everything.
 * Export runs PdfExportBegin, then AddNewPage and the content methods for each page, then
 * PdfExportEnd to save and dispose. While content is added, counter grows, and
 * ReOpenDocumentIfNeed saves and reloads the file once it reaches sizeOfContentLimit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using static Fensarex.StrakonInterfaces.Services;
using Strakon = Fensarex.StrakonInterfaces.Services.Strakon;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.PDF;
using Fensarex.Pdf.Base;
using Fensarex.Pdf.PDFSharp;
using Models = Fensarex.Pdf.DataExchangeModels;

namespace Fensarex.Pdf
{
    public class SharpClownPdfController : PdfController
    {
        /// <summary>
        /// Created on the first GetInstance call and kept afterwards; the private constructor
        /// leaves no other way to get an instance.
        /// </summary>
        private static SharpClownPdfController instance;
        /// <summary>
        /// One document for both import and export, so only one of them can be open at a time;
        /// every path that disposes it also sets it to null, and the null checks elsewhere rely on
        /// that.
        /// </summary>
        private static PdfDocument PdfDoc;

        public static SharpClownPdfController GetInstance()
        {
            if (instance == null)
            {
                instance = new SharpClownPdfController();
            }
            return instance;
        }
        private SharpClownPdfController()
        {
        }
        /// <summary>
        /// Disposes any open document in every state, but clears the file name and the extracted
        /// objects only when the state is Import; in any other state it returns false and leaves
        /// those fields as they are.
        /// </summary>
        public override bool PdfImportEnd()
        {
            if (PdfDoc != null)
            {
                PdfDoc?.Dispose();
                PdfDoc = null;
            }
            if (_state != States.Import)
            {
                return false;
            }

            FullFileName = string.Empty;

            // In Import state PdfImportBegin has already read ExtractedObjects.Count, so the list
            // is not null here.
            ExtractedObjects.Clear();
            ExtractedObjects = null;

            _state = States.NotActive;
            // Forces a collection so the memory held by the disposed document and the dropped
            // object list is released at this point.
            GC.Collect();
            return true;
        }

        /// <summary>
        /// Keeps only the objects whose LayerName is one of the given names; objects with a null or
        /// empty layer name stay only if "root" is listed. For example, with {"A","root"} an object
        /// on A stays, one on B is dropped, and one with no layer stays. A null or empty name array
        /// leaves the list unchanged.
        /// </summary>
        private void RefillExtractedObjectsBySelectedLayers(string[] layerNames)
        {
            if (layerNames != null && layerNames.Length > 0)
            {
                List<Models.BasicDataObject> newExtractedObjects = new List<Models.BasicDataObject>();
                foreach (Models.BasicDataObject item in ExtractedObjects)
                {
                    if (layerNames.Contains(item.LayerName))
                    {
                        newExtractedObjects.Add(item);
                    }
                    else if (String.IsNullOrEmpty(item.LayerName) && layerNames.Contains("root"))
                    {
                        newExtractedObjects.Add(item);
                    }
                }
                ExtractedObjects = newExtractedObjects;
            }
        }

        /// <summary>
        /// A second call while already importing is accepted by resetting the state first; any
        /// other state except NotActive returns error 1 with a count of 0. Import type 0 only
        /// filters the current list. Any other type extracts page 0 from PdfDoc when nothing has
        /// been extracted yet and a document is open, and otherwise filters.
        /// </summary>
        public override void PdfImportBegin(string[] layerNames, int importType, out int extractedCount, out int error)
        {
            if (_state == States.Import)
            {
                _state = States.NotActive;
            }
            if (_state != States.NotActive)
            {
                error = 1;
                extractedCount = 0;
                return;
            }
            if (importType == 0)
            {
                RefillExtractedObjectsBySelectedLayers(layerNames);
            }
            else
            {
                int pageIndex = 0;
                if (ExtractedObjects == null && PdfDoc != null)
                {
                    // Reached after GetPdfLayerNamesAndCaptions, which leaves PdfDoc open and
                    // ExtractedObjects null; PrepareForImport disposes PdfDoc, so after it the
                    // filtering branch runs instead.
                    ExtractedObjects = ((Models.IObjectsContainer)PdfDoc).GetObjects(layerNames, pageIndex);
                    _userUnit = ((Models.IObjectsContainer)PdfDoc).GetUserUnit(pageIndex);
                }
                else
                {
                    RefillExtractedObjectsBySelectedLayers(layerNames);
                }
            }
            // ExtractedObjects must already exist at this point, so one of the preparing methods
            // has to run before this one.
            extractedCount = ExtractedObjects.Count;
            error = 0; // OK

            Models.StraPdfMappingPool.GetInstance().UpdateDefaultStrakonValues();

            _state = States.Import;
        }

        /// <summary>
        /// Opens a separate input document just to count pages; pagesCount is -1 when LoadFromFile
        /// returns anything other than 0.
        /// </summary>
        public override void GetPagesCount(string fullFileName, out int pagesCount)
        {
            PdfDocument pdfDoc = PdfDocumentActivator.ActivatePdfDocument(DocumentType.Input);
            if (pdfDoc.LoadFromFile(fullFileName) != 0)
            {
                pagesCount = -1;
                return;
            }
            pagesCount = pdfDoc.GetPagesCount();             
        }

        /// <summary>
        /// Resets the shared mapping to empty font, line, pen and layer lists, then loads the file
        /// into the shared PdfDoc and keeps it open. ExtractedObjects is set to null so that a
        /// later PdfImportBegin with a non-zero import type extracts from this document. It returns
        /// the load result, where 0 means success, and returns null arrays on failure.
        /// </summary>
        public int GetPdfLayerNamesAndCaptions(string fullFileName, out string[] layerNames, out string[] layerCaptions)
        {
            Models.StraPdfMappingPool.GetInstance().PdfStrakonMap = new PdfStrakonMapType()
            {
                FontItems = new FontEntriesType { Items = new List<FontEntryType>() },
                LineItems = new LineEntriesType { Items = new List<LineEntryType>() },
                PenItems = new PenEntriesType { Items = new List<PenEntryType>() },
                LayerItems = new LayerEntriesType { Items = new List<LayerEntryType>() },
            };

            // This starting value is always replaced by the result of LoadFromFile.
            int result = 2;

            ExtractedObjects = null;
            PdfDoc = PdfDocumentActivator.ActivatePdfDocument(DocumentType.Input);
            result = PdfDoc.LoadFromFile(fullFileName);
            if (result != 0)
            {
                layerCaptions = null;
                layerNames = null;
                return result;
            }
            PdfGroup[] pdfLayersDescription = ((Models.IObjectsContainer)PdfDoc).GetPdfLayers(0);
            var list = new List<string>();
            var captionsList = new List<string>();
            // Only page 0 is queried. When it has layers, the entry for objects without a layer is
            // put first so that names and captions stay index-aligned; a page without layers gives
            // two empty arrays.
            if (pdfLayersDescription.Length > 0)
            {
                list.Add(NameForNotOrdered);
                captionsList.Add(PdfStrings.ObjectsWithoutLayerOder);
                foreach (PdfGroup item in pdfLayersDescription)
                {
                    list.Add(item.GetName());
                    captionsList.Add(item.GetCaption());
                }
            }
            layerNames = list.ToArray();
            layerCaptions = captionsList.ToArray();

            return result;
        }

        /// <summary>
        /// Does the same loading and layer listing as GetPdfLayerNamesAndCaptions, and also
        /// remembers the file name, extracts every object of the page chosen by PdfMappingBroker,
        /// stores that page's user unit and disposes the document. It then fills the mapping's
        /// layer entries, lets the broker translate the mapping, and returns only the layers whose
        /// entries are marked Import afterwards.
        /// </summary>
        public override int PrepareForImport(int flags, string fullFileName, out string[] layerNames, out string[] layerCaptions)
        { 
            Models.StraPdfMappingPool.GetInstance().PdfStrakonMap = new PdfStrakonMapType()
            {
                FontItems = new FontEntriesType { Items = new List<FontEntryType>() },
                LineItems = new LineEntriesType { Items = new List<LineEntryType>() },
                PenItems = new PenEntriesType { Items = new List<PenEntryType>() },
                LayerItems = new LayerEntriesType { Items = new List<LayerEntryType>() },
            };

            int result = 2;

            ExtractedObjects = null;
            PdfDoc = PdfDocumentActivator.ActivatePdfDocument(DocumentType.Input);
            FullFileName = fullFileName;
            result = PdfDoc.LoadFromFile(FullFileName);
            if (result != 0)
            {
                layerCaptions = null;
                layerNames = null;
                return result;
            }
            PdfGroup[] pdfLayersDescription = ((Models.IObjectsContainer)PdfDoc).GetPdfLayers(0);
            var list = new List<string>();
            var captionsList = new List<string>();
            if (pdfLayersDescription.Length > 0)
            {
                list.Add(NameForNotOrdered);
                captionsList.Add(PdfStrings.ObjectsWithoutLayerOder);
                foreach (PdfGroup item in pdfLayersDescription)
                {
                    list.Add(item.GetName());
                    captionsList.Add(item.GetCaption());
                }
            }
            // The broker receives the page count and returns the page index to import, which is
            // used for both the extraction and the user unit.
            PdfMappingBroker.SelectPageIndex(PdfDoc.GetPagesCount(), out int importPageIndex);
            // Objects are taken with a null layer list; any selection by layer happens later in
            // RefillExtractedObjectsBySelectedLayers.
            ExtractedObjects = ((Models.IObjectsContainer)PdfDoc).GetObjects(null, importPageIndex);
            _userUnit = (((Models.IObjectsContainer)PdfDoc).GetUserUnit(importPageIndex));
            // After this point only ExtractedObjects and _userUnit carry the page content; the
            // document itself is gone.
            PdfDoc?.Dispose();
            PdfDoc = null;
            GC.Collect();

            // This is the same list object held by the pool's mapping, so each entry added below
            // is part of the map passed to TranslateMapping.
            List <LayerEntryType> layerEntryTypeList = Models.StraPdfMappingPool.GetInstance().PdfStrakonMap.LayerItems.Items;
            int maxL = list.Count;
            // One entry for each listed layer, the no-layer entry included, each holding only the
            // PDF name and caption until the broker fills in the rest.
            for (int i = 0; i < maxL; i++)
            {
                PdfLayerType pdfLayer = new PdfLayerType()
                {
                    Name = list[i],
                    Caption = captionsList[i],
                };
                LayerEntryType layerEntry = new LayerEntryType()
                {
                    PdfLayer = pdfLayer,
                };
                layerEntryTypeList.Add(layerEntry);
            }
            PdfMappingBroker.TranslateMapping(Models.StraPdfMappingPool.GetInstance().PdfStrakonMap);

            // The same lists are reused for the output, which now holds only the entries whose
            // Import flag is set after translation.
            list.Clear();
            captionsList.Clear();
            foreach (var item in layerEntryTypeList)
            {
                if (item.Import)
                {
                    list.Add(item.PdfLayer.Name);
                    captionsList.Add(item.PdfLayer.Caption);
                }
            }
            layerNames = list.ToArray();
            layerCaptions = captionsList.ToArray();

            // Result 3 means the file has layers but none of them was chosen; for example, three
            // layers with every entry left unmarked gives 3 and two empty arrays. A file without
            // layers still returns 0 with empty arrays.
            if (pdfLayersDescription.Length > 0 && layerNames.Length == 0)
            {
                result = 3;
            }

            return result;
        }

        /// <summary>
        /// Collects the Strakon layer number and name of each mapping entry marked both Import and
        /// NewLayer, in mapping order. It returns 0 with the arrays, or 1 with null arrays when no
        /// such entry exists. It reads the map built by PrepareForImport, so it belongs after that
        /// call.
        /// </summary>
        public override int NewLayersDemand(out int[] layerNumbers, out string[] layerNames)
        {
            List<LayerEntryType> layerEntryTypeList = Models.StraPdfMappingPool.GetInstance().PdfStrakonMap.LayerItems.Items;
            List<int> newLayerNumbersList = new List<int>();
            List<string> newLayerNamesList = new List<string>();
            foreach (var item in layerEntryTypeList)
            {
                if (item.Import && item.NewLayer)
                {
                    newLayerNumbersList.Add(item.StrakonLayer.Number);
                    newLayerNamesList.Add(item.StrakonLayer.Name);
                }
            }
            if (newLayerNumbersList.Count > 0)
            {
                layerNumbers = newLayerNumbersList.ToArray();
                layerNames = newLayerNamesList.ToArray();
                return 0;
            }
            else
            {
                layerNumbers = null;
                layerNames = null;
                return 1;
            }
        }

        /// <summary>
        /// Fills the document properties and, for each page, a list of layer name and caption
        /// pairs. Unlike the layer methods above, no entry for objects without a layer is added.
        /// The result of LoadFromFile is not checked here.
        /// </summary>
        public override void GetPdfDocumentInfo(string fullFileName, out PageInfoList pagesList, out PDFProperties properties)
        {
            pagesList = new PageInfoList();
            List<PageInfo> pagesListCs = new List<PageInfo>();
            properties = new PDFProperties();

            PdfDocument pdfDoc = PdfDocumentActivator.ActivatePdfDocument(DocumentType.Input);
            pdfDoc.LoadFromFile(fullFileName);
            pdfDoc.GetInfoAttributes(out string title, out string creator, out string author, out string subject, out string keywords, out string proddcer);
            properties.Title = title;
            properties.Creator = creator;
            properties.Author = author;
            properties.Subject = subject;
            properties.Keywords = keywords;
            properties.Producer = proddcer;

            int pagesCount = pdfDoc.GetPagesCount();
            for (int i = 0; i < pagesCount; i++)
            {
                PageInfo page = new PageInfo();
                page.Index = i;
                var layersList = new List<Fensarex.StrakonInterfaces.TextManagement.StringPair>();
                PdfGroup[] pdfLayersDescription = ((Models.IObjectsContainer)pdfDoc).GetPdfLayers(i);
                foreach (PdfGroup item in pdfLayersDescription)
                {
                    Fensarex.StrakonInterfaces.TextManagement.StringPair value = new Fensarex.StrakonInterfaces.TextManagement.StringPair();
                    value._key = item.GetName();
                    value._value= item.GetCaption();
                    layersList.Add(value);
                }
                page.Layers = layersList;

                pagesListCs.Add(page);
            }
            pagesList.Pages = pagesListCs;
        }

        #region Export

        /// <summary>
        /// Returns true when the file cannot be opened for read and write with no sharing, which
        /// shows up as an IOException. Any other exception passes to the caller. PdfExportBegin
        /// calls it only for files that exist.
        /// </summary>
        private static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Counts content elements added since the document was last created or reloaded;
        /// ReOpenDocumentIfNeed compares it with sizeOfContentLimit.
        /// </summary>
        private int counter = 0;
        private static int sizeOfContentLimit = 10000000;
        /// <summary>
        /// Static, so its value carries across exports; AddNewPage increases it by one per page.
        /// </summary>
        private static int currentPageIndex = 0;

        /// <summary>
        /// Times the building of the document and then its saving, both logged in PdfExportEnd; it
        /// is created only in PdfExportBegin, so PdfExportEnd needs that call first.
        /// </summary>
        private Stopwatch SW;
        /// <summary>
        /// Make state change: NotActive => Export.
        /// </summary>
        public override int PdfExportBegin()
        {
            SW = new Stopwatch();
            SW.Start();

            Strakon.LogGet("Strakon.PDF", ref PLog);
            Strakon.LogDebug(PLog, "PdfExportBegin SharpClown");
            // NotActive falls through and a new document is built; the two reset states also lead
            // to a new document.
            switch (_state)
            {
                case States.Export:
                case States.Import:
                    {
                        return 0; // 0 - Ok! Redundant calls - nothing to do.
                    }
                case States.ElementExportRun:
                case States.EndExport:
                    {
                        // Forced the new document´s building.
                        _state = States.NotActive;
                        break;
                    }
            }

            // The check ignores case, so "plan" becomes "plan.pdf" while "PLAN.PDF" is left as it
            // is.
            if (!FullFileName.ToUpperInvariant().EndsWith(".PDF"))
            {
                FullFileName += ".pdf";
            }

            FileInfo fi = new FileInfo(FullFileName);
            // A locked target ends the call before a document is created, so the state stays
            // NotActive and no export runs.
            if (fi.Exists && IsFileLocked(fi))
            {
                return RETURN_FileLocked;
            }

            counter = 0;

            PDFProperties properties = new PDFProperties();
            Strakon.GetPdfProperties(ref properties);

            PdfDoc = PdfDocumentActivator.ActivatePdfDocument(DocumentType.ForWriting);

            // Any profile value other than the two known ones also selects the RTF DOM parser.
            string useRTF = Profile.GetValue("L____VAL", PdfKeys.ExportRtfAsImage, DefaultExportRtfAsImage);
            if (useRTF == RtfAsRichTextBox)
            {
                _exportRtf = PdfExportRtf_RichTextBox;
            }
            else if (useRTF == RtfAsRtfParser)
            {
                _exportRtf = PdfExportRtf_RtfDomParser;
            }
            else
            {
                _exportRtf = PdfExportRtf_RtfDomParser;
            }

            // Starts from an identity matrix; AddNewPage resets it and sets it again for each
            // page's rotation.
            _translateMaxrix = new System.Drawing.Drawing2D.Matrix();

            PdfDoc.SetInfoAttributes(properties.Title, properties.Creator, properties.Author, properties.Subject, properties.Keywords, properties.Producer);
            // Metadata follows the PDF/A-1b setting at first, but AddNewPage turns it off for any
            // page whose user unit exceeds 1.
            PdfDoc.WithMetadata = properties.PdfA1b;

            _state = States.Export;
            // The return value tells a new start (1) apart from a redundant call while already
            // exporting or importing (0).
            return 1; // 1 - Ok!
        }

        /// <summary>
        /// Make state change: Export => NotActive.
        /// </summary>
        public override int PdfExportEnd()
        {
            int result = RETURN_OK; // = Ok
            // The state is set before saving, so a following PdfExportBegin builds a new document
            // even if this call fails.
            _state = States.EndExport;

            if (!FullFileName.ToUpperInvariant().EndsWith(".PDF"))
            {
                FullFileName += ".pdf";
            }
            if (PdfDoc != null && PdfDoc.GetPagesCount() > 0)
            {
                SW.Stop();
                Strakon.LogDebug(PLog, string.Format("Create Pdf - {0}ms", SW.ElapsedMilliseconds));
                SW.Restart();

                PdfDoc.Save(FullFileName);

                SW.Stop();
                Strakon.LogDebug(PLog, string.Format("Save Pdf - {0}ms", SW.ElapsedMilliseconds));

                PDFProperties properties = new PDFProperties();
                Strakon.GetPdfProperties(ref properties);

                result = RETURN_OK;
                // PDF/A-1b was requested but metadata was turned off during export, which happens
                // when a page needed a user unit above 1; the file is still saved, and the
                // different result code reports this.
                if (!PdfDoc.WithMetadata && properties.PdfA1b)
                {
                    result = RETURN_PdfVersion;
                }
            }
            else
            {
                result = RETURN_NoPages;
            }
            // Clean-up runs on both paths, including the no-pages case, and ends in NotActive.
            PdfDoc?.Dispose();
            PdfDoc = null;
            FullFileName = string.Empty;
            _translateMaxrix = null;
            _state = States.NotActive;
            Strakon.LogDebug(PLog, "PdfExportEnd");
            GC.Collect();
            return result;
        }



        /// <summary>
        /// Creation of a new page with a specific page size.
        /// </summary>
        /// <param name="pageWidth">Page width.</param>
        /// <param name="pageHeight">Page height.</param>
        /// <param name="pageRotateAngle">Page rotation angle.</param>
        public override int AddNewPage(double pageWidth, double pageHeight, int pageRotateAngle)
        {
            // Stored before the null check, so PrepareBitmap4Container and the RTF output use this
            // angle even when no document is open.
            _pageRotateAngle = pageRotateAngle;
            if (PdfDoc == null) { return -1; }

            double maxSize = pageWidth > pageHeight ? pageWidth : pageHeight;

            int MaxPageSizeInPoints = 508;
            // The user unit is the smallest whole number that brings the larger side within 508
            // units.
            double userUnitTestValue = maxSize / MaxPageSizeInPoints;


            // Convert.ToInt32 rounds to the nearest integer, and the next line raises it when it
            // was rounded down, so together they round up. For example, 1200/508 is about 2.36,
            // which rounds to 2 and is raised to 3; 1016/508 is exactly 2 and stays 2.
            _userUnit = Convert.ToInt32(userUnitTestValue);
            if (userUnitTestValue > _userUnit) { _userUnit = _userUnit + 1; }
            if (_userUnit > 1 && PdfDoc.WithMetadata) { PdfDoc.WithMetadata = false; }

            // Page size in PDF units, after dividing by the user unit; for 90, -90 and 270 degrees
            // these values are recomputed below with width and height swapped.
            double _dx = pageWidth / _userUnit * PdfController.K;
            double _dy = pageHeight / _userUnit * PdfController.K;

            if (_pageRotateAngle == 0)
            {
                _translateMaxrix.Reset();
            }
            else if (_pageRotateAngle == 90)
            {
                // Rotated pages swap width and height and divide by _userUnit, like the page size
                // set for 0 degrees above.
                _dx = pageHeight / _userUnit * PdfController.K;
                _dy = pageWidth / _userUnit * PdfController.K;
                _translateMaxrix.Reset();
                // For 90 degrees the origin is moved right by the new page width before rotating,
                // so the rotated drawing lands inside the page.
                _translateMaxrix.Translate((float)_dx, (float)0);
                _translateMaxrix.Rotate((float)pageRotateAngle);
            }
            else if (_pageRotateAngle == -90 || _pageRotateAngle == 270)
            {
                _dx = pageHeight / _userUnit * PdfController.K;
                _dy = pageWidth / _userUnit * PdfController.K;
                _translateMaxrix.Reset();
                // For -90 and 270 degrees the origin is moved up by the new page height instead.
                _translateMaxrix.Translate((float)0, (float)_dy);
                _translateMaxrix.Rotate((float)pageRotateAngle);
            }
            else if (_pageRotateAngle == 180)
            {
                _dx = pageWidth / _userUnit * PdfController.K;
                _dy = pageHeight / _userUnit * PdfController.K;
                _translateMaxrix.Reset();
                // A half turn moves the origin to the opposite corner, so both offsets are used.
                _translateMaxrix.Translate((float)_dx, (float)_dy);
                _translateMaxrix.Rotate((float)pageRotateAngle);
            }
            currentPageIndex++;
            // currentPageIndex is increased before the page is added, and the result of the
            // document's AddNewPage is passed back to the caller.
            return PdfDoc.AddNewPage(_dx, _dy, _userUnit);
        }

        /// <summary>
        /// A negative layer number marks an optional layer and its sign is removed, so "-12"
        /// becomes layer "12" with optional set; int.Parse throws on text that is not a number.
        /// Every caption character above code 255 is replaced by '?', and Replace changes all
        /// occurrences of that character at once.
        /// </summary>
        public override void AddLayerToPage(string layerNumber, string caption)
        {
            int tempI = int.Parse(layerNumber);
            bool optional = false;
            if (tempI < 0)
            {
                optional = true;
                tempI = -1 * tempI;
            }
            string num = tempI.ToString();

            for (int i = 0; i < caption.Length; i++)
            {
                if (caption[i] > 255)
                {
                    caption = caption.Replace(caption[i], '?');
                }
            }

            ((Models.IObjectsContainer)PdfDoc).AddLayerToCurrentPage(num, caption, optional);
        }

        /// <summary>
        /// Output of text (Version: RTF parser)
        /// </summary>
        public override void PdfExportRtf_RtfDomParser(double x, double y, double width, double height, double angle, double scaleFactor, TextData textData, int layerNumber)
        {
            if (_userUnit > 1)
            {
                x = x / _userUnit;
                y = y / _userUnit;
            }
            Panel tempPanel = new Panel();
            Graphics g = System.Drawing.Graphics.FromHwnd(tempPanel.Handle);
            // Pixels per millimetre at the screen's DPI; at 96 DPI this is about 3.78, so a 50 mm
            // wide box becomes 189 pixels.
            double pixelsInMilimeterByDpi = g.DpiX / 25.4;

            double realX = x * K;
            double realY = y * K;

            int intWidth = (int)Math.Round(width * pixelsInMilimeterByDpi);
            int intHeight = (int)Math.Round(height * pixelsInMilimeterByDpi);

            var rtfAnalyzer = new RtfAnalyzer();
            rtfAnalyzer.PerformAnalysisRtfText(textData.Data, intWidth, intHeight, (float)angle, g);

            var texts = new List<Models.TextElement>();

            // External - Results-Callback-Function
            RtfAnalyzer.rtfParamsToResultsDelegate resultsCallback = delegate (string txt, int paragraphIndex, int lineIndex, Font font, Color fColor, Color bColor, PointF blPoint, PointF aPoint, PointF dPoint, SizeF txtSize)
            {
                Models.TextElement textElement = new Models.TextElement();
                textElement.Text = txt;
                textElement.PdfFontDescriptor = new Models.PdfFontDescriptor(font.Name, font.Size, font.Style);
                // The run's baseline offset is added in x and subtracted in y from the text
                // origin, and the page rotation matrix then maps the point onto the rotated page.
                PointF[] pts = { new PointF(blPoint.X + (float)realX, (float) realY - blPoint.Y) };
                _translateMaxrix.TransformPoints(pts);
                textElement.Location = new PointF(pts[0].X, pts[0].Y); // Original size
                // The text angle is added to the page angle, so text at 15 degrees on a 90 degree
                // page is written at 105.
                textElement.RotationAngle = _pageRotateAngle + (float)angle;
                textElement.Color = fColor;
                // A white background is treated as no background, so only a colour other than
                // white is set.
                if (bColor.ToArgb() != Color.White.ToArgb())
                {
                    textElement.BackColor = bColor;
                }
                texts.Add(textElement);
            };

            // External - shiftLineCallback
            RtfAnalyzer.shiftLinePositionDelegate shiftLineCallback = delegate (float position, float cellAscent, float cellDescent, float factor)
            {
                // Moves a line up by its ascent times the factor; for example, position 100 with
                // ascent 10 and factor 0.75 gives 92.5.
                return position - (cellAscent * factor);
            };


            // -------------- Processing --------------
            rtfAnalyzer.GetResults(resultsCallback, shiftLineCallback, 0.75f);
            // Graphics and panel are disposed only after GetResults, since the analysis was done
            // with this Graphics object.
            g.Dispose();
            tempPanel.Dispose();

            PutContentElementsRangeToCurrentPage(texts, layerNumber.ToString(), scaleFactor);
            // Passing false means the reload happens only when counter has reached the content
            // limit.
            ReOpenDocumentIfNeed(false);
        }

        /// <summary>
        /// Resizes the RichTextBox that raised the event to the new content rectangle.
        /// </summary>
        private static void rtfLine_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            ((RichTextBox)sender).Width = e.NewRectangle.Width;
            ((RichTextBox)sender).Height = e.NewRectangle.Height;
        }

        /// <summary>
        /// Walks the characters of one line and groups neighbours that share font, colour and
        /// background colour into runs of at most 32 characters, returning each run as its start
        /// index and length. A space always starts a new run, so "ab cd" in one format gives (0,2)
        /// and (2,3).
        /// </summary>
        private static Tuple<int, int>[] SplitRtfLine(RichTextBox richTextBox, int lineIndex)
        {
            int charFirstIndex = richTextBox.GetFirstCharIndexFromLine(lineIndex);

            int charIndex = charFirstIndex;

            richTextBox.Select(charIndex, 1);
            Font tempRtfCharacterFont = richTextBox.SelectionFont;
            Color tempRtfCharacterColor = richTextBox.SelectionColor;
            Color tempRtfBackColor = richTextBox.SelectionBackColor;
            // The first character is its own reference, so it always joins the first run unless it
            // is a space.
            Font tempRtfCharacterFontDefault = richTextBox.SelectionFont;
            Color tempRtfCharacterColorDefault = richTextBox.SelectionColor;
            Color tempRtfBackColorDefault = richTextBox.SelectionBackColor;
            var listOfLists = new List<List<int>>();
            listOfLists.Add(new List<int>());
            int temPL = 0;
            int maxPL = 32;
            var resultsList = new List<Tuple<int, int>>();
            while (lineIndex == richTextBox.GetLineFromCharIndex(charIndex) && charIndex < richTextBox.Text.Length)
            {
                richTextBox.Select(charIndex, 1);
                tempRtfCharacterFont = richTextBox.SelectionFont;
                tempRtfCharacterColor = richTextBox.SelectionColor;
                tempRtfBackColor = richTextBox.SelectionBackColor;
                Point pt = richTextBox.GetPositionFromCharIndex(charIndex);
                char tempchar = richTextBox.Text[charIndex];
                // Two null fonts count as the same font, since Equals cannot be called on a null
                // font.
                if (tempRtfCharacterFont == null && tempRtfCharacterFontDefault == null &&
                   tempRtfCharacterColor.Equals(tempRtfCharacterColorDefault) &&
                   tempRtfBackColor.Equals(tempRtfBackColorDefault) && temPL < maxPL && tempchar != ' ')
                {
                    listOfLists[listOfLists.Count - 1].Add(charIndex);
                }
                else if (tempRtfCharacterFont != null && tempRtfCharacterFont.Equals(tempRtfCharacterFontDefault) &&
                        tempRtfCharacterColor.Equals(tempRtfCharacterColorDefault) &&
                        tempRtfBackColor.Equals(tempRtfBackColorDefault) && temPL < maxPL && tempchar != ' ')
                {
                    listOfLists[listOfLists.Count - 1].Add(charIndex);
                }
                else
                {
                    // A change of format, a space or a full run of 32 starts a new run with this
                    // character and restarts the run length.
                    listOfLists.Add(new List<int>());
                    listOfLists[listOfLists.Count - 1].Add(charIndex);
                    temPL = 0;
                }
                // Each character is compared with the one before it, not with the first character
                // of the run.
                tempRtfCharacterFontDefault = tempRtfCharacterFont;
                tempRtfCharacterColorDefault = tempRtfCharacterColor;
                tempRtfBackColorDefault = tempRtfBackColor;
                charIndex += 1;
                temPL += 1;
            }

            foreach (var listItem in listOfLists)
            {
                // The first list stays empty when the line starts with a space or a format change,
                // so empty lists are skipped.
                if (listItem.Count > 0)
                {
                    Tuple<int, int> range = new Tuple<int, int>(listItem.First(), listItem.Count);
                    resultsList.Add(range);
                }
            }
            return resultsList.ToArray();
        }

        /// <summary>
        /// Creates a polyline from the vertices of a point group.
        /// </summary>
        private static Models.PolyLine CreatePolyLine(Point2DGroup point2dGroup)
        {
            // Every vertex is scaled by K into a new polyline; a group without vertices gives an
            // empty polyline.
            var polyLine = new Models.PolyLine();
            foreach (Point2D point2d in point2dGroup.Vertices)
            {
                float tempFloat = (float)((point2d.X) * K);
                float tempFloatY = (float)((point2d.Y) * K);
                PointF tempPointF = new PointF(tempFloat,tempFloatY);
                polyLine.Points.Add(tempPointF);
            }
            return polyLine;
        }

        /// <summary>
        /// Rectangles are not created; always returns null.
        /// </summary>
        private static Models.Rectangle CreateRectangle(Point2DGroup point2dGroup)
        {
            return null;
        }




        /// <summary>
        /// Position and font size are scaled by K, the rotation angle is copied as it is, and the
        /// integer font style is cast to FontStyle.
        /// </summary>
        private static Models.TextElement CreatePdfTextElement(Fensarex.StrakonInterfaces.PDF.TextElement textElement)
        {
            Models.TextElement text = new Models.TextElement { Text = textElement.Text };
            var x = (float)(textElement.Position.X * K);
            var y = (float)(textElement.Position.Y * K);
            var scalefactor = (float)(textElement.FontSize * K);
            text.Location = new PointF(x, y);

            text.RotationAngle = (float)(textElement.RotationAngle);
            text.PdfFontDescriptor = new Models.PdfFontDescriptor(textElement.FontName, scalefactor, (FontStyle)textElement.FontStyle);
            return text;
        }
        #endregion

        /// <summary>
        /// Does nothing below the content limit unless reopenViolent is set. The file is saved,
        /// then reloaded, and the last page is reopened. Layer names are copied before the document is
        /// replaced, so they can be registered again on the reloaded page.
        /// </summary>
        protected override void ReOpenDocumentIfNeed( bool reopenViolent = false)
        {
            // Below the limit this returns at once, so calling it after each batch of content is
            // cheap.
            if (counter < sizeOfContentLimit && reopenViolent == false) { return; }
            try
            {
                if (!FullFileName.ToUpperInvariant().EndsWith(".PDF"))
                {
                    FullFileName += ".pdf";
                }
                GC.Collect();

                List<string> layerNames = null;
                if (PageHandler.Builder.HasLayers)
                {
                    layerNames = new List<string>(PageHandler.Builder.LayerNames); // copy string names of Layers ...
                }

                // Saving is skipped when there are no pages, and the document is then loaded from
                // whatever file is at FullFileName.
                if (PdfDoc != null && PdfDoc.GetPagesCount() > 0)
                {
                    PdfDoc.Save(FullFileName);
                }
                PdfDoc = PdfDocumentActivator.ActivatePdfDocument(DocumentType.ForWriting);
                PdfDoc.LoadFromFile(FullFileName);
                (PdfDoc as DocumentPDFSharp).ReOpenPage(PdfDoc.GetPagesCount() - 1);
                PageHandler.Builder.ReloadLayers(layerNames);

                // Counting starts again for the reloaded document.
                counter = 0;
            }
            catch (System.OutOfMemoryException)
            {
                System.Windows.Forms.MessageBox.Show(PdfStrings.PdfCanNotCreateNotEnoughMemory);
                // PdfDoc is set to null before PdfExportEnd runs, so that call skips saving,
                // reports RETURN_NoPages and returns the state to NotActive.
                PdfDoc = null;
                PdfExportEnd();
            }
        }

        protected override void PutContentElementToCurrentPage(Models.BasicDataObject dataObject, string layerName, double scaleFactor = 1)
        {
            ((Models.IObjectsContainer)PdfDoc).PutContentElementToCurrentPage(dataObject, layerName, scaleFactor);
            // Each single element adds one to the content count that decides when the document is
            // reloaded.
            counter++;
        }

        protected override void PutContentElementsRangeToCurrentPage<T>(IList<T> range, string layerName, double scaleFactor = 1)
        {
            ((Models.IObjectsContainer)PdfDoc).PutContentElementsRangeToCurrentPage(range, layerName, scaleFactor);
            // A range adds as many as it holds, so 40 text runs count the same as 40 separate
            // calls.
            counter += range.Count;
        }

        /// <summary>
        /// Turns the bitmap so it matches the page rotation. The Y flip makes up for PDF's upward y
        /// axis. Only ±90 and 270 swap width and height, and any other angle, 0 included, is rotated 180
        /// degrees and flipped in X. The source bitmap is changed in place.
        /// </summary>
        protected override System.Drawing.Bitmap PrepareBitmap4Container(System.Drawing.Bitmap bmp)
        {
            System.Drawing.RotateFlipType rotateFlip = System.Drawing.RotateFlipType.RotateNoneFlipNone;
            int width = bmp.Width;
            int height = bmp.Height;
            if (_pageRotateAngle == 90 || _pageRotateAngle == -90 || _pageRotateAngle == 270)
            {
                rotateFlip = _pageRotateAngle == 90 ? System.Drawing.RotateFlipType.Rotate90FlipX : System.Drawing.RotateFlipType.Rotate270FlipX;
                width = bmp.Height;
                height = bmp.Width;
            }
            else
            {
                rotateFlip = System.Drawing.RotateFlipType.Rotate180FlipX;
            }
            // Width and height were read before RotateFlip and are swapped by hand for quarter
            // turns, so after the turn bmp has the same size as result and DrawImage copies it
            // without scaling.
            System.Drawing.Bitmap result = new System.Drawing.Bitmap(width, height);

            bmp.RotateFlip(rotateFlip);

            System.Drawing.Graphics g;
            g = System.Drawing.Graphics.FromImage(result);
            g.DrawImage(bmp, new System.Drawing.Rectangle(0, 0, width, height));
            return result;
        }
    }
}
