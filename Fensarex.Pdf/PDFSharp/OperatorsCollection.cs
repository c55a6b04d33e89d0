/*
 * Turns operators from a PDF content stream into drawing state and into parameters for model
 * builders held by the shared Analyzer. Simple operators read their operands from
 * Analyzer.ParametersStack; some set graphics or text state right away, others only update TextPW.
 * Path and text operators work in two phases: their first call records them on
 * Analyzer.LocalOperatorsStack, and a later painting or clipping operator calls them again. On
 * that second call each one passes its stored values to Analyzer.ModelBuilder. The painting
 * operators then call CreateObjects and clear the builder, while the clipping operators remove
 * whatever objects were emitted.
 */
using Fensarex.Pdf.DataExchangeModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Rectangle path operator; its first call keeps the x, y, width and height operands, and the
    /// second call, made by a later stroke or clip operator, passes the rectangle's corners to the
    /// model builder.
    /// </summary>
    public class OperatorRectangle : PdfOperatorSimple
    {
        /// <summary>
        /// Phase marker: 0 means not yet seen, 1 means queued on LocalOperatorsStack and waiting
        /// for a complex operator, 2 means the builder has been fed; any further call then matches
        /// no case and does nothing.
        /// </summary>
        private ushort _flag = 0;

        public override void PerformAction()
        {
            // The first call happens while the stream is read and the second happens when a stroke
            // or clip operator walks its collected operators, so the operands must be copied now,
            // before ParametersStack moves on.
            switch(_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);
                    // A new list is filled by AddRange so that Tag keeps these operands after
                    // ParametersStack is changed for later operators.
                    Tag = new List<Object>();
                    ((List<Object>)Tag).AddRange(Analyzer.ParametersStack);
                    _flag = 1;
                    break;
                case 1:
                    // Removing itself before building leaves LocalOperatorsStack holding only
                    // operators that the current complex operator has not yet handled.
                    Analyzer.LocalOperatorsStack.Remove(this);
                    CreateRectangleBuilder();
                    _flag = 2;
                    break;
            }
        }

        private void CreateRectangleBuilder()
        {
            // x, y, width, height
            var recParams = Tag as List<Object>;
            // Operands arrive as strings and are parsed with the invariant culture, so "12.5"
            // reads the same under any system locale; a non-numeric operand throws
            // FormatException.
            var xAxis = float.Parse((string)recParams[0], CultureInfo.InvariantCulture);
            var yAxis = float.Parse((string)recParams[1], CultureInfo.InvariantCulture);
            var xShift = float.Parse((string)recParams[2], CultureInfo.InvariantCulture);
            var yShift = float.Parse((string)recParams[3], CultureInfo.InvariantCulture);
            // Builds the opposite corner from width and height; for operands 10, 20, 30, -5 it is
            // (40, 15).
            var xAxis_2 = xAxis + xShift;
            var yAxis_2 = yAxis + yShift;
            var point1_1 = Analyzer.TransformPoint(new PointF(xAxis, yAxis));
            var point1_2 = Analyzer.TransformPoint(new PointF(xAxis_2, yAxis_2));
            // After transformation the corners are sorted per axis, so p1 is always the minimum
            // and p2 the maximum even if the width or height was negative or the transform flips
            // an axis; with the identity transform the example above gives p1 (10, 15) and p2 (40,
            // 20).
            var xLeft = point1_1.X <= point1_2.X ? point1_1.X : point1_2.X;
            var yDown = point1_1.Y <= point1_2.Y ? point1_1.Y : point1_2.Y;
            var xRight = point1_1.X > point1_2.X ? point1_1.X : point1_2.X;
            var yUp = point1_1.Y > point1_2.Y ? point1_1.Y : point1_2.Y;
            var p1 = new PointF(xLeft, yDown);
            var p2 = new PointF(xRight, yUp);

            // With no builder active, the rectangle starts its own RectangleBuilder.
            if (Analyzer.ModelBuilder == null)
            {
                Analyzer.ModelBuilder = new RectangleBuilder();
                Analyzer.ModelBuilder.AddParameters(new object[] { p1, p2 });
            }
            else if (Analyzer.ModelBuilder != null && Analyzer.ModelBuilder.GetType() == typeof(PathBuilder))
            {
                Analyzer.ModelBuilder.AddParameters(new object[] { PathBuilder.PointsGroupTypes.Rectangle, p1, p2 });
            }

        }
    }

    /// <summary>
    /// RGB stroke colour operator; it sets the stroke colour and also registers a pen mapping for
    /// that colour with the current line width.
    /// </summary>
    public class OperatorRgbColorForStroking : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Reads the last three operands, so extra operands in front of them are ignored; fewer
            // than three throws ArgumentOutOfRangeException.
            var paramCnt = Analyzer.ParametersStack.Count;
            var redD = double.Parse((string)Analyzer.ParametersStack[paramCnt - 3], CultureInfo.InvariantCulture);
            var greenD = double.Parse((string)Analyzer.ParametersStack[paramCnt - 2], CultureInfo.InvariantCulture);
            var blueD = double.Parse((string)Analyzer.ParametersStack[paramCnt - 1], CultureInfo.InvariantCulture);
            // Components from 0 to 1 become 0 to 255 by truncation, so 0.5 gives 127; a component
            // above 1 gives more than 255, and Color.FromArgb then throws ArgumentException.
            var red = (int)(redD * 255);
            var green = (int)(greenD * 255);
            var blue = (int)(blueD * 255);
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.StrokeColor = Color.FromArgb(red, green, blue);

            // Line-Borders must be set in pixels so they...
            double scaleX, scaleY;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.GetResultingMatrix(),
                out scaleX, out scaleY);
            var scaleForLineBorders = scaleX; // just consider horizontal scale-factor here
            // The pen width is the stored line width times the horizontal scale of the resulting
            // matrix, so width 2 at scale 0.5 registers a pen of 1.
            var lineBorder = Analyzer.GraphicsStatesStack.CurrentGraphicsState.LineWidth * scaleForLineBorders;

            // ... but determine the number of decimals depending on the scale-factors
            StraPdfMappingPool.GetInstance().AddPenMappingEntry(Analyzer.GraphicsStatesStack.CurrentGraphicsState.StrokeColor, (float)lineBorder);
        }
    }

    /// <summary>
    /// RGB fill colour operator; it uses the same last-three-operands parsing and 0–1 to 0–255
    /// scaling as the stroke variant but only sets FillColor and registers no pen.
    /// </summary>
    public class OperatorRgbColorForNonStroking : PdfOperatorSimple
    {
        // RGB-Werte
        public override void PerformAction()
        {
            var paramCnt = Analyzer.ParametersStack.Count;
            var redD = double.Parse((string)Analyzer.ParametersStack[paramCnt - 3], CultureInfo.InvariantCulture);
            var greenD = double.Parse((string)Analyzer.ParametersStack[paramCnt - 2], CultureInfo.InvariantCulture);
            var blueD = double.Parse((string)Analyzer.ParametersStack[paramCnt - 1], CultureInfo.InvariantCulture);
            var red = (int)(redD * 255);
            var green = (int)(greenD * 255);
            var blue = (int)(blueD * 255);
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.FillColor = Color.FromArgb(red, green, blue);
        }
    }

    /// <summary>
    /// Declares no members, so this operator behaves exactly as PdfOperatorSimple does.
    /// </summary>
    public class OperatorColorRenderingIntent : PdfOperatorSimple
    {

    }

    /// <summary>
    /// Stroke painting operator; it completes the queued path operators and turns the resulting
    /// builder into output objects.
    /// </summary>
    public class OperatorStroke : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            // The queued operators are copied into Operators and walked from there, while each
            // one's second call removes it from LocalOperatorsStack.
            Operators.AddRange(Analyzer.LocalOperatorsStack);

            // determine ModelBuilder by preceeding operators
            foreach (var oper in Operators)
            {
                // A move-to starts a new subpath, so whatever the current builder holds is emitted
                // first; the builder itself is not cleared here, so the move-to runs with it still
                // set.
                if (oper is OperatorMoveTo)
                {
                    // finish the extraction of any hanging ModelBuilder
                    if (Analyzer.ModelBuilder != null)
                    { Analyzer.ModelBuilder.CreateObjects(); }
                    // new creation can start
                    oper.PerformAction();
                }
                else
                { oper.PerformAction(); }
            }

            // Emits the last subpath, which no following move-to has flushed.
            if (Analyzer.ModelBuilder != null)
            { Analyzer.ModelBuilder.CreateObjects(); }

            Analyzer.ModelBuilder = null;   // retirement of current ModelBuilder, as the respective object has already been built
        }
    }

    /// <summary>
    /// Close-and-stroke operator; its body is the same as OperatorStroke, so the two must be kept
    /// in step when either changes.
    /// </summary>
    public class OperatorCloseStroke : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            Operators.AddRange(Analyzer.LocalOperatorsStack);

            // determine ModelBuilder by preceeding operators
            foreach (var oper in Operators)
            {
                if (oper is OperatorMoveTo)
                {
                    // finish the extraction of any hanging ModelBuilder
                    if (Analyzer.ModelBuilder != null)
                    { Analyzer.ModelBuilder.CreateObjects(); }
                    // new creation can start
                    oper.PerformAction();
                }
                else
                { oper.PerformAction(); }
            }

            if (Analyzer.ModelBuilder != null)
            { Analyzer.ModelBuilder.CreateObjects(); }

            Analyzer.ModelBuilder = null;   // retirement of current ModelBuilder, as the respective object has already been built
        }
    }

    /// <summary>
    /// Declares no members, as do the other colour and shading operators that follow, so each
    /// behaves exactly as PdfOperatorSimple does.
    /// </summary>
    public class OperatorColorForStroking : PdfOperatorSimple
    {

    }

    public class OperatorColorForNonStroking : PdfOperatorSimple
    {

    }

    public class OperatorColorForStrokingSpecial : PdfOperatorSimple
    {

    }

    public class OperatorColorForNonStrokingSpecial : PdfOperatorSimple
    {

    }

    public class OperatorPaintAreaShadingPattern : PdfOperatorSimple
    {

    }

    /// <summary>
    /// Forwards the move to the next text line to TextPW, which keeps the text position state.
    /// </summary>
    public class OperatorMoveToStartOfNextLine : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            Analyzer.TextPW.OnMoveToStartOfNextLine();
        }
    }

    public class OperatorSetCharSpacing : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Only the first operand is read; it is parsed with the invariant culture and passed
            // on unchanged.
            var charSpace = double.Parse((string)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            Analyzer.TextPW.OnSetCharSpacing(charSpace);
        }
    }

    public class OperatorMoveTextPos : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Takes the x and y offsets from the first two operands and hands them to TextPW as
            // they are.
            var shiftX = float.Parse((string)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            var shiftY = float.Parse((string)Analyzer.ParametersStack[1], CultureInfo.InvariantCulture);
            Analyzer.TextPW.OnMoveTextPos(shiftX, shiftY);
        }
    }

    public class OperatorMoveTextPosSetLeading : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Reads the same two offsets as OperatorMoveTextPos but calls the TextPW handler that
            // also sets the leading.
            var shiftX = float.Parse((string)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            var shiftY = float.Parse((string)Analyzer.ParametersStack[1], CultureInfo.InvariantCulture);
            Analyzer.TextPW.OnMoveTextPosSetLeading(shiftX, shiftY);
        }
    }

    public class OperatorSelectFontAndSize : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // The font key is stored without a leading slash; the show-text operators add "/" when
            // they look it up in FontNames, ToUnicodeMaps and FontEncodings.
            var FontName = (String)Analyzer.ParametersStack[0];
            var FontSize = Single.Parse((String)Analyzer.ParametersStack[1], CultureInfo.InvariantCulture);

            Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey = FontName;
            // A negative size is stored as its absolute value, so -12 and 12 give the same font.
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontSize = Math.Abs(FontSize);

            // The font mapping pool is told about the key each time a font is selected, using the
            // key without the slash.
            StraPdfMappingPool.GetInstance().AddFontMappingEntry(Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey);
        }
    }

    /// <summary>
    /// Show-text operator; its first call captures the position, rotation, font and decoded string,
    /// and the second call hands them to a new TextElementBuilder.
    /// </summary>
    public class OperatorShowText : PdfOperatorSimple
    {
        /// <summary>
        /// Same phase marker as in OperatorRectangle: 0 first call, 1 queued, 2 done.
        /// </summary>
        private ushort _flag = 0;
        private PointF _position;
        private double _rotationAngle;
        private System.Drawing.Font _font;
        private ToUnicodeMap _toUnicodeMap;
        private Encodings _fontEncoding;

        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);

                    // TextPW is updated first so that CurrentPosition read on the next line
                    // already reflects this show-text operation.
                    Analyzer.TextPW.OnShowText();
                    var position = new PointF(Analyzer.TextPW.CurrentPosition.X, Analyzer.TextPW.CurrentPosition.Y);
                    _position = Analyzer.TransformTextPosition(position);
                    // The angle is the sum of the text matrix rotation and the graphics-state
                    // matrix rotation; a negative sum gets 360 added, so -30 becomes 330.
                    _rotationAngle = Common.MatrixDecomposer2D.GetRotationAngle(Analyzer.TextPW.TextMatrix);
                    _rotationAngle += Common.MatrixDecomposer2D.GetRotationAngle(Analyzer.GraphicsStatesStack.GetResultingMatrix());
                    if (_rotationAngle < 0)
                    { _rotationAngle = 360 + _rotationAngle; }
                    // A page rotation of -90 becomes 270 before it is subtracted; for example,
                    // text at 90 on a page rotated by 90 ends at 0. The subtraction itself can
                    // make the angle negative again, for example 0 - 90 gives -90.
                    int pageRotation = Analyzer.Page.Rotate;
                    if (pageRotation < 0)
                    { pageRotation = 360 + pageRotation; } // correction of page-internal rotation, might e.g. be pre-rotated by 90 degrees even if the page-info states "horizontal"
                    _rotationAngle -= pageRotation;

                    var fullTextOrig = String.Empty;
                    // Every entry on ParametersStack is joined into one string, so text split over
                    // several operands is treated as one.
                    foreach (var partialText in Analyzer.ParametersStack)
                    {
                        fullTextOrig += (string)partialText;
                    }
                    // mod marker for brackets as interim character is resolved, but its formation is postponed to DxfMtextBuilder.SetMText(...); brackets are needed for later conversion
                    if (fullTextOrig.StartsWith("(") && !fullTextOrig.EndsWith(")"))
                    {
                        fullTextOrig += ")";
                    }
                    else if (fullTextOrig.StartsWith("(") && fullTextOrig.EndsWith("\\)"))
                    {
                        fullTextOrig += ")";
                    }

                    // convert the original string-parameter into groups of specified symbols and their shifts; that also directly fills Tag
                    ParameterStringToGroups(fullTextOrig);

                    _flag = 1;
                    break;
                case 1:
                    Analyzer.LocalOperatorsStack.Remove(this);
                    CreateTextBuilder();
                    _flag = 2;
                    break;
            }
        }

        /// <summary>
        /// Decodes the raw operand into display text and stores it in Tag as a string; it also
        /// picks the font, the ToUnicode map and the encoding for the current font key.
        /// </summary>
        private void ParameterStringToGroups(String str)
        {
            // Strips every leading '[' and every trailing ']', so "[(ab)]" becomes "(ab)".
            str = str.TrimStart(new char[] { '[' }).TrimEnd(new char[] { ']' }); // in some cases the string is embraced by '[' and ']'

            var groups = new List<Tuple<String, double>>();
            // Only a string enclosed in angle brackets is decoded as hex; any other string goes
            // through the symbol parser.
            if (str.StartsWith("<") && str.EndsWith(">"))
            { groups = Common.Tools.SymbolGroupsFromHexContent(str); }
            else
            { groups = Common.Tools.SymbolGroupsFromSymbolContent(str); }


            // Helvetica is used when the current font key has no FontNames entry; in that case the
            // style stays Regular.
            var fontName = "Helvetica";
            if (Analyzer.FontNames.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey))
            { fontName = Analyzer.FontNames["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey].SubstituteFontFamily.Name; }

            var fontStyle = System.Drawing.FontStyle.Regular;

            double scaleX_gstSMatrix, scaleY_gstSMatrix;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.GetResultingMatrix(),
                out scaleX_gstSMatrix, out scaleY_gstSMatrix);

            double scaleX_textLnMatrix, scaleY_textLnMatrix;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.TextPW.TextMatrix,
                out scaleX_textLnMatrix, out scaleY_textLnMatrix);

            // The font size is scaled by the horizontal scales of both the graphics-state matrix
            // and the text matrix, then by 0.75; size 12 with scales 2 and 1 gives 24, then 18.
            var fSz_DxfIn = Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontSize
                * (float)Math.Abs(scaleX_gstSMatrix * scaleX_textLnMatrix);

            fSz_DxfIn = fSz_DxfIn * 0.75f;
            _font = Common.Tools.ActivateFont(fontName, fSz_DxfIn, fontStyle);

            // Lookups add "/" to the key, matching how font resources are keyed in these maps; a
            // missing key yields null or Encodings.NotDefined instead of throwing.
            _toUnicodeMap = Analyzer.ToUnicodeMaps.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey) ?
                Analyzer.ToUnicodeMaps["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey] :
                null;

            if (Analyzer.FontEncodings.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey))
            {
                _fontEncoding = Analyzer.FontEncodings["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey];
            }
            else
            {
                _fontEncoding = Encodings.NotDefined;
            }

            string output = string.Empty;

            // Only the symbol text of each group is kept; the double in each tuple is not used
            // here.
            foreach (var group in groups)
            {
                output += group.Item1; ;
            }

            // The ToUnicode map is applied only when the font has no encoding entry.
            if (_toUnicodeMap != null && _fontEncoding == Encodings.NotDefined)
            {
                output = _toUnicodeMap.ConvertString(output);
            }
            else if (_toUnicodeMap == null && _fontEncoding == Encodings.NotDefined && str.StartsWith("<") && str.EndsWith(">"))
            {
                output = string.Empty;
            }

            Tag = output;
        }

        /// <summary>
        /// Runs in phase two and replaces any current builder with a new TextElementBuilder for
        /// this one string.
        /// </summary>
        private void CreateTextBuilder()
        {
            var txtPWPars = (string)Tag;
            Analyzer.ModelBuilder = new TextElementBuilder();
            Analyzer.ModelBuilder.AddParameters(new object[] { txtPWPars, _position, _rotationAngle, _font });
        }
    }

    /// <summary>
    /// Show-text operator for array operands; it follows the same two phases as OperatorShowText,
    /// with differences noted below.
    /// </summary>
    public class OperatorShowTextWithGlyphPos : PdfOperatorSimple
    {
        #region internal managed member
        private ushort _flag = 0;
        private PointF _position;
        private double _rotationAngle;
        private System.Drawing.Font _font;
        private ToUnicodeMap _toUnicodeMap;
        private Encodings _fontEncoding;
        #endregion internal managed member

        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);

                    Analyzer.TextPW.OnShowTextWithGlyphPos();
                    var position = new PointF(Analyzer.TextPW.CurrentPosition.X, Analyzer.TextPW.CurrentPosition.Y);
                    _position = Analyzer.TransformTextPosition(position);
                    // Unlike OperatorShowText, only the text matrix rotation is used here; the
                    // graphics-state matrix angle is not added.
                    _rotationAngle = Common.MatrixDecomposer2D.GetRotationAngle(Analyzer.TextPW.TextMatrix);

                    if (_rotationAngle < 0)
                    { _rotationAngle = 360 + _rotationAngle; }
                    int pageRotation = Analyzer.Page.Rotate;
                    if (pageRotation < 0)
                    { pageRotation = 360 + pageRotation; } // correction of page-internal rotation, might e.g. be pre-rotated by 90 degrees even if the page-info states "horizontal"
                    _rotationAngle -= pageRotation;

                    var fullTextOrig = String.Empty;
                    foreach (var partialText in Analyzer.ParametersStack)
                    {
                        fullTextOrig += (string)partialText;
                    }

                    // convert the original string-parameter into groups of specified symbols and their shifts; that also directly fills Tag
                    ParameterStringToGroups(fullTextOrig);

                    _flag = 1;
                    break;
                case 1:
                    Analyzer.LocalOperatorsStack.Remove(this);
                    CreateTextBuilder();
                    _flag = 2;
                    break;
            }
        }

        /// <summary>
        /// Moves the stored position by the given offsets; it only has an effect if it is called
        /// before the second phase, which passes _position to the builder.
        /// </summary>
        public void AdjustPosition(float shiftX, float shiftY)
        {
            _position = new PointF(_position.X + shiftX, _position.Y + shiftY);
        }

        private void ParameterStringToGroups(String str)
        {
            // Strips the array brackets in the same way as OperatorShowText.
            str = str.TrimStart(new char[] { '[' }).TrimEnd(new char[] { ']' }); // in some cases the string is embraced by '[' and ']'

            List<Tuple<String, double>> groups;
            // Here a leading '<' alone selects hex decoding; the closing '>' is not checked.
            if (str.StartsWith("<"))
            { groups = Common.Tools.SymbolGroupsFromHexContent(str); }
            else
            { groups = Common.Tools.SymbolGroupsFromSymbolContent(str); }

            double scaleX_gstSMatrix, scaleY_gstSMatrix;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.GetResultingMatrix(),
                out scaleX_gstSMatrix, out scaleY_gstSMatrix);

            double scaleX_textLnMatrix, scaleY_textLnMatrix;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.TextPW.TextMatrix,
                out scaleX_textLnMatrix, out scaleY_textLnMatrix);

            var fSz_DxfIn = Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontSize
                * (float)Math.Abs(scaleX_gstSMatrix * scaleX_textLnMatrix);

            fSz_DxfIn = fSz_DxfIn * 0.75f;

            // Unlike OperatorShowText, the font style is also taken from the FontNames entry when
            // one exists.
            var fontName = "Helvetica";
            var fontStyle = System.Drawing.FontStyle.Regular;
            if (Analyzer.FontNames.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey))
            {
                fontName = Analyzer.FontNames["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey].SubstituteFontFamily.Name;
                fontStyle = Analyzer.FontNames["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey].FontStyle;
            }

            // The font size uses the same scaling and 0.75 factor as OperatorShowText.
            _font = Common.Tools.ActivateFont(fontName, fSz_DxfIn, fontStyle);

            _toUnicodeMap = Analyzer.ToUnicodeMaps.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey) ?
                Analyzer.ToUnicodeMaps["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey] :
                null;

            if (Analyzer.FontEncodings.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey))
            {
                _fontEncoding = Analyzer.FontEncodings["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey];
            }
            else
            {
                _fontEncoding = Encodings.NotDefined;
            }

            string output = string.Empty;

            foreach (var group in groups)
            {
                output += group.Item1; ;
            }

            // The ToUnicode map is applied only when no encoding is known; hex text without a map
            // is kept as decoded, not emptied.
            if (_toUnicodeMap != null && _fontEncoding == Encodings.NotDefined)
            {
                output = _toUnicodeMap.ConvertString(output);
            }

            Tag = output;
        }

        /// <summary>
        /// Picks the builder input by the runtime type of Tag; if Tag is neither a string nor a
        /// list of tuples, no builder is created and the previous one stays in place.
        /// </summary>
        private void CreateTextBuilder()
        {
            // if the text is represented by a simple string
            if (Tag is string)
            {
                var txtPWPars = (string)Tag;
                Analyzer.ModelBuilder = new TextElementBuilder();
                Analyzer.ModelBuilder.AddParameters(new object[] { txtPWPars, _position, _rotationAngle, _font });
            }
            // if the text is represented by a list of Tuples
            else if (Tag is List<Tuple<string, double>>)
            {
                Analyzer.ModelBuilder = new TextElementBuilder();
                Analyzer.ModelBuilder.AddParameters(new object[] {
                    Tag, _position, _rotationAngle, _font
                });
            }
        }
    }

    /// <summary>
    /// Passes the leading value from the first operand to TextPW.
    /// </summary>
    public class OperatorTextLeading : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            var textLeading = double.Parse((String)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            Analyzer.TextPW.OnSetTextLeading(textLeading);
        }
    }

    public class OperatorTextMatrix : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // The six operands are the matrix components a, b, c, d, e and f in order; any missing
            // operand throws ArgumentOutOfRangeException.
            var acomp = float.Parse((string)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            var bcomp = float.Parse((string)Analyzer.ParametersStack[1], CultureInfo.InvariantCulture);
            var ccomp = float.Parse((string)Analyzer.ParametersStack[2], CultureInfo.InvariantCulture);
            var dcomp = float.Parse((string)Analyzer.ParametersStack[3], CultureInfo.InvariantCulture);
            var tx = float.Parse((string)Analyzer.ParametersStack[4], CultureInfo.InvariantCulture);
            var ty = float.Parse((string)Analyzer.ParametersStack[5], CultureInfo.InvariantCulture);

            Analyzer.TextPW.OnSetTextMatrix(acomp, bcomp, ccomp, dcomp, tx, ty);
        }
    }

    public class OperatorTextRenderingMode : PdfOperatorSimple
    {

    }

    public class OperatorTextRize : PdfOperatorSimple
    {

    }

    public class OperatorTextWorkSpacing : PdfOperatorSimple
    {

    }

    public class OperatorTextHorizontalScaling : PdfOperatorSimple
    {

    }

    /// <summary>
    /// Bezier operator that keeps its coordinate operands on the first call and adds the
    /// transformed control points to the current builder on the second.
    /// </summary>
    public class OperatorBezierNoP1 : PdfOperatorSimple
    {
        /// <summary>
        /// Phase marker as in the other two-phase operators; its default of 0 selects the first
        /// phase.
        /// </summary>
        private ushort _flag;
        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);
                    Tag = new List<Object>();
                    ((List<Object>)Tag).AddRange(Analyzer.ParametersStack);
                    _flag = 1;
                    break;
                case 1:
                    Analyzer.LocalOperatorsStack.Remove(this);
                    AddParametersToBuilder();
                    _flag = 2;
                    break;
            }
        }

        private void AddParametersToBuilder()
        {
            var bezierPoints = new List<PointF>();
            // Blank entries are dropped before pairing; each entry is cast to string, so a
            // non-string operand throws InvalidCastException.
            var recParams = (Tag as List<Object>).Where(v => !string.IsNullOrEmpty((string)v) && !string.IsNullOrWhiteSpace((string)v)).ToList();
            var pos = 0;
            PointF bezierPoint = PointF.Empty;
            double scaleX;
            double scaleY;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.CurrentGraphicsState.TransMatrix,
                    out scaleX, out scaleY);
            // Coordinates are read in pairs: "1","2","3","4" gives points (1,2) and (3,4), and an
            // odd trailing coordinate never completes a point and is dropped.
            foreach (string rawCoordinate in recParams)
            {
                switch (pos)
                {
                    case 0:
                        {
                            bezierPoint = new PointF();
                            bezierPoint.X = float.Parse(rawCoordinate, CultureInfo.InvariantCulture);
                            pos++;
                            break;
                        }
                    case 1:
                        {
                            bezierPoint.Y = float.Parse(rawCoordinate, CultureInfo.InvariantCulture);
                            pos = 0;
                            bezierPoints.Add(Analyzer.TransformPoint(bezierPoint));
                            break;
                        }
                    default:
                        break;
                }
            }
            var points = PathBuilder.PointsGroupTypes.BezierNoP1;
            // With no active builder the points are discarded.
            if (Analyzer.ModelBuilder != null)
            { Analyzer.ModelBuilder.AddParameters(new object[] { points, bezierPoints.ToArray() }); }
        }
    }

    /// <summary>
    /// Clipping operator using the nonzero rule; it runs the queued path operators like a stroke
    /// does, then removes every object they produced, so the clipping path never reaches the
    /// output.
    /// </summary>
    public class OperatorClippingPathNonZeroRule : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            Operators.AddRange(Analyzer.LocalOperatorsStack);

            // The object count taken before the operators run marks where this clip's output
            // starts; with 12 objects before and 15 after, RemoveRange(12, 3) removes the three
            // new ones.
            var ObjectIndex0 = Analyzer.ExtractedObjects.Count;

            // determine ModelBuilder by preceeding operators
            foreach (var oper in Operators)
            {
                if (oper is OperatorMoveTo)
                {
                    // finish the extraction of any hanging ModelBuilder
                    if (Analyzer.ModelBuilder != null)
                    { Analyzer.ModelBuilder.CreateObjects(); }
                    // new creation can start
                    oper.PerformAction();
                }
                else
                { oper.PerformAction(); }
            }

            if (Analyzer.ModelBuilder != null)
            { Analyzer.ModelBuilder.CreateObjects(); }

            var ObjectIndex1 = Analyzer.ExtractedObjects.Count;
            Analyzer.ExtractedObjects.RemoveRange(ObjectIndex0, (Analyzer.ExtractedObjects.Count - ObjectIndex0));

            Analyzer.ModelBuilder = null;   // retirement of current ModelBuilder, as the respective object has already been built
        }
    }

    /// <summary>
    /// Even-odd clipping operator; its body is the same as OperatorClippingPathNonZeroRule.
    /// </summary>
    public class OperatorClippingPathEvenOddRule : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            Operators.AddRange(Analyzer.LocalOperatorsStack);

            var ObjectIndex0 = Analyzer.ExtractedObjects.Count;

            // determine ModelBuilder by preceeding operators
            foreach (var oper in Operators)
            {
                if (oper is OperatorMoveTo)
                {
                    // finish the extraction of any hanging ModelBuilder
                    if (Analyzer.ModelBuilder != null)
                    { Analyzer.ModelBuilder.CreateObjects(); }
                    // new creation can start
                    oper.PerformAction();
                }
                else
                { oper.PerformAction(); }
            }

            if (Analyzer.ModelBuilder != null)
            { Analyzer.ModelBuilder.CreateObjects(); }

            var ObjectIndex1 = Analyzer.ExtractedObjects.Count;
            Analyzer.ExtractedObjects.RemoveRange(ObjectIndex0, (Analyzer.ExtractedObjects.Count - ObjectIndex0));

            Analyzer.ModelBuilder = null;   // retirement of current ModelBuilder, as the respective object has already been built
        }
    }

    /// <summary>
    /// Stores the new line width and registers a pen for the current stroke colour, scaled by the
    /// horizontal factor of the resulting matrix as in OperatorRgbColorForStroking.
    /// </summary>
    public class OperatorLineWidth : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            var lineWidth = float.Parse((string)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.LineWidth = lineWidth;

            // Line-Borders must be set in pixels so they...
            double scaleX, scaleY;
            Common.MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.GetResultingMatrix(),
                out scaleX, out scaleY);
            var scaleForLineBorders = scaleX; // just consider horizontal scale-factor here
            var lineBorder = lineWidth * scaleForLineBorders;

            // ... but determine the number of decimals depending on the scale-factors
            StraPdfMappingPool.GetInstance().AddPenMappingEntry(Analyzer.GraphicsStatesStack.CurrentGraphicsState.StrokeColor, (float)lineBorder);
        }
    }

    /// <summary>
    /// Adds nothing of its own; each call runs the base PerformAction.
    /// </summary>
    public class OperatorBezierNoP2 : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            base.PerformAction();
        }
    }

    /// <summary>
    /// Operator that moves to the next line and then shows text; it uses the same two phases as the
    /// other show-text operators but keeps the string with less processing.
    /// </summary>
    public class OperatorMoveToNextLineAndShow : PdfOperatorSimple
    {
        private ushort _flag = 0;
        private PointF _position;
        private double _rotationAngle;
        private System.Drawing.Font _font;
        private ToUnicodeMap _toUnicodeMap;
        private Encodings _fontEncoding;

        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);

                    // Raises the line index in the graphics state before TextPW moves to the next
                    // line.
                    Analyzer.GraphicsStatesStack.CurrentGraphicsState.TextLineIndex++;
                    Analyzer.TextPW.OnMoveToNextLineAndShow();



                    // This position is transformed like in the other show-text operators.
                    _position = Analyzer.TransformTextPosition(new PointF(Analyzer.TextPW.CurrentPosition.X, Analyzer.TextPW.CurrentPosition.Y));
                    // Only the text matrix rotation is used, and neither the negative-angle
                    // correction nor the page rotation is applied.
                    _rotationAngle = Common.MatrixDecomposer2D.GetRotationAngle(Analyzer.TextPW.TextMatrix);
                    // Only the first operand is used; if it is not a string, the as cast yields
                    // null.
                    ProcParameterString(Analyzer.ParametersStack[0] as string);

                    _flag = 1;
                    break;
                case 1:
                    Analyzer.LocalOperatorsStack.Remove(this);
                    CreateTextBuilder();
                    _flag = 2;
                    break;
            }
        }

        private void ProcParameterString(String str)
        {
            // The font key must exist in the font name map here; a missing key
            // throws.
            var fontName = Analyzer.FontNames["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey].SubstituteFontFamily.Name;
            var fontStyle = Analyzer.FontNames["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey].FontStyle;
            // The font uses CurrentFontSize directly, without the matrix scaling or the 0.75
            // factor used by the other show-text operators.
            _font = Common.Tools.ActivateFont(fontName, Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontSize, fontStyle);
            _toUnicodeMap = Analyzer.ToUnicodeMaps.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey) ?
                Analyzer.ToUnicodeMaps["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey] :
                null;
            _fontEncoding = Analyzer.FontEncodings.ContainsKey("/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey) ?
                Analyzer.FontEncodings["/" + Analyzer.GraphicsStatesStack.CurrentGraphicsState.CurrentFontKey] :
                Encodings.NotDefined;


            // Strips every leading '(' and every trailing ')' and stores the remaining string
            // without hex or ToUnicode decoding.
            Tag = str.TrimStart(new char[] { '(' }).TrimEnd(new char[] { ')' });


        }

        /// <summary>
        /// Replaces any current builder with a TextElementBuilder for the trimmed string.
        /// </summary>
        private void CreateTextBuilder()
        {
            var txtPWPars = (string)Tag;
            Analyzer.ModelBuilder = new TextElementBuilder();
            Analyzer.ModelBuilder.AddParameters(new object[] { txtPWPars, _position, _rotationAngle, _font });
        }
    }

    /// <summary>
    /// Declares no members, as does OperatorCount, so both behave exactly as PdfOperatorSimple
    /// does.
    /// </summary>
    public class OperatorWordCharSpacingShowText : PdfOperatorSimple
    {

    }

    public class OperatorCount : PdfOperatorSimple
    {

    }
}
