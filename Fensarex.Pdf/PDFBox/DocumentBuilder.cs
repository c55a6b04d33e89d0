/*
 * Builds one PDF document with PDFBox through a single shared instance that owns the PDDocument,
 * its optional content groups (layers) and a per-document cache of embedded fonts, and hands page
 * drawing to a shared PageBuilder. The expected order of calls is CreateDocument, then CreatePage
 * for each page with PutContentElement... calls between them, then SaveDocument and CloseDocument.
 * Each element first opens its layer's marked content sequence. CreatePage and SaveDocument close
 * that sequence before ending a page's content stream. Font lookup uses a static table of
 * installed typefaces, filled once from a file written by an external translator process. Arcs are
 * drawn as up to eight cubic Bezier segments.
 */
using java.io;
using org.apache.xmpbox.xml;
using org.apache.pdfbox.cos;
using org.apache.pdfbox.pdmodel.common;
using org.apache.pdfbox.pdmodel.font;
using System;
using System.Collections.Generic;
using Fensarex.Pdf.GlyphTypefaceBridge;
using System.Drawing;
using org.apache.pdfbox.pdmodel.graphics.color;
using org.apache.pdfbox.pdmodel.graphics.optionalcontent;
using org.apache.xmpbox;
using System.Linq;
using System.Collections;
using Fensarex.Pdf.DataExchangeModels;
using System.Drawing.Drawing2D;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using System.IO;
using Fensarex.StrakonUtil;
using org.apache.xmpbox.schema;

namespace Fensarex.Pdf.PDFBox
{

    public class DocumentBuilder
    {

        #region Fields

        /// <summary>
        /// Created by the first GetInstance call and returned by every later one, so the fields
        /// below are reused from one document to the next and reset by CreateDocument and
        /// CloseDocument.
        /// </summary>
        static DocumentBuilder Instance = null;
        /// <summary>
        /// Null until CreateDocument runs and again after CloseDocument; every method that uses it
        /// must be called between those two.
        /// </summary>
        org.apache.pdfbox.pdmodel.PDDocument _doc = null;
        /// <summary>
        /// Created lazily by the first AddOptionalContentGroup call of a document and set on its
        /// catalog; reset to null per document.
        /// </summary>
        PDOptionalContentProperties _ocProps = null;
        /// <summary>
        /// Maps the caller's layer key to its group; BeginMarkedContentSequence looks up this key,
        /// not the caption shown in the viewer.
        /// </summary>
        Dictionary<string, PDOptionalContentGroup> _oCGrMap = null;
        /// <summary>
        /// Each font file is loaded into the document once and then reused; recreated in
        /// CreateDocument because a loaded PDFont is tied to the PDDocument it was loaded into.
        /// </summary>
        Dictionary<GlyphTypefaceInfoType, PDFont> _pdFontsMap = null;
        /// <summary>
        /// Family name to its typefaces. It stays null when the translator executable is missing,
        /// and it is empty when the translator fails; in both cases FontToPDFont returns Helvetica.
        /// </summary>
        static Dictionary<string, List<GlyphTypefaceInfoType>> FontName2GtfInfo = null;

        #endregion Fields

        #region Properties 

        /// <summary>
        /// Pages created since CreateDocument; CreatePage uses a value above 0 to know that a
        /// previous page must be closed first.
        /// </summary>
        internal int PagesCount { get; private set; }

        /// <summary>
        /// Read in CreateDocument; AddSettingsPdfA takes its XMP values from here, and
        /// AddOptionalContentGroup checks its PDF/A and layer flags.
        /// </summary>
        internal PDFProperties StrakonPdfProperties { get; private set; }

        /// <summary>
        /// Key of the layer whose marked content sequence is open on the current page, or empty
        /// when none is open.
        /// </summary>
        internal string CurrentOCGrKey { get; private set; }

