/*
 * Declares a model item, reachable from its editor, that builds a shape for each view it is given,
 * can be transformed in 3D, exposes movable grip points and carries a tag.
 */
using Fensarex.Geometry;
namespace Fensarex.Grape
{
	public interface IEntity
	{
		IEditor Editor { get; }
		DrawStatus Status {get; set;}
		IShape CreateShape(IView view);
		void Transform(Transformation3D transformation);
		Point3D[] GetGripPoints();
		void MoveGripPoints(Line3D ray, Vector3D translation);
		object Tag { get; set; }
		bool IsSelectable { get; set; }
	}
}
