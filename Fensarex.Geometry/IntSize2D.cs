/*
 * Provides an integer width and height. `Transform` maps the rectangle from (0, 0) to (Width,
 * Height) through a `Transformation2D` and returns the result as a `BoundingBox2D`.
 */
namespace Fensarex.Geometry
{
    public struct IntSize2D
    {
        public int Width;
        public int Height;

        public IntSize2D(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public BoundingBox2D Transform(Transformation2D t)
        {
            return new BoundingBox2D(0, 0, Width, Height).Transform(t);
        }

        public override string ToString()
        {
            return string.Format("IntSize2D({0}, {1})", Width, Height);
        }
    }
}
