using Fensarex.Geometry;
namespace Fensarex.Grape
{
	/// <summary>
	/// Declares a shape built from child shapes, searchable by point within a radius or by bounding
	/// box.
	/// </summary>
	public interface ICompositeShape : IShape
	{
		IShape[] GetShapes();
		void AddShape(IShape shape);
		void RemoveShape(IShape shape);
		IShape FindShape(Point2D point, double radius);
		IShape[] FindShapes(BoundingBox2D box);
	}
}