        public PageBuilder PageBuilder { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only the first call fills the font table. If that leaves the table null, for example
        /// because the executable is missing, later calls never retry, because Instance is already
        /// set.
        /// </summary>
        public static DocumentBuilder GetInstance()
        {
            if (Instance == null)
            {
                Instance = new DocumentBuilder();
                Instance.PageBuilder = PageBuilder.GetInstance();
                InitFilesForFontsByFile();
            }

            return Instance;
        }

        /// <summary>
        /// Runs the translator in mode 0 so it writes the installed typefaces to a temp file, reads
        /// that file and groups the entries by family name. It then deletes the temp file. The
        /// table is filled only once per process.
        /// </summary>
        static void InitFilesForFontsByFile()
        {
            string path = Strakon.GetDirectory("glyphtypefacetranslator.exe", 0, true, false);
            // The log handle is fetched right before logging. The table stays null in this case.
            if (!System.IO.File.Exists(path))
            {
                Strakon.LogGet("Strakon.PDF", out PdfController.PLog);
                Strakon.LogDebug(PdfController.PLog, $"Die Datei {path} wurde nicht gefunden.");
                return;
            }

            // Comes after the file check, so a table that already exists is kept, even an empty
            // one from a failed run.
            if (FontName2GtfInfo != null)
                return;

            // Created before the process runs, so a failed start, an exception or a nonzero exit
            // leaves an empty table rather than null.
            FontName2GtfInfo = new Dictionary<string, List<GlyphTypefaceInfoType>>();

            string translatedGtfsFile = Strakon.GetStrakonTempPath("translated.gtfs");
            System.Diagnostics.Process extractor = new System.Diagnostics.Process();
            // The output path is quoted so that a temp path with spaces stays one argument.
            extractor.StartInfo = new System.Diagnostics.ProcessStartInfo(path,
                $"-mode 0 -tmpPath \"{translatedGtfsFile}\"");
            extractor.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            try
            {
                // The polling loop that follows waits until the process has ended, so the file is
                // complete before it is read. A nonzero exit code leaves the table empty.
                if (!extractor.Start())
                    return;

                while (!extractor.HasExited) ;
                if (extractor.ExitCode != 0)
                    return;
            }
            catch
            {
                // Any exception while starting or querying the process is logged as access denied
                // and leaves the table empty.
                Strakon.LogGet("Strakon.PDF", out PdfController.PLog);
                Strakon.LogDebug(PdfController.PLog, $"Zugriff auf Datei {path} wurde verweigert.");
                return;
            }

            var glyphTypefaceLBCollection = FontFamiliesType.ReadFromBinaryFile(translatedGtfsFile);

            // Replaces the dictionary made above, which is still empty here.
            FontName2GtfInfo = new Dictionary<string, List<GlyphTypefaceInfoType>>();

            foreach(var font in glyphTypefaceLBCollection.Entries)
            {
                // Entries with the same family name are merged, so a name that appears twice keeps
                // the typefaces of both entries.
                if (!FontName2GtfInfo.ContainsKey(font.Name))
                    FontName2GtfInfo.Add(font.Name, new List<GlyphTypefaceInfoType>());

                for (int i = 0; i < font.GlyphTypeFaces.Count; i++)
                {
                    // The style comparison ignores case, so "regular" and "REGULAR" both become
                    // "Normal", the spelling FontToPDFont builds for a regular descriptor. Other
                    // styles such as "Italic" stay unchanged.
                    if (font.GlyphTypeFaces[i].FontStyle.ToUpper() == "REGULAR")
                        font.GlyphTypeFaces[i].FontStyle = "Normal";
                }

                FontName2GtfInfo[font.Name].AddRange(font.GlyphTypeFaces);
            }

            System.IO.File.Delete(translatedGtfsFile);
        }

        static void InitFilesForFontsByPipe()
        {
        }

        #region Internal Methode 

        /// <summary>
        /// Resolves a descriptor in steps, each tried only when the one before found nothing. First
        /// it looks for a typeface whose localized name equals the descriptor name. Next it looks
        /// for a family with that name and a typeface matching its style. Then it takes that
        /// family's typeface with equal FontStyle and FontWeight, or else the family's first
        /// typeface. Last comes the standard Helvetica, which is also the result when the table is
        /// null.
        /// </summary>
        internal PDFont FontToPDFont(PdfFontDescriptor fontDescriptor)
        {
            // Loads the typeface's file as a Type0 font into the current document the first time
            // it is seen and reuses the cached PDFont after that. CreateDocument must have run so
            // that the cache and document exist.
            Func<GlyphTypefaceInfoType, PDFont> loadPDFontFromGtf = (gtf) => 
            {
                if (gtf == null)
                {
                    return org.apache.pdfbox.pdmodel.font.PDType1Font.HELVETICA;
                }

                //Der zum GTF gehörende PDFont muss eingebettet werden.
                if (_pdFontsMap.ContainsKey(gtf) == false)
                {
                    // The file is read from FontUri on disk. A missing file throws out of
                    // FontToPDFont instead of falling back to Helvetica.
                    InputStream pdFontInputStream = new FileInputStream(gtf.FontUri);
                    PDType0Font font0 = PDType0Font.load(_doc, pdFontInputStream);
                    _pdFontsMap.Add(gtf, font0);
                }

                if (_pdFontsMap[gtf] == null)
                {
                    return org.apache.pdfbox.pdmodel.font.PDType1Font.HELVETICA;
                }
                else
                    return _pdFontsMap[gtf];
            };


            if (FontName2GtfInfo != null)
            {
                // Searches every family, not only one with the descriptor's name. Names are
                // compared with ==, so the match is exact and case-sensitive.
                var fontKVPair = FontName2GtfInfo.FirstOrDefault(a => a.Value.FirstOrDefault(b => b.LocalizedName == fontDescriptor.Name) != null);

                if (fontKVPair.Key!=null && fontKVPair.Value != null)
                {
                    // Picks the matching typeface again inside the family that was found.
                    var gtf = fontKVPair.Value.FirstOrDefault(c => c.LocalizedName == fontDescriptor.Name);

                    return loadPDFontFromGtf(gtf);
                }

                // System.Drawing style flags become text, for example Bold | Italic gives "Bold,
                // Italic", and Regular becomes "Normal" to match the table's spelling.
                string fs = fontDescriptor.Style.ToString().ToUpper() == "REGULAR" 
                    ? "Normal" 
                    : fontDescriptor.Style.ToString();

                // The family name must equal the descriptor name, and the family must hold a
                // typeface whose FontStyle equals the whole style text.
                fontKVPair = FontName2GtfInfo.FirstOrDefault(a => a.Key == fontDescriptor.Name &&
                a.Value.FirstOrDefault(b => b.FontStyle.Equals(fs)) != null);

                if (fontKVPair.Key != null && fontKVPair.Value != null)
                {
                    foreach (var gtf in fontKVPair.Value)
                    {
                        // A typeface qualifies when its FontStyle and any weight other than
                        // "Normal" occur in the style text. Example with fs "Italic": style
                        // "Italic" weight "Bold" is skipped, and style "Italic" weight "Normal" is
                        // returned.
                        if (fs.Contains(gtf.FontStyle))
                        {
                            if (gtf.FontWeight != "Normal" && !fs.Contains(gtf.FontWeight))
                            {
                                continue;
                            }
                            else
                            {
                                return loadPDFontFromGtf(gtf);
                            }
                        }
                    }
                }

                // Uses the descriptor's own FontStyle and FontWeight properties rather than the
                // Style flags, and takes the family's first typeface when none match exactly.
                fontKVPair = FontName2GtfInfo.FirstOrDefault(a => a.Key == fontDescriptor.Name && a.Value.Count > 0);

                if (fontKVPair.Key != null && fontKVPair.Value != null)
                {
                    foreach (var gtf in fontKVPair.Value)
                    {
                        if (fontDescriptor.FontStyle == gtf.FontStyle && fontDescriptor.FontWeight == gtf.FontWeight)
                        {
                            return loadPDFontFromGtf(gtf);
                        }
                    }
                        return loadPDFontFromGtf(fontKVPair.Value[0]);
                }
            }


            // Reached when the table is null or no localized name or family name matches.
            return org.apache.pdfbox.pdmodel.font.PDType1Font.HELVETICA;
        }

        #endregion Internal Methods

        #region Public Methods

        /// <summary>
        /// Returns 1 when a new PDDocument was created and 0 when creation throws. Settings, font
        /// cache, layer state and page count are all reset here.
        /// </summary>
        public int CreateDocument()
        {
            var strakonPdfProperties = new PDFProperties();
            Strakon.GetPdfProperties(out strakonPdfProperties);
            StrakonPdfProperties = strakonPdfProperties;
            _pdFontsMap = new Dictionary<GlyphTypefaceInfoType, PDFont>();

            try
            {
                _ocProps = null;
                CurrentOCGrKey = string.Empty;
                _oCGrMap = new Dictionary<string, PDOptionalContentGroup>();
                _doc = new org.apache.pdfbox.pdmodel.PDDocument();
                PagesCount = 0;
                if (_doc != null)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// The month is 1-based but java.util.Calendar counts months from 0, hence month - 1; for
        /// example 3 becomes 2 for March. Seconds are set to 0, while milliseconds stay at those of
        /// the current time.
        /// </summary>
        public void AddDocumentInfo(string title, string creator, string author, string subject, string keywords, string producer, int year, int month, int day, int hour, int minute)
        {
            org.apache.pdfbox.pdmodel.PDDocumentInformation docInfo = _doc.getDocumentInformation();
            docInfo.setTitle(title);
            docInfo.setCreator(creator);
            docInfo.setAuthor(author);
            docInfo.setSubject(subject);
            docInfo.setKeywords(keywords);
            docInfo.setProducer(producer);
            java.util.Calendar cal = java.util.Calendar.getInstance();
            cal.set(year, month - 1, day, hour, minute, 0);
            docInfo.setCreationDate(cal);
        }

        /// <summary>
        /// Writes XMP metadata that declares PDF/A part 1, conformance B, from the settings read in
        /// CreateDocument. It then removes UserUnit entries of 1 or less from the pages that exist
        /// at the time of the call and adds an sRGB output intent. Pages created later are not
        /// checked.
        /// </summary>
        public void AddSettingsPdfA()
        {
            XMPMetadata xmp = XMPMetadata.createXMPMetadata();

            DublinCoreSchema dc = xmp.createAndAddDublinCoreSchema();
            dc.setTitle(StrakonPdfProperties.Title);
            dc.addCreator(StrakonPdfProperties.Author);
            dc.setDescription(StrakonPdfProperties.Subject);

            AdobePDFSchema pdf = xmp.createAndAddAdobePDFSchema();
            pdf.setProducer(StrakonPdfProperties.Producer);
            pdf.setKeywords(StrakonPdfProperties.Keywords);

            DateTime cDateTime = System.DateTime.Now;
            var cal = java.util.Calendar.getInstance();
            // Creation and modify dates are the same moment. Seconds and milliseconds keep the
            // values from getInstance, and the month is again shifted to Java's 0-based count.
            cal.set(cDateTime.Year, cDateTime.Month - 1, cDateTime.Day, cDateTime.Hour, cDateTime.Minute);

            XMPBasicSchema basic = xmp.createAndAddXMPBasicSchema();
            basic.setCreateDate(cal);
            basic.setCreatorTool(StrakonPdfProperties.Creator);
            basic.setModifyDate(cal);

            PDFAIdentificationSchema id = xmp.createAndAddPFAIdentificationSchema();
            id.setPart(new java.lang.Integer(1));
            id.setConformance("B");

            XmpSerializer serializer = new org.apache.xmpbox.xml.XmpSerializer();
            java.io.ByteArrayOutputStream baos = new java.io.ByteArrayOutputStream();
            serializer.serialize(xmp, baos, true);

            PDMetadata res = new PDMetadata(_doc);
            res.importXMPMetadata(baos.toByteArray());
            _doc.getDocumentCatalog().setMetadata(res);

            // Only entries with a unit of 1 or less are removed. For the default unit of 1.0 the
            // page size stays the same; larger units remain.
            foreach (org.apache.pdfbox.pdmodel.PDPage item in _doc.getPages())
            {
                COSDictionary dict = item.getCOSObject();
                if (dict != null)
                {
                    if (dict.containsKey(COSName.USER_UNIT))
                    {
                        if (item.getUserUnit() <= 1.0f)
                        {
                            dict.removeItem(COSName.USER_UNIT);
                        }
                    }
                }
            }

            // > Erzeugen einer OutputIntent 
            // https://www.color.org/srgbprofiles.xalter
            InputStream colorProfile = new FileInputStream(Path.Combine(Config.StrakonLocalRootDataDirectory, "sRGB.icc"));

            // The ICC profile is read from sRGB.icc in the local data directory. If that file is
            // missing, the constructor of the input stream throws before any output intent is
            // added.
            org.apache.pdfbox.pdmodel.graphics.color.PDOutputIntent outputIntent = new org.apache.pdfbox.pdmodel.graphics.color.PDOutputIntent(_doc, colorProfile);
            outputIntent.setInfo("sRGB IEC61966-2.1");
            outputIntent.setOutputCondition("sRGB IEC61966-2.1");
            outputIntent.setOutputConditionIdentifier("sRGB IEC61966-2.1");
            outputIntent.setRegistryName("http://www.color.org");

            _doc.getDocumentCatalog().addOutputIntent(outputIntent);
        }

        /// <summary>
        /// Points the shared PageBuilder at the current document on every call. The new page gets
        /// the given size, rotation and user unit and is left open for editing.
        /// </summary>
        public void CreatePage(System.Drawing.SizeF size, int pageRotateAngle, float userUnit)
        {
            // Closes the open layer sequence and the content stream of the previous page before
            // opening a new one, so the next element opens its layer again on the new page. The
            // first page has none to close.
            PageBuilder.Doc = _doc;

            if (PagesCount > 0)
            {
                EndMarkedContentSequence();
                PageBuilder.EndEdit();
            }

            PageBuilder.CreatePage(size, pageRotateAngle, userUnit);
            PageBuilder.BeginEdit();
            // Counted only after the page is open, so the next call sees a value above 0 and
            // closes this page.
            PagesCount += 1;
        }

        /// <summary>
        /// Closes the open layer and the last page's content stream, which CreatePage leaves open.
        /// It then sets the header version to 1.7, serializes the document in memory and writes the
        /// bytes to disk. FileMode.CreateNew throws if a file already exists at the path.
        /// </summary>
        public void SaveDocument(string path)
        {
            EndMarkedContentSequence();
            PageBuilder.EndEdit();
            _doc.getDocument().setVersion(1.7f);

            java.io.ByteArrayOutputStream bos = new java.io.ByteArrayOutputStream();
            _doc.save(bos);

            byte[] content = bos.toByteArray();

            FileStream stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite);
            stream.Write(content, 0, content.Length);
            stream.Close();

            bos.flush();
            bos.close();
        }

        /// <summary>
        /// Must follow CreateDocument, since _doc and _oCGrMap are dereferenced here. The font
        /// cache and PagesCount are reset only by the next CreateDocument.
        /// </summary>
        public void CloseDocument()
        {
            _doc.close();
            _doc = null;
            _ocProps = null;
            _oCGrMap.Clear();
            CurrentOCGrKey = string.Empty;
        }

        /// <summary>
        /// The layer is opened before the element type is checked. Only the TextElement branch
        /// draws anything, handling each element in the same way.
        /// </summary>
        public void PutContentElementsRangeToCurrentPage<T>(IList<T> range, string layerName, double scaleFactor)
        {
            BeginMarkedContentSequence(layerName);
            if (typeof(GraphicObject).IsAssignableFrom(typeof(T)))
            {

            }
            else if (typeof(TextElement).IsAssignableFrom(typeof(T)))
            {
                foreach (var obj in range)
                {

                    string text = (obj as TextElement).Text;
                    PDFont font = FontToPDFont((obj as TextElement).PdfFontDescriptor);
                    float fontSize = (obj as TextElement).PdfFontDescriptor.Size;
                    PointF location = (obj as TextElement).Location;
                    float RotationAngle = (obj as TextElement).RotationAngle;
                    Matrix rotMatrix = new Matrix();
                    // Tag must hold a PointF array that becomes the background polygon, with the
                    // rotation pivot as its first point. The array is rotated in place by
                    // RotationAngle degrees, so Tag itself changes. Any other Tag type throws on
                    // the cast.
                    PointF[] tagContent = (PointF[])(obj as TextElement).Tag;
                    rotMatrix.RotateAt(RotationAngle, tagContent[0]);
                    rotMatrix.TransformPoints(tagContent);

                    if (!(obj as TextElement).BackColor.IsEmpty)
                    {
                        List<PointF[]> points = new List<PointF[]>();
                        points.Add(tagContent);
                        // A fill-only polygon: line width 0, an empty stroke color and one sub
                        // polygon.
                        PageBuilder.AddPolygonToPage(points.GetEnumerator(), 0, Color.Empty, (obj as TextElement).BackColor, 1);
                    }

                    // True only when the descriptor asks for italic and the resolved font is not
                    // italic itself, for example when Helvetica is the fallback for an italic
                    // request.
                    bool isFontItalic = (obj as TextElement).PdfFontDescriptor.Style.HasFlag(FontStyle.Italic) && !font.getFontDescriptor().isItalic();
                    PageBuilder.AddTextToPage(text, font, fontSize, (obj as TextElement).Color, location, location, RotationAngle, isFontItalic);
                    if ((obj as TextElement).PdfFontDescriptor.Style.HasFlag(FontStyle.Underline))
                    {
                        // Rotated with the same matrix as the background so the line follows the
                        // text. The points array is changed in place and drawn with the element's
                        // LineWidth and text color.
                        PointF[] underlinePts = (obj as TextElement).UnderlinePoints;
                        rotMatrix.TransformPoints(underlinePts);
                        PageBuilder.AddLineToPage(underlinePts[0], underlinePts[1], (obj as TextElement).LineWidth, (obj as TextElement).Color);
                    }

                    if ((obj as TextElement).PdfFontDescriptor.Style.HasFlag(FontStyle.Strikeout))
                    {
                        // Handled like the underline, using the StrikeoutPoints array.
                        PointF[] strikeoutPts = (obj as TextElement).StrikeoutPoints;
                        rotMatrix.TransformPoints(strikeoutPts);
                        PageBuilder.AddLineToPage(strikeoutPts[0], strikeoutPts[1], (obj as TextElement).LineWidth, (obj as TextElement).Color);

                    }
                }
            }
            else if (typeof(BitmapContainer).IsAssignableFrom(typeof(T)))
            {

            }
        }

        /// <summary>
        /// Returns Empty unless Tag is a RectangleF with nonzero width. For example, Location (10,
        /// 20) with Tag (2, 5, 30, 8) gives (12, 15, 30, 8).
        /// </summary>
        System.Drawing.RectangleF CreateLayoutRectangle(TextElement te)
        {
            if (te.Tag == null || te.Tag is System.Drawing.RectangleF == false)
            {
                return RectangleF.Empty;
            }

            System.Drawing.RectangleF rotationRect = (System.Drawing.RectangleF)te.Tag;

            if (rotationRect.Width == 0)
            {
                return RectangleF.Empty;
            }
            // in Strakon Y zeigt nach oben und im C# nach unten, deshalb Minus
            var x = te.Location.X + rotationRect.X;
            var y = te.Location.Y - rotationRect.Y;

            return new System.Drawing.RectangleF(x, y, rotationRect.Width, rotationRect.Height);
        }

        /// <summary>
        /// Angles are in degrees and measured from the positive x axis around center. d2 and d3
        /// form the point where the tangents at both ends meet. The control points sit on those
        /// tangents at multiplier times the tangent length, which gives the usual
        /// 4/3·tan(sweep/4)·radius distance. Example: radius 1, start 0°, sweep 90° gives P0 (1,0),
        /// intersection (1,1), multiplier 0.5523, P1 (1,0.5523), P2 (0.5523,1) and P3 (0,1). The
        /// arc code keeps each sweep at 45° or less, far from the half-sweep of 90° where the
        /// cosine is 0.
        /// </summary>
        CubicBezierCurve Arc2CubicBezierCurve(PointF center, float radius, float startAngle, float sweepAngle)
        {
            CubicBezierCurve curve = new CubicBezierCurve();

            double angleStart = startAngle * Math.PI / 180;
            double angleEnd = (startAngle + sweepAngle) * Math.PI / 180;
            double angleTopPoint = (startAngle + sweepAngle / 2) * Math.PI / 180;
            double totalSweep = sweepAngle * Math.PI / 180;

            double x_start = radius * Math.Cos(angleStart);
            double y_start = radius * Math.Sin(angleStart);
            double x_end = radius * Math.Cos(angleEnd);
            double y_end = radius * Math.Sin(angleEnd);

            PointF P0 = new PointF((float)x_start + center.X, (float)y_start + center.Y);
            PointF P3 = new PointF((float)x_end + center.X, (float)y_end + center.Y);

            double top_point_X = radius * Math.Cos(angleTopPoint);
            double top_point_Y = radius * Math.Sin(angleTopPoint);
            double d2 = top_point_X / Math.Cos(totalSweep / 2);
            double d3 = top_point_Y / Math.Cos(totalSweep / 2);
            double dX = d2 - x_start;
            double dY = d3 - y_start;

            double dX2 = x_end - d2;
            double dY2 = y_end - d3;

            double multiplier = 4 / (3 / Math.Cos(totalSweep / 2) + 3);

            double X1 = dX * multiplier;
            double Y1 = dY * multiplier;
            double X2 = dX2 * multiplier;
            double Y2 = dY2 * multiplier;

            PointF P1 = new PointF(center.X + (float)(x_start + X1), center.Y + (float)(y_start + Y1));
            PointF P2 = new PointF(center.X + (float)(x_end - X2), center.Y + (float)(y_end - Y2));

            curve.StartPoint = P0;
            curve.EndPoint = P3;
            curve.StartControl = P1;
            curve.EndControl = P2;

            return curve;
        }

        /// <summary>
        /// Fügt ein neues BasicDataObject zur aktuellen Seite hinzu.
        /// </summary>
        /// <param name="dataObject">Das hinzuzufügende BasicDataObject. (Alle Koordinaten müssen relativ zum grafischen Nullpunkt sein.)</param>
        public void PutContentElementToCurrentPage(BasicDataObject dataObject, string layerName, double scaleFactor)
        {
            // A layer name that is not registered through the three-argument
            // AddOptionalContentGroup closes any open sequence and opens none, so the element is
            // drawn outside every layer.
            BeginMarkedContentSequence(layerName);
            if (dataObject is Fensarex.Pdf.DataExchangeModels.PolyLine)
            {
                PageBuilder.AddPolyLineToPage((dataObject as PolyLine).Points.ToArray(), (float)(dataObject as GraphicObject).LineWidth,
                    (int)(dataObject as GraphicObject).LineCap, (dataObject as GraphicObject).StrokeColor);
            }
            else if (dataObject is Polygon)
            {
                IEnumerator enu = (dataObject as Polygon).GetPointsEnumerator();
                PageBuilder.AddPolygonToPage(enu, (float)(dataObject as GraphicObject).LineWidth,
                    (dataObject as GraphicObject).StrokeColor, (dataObject as GraphicObject).FillColor, (dataObject as Polygon).SubPolygonsCount);
            }
            else if (dataObject is Fensarex.Pdf.DataExchangeModels.Rectangle)
            {

            }
            else if (dataObject is Arc)
            {
                // Splits the arc into segments of at most 45° each, so every segment keeps the
                // Bezier error small. Rounding to 5 decimals keeps a sweep like 45.0000001 in the
                // lower band. A negative (clockwise) sweep is banded by its size; a sweep of 0
                // matches no band and falls back to one curve.
                double totalAngle = Math.Round(Math.Abs((dataObject as Arc).SweepAngle), 5);
                int num_bezier_curves = 1;

                if (totalAngle > 0 && totalAngle <= (360f / 8))
                {
                    num_bezier_curves = 1;
                }
                else if (totalAngle > (360f / 8) && totalAngle <= 90)
                {
                    num_bezier_curves = 2;
                }
                else if (totalAngle > 90 && totalAngle <= (3 * 360f / 8))
                {
                    num_bezier_curves = 3;
                }
                else if (totalAngle > (3 * 360f / 8) && totalAngle <= 180)
                {
                    num_bezier_curves = 4;
                }
                else if (totalAngle > 180 && totalAngle <= (5 * 360f / 8))
                {
                    num_bezier_curves = 5;
                }
                else if (totalAngle > (5 * 360f / 8) && totalAngle <= 270)
                {
                    num_bezier_curves = 6;
                }
                else if (totalAngle > 270 && totalAngle <= (7 * 360 / 8))
                {
                    num_bezier_curves = 7;
                }
                else if (totalAngle > (7 * 360 / 8) && totalAngle <= 360)
                {
                    num_bezier_curves = 8;
                }
                else if (totalAngle > 360)
                {
                    num_bezier_curves = 8;
                    // Sweeps above 360° are clamped to a full circle of eight 45° segments.
                    totalAngle = 360;
                }

                // Example: a 100° arc gets 3 segments of 33.33333° each, a -100° arc 3 of
                // -33.33333° each.
                double curveSweep = Math.Round(Math.Sign((dataObject as Arc).SweepAngle) * totalAngle / num_bezier_curves, 5);

                // A single segment is drawn as a complete path; otherwise the first segment starts
                // it.
                PageBuilder.PositionInPath position = num_bezier_curves == 1
                    ? PageBuilder.PositionInPath.Alone
                    : PageBuilder.PositionInPath.First;

                for (int i = 0; i < num_bezier_curves; i++)
                {
                    // Example: a 100° arc starting at 10° gives segment starts of 10°, 43.33333°
                    // and 76.66667°, and the last segment ends at about 110°.
                    double currentAngle = (dataObject as Arc).StartAngle + curveSweep * i;
                    double currentSweep = curveSweep;
                    CubicBezierCurve cbc = Arc2CubicBezierCurve((dataObject as Arc).Center,
                        (dataObject as Arc).Radius, (float)currentAngle, (float)currentSweep);

                    // With 3 segments the positions are First, InBetween, Last; with 2 they are
                    // First, Last. This tells PageBuilder where each segment sits in the sequence.
                    if (i > 0 && i < num_bezier_curves - 1)
                    {
                        position = PageBuilder.PositionInPath.InBetween;
                    }
                    else if(i != 0 && i == num_bezier_curves - 1)
                    {
                        position = PageBuilder.PositionInPath.Last;
                    }

                    // Every segment is drawn in Stroke mode with the arc's line width and colors.
                    PageBuilder.AddCubicBezierCurveToPage(cbc.StartPoint, cbc.StartControl,
                        cbc.EndControl, cbc.EndPoint, (float)((dataObject as Arc).LineWidth), (dataObject as Arc).StrokeColor,
                        (dataObject as Arc).FillColor, position, PageBuilder.DrawMode.Stroke, false);
                }
            }
            else if(dataObject is CubicBezierCurve)
            {
                PageBuilder.AddCubicBezierCurveToPage((dataObject as CubicBezierCurve).StartPoint, (dataObject as CubicBezierCurve).StartControl, 
                    (dataObject as CubicBezierCurve).EndControl, (dataObject as CubicBezierCurve).EndPoint, 
                    (float)((dataObject as Arc).LineWidth), (dataObject as Arc).StrokeColor, (dataObject as Arc).FillColor, PageBuilder.PositionInPath.Alone, PageBuilder.DrawMode.Stroke, false);
            }
            else if (dataObject is TextElement)
            {
                // Unlike the range method, this draws only the glyphs: no background polygon,
                // underline or strikeout is added here.
                string text = (dataObject as TextElement).Text;
                Color strokeColor = (dataObject as TextElement).Color;
                PDFont font = FontToPDFont((dataObject as TextElement).PdfFontDescriptor);
                float fontSize = (dataObject as TextElement).PdfFontDescriptor.Size;
                PointF location = (dataObject as TextElement).Location;
                float RotationAngle = (dataObject as TextElement).RotationAngle;

                bool isFontItalic = (dataObject as TextElement).PdfFontDescriptor.Style.HasFlag(FontStyle.Italic) && !font.getFontDescriptor().isItalic();
                PageBuilder.AddTextToPage(text, font, fontSize, strokeColor, location, location, RotationAngle, isFontItalic);
            }
            else if (dataObject is BitmapContainer)
            {
                // The bitmap is placed at Location and scaled to ObjectSize.
                PageBuilder.AddImageToPage((dataObject as BitmapContainer).Bitmap, 
                    (dataObject as BitmapContainer).Location, (dataObject as BitmapContainer).ObjectSize.Width, (dataObject as BitmapContainer).ObjectSize.Height);
            }
        }

        public void AddU3dToPage()
        {
            PageBuilder.AddU3dToPage();
        }

        /// <summary>
        /// Unlike the overload below, it ignores the PDF/A and layer settings and does not register
        /// the group in _oCGrMap, so BeginMarkedContentSequence never opens a group added here.
        /// </summary>
        public void AddOptionalContentGroup(string name)
        {
            if (_ocProps == null)
            {
                var catalog = _doc.getDocumentCatalog();
                _ocProps = new PDOptionalContentProperties();
                catalog.setOCProperties(_ocProps);
            }

            if (_ocProps.hasGroup(name))
            {
                PDOptionalContentGroup group = new PDOptionalContentGroup(name);
                _ocProps.addGroup(group);
            }
            else
            {
                PDOptionalContentGroup group = new PDOptionalContentGroup(name);
                _ocProps.addGroup(group);
            }
        }

        public void AddOptionalContentGroup(string name, string caption, bool isOff = false)
        {
            // PDF/A-1 does not allow optional content, so with PdfA1b set, or when layers are not
            // taken over, no group is created. Every later element is then drawn without layers.
            if(StrakonPdfProperties.PdfA1b || !StrakonPdfProperties.TakeOverLayers)
            {
                return;
            }

            // A duplicate key is logged and ignored, so the first caption and on/off state are
            // kept.
            if(_oCGrMap.ContainsKey(name))
            {
                string s = string.Format($"The group {name} already exists");
                Strakon.LogDebug(PdfController.PLog, s);
                return;
            }

            if (_ocProps == null)
            {
                org.apache.pdfbox.pdmodel.PDDocumentCatalog catalog = _doc.getDocumentCatalog();
                _ocProps = new PDOptionalContentProperties();
                catalog.setOCProperties(_ocProps);
            }

            // The caption is the name shown in the viewer, while the key stays internal; isOff
            // disables the group by that caption.
            PDOptionalContentGroup gr = new PDOptionalContentGroup(caption);
            _ocProps.addGroup(gr);

            if (isOff)
            {
                _ocProps.setGroupEnabled(caption, false);
            }

            _oCGrMap.Add(name, gr);
        }

        /// <summary>
        /// Keeps at most one sequence open. Example with calls A, A, B, "": A opens; the second A
        /// changes nothing; B closes A and opens B; "" closes B. An unknown name closes the current
        /// sequence and opens none.
        /// </summary>
        public void BeginMarkedContentSequence(string name)
        {
            if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(CurrentOCGrKey))
            {
                return;
            }
            else if (string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(CurrentOCGrKey))
            {
                EndMarkedContentSequence();
                return;
            }
            else if (!string.IsNullOrEmpty(name) && string.IsNullOrEmpty(CurrentOCGrKey))
            {
                if (!_oCGrMap.ContainsKey(name))
                    return;
            }
            else if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(CurrentOCGrKey))
            {
                if(name == CurrentOCGrKey)
                {
                    return;
                }
                else if(name != CurrentOCGrKey)
                {
                    EndMarkedContentSequence();

                    if (!_oCGrMap.ContainsKey(name))
                        return;
                }
            }

            // Reached only when name is non-empty, registered and different from the open key.
            var group = _oCGrMap[name];

            PageBuilder.BeginMarkedContentSequence(group);

            CurrentOCGrKey = name;
        }

        /// <summary>
        /// Does nothing when no sequence is open, so repeated calls close only once.
        /// </summary>
        public void EndMarkedContentSequence()
        {
            if (string.IsNullOrEmpty(CurrentOCGrKey))
            {
                return;
            }

            PageBuilder.EndMarkedContentSequence();

            CurrentOCGrKey = string.Empty;

        }

        public void BeginEditPage()
        {
            // CreatePage already opens each page for editing.
            PageBuilder.BeginEdit();
        }

        public void EndEditPage()
        {
            // CreatePage and SaveDocument already end editing themselves, after closing the open
            // layer.
            PageBuilder.EndEdit();
        }

        #endregion Public Methods

        #endregion Methods

    }

}
