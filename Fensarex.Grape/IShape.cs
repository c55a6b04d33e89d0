/*
 * Declares a drawable shape tied to an entity that can draw through a filter or style, measure its
 * distance to a point, be transformed or cloned, and supply snap curves.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public interface IShape : IDrawable
	{
		void Draw(IDisplay display, ShapePredicate filter);
		void Draw(IDisplay display, DrawStyle style, ShapePredicate filter);
		DrawStatus Status { get; }
		DrawStyle Style { get; set; }
		IEntity Entity { get; set; }
		double GetDistance(Point2D point);
		void Transform(Transformation2D transformation);
    ICurve2D[] GetSnapCurves();
		IShape Clone();
	}
}
