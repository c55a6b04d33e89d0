/*
 * Moves a mouse event's screen point onto nearby drawing features when snapping is enabled.
 * GetSnapPoint runs one PointFinder, limited to the view's snap radius, first through end points
 * and then through intersections. Nearest-point snapping is tried only when neither search found
 * anything. Apply writes the found point into the event, and GetCursor shows the same point as a
 * marked PointShape, so each call repeats the search. PointFinder keeps the best candidate so far
 * and shrinks its limit to that candidate's distance.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
    /// <summary>
    /// A constrainer that snaps to end points, intersection points and/or nearest points.
    /// </summary>
    public class StandardPointConstrainer : IPointConstrainer
    {
        /// <summary>
        /// End-point, intersection and nearest-point snapping all start disabled, so a new
        /// constrainer returns events unchanged.
        /// </summary>
        private bool _endPointSnapEnabled;

        private bool _intersectionPointSnapEnabled;

        private bool _nearestPointSnapEnabled = false;

        /// <summary>
        /// AbstractTool's mouse-up handler sets this to the released model point.
        /// </summary>
        private Point3D _referencePoint = Point3D.Origin;

        /// <summary>
        /// Applies point constraining to a mouse event.
        /// </summary>
        /// <param name="evt"></param>
        /// <returns></returns>
        public MouseEvent Apply(MouseEvent evt)
        {
            Point2D snappedPoint = GetSnapPoint(evt);

            // Without a snap, the point is left as it was; either way the same event object is
            // returned, changed in place when a snap was found.
            if (snappedPoint != null)
            {
                evt.Point = snappedPoint;
            }
            return evt;
        }

        Point2D GetSnapPoint(MouseEvent evt)
        {
            // Curves come from the view's entire drawing, so the snap curves of every shape in it
            // take part.
            ICurve2D[] viewCurves = evt.View.Drawing.GetSnapCurves();
            PointFinder pointFinder = new PointFinder(evt.View.SnapRadius);

            if (this.EndPointSnapEnabled)
            {
                pointFinder.SearchNearestEndPoint(viewCurves, evt.Point);
            }

            if (this.IntersectionPointSnapEnabled)
            {
                // Shares the finder with the end-point search, so an intersection replaces an end
                // point only if it is at least as close.
                pointFinder.SearchNearestIntersectionPoint(viewCurves, evt.Point);
            }

            // Nearest-point snapping is only a fallback and never overrides an end point or
            // intersection.
            if (this.NearestPointSnapEnabled && pointFinder.Result == null)
            {
                pointFinder.SearchNearestNearestPoint(viewCurves, evt.Point);
            }

            return pointFinder.Result;
        }

        /// <summary>
        /// Gets a cursor that represents the constraining.
        /// </summary>
        /// <param name="evt"></param>
        /// <returns></returns>
        public IDrawable GetCursor(MouseEvent evt)
        {
            Point2D snappedPoint = GetSnapPoint(evt);

            if (snappedPoint != null)
            {
                return new PointShape(null, snappedPoint, DrawStyle.Marked);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the reference point of the constrainer.
        /// </summary>
        public Point3D ReferencePoint
        {
            get
            {
                return _referencePoint;
            }
            set
            {
                _referencePoint = value;
            }
        }

        /// <summary>
        /// Gets or sets a value whether end point snapping is enabled.
        /// </summary>
        public bool EndPointSnapEnabled
        {
            get
            {
                return _endPointSnapEnabled;
            }
            set
            {
                _endPointSnapEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value whether intersection snapping is enabled.
        /// </summary>
        public bool IntersectionPointSnapEnabled
        {
            get
            {
                return _intersectionPointSnapEnabled;
            }
            set
            {
                _intersectionPointSnapEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value whether nearest point snapping is enabled.
        /// </summary>
        public bool NearestPointSnapEnabled
        {
            get
            {
                return _nearestPointSnapEnabled;
            }
            set
            {
                _nearestPointSnapEnabled = value;
            }
        }
    }


    class PointFinder
    {
        private double _bestDistance;

        private Point2D _bestPoint;

        public PointFinder(double snapRadius)
        {
            // The snap radius is the first acceptance limit; each accepted point lowers the limit
            // to its own distance.
            _bestDistance = snapRadius;
        }

        public void SearchNearestPoint(Point2D[] points, Point2D searchPoint)
        {
            foreach (Point2D point in points)
            {
                double distance = point.GetDistance(searchPoint);

                // Using <= lets a later point at equal distance replace the earlier one. With
                // radius 5 and candidates at 4, 6 and 3, the point at 3 wins. The one at 6 is
                // rejected because the limit is 4 by then.
                if (distance <= _bestDistance)
                {
                    _bestPoint = point;
                    _bestDistance = distance;
                }
            }
        }

        public void SearchNearestEndPoint(ICurve2D[] curves, Point2D searchPoint)
        {
            foreach (ICurve2D curve in curves)
            {
                SearchNearestPoint(curve.GetVertices(), searchPoint);
            }
        }

        public void SearchNearestNearestPoint(ICurve2D[] curves, Point2D searchPoint)
        {
            foreach (ICurve2D curve in curves)
            {
                // Each curve offers one candidate: its closest point to the search point.
                SearchNearestPoint(new Point2D[] { curve.GetNearestPoint(searchPoint) }, searchPoint);
            }
        }

        public void SearchNearestIntersectionPoint(ICurve2D[] curves, Point2D searchPoint)
        {
            foreach (ICurve2D curve in curves)
            {
                foreach (ICurve2D curve2 in curves)
                {
                    // Interface references compare by identity here. Every ordered pair of curves
                    // is visited, so each pair is intersected twice, giving n·(n-1) calls for n
                    // curves.
                    if (curve != curve2)
                    {
                        SearchNearestPoint(curve.GetIntersection(curve2), searchPoint);
                    }
                }
            }
        }

        public Point2D Result
        {
            get
            {
                // Stays null until some point has been accepted within the radius.
                return _bestPoint;
            }
        }
    }
 }
