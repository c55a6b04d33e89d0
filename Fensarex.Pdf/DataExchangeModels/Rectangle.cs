/*
 * Axis-aligned rectangle stored as location plus size, with Left, Bottom, Right and Top cached.
 * The constructors that take values and every Location or Size assignment recompute the edges. The
 * parameterless constructor leaves every edge at 0.
 */
using System.Drawing;


namespace Fensarex.Pdf.DataExchangeModels
{
    public class Rectangle : GraphicObject
    {
        private PointF _location;
        private SizeF _size;

        public Rectangle()
        { }

        public Rectangle(PointF location, SizeF size)
        {
            _location = location;
            _size = size;
            UpdateParameters();
        }

        public Rectangle(PointF location, float width, float height)
        {
            _location = location;
            _size = new SizeF(width, height);
            UpdateParameters();
        }

        public float Left { get; private set; }
        public float Bottom { get; private set; }
        public float Top { get; private set; }
        public float Right { get; private set; }

        public PointF Location
        {
            get { return _location; }
            set
            {
                _location = value;
                UpdateParameters();
            }
        }

        public SizeF Size
        {
            get { return _size; }
            set
            {
                _size = value;
                UpdateParameters();
            }
        }

        public float Width { get { return _size.Width; } }

        public float Height { get { return _size.Height; } }

        private void UpdateParameters()
        {
            // Location is the bottom-left corner and y grows upward: location (10, 20) with size
            // (30, 5) gives Left 10, Bottom 20, Right 40, Top 25. Negative sizes are not
            // normalised, so Right can be less than Left.
            Left = _location.X;
            Bottom = _location.Y;
            Right = _location.X + _size.Width;
            Top = _location.Y + _size.Height;
        }
    }
}
