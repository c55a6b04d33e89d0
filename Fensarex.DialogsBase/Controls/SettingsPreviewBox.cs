/*
 * Draws a preview of an ambience into a bitmap shown as the image: a toolbar-colored frame around
 * a drawing area, sample pointers for both regions, and either a page of pen colors or an overview
 * sketch. Initialize stores the ambience and copies its colors and pointer styles; until then
 * every redraw request returns at once. Property setters, resizes and mouse moves all rebuild the
 * whole bitmap through UpdateImage, and region edges are recomputed from the control size whenever
 * the bitmap is recreated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;
using Fensarex.StrakonUtil;

namespace Fensarex.DialogsBase.Controls
{
    public class SettingsPreviewBox : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// The ambience is stored before the color and cursor properties because each of their
        /// setters redraws, and UpdateImage does nothing while _ambience is null.
        /// </summary>
        public void Initialize(Ambience ambience)
        {
            _ambience = ambience;
            ToolBar = ambience.ToolBar.Normal.Background;
            DrawingArea = ambience.BackWindow.Normal.Background;
            DrawingAreaCursor = ambience.DrawingAreaPointer;
            ToolBarCursor = ambience.ToolBarPointer;
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // SettingsPreviewBox
            // 
            this.InitialImage = null;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private bool _cursorVisible = true;

        public SettingsPreviewBox()
        {
            MinimumSize = new Size(250, 150);
        }

        protected bool CursorVisible
        {
            get { return _cursorVisible; }
            set
            {
                // Cursor.Hide and Cursor.Show are counted by the system, so a repeated call in one
                // direction would need an extra opposite call to undo it; the guard turns each
                // change into exactly one call.
                if (_cursorVisible != value)
                {
                    if (value == true)
                    {
                        Cursor.Show();
                    }
                    else
                    {
                        Cursor.Hide();
                    }
                    _cursorVisible = value;
                }
            }
        }
        /// <summary>
        /// Both cross styles set the arrow and hide it, so only the crosshair drawn into the bitmap
        /// shows; the pointer style uses the cursor from CursorHandler and keeps it visible.
        /// </summary>
        protected void SetCursor(CursorStyle style)
        {
            switch (style)
            {
                case CursorStyle.Cross:
                    Cursor = Cursors.Arrow;
                    CursorVisible = false;
                    break;
                case CursorStyle.CrossSmall:
                    Cursor = Cursors.Arrow;
                    CursorVisible = false;
                    break;
                case CursorStyle.Pointer:
                    Cursor = CursorHandler.Pointer;
                    CursorVisible = true;
                    break;
            }
        }

        /// <summary>
        /// Replaces the bitmap with a new 24-bit one at the current control size, disposing the old
        /// Graphics first and the old image only after the new one is assigned, so the box never
        /// holds a disposed image.
        /// </summary>
        private void ResizeImage()
        {
            if (_graphics != null)
            {
                _graphics.Dispose();
            }
            Image oldImage = Image;
            Image img = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            _graphics = Graphics.FromImage(img);
            Image = img;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }

            // At the minimum 250 x 150 size: yBottom 149, y3 139, y2 129, xRight 249, x2 209. The
            // drawing area runs from (0, 9) to (x2, y2), leaving toolbar strips of 9 px on top, 40
            // px right and 20 px below.
            yBottom = Height - 1;
            y3 = yBottom - 10;
            y2 = yBottom - 20;
            y1 = 9;

            xRight = Width - 1;
            x2 = xRight - 40;
            x1 = 0;
            // Image is already assigned here, so this UpdateImage call does not come back into
            // ResizeImage.
            UpdateImage();
        }

        public CursorStyle DrawingAreaCursor
        {
            get
            {
                return _drawingAreaCursor;
            }
            set
            {
                if (_drawingAreaCursor != value)
                {
                    _drawingAreaCursor = value;
                    UpdateImage();
                }
            }
        }

        public CursorStyle ToolBarCursor
        {
            get
            {
                return _toolBarCursor;
            }
            set
            {
                if (_toolBarCursor != value)
                {
                    _toolBarCursor = value;
                    UpdateImage();
                }
            }
        }

        /// <summary>
        /// Unlike the cursor setters, this redraws even when the value is unchanged; 0 or below
        /// shows the overview, higher values a page of 100 pens.
        /// </summary>
        public int PreviewPage
        {
            get { return _previewPage; }
            set
            {
                _previewPage = value;
                UpdateImage();
            }
        }

        public Color DrawingArea
        {
            get { return _drawingArea; }
            set
            {
                _drawingArea = value;
                // The line pen inverts each RGB channel with XOR 255, e.g. (200, 200, 200) gives
                // (55, 55, 55), so crosshair pieces contrast with the area they cross.
                _drawingAreaPen = new Pen(Color.FromArgb(255, 255 ^ value.R, 255 ^ value.G, 255 ^ value.B));
                UpdateImage();
            }
        }

        public Color ToolBar
        {
            get { return _toolBar; }
            set
            {
                _toolBar = value;
                _toolBarPen = new Pen(Color.FromArgb(255, 255 ^ value.R, 255 ^ value.G, 255 ^ value.B));
                UpdateImage();
            }
        }

        public void UpdateImage()
        {
            UpdateImage(false, 0, 0);
        }
        public void UpdateImage(bool mouse, int x, int y)
        {
            // Nothing is drawn and no bitmap is created before Initialize has supplied an
            // ambience.
            if (_ambience == null)
            {
                return;
            }
            if (Image == null)
            {
                ResizeImage();
            }
            using (SolidBrush myBrush = new SolidBrush(_toolBar))
            {
                _graphics.FillRectangle(myBrush, Rectangle.FromLTRB(0, 0, xRight, yBottom));
            }
            using (SolidBrush myBrush = new SolidBrush(_drawingArea))
            {
                _graphics.FillRectangle(myBrush, Rectangle.FromLTRB(x1, y1, x2, y2));
            }
            bool drawingArea;
            if (mouse)
            {
                // Half-open test: a point exactly on x2 or y2 counts as toolbar and gets the
                // toolbar pointer style.
                drawingArea = x >= x1 && x < x2 && y >= y1 && y < y2;
                DrawPointer(drawingArea ? _drawingAreaCursor : _toolBarCursor, x, y);
            }
            else
            {
                drawingArea = true;
                // Without a mouse position the samples go at (50, 50) inside the drawing area and
                // 30 px left of the right edge at mid-height in the toolbar strip.
                DrawPointer(_drawingAreaCursor, 50, 50);
                DrawPointer(_toolBarCursor, xRight - 30, Height >> 1);
            }
            if (_previewPage > 0)
            {
                DrawPens(_previewPage);
            }
            else
            {
                DrawOverview();
            }
            Invalidate();
        }
        /// <summary>
        /// Draws a crosshair spanning the whole preview through (x, y), splitting each line where
        /// it passes between drawing area and toolbar so every piece uses the pen inverted against
        /// its own background. The vertical line stops at y3, 10 px above the bottom.
        /// </summary>
        private void DrawCross(int x, int y)
        {
            if (x < x2)
            {
                _graphics.DrawLine(_drawingAreaPen, x, y1, x, y2);
                _graphics.DrawLine(_toolBarPen, x, y2, x, y3);
            }
            else
            {
                _graphics.DrawLine(_toolBarPen, x, y1, x, y3);
            }
            if (y < y1 || y > y2)
            {
                _graphics.DrawLine(_toolBarPen, x1, y, xRight, y);
            }
            else
            {
                _graphics.DrawLine(_drawingAreaPen, x1, y, x2, y);
                _graphics.DrawLine(_toolBarPen, x2, y, xRight, y);
            }
        }
        /// <summary>
        /// Draws a crosshair with 20 px arms clamped to 0 and to xRight or yBottom; e.g. x = 5
        /// gives left 0 and right 25. Each arm is split at x2, y1 and y2 like the full crosshair.
        /// </summary>
        private void DrawCrossSmall(int x, int y)
        {
            int left = x - 20 < 0 ? 0 : x - 20;
            int right = x + 20 >= xRight ? xRight : x + 20;
            int top = y - 20 < 0 ? 0 : y - 20;
            int bottom = y + 20 >= yBottom ? yBottom : y + 20;

            if (left < x2)
            {
                if (right < x2)
                {
                    if (y < y1 || y > y2)
                    { _graphics.DrawLine(_toolBarPen, left, y, right, y); }
                    else
                    { _graphics.DrawLine(_drawingAreaPen, left, y, right, y); }
                }
                else if (y < y1 || y > y2)
                {
                    _graphics.DrawLine(_toolBarPen, left, y, right, y);
                }
                else
                {
                    _graphics.DrawLine(_drawingAreaPen, left, y, right, y);
                    _graphics.DrawLine(_toolBarPen, x2, y, right, y);
                }
                if (top < y1)
                {
                    if (bottom < y1 || x >= x2)
                    {
                        _graphics.DrawLine(_toolBarPen, x, top, x, bottom);
                    }
                    else
                    {
                        _graphics.DrawLine(_toolBarPen, x, top, x, y1);
                        if (bottom > y2)
                        {
                            _graphics.DrawLine(_drawingAreaPen, x, y1, x, y2);
                            _graphics.DrawLine(_toolBarPen, x, y2, x, bottom);
                        }
                        else
                        {
                            _graphics.DrawLine(_drawingAreaPen, x, y1, x, bottom);
                        }
                    }
                }
                else
                {
                    if (top < y2 && x < x2)
                    {
                        if (bottom >= y2)
                        {
                            _graphics.DrawLine(_drawingAreaPen, x, top, x, y2);
                            _graphics.DrawLine(_toolBarPen, x, y2, x, bottom);
                        }
                        else
                        {
                            _graphics.DrawLine(_drawingAreaPen, x, top, x, bottom);
                        }
                    }
                    else
                    {
                        _graphics.DrawLine(_toolBarPen, x, top, x, bottom);
                    }
                }
            }
            else
            {
                _graphics.DrawLine(_toolBarPen, left, y, right, y);
                _graphics.DrawLine(_toolBarPen, x, top, x, bottom);
            }
            if (x <= x2)
            {
                _graphics.DrawLine(_toolBarPen, x, y2, x, y3);
            }
        }
        private void DrawPointer(CursorStyle ps, int x, int y)
        {
            switch (ps)
            {
                case CursorStyle.Cross:
                    DrawCross(x, y);
                    break;
                case CursorStyle.CrossSmall:
                    DrawCrossSmall(x, y);
                    break;
                case CursorStyle.Pointer:
                    CursorHandler.Pointer.Draw(_graphics, new Rectangle(new Point(x, y), CursorHandler.Pointer.Size));
                    break;
            }
        }
        private void DrawPens(int page)
        {
            page--;
            int i = page * 100;
            int last = i + 100;
            int x = 60;
            int y = 60;
            while (i < last && x < x2)
            {
                AmbienceColor color;
                if (_ambience._pens[i] == null || _ambience._pens[i]._color == null)
                {
                    color = Color.Black;
                }
                else
                {
                    color = _ambience._pens[i]._color;
                }
                using (Pen p = new Pen(color))
                {
                    _graphics.DrawLine(p, x, y, x, y2 - 10);
                }
                x += 4;
                i++;
            }
        }
        /// <summary>
        /// Sketches the ambience: up to nine horizontal lines in pens 9 down to 1, rising 10 px
        /// each from 20 px above y2, then a dashed marker-pen box holding pen 4 lines. At 250 x 150
        /// the lines span x 89 to 189 at y 109 up to 29, and the box is skipped because its width
        /// comes out as -11.
        /// </summary>
        private void DrawOverview()
        {
            int x, y;
            int alpha = y2 - 20;
            int gamma = x2 - 20;
            int delta = gamma - 100;
            // A left edge between 21 and 69 is pushed to 70; 20 or less skips the whole sketch.
            if (delta < 70 && delta > 20)
            {
                delta = 70;
            }
            if (delta > 20)
            {
                for (int i = 9; i > 0; i--)
                {
                    using (Pen p = new Pen(_ambience._pens[i]._color))
                    {
                        _graphics.DrawLine(p, delta, alpha, gamma, alpha);
                    }
                    alpha = alpha - 10;
                    if (alpha < y1)
                    {
                        break;
                    }
                }
                // Box has left and top 70, width x, height y; e.g. 400 x 300 gives gamma 339, so x
                // = 139, y = 189 and the right edge gamma becomes 209.
                delta = 70;
                x = gamma - delta - 130;
                alpha = 70;
                y = y2 - alpha - 20;
                gamma = delta + x;
                if (gamma > delta && y > 20)
                {
                    using (Pen p = new Pen(_ambience._markerPen._color))
                    {
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        _graphics.DrawRectangle(p, delta, alpha, x, y);
                    }
                    using (Pen p = new Pen(_ambience._pens[4]._color))
                    {
                        // y becomes the box bottom (259 in the example); pen 4 rows follow at 80,
                        // 95 and 110 while they stay above it.
                        y += alpha;
                        alpha = alpha + 10;
                        _graphics.DrawLine(p, delta, alpha, gamma, alpha);
                        alpha = alpha + 15;
                        if (alpha < y)
                        {
                            _graphics.DrawLine(p, delta, alpha, gamma, alpha);
                            alpha = alpha + 15;
                            if (alpha < y)
                            {
                                // With x = 139, k = 61, so the third row covers 70 to 131 and 148
                                // to 209, leaving a gap at the center, and verticals run from each
                                // inner end down to the box bottom.
                                int k = (x / 2) - 8;
                                if (k > 0)
                                {
                                    _graphics.DrawLine(p, delta, alpha, delta + k, alpha);
                                    _graphics.DrawLine(p, gamma - k, alpha, gamma, alpha);
                                    _graphics.DrawLine(p, delta + k, alpha, delta + k, y);
                                    _graphics.DrawLine(p, gamma - k, alpha, gamma - k, y);
                                }
                            }
                        }
                    } // using (Pen p = new Pen(_ambience._pens[4]._color))
                } //if (gamma > delta && y > 20)
            } // if (delta > 20)
        }
        /// <summary>
        /// The bitmap is rebuilt at the new size only once an ambience exists; before that the
        /// first UpdateImage creates it.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_ambience != null)
            {
                ResizeImage();
            }
        }
        /// <summary>
        /// Each move redraws the whole preview with the pointer for the region under the mouse at
        /// its position.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            UpdateImage(true, e.X, e.Y);
            base.OnMouseMove(e);
        }
        protected override void
        OnMouseEnter(EventArgs e)
        {
            // Hides the system cursor so only the pointer painted into the preview shows while the
            // mouse is inside.
            CursorVisible = false;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            CursorVisible = true;
            UpdateImage();
        }

        private AmbienceColor _toolBar;
        private AmbienceColor _drawingArea;
        private Pen _drawingAreaPen;
        private Pen _toolBarPen;

        private Graphics _graphics;
        private int _previewPage = 0;
        private CursorStyle _drawingAreaCursor;
        private CursorStyle _toolBarCursor;

        private Ambience _ambience = null;

        private int yBottom, y3, y2, y1;
        private int xRight, x2, x1;
    }
}
