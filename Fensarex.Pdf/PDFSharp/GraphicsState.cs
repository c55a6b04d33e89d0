/*
 * Holds the drawing attributes a renderer tracks while it walks page content, and keeps them on a
 * stack so that nested states can be entered and left. Callers push a state, often a Clone of the
 * current one, then read and change CurrentGraphicsState, and pop it again with Restore. The
 * bottom state is created with the stack and is never removed. GetResultingMatrix folds the matrix
 * of every level into one transform.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using Fensarex.Pdf.DataExchangeModels;

namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Graphics state of renderer
    /// </summary>
    public class GraphicsState:ICloneable
    {
        /// <summary>
        /// Starts as the identity matrix, so a state that never sets a transform leaves
        /// GetResultingMatrix unchanged.
        /// </summary>
        Matrix _transMatrix = new Matrix();
        Color _fillColor;
        Color _strokeColor;
        /// <summary>
        /// May be null. Clone keeps null as null and copies a non-null array, so edits to a clone's
        /// pattern do not reach the original.
        /// </summary>
        float[] _dashPattern;
        PdfLineJoins _lineJoin;
        PdfLineCaps _lineCap;
        string _currentFontKey;
        /// <summary>
        /// GraphicsStatesStack.PutToStack treats zero as unset and replaces it with the nearest
        /// positive size lower in the stack.
        /// </summary>
        float _currentFontSize;
        int _textLineIndex;
        bool _restored;

        float _lineWidth = 0;

        /// <summary>
        /// _transMatrix
        /// </summary>
        public Matrix TransMatrix
        {
            get { return _transMatrix; }
            set { _transMatrix = value; }
        }

        /// <summary>
        /// The current fill color;
        /// </summary>
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }

        /// <summary>
        /// The current stroke color;
        /// </summary>
        public Color StrokeColor
        {
            get { return _strokeColor; }
            set { _strokeColor = value; }
        }

        /// <summary>
        /// The current dash pattern;
        /// </summary>
        public float[] DashPattern
        {
            get { return _dashPattern; }
            set { _dashPattern = value; }
        }

        /// <summary>
        /// the current join type
        /// </summary>
        public PdfLineJoins LineJoin
        {
            get { return _lineJoin; }
            set { _lineJoin = value; }
        }

        /// <summary>
        /// the current cap type
        /// </summary>
        public PdfLineCaps LineCap
        {
            get { return _lineCap; }
            set { _lineCap = value; }
        }

        /// <summary>
        /// the current font used
        /// </summary>
        public string CurrentFontKey
        {
            get { return _currentFontKey; }
            set { _currentFontKey = value; }
        }

        /// <summary>
        /// the size of the current font used
        /// </summary>
        public float CurrentFontSize
        {
            get { return _currentFontSize; }
            set { _currentFontSize = value; }
        }

        /// <summary>
        /// The current line index
        /// </summary>
        public int TextLineIndex
        {
            get { return _textLineIndex; }
            set { _textLineIndex = value; }
        }

        /// <summary>
        /// Indicator of setting the flag +by instucrion 'q'
        /// </summary>
        public bool Restored
        {
            get { return _restored; }
            set { _restored = value; }
        }

        public float LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new state field by field. The dash array and the matrix are copied, so later
        /// changes to either state stay separate. Colors are rebuilt from their ARGB value, which
        /// keeps equal channels but no longer counts as a named color. The font key string is
        /// immutable, so it is shared.
        /// </summary>
        public object Clone()
        {
            return new GraphicsState()
            {
                _dashPattern = (_dashPattern == null) ? null : (float[])_dashPattern.Clone(),
                _fillColor = Color.FromArgb(_fillColor.ToArgb()),
                _lineCap = _lineCap,
                _lineJoin = _lineJoin,
                _restored = _restored,
                _strokeColor = Color.FromArgb(_strokeColor.ToArgb()),
                _textLineIndex = _textLineIndex,
                _currentFontKey = _currentFontKey,
                _lineWidth = _lineWidth,
                _transMatrix = _transMatrix.Clone()
            };
        }

        #endregion
    }

    /// <summary>
    /// Stack of graphics states
    /// </summary>
    public class GraphicsStatesStack
    {
        /// <summary>
        /// Seeded with one default state so that CurrentGraphicsState always has an item to return.
        /// </summary>
        List<GraphicsState> _items = new List<GraphicsState>(new GraphicsState[] {new GraphicsState()});

        /// <summary>
        /// Current graphics states
        /// </summary>
        public GraphicsState CurrentGraphicsState
        {
            // The top of the stack is the last list element.
            get { return _items[_items.Count - 1]; }
        }

        /// <summary>
        /// Pushes graphicsState as the new current state. If its font size is 0, the stack is
        /// searched from the top down for the first positive size, which is copied in. For example,
        /// with sizes [10, 0], pushing a state of size 0 gives it size 10. If no size is positive,
        /// it stays 0.
        /// </summary>
        public void PutToStack(GraphicsState graphicsState)
        {
            if (_items.Count > 0)
            {
                if (graphicsState.CurrentFontSize == 0)
                {
                    for (int i = _items.Count - 1; i >= 0; --i)
                    {
                        if (_items[i].CurrentFontSize > 0)
                        {
                            graphicsState.CurrentFontSize = _items[i].CurrentFontSize;
                            break;
                        }
                    }
                }
            }
            _items.Add(graphicsState);
        }

        /// <summary>
        /// Pops the top state. With only the base left the call does nothing, so unmatched restores
        /// cannot empty the stack.
        /// </summary>
        public void Restore()
        {
            if (_items.Count == 1)
                return;
            _items.RemoveAt(_items.Count - 1);
        }

        /// <summary>
        /// Starts from identity and multiplies in each level's matrix from the base upward.
        /// Matrix.Multiply prepends by default, so the result is top × … × base, and a point is
        /// transformed by the innermost state first and by the base state last.
        /// </summary>
        public Matrix GetResultingMatrix()
        {
            Matrix res = new Matrix();
            foreach (GraphicsState gs in _items)
            {
                res.Multiply(gs.TransMatrix);
            }
            return res;
        }

        /// <summary>
        /// Gets the count of GraphicsState items
        /// </summary>
        public int Count
        {
            get { return _items.Count; }
        }
    }
}
