/*
 * Walks the content of one PDF page with PDFBox and reports what it draws through events: painted
 * paths, positioned text strings, image bitmaps and optional-content layer names.
 * AnalyzeProperties loads the page's fonts and ExtGState dictionaries into shared maps and reports
 * the page's OCG layers. AnalyzePage then merges the page content streams, tokenizes them and
 * hands each operator, with the operands collected before it, to ProcOperator, which dispatches to
 * one PO_ handler per operator. Path operators build _pdfPath until a painting operator transforms
 * it by the CTM and the page rotation and forwards it. Text operators collect groups in _pdfText
 * until ET positions each string and forwards the ones inside the page BBox. Do forwards images as
 * bitmaps or parses a form's content through the same dispatcher, and all state lives on one
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using org.apache.pdfbox.contentstream.@operator;
using System.Drawing.Drawing2D;
using org.apache.pdfbox.cos;
using System.IO;
using System.Drawing;
using org.apache.pdfbox.pdfparser;
using System.Drawing.Imaging;
using System.Windows.Forms;
using org.apache.pdfbox.pdmodel.common;
using org.apache.pdfbox.pdmodel.font;
using Fensarex.Pdf.Common;

namespace Fensarex.Pdf.PDFBox
{
    public partial class PageAnalyzer : IContentForwarder
    {
        /// <summary>
        /// The single shared instance handed out by GetInstance; every field below lives on it, so
        /// state left by one page carries into the next call unless a method resets it.
        /// </summary>
        static private PageAnalyzer Instance = null;

        /// <summary>
        /// Page under analysis, set by both AnalyzeProperties and AnalyzePage; it supplies the
        /// rotation, the BBox used to filter text, the trim and media box heights and the resources
        /// for name lookups.
        /// </summary>
        private org.apache.pdfbox.pdmodel.PDPage _page = null;

        /// <summary>
        /// Form XObject whose content is being parsed at the moment, or null while the page's own
        /// content runs; Do resolves XObject names against its resources before the page's.
        /// </summary>
        private org.apache.pdfbox.pdmodel.graphics.form.PDFormXObject _xObjectForm = null;
        /// <summary>
        /// Stack of forms being parsed, innermost last. After a nested form ends, the stack gives
        /// back the enclosing form, and a form already on it is not entered again.
        /// </summary>
        private List<org.apache.pdfbox.pdmodel.graphics.form.PDFormXObject> _xForms = new List<org.apache.pdfbox.pdmodel.graphics.form.PDFormXObject>();

        /// <summary>
        /// Fonts keyed by resource name, such as "F1". While a form runs, this is swapped for a
        /// merged map and restored afterwards.
        /// </summary>
        private Dictionary<string, org.apache.pdfbox.pdmodel.font.PDFont> _fontsMap = new Dictionary<string, org.apache.pdfbox.pdmodel.font.PDFont>();
        /// <summary>
        /// ExtGState dictionaries keyed by resource name, read by the gs operator. Entries are only
        /// ever added, by AnalyzeProperties and by forms, until AnalyzeProperties clears the map.
        /// </summary>
        private Dictionary<string, org.apache.pdfbox.pdmodel.graphics.state.PDExtendedGraphicsState> _extendedGSsMap 
            = new Dictionary<string, org.apache.pdfbox.pdmodel.graphics.state.PDExtendedGraphicsState>();

        /// <summary>
        /// Graphics state stack whose last entry is the current state; q pushes a copy, Q pops, and
        /// AnalyzePage starts each page with it empty.
        /// </summary>
        private List<GraphicsState> _graphicsStates = new List<GraphicsState>();
        internal GraphicsState CurrentGS
        {
            get
            {
                // An empty stack gets a default state pushed first, so reading CurrentGS works
                // even at the start of a page or after more Q than q.
                if (_graphicsStates.Count == 0)
                {
                    _graphicsStates.Add(new GraphicsState());
                }
                var gslastindex = _graphicsStates.Count - 1;
                return _graphicsStates[gslastindex];
            }
        }


        /// <summary>
        /// Font used when text is decoded in ProcRawString and stored on each group by PO_ShowText.
        /// </summary>
        private org.apache.pdfbox.pdmodel.font.PDFont _currentPDFont;

        // Text Line Matrix i.e Tlm
        private Matrix _txtMatrix;
        // Text Matrix i.e Tm
        private Matrix _Tm;

        /// <summary>
        /// Position in the page token list while AnalyzePage walks it.
        /// </summary>
        private int _tokenIndex;
        /// <summary>
        /// Operands seen since the last operator, read by position in each handler and cleared
        /// after the operator runs; for "10 20 m" it holds the two numbers when m is handled.
        /// </summary>
        private List<Object> _tmpTokens;
        /// <summary>
        /// Path being built from m, l, c, v, y, re and h; painting operators forward it and then
        /// reset it, and n resets it without forwarding.
        /// </summary>
        private PdfPath _pdfPath = new PdfPath();
        /// <summary>
        /// Text groups collected between BT and ET and flushed by PO_EndTextObject.
        /// </summary>
        private PdfText _pdfText = new PdfText();

        /// <summary>
        /// Name of the last operator ProcOperator recognized; unrecognized operators return before
        /// this is set and leave it unchanged.
        /// </summary>
        private string _prevOperatorName = string.Empty;
        private string _currentLayerName = null;
        public string CurrentLayerName
        {
            get
            {
                return _currentLayerName;
            }
            private set
            {
                // Null or empty is stored as PdfController.NameForNotOrdered, so both EMC and a
                // BDC without a usable layer fall back to that name; the getter returns null only
                // before the first assignment.
                _currentLayerName = string.IsNullOrEmpty(value) ? PdfController.NameForNotOrdered : value; 
            }
        }
        private org.apache.pdfbox.cos.COSDictionary _propDict = null;
        

        /// <summary>
        /// Creates the instance on first use; later calls return the same object together with
        /// whatever state the previous analysis left in it.
        /// </summary>
        static public PageAnalyzer GetInstance()
        {
            if (Instance == null)
            {
                Instance = new PageAnalyzer();
            }
            return Instance;
        }

        #region Events

        /// <summary>
        /// ForwardingPathBegin and ForwardingPathEnd bracket each painted path, and the element
        /// events below fire only between them.
        /// </summary>
        public event ForwardingPathBeginDelegate ForwardingPathBegin;
        public event ForwardingPathEndDelegate ForwardingPathEnd;
        public event ForwardingPolyLineDelegate ForwardingPolyLine;
        public event ForwardingRectangleDelegate ForwardingRectangle;
        public event ForwardingCubicBezierCurveDelegate ForwardingCubicBezierCurve;
        /// <summary>
        /// Receives the decoded string, its location after the CTM and page rotation, an empty
        /// size, the angle in degrees and a font descriptor.
        /// </summary>
        public event ForwardingTextDelegate ForwardingText;
        /// <summary>
        /// Receives the bitmap of an image drawn with Do; without a handler, Do returns at once and
        /// forms are not entered either.
        /// </summary>
        public event ForwardingBitmapDelegate ForwardingBitmap;
        /// <summary>
        /// Raised by AnalyzeProperties with the property resource key and the OCG's name.
        /// </summary>
        public event ForwardingLayerDelegate ForwardingLayer;
        #endregion

        #region Data Analyzing on Path\Text Operators

        /// <summary>
        /// Called at ET. Walks every collected group and, inside it, every text element. Plain
        /// elements go to ProcAndForwardText. Elements that carry IGPs are split, and each string
        /// piece is placed at its own offset. tlFactor starts at 0, grows by one after each group
        /// and drops by one when a later group reports GroupIndex 0; it is handed to
        /// ProcAndForwardText unchanged.
        /// </summary>
        private void ProcAndForwardTextData()
        {
            var enumr = _pdfText.GetGroupsEnumerator();
            int tlFactor = 0;
            while (enumr.MoveNext())
            {
                string fN = FontNameFromPDFont(enumr.Current.PDFont);
                float fS = enumr.Current.FontSize;
                // Tf may give a negative size; it is made positive here so the descriptor size and
                // the IGP offsets below are positive.
                if (fS < 0)
                {
                    fS *= -1;
                }

                
                if (tlFactor > 0 && enumr.Current.GroupIndex == 0)
                {
                    // Such a case wherein concurent returns happen between 'Td' operators. Double translates.
                    tlFactor--;
                }

                // two cases : in first (most standard text) each group gets its text and location 
                // from PDF operators; second is when text group has IGPs, and each element in IGP
                // has its own location; here we'll 'translate' group's matrix directly, when second happens

                var enumerator = enumr.Current.GetTextElementsEnumerator();
                while (enumerator.MoveNext())
                {
                    // An element without IGPs holds one string that is placed through the
                    // element's own Tm at the group location.
                    if (enumerator.Current.IGPs == null)
                    {
                        // standard text
                        ProcAndForwardText(enumerator.Current.Txt,
                            enumr.Current.Location, tlFactor, enumerator.Current.Tm, fN, fS);
                    }
                    else
                    { 
                        var tempTE = enumerator.Current;
                        // The clone keeps the per-piece translations below on a local copy, so the
                        // Tm stored on the element does not move.
                        var tempMatrix = enumerator.Current.Tm.Clone();
                        
                        foreach (var igp in tempTE.IGPs)
                        {
                            // this is ugly - next is 99% the implementation of standard text from this point up,
                            // before its time to asses text location and forward
                            Matrix newTM = null;
                            Matrix rotationTM = null;
                            Fensarex.Pdf.DataExchangeModels.PdfFontDescriptor newFD;
                            double rotationAngle;
                            // The transforms are recomputed from the advanced tempMatrix for every
                            // piece, so each string in the array gets its own position, angle and
                            // descriptor.
                            PrepareForProcText(
                                tempMatrix,
                                fN, fS,
                                out newTM, out rotationTM, out rotationAngle, out newFD);
                            // TEXT PROC prepare for location assessment
                            if (igp != null)
                            {
                                // A string piece is forwarded and then advanced by Item2 scaled
                                // from thousandths of the font size; Item2 500 at size 12 moves it
                                // 6 units along the text x axis.
                                if (igp is Tuple<string, float>)
                                {
                                    // A group without a Location starts at the text-space origin.
                                    PointF loc2 = enumr.Current.Location == null ?
                                        new PointF(0, 0) : new PointF(enumr.Current.Location.Value.X, enumr.Current.Location.Value.Y);
                                    PointF[] arr2 = new PointF[] { loc2 };
                                    
                                    newTM.TransformPoints(arr2);
                                    // limit forwarding to this page bbox only
                                    bool inBBox = _page.getBBox().contains(arr2[0].X, arr2[0].Y);

                                    rotationTM.TransformPoints(arr2);
                                    if (ForwardingText != null & inBBox)
                                    {
                                        ForwardingText(
                                            (igp as Tuple<string, float>).Item1,
                                            arr2[0], SizeF.Empty, rotationAngle, newFD);
                                    }

                                    tempMatrix.Translate((igp as Tuple<string, float>).Item2 * (fS / 1000f), 0);
                                }
                                else if (igp is float) {
                                    var floatDisplacement = (float)igp;
                                    floatDisplacement *= (fS / 1000f);
                                    tempMatrix.Translate(-1f * floatDisplacement, 0);
                                }
                                
                            }
                        }
                    }

                }
                tlFactor++;
            }
            // Leading is cleared after each flush, so T* in a later text object moves by 0 until
            // TL or TD sets it again; _Tm is restored from the text line matrix.
            CurrentGS.TextLeading = null;
            _Tm = _txtMatrix.Clone();
        }

        /// <summary>
        /// Places one string and forwards it. The location goes through tm and the CTM, then the
        /// page rotation matrix. The angle is corrected for page rotation and mirroring, and the
        /// font size is scaled by the matrix's x scale. Nothing is forwarded without a
        /// ForwardingText handler or when the point falls outside the page BBox.
        /// </summary>
        private void ProcAndForwardText(string text, PointF? location, int tlFactor,
            Matrix tm, string fN, float fS)
        {
            
            // A null location becomes a default PointF, which is (0,0), in a one-element array.
            PointF[] locParr = location == null ? new PointF[1] : new PointF[] { location.Value };
            Matrix mtrxR = new Matrix();
            // Matrix.Multiply prepends by default, so mtrxR ends as tm × CTM: points go through
            // the text matrix first and then the CTM.
            mtrxR.Multiply(CurrentGS.CTM);
            mtrxR.Multiply(tm);

            double xScale = 1;
            double yScale = 1;
            // The x scale later sizes the font; a negative sign on either factor marks mirrored
            // text.
            MatrixDecomposer2D.GetScaleFactors(mtrxR, out xScale, out yScale);

            double ra = MatrixDecomposer2D.GetRotationAngle(mtrxR, 4);
            // The page rotation is subtracted, so upright text on a page rotated 90 gets -90.
            ra = ra - _page.getRotation();
            if (ra < 0)
            {
                // A negative angle adds a rotation of 360 + ra to mtrxR before the point is
                // transformed, for example Rotate(270) for -90, while ra itself stays negative for
                // the angle forwarded.
                mtrxR.Rotate(360f + (float)ra);
            }

            mtrxR.TransformPoints(locParr);
            // limit forwarding to this page bbox only
            bool inBBox = _page.getBBox().contains(locParr[0].X, locParr[0].Y);

            int xF = 1;
            int yF = 1;
            // For mirrored text, the angle is reflected. Mirroring in x alone gives 180 - ra, in y
            // alone 360 - ra, and in both 180 + ra, so ra 30 mirrored in x becomes 150. Both
            // scales are then made positive.
            if (xScale < 0 || yScale < 0)
            {
                xF = xScale > 0 ? 1 : -1;
                yF = yScale > 0 ? 1 : -1;
                if (xF == -1 && yF == 1)
                {
                    ra = 180 - ra;
                }
                else if (xF == 1 && yF == -1)
                {
                    ra = 360 - ra;
                }
                else if (xF == -1 && yF == -1)
                {
                    ra = 180 + ra;
                }
                if (xScale < 0)
                {
                    xScale = xScale * (-1);
                }
                if (yScale < 0)
                {
                    yScale = yScale * (-1);
                }
            }

            SizeF tlSize = SizeF.Empty;
            // The size handed on is the Tf size times the matrix x scale, so Tf 1 under a scale of
            // 12 gives 12. The style is always Regular.
            var fDescriptor = new Fensarex.Pdf.DataExchangeModels.PdfFontDescriptor(fN, fS * (float)xScale, FontStyle.Regular);
            Matrix rotationMtrx = new Matrix();
            var rotation = -1 * _page.getRotation();
            // Only a page rotation of 90 (rotation -90) adds a shift, by the trim box height.
            // Because Translate prepends, the shift comes before the rotation. Tracing it with
            // height 792, the point (100,200) becomes (100,992) and then about (992,-100). The
            // other angles only rotate about the origin.
            switch (rotation)
            {
                case -270:
                    rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                    break;
                case -180:
                    rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                    break;
                case -90:
                    rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                    rotationMtrx.Translate(0, _page.getTrimBox().getHeight());
                    break;
                case 0:
                default:
                    rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                    break;
            }

            rotationMtrx.TransformPoints(locParr);
            if (ForwardingText != null & inBBox)
            {
                ForwardingText(text, locParr[0], tlSize, ra, fDescriptor);
            }
        }

        /// <summary>
        /// Does the same work as ProcAndForwardText up to the rotation matrix, with the same angle,
        /// mirroring and font size rules. Instead of transforming a location, it hands back the
        /// text transform and the page rotation matrix. ProcAndForwardTextData can then apply them
        /// to each IGP piece after moving tempMatrix.
        /// </summary>
        private void PrepareForProcText(
            Matrix tm,
            string fN, float fS,
            out Matrix mtrxR, out Matrix rotationMtrx, out double ra,
            out Fensarex.Pdf.DataExchangeModels.PdfFontDescriptor fontDescriptor)
            // this is equals 2D matrix multiplication to find text transform matric Trm
            // in 3*3 visual form, the second is used
            {
                mtrxR = new Matrix();
                mtrxR.Multiply(CurrentGS.CTM);
                mtrxR.Multiply(tm);

                double xScale = 1;
                double yScale = 1;
                MatrixDecomposer2D.GetScaleFactors(mtrxR, out xScale, out yScale);

                ra = MatrixDecomposer2D.GetRotationAngle(mtrxR, 4);
                ra = ra - _page.getRotation();
                if (ra < 0)
                {
                    mtrxR.Rotate(360f + (float)ra);
                }

                int xF = 1;
                int yF = 1;
                if (xScale < 0 || yScale < 0)
                {
                    xF = xScale > 0 ? 1 : -1;
                    yF = yScale > 0 ? 1 : -1;
                    if (xF == -1 && yF == 1)
                    {
                        ra = 180 - ra;
                    }
                    else if (xF == 1 && yF == -1)
                    {
                        ra = 360 - ra;
                    }
                    else if (xF == -1 && yF == -1)
                    {
                        ra = 180 + ra;
                    }
                    if (xScale < 0)
                    {
                        xScale = xScale * (-1);
                    }
                    if (yScale < 0)
                    {
                        yScale = yScale * (-1);
                    }
                }

                fontDescriptor = new Fensarex.Pdf.DataExchangeModels.PdfFontDescriptor(fN, fS * (float)xScale, FontStyle.Regular);
                SizeF tlSize = SizeF.Empty;
                rotationMtrx = new Matrix();
                var rotation = -1 * _page.getRotation();
                switch (rotation)
                {
                    case -270:
                        rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                        break;
                    case -180:
                        rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                        break;
                    case -90:
                        rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                        rotationMtrx.Translate(0, _page.getTrimBox().getHeight());
                        break;
                    case 0:
                    default:
                        rotationMtrx.RotateAt(rotation, new PointF(0, 0));
                        break;
                }
            }

        /// <summary>
        /// Forwards the current path. Its points are transformed all at once, first by the CTM and
        /// then by the page rotation, and then cut back into one array per path element. An empty
        /// path forwards nothing, not even Begin and End.
        /// </summary>
        private void ProcAndForwardPathData()
        {
            Matrix mtrx = new Matrix();
            mtrx.Multiply(CurrentGS.CTM);

            PointF[] pts = _pdfPath.GetTotalPoints();
            if (pts.Length == 0)
            {
                return;
            }
            mtrx.TransformPoints(pts);

            Matrix rotationMtrx = new Matrix();
            // Unlike the text code, this uses the media box height for the 90 case. Only 0, 90,
            // 180 and 270 are matched, and any other value leaves the rotation matrix at identity.
            var rotation = _page.getRotation();
            switch (rotation)
            {
                case 180:
                    rotationMtrx.RotateAt(-180, new PointF(0, 0));
                    break;
                case 90:
                    rotationMtrx.RotateAt(-90, new PointF(0, 0));
                    rotationMtrx.Translate(0, _page.getMediaBox().getHeight());
                    break;
                case 270:
                    rotationMtrx.RotateAt(-270, new PointF(0, 0));
                    break;
                case 0:
                    break;
            }
            rotationMtrx.TransformPoints(pts);

            var enumr = _pdfPath.GetPathElementsEnumerator();

                // Nothing is forwarded unless both the Begin and End events have handlers, even
                // when element handlers are set.
                if (ForwardingPathBegin != null && ForwardingPathEnd != null)
                {
                    ForwardingPathBegin();
                    int ii = 0;
                    int k = 0;
                    while (enumr.MoveNext())
                    {
                        PointF[] pelPts = new PointF[enumr.Current.Points.Length];
                        var j = 0;
                        // ii walks pts in step with the elements, and k marks the end of the
                        // current element's slice. Elements of 3 and 2 points take pts[0..2] and
                        // pts[3..4]. GetTotalPoints must therefore list points element by element,
                        // in enumerator order.
                        k = ii + enumr.Current.Points.Length;
                        while (ii < k)
                        {
                            pelPts[j] = (pts[ii]);
                            ii++;
                            j++;
                        }

                        switch (enumr.Current.ElementType)
                        {
                            case PdfPathElementTypes.PolyLine:
                                if (ForwardingPolyLine != null)
                                {
                                    ForwardingPolyLine(pelPts);
                                }

                                break;
                            case PdfPathElementTypes.Rectangle:
                                // A rectangle is reported as its first transformed point with an
                                // empty size.
                                SizeF rSize = SizeF.Empty;
                                if (ForwardingRectangle != null)
                                {
                                    ForwardingRectangle(pelPts[0], rSize);
                                }

                                break;
                            case PdfPathElementTypes.CubicBezierCurve:
                                // this case should not be valid - if bezier curves are replaced with
                                // AsPolyLine parameter
                                if (ForwardingCubicBezierCurve != null)
                                {
                                    // A curve is forwarded only when its element has exactly four
                                    // points: start, two control points and end.
                                    if (pelPts.Length == 4)
                                    {
                                        ForwardingCubicBezierCurve(pelPts[0], pelPts[1], pelPts[2], pelPts[3]);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    ForwardingPathEnd();
                }
        }

        /// <summary>
        /// Copies a named ExtGState into the given state. Each of these fields is overwritten. A
        /// missing numeric entry becomes 0, and a negative line cap or join, which means unset,
        /// becomes 0.
        /// </summary>
        private void InitGSFromResources(string key, GraphicsState gs)
        {
            // The name must already be in _extendedGSsMap; Dictionary's indexer throws
            // KeyNotFoundException for any other name before the null check runs.
            var extendedGS = _extendedGSsMap[key];
            if (extendedGS is null)
            {
                return;
            }
            // Only the non-stroking alpha is read into AlphaConstant.
            gs.AlphaConstant = extendedGS.getNonStrokingAlphaConstant() != null ? 
                extendedGS.getNonStrokingAlphaConstant().floatValue(): 0;

            gs.AlphaSource = extendedGS.getAlphaSourceFlag();
            gs.Flatness = extendedGS.getFlatnessTolerance() != null ? extendedGS.getFlatnessTolerance().floatValue() : 0;
            gs.LineCap = extendedGS.getLineCapStyle() >= 0 ? extendedGS.getLineCapStyle() : 0;
            gs.LineJoin = extendedGS.getLineJoinStyle() >= 0 ? extendedGS.getLineJoinStyle() : 0;
            gs.LineWidth = extendedGS.getLineWidth() != null? extendedGS.getLineWidth().floatValue() : 0;
            gs.MiterLimit = extendedGS.getMiterLimit() != null ? extendedGS.getMiterLimit().floatValue() : 0;
            gs.OverPrintMode = extendedGS.getOverprintMode() != null ? extendedGS.getOverprintMode().floatValue() : 0;
            gs.Smoothness = extendedGS.getSmoothnessTolerance() != null ? extendedGS.getSmoothnessTolerance().floatValue() : 0;
            gs.StrokeAdjustment = extendedGS.getAutomaticStrokeAdjustment();
        }

        #endregion

        #region PDFBox Analyzing Mechancs


        /// <summary>
        /// Public entry point for one page's content. The gs operator looks names up in maps that
        /// AnalyzeProperties fills, so AnalyzeProperties is expected to run for the same page
        /// first. Every operator found reaches the handlers through ProcOperator, in stream order.
        /// </summary>
        public void AnalyzePage(org.apache.pdfbox.pdmodel.PDDocument doc, org.apache.pdfbox.pdmodel.PDPage page)
        {
            _page = page;
            // Only the graphics stack is reset per page; fonts, ExtGState entries, the layer name
            // and the text matrices keep their values.
            _graphicsStates.Clear();
            
            // The page's content streams are copied in order into one new COSStream and parsed as
            // a single token sequence; items that are not PDStream are skipped.
            var merged = doc.getDocument().createCOSStream();
            java.io.OutputStream outp = merged.createOutputStream();
            
            var pageContentStreamEnumerator = _page.getContentStreams();
            while (pageContentStreamEnumerator.hasNext())
            {
                object o = pageContentStreamEnumerator.next();
                var pdStream = o as org.apache.pdfbox.pdmodel.common.PDStream;
                if (pdStream != null)
                {
                    var stream = pdStream.createInputStream();
                    org.apache.pdfbox.io.IOUtils.copy(
                        stream, outp);
                    stream.close();
                }
            }
            // The output is closed before parsing so the merged stream is complete.
            outp.close();
            PDFStreamParser streamParser = new PDFStreamParser(merged);
            streamParser.parse();
            var tokens = streamParser.getTokens();
            var tokensCount = tokens.size();
            _tmpTokens = new List<Object>();

            // default analysis mode
            if (string.IsNullOrEmpty(CurrentLayerName))
            {
                CurrentLayerName = string.Empty;
            }

            _tokenIndex = 0;
            // Operands pile up in _tmpTokens until an operator arrives. The operator is then
            // handled with them and the list is cleared. For "1 0 0 1 50 50 cm", six numbers are
            // collected before cm runs.
            while (_tokenIndex < tokensCount)
            {
                object token = tokens.get(_tokenIndex);
                if (token is Operator)
                {
                    ProcOperator((Operator)token);
                    _tmpTokens.Clear();
                }
                else
                {
                    _tmpTokens.Add(token);
                }
                _tokenIndex++;
            }
        }

        /// <summary>
        /// Maps an operator name to its handler; form content from Do comes through here as well.
        /// Unknown names return early and leave _prevOperatorName unchanged.
        /// </summary>
        private void ProcOperator(Operator op)
        {
            string opName = op.getName();
            switch (opName)
            {

                case "B":
                    PO_FillAndStrokePathUsingNonzeroWindingNumberRule();
                    break;
                case "B*":
                    PO_FillAndStrokePathUsingEvenOddRule();
                    break;
                case "b":
                    PO_CloseFillAndStrokePathUsingNonzeroWindingNumberRule();
                    break;
                case "b*":
                    PO_CloseFillAndStrokePathUsingEvenOddRule();
                    break;
                case "BDC":
                    PO_BeginMarkedContentSequenceWithPropertyList();
                    break;
                case "BI":
                    PO_BeginInlineImageObject();
                    break;
                case "BMC":
                    PO_BeginMarkedContentSequence();
                    break;
                case "BT":
                    PO_BeginTextObject();
                    break;
                case "BX":
                    PO_BeginCompatibilitySection();
                    break;
                case "c":
                    PO_AppendBezierSegmentToPath3CtrlPoints();
                    break;
                case "cm":
                    Po_ConcatenateMatrixToCurrentTransformationMatrix();
                    break;
                case "CS":
                    PO_SetColorSpaceForStrokingOperations();
                    break;
                case "cs":
                    PO_SetColorSpaceForNonStrokingOperations();
                    break;
                case "d":
                    PO_SetLineDashPattern();
                    break;
                case "d0":
                    PO_SetGlyphWidthInType3Font();
                    break;
                case "d1":
                    PO_SetGlyphWidthAndBoundingBoxInType3Font();
                    break;
                case "Do":
                    PO_InvokeNamedXObject();
                    break;
                case "DP":
                    PO_DefineMarkedContentPointWithPropertyList();
                    break;
                case "EI":
                    PO_EndInlineImageObject();
                    break;
                case "EMC":
                    PO_EndMarkedContentSequence();
                    break;
                case "ET":
                    PO_EndTextObject();
                    break;
                case "EX":
                    PO_EndCompatibilitySection();
                    break;
                case "f":
                    PO_FillPathUsingNonzeroWindingNumberRule();
                    break;
                case "f*":
                    PO_FillPathUsingEvenOddRule();
                    break;
                case "G":
                    PO_SetGrayLevelForStrokingOperations();
                    break;
                case "g":
                    PO_SetGrayLevelForNonStrokingOperations();
                    break;
                case "gs":
                    PO_SetParametersFromGraphicsStateParameterDictionary();
                    break;
                case "h":
                    PO_CloseSubPath();
                    break;
                case "i":
                    PO_SetFlatnessTolerance();
                    break;
                case "ID":
                    PO_BeginInlineImageData();
                    break;
                case "j":
                    Po_SetLineJoinStyle();
                    break;
                case "J":
                    Po_SetLineCapStyle();
                    break;
                case "K":
                    PO_SetCMYKColorForStrokingOperations();
                    break;
                case "k":
                    PO_SetCMYKColorForNonStrokingOperations();
                    break;
                case "l":
                    PO_AppendStraightLineSegmentToPath();
                    break;
                case "m":
                    PO_BeginNewSubPath();
                    break;
                case "M":
                    Po_SetMiterLimit();
                    break;
                case "MP":
                    PO_DefineMarkedContentPoint();
                    break;
                case "n":
                    PO_EndPathWithoutFillingOrStroking();
                    break;
                case "q":
                    PO_SaveGraphicsState();
                    break;
                case "Q":
                    PO_RestoreGraphicsState();
                    break;
                case "re":
                    PO_AppendRectangleToPath();
                    break;
                case "RG":
                    PO_SetRGBColorForStrokingOperations();
                    break;
                case "rg":
                    PO_SetRGBColorForNonStrokingOperations();
                    break;
                case "ri":
                    PO_SetColorRenderingIntent();
                    break;
                case "S":
                    PO_StrokePath();
                    break;
                case "s":
                    PO_CloseAndStrokePath();
                    break;
                case "SC":
                    PO_SetColorForStrokingOperations();
                    break;
                case "sc":
                    PO_SetColorForNonStrokingOperations();
                    break;
                case "SCN":
                    PO_SetColorForStrokingOperationsICCBasedSpecialColor();
                    break;
                case "scn":
                    PO_SetColorForNonStrokingOperationsICCBasedSpecialColor();
                    break;
                case "sh":
                    PO_PaintAreaDefinedByShadingPattern();
                    break;
                case "T*":
                    PO_MoveToStartOfNextTextLine();
                    break;
                case "Tc":
                    Po_SetCharacterSpacing();
                    break;
                case "Td":
                    PO_MoveTextPosition();
                    break;
                case "TD":
                    PO_MoveTextPositionAndSetLeading();
                    break;
                case "Tf":
                    Po_SetTextFontAndSize();
                    break;
                case "Tj":
                    PO_ShowText();
                    break;
                case "TJ":
                    Po_ShowTextAllowingIndividualGlyphPositioning();
                    break;
                case "TL":
                    Po_SetTextLeading();
                    break;
                case "Tm":
                    Po_SetTextMatrixAndTextLineMatrix();
                    break;
                case "Tr":
                    Po_SetTextRenderingMode();
                    break;
                case "Ts":
                    Po_SetTextRise();
                    break;
                case "Tw":
                    Po_SetWordSpacing();
                    break;
                case "Tz":
                    Po_SetHorizontalTextScaling();
                    break;
                case "v":
                    PO_AppendBezierSegmentToPathInitialPointReplicated();
                    break;
                case "W":
                    PO_SetClippingPathUsingNonzeroWindingNumberRule();
                    break;
                case "W*":
                    PO_SetclippingPathUsingEvenOddRule();
                    break;
                case "w":
                    Po_SetLineWidth();
                    break;
                case "y":
                    PO_AppendBezierSegmentToPathFinalPpointReplicated();
                    break;
                case "'":
                    PO_MoveToNextLineAndShowText();
                    break;
                case "\"":
                    PO_SetWordAndCharacterSpacingMoveToNextLineAndShowText();
                    break;
                default:
                    return;
            }
            _prevOperatorName = op.getName();
        }



        // paths

        private void PO_FillAndStrokePathUsingNonzeroWindingNumberRule()
        {
            // Fill and stroke are handled the same way: the path is forwarded and cleared, and the
            // nonzero and even-odd variants give identical output.
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_FillAndStrokePathUsingEvenOddRule()
        {
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_CloseFillAndStrokePathUsingNonzeroWindingNumberRule()
        {
            // The path is closed first so the closing segment is part of the forwarded points.
            _pdfPath.ClosePath();
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_CloseFillAndStrokePathUsingEvenOddRule()
        {
            _pdfPath.ClosePath();
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        // layers

        private object findDictionaryObject(COSDictionary dict, COSName key)
        {
            // Depth-first search for a key. A direct entry wins first. Otherwise the search
            // recurses, in iteration order, into values that are dictionaries or indirect objects
            // resolving to dictionaries, and the first match is returned. Arrays are not searched,
            // and a null dictionary or no match gives null.
            if (dict == null)
            {
                return null;
            }

            if (dict.containsKey(key))
            {
                return dict.getDictionaryObject(key);
            }
            else
            {
                var objEn = dict.getValues().iterator();
                while (objEn.hasNext())
                {
                    var val = objEn.next();

                    COSDictionary tempdict = null;
                    if (val is COSDictionary)
                    {
                        tempdict = val as COSDictionary;
                    }
                    else if (val is COSObject)
                    {
                        tempdict = (val as COSObject).getObject() as COSDictionary;
                    }
                    if (tempdict != null)
                    {
                        object result = findDictionaryObject(tempdict, key);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }
            return null;
        }

        private void PO_BeginMarkedContentSequenceWithPropertyList()
        {
            // BDC takes a tag and then a property name, so the name sits at index 1; at least two
            // operands are expected.
            if (!(_tmpTokens[1] is COSName))
            {
                return;
            }

            COSName algnmt = (COSName)_tmpTokens[1];
            // The Properties dictionary is searched for anywhere in the page resources, not in a
            // running form's resources.
            org.apache.pdfbox.cos.COSDictionary propertyDict = (org.apache.pdfbox.cos.COSDictionary)findDictionaryObject(
                _page.getResources().getCOSObject(), COSName.PROPERTIES);

            if (propertyDict is null)
            {
                return;
            }

            var specificProps = propertyDict.getDictionaryObject(algnmt);
            if (specificProps is null)
            {
                return;
            }

            var type = (specificProps as org.apache.pdfbox.cos.COSDictionary).getItem("Type");

            if (type is null) {
                return;
            }
            var propertyName = (type as COSName).getName();
                


            // Once a Type is found, any other type sets the layer to the fallback name, while the
            // early returns above leave the current layer unchanged.
            CurrentLayerName = string.Empty;
            if (propertyName == "OCG")
            {
                // The layer is the property resource key, the same value AnalyzeProperties passes
                // as the first argument of ForwardingLayer, rather than the OCG's Name.
                CurrentLayerName = algnmt.getName();
                var layerName = ((specificProps as org.apache.pdfbox.cos.COSDictionary).getItem("Name") as org.apache.pdfbox.cos.COSString).getString();
            }
            else if (propertyName == "OCMD")
            {
                if ((specificProps as org.apache.pdfbox.cos.COSDictionary).containsKey("OCGs"))
                {
                     CurrentLayerName = algnmt.getName();
                    var layerName = ((((specificProps as org.apache.pdfbox.cos.COSDictionary).getItem("OCGs") 
                        as org.apache.pdfbox.cos.COSArray)?.getObject(0) as org.apache.pdfbox.cos.COSDictionary)?.getItem("Name") 
                        as org.apache.pdfbox.cos.COSString)?.getString();
                }

            }
        }

        

        /// <summary>
        /// Inline images are accepted and ignored, as are the other empty handlers below for
        /// operators with nothing to record.
        /// </summary>
        private void PO_BeginInlineImageObject()
        {

        }

        private void PO_BeginMarkedContentSequence()
        {

        }

        private void PO_BeginTextObject()
        {

        }

        private void PO_BeginCompatibilitySection()
        {

        }

        private void PO_AppendBezierSegmentToPath3CtrlPoints()
        {
            // c needs exactly six operands; any other count leaves the path unchanged.
            if (_tmpTokens.Count != 6)
            {
                return;
            }

            float x1 = ConvertToCOSFloat(_tmpTokens[0]);
            float y1 = ConvertToCOSFloat(_tmpTokens[1]);
            float x2 = ConvertToCOSFloat(_tmpTokens[2]);
            float y2 = ConvertToCOSFloat(_tmpTokens[3]);
            float x3 = ConvertToCOSFloat(_tmpTokens[4]);
            float y3 = ConvertToCOSFloat(_tmpTokens[5]);
            // When curves are configured to be turned into polylines, this operator adds the
            // curve as straight lines through points along it.
            if (!PdfPath.CubicBezierCurveAsPolyLine)
            {
                _pdfPath.AppendCubicBezierCurveC(x1, y1, x2, y2, x3, y3);
            }
            else
            {
                AppendCubicBezierCurveAsPolyLine(x1, y1, x2, y2, x3, y3);
            }
        }

        /// <summary>
        /// Appends the curve from the current point as eight straight lines through the points at
        /// equal steps of its parameter. Halfway along, 10 10 m 60 10 70 20 70 30 c passes (58.75,
        /// 16.25).
        /// </summary>
        private void AppendCubicBezierCurveAsPolyLine(float x1, float y1, float x2, float y2, float x3, float y3)
        {
            PointF p0 = _pdfPath.CurrentPoint;
            for (int i = 1; i <= 8; i++)
            {
                float t = i / 8f;
                float s = 1 - t;
                // Cubic Bézier points in Bernstein form; at i = 8, t is 1 and s is 0, so the last
                // appended point is exactly the curve's end point.
                _pdfPath.AppendStraightLine(s * s * s * p0.X + 3 * s * s * t * x1 + 3 * s * t * t * x2 + t * t * t * x3,
                    s * s * s * p0.Y + 3 * s * s * t * y1 + 3 * s * t * t * y2 + t * t * t * y3);
            }
        }
        

        private void PO_SetColorSpaceForStrokingOperations()
        {

        }

        private void PO_SetColorSpaceForNonStrokingOperations()
        {

        }

        private void PO_SetLineDashPattern()
        {
            // d takes a dash array and a phase; only the array is used.
            if (_tmpTokens.Count < 1)
            {
                return;
            }

            if (_tmpTokens[0] is COSArray)
            {
                float[] temp = (_tmpTokens[0] as COSArray).toFloatArray();
                CurrentGS.DashPattern = temp;

                // Each dash array met is also registered with the mapping pool.
                Fensarex.Pdf.DataExchangeModels.StraPdfMappingPool.GetInstance().AddLineMappingEntry(temp);
            }

        }

        private void PO_SetGlyphWidthInType3Font()
        {

        }

        private void PO_SetGlyphWidthAndBoundingBoxInType3Font()
        {

        }

        private void PO_InvokeNamedXObject()
        {
            if (ForwardingBitmap == null)
            {
                return;
            }

            if (_tmpTokens.Count != 1 && !(_tmpTokens[0] is COSName))
            {
                return;
            }

            Object xObj = null;
            // Names are resolved in the innermost running form's resources first, otherwise in the
            // page's.
            if (_xObjectForm != null)
            {
                xObj = _xObjectForm.getResources().getXObject(_tmpTokens[0] as COSName);
            }
            else
            {
                xObj = _page.getResources().getXObject(_tmpTokens[0] as COSName);
            }

            if (xObj == null)
            {
                return;
            }

            if (xObj as org.apache.pdfbox.pdmodel.graphics.image.PDImageXObject != null)
            {
                var alphaBmpPDImg = xObj as org.apache.pdfbox.pdmodel.graphics.image.PDImageXObject;

                // MASK SUPPORT
                // here is point of mask support; simple case, when all masked and maskee are same size 
                // was considered; when bitmap and its (explisit, not stencil) masks differ from in size,
                // bitmap must be projected to its mask's size before converting transparent pixels to some
                // background color
                bool masksEnumLoop = true;
                // The loop follows getMask until it returns null, so the bitmap forwarded is the
                // last image in the mask chain, or the image itself when it has no mask.
                while (masksEnumLoop)
                {
                    var maskImg = alphaBmpPDImg.getMask();
                    if (masksEnumLoop = maskImg != null)
                    {
                        alphaBmpPDImg = maskImg;
                    }
                }
                // Any exception from decoding the image or from the handler is swallowed, and the
                // image is skipped.
                try
                {
                    var imgBmp = alphaBmpPDImg.getImage().getBitmap();
                    ForwardingBitmap(imgBmp);
                }
                catch
                {
                }
            }
            else if (xObj as org.apache.pdfbox.pdmodel.graphics.form.PDFormXObject != null)
            {
                _xObjectForm = xObj as org.apache.pdfbox.pdmodel.graphics.form.PDFormXObject;
                // A form already on the stack is not entered again, so a form that invokes itself
                // cannot recurse forever.
                if (_xForms.Contains(_xObjectForm))
                {
                    return;
                }
                _xForms.Add(_xObjectForm);

                // The form's fonts go into a fresh map, and then page fonts with names not already
                // present are added, so form fonts shadow page fonts of the same name until the
                // outer map is restored.
                var outerFonts = _fontsMap;
                _fontsMap = new Dictionary<string, org.apache.pdfbox.pdmodel.font.PDFont>();
                GetFontsFromResources(_xObjectForm.getResources());
                foreach (var outerFont in outerFonts)
                {
                    if (!_fontsMap.ContainsKey(outerFont.Key))
                    {
                        _fontsMap.Add(outerFont.Key, outerFont.Value);
                    }
                }
                // The form's ExtGState names join the shared map without being removed afterwards;
                // names already present keep their earlier entry.
                GetExtendedGSFromResources(_xObjectForm.getResources());
                PDFStreamParser streamParser = new PDFStreamParser(_xObjectForm.getContentStream().toByteArray());
                streamParser.parse();
                var tokens = streamParser.getTokens();

                var tokensCount = tokens.size();
                // The outer operand list is set aside because handlers of the form's operators
                // refill and clear the field; it is put back once the form ends.
                var tmpCutDown = _tmpTokens;
                // oversimplified : no check for nesting levels logic
                _tmpTokens = new List<Object>();
                for (int i = 0; i < tokensCount; i++)
                {
                    object token = tokens.get(i);
                    if (token is Operator)
                    {
                        ProcOperator((Operator)token);
                        _tmpTokens.Clear();
                    }
                    else
                    {
                        _tmpTokens.Add(token);
                    }
                }
                // Pops this form; the enclosing form, if any, becomes the one whose resources Do
                // uses next.
                _xForms.Remove(_xObjectForm);
                _xObjectForm = _xForms.Count > 0 ? _xForms[_xForms.Count - 1] : null;
                _fontsMap = outerFonts;
                _tmpTokens = tmpCutDown;
            }
        }

        private void PO_DefineMarkedContentPointWithPropertyList()
        {

        }

        private void PO_EndInlineImageObject()
        {

        }

        private void PO_EndMarkedContentSequence()
        {
            // Only one layer name is kept, so any EMC returns to PdfController.NameForNotOrdered,
            // even inside an outer BDC.
            CurrentLayerName = string.Empty;
        }

        private void PO_EndTextObject()
        {
            // ET flushes the collected groups, then clears them; setting _Tm to null makes the
            // next text positioning start from identity.
            if (_pdfText.HasGroups)
            {
                ProcAndForwardTextData();
            }
            _pdfText.Reset();
            _Tm = null;
        }

        private void PO_EndCompatibilitySection()
        {

        }

        private void PO_FillPathUsingNonzeroWindingNumberRule()
        {
            // The path is forwarded, then discarded.
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_FillPathUsingEvenOddRule()
        {
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_SetGrayLevelForStrokingOperations()
        {

        }

        private void PO_SetGrayLevelForNonStrokingOperations()
        {

        }

        private void PO_SetParametersFromGraphicsStateParameterDictionary()
        {
            // gs takes one resource name, whose ExtGState is written into the state at the top of
            // the stack.
            if (_tmpTokens.Count != 1 && !(_tmpTokens[0] is COSName))
            {
                return;
            }

            if (_graphicsStates.Count == 0)
            {
                _graphicsStates.Add(new GraphicsState());
            }
            var gslastindex = _graphicsStates.Count - 1;

            string valueName = (_tmpTokens[0] as COSName).getName();
            InitGSFromResources(valueName, _graphicsStates[gslastindex]);
        }

        private void PO_CloseSubPath()
        {
            // h closes the current subpath only.
            _pdfPath.CloseSubPath();
        }

        private void PO_SetFlatnessTolerance()
        {

        }

        private void PO_BeginInlineImageData()
        {

        }

        private void PO_SetCMYKColorForStrokingOperations()
        {

        }

        private void PO_SetCMYKColorForNonStrokingOperations()
        {

        }

        private void PO_AppendStraightLineSegmentToPath()
        {
            // l needs exactly two operands.
            if (_tmpTokens.Count != 2)
            {
                return;
            }

            float x = ConvertToCOSFloat(_tmpTokens[0]);
            float y = ConvertToCOSFloat(_tmpTokens[1]);
            _pdfPath.AppendStraightLine(x, y);
        }

        private void PO_BeginNewSubPath()
        {
            // m needs exactly two operands and starts a new subpath at that point.
            if (_tmpTokens.Count != 2)
            {
                return;
            }
            float x = ConvertToCOSFloat(_tmpTokens[0]);
            float y = ConvertToCOSFloat(_tmpTokens[1]);
            _pdfPath.BeginSubPath(x, y);
        }

        private void PO_DefineMarkedContentPoint()
        {

        }

        private void PO_EndPathWithoutFillingOrStroking()
        {
            // n discards the path without forwarding it; clipping is ignored, so clipping paths
            // end here.
            _pdfPath.Reset();
        }

        private void PO_SaveGraphicsState()
        {
            // need copy, not reference
            var saveGS = (GraphicsState)CurrentGS.Clone();
            // Pushing the copy makes it current, so changes after q alter only this copy until Q.
            _graphicsStates.Add(saveGS);
        }

        private void PO_RestoreGraphicsState()
        {
            // Q on an empty stack does nothing. Starting empty, q first creates a default state
            // through CurrentGS and then pushes its copy, for two entries; the next Q leaves one.
            int gslastindex = _graphicsStates.Count - 1;
            if (gslastindex >= 0)
            {
                _graphicsStates.RemoveAt(gslastindex);
            }
        }

        private void PO_AppendRectangleToPath()
        {
            // re needs exactly four operands: lower-left x and y, width and height.
            if (_tmpTokens.Count != 4)
            {
                return;
            }
            float bottomLeftX = ConvertToCOSFloat(_tmpTokens[0]);
            float bottomLeftY = ConvertToCOSFloat(_tmpTokens[1]);
            float width = ConvertToCOSFloat(_tmpTokens[2]);
            float height = ConvertToCOSFloat(_tmpTokens[3]);

            // As a polyline, "10 20 30 40 re" becomes the closed run (10,20), (40,20), (40,60),
            // (10,60), (10,20).
            if (PdfPath.RectangleAsPolyLine)
            {
                _pdfPath.BeginSubPath(bottomLeftX, bottomLeftY);
                _pdfPath.AppendStraightLine(bottomLeftX + width, bottomLeftY);
                _pdfPath.AppendStraightLine(bottomLeftX + width, bottomLeftY + height);
                _pdfPath.AppendStraightLine(bottomLeftX, bottomLeftY + height);
                _pdfPath.AppendStraightLine(bottomLeftX, bottomLeftY);
            }
            else
            {
                // Otherwise the rectangle stays one element and is forwarded through
                // ForwardingRectangle.
                _pdfPath.AppendRectangle(bottomLeftX, bottomLeftY, width, height);
            }
        }

        private void PO_SetRGBColorForStrokingOperations()
        {
            // RG stores the stroking color and marks the stroking space as DeviceRGB.
            CurrentGS.ColorForStrokingOperations = RGBColorFromTmpTokens();
            CurrentGS.ColorSpaceForStrokingOperations = GraphicsState.ColorSpace.DeviceRGB;
        }

        private void PO_SetRGBColorForNonStrokingOperations()
        {
            CurrentGS.ColorForNonStrokingOperations = RGBColorFromTmpTokens();
            CurrentGS.ColorSpaceForStrokingOperations = GraphicsState.ColorSpace.DeviceRGB;
        }

        private void PO_SetColorRenderingIntent()
        {

        }

        private void PO_StrokePath()
        {
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_CloseAndStrokePath()
        {
            _pdfPath.ClosePath();
            ProcAndForwardPathData();
            _pdfPath.Reset();
        }

        private void PO_SetColorForStrokingOperations()
        {

        }

        private void PO_SetColorForNonStrokingOperations()
        {

        }

        private void PO_SetColorForStrokingOperationsICCBasedSpecialColor()
        {

        }

        private void PO_SetColorForNonStrokingOperationsICCBasedSpecialColor()
        {

        }

        private void PO_PaintAreaDefinedByShadingPattern()
        {

        }

        /// <summary>
        /// T* moves down by the current leading. With leading 14, this equals Td 0 -14, and unset
        /// leading moves by 0.
        /// </summary>
        private void PO_MoveToStartOfNextTextLine()
        {
            float txt_x = 0;

            float txt_y = 0f - (CurrentGS.TextLeading ?? 0f);

            // The first text positioning in a text object starts both matrices at identity.
            if (_Tm == null)
            {
                _txtMatrix = new Matrix();
                _Tm = new Matrix();
            }

            // Multiply prepends by default, so the offset is taken in current text space; only _Tm
            // moves, while _txtMatrix keeps its value.
            _Tm.Multiply(new Matrix(1f, 0f, 0f, 1, txt_x, txt_y));
        }

        private void PO_MoveTextPosition()
        {
            // Td needs exactly two operands; with fewer or more, the position stays put.
            if (_tmpTokens.Count != 2)
            {
                return;
            }

            float txt_x = ConvertToCOSFloat(_tmpTokens[0]);
            float txt_y = ConvertToCOSFloat(_tmpTokens[1]);

            if (_Tm == null)
            {
                _txtMatrix = new Matrix();
                _Tm = new Matrix();
            }

            // Because the offset is in text space, Td 10 0 under a text matrix with scale 2 moves
            // 20 units in user space.
            _Tm.Multiply(new Matrix(1f, 0f, 0f, 1f, txt_x, txt_y));
        }

        private void PO_MoveTextPositionAndSetLeading()
        {
            // TD needs exactly two operands; otherwise neither the leading nor the position
            // changes.
            if (_tmpTokens.Count != 2)
            {
                return;
            }

            float txt_x = ConvertToCOSFloat(_tmpTokens[0]);
            float txt_y = ConvertToCOSFloat(_tmpTokens[1]);

            // TD sets the leading to the negated y offset, then moves the text position like Td.
            CurrentGS.TextLeading = -txt_y;
            PO_MoveTextPosition();
        }

        private void PO_ShowText()
        {
            // Each Tj becomes its own group, carrying the current font size and font.
            PdfTextDisplayGroup tdg = new PdfTextDisplayGroup();
            tdg.FontSize = CurrentGS.FontSize;
            tdg.PDFont = _currentPDFont;

            if (_Tm == null)
            {
                _txtMatrix = new Matrix();
                _Tm = new Matrix();
            }

            string result;
            float[] symbolWidts;
            // The first operand is expected to be a string.
            ProcRawString(((COSString)_tmpTokens[0]), out result, out symbolWidts);

            // The clone keeps the stored position fixed when later Td or T* change _Tm in place.
            tdg.AppendElement(result, _Tm.Clone());
            _pdfText.AppendGroup(tdg);
        }
    
        /// <summary>
        /// Decodes a shown string and gives one width per code: the font width plus character
        /// spacing, with the spacing added twice for a space. A font with no encoding, a non-name
        /// encoding, or Identity-H/V together with a ToUnicode map is decoded code by code.
        /// Everything else is read as the string's characters, with widths looked up by character
        /// value.
        /// </summary>
        private void ProcRawString(COSString raw, out string result, out float[] symbolWidts)
        {
            COSName encodingName = null;
            var encoding = _currentPDFont.getCOSObject().containsKey(COSName.ENCODING);
            if (encoding)
            {
                // An Encoding that is a dictionary leaves encodingName null, so it also takes the
                // ToUnicode route when one exists.
                var encodingValue = _currentPDFont.getCOSObject().getDictionaryObject(COSName.ENCODING);
                
                if (encodingValue is COSName)
                {
                    encodingName = encodingValue as COSName;
                }
            }
            if (encodingName == null ||
                encodingName == COSName.IDENTITY_H ||
                encodingName == COSName.IDENTITY_V)
            {
                if (_currentPDFont.getCOSObject().containsKey(COSName.TO_UNICODE))
                {
                    var bytes = raw.getBytes();
                    // Composite (Type0) fonts with an even byte count are read as two-byte codes;
                    // all other strings are read one byte per code.
                    bool twoBytesCodes = (_currentPDFont.getCOSObject().getDictionaryObject(COSName.getPDFName("Subtype")) == COSName.getPDFName("Type0") && bytes.Length % 2 == 0) ? true : false;
                    StringBuilder strbldr = new StringBuilder();
                    List<float> widths = new List<float>();

                    for (int i = 0; i < bytes.Length; i++)
                    {
                        var singleCodeBytes = twoBytesCodes ? new byte[2] : new byte[1];
                        singleCodeBytes[0] = bytes[i];
                        if (twoBytesCodes)
                        {
                            // The second byte of a two-byte code is consumed here, and the loop's
                            // own increment moves past it. Four bytes in a Type0 font give two
                            // codes, while three bytes are read as three one-byte codes.
                            i++;
                            singleCodeBytes[1] = bytes[i];
                        }

                        var inp = new java.io.ByteArrayInputStream(singleCodeBytes);
                        var code = _currentPDFont.readCode(inp);
                        var res = _currentPDFont.toUnicode(code);
                        strbldr.Append(res);
                        // A space of width 250 with character spacing 1 gives 252.
                        widths.Add(_currentPDFont.getWidth(code) + CurrentGS.CharacterSpacing + (res == " " ? CurrentGS.CharacterSpacing : 0));
                    }

                    result = strbldr.ToString();
                    symbolWidts = widths.ToArray();
                    return;
                }
            }

            List<float> ws = new List<float>();
            result = raw.getString();
            var resStr = result;
            foreach (var symbol in resStr)
            {
                ws.Add(_currentPDFont.getWidth((int)symbol) + CurrentGS.CharacterSpacing + (symbol == ' ' ? CurrentGS.CharacterSpacing : 0));
            }
            symbolWidts = ws.ToArray();
            return;
        }
        /// <summary>
        /// v uses the current point as the first control point, so it needs exactly four operands.
        /// </summary>
        private void PO_AppendBezierSegmentToPathInitialPointReplicated()
        {
            if (_tmpTokens.Count != 4)
            {
                return;
            }

            float x2 = ConvertToCOSFloat(_tmpTokens[0]);
            float y2 = ConvertToCOSFloat(_tmpTokens[1]);
            float x3 = ConvertToCOSFloat(_tmpTokens[2]);
            float y3 = ConvertToCOSFloat(_tmpTokens[3]);

            if (!PdfPath.CubicBezierCurveAsPolyLine)
            {
                _pdfPath.AppendCubicBezierCurveV(x2, y2, x3, y3);
            }
            else
            {
                AppendCubicBezierCurveAsPolyLine(_pdfPath.CurrentPoint.X, _pdfPath.CurrentPoint.Y, x2, y2, x3, y3);
            }
        }

        private void PO_SetClippingPathUsingNonzeroWindingNumberRule()
        {

        }

        private void PO_SetclippingPathUsingEvenOddRule()
        {

        }

        /// <summary>
        /// y uses the end point as the second control point, so it needs exactly four operands.
        /// </summary>
        private void PO_AppendBezierSegmentToPathFinalPpointReplicated()
        {
            if (_tmpTokens.Count != 4)
            {
                return;
            }

            float x1 = ConvertToCOSFloat(_tmpTokens[0]);
            float y1 = ConvertToCOSFloat(_tmpTokens[1]);
            float x3 = ConvertToCOSFloat(_tmpTokens[2]);
            float y3 = ConvertToCOSFloat(_tmpTokens[3]);
            if (!PdfPath.CubicBezierCurveAsPolyLine)
            {
                _pdfPath.AppendCubicBezierCurveY(x1, y1, x3, y3);
            }
            else
            {
                AppendCubicBezierCurveAsPolyLine(x1, y1, x3, y3, x3, y3);
            }
        }

        /// <summary>
        /// ' and " are accepted but produce no text.
        /// </summary>
        private void PO_MoveToNextLineAndShowText()
        {

        }

        private void PO_SetWordAndCharacterSpacingMoveToNextLineAndShowText()
        {

        }

        static private string FontNameFromPDFont(PDFont f)
        {
            // The name comes from the font descriptor when one exists; otherwise from the BaseFont
            // entry of the font dictionary, or an empty string when neither exists.
            var fd = f.getFontDescriptor();
            if (fd != null)
            {
                return fd.getFontName();
            }
            else {
                var cosD = f.getCOSObject();
                var keyset = cosD.keySet().iterator();
                while (keyset.hasNext())
                {
                    var key = keyset.next();
                    if (key != null && key is COSName &&  (key as COSName) != null &&
                        (key as COSName).getName() == "BaseFont")
                    {
                        return (cosD.getDictionaryObject(key as COSName) as COSName).getName();
                    }
                }
                return string.Empty;
            }
        }


        private void GetFontsFromResources(org.apache.pdfbox.pdmodel.PDResources rsx)
        {
            // Loads fonts from a resource dictionary into _fontsMap. The first font seen under a
            // resource name is kept, and each new font's name, with any prefix up to '+' removed,
            // is registered with the mapping pool.
            var resourseFonts = rsx.getFontNames().iterator();

            while (resourseFonts.hasNext())
            {
                object x = resourseFonts.next();
                if (x is COSName)
                {
                    var cosName = (x as COSName).getName();
                    // The first font seen under a resource name wins. A form's fonts are read into
                    // a fresh map, so they take precedence over page fonts of the same name.
                    if (!_fontsMap.ContainsKey(cosName))
                    {
                        var pdfFont = rsx.getFont(x as COSName);

                        // try to remove typical prefix PDF substitution tools
                        // produce when dealing with extracted fonts
                        var fName = pdfFont.getName();
                        if (string.IsNullOrEmpty(fName))
                        {
                            fName = (x as COSName).getName();
                        }
                        // Only the piece after the first '+' is kept, so "ABCDEF+Arial" gives
                        // "Arial" and "A+B+C" gives "B".
                        if (fName.Contains('+'))
                        {
                            var substrings = fName.Split('+');
                            if (substrings.Length > 1)
                            {
                                fName = substrings[1];
                            }

                        }
                        // The map is keyed by resource name, while the pool gets the stripped font
                        // name.
                        _fontsMap.Add((x as COSName).getName(), pdfFont);
                        Fensarex.Pdf.DataExchangeModels.StraPdfMappingPool.GetInstance().AddFontMappingEntry(fName);
                    }
                }
            }
        }

        private void GetExtendedGSFromResources(org.apache.pdfbox.pdmodel.PDResources rsx)
        {
            // Adds each named ExtGState not already in the map; a name seen earlier keeps its
            // first dictionary.
            var exGSnames = rsx.getExtGStateNames().iterator();
            while (exGSnames.hasNext())
            {
                object x = exGSnames.next();
                if (x is COSName && !_extendedGSsMap.ContainsKey((x as COSName).getName()))
                {
                    var exGSresource = rsx.getExtGState(x as COSName);
                    _extendedGSsMap.Add((x as COSName).getName(), exGSresource);
                }
            }
        }


        /// <summary>
        /// Prepares for AnalyzePage on a page. It clears and reloads the font and ExtGState maps
        /// from the page resources, then reports the page's optional-content layers. Only property
        /// entries of type OCG that have a Name, given as a name or a string, reach
        /// ForwardingLayer.
        /// </summary>
        public void AnalyzeProperties(
            org.apache.pdfbox.pdmodel.PDPage page
            )
        {
            _page = page;
            _fontsMap.Clear();

            _extendedGSsMap.Clear();
            GetFontsFromResources(page.getResources());
            GetExtendedGSFromResources(page.getResources());
            var propertiesNames = _page.getResources().getPropertiesNames().iterator();
            while (propertiesNames.hasNext())
            {
                object x = propertiesNames.next();
                if (x == null || !(x is COSName))
                {
                    continue;
                }
                var propSeet = _page.getResources().getProperties(x as COSName);
                if (propSeet == null)
                {
                    continue;
                }
                COSDictionary dict = propSeet.getCOSObject();
                var dictType = dict.getItem(COSName.TYPE);
                if (dictType == null || !(dictType is COSName)) {
                    continue;
                }
                if (dictType == COSName.OCG)
                {
                    var itemName = dict.getItem(COSName.NAME);
                    if (itemName == null)
                    {
                        continue;
                    }
                    string ocgName = string.Empty;
                    if (itemName is COSName)
                    {
                        ocgName = (itemName as COSName).getName();
                    }
                    else
                    {
                        if (!(itemName is COSString))
                        {
                            continue;
                        } else
                        {
                            ocgName = (itemName as COSString).getString();
                        }
                    }
                    // The resource key is what a BDC in the content uses to name this layer.
                    var propName = (x as COSName).getName();

                    if (ForwardingLayer != null)
                    {
                        ForwardingLayer(propName, ocgName);
                    }
                }
                else if (dictType == COSName.OCMD)
                {
                    // OCMD entries are walked but forward nothing.
                    if (dict.containsKey(COSName.OCGS))
                    {
                        var itemObj = dict.getItem(COSName.OCGS);
                        if (itemObj is COSArray)
                        {
                            int arryl = (itemObj as COSArray).size();
                            for (int i = 0; i < arryl; i++)
                            {
                                var potentialDict = (itemObj as COSArray).get(i);
                            }
                        }
                    }
                }
            }
        }


        #endregion
    }
}
