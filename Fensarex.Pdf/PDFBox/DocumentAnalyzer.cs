using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Fensarex.Pdf.Common;
using Fensarex.Pdf.DataExchangeModels;
using Fensarex.StrakonUtil;
using org.apache.pdfbox.pdmodel;
using SharedConstants;
using Rectangle = Fensarex.Pdf.DataExchangeModels.Rectangle;

namespace Fensarex.Pdf.PDFBox
{
    /// <summary>
    /// Loads a PDF, lets the user choose the page to import and turns the page analyzer's events
    /// into data objects on the layer that was current when they were drawn.
    /// </summary>
    public class DocumentAnalyzer
    {
        static DocumentAnalyzer Instance = null;

        PDDocument _doc = null;
        PDPage _page = null;

        public List<string> LayerNames { get; private set; } = new List<string>();

        public List<string> LayerCaptions { get; private set; } = new List<string>();

        public List<BasicDataObject> ExtractedObjects { get; private set; } = new List<BasicDataObject>();

        public static DocumentAnalyzer GetInstance()
        {
            if (Instance == null)
            {
                Instance = new DocumentAnalyzer();
            }
            return Instance;
        }

        private DocumentAnalyzer()
        {
            var analyzer = PageAnalyzer.GetInstance();
            analyzer.ForwardingLayer += OnLayer;
            analyzer.ForwardingPolyLine += OnPolyLine;
            analyzer.ForwardingRectangle += OnRectangle;
            analyzer.ForwardingCubicBezierCurve += OnCubicBezierCurve;
            analyzer.ForwardingText += OnText;
            analyzer.ForwardingBitmap += OnBitmap;
            analyzer.ForwardingPathBegin += () => { };
            analyzer.ForwardingPathEnd += () => { };
        }

        /// <summary>
        /// Opens the file and takes the page PdfMappingBroker.SelectPageIndex chooses. Returns a
        /// LoadingEnum value: LneNotExist for a missing file, LneCorrupted for one that is no
        /// readable PDF or has no pages, Cancelled when no page was chosen.
        /// </summary>
        public int LoadAndPrepareDocument(string fullFileName)
        {
            if (_doc != null)
            {
                _doc.close();
                _doc = null;
            }
            _page = null;
            LayerNames.Clear();
            LayerCaptions.Clear();
            ExtractedObjects = new List<BasicDataObject>();

            if (!File.Exists(fullFileName))
            {
                return (int)LoadingEnum.LneNotExist;
            }

            try
            {
                _doc = PDDocument.load(new java.io.FileInputStream(fullFileName));
            }
            catch (Exception)
            {
                return (int)LoadingEnum.LneCorrupted;
            }

            int pagesCount = _doc.getNumberOfPages();
            if (pagesCount == 0)
            {
                return (int)LoadingEnum.LneCorrupted;
            }

            int pageIndex;
            PdfMappingBroker.SelectPageIndex(pagesCount, out pageIndex);
            if (pageIndex < 0)
            {
                return (int)LoadingEnum.Cancelled;
            }
            _page = _doc.getPage(pageIndex);
            return (int)LoadingEnum.LneOK;
        }

        /// <summary>
        /// Reads the layers, fonts and graphics of the chosen page; the mapping pool gets an entry
        /// for each font, dash pattern and pen (colour and width) met.
        /// </summary>
        public void AnalyzeDocument()
        {
            var analyzer = PageAnalyzer.GetInstance();
            analyzer.AnalyzeProperties(_page);
            analyzer.AnalyzePage(_doc, _page);
            StraPdfMappingPool.GetInstance().DistinctAll();
        }

        void OnLayer(string layerName, string layerCaption)
        {
            if (LayerNames.Contains(layerName))
            {
                return;
            }
            LayerNames.Add(layerName);
            LayerCaptions.Add(layerCaption);
        }

        /// <summary>
        /// Colours, dash pattern and line width from the current graphics state. The width is
        /// scaled like the geometry and kept in millimetres, the unit of the pen mapping.
        /// </summary>
        void AddGraphicObject(GraphicObject obj)
        {
            var gs = PageAnalyzer.GetInstance().CurrentGS;
            double xScale, yScale;
            MatrixDecomposer2D.GetScaleFactors(gs.CTM, out xScale, out yScale);
            double width = gs.LineWidth * Math.Abs(xScale);

            obj.StrokeColor = gs.ColorForStrokingOperations;
            obj.FillColor = gs.ColorForNonStrokingOperations;
            obj.LineDash = gs.DashPattern as float[] ?? new float[0];
            obj.LineCap = (PdfLineCaps)gs.LineCap;
            obj.LineJoin = (PdfLineJoins)gs.LineJoin;
            obj.LineWidth = Math.Round(width / 72 * 25.4, 2);
            StraPdfMappingPool.GetInstance().AddPenMappingEntry(obj.StrokeColor, width);
            AddObject(obj);
        }

        void AddObject(BasicDataObject obj)
        {
            obj.LayerName = PageAnalyzer.GetInstance().CurrentLayerName;
            ExtractedObjects.Add(obj);
        }

        void OnPolyLine(PointF[] points)
        {
            var polyLine = new PolyLine();
            polyLine.Points.AddRange(points);
            polyLine.Closed = points.Length > 2 && points[0] == points[points.Length - 1];
            AddGraphicObject(polyLine);
        }

        void OnRectangle(PointF location, SizeF size)
        {
            AddGraphicObject(new Rectangle(location, size));
        }

        void OnCubicBezierCurve(PointF startPoint, PointF ctrlPoint1, PointF ctrlPoint2, PointF endPoint)
        {
            AddGraphicObject(new CubicBezierCurve
            {
                StartPoint = startPoint,
                StartControl = ctrlPoint1,
                EndControl = ctrlPoint2,
                EndPoint = endPoint
            });
        }

        void OnText(string text, PointF location, SizeF bounding, double rotation, PdfFontDescriptor fontDescriptor)
        {
            var color = PageAnalyzer.GetInstance().CurrentGS.ColorForNonStrokingOperations;
            StraPdfMappingPool.GetInstance().AddPenMappingEntry(color, 0);
            AddObject(new TextElement
            {
                Text = text,
                Location = location,
                RotationAngle = (float)rotation,
                PdfFontDescriptor = fontDescriptor,
                Color = color
            });
        }

        /// <summary>
        /// An image fills the unit square of the current transformation.
        /// </summary>
        void OnBitmap(Bitmap bmp)
        {
            var corners = new[] { new PointF(0, 0), new PointF(1, 1) };
            PageAnalyzer.GetInstance().CurrentGS.CTM.TransformPoints(corners);
            AddObject(new BitmapContainer
            {
                Bitmap = bmp,
                Location = new PointF(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[0].Y, corners[1].Y)),
                ObjectSize = new SizeF(Math.Abs(corners[1].X - corners[0].X), Math.Abs(corners[1].Y - corners[0].Y))
            });
        }
    }
}
