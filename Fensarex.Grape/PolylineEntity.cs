/*
 * Entity over an array of points. Each view gets a polyline shape from all the points projected at
 * once, and Transform replaces the array. GetPoints returns the stored array itself, so changing
 * its elements changes the entity.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public class PolylineEntity : AbstractEntity
	{

		public PolylineEntity(IEditor editor, Point3D[] points, DrawStyle style) : base(editor, style)
		{
			_points = points;
		}

		private Point3D[] _points;


		public override IShape CreateShape(IView view)
		{
			return new PolylineShape(this, Point3D.To2D(_points, view.ModelToDrawing), _style);
		}

		public override void Transform(Transformation3D transformation)
		{
			_points = Point3D.Transform(_points, transformation);
		}

        public Point3D[] GetPoints()
        {
            return _points;
        }
}

}
