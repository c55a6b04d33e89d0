/*
 * Groups drawables so they act as one: each is drawn in the order it was added, and their bounding
 * boxes are combined with the + operator starting from BoundingBox2D.Empty. Null additions are
 * ignored.
 */
namespace Fensarex.Grape
{	
	using System.Collections;
	using Fensarex.Geometry;

	public class CompositeDrawable : IDrawable
	{
		public void AddDrawable(IDrawable d)
		{
			if (d != null)
			{
				_drawables.Add(d);
			}
		}
	
		public void Draw(IDisplay display)
		{			
			foreach(IDrawable d in _drawables)
			{
				d.Draw(display);
			}	
		}

		public BoundingBox2D GetBoundingBox()
		{
			BoundingBox2D box = BoundingBox2D.Empty;
			foreach(IDrawable d in _drawables)
			{
				box = box + d.GetBoundingBox();
			}	
			return box;
		}

		private ArrayList _drawables = new ArrayList();
	}	
}
