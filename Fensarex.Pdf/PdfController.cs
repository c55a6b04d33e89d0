/*
 * Converts drawing primitives sent through the Strakon service into PDF data-exchange objects, and
 * converts objects extracted from a PDF back into Strakon point groups, arcs and texts. The
 * primitives are lines, polylines, arcs, filled surfaces, images, TrueType text and RTF text. Most
 * export methods follow one path: divide by _userUnit when it exceeds 1, scale by K, map through
 * _translateMaxrix, take color and line weight from the pen, pass the object to the abstract
 * PutContentElementToCurrentPage, then call ReOpenDocumentIfNeed. Subclasses supply the document,
 * the page handling, the matrix and ExtractedObjects. Import runs the other way:
 * GetExtractedObjects reads an index range of ExtractedObjects, applies the inverse factor
 * _userUnit / K, and maps line type, pen, layer and font through StraPdfMappingPool.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.PDF;
using Fensarex.Pdf.DataExchangeModels;
using System.Diagnostics;
using Point2DGroup = Fensarex.StrakonInterfaces.PDF.Point2DGroup;
using Point2DGroupList = Fensarex.StrakonInterfaces.PDF.Point2DGroupList;

namespace Fensarex.Pdf
{
    /// <summary>
    /// Shared base for the PDF import and export controllers; the abstract members are the hooks
    /// that a concrete subclass must provide for document and page handling.
    /// </summary>
    public abstract class PdfController
    {
        public string FullFileName { get; set; }

        /// <summary>
        /// Objects read from the source PDF; GetExtractedObjects addresses them by list index, and
        /// that index becomes the Id of each converted object.
        /// </summary>
        public List<BasicDataObject> ExtractedObjects { get; protected set; }

        /// <summary>
        /// Log handle passed to every Strakon.LogDebug call in this class.
        /// </summary>
        internal static IntPtr PLog;

        /// <summary>
        /// Guards GetExtractedObjects: the method moves NotActive to Import, does nothing in any
        /// other state, and resets to NotActive once a successful read is done.
        /// </summary>
        protected States _state;
        /// <summary>
        /// Added to every exported arc angle and text rotation, so rotated pages keep their drawing
        /// orientation.
        /// </summary>
        protected int _pageRotateAngle;
        /// <summary>
        /// Divisor for exported coordinates, radii, line widths and RTF scaling when greater than
        /// 1; import multiplies by it again, so the two directions stay symmetric.
        /// </summary>
        protected int _userUnit = 1;
        /// <summary>
        /// Scale factor between Strakon coordinates and PDF page units; export multiplies by it,
        /// import divides by it, and K / 10 scales pen line weights.
        /// </summary>
        protected static double K = 28.346456692913385;
        /// <summary>
        /// Layer name that the import mapping uses for any extracted object whose LayerName is
        /// null.
        /// </summary>
        public static string NameForNotOrdered = "root";

        /// <summary>
        /// Page transform applied to every exported point after scaling; it must be assigned before
        /// any export call, because each export method dereferences it.
        /// </summary>
        protected System.Drawing.Drawing2D.Matrix _translateMaxrix;
        /// <summary>
        /// Target of PdfExportRtf; while it is null, RTF export calls do nothing.
        /// </summary>
        protected Action<double, double, double, double, double, double, TextData, int> _exportRtf;

        protected PdfController() { }

        /// <summary>
        /// The integer values are written into PdfObjectDescriptor.ObjectType during import.
        /// </summary>
        public enum PdfObjectTypes
        {
            NotDefined = 0,
            Point2dGroup = 1,
            TextElement = 2,
            Arc = 3
        }

        /// <summary>
        /// The integer values are written into Point2DGroup.GroupType; rectangles are reported as
        /// PolyLine.
        /// </summary>
        public enum Point2dGroupTypes
        {
            NotDefined = 0,
            PolyLine = 1,
            CubicBezierCurve = 2
        }

        public enum States
        {
            NotActive,
            Export,
            ElementExportRun,
            EndExport,
            Import
        }

        #region стандартные методы

        /// <summary>
        /// Подготовка к импорту pdf-файла в файл-контейнер
        /// </summary>
        /// <param name="flags">Флаг. Всегда 1</param>
        /// <param name="fullFileName">ФИО файла-источника</param>
        /// <param name="layerNames">Список на возврат, заполняется List[0]-именами из источника</param>
        /// <param name="layerCaptions">Список на возврат, заполняется List[0]-пустой строкой</param>
        /// <returns>1 - если файл является валидным pdf-файлом, иначе 0 </returns>
        public abstract int PrepareForImport(int flags, string fullFileName, out string[] layerNames, out string[] layerCaptions);


        /// <summary>
        /// Метод, запрашивающий необходимость открытия нового файла
        /// </summary>
        public abstract int NewLayersDemand(out int[] layerNumbers, out string[] layerNames);


        #endregion


        #region методы, которые определяютя в нужной части приложения (импорт/экспорт )

        /// <summary>
        /// размещает графический объект на странице
        /// </summary>
        protected abstract void PutContentElementToCurrentPage(BasicDataObject dataObject, string layerName, double scaleFactor = 1);

        /// <summary>
        /// Размещает группу графических объектов на странице
        /// </summary>
        protected abstract void PutContentElementsRangeToCurrentPage<T>(IList<T> range, string layerName, double scaleFactor = 1) where T : BasicDataObject;


        /// <summary>
        /// Called after every exported element; PdfExportImage passes true for image files of about
        /// a megabyte or more.
        /// </summary>
        protected abstract void ReOpenDocumentIfNeed(bool reopenViolent = false);


        public abstract void PdfImportBegin(string[] layerNames, int importType, out int extractedCount, out int error);

        public abstract bool PdfImportEnd();

        public abstract int PdfExportBegin();

        public abstract int PdfExportEnd();

        public abstract int AddNewPage(double pageWidth, double pageHeight, int pageRotateAngle);

        public abstract void AddLayerToPage(string layerNumber, string caption);

        public abstract void GetPagesCount(string fullFileName, out int pagesCount);

        public abstract void GetPdfDocumentInfo(string fullFileName, out PageInfoList pages, out PDFProperties properties);

        /// <summary>
        /// Receives each bitmap loaded by PdfExportImage, and its result is what gets stored in the
        /// BitmapContainer.
        /// </summary>
        protected abstract System.Drawing.Bitmap PrepareBitmap4Container(System.Drawing.Bitmap bmp);

        public abstract void PdfExportRtf_RtfDomParser(double x, double y, double width, double height, double angle, double scaleFactor, TextData textData, int layerNumber);
        #endregion


        /// <summary>
        /// Exports one straight segment as a two-point PolyLine with round caps and joins.
        /// </summary>
        public void PdfExportLine(double x0, double y0, double x1, double y1, int penNumber, int layerNumber)
        {
            // Coordinates are divided before scaling, so with _userUnit 2 the point (10, 4)
            // becomes (5, 2) and then (5·K, 2·K).
            if (_userUnit > 1)
            {
                x0 = x0 / _userUnit;
                y0 = y0 / _userUnit;
                x1 = x1 / _userUnit;
                y1 = y1 / _userUnit;
            }

            var elem = new Fensarex.Pdf.DataExchangeModels.PolyLine();
            var points = new System.Drawing.PointF[]
            {new System.Drawing.PointF((float)(x0 * K), (float)(y0 * K)),
             new System.Drawing.PointF((float)(x1 * K), (float)(y1 * K)), };

            // Maps the points in place, so the PolyLine receives page coordinates.
            _translateMaxrix.TransformPoints(points);

            elem.Points.AddRange(points);

            int r, g, b;
            Strakon.GetPrinterColorOfPen(penNumber, out r, out g, out b);
            elem.StrokeColor = System.Drawing.Color.FromArgb(r, g, b);

            elem.LineCap = PdfLineCaps.Round;
            elem.LineJoin = PdfLineJoins.Round;

            double lineWeight;
            Strakon.GetLineWeightOfPenWhileDrawing(penNumber, out lineWeight);
            // Line width follows the same unit chain as coordinates: a pen weight of 0.5 gives
            // 0.5·K/10, which is then divided by _userUnit.
            elem.LineWidth = lineWeight * (K / 10);
            if (_userUnit > 1) { elem.LineWidth /= _userUnit; }
            PutContentElementToCurrentPage(elem, layerNumber.ToString());
            // Gives the subclass a chance to reopen its document after each element.
            ReOpenDocumentIfNeed();
        }

        /// <summary>
        /// Same conversion as PdfExportLine for any number of vertices; xs and ys are read pairwise
        /// by index over the length of xs.
        /// </summary>
        public void PdfExportPolyLine(double[] xs, double[] ys, int penNumber, int layerNumber)
        {
            int cnt = xs.Length;
            var points = new System.Drawing.PointF[cnt];

            // K / _userUnit merges the division and scaling of PdfExportLine into one factor; with
            // _userUnit 1 it is plain K.
            double k = K / _userUnit;
            for (int i = 0; i < cnt; i++)
            {
                var point = new System.Drawing.PointF((float)(xs[i] * k), (float)(ys[i] * k));
                points[i] = point;
            }

            _translateMaxrix.TransformPoints(points);

            var elem = new Fensarex.Pdf.DataExchangeModels.PolyLine();
            elem.Points.AddRange(points);
            int r, g, b;
            Strakon.GetPrinterColorOfPen(penNumber, out r, out g, out b);
            elem.StrokeColor = System.Drawing.Color.FromArgb(r, g, b);

            elem.LineCap = PdfLineCaps.Round;
            elem.LineJoin = PdfLineJoins.Round;
            double lineWeight = 1;
            Strakon.GetLineWeightOfPenWhileDrawing(penNumber, out lineWeight);
            elem.LineWidth = lineWeight * (K / 10);
            if (_userUnit > 1) { elem.LineWidth /= _userUnit; }

            PutContentElementToCurrentPage(elem, layerNumber.ToString());
            ReOpenDocumentIfNeed();
        }

        /// <summary>
        /// Exports a circular arc given by its center, radius and start and end angles in radians.
        /// </summary>
        public void PdfExportArc(double xC, double yC, double r, double startAngleR, double endAngleR, int penNumber, int layerNumber)
        {
            // The center and radius are both divided, so arc proportions are kept under the user
            // unit.
            if (_userUnit > 1)
            {
                xC = xC / _userUnit;
                yC = yC / _userUnit;
                r = r / _userUnit;
            }

            var points = new System.Drawing.PointF[] { new System.Drawing.PointF((float)(xC * K), (float)(yC * K)) };
            _translateMaxrix.TransformPoints(points);

            var elem = new Fensarex.Pdf.DataExchangeModels.Arc();
            // The factor turns radians into degrees, and CreateArc2D undoes it with Math.PI / 180.
            // The page rotation is added to the start angle.
            elem.StartAngle = _pageRotateAngle + 57.29577951 * startAngleR;
            // The rotation term cancels against StartAngle, leaving the sweep as the difference of
            // the two angles: 0 to π/2 gives a sweep of 90.
            elem.SweepAngle = _pageRotateAngle + 57.29577951 * endAngleR - elem.StartAngle;

            // A zero sweep means equal start and end angles, and the arc is dropped without
            // exporting anything.
            if (elem.SweepAngle == 0)
                return;

            double radius = r * K;
            elem.Center = points[0];
            elem.Radius = (float)radius;
            // Bounding square of the circle around the transformed center, with side 2·radius.
            elem.Rectangle = new System.Drawing.RectangleF(points[0].X - (float)radius, points[0].Y - (float)radius, (float)(radius * 2), (float)(radius * 2));

            int red, green, blue;
            Strakon.GetPrinterColorOfPen(penNumber, out red, out green, out blue);

            elem.StrokeColor = System.Drawing.Color.FromArgb(red, green, blue);
            elem.LineCap = PdfLineCaps.Round;
            double lineWeight;
            Strakon.GetLineWeightOfPenWhileDrawing(penNumber, out lineWeight);

            elem.LineWidth = lineWeight * (K / 10);
            if (_userUnit > 1) { elem.LineWidth /= _userUnit; }

            PutContentElementToCurrentPage(elem, layerNumber.ToString());
            ReOpenDocumentIfNeed();
        }

        /// <summary>
        /// Exports a filled area made of one or more sub-polygons, stroked and filled in the same
        /// color.
        /// </summary>
        public void PdfExportColorSurface(double[] xs, double[] ys, int[] ifl, int r, int g, int b, int layerNumber)
        {
            // This division writes back into the caller's xs and ys arrays.
            if (_userUnit > 1)
            {
                for (int i = 0; i < xs.Length; i++)
                {
                    xs[i] = xs[i] / _userUnit;
                    ys[i] = ys[i] / _userUnit;
                }
            }

            var elem = new Fensarex.Pdf.DataExchangeModels.Polygon();
            var points = new List<System.Drawing.PointF>();

            for (int i = 0; i < xs.Length; i++)
            {
                // ifl holds 1-based positions that end a sub-polygon. At such an index the points
                // gathered so far are transformed and added as one sub-polygon, the list is
                // cleared, and the point at that index is not added. With ifl {4}, points 0–2 form
                // one sub-polygon.
                if (ifl.Contains(i + 1))
                {
                    var pointsA = points.ToArray();
                    points.Clear();
                    _translateMaxrix.TransformPoints(pointsA);
                    elem.AddSubPolygon(pointsA);
                }
                else
                {
                    points.Add(new System.Drawing.PointF((float)(xs[i] * K), (float)(ys[i] * K)));
                }
            }

            elem.StrokeColor = System.Drawing.Color.FromArgb(r, g, b);
            elem.FillColor = System.Drawing.Color.FromArgb(r, g, b);

            PutContentElementToCurrentPage(elem, layerNumber.ToString());
            ReOpenDocumentIfNeed();
        }


        /// <summary>
        /// Exports an image file as a bitmap filling the rectangle x, y, width, height; missing,
        /// non-image or unreadable files are logged and skipped.
        /// </summary>
        public void PdfExportImage(double x, double y, double width, double height, string fullFileName, int layerNumber)
        {
            // Accepts a file by extension only, compared in upper case, so ".png" and ".PNG" both
            // pass.
            Func<string, bool> checkIsImage = ffn =>
            {
                var extCorrect = new string[] { ".BMP", ".PNG", ".JPG", ".JPEG", ".TIF", ".TIFF" };
                var ext = System.IO.Path.GetExtension(ffn.ToUpper());
                return extCorrect.Contains(ext);
            } ;

            if (!System.IO.File.Exists(fullFileName))
            {
                Strakon.LogDebug(PLog, string.Format("File {0} is not exists", fullFileName));
                return;
            }

            if (!checkIsImage(fullFileName))
            {
                Strakon.LogDebug(PLog, string.Format("File {0} is not image", fullFileName));
                return;
            }

            if (_userUnit > 1)
            {
                x = x / _userUnit;
                y = y / _userUnit;
                width = width / _userUnit;
                height = height / _userUnit;
            }

            var elem = new Fensarex.Pdf.DataExchangeModels.BitmapContainer();
            // Four corners of the target rectangle, listed before transformation so that a
            // rotating matrix still yields a correct bounding box.
            var points = new System.Drawing.PointF[]
            {
                new System.Drawing.PointF((float)(x * K), (float)(y * K)),
                new System.Drawing.PointF((float)(x * K), (float)((y + height) * K)),
                new System.Drawing.PointF((float)((x + width) * K), (float)((y + height) * K)),
                new System.Drawing.PointF((float)((x + width) * K), (float)(y * K))
            };

            _translateMaxrix.TransformPoints(points);

            // After the loop maxx holds the smallest X and minx the largest X, because their start
            // values are the reverse extremes; Location and ObjectSize use them that way.
            float maxy = float.MinValue;
            float miny = float.MaxValue;
            float maxx = float.MaxValue;
            float minx = float.MinValue;

            foreach (var point in points)
            {
                if (maxy < point.Y) { maxy = point.Y; }
                if (miny > point.Y) { miny = point.Y; }
                if (maxx > point.X) { maxx = point.X; }
                if (minx < point.X) { minx = point.X; }
            }

            elem.Location = new System.Drawing.PointF(maxx, miny);
            // Size comes from the bounding box of the transformed corners, so a 90° page rotation
            // swaps the on-page width and height.
            elem.ObjectSize = new System.Drawing.SizeF(minx - maxx, maxy - miny);

            // File length is read up front so the reopen decision after export can depend on it.
            int len = (int)(new System.IO.FileInfo(fullFileName).Length);

            try
            {
                var fs = new System.IO.FileStream(fullFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // A new Bitmap is built from the stream image before the stream closes, so the
                // bitmap does not depend on the open file.
                var bmp = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(fs));
                fs.Close();

                elem.Bitmap = PrepareBitmap4Container(bmp);

            }
            catch 
            {
                Strakon.LogDebug(PLog, string.Format("File {0} is not image, or corrupt", fullFileName));
                return;
            }

            PutContentElementToCurrentPage(elem, layerNumber.ToString());
            // Files at or above 1024·1024−9 bytes request a forced reopen after this element.
            ReOpenDocumentIfNeed(len >= (1024 * 1024 - 9));
        }

        /// <summary>
        /// Exports single-line TrueType text anchored at its baseline.
        /// </summary>
        public void PdfExportTtf(double x, double y, double height, int penNumber, int iflag, double angle, string text, string fontName, int layerNumber)
        {
            if (_userUnit > 1)
            {
                x = x / _userUnit;
                y = y / _userUnit;
                height = height / _userUnit;
            }

            // Character 0x04 in the host text becomes a space.
            text = text.Replace((char)(0x04), ' ');
            var txtElem = new Fensarex.Pdf.DataExchangeModels.TextElement() { ReferencePoint = Fensarex.Pdf.DataExchangeModels.TextElement.RefPointPositions.BaseLine };
            var points = new System.Drawing.PointF[] { new System.Drawing.PointF((float)(x * K), (float)(y * K)) };
            _translateMaxrix.TransformPoints(points);
            txtElem.Location = new System.Drawing.PointF(points[0].X, points[0].Y);

            int red, green, blue;
            Strakon.GetPrinterColorOfPen(penNumber, out red, out green, out blue);

            txtElem.RotationAngle = _pageRotateAngle + (float)angle;
            txtElem.Text = text.Replace(string.Empty + ((char)0x04), string.Empty);
            var factor = Strakon.GetTtfFactor(fontName);
            // Font size is height·K times the font's TTF factor; GetExtractedObjects divides by
            // the same factor when reading text back.
            txtElem.PdfFontDescriptor = new PdfFontDescriptor(fontName, (float)(height * K * factor), FontStyle.Regular);
            txtElem.Color = System.Drawing.Color.FromArgb(red, green, blue);
            PutContentElementToCurrentPage(txtElem, layerNumber.ToString());
            ReOpenDocumentIfNeed();
        }

        /// <summary>
        /// Forwards to whatever RTF renderer the subclass assigned, for example
        /// PdfExportRtf_RichTextBox or PdfExportRtf_RtfDomParser.
        /// </summary>
        public void PdfExportRtf(double x, double y, double width, double height, double angle, double scaleFactor, TextData textData, int layerNumber)
        {
            if (_exportRtf == null) { return; }

            _exportRtf(x, y, width, height, angle, scaleFactor, textData, layerNumber);
        }

        /// <summary>
        /// Splits one line of the RichTextBox into runs returned as (first char index, length).
        /// Each run shares font, color and back color, holds at most 32 characters, and a space
        /// always starts a new run. For uniformly formatted "ab cd" the runs are "ab" and " cd".
        /// The method moves the box selection as a side effect.
        /// </summary>
        static Tuple<int, int>[] SplitRtfLine(System.Windows.Forms.RichTextBox richTextBox, int lineIndex)
        {
            //Вычленяем последовательности с одинаковыми параметрами
            //Для вычленения строковых элементов с одинаковыми параметрами переносим курсор на первый
            //символ в нужной строке.

            int currentIndex = richTextBox.GetFirstCharIndexFromLine(lineIndex);

            //Выбираем первый символ строки, чтобы получить параметры
            richTextBox.Select(currentIndex, 1);

            //Получаем параметры первого символа в строке
            System.Drawing.Font currentFont = richTextBox.SelectionFont;
            // The last* values are set from the first character so that the first character joins
            // the first run.
            System.Drawing.Color currentColor = richTextBox.SelectionColor;
            System.Drawing.Color currentBackColor = richTextBox.SelectionBackColor;

            // Two null fonts count as equal, which is why the first condition branch exists next
            // to the Equals branch.
            System.Drawing.Font lastFont = richTextBox.SelectionFont;
            System.Drawing.Color lastColor = richTextBox.SelectionColor;
            System.Drawing.Color lastBackColor = richTextBox.SelectionBackColor;

            var lsts = new List<List<int>>();
            lsts.Add(new List<int>());

            int curr = 0;

            // Run length limit; curr counts characters in the current run, so a long uniform
            // stretch is cut every 32 characters.
            int seg = 32;
            var tpls = new List<Tuple<int, int>>();

            // Stops at the first character on the next line or at the end of the text.
            while (lineIndex == richTextBox.GetLineFromCharIndex(currentIndex) && currentIndex < richTextBox.Text.Length)
            {
                richTextBox.Select(currentIndex, 1);

                currentFont = richTextBox.SelectionFont;
                currentColor = richTextBox.SelectionColor;
                currentBackColor = richTextBox.SelectionBackColor;

                char curCh = richTextBox.Text[currentIndex];
                {
                    if (currentFont == null && lastFont == null &&
                        currentColor.Equals(lastColor) &&
                        currentBackColor.Equals(lastBackColor) && curr < seg && curCh != ' ')
                    { lsts[lsts.Count - 1].Add(currentIndex); }
                    else if (currentFont != null && currentFont.Equals(lastFont) &&
                        currentColor.Equals(lastColor) &&
                        currentBackColor.Equals(lastBackColor) && curr < seg && curCh != ' ')
                    { lsts[lsts.Count - 1].Add(currentIndex); }
                    else
                    {
                        // A change in format, a space or a full run starts a new run that begins
                        // with this character.
                        lsts.Add(new List<int>());
                        lsts[lsts.Count - 1].Add(currentIndex);
                        curr = 0;
                    }
                }
                lastFont = currentFont;
                lastColor = currentColor;
                lastBackColor = currentBackColor;
                //Переходим к следующему символу строки
                currentIndex++;
                curr++;
            }

            foreach(var lst in lsts)
            {
                // The first list stays empty when the line starts with a space, so empty lists are
                // skipped.
                if (lst.Count > 0)
                {
                    var tpl = new Tuple<int, int>(lst[0], lst.Count);
                    tpls.Add(tpl);
                }
            }

            return tpls.ToArray();
        }

        /// <summary>
        /// Renders RTF text through a hidden RichTextBox. Each line is split into format runs,
        /// baseline offsets are measured with GDI+ font metrics, and each run becomes a positioned,
        /// rotated TextElement.
        /// </summary>
        public void PdfExportRtf_RichTextBox(double x, double y, double width, double height, double angle, double scaleFactor, TextData textData, int layerNumber)
        {
            if (_userUnit > 1)
            {
                x = x / _userUnit;
                y = y / _userUnit;
            }

            //Создаем RichTextBox и записываем в него текст
            RichTextBox richTextBox = new System.Windows.Forms.RichTextBox();
            richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            richTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // Graphics bound to the box handle supplies the screen DPI and text measurement; it is
            // disposed on both exit paths.
            Graphics g = Graphics.FromHwnd(richTextBox.Handle);

            // Pixels per millimetre; at 96 dpi this is about 3.78.
            double scale = g.DpiX / 25.4; //(in pixels/mm)

            // Converts box pixels into output units; at 96 dpi factor ≈ K / 37.8 ≈ 0.75.
            double factor = K / (scale * 10);

            double locX0 = x * K;
            double locY0 = y * K;

            // The box is made 20% wider than the text frame, so that lines do not wrap earlier
            // than in the host.
            double mrg = 1.2;


            int effWidth = (int)Math.Round(width * scale * mrg);
            int effHeight = (int)Math.Round(height * scale);

            // The extra width in pixels. For width 50 at 96 dpi the box width is round(226.77)=227
            // against round(188.98)=189, so diffWidthSum is 38 and diffWidthHlf is 19.
            int diffWidthSum = effWidth - (int)Math.Round(width * scale);
            int diffWidthHlf = diffWidthSum / 2;
            richTextBox.Width = effWidth;
            richTextBox.Height = effHeight;
            richTextBox.Clear();

            richTextBox.Rtf = textData.Data;
            if (_userUnit > 1)
            {
                // Shrinks the box content by the user unit, since width and height above were not
                // divided.
                richTextBox.Scale(new System.Drawing.SizeF(1f / _userUnit, 1f / _userUnit));
            }
            // Empty text exits early but still frees the Graphics and the box.
            if (richTextBox.TextLength == 0) { g.Dispose(); richTextBox.Dispose(); return; }

            // Counts lines by scanning each character's line index, so numLines ends one past the
            // highest line index seen.
            int numLines = 1;
            for (int i = 0; i < richTextBox.TextLength; i++)
            {
                if (numLines - 1 < richTextBox.GetLineFromCharIndex(i))
                {
                    numLines++;
                }
            }

            var lstElem = new List<Fensarex.Pdf.DataExchangeModels.TextElement>();
            var rotationPivot = System.Drawing.PointF.Empty;
            for (int curLine = 0; curLine < numLines; curLine++)
            {
                // First pass over the runs: find the tallest one and take its top and baseline as
                // the reference for the whole line.
                Tuple<int, int>[] lines = SplitRtfLine(richTextBox, curLine);

                float maxHeight = 0;
                float dY = 0;
                int CellAscent = 0;
                int CellDescent = 0;
                int LineSpacing = 0;
                int EmHeight = 0;

                float minY0 = 0;
                float curY0 = 0;

                foreach (var line in lines)
                {

                    richTextBox.Select(line.Item1, line.Item2);
                    //Отпиливаем /n, при умножении на LineSpacing / EmHeight
                    string selText = richTextBox.SelectedText.TrimEnd(new char[] { '\n' });

                    // Trailing newlines are trimmed so they do not inflate the measured height.
                    float gHeight = g.MeasureString(selText, richTextBox.SelectionFont).Height;
                    if (maxHeight < gHeight)
                    {
                        minY0 = richTextBox.GetPositionFromCharIndex(line.Item1).Y;

                        maxHeight = gHeight;
                        var fontFamily = richTextBox.SelectionFont.FontFamily;
                        CellAscent = fontFamily.GetCellAscent(richTextBox.SelectionFont.Style);
                        CellDescent = fontFamily.GetCellDescent(richTextBox.SelectionFont.Style);
                        LineSpacing = fontFamily.GetLineSpacing(richTextBox.SelectionFont.Style);
                        EmHeight = fontFamily.GetEmHeight(richTextBox.SelectionFont.Style);

                        // dY is the ascent share of the font height, so curY0 ends as the baseline
                        // of the tallest run in box pixels.
                        dY = richTextBox.SelectionFont.GetHeight() * (float)CellAscent / (float)(CellAscent + CellDescent);
                        var asc = richTextBox.SelectionFont.GetHeight() * (float)CellDescent / ((float)(CellAscent + CellDescent));
                        var asc1 = richTextBox.SelectionFont.GetHeight() * ((float)LineSpacing) / ((float)(CellAscent + CellDescent));
                        var asc2 = richTextBox.SelectionFont.GetHeight() * ((float)EmHeight) / ((float)(CellAscent + CellDescent));
                        curY0 = minY0 + dY;
                    }
                }

                // Only the first line shifts the origin, by its top pixel offset, so the box's top
                // margin is not carried into the page.
                if (curLine == 0) { locY0 -= minY0; };

                foreach (var line in lines)
                {
                    richTextBox.Select(line.Item1, line.Item2);

                    // Runs whose selection text is longer than the run length are skipped.
                    if (richTextBox.SelectedText.Length <= line.Item2)
                    {
                        var txtElem = new Fensarex.Pdf.DataExchangeModels.TextElement();
                        txtElem.RotationAngle = _pageRotateAngle + (float)angle;
                        txtElem.Text = richTextBox.SelectedText;

                        txtElem.PdfFontDescriptor = new PdfFontDescriptor(richTextBox.SelectionFont.Name, richTextBox.SelectionFont.Size, richTextBox.SelectionFont.Style);
                        txtElem.Color = richTextBox.SelectionColor;
                        txtElem.BackColor = richTextBox.SelectionBackColor;

                        var fontFamily = richTextBox.SelectionFont.FontFamily;
                        float CellAscent0 = fontFamily.GetCellAscent(richTextBox.SelectionFont.Style);
                        float CellDescent0 = fontFamily.GetCellDescent(richTextBox.SelectionFont.Style);
                        float LineSpacing0 = fontFamily.GetLineSpacing(richTextBox.SelectionFont.Style);
                        // asc is this run's own ascent; measuring from the shared baseline curY0
                        // lines up runs of different sizes.
                        var asc = richTextBox.SelectionFont.GetHeight() * ((float)CellAscent0) / ((float)(CellAscent0 + CellDescent0));
                        var asc1 = richTextBox.SelectionFont.GetHeight() * ((float)CellDescent0) / ((float)(CellAscent0 + CellDescent0));
                        var asc2 = richTextBox.SelectionFont.GetHeight() * ((float)LineSpacing0) / ((float)(CellAscent0 + CellDescent0));

                        //Координаты
                        var pt = richTextBox.GetPositionFromCharIndex(line.Item1);
                        int kk = 0;
                        // Right-aligned runs shift left by the full extra box width, centered runs
                        // by half of it, and left-aligned runs are not shifted.
                        if (richTextBox.SelectionAlignment == HorizontalAlignment.Right)
                        {
                            kk = diffWidthSum;
                        }
                        else if (richTextBox.SelectionAlignment == HorizontalAlignment.Center)
                        {
                            kk = diffWidthHlf;
                        }

                        var ptf_ = new System.Drawing.PointF((float)(pt.X * factor - kk * factor), (float)((curY0 - asc) * factor));

                        // Box offsets are scaled by scaleFactor and added to the origin; Y is
                        // subtracted because box Y grows downward.
                        var ptf = new System.Drawing.PointF((float)locX0 + (float)(ptf_.X * scaleFactor), (float)locY0 - (float)(ptf_.Y * scaleFactor));

                        var arrptf = new System.Drawing.PointF[] { ptf };
                        _translateMaxrix.TransformPoints(arrptf);

                        // The first transformed run position becomes the pivot for every later run
                        // of this call, so the whole block rotates as one unit.
                        if (rotationPivot.IsEmpty)
                        { rotationPivot = new System.Drawing.PointF(arrptf[0].X, arrptf[0].Y); }

                        var moMx = new System.Drawing.Drawing2D.Matrix();
                        // The angle is in degrees, the same value that is added to RotationAngle.
                        moMx.RotateAt((float)angle, rotationPivot);
                        moMx.TransformPoints(arrptf);

                        //Заполняем параметры объекта и экспортируем
                        //Отдаем параметры на вывод в Pdf

                        txtElem.Location = new System.Drawing.PointF(arrptf[0].X, arrptf[0].Y);

                        // A line with one run is put on the page at once, while runs of a
                        // multi-run line are collected and put together below.
                        if (lines.Length == 1)
                        {
                            PutContentElementToCurrentPage(txtElem, layerNumber.ToString(), scaleFactor);
                        }
                        else
                        if (lines.Length > 1)
                        {
                            lstElem.Add(txtElem);
                        }
                    }
                }

                if (lines.Length > 1)
                {
                    // The list is cleared after each line, so each line's runs go out as their own
                    // range.
                    this.PutContentElementsRangeToCurrentPage(lstElem, layerNumber.ToString(), scaleFactor);
                    lstElem.Clear();
                }
            }
            g.Dispose();
            richTextBox.Dispose();
            ReOpenDocumentIfNeed();
        }

        /// <summary>
        /// Builds one quoted command-line argument. Embedded double quotes are removed, and
        /// trailing backslashes are doubled so they do not escape the closing quote, e.g. C:\out\
        /// becomes "C:\out\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            value = (value ?? string.Empty).Replace("\"", string.Empty);
            var trimmed = value.TrimEnd('\\');
            value = trimmed + new string('\\', (value.Length - trimmed.Length) * 2);
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Runs pdftk on inputFFN, writing to outputFFN, and blocks until the process exits.
        /// </summary>
        public static void TransformPdfFile(string inputFFN, string outputFFN)
        {
            string exe;
            Strakon.GetStrakonExePath(out exe, "konvert.dic\\pdftk\\pdftk.exe");

            // When no path is returned and the running executable is DialogTester.exe, pdftk is
            // looked for beside the startup folder instead.
            if (String.IsNullOrEmpty(exe) && Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
            {
                exe = Application.StartupPath + "\\konvert.dic\\pdftk\\pdftk.exe";
            }


            // Without the executable nothing runs, and outputFFN is not written.
            if (!System.IO.File.Exists(exe)) { return; }

            var arguments = QuoteArgument(inputFFN) + " output " + QuoteArgument(outputFFN);
            var prc = Process.Start(exe, arguments);

            // Busy-waits while pumping the message loop so the UI keeps responding until pdftk
            // finishes.
            while (!prc.HasExited)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Converts ExtractedObjects[beginIndex..endIndex], both ends inclusive, into Strakon
        /// descriptors, point groups, arcs and texts, and replaces the lists in the passed
        /// containers.
        /// </summary>
        public void GetExtractedObjects(ref PdfObjectDescriptorList descriptors, ref Point2DGroupList pointGroups, ref Arc2DList arcs, ref TextElementList textElements, int beginIndex, int endIndex)
        {
            if (_state == States.NotActive)
                _state = States.Import;

            // An invalid range returns before anything is written; if the state was NotActive on
            // entry, it is left as Import.
            if (_state != States.Import)
                return;
            if (beginIndex > endIndex)
                return;
            if (beginIndex < 0 || beginIndex >= ExtractedObjects.Count)
                return;
            if (endIndex < 0 || endIndex >= ExtractedObjects.Count)
                return;
            // Inverse of the export scaling: multiply by the user unit and divide by K.
            double userUnitFactor = _userUnit / K;
            var pointGroupList = new List<Point2DGroup>();
            var arcList = new List<Arc2D>();
            var objectDescrList = new List<PdfObjectDescriptor>();

            var txtL = new List<Fensarex.StrakonInterfaces.PDF.TextElement>();

            for (int i = beginIndex; i <= endIndex; i++)
            {
                var dataObject = ExtractedObjects[i];
                PdfObjectDescriptor objectDescr = null;
                // Polylines, rectangles, curves, arcs and texts are converted. Other objects get no
                // descriptor, but the ids still use the index in ExtractedObjects.
                if (dataObject is Fensarex.Pdf.DataExchangeModels.PolyLine)
                {
                    objectDescr = new PdfObjectDescriptor();
                    objectDescr.Id = i;
                    objectDescr.ObjectType = (int)PdfObjectTypes.Point2dGroup;
                    var pointGroup = CreatePoint2DGroup(i, dataObject as Fensarex.Pdf.DataExchangeModels.PolyLine, userUnitFactor);
                    pointGroupList.Add(pointGroup);
                }
                else if (dataObject is Fensarex.Pdf.DataExchangeModels.Rectangle)
                {
                    objectDescr = new PdfObjectDescriptor();
                    objectDescr.Id = i;
                    objectDescr.ObjectType = (int)PdfObjectTypes.Point2dGroup;
                    var pointGroup = CreatePoint2DGroup(i, dataObject as Fensarex.Pdf.DataExchangeModels.Rectangle, userUnitFactor);
                    pointGroupList.Add(pointGroup);
                }
                else if (dataObject is Fensarex.Pdf.DataExchangeModels.CubicBezierCurve)
                {
                    objectDescr = new PdfObjectDescriptor();
                    objectDescr.Id = i;
                    objectDescr.ObjectType = (int)PdfObjectTypes.Point2dGroup;
                    var pointGroup = CreatePoint2DGroup(i, dataObject as Fensarex.Pdf.DataExchangeModels.CubicBezierCurve, userUnitFactor);
                    pointGroupList.Add(pointGroup);
                }
                else if (dataObject is Fensarex.Pdf.DataExchangeModels.Arc)
                {
                    objectDescr = new PdfObjectDescriptor();
                    objectDescr.Id = i;
                    objectDescr.ObjectType = (int)PdfObjectTypes.Arc;
                    var arc = CreateArc2D(i, dataObject as Fensarex.Pdf.DataExchangeModels.Arc, userUnitFactor);
                    arcList.Add(arc);
                }
                else if (dataObject is Fensarex.Pdf.DataExchangeModels.TextElement)
                {
                    objectDescr = new PdfObjectDescriptor();
                    objectDescr.Id = i;
                    objectDescr.ObjectType = (int)PdfObjectTypes.TextElement;
                    var text = CreateTextElement(i, dataObject as Fensarex.Pdf.DataExchangeModels.TextElement);

                    var pnt = text.Position;


                    // Text positions and sizes get the same inverse scaling as geometry, done here
                    // because CreateTextElement copies raw values.
                    pnt.X = pnt.X * _userUnit / K;
                    pnt.Y = pnt.Y * _userUnit / K;
                    text.FontSize = text.FontSize * _userUnit / K;

                    var tf = Strakon.GetFontFileName(text.FontNumber);
                    var factor = Strakon.GetTtfFactor(tf);

                    // Divides by the font's TTF factor, undoing the multiplication in
                    // PdfExportTtf.
                    text.FontSize /= factor;

                    txtL.Add(text);
                }

                // Descriptors are listed only for converted objects, so the descriptor list can be
                // shorter than the range.
                if (objectDescr != null)
                {
                    objectDescrList.Add(objectDescr);
                }
            }

            descriptors.Descriptors = (ListWrapper<PdfObjectDescriptor>)objectDescrList;
            pointGroups.Groups = (ListWrapper<Point2DGroup>)pointGroupList;
            arcs.Arcs = (ListWrapper<Arc2D>)arcList;
            textElements.Texts = (ListWrapper<Fensarex.StrakonInterfaces.PDF.TextElement>)txtL;
            // Returns to NotActive, so the next call is accepted again.
            _state = States.NotActive;
        }

        /// <summary>
        /// Maps dash, width and color, and layer onto Strakon line type, pen and layer numbers,
        /// then copies each vertex scaled by userUnitFactor.
        /// </summary>
        protected Point2DGroup CreatePoint2DGroup(int id, Fensarex.Pdf.DataExchangeModels.PolyLine polyLine, double userUnitFactor)
        {
            var lineGroup = new Point2DGroup();
            lineGroup.Id = id;
            lineGroup.GroupType = (int)Point2dGroupTypes.PolyLine;
            int lineType = StraPdfMappingPool.GetInstance().SelectStrakonLineType(polyLine.LineDash);
            int penNumber = StraPdfMappingPool.GetInstance().SelectStrakonPenNumber((float)polyLine.LineWidth, polyLine.StrokeColor);
            int layer = StraPdfMappingPool.GetInstance().SelectStrakonLayerNumber(polyLine.LayerName == null ? NameForNotOrdered : polyLine.LayerName);

            lineGroup.LineType = lineType;
            lineGroup.PenNumber = penNumber;
            lineGroup.Layer = layer;

            // Vertices are sized first, then filled in place by index.
            lineGroup.ResizeVertices(polyLine.Points.Count);
            var varr = lineGroup.Vertices;
            var plstPoints = polyLine.Points;

            for (int i = 0; i < plstPoints.Count; i++)
            {
                varr[i].X = plstPoints[i].X * userUnitFactor;
                varr[i].Y = plstPoints[i].Y * userUnitFactor;
            }
            return lineGroup;
        }

        protected Point2DGroup CreatePoint2DGroup(int id, Fensarex.Pdf.DataExchangeModels.CubicBezierCurve curve, double userUnitFactor)
        {
            var lineGroup = new Point2DGroup();
            lineGroup.Id = id;
            lineGroup.GroupType = (int)Point2dGroupTypes.CubicBezierCurve;
            int lineType = StraPdfMappingPool.GetInstance().SelectStrakonLineType(curve.LineDash);
            int penNumber = StraPdfMappingPool.GetInstance().SelectStrakonPenNumber((float)curve.LineWidth, curve.StrokeColor);
            int layer = StraPdfMappingPool.GetInstance().SelectStrakonLayerNumber(curve.LayerName == null ? NameForNotOrdered : curve.LayerName);
            lineGroup.LineType = lineType;
            lineGroup.PenNumber = penNumber;
            lineGroup.Layer = layer;

            // Points are stored in Bézier order: start, start control, end control, end.
            var pointList = lineGroup.Vertices.ToList();
            pointList.Add(new Point2D() { X = curve.StartPoint.X * userUnitFactor, Y = curve.StartPoint.Y * userUnitFactor });
            pointList.Add(new Point2D() { X = curve.StartControl.X * userUnitFactor, Y = curve.StartControl.Y * userUnitFactor });
            pointList.Add(new Point2D() { X = curve.EndControl.X * userUnitFactor, Y = curve.EndControl.Y * userUnitFactor });
            pointList.Add(new Point2D() { X = curve.EndPoint.X * userUnitFactor, Y = curve.EndPoint.Y * userUnitFactor });
            lineGroup.Vertices = (ListWrapper<Point2D>)pointList;
            return lineGroup;
        }

        protected Point2DGroup CreatePoint2DGroup(int id, Fensarex.Pdf.DataExchangeModels.Rectangle rectangle, double userUnitFactor)
        {
            var lineGroup = new Point2DGroup();
            lineGroup.Id = id;
            lineGroup.GroupType = (int)Point2dGroupTypes.PolyLine;
            int lineType = StraPdfMappingPool.GetInstance().SelectStrakonLineType(rectangle.LineDash);
            int penNumber = StraPdfMappingPool.GetInstance().SelectStrakonPenNumber((float)rectangle.LineWidth, rectangle.StrokeColor);
            int layer = StraPdfMappingPool.GetInstance().SelectStrakonLayerNumber(rectangle.LayerName == null ? NameForNotOrdered : rectangle.LayerName);
            lineGroup.LineType = lineType;
            lineGroup.PenNumber = penNumber;
            lineGroup.Layer = layer;

            // Five vertices trace the rectangle's outline and repeat the first corner, so the
            // polyline is closed.
            var pointList = lineGroup.Vertices.ToList();
            pointList.Add(new Point2D() { X = rectangle.Location.X * userUnitFactor, Y = rectangle.Location.Y * userUnitFactor });
            pointList.Add(new Point2D() { X = rectangle.Location.X * userUnitFactor, Y = (rectangle.Location.Y + rectangle.Height) * userUnitFactor });
            pointList.Add(new Point2D() { X = (rectangle.Location.X + rectangle.Width) * userUnitFactor, Y = (rectangle.Location.Y + rectangle.Height) * userUnitFactor });
            pointList.Add(new Point2D() { X = (rectangle.Location.X + rectangle.Width) * userUnitFactor, Y = rectangle.Location.Y * userUnitFactor });
            pointList.Add(new Point2D() { X = rectangle.Location.X * userUnitFactor, Y = rectangle.Location.Y * userUnitFactor });
            lineGroup.Vertices = (ListWrapper<Point2D>)pointList;

            return lineGroup;
        }

        /// <summary>
        /// Builds an Arc2D whose angles go back to radians; the end angle is start plus sweep, so a
        /// start of 30 and a sweep of 60 give π/6 and π/2.
        /// </summary>
        protected Arc2D CreateArc2D(int id, Fensarex.Pdf.DataExchangeModels.Arc arcElement, double userUnitFactor)
        {
            var arc2d = new Arc2D();
            arc2d.Id = id;
            int lineType = StraPdfMappingPool.GetInstance().SelectStrakonLineType(arcElement.LineDash);
            int penNumber = StraPdfMappingPool.GetInstance().SelectStrakonPenNumber((float)arcElement.LineWidth, arcElement.StrokeColor);
            int layer = StraPdfMappingPool.GetInstance().SelectStrakonLayerNumber(arcElement.LayerName == null ? NameForNotOrdered : arcElement.LayerName);
            arc2d.LineType = lineType;
            arc2d.PenNumber = penNumber;
            arc2d.Layer = layer;

            arc2d.Arc = new Circle2D();
            arc2d.Arc.Center = new Point2D() { X = arcElement.Center.X * userUnitFactor, Y = arcElement.Center.Y * userUnitFactor };
            arc2d.Arc.Radius = arcElement.Radius * userUnitFactor;
            arc2d.Arc.StartAngle = arcElement.StartAngle * Math.PI / 180;
            arc2d.Arc.EndAngle = (arcElement.StartAngle + arcElement.SweepAngle) * Math.PI / 180;
            return arc2d;
        }

        /// <summary>
        /// Maps the font name and color to Strakon font and pen numbers, with line width 0 for the
        /// pen. Position and size are copied unscaled, and GetExtractedObjects rescales them.
        /// </summary>
        protected Fensarex.StrakonInterfaces.PDF.TextElement CreateTextElement(int id, Fensarex.Pdf.DataExchangeModels.TextElement textElement)
        {
            int fontNumber = StraPdfMappingPool.GetInstance().SelectStrakonFontNumber(textElement.PdfFontDescriptor.BaseName);
            int penNumber = StraPdfMappingPool.GetInstance().SelectStrakonPenNumber(0, textElement.Color);
            int layer = StraPdfMappingPool.GetInstance().SelectStrakonLayerNumber(textElement.LayerName == null ? NameForNotOrdered : textElement.LayerName);
            var t = new Fensarex.StrakonInterfaces.PDF.TextElement()
            {
                Id = id,
                Layer = layer,
                Text = textElement.Text,
                Position = new Point2D() { X = textElement.Location.X, Y = textElement.Location.Y },
                FontName = textElement.PdfFontDescriptor.BaseName,
                FontSize = textElement.PdfFontDescriptor.Size,
                RotationAngle = textElement.RotationAngle,
                FontNumber = fontNumber,
                PenNumber = penNumber
            };
            return t;
        }
    }
}
