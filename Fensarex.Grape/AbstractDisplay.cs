/*
 * Maps drawing-space points to integer display points through DrawingToDisplay and passes them to
 * abstract pixel primitives that derived displays implement. Zoom state comes from
 * StandardZoomable.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public abstract class AbstractDisplay : StandardZoomable, IDisplay, IDrawingProjection
	{
		//
		// Raw drawing stuff that has to be implemented in derived classes.
		//

		protected abstract void DrawLine(IntPoint2D p1, IntPoint2D p2, DrawStyle style);

		protected abstract void DrawRectangle(IntPoint2D p1, IntPoint2D p2, DrawStyle style);
		
		protected abstract void DrawPoint(IntPoint2D p, DrawStyle style);

		
		//
		// DrawingToDisplay transformation and related stuff.
		//

		public AbstractDisplay(Transformation2D transformation, IntSize2D displaySize)
		{
			// Every public Draw overload converts through this transformation, so it must be set
			// before anything is drawn.
			DrawingToDisplay = transformation;
			DisplaySize = displaySize;
		}

		
		public void DrawLine(Point2D p1, Point2D p2, DrawStyle style)
		{
			// Each end point is mapped on its own through the same transformation. The integer
			// overload then does the actual drawing.
			IntPoint2D q1 = new IntPoint2D(p1, DrawingToDisplay);
			IntPoint2D q2 = new IntPoint2D(p2, DrawingToDisplay);
			DrawLine(q1, q2, style);
		}


		public void DrawRectangle(Point2D p1, Point2D p2, DrawStyle style)
		{
			IntPoint2D q1 = new IntPoint2D(p1, DrawingToDisplay);
			IntPoint2D q2 = new IntPoint2D(p2, DrawingToDisplay);
			DrawRectangle(q1, q2, style);
		}

		public void DrawPoint(Point2D p, DrawStyle style)
		{
			IntPoint2D q = new IntPoint2D(p, DrawingToDisplay);
			DrawPoint(q, style);
		}

	}

}
