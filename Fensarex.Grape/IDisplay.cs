/*
 * Declares a drawing surface that carries projection transforms and draws styled lines, rectangles
 * and points.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public interface IDisplay : IDrawingProjection
	{
		void DrawLine(Point2D p1, Point2D p2, DrawStyle style);
		void DrawRectangle(Point2D p1, Point2D p2, DrawStyle style);
		void DrawPoint(Point2D p, DrawStyle style);
	}
}
