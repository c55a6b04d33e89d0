/*
 * These are the operator classes a page analyzer runs while walking a PDF content stream. Each
 * operator reads its operands from the analyzer's shared ParametersStack and acts on state held by
 * the analyzer. Move-to, line-to and Bezier operators run in two calls. The first call queues the
 * operator on LocalOperatorsStack with a copy of its operands. A later painting or end-of-text
 * operator replays the queue, which transforms the points and feeds them to the current
 * ModelBuilder; that builder is flushed into ExtractedObjects. Graphics-state operators change
 * only the top level of GraphicsStatesStack, and marked-content operators switch the current layer
 * that the base AllowPerformAction checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Internal;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Drawing;

using Fensarex.Pdf.Common;
using Fensarex.Pdf.DataExchangeModels;

namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Ties an operator's text to its key and a set of pattern strings. The one-argument-less
    /// constructor gives an empty pattern set.
    /// </summary>
    public class OperatorDescriptor
    {
        public OperatorKeys Key { get; private set; }
        public string Text { get; private set; }
        public string[] Patterns { get; private set; }

        public OperatorDescriptor(string text, OperatorKeys key)
        {
            Text = text;
            Key = key;
            Patterns = new string[]{};
        }

        public OperatorDescriptor(string text, OperatorKeys key, string[] patterns)
        {
            Text = text;
            Key = key;
            // Patterns is never null, so callers can enumerate it without a check.
            Patterns = (patterns == null) ? new string[] { } : patterns;
        }
    }

    #region Base classes

    public abstract class PdfEntity
    {
        public object Tag { get; set; }
        public string ResultString { get; protected set; }
    }

    public abstract class PdfEntityStandard : PdfEntity
    {
    }

    /// <summary>
    /// Entities is created in the constructor, so it is an empty list rather than null until
    /// callers fill it.
    /// </summary>
    public abstract class PdfEntityComplex : PdfEntity
    {
        public List<PdfEntity> Entities { get; protected set; }
        public PdfEntityComplex()
        {
            Entities = new List<PdfEntity>();
        }
    }

    /// <summary>
    /// Analyzer must be set before PerformAction or AllowPerformAction is used, because both read
    /// it without a null check.
    /// </summary>
    public abstract class PdfOperator
    {
        public byte[] RawByteGroup { get; set; }
        public string RawElementString { get; set; }

        public PageAnalyzer Analyzer { get; set; }
        public PdfOperator Parent { get; set; }

        /// <summary>
        /// The path operators keep their copied operands here between their first and second
        /// PerformAction call.
        /// </summary>
        public object Tag { get; set; }

        public string ResultString { get; protected set; }

        /// <summary>
        /// The default does nothing, so any operator without an override is recognized but has no
        /// effect.
        /// </summary>
        public virtual void PerformAction()
        { 
        }

        public virtual bool AllowPerformAction
        {
            // Operators run outside any layer or inside an enabled one. Content of a disabled
            // layer is skipped.
            get
            {
                if (Analyzer.CurrentLayer == null)
                    return true;
                if (Analyzer.CurrentLayer.Enabled)
                    return true;
                return false;
            }
        }
    }

    public abstract class PdfOperatorSimple : PdfOperator
    {
    }

    public abstract class PdfOperatorComplex : PdfOperator
    {
        /// <summary>
        /// Starts empty. The painting and end-of-text operators append the queued operators here
        /// before replaying them.
        /// </summary>
        public List<PdfOperator> Operators { get; protected set; }

        public PdfOperatorComplex()
        {
            Operators = new List<PdfOperator>();
        }
    }

    #endregion

    #region Page entities

    public class OperatorBeginInlineImage : PdfOperatorComplex
    {
    }

    public class OperatorBeginInlineImageData : PdfOperatorComplex
    {
        /// <summary>
        /// The inline image data is accepted but not turned into any object.
        /// </summary>
        public override void PerformAction()
        {
        }
    }

    public class OperatorEndInlineImage : PdfOperatorSimple
    {
    }

    #endregion

    #region Drawing portions

    /// <summary>
    /// The combined fill-and-stroke operators keep the empty base action. Queued path operators are
    /// therefore neither replayed nor removed from LocalOperatorsStack by them.
    /// </summary>
    public class OperatorFillStrokeNonZeroRule : PdfOperatorSimple
    {
    }

    public class OperatorFillStrokeEvenOddRule : PdfOperatorSimple
    {
    }

    public class OperatorCloseFillStrokeNonZeroRule : PdfOperatorSimple
    {
    }

    public class OperatorCloseFillStrokeEvenOddRule : PdfOperatorSimple
    {
    }

    #endregion

    #region OC

    public class OperatorBeginMarkedContentPropList : PdfOperatorSimple
    {
        /// <summary>
        /// Always allowed, so a layer switch is still seen while the current layer is disabled.
        /// </summary>
        public override bool AllowPerformAction
        {
            get
            {
                return true;
            }
        }
        public override void PerformAction()
        {
            // The last operand names the layer. Only the text after its last '/' is kept, e.g.
            // "/OC /L1" gives "L1". Without a '/' the name is empty.
            int paramIndex = Analyzer.ParametersStack.Count - 1;
            // Needs at least one operand on the stack, and the last one must be a string, or the
            // index or the cast throws.
            string layerName = (string)Analyzer.ParametersStack[paramIndex];
            string layerShortName = string.Empty;
            bool slashPassed = false;
            foreach (char c in layerName)
            {
                // A '/' reaching this point is appended too, but the check two steps below clears
                // it again in the same pass. Tracing "/OC /L1" this way leaves "L1".
                if (slashPassed)
                    layerShortName += c.ToString();

                if (!slashPassed && c == '/')
                    slashPassed = true;

                if (slashPassed && c == '/')
                    layerShortName = string.Empty;
            }

            // An unknown name clears the current layer, so the following content counts as outside
            // any layer.
            if (Analyzer.Layers.ContainsKey(layerShortName))
            {
                Analyzer.CurrentLayer = Analyzer.Layers[layerShortName];
            }
            else
            {
                Analyzer.CurrentLayer = null;
            }
        }
    }

    public class OperatorBeginMarkedContent:PdfOperatorSimple
    {
    }

    public class OperatorBeginText : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Text handling goes to Analyzer.TextPW, and the matching OnEndText call is made by
            // OperatorEndTextObject.
            Analyzer.TextPW.OnBeginText();
        }
    }

    public class OperatorBeginCompatibility : PdfOperatorSimple
    {
    }

    public class OperatorBezier : PdfOperatorSimple
    {
        /// <summary>
        /// 0 means not yet queued, 1 means queued and waiting for replay, and 2 means done. No case
        /// handles 2, so any later call does nothing.
        /// </summary>
        ushort _flag;
        /// <summary>
        /// Runs twice. The first call queues the operator and copies its operands; the second call,
        /// from a painting operator's replay, adds the curve.
        /// </summary>
        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);
                    // The operands are copied into Tag so they survive until the replay, whatever
                    // the shared ParametersStack holds by then.
                    Tag = new List<object>();
                    (Tag as List<object>).AddRange(Analyzer.ParametersStack);
                    _flag = 1;
                    break;
                case 1:
                    // Removing from LocalOperatorsStack during a replay is allowed, because the
                    // painting operator enumerates its own Operators list, not this stack.
                    Analyzer.LocalOperatorsStack.Remove(this);
                    AddParametersToBuilder();
                    _flag = 2;
                    break;
            }
        }

        void AddParametersToBuilder()
        {
            List<PointF> points = new List<PointF>();
            List<object> parameters = Tag as List<object>;

            int currentPart = 0;
            PointF point = PointF.Empty;
            double factX, factY;
            MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.CurrentGraphicsState.TransMatrix, out factX, out factY, 15u);
            // Operands are read as x,y pairs, and each point is transformed. A trailing odd value
            // is dropped.
            foreach (string x in parameters.Where(v=>!string.IsNullOrEmpty((string)v) && !string.IsNullOrWhiteSpace((string)v)).ToList())
            {
                // currentPart alternates between reading x and reading y. For example, the
                // operands 1 2 3 4 5 6 give the points (1,2), (3,4) and (5,6), each passed through
                // TransformPoint. Unlike line-to, float.Parse throws on an operand that is not a
                // number.
                switch (currentPart)
                {
                    case 0:
                        point = new PointF();
                        point.X = float.Parse(x, CultureInfo.InvariantCulture);
                        currentPart++;
                        break;
                    case 1:
                        point.Y = float.Parse(x, CultureInfo.InvariantCulture);
                        currentPart = 0;
                        points.Add(Analyzer.TransformPoint(point));
                        break;
                }
            }
            
            // The Bezier group type tells the builder that these points are curve points rather
            // than line ends.
            PathBuilder.PointsGroupTypes type = PathBuilder.PointsGroupTypes.Bezier;

            // Points are added only when a move-to has opened a path builder.
            if (Analyzer.ModelBuilder != null)
            {
                Analyzer.ModelBuilder.AddParameters(type, points.ToArray());
            }
        }
    }
    #endregion

    #region Transformation

    public class OperatorTransMatrix : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Returns without change when there is no current state; CurrentGraphicsState itself
            // returns the top item of the stack.
            if (Analyzer.GraphicsStatesStack.CurrentGraphicsState == null) return;
            // When more than six operands piled up, only the last six are kept as the matrix
            // values.
            if(Analyzer.ParametersStack.Count>6)
            {
                // For example, with eight operands the items at indices 2 to 7 are copied and
                // become the whole stack.
                var parms= new object[6];
                    Analyzer.ParametersStack.CopyTo(Analyzer.ParametersStack.Count - 6,parms,0,6);
                Analyzer.ParametersStack.Clear();
                Analyzer.ParametersStack.AddRange(parms);
            }

            // At least six operands are required; with fewer, the indexer throws.
            float m_0_ = float.Parse((string)Analyzer.ParametersStack[0], CultureInfo.InvariantCulture);
            float m_1_ = float.Parse((string)Analyzer.ParametersStack[1], CultureInfo.InvariantCulture);
            float m_2_ = float.Parse((string)Analyzer.ParametersStack[2], CultureInfo.InvariantCulture);
            float m_3_ = float.Parse((string)Analyzer.ParametersStack[3], CultureInfo.InvariantCulture);
            float m_4_ = float.Parse((string)Analyzer.ParametersStack[4], CultureInfo.InvariantCulture);
            float m_5_ = float.Parse((string)Analyzer.ParametersStack[5], CultureInfo.InvariantCulture);

            // Multiplies into the current level only, so a later restore undoes it.
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.TransMatrix.Multiply(new Matrix(m_0_, m_1_, m_2_, m_3_, m_4_, m_5_));
        }
    }

    public class OperatorColorSpaceForStroking : PdfOperatorSimple
    {
        /// <summary>
        /// Color-space selection is ignored, so it changes none of the state's colors.
        /// </summary>
        public override void PerformAction()
        {
        }
    }

    public class OperatorColorSpaceForNonStroking : PdfOperatorSimple
    {
        public override void PerformAction()
        {
        }
    }

    public class OperatorLineDashPattern : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Every operand except the last is split by Tools.getNumbers, and each number found is
            // added to the pattern in order.
            List<float> dashPattern = new List<float>();
            for (int i = 0; i < Analyzer.ParametersStack.Count; i++)
            {
                string sParam = Analyzer.ParametersStack[i] as string;
                // The last operand is the dash phase and is not part of the pattern.
                if (i == Analyzer.ParametersStack.Count - 1)
                {
                    string[] numbers = Tools.getNumbers(sParam);
                    if (numbers != null)
                    {
                        if (numbers.Length <= 1)
                        {
                            Single f = float.Parse(numbers[0], CultureInfo.InvariantCulture);
                        }
                    }
                }
                else
                {
                    string[] numbers = Tools.getNumbers(sParam);
                    if (numbers != null)
                    {
                        foreach (string curParam in numbers)
                        {
                            dashPattern.Add(float.Parse(curParam, CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
            // With a single operand, only the phase is present, so the stored pattern is an empty
            // array.
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.DashPattern = dashPattern.ToArray();

            // compute scale factor for dash pattern
            double factX, factY;
            MatrixDecomposer2D.GetScaleFactors(Analyzer.GraphicsStatesStack.CurrentGraphicsState.TransMatrix, out factX, out factY, 15u);
            float[] curDashPattern=Analyzer.GraphicsStatesStack.CurrentGraphicsState.DashPattern;
            var curDashPatternScaled=new List<float>();
            if (curDashPattern != null)
            {
                foreach (var f in curDashPattern)
                {
                    // Each dash length is scaled by the x factor of the current level's matrix
                    // only, not the full stack. For example, a dash of 3 with factX 2 becomes 6.
                    curDashPatternScaled.Add((float) (f*factX));
                }
			    // The scaled pattern is registered with the process-wide StraPdfMappingPool
			    // instance.
			    Fensarex.Pdf.DataExchangeModels.StraPdfMappingPool.GetInstance().AddLineMappingEntry(curDashPatternScaled.ToArray());
            }
            else
            {
	            Fensarex.Pdf.DataExchangeModels.StraPdfMappingPool.GetInstance().AddLineMappingEntry(new float[0]);
            }
        }
    }

    public class OperatorGlyphWidthType3 : PdfOperatorSimple
    {
    }

    public class OperatorGlyphWidthBBoxType3 : PdfOperatorSimple
    {
    }

    public class OperatorXObject : PdfOperatorSimple
    {
        /// <summary>
        /// One set per thread. It stops a form that draws itself, directly or through others, from
        /// recursing without end.
        /// </summary>
        [ThreadStatic]
        static HashSet<object> formsInProgress;

        /// <summary>
        /// Reads only the first operand, so the stack must hold at least one string. A name found
        /// in neither Bitmaps nor Forms is ignored.
        /// </summary>
        public override void PerformAction()
        {
            // Resource names are stored with a leading '/'. Bitmaps are checked before forms.
            string key = "/" + (string)Analyzer.ParametersStack[0];

            if (Analyzer.Bitmaps.ContainsKey(key))
            {
                ProcBitmap(key);
                return;
            }

            if (Analyzer.Forms.ContainsKey(key))
            {
                ProcForm(key);
                return;
            }
        }

        void ProcBitmap(string key)
        {
            // Any builder already in ModelBuilder is replaced here, and ModelBuilder is left null
            // when the method ends.
            Analyzer.ModelBuilder = new BitmapContainerBuilder();
            Bitmap bmp = Analyzer.Bitmaps[key];

            var point = new PointF();
            // The unit square mapped by the full matrix gives the image origin and size. Example:
            // scale 100,50 with offset 10,20 at rotation 0 gives point (10,20) and size 100x50.
            PointF[] points = new PointF[]{
                new PointF(0, 0),
                new PointF(1, 1)
            };
            // The full product of all levels is used, because each level's matrix holds only its
            // own part of the transform.
            var matrix = Analyzer.GraphicsStatesStack.GetResultingMatrix();
            SizeF size = SizeF.Empty;
            matrix.TransformPoints(points);
            // Origin and size are converted to the rotated page's axes. For any other rotation the
            // point stays (0,0) and the size stays empty.
            switch (Analyzer.Page.Rotate)
            {
                case 0:
                    point.X = points[0].X;
                    point.Y = points[0].Y;
                    size.Width = points[1].X - points[0].X;
                    size.Height = points[1].Y - points[0].Y;
                    break;
                // For 90 degrees the axes swap: the new x is the old y, and the new y is measured
                // down from the page height. With a height of 800, an origin at (10,20) becomes
                // (20,790).
                case 90:
                    point.X = points[0].Y;
                    point.Y = ((float)Analyzer.Page.Height) - points[0].X;
                    size.Width = points[1].Y - points[0].Y;
                    size.Height = points[0].X - points[1].X;
                    break;
                case 180:
                    point.X = ((float)Analyzer.Page.Width) - points[0].X;
                    point.Y = ((float)Analyzer.Page.Height) - points[0].Y;
                    size.Width = points[0].X - points[1].X;
                    size.Height = points[0].Y - points[1].Y;
                    break;
                case 270:
                    point.X = ((float)Analyzer.Page.Width) - points[0].Y;
                    point.Y = points[0].X;
                    size.Width = points[0].Y - points[1].Y;
                    size.Height = points[1].X - points[0].X;
                    break;
            }

            Analyzer.ModelBuilder.AddParameters(bmp,point,size);
            // CreateObjects turns the bitmap, origin and size into extracted objects. Clearing the
            // builder afterwards keeps later path operators from adding to it.
            Analyzer.ModelBuilder.CreateObjects();
            Analyzer.ModelBuilder = null;
        }

        void ProcForm(string key)
        {
            object form = Analyzer.Forms[key];
            // The set is created lazily, because a ThreadStatic field initializer would run only
            // on the first thread and leave other threads with null.
            if (formsInProgress == null)
                formsInProgress = new HashSet<object>();
            // Add returns false when the form is already being drawn higher up the call chain.
            if (!formsInProgress.Add(form))
                return;
            try
            {
                // The form's stream is analyzed by the same analyzer instance that is running this
                // operator.
                Analyzer.AnalyzePdfStream(Analyzer.Forms[key],1);
            }
            finally
            {
                // Removal sits in finally so that an exception inside the form still leaves the
                // form free to be drawn again later.
                formsInProgress.Remove(form);
            }
        }
    }

    public class OperatorDefineMarkedContentPropList : PdfOperatorSimple
    {
    }

    public class OperatorEndMarkedContent : PdfOperatorSimple
    {
        /// <summary>
        /// Always allowed, so leaving a disabled layer is still seen.
        /// </summary>
        public override bool AllowPerformAction
        {
            get
            {
                return true;
            }
        }
        public override void PerformAction()
        {
            // Any end of marked content returns to no layer, so later operators run until another
            // layer is selected.
            Analyzer.CurrentLayer = null;
        }
    }

    public class OperatorEndTextObject : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            // Replays the queued operators. Their second call builds the objects, and each
            // builder's output is flushed after every operator.
            Operators.AddRange(Analyzer.LocalOperatorsStack);
            // Each queued operator is on its second call here. Move-to creates a builder, while
            // line-to and Bezier add to it.
            foreach (PdfOperator op in Operators)
            {
                op.PerformAction();
			    if (Analyzer.ModelBuilder != null)
				    Analyzer.ModelBuilder.CreateObjects();
            }
            // Dropping the builder keeps points from the next text object out of this one's
            // output.
            Analyzer.ModelBuilder = null;
            Analyzer.TextPW.OnEndText();
        }
    }

    public class OperatorEndCompatibility : PdfOperatorSimple
    {
    }

    public class OperatorFillNonZeroRule : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            Operators.AddRange(Analyzer.LocalOperatorsStack);
            // Clearing the builder first means a builder left from earlier operators is discarded
            // rather than flushed.
            Analyzer.ModelBuilder = null;

            // Only move-to and line-to are replayed here. Each move-to starts a new subpath, so
            // the previous builder is flushed first.
            var enumerator= Operators.GetEnumerator();
            while(enumerator.MoveNext())
            {
                    // Other queued operators, such as curves, are not called here and so remain on
                    // LocalOperatorsStack.
                    if (enumerator.Current is OperatorMoveTo)
                    {
                        if (Analyzer.ModelBuilder != null)
                        {
                            Analyzer.ModelBuilder.CreateObjects();
                        }
                        enumerator.Current.PerformAction();
                    }
                    else if (enumerator.Current is OperatorLineTo)
                    {
                        enumerator.Current.PerformAction();
                    }
            }

            if (Analyzer.ModelBuilder != null)
            {
                Analyzer.ModelBuilder.CreateObjects();
            }
            Analyzer.ModelBuilder = null;
        }
    }

    public class OperatorFillEvenOddRule : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            Operators.AddRange(Analyzer.LocalOperatorsStack);

            // Objects made from here on are merged into the first polyline.
            int count = Analyzer.ExtractedObjects.Count;

            foreach (PdfOperator op in Operators)
            {
                // A move-to flushes the previous subpath's builder before it creates its own, so
                // each subpath becomes a separate object before the merge.
                if (op is OperatorMoveTo && Analyzer.ModelBuilder != null)
                    Analyzer.ModelBuilder.CreateObjects();
                op.PerformAction();
            }

		    if (Analyzer.ModelBuilder != null)
		    {
			    Analyzer.ModelBuilder.CreateObjects();

			    if (Analyzer.ExtractedObjects.Count > count && Analyzer.ExtractedObjects[count] is PolyLine)
			    {
				    PolyLine res = Analyzer.ExtractedObjects[count] as PolyLine;

				    PointF start = res.Points[0];
				    PointF end;
				    for (int i = count + 1; i < Analyzer.ExtractedObjects.Count; i++)
				    {
					    end = res.Points[res.Points.Count - 1];
					    PolyLine obj = Analyzer.ExtractedObjects[i] as PolyLine;
					    // A segment starting at the previous end skips its first point, so the
					    // shared point appears once. Example: (0,0)-(5,0) and (5,0)-(5,5) give
					    // (0,0),(5,0),(5,5), then closed back to (0,0).
					    for (int j = (obj.Points[0].X == end.X && obj.Points[0].Y == end.Y) ? 1 : 0; j < obj.Points.Count; j++)
					    {
						    res.Points.Add(obj.Points[j]);
					    }
				    }
				    // Only the merged first polyline remains from this fill; the objects whose
				    // points were copied into it are removed.
				    Analyzer.ExtractedObjects.RemoveRange(count + 1, Analyzer.ExtractedObjects.Count - count - 1);

				    start = res.Points[0];
				    end = res.Points[res.Points.Count - 1];
				    if (start.X != end.X || start.Y != end.Y)
				    {
					    res.Points.Add(new PointF(start.X, start.Y));
				    }
				    res.Closed = true;
			    }
		    }
            Analyzer.ModelBuilder = null;
        }
    }

    public class OperatorGrayLevelForStroking : PdfOperatorSimple
    {
        public override void PerformAction()
        {
        }
    }

    public class OperatorGrayLevelForNonStroking : PdfOperatorSimple
    {
        public override void PerformAction()
        {
        }
    }

    public class OperatorParamFromGraphicsStateDict : PdfOperatorSimple
    {
        public override void PerformAction()
        {
        }
    }

    public class OperatorClosePath : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            Operators.AddRange(Analyzer.LocalOperatorsStack);

            // With nothing queued there is no path to close, so the builder is only dropped.
            if (Operators.Count == 0)
            {
                // Also leaves ModelBuilder cleared, so no builder carries over to the next path.
                Analyzer.ModelBuilder = null;
                return;
            }

            int count = Analyzer.ExtractedObjects.Count;
            // Unlike the nonzero fill, every queued operator is replayed here, curves included.
            foreach (PdfOperator op in Operators)
            {
                // A move-to starts a new subpath, so the current builder is flushed before it.
                if (op is OperatorMoveTo)
                {
                    if (Analyzer.ModelBuilder != null)
                    {
                        Analyzer.ModelBuilder.CreateObjects();
                    }
                    op.PerformAction();
                }
                else
                {
                    op.PerformAction();
                }
            }

            if (Analyzer.ModelBuilder != null)
            {
                Analyzer.ModelBuilder.CreateObjects();
            }

            // The path is closed only when it produced exactly one new polyline. Its last point is
            // then joined back to the first if the two differ, and the polyline is marked closed.
            if (Analyzer.ExtractedObjects.Count == count + 1 && Analyzer.ExtractedObjects[count] is PolyLine)
            {
                PolyLine res = Analyzer.ExtractedObjects[count] as PolyLine;

                PointF start = res.Points[0];
                PointF end;
                for (int i = count + 1; i < Analyzer.ExtractedObjects.Count; i++)
                {
                    end = res.Points[res.Points.Count - 1];
                    PolyLine obj = Analyzer.ExtractedObjects[i] as PolyLine;
                    for (int j = (obj.Points[0].X == end.X && obj.Points[0].Y == end.Y) ? 1 : 0; j < obj.Points.Count; j++)
                    {
                        res.Points.Add(obj.Points[j]);
                    }
                }
                Analyzer.ExtractedObjects.RemoveRange(count + 1, Analyzer.ExtractedObjects.Count - count - 1);

                start = res.Points[0];
                end = res.Points[res.Points.Count - 1];
                if (start.X != end.X || start.Y != end.Y)
                {
                    // For example, the points (0,0), (5,0), (5,5) gain a final (0,0).
                    res.Points.Add(new PointF(start.X, start.Y));
                }
                res.Closed = true;
            }


            Analyzer.ModelBuilder = null;
        }
    }

    public class OperatorFlatnessTolerance : PdfOperatorSimple
    {
    }

    public class OperatorLineJoinStyle : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // The operand is a number string; Enum.Parse maps it to the member with that value. It
            // throws on a value that is not a number or a member name.
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.LineJoin = (PdfLineJoins)Enum.Parse(typeof(PdfLineJoins), (string)Analyzer.ParametersStack[0]);
        }
    }

    public class OperatorLineCapStyle : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Parsed like the line join: the cap member is picked by the operand's numeric value,
            // and a non-numeric value throws.
            Analyzer.GraphicsStatesStack.CurrentGraphicsState.LineCap = (PdfLineCaps)Enum.Parse(typeof(PdfLineCaps), (string)Analyzer.ParametersStack[0]);
        }
    }

    public class OperatorCmykColorForStroking : PdfOperatorSimple
    {
        /// <summary>
        /// CMYK and gray colors are ignored, so FillColor and StrokeColor keep their values.
        /// </summary>
        public override void PerformAction()
        {
        }
    }

    public class OperatorCmykColorForNonStroking : PdfOperatorSimple
    {
        public override void PerformAction()
        {
        }
    }

    public class OperatorLineTo : PdfOperatorSimple
    {
        /// <summary>
        /// Same three-step flag as the Bezier operator: queue, replay, then ignore.
        /// </summary>
        ushort _flag;
        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    Analyzer.LocalOperatorsStack.Add(this);
                    Tag = new List<object>();
                    (Tag as List<object>).AddRange(Analyzer.ParametersStack);
                    _flag = 1;
                    break;
                case 1:
                    Analyzer.LocalOperatorsStack.Remove(this);
                    AddParametersToBuilder();
                    _flag = 2;
                    break;
            }
        }

        void AddParametersToBuilder()
        {
            List<object> parameters = Tag as List<object>;
            float x=0,y=0;
            ushort nbr=0;
            // Takes the first two numeric operands as x and y. Non-numeric operands are skipped,
            // and missing ones stay 0.
            foreach (string param in parameters)
            {
                float f;
                if (float.TryParse(param, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                {
                    if (nbr == 0)
                    {
                        x = f;
                        nbr = 1;
                    }
                    else if (nbr == 1)
                    {
                        y = f;
                        nbr = 2;
                        break;
                    }
                }
            }
            // The Line group type makes the builder treat this single point as the end of a
            // straight segment.
            PathBuilder.PointsGroupTypes type = PathBuilder.PointsGroupTypes.Line;
            var point = Analyzer.TransformPoint(new PointF( x,y));
            // Without a builder, for example when no move-to was replayed first, the point is
            // dropped.
            if (Analyzer.ModelBuilder != null)
            {
                Analyzer.ModelBuilder.AddParameters(type, point);
            }
        }

    }

    public class OperatorMoveTo : PdfOperatorSimple
    {
        ushort _flag;
        public override void PerformAction()
        {
            switch (_flag)
            {
                case 0:
                    // Records the object count at the path start, so a later no-paint operator can
                    // discard what this path produced.
                    Analyzer.SaveTempValue(PageAnalyzer.TempSavedValueKeys.ObjectsCountBeforePath);
                    Analyzer.LocalOperatorsStack.Add(this);
                    Tag = new List<object>();
                    (Tag as List<object>).AddRange(Analyzer.ParametersStack);
                    _flag = 1;
                    break;
                case 1:
                    Analyzer.LocalOperatorsStack.Remove(this);
                    CreatePathBuilder();
                    _flag = 2;
                    break;
            }
        }

        void CreatePathBuilder()
        {
            List<object> parameters = Tag as List<object>;
            float x=0, y=0;
            ushort nbr=0;
            // Each operand is cast to string, so a non-string operand throws. For example, the
            // operands 10 and 20 give the start point (10,20) before the transform.
            foreach (object param in parameters)
            {
                float f;
                if (float.TryParse((string)param, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                {
                    if (nbr == 0)
                    {
                        x = f;
                        nbr = 1;
                    }
                    else if (nbr == 1)
                    {
                        y = f;
                        nbr = 2;
                        break;
                    }
                }
            }
            var point = Analyzer.TransformPoint(new PointF( x,y));
            // Each move-to starts a new builder. Any unflushed previous builder is replaced.
            Analyzer.ModelBuilder = new PathBuilder();
            Analyzer.ModelBuilder.AddParameters(point);
        }
    }

    public class OperatorMiterLimit : PdfOperatorSimple
    {
        /// <summary>
        /// The miter limit is ignored and not stored in the graphics state.
        /// </summary>
        public override void PerformAction()
        {
        }
    }

    public class OperatorDefineMarkedContent : PdfOperatorSimple
    {
    }

    public class OperatorNoPaint : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            #region Remove curently constructed object

            // Removes every object produced since the last move-to, because the path is not
            // painted.
            int objectsCountBeforePath = (int)Analyzer.GetTempValue(PageAnalyzer.TempSavedValueKeys.ObjectsCountBeforePath);
            int count = Analyzer.ExtractedObjects.Count - objectsCountBeforePath;
            Analyzer.ExtractedObjects.RemoveRange(objectsCountBeforePath, count);

            #endregion
        }
    }

    public class OperatorSaveGraphicsState : PdfOperatorComplex
    {
        public override void PerformAction()
        {
            // Pushes a fresh identity state, not a copy. Earlier transforms still apply, because
            // the resulting matrix multiplies all levels.
            Analyzer.GraphicsStatesStack.PutToStack(new GraphicsState());
        }
    }

    public class OperatorRestoreGraphicsState : PdfOperatorSimple
    {
        public override void PerformAction()
        {
            // Pops the top level, undoing every transform and style set since the matching save.
            Analyzer.GraphicsStatesStack.Restore();
        }
    }

    #endregion
}
