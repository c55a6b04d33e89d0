/*
 * Declares the transforms between drawing and display coordinates, with the display size and
 * visible viewport; the reverse transform is read-only.
 */
using Fensarex.Geometry;
namespace Fensarex.Grape
{
	public interface IDrawingProjection
	{
		Transformation2D DrawingToDisplay { get; set;}
		Transformation2D DisplayToDrawing { get;}

    IntSize2D DisplaySize { get; set; }
		BoundingBox2D Viewport { get; }
	}
}
