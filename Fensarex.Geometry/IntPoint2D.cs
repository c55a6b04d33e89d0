/*
 * Provides an integer 2D point. Its constructor can place a `Point2D` through a
 * `Transformation2D`, truncating the result to integers, and `Transform` maps the integer point
 * back to a `Point2D`.
 */
namespace Fensarex.Geometry
{
    public struct IntPoint2D
    {
        public int X;
        public int Y;

        public IntPoint2D(int x, int y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// The casts truncate toward zero after the transform, so 2.7 becomes 2 and -2.7 becomes
        /// -2.
        /// </summary>
        public IntPoint2D(Point2D p, Transformation2D t)
        {
            var tp = p.Transform(t);
            X = (int) tp.X;
            Y = (int) tp.Y;
        }

        public Point2D Transform(Transformation2D t)
        {
            return new Point2D(X, Y).Transform(t);
        }

        public override string ToString()
        {
            return string.Format("IntPoint2D({0}, {1})", X, Y);
        }
    }
}
