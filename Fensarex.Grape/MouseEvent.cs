/*
 * Carries a drawing-space point, the view it occurred in, and the Control-key flag. ModelPoint
 * lifts the point to z = 0 and maps it into model space through the view.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public class MouseEvent
	{
		public Point2D Point;
		public IView View;
		public bool ControlKeyPressed;

        public MouseEvent(Point2D point, IView view, bool controlKeyPressed)
		{
			Point = point;
			View = view;
			ControlKeyPressed = controlKeyPressed;
		}

        public MouseEvent(Point2D point, IView view)
        {
            Point = point;
            View = view;
            ControlKeyPressed = false;
        }

        public Point3D ModelPoint
        {
            get
            {
                // For example, the drawing point (3, 4) becomes (3, 4, 0) before
                // View.DrawingToModel is applied.
                return new Point3D(Point.X, Point.Y, 0).Transform(View.DrawingToModel);
            }
        }
    }
}
