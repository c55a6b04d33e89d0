/*
 * Handles PDF import and export through the PDFBox library, as one shared instance. Import starts
 * with PrepareForImport. It resets the shared mapping pool, loads and analyzes the file through
 * DocumentAnalyzer, builds one layer entry per layer and passes the map to
 * PdfMappingBroker.TranslateMapping. NewLayersDemand and PdfImportBegin then read the entries and
 * extracted objects that call left behind. Export runs PdfExportBegin, then AddNewPage,
 * AddLayerToPage and content calls that all forward to DocumentBuilder, and finally PdfExportEnd,
 * which adds metadata, saves to FullFileName and closes the document. RTF text is laid out with
 * GDI+ measurements and turned into positioned text elements before it reaches the builder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using Fensarex.Pdf.DataExchangeModels;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Pdf.PDFBox;
using Fensarex.StrakonUtil;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.PDF;
using Rectangle = System.Drawing.Rectangle;
using TextElement = Fensarex.Pdf.DataExchangeModels.TextElement;
using SharedConstants;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Rdf = Fensarex.Pdf.Xmp.XsdTypes.Rdf;
using Xmp = Fensarex.Pdf.Xmp.XsdTypes.Xmp;

namespace Fensarex.Pdf
{
    public class PdfBoxController : PdfController
    {
        #region ' Singleton '

        /// <summary>
        /// Created by GetInstance on its first call and reused by every later call.
        /// </summary>
        private static PdfBoxController instance;

        public static PdfBoxController GetInstance()
        {
            if (instance == null)
                instance = new PdfBoxController();
            return instance;
        }

        #endregion........................................................................................

        /// <summary>
        /// Started in PdfExportBegin and read twice in PdfExportEnd, once for building and once for
        /// saving, so PdfExportEnd needs PdfExportBegin to have run first.
        /// </summary>
        private Stopwatch SW;

        #region 'Constructor'

        private PdfBoxController()
        {
        }

        #endregion 

        #region 'Load and Analyze Pdf'

        public override int PrepareForImport(int flags, string fullFileName, out string[] layerNames, out string[] layerCaptions)
        {
            // Each import starts from an empty map with four empty item lists, replacing whatever
            // the previous import left in the shared pool. ExtractedObjects is cleared too, so
            // nothing from an earlier file survives a failed load.
            StraPdfMappingPool.GetInstance().PdfStrakonMap = new PdfStrakonMapType
            {
                FontItems = new FontEntriesType
                {
                    Items = new List<FontEntryType>()
                },
                LineItems = new LineEntriesType
                {
                    Items = new List<LineEntryType>()
                },
                PenItems = new PenEntriesType
                {
                    Items = new List<PenEntryType>()
                },
                LayerItems = new LayerEntriesType
                {
                    Items = new List<LayerEntryType>()
                }
            };
            this.ExtractedObjects = null;

            FullFileName = fullFileName;
            // retVal is returned at the end unchanged, unless the mapping step below cancels.
            int retVal = DocumentAnalyzer.GetInstance().LoadAndPrepareDocument(fullFileName);

            // For a missing or corrupt file, or no page chosen, both out arrays are null and the
            // loading code is returned unchanged.
            if (retVal == (int)LoadingEnum.LneNotExist || retVal == (int)LoadingEnum.LneCorrupted || retVal == (int)LoadingEnum.Cancelled)
            {
                layerNames = null;
                layerCaptions = null;
                goto CompleteImport;
            }

            // Analysis fills LayerNames and LayerCaptions as parallel lists, and the loop below
            // indexes both with the same counter.
            DocumentAnalyzer.GetInstance().AnalyzeDocument();
            List<string> layNames = DocumentAnalyzer.GetInstance().LayerNames;
            List<string> layCaptions = DocumentAnalyzer.GetInstance().LayerCaptions;

            List<LayerEntryType> layEntries = StraPdfMappingPool.GetInstance().PdfStrakonMap.LayerItems.Items;
            int n = layNames.Count;
            // The entry for objects without a layer is added only when the document has at least
            // one layer, and it always comes first in the fresh list. For example, layers A and B
            // give three entries: the unordered one, then A, then B.
            if (n > 0)
            {
                var tmpLayer = new PdfLayerType
                {
                    Name = PdfController.NameForNotOrdered,
                    Caption = PdfStrings.ObjectsWithoutLayerOder
                };
                var tmpLayerEntry = new LayerEntryType
                {
                    PdfLayer = tmpLayer
                };
                layEntries.Add(tmpLayerEntry);
            }
            for (int iL = 0; iL < n; iL++)
            {
                var pdfLayer = new PdfLayerType
                {
                    Name = layNames[iL],
                    Caption = layCaptions[iL]
                };
                var entry = new LayerEntryType
                {
                    PdfLayer = pdfLayer
                };
                layEntries.Add(entry);
            }

            // Flags value 1 reaches the broker through the map, with the pen list emptied
            // beforehand. On success Flags is set back to 0, so it does not stay in the pool.
            if (flags == 1)
            {
                StraPdfMappingPool.GetInstance().PdfStrakonMap.Flags = flags;
                StraPdfMappingPool.GetInstance().PdfStrakonMap.PenItems.Items.Clear();
            }

            // A false result from TranslateMapping replaces any loading code with Cancelled and
            // gives null out arrays.
            if(!PdfMappingBroker.TranslateMapping(StraPdfMappingPool.GetInstance().PdfStrakonMap))
            {
                layerNames = null;
                layerCaptions = null;
                retVal = (int)LoadingEnum.Cancelled;
                goto CompleteImport;
            }
            StraPdfMappingPool.GetInstance().PdfStrakonMap.Flags = 0;

            // These are the analyzer's own lists, cleared and refilled here. Afterwards they hold
            // only entries whose Import flag is set, including the unordered entry if it is
            // marked.
            layNames.Clear();
            layCaptions.Clear();
            
            // String array to donate only imported layers for CLX import function
            // (to know what layer must be returned together with imported decriptor)
            foreach (var iLayer in layEntries)
            {
                if (iLayer.Import == false) continue;
                layNames.Add(iLayer.PdfLayer.Name);
                layCaptions.Add(iLayer.PdfLayer.Caption);
            }

            // If no entry is marked for import, both arrays are empty rather than null.
            layerNames = layNames.ToArray();
            layerCaptions = layCaptions.ToArray();

        CompleteImport:
            return retVal;
        }

        /// <summary>
        /// Collects the number and name from the StrakonLayer of each entry marked both Import and
        /// NewLayer. It returns 0 with parallel arrays when at least one entry qualifies, and
        /// otherwise 1 with null arrays.
        /// </summary>
        public override int NewLayersDemand(out int[] layerNumbers, out string[] layerNames)
        {
            List<LayerEntryType> layEntries = StraPdfMappingPool.GetInstance().PdfStrakonMap.LayerItems.Items;
            var lNums = new List<int>();
            List<string> lNames = new List<string>();
            foreach (var iLayer in layEntries)
            {
                if (iLayer.Import && iLayer.NewLayer)
                {
                    lNums.Add(iLayer.StrakonLayer.Number);
                    lNames.Add(iLayer.StrakonLayer.Name);
                }
            }
            if (lNums.Count > 0)
            {
                layerNumbers = lNums.ToArray();
                layerNames = lNames.ToArray();
                return 0;
            }

            layerNumbers = null;
            layerNames = null;
            return 1;
        }

        /// <summary>
        /// Gives -1 when the file cannot be read as a PDF.
        /// </summary>
        public override void GetPagesCount(string fullFileName, out int pagesCount)
        {
            try
            {
                var doc = org.apache.pdfbox.pdmodel.PDDocument.load(new java.io.FileInputStream(fullFileName));
                pagesCount = doc.getNumberOfPages();
                doc.close();
            }
            catch (Exception)
            {
                pagesCount = -1;
            }
        }

        /// <summary>
        /// The document information and, for each page, its optional content groups as pairs of
        /// resource name and caption. A file that cannot be read gives no pages and empty properties.
        /// </summary>
        public override void GetPdfDocumentInfo(string fullFileName, out PageInfoList pagesList, out PDFProperties properties)
        {
            pagesList = new PageInfoList();
            properties = new PDFProperties();
            var pagesListCs = new List<PageInfo>();

            org.apache.pdfbox.pdmodel.PDDocument doc;
            try
            {
                doc = org.apache.pdfbox.pdmodel.PDDocument.load(new java.io.FileInputStream(fullFileName));
            }
            catch (Exception)
            {
                return;
            }
            var info = doc.getDocumentInformation();
            properties.Title = info.getTitle();
            properties.Creator = info.getCreator();
            properties.Author = info.getAuthor();
            properties.Subject = info.getSubject();
            properties.Keywords = info.getKeywords();
            properties.Producer = info.getProducer();

            for (int i = 0; i < doc.getNumberOfPages(); i++)
            {
                var page = new PageInfo();
                page.Index = i;
                var layersList = new List<Fensarex.StrakonInterfaces.TextManagement.StringPair>();
                var resources = doc.getPage(i).getResources();
                // Walks the names in the page's Properties resources. Only entries that are
                // optional content groups become pairs, so other property kinds are skipped and a
                // page without groups gets an empty list.
                var names = resources.getPropertiesNames().iterator();
                while (names.hasNext())
                {
                    var name = (org.apache.pdfbox.cos.COSName)names.next();
                    var group = resources.getProperties(name) as org.apache.pdfbox.pdmodel.graphics.optionalcontent.PDOptionalContentGroup;
                    if (group != null)
                        layersList.Add(new Fensarex.StrakonInterfaces.TextManagement.StringPair(name.getName(), group.getName()));
                }
                page.Layers = layersList;
                pagesListCs.Add(page);
            }
            doc.close();
            // Pages is assigned only after every page is read, so the early return on a load
            // failure leaves it untouched.
            pagesList.Pages = pagesListCs;
        }
        #endregion........................................................................................

        #region 'Pdf-Output'

        #region 'Document preparing'

        /// <summary>
        /// Both content methods pass elements, layer name and scale factor unchanged to the
        /// DocumentBuilder singleton.
        /// </summary>
        protected override void PutContentElementsRangeToCurrentPage<T>(IList<T> range, string layerName, double scaleFactor = 1)
        {
            DocumentBuilder.GetInstance().PutContentElementsRangeToCurrentPage(range, layerName, scaleFactor);
        }

        protected override void PutContentElementToCurrentPage(BasicDataObject dataObject, string layerName, double scaleFactor = 1)
        {
            DocumentBuilder.GetInstance().PutContentElementToCurrentPage(dataObject, layerName, scaleFactor);
        }

        public override int AddNewPage(double pageWidth, double pageHeight, int pageRotateAngle)
        {
            // Picks the smallest whole user unit that brings the longest side to 508 or less. Both
            // sides are then divided by that unit and multiplied by K.
            const int iso_size_limit = 508;
            double user_units_per_page_longest_side = (pageWidth > pageHeight) ? pageWidth : pageHeight;
            double userUnits = user_units_per_page_longest_side / iso_size_limit;
            
            // Convert.ToInt32 rounds to the nearest integer, and the check below raises the result
            // whenever rounding went down, so together they give the ceiling. For example, a 1200
            // longest side gives 1200/508 ≈ 2.36, which rounds to 2 and is raised to 3. A side of
            // 1000 gives ≈ 1.97, which rounds to 2 and stays. A side of 200 gives ≈ 0.39, which
            // rounds to 0 and is raised to 1. _userUnit is kept because text export divides its
            // positions by it.
            _userUnit = Convert.ToInt32(userUnits);
            if (userUnits > _userUnit)
                _userUnit++;


            // PDF-User space converting from mm to points
             pageWidth = pageWidth / _userUnit * K;
             pageHeight = pageHeight / _userUnit * K;

             DocumentBuilder.GetInstance().CreatePage(new SizeF((float)pageWidth, (float)pageHeight), pageRotateAngle, _userUnit);

            // Always reports success; any failure inside CreatePage is not turned into a code
            // here.
            return (int)CompleteEnum.LneOK;
        }



        public override void AddLayerToPage(string layerNumber, string caption)
        {
            // A negative number marks the group as visible by default, and the sign is dropped
            // from its name. For example, "-12" gives group "12" on by default, and "12" gives
            // "12" off. Text that is not an integer makes int.Parse throw.
            var clLayerNumber = int.Parse(layerNumber);
            bool defaultState = false;
            if (clLayerNumber < 0)
            {
                defaultState = true;
                clLayerNumber = -1 * clLayerNumber;
            }
            string strLayerNumber = clLayerNumber.ToString();

            Fensarex.Pdf.PDFBox.DocumentBuilder.GetInstance().AddOptionalContentGroup(strLayerNumber, caption, defaultState);
        }

        /// <summary>
        /// Does nothing, so the call at the end of text export has no effect for this controller.
        /// </summary>
        protected override void ReOpenDocumentIfNeed(bool reopenViolent = false)
        {
            //do nothing
        }
        #endregion........................................................................................

        /// <summary>
        /// Null names report a filter error with a count of 0. An empty array takes the analyzer's
        /// extracted list itself. Otherwise a new list keeps objects on a named layer plus every
        /// object on the unordered layer. For example, names {"3"} keep objects whose LayerName is
        /// "3" or NameForNotOrdered.
        /// </summary>
        public override void PdfImportBegin(string[] layerNames, int importType, out int extractedCount, out int error)
        {
            if (layerNames == null)
            {
                error = (int)CompleteEnum.LneFilterError;
                extractedCount = 0;
                return;
            }

            if (layerNames.Length == 0)
            {
                ExtractedObjects = DocumentAnalyzer.GetInstance().ExtractedObjects;
            }
            else if (layerNames.Length != 0)
            {
                ExtractedObjects = DocumentAnalyzer.GetInstance().ExtractedObjects.Where(a => layerNames.Contains(a.LayerName) || a.LayerName == NameForNotOrdered).ToList();
            }
            extractedCount = ExtractedObjects.Count;
            error = (int)CompleteEnum.LneOK;
        }

        public override bool PdfImportEnd()
        {
            return true;
        }

        public override int PdfExportBegin()
        {
            // Sets up the stopwatch and log handle used later by PdfExportEnd. It also points
            // _exportRtf at the RTF parser below and starts the text transform as the identity
            // matrix.
            SW = new Stopwatch();
            SW.Start();

            Strakon.LogGet("Strakon.PDF", out PLog);
            Strakon.LogDebug(PLog, "PdfExportBegin PdfBox");

            _exportRtf = PdfExportRtf_RtfDomParser;
            _translateMaxrix = new Matrix();
            return DocumentBuilder.GetInstance().CreateDocument();
        }

        public override int PdfExportEnd()
        {
            var pdfProp = DocumentBuilder.GetInstance().StrakonPdfProperties;
            // PDF/A-1b output gets its settings from AddSettingsPdfA instead of the information
            // dictionary. Otherwise the builder's properties go in together with the current local
            // time, down to the minute.
            if (DocumentBuilder.GetInstance().StrakonPdfProperties.PdfA1b)
            {
                DocumentBuilder.GetInstance().AddSettingsPdfA();
            }
            else
            {
                #region add Document Information Dictionary 

                DateTime d = DateTime.Now;

                DocumentBuilder.GetInstance().AddDocumentInfo(pdfProp.Title, pdfProp.Creator, pdfProp.Author, pdfProp.Subject, pdfProp.Keywords, pdfProp.Producer, d.Year, d.Month, d.Day, d.Hour, d.Minute);

                #endregion

            }
            // The first reading covers everything since PdfExportBegin. Restart then zeroes the
            // watch, so the second reading covers saving alone.
            SW.Stop();
            Strakon.LogDebug(PLog, string.Format("Create Pdf - {0}ms", SW.ElapsedMilliseconds));
            SW.Restart();

            DocumentBuilder.GetInstance().SaveDocument(FullFileName);

            SW.Stop();
            Strakon.LogDebug(PLog, string.Format("Save Pdf - {0}ms", SW.ElapsedMilliseconds));
            DocumentBuilder.GetInstance().CloseDocument();

            Strakon.LogDebug(PLog, "PdfExportEnd");
            return 0;
        }

        #endregion

        /// <summary>
        /// Lays out RTF text against the screen Graphics of a temporary panel, so measurements
        /// follow the display's DPI. Each measured run is then turned into a TextElement in page
        /// coordinates and placed on the layer named by layerNumber in decimal.
        /// </summary>
        public override void PdfExportRtf_RtfDomParser(double x, double y, double width, double height, double angle, double scaleFactor, TextData textData, int layerNumber)
        {
            // The position is divided by the page's user unit, as the page size was in AddNewPage.
            // Width and height are left unscaled.
            if (_userUnit > 1)
            {
                x = x / _userUnit;
                y = y / _userUnit;
            }

            Panel p = new Panel();
            Graphics originalGraphics = Graphics.FromHwnd(p.Handle);

            double dpiAdjust = originalGraphics.DpiX / 25.4; //px (logical pixel) per millimeter
            double xPix = (x) * K;
            double yPix = (y) * K;

            // The box size is given to the analyzer in logical pixels. For example, a width of 50
            // at 96 DPI becomes 50 × 96 / 25.4 ≈ 189 pixels.
            int strInitWidth = (int)Math.Round(width * dpiAdjust);
            int strInitHeight = (int)Math.Round(height * dpiAdjust);

            RtfAnalyzer inner = new RtfAnalyzer();

            inner.PerformAnalysisRtfText(textData.Data, strInitWidth, strInitHeight, (float)angle, originalGraphics);
            List<TextElement> texts = new List<TextElement>();
            // Called once per text run from GetResults. Each run's offsets are added to the origin
            // in points, and Y is subtracted because the layout's Y grows downward while the
            // page's Y grows upward.
            RtfAnalyzer.rtfParamsToResultsDelegate toResults = (txt, paragraphIndex, lineIndex, font, fColor, bColor, blPoint, aPoint, dPoint, txtSize) =>
            {
                TextElement currText = new TextElement();
                currText.Text = txt;
                currText.PdfFontDescriptor = new PdfFontDescriptor(font.Name, font.Size, font.Style);
                PointF[] currBlPoint = new PointF[] { new PointF(blPoint.X + (float)xPix, (float)yPix - (blPoint.Y)) };
                _translateMaxrix.TransformPoints(currBlPoint);

                // Measured run sizes are scaled by 0.75, the same factor passed to GetResults.
                float sizeAdjust = 0.75f;
                // The background box starts at the descent point and spans the scaled width and
                // height. For example, a run of 100 by 20 gives a 75 by 15 box.
                var currBackGrd = new PointF[]
                { 
                    new PointF(dPoint.X + (float)xPix, (float)yPix - (dPoint.Y)),
                    new PointF(dPoint.X + (float)xPix + (txtSize.Width * sizeAdjust), (float)yPix - (dPoint.Y)),
                    new PointF(dPoint.X + (float)xPix + (txtSize.Width * sizeAdjust), (float)yPix - (dPoint.Y) + (txtSize.Height * sizeAdjust)),
                    new PointF(dPoint.X + (float)xPix, (float)yPix - (dPoint.Y) + (txtSize.Height * sizeAdjust)),
                };

                float onQtrAscentAdjust = 0.8f;
                // The underline sits 80% of the way from the descent point toward the baseline.
                // For example, descent Y 10 and baseline Y 0 give 10 − 10 × 0.8 = 2.
                float onHalfDescentLine = dPoint.Y - ((dPoint.Y - blPoint.Y) * onQtrAscentAdjust);

                var currUnderRange = new PointF[]
                {
                    new PointF(dPoint.X + (float)xPix, (float)yPix - (onHalfDescentLine)),
                    new PointF(dPoint.X + (float)xPix + (txtSize.Width * sizeAdjust), (float)yPix - (onHalfDescentLine)),
                    
                };

                // The line thickness is 5% of the scaled height. For example, a height of 20 gives
                // 20 × 0.05 × 0.75 = 0.75.
                currText.LineWidth = txtSize.Height * 0.05f * sizeAdjust;

                // This line lies two line widths lower than the underline range, and it is what
                // becomes UnderlinePoints.
                var currOverLine = new PointF[]
                { 
                    new PointF(currUnderRange[0].X, currUnderRange[0].Y - (currText.LineWidth * 2)),
                    new PointF(currUnderRange[1].X, currUnderRange[1].Y - (currText.LineWidth * 2)),
                };

                // The strike line lies a third of the scaled height above the bottom edge of the
                // background box.
                var currStrike = new PointF[]
                { 
                    new PointF(currBackGrd[0].X, currBackGrd[0].Y + (txtSize.Height / 3 * sizeAdjust)),
                    new PointF(currBackGrd[1].X, currBackGrd[1].Y + (txtSize.Height / 3 * sizeAdjust)),
                };

                // These are transformed only after the underline and strike were derived from
                // untransformed points, so all arrays end up in the same space as the baseline
                // point.
                _translateMaxrix.TransformPoints(currBackGrd);
                _translateMaxrix.TransformPoints(currOverLine);
                _translateMaxrix.TransformPoints(currStrike);

                currText.Location = new PointF(currBlPoint[0].X, currBlPoint[0].Y);
                // Page rotation and text angle add up. For example, a page at 90 with text at 15
                // gives 105.
                currText.RotationAngle = _pageRotateAngle + (float)angle;
                currText.Color = fColor;
                // Colors are compared by ARGB value, and a white background leaves BackColor
                // unset.
                if (bColor.ToArgb() != Color.White.ToArgb())
                    currText.BackColor = bColor;
                // Tag carries the transformed corners of the background box.
                currText.Tag = currBackGrd;
                currText.StrikeoutPoints = currStrike;
                currText.UnderlinePoints = currOverLine;
                texts.Add(currText);
            };
                
            // Line positions pass through unchanged.
            RtfAnalyzer.shiftLinePositionDelegate preLineAdjusment = (position, cellAscent, cellDescent, factor) =>
            {
                return position;
            };
            inner.GetResults(toResults, preLineAdjusment, 0.75f);
            originalGraphics.Dispose();
            p.Dispose();
            
            PutContentElementsRangeToCurrentPage<TextElement>(texts, layerNumber.ToString(), scaleFactor);
            ReOpenDocumentIfNeed(false);
            return;
        }

        /// <summary>
        /// For a page rotation of 90 or -90, the source is rotated and mirrored in place, and the
        /// new canvas swaps width and height. For example, 200 by 100 becomes 100 by 200. Any other
        /// angle copies the bitmap unrotated. The source bitmap is modified, and a new bitmap is
        /// returned.
        /// </summary>
        protected override System.Drawing.Bitmap PrepareBitmap4Container(Bitmap bmp)
        {
            RotateFlipType flipType = RotateFlipType.RotateNoneFlipNone;
            int width = bmp.Width;
            int height = bmp.Height;
            if (_pageRotateAngle == 90 || _pageRotateAngle == -90)
            {
                flipType = _pageRotateAngle == 90 ? RotateFlipType.Rotate90FlipX : RotateFlipType.Rotate270FlipX;
                width = bmp.Height;
                height = bmp.Width;
            }

            var newBitmap = new Bitmap(width, height);
            bmp.RotateFlip(flipType);

            var gr = Graphics.FromImage(newBitmap);

            gr.DrawImage(bmp, new Rectangle(0, 0, width, height));

            return newBitmap;
        }
    }
}
