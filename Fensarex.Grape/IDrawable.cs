using Fensarex.Geometry;
namespace Fensarex.Grape
{
	/// <summary>
	/// Declares anything that draws itself onto a display and reports its bounding box.
	/// </summary>
	public interface IDrawable
	{
		void Draw(IDisplay display);
		BoundingBox2D GetBoundingBox();
	}
}
